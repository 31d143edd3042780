/*
 * Lets a user write a book's registration number onto an RFID tag, clear it, and switch the tag's
 * EAS security state, and records each tagging in the BARCODE_UID table and in BOOK.RFID. In auto
 * mode RFID_BackGroud runs CheckTagThFn, which polls the reader every iSpeed ms. It shows the UID,
 * the stored number and a lock icon through setters that marshal onto the UI thread. It then
 * performs whatever action a button handler queued through the bInput, bDelete, bSecure and
 * bUnsecure flags. In manual mode the handlers call the same routines directly on the UI thread
 * and refresh the display with btn_readTag_Click. iReader picks Drabezo_RFID, RFID or frm for
 * every tag read, write and security call. Tagging history can be loaded from the database into
 * listView1 and exported to CSV or Excel on backgroundWorker1 behind a modal progress dialog.
 */
using System;
using System.Configuration;
using System.Data.Common;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Office.Interop.Excel;
using DorraNia.Book.RFID;
using System.Drawing;
using DorraNia.Common;
using System.IO;
using System.ComponentModel;
using System.Text;




namespace DorraNia
{
    public partial class RFID_Tagging : Form, TaggingInterface
    {
        /// <summary>
        /// Loop condition of CheckTagThFn. StartThread sets it before starting the worker, and
        /// StopThread clears it so the loop ends after its current pass.
        /// </summary>
        bool bRunth = false;
        /// <summary>
        /// True from the start of RFID_BackGroud_DoWork until RunWorkerCompleted. FormClosing
        /// consults it only when iReader is 2.
        /// </summary>
        bool bConnent = false;
        
        /// <summary>
        /// Poll interval in milliseconds. The 200 is replaced by the SPEED setting in LoadSetting,
        /// and StartThread also uses it as its wait step.
        /// </summary>
        int iSpeed = 200;

        /// <summary>
        /// Reader selector tested before every reader call: 0 and 1 pick the two driver classes,
        /// and any other value routes the call through frm.
        /// </summary>
        int iReader;
        /// <summary>
        /// Filled from the PORT setting by LoadSetting.
        /// </summary>
        string Port = "1";

        /// <summary>
        /// These delegate types let each setter below re-enter itself through Invoke when it is
        /// called from the polling worker.
        /// </summary>
        private delegate void SetVisibleCallback(bool visible);
        private delegate void SetVisibleNoReaderCallback(bool visible);
        private delegate void SetUIDCallback(string UID);
        private delegate void SetBookNoCallback(string BookNo);
        private delegate void EnableBarcodeCallback(bool enable);
        private delegate void SetLabelTextCallback(string text);
        private delegate string GetBarcodeTextCallback();
        private delegate void EnableInputCallback(bool enable);
        private delegate void SetVisibleLockCallback(bool visible);
        private delegate void SetLockStateCallback(Bitmap bmp);
        private delegate void SetDeleteBtnEnableCallback(bool enable);
        private delegate void SetVisiblePanel1Callback(bool visible);
        /// <summary>
        /// Host window that supplies ConnectRFIDSimple and the reader calls used when iReader is
        /// neither 0 nor 1. The parameterless constructor leaves it null, so those paths need the
        /// other constructor.
        /// </summary>
        private interface_Main frm;
        /// <summary>
        /// Request flag for a write or clear. In auto mode the handlers set it, and CheckTagThFn
        /// consumes it and clears it after its next read.
        /// </summary>
        private bool bInput;
        /// <summary>
        /// Chooses between clearing (true) and writing (false) when bInput is served. It is set
        /// together with bInput by the handlers.
        /// </summary>
        private bool bDelete;
        /// <summary>
        /// Requests a SetEAS run on the next poll pass. It is checked only when bInput is false.
        /// </summary>
        private bool bSecure;
        /// <summary>
        /// Requests an UnSetEAS run on the next poll pass. It has the lowest priority of the three
        /// requests.
        /// </summary>
        private bool bUnsecure;

        /// <summary>
        /// Progress dialog for the current export. btn_fileSave_Click creates it before
        /// RunWorkerAsync, and RunWorkerCompleted closes it.
        /// </summary>
        private SaveProgress processDlg;

        /// <summary>
        /// Five header texts for CSV and Excel export. They line up with list columns 1 to 5,
        /// because column 0 has width 0 and is never exported.
        /// </summary>
        string[] CHEADER = new string[] { "번호", "등록번호", "UID", "내용", "등록일"};

        public RFID_Tagging()
        {
            InitializeComponent();
            // Settings are read at construction, so a missing READER, SPEED or PORT key makes the
            // constructor throw.
            LoadSetting();
            
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the controls and settings exist before
        /// frm and the request flags are set.
        /// </summary>
        public RFID_Tagging(interface_Main _frm)
            : this()
        {
            frm = _frm;
            bInput = false;
            bDelete = false;
            bSecure = false;
            bUnsecure = false;
        }

        /// <summary>
        /// READER selects the driver: 0 uses Drabezo_RFID, 1 uses RFID, and any other value goes
        /// through frm. SPEED is the poll interval in ms. A missing key throws
        /// NullReferenceException here, during construction.
        /// </summary>
        public void LoadSetting()
        {
            Configuration rConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            iReader = Convert.ToInt32(rConfig.AppSettings.Settings["READER"].Value);
            iSpeed = Convert.ToInt32(rConfig.AppSettings.Settings["SPEED"].Value);
            Port = rConfig.AppSettings.Settings["PORT"].Value.ToString();
        }

        /// <summary>
        /// Builds a parameter through the command's own factory, so the same code works with
        /// whatever provider SQLDB.GetCmd returns. The value is passed through unchanged.
        /// </summary>
        private static void AddParam(DbCommand cmd, string name, object value)
        {
            DbParameter param = cmd.CreateParameter();
            param.ParameterName = name;
            param.Value = value;
            cmd.Parameters.Add(param);
        }
        
        /// <summary>
        /// With iReader 2, polling is stopped only if the worker has reported itself running
        /// through bConnent. With any other reader it is stopped unconditionally.
        /// </summary>
        private void RFID_Tagging_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (iReader == 2)
            {
                if (bConnent)
                {
                    StopThread();
                }
            }
            else
            {
                StopThread();
            }
        }

        private void RFID_Tagging_Activated(object sender, EventArgs e)
        {
            
        }

        private void RFID_Tagging_Deactivate(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Keeps the list filling the form, centres the busy panel 50 px above the list's centre,
        /// and gives column 4 the width the other columns leave. For example, a 1004 px wide
        /// borderless form gives a list width of 989. Columns 0, 1, 2, 3 and 5 take 0, 60 (the
        /// default), 150, 250 and 150, which is 610 in total. That leaves nWidth 379, and column 4
        /// gets 374.
        /// </summary>
        private void RFID_Tagging_SizeChanged(object sender, System.EventArgs e)
        {
            listView1.Width = Width - 15;
            listView1.Height = Height - 82;

            int x = listView1.Width / 2 + listView1.Location.X;
            int y = listView1.Height / 2 + listView1.Location.Y;

            int pointX = x - panel1.Width / 2;
            int pointY = y - panel1.Height / 2;

            panel1.Location = new Point(pointX, pointY - 50);

            // Column 4 is left out of the sum because it is the one being sized.
            int nWidth = listView1.Width - (listView1.Columns[0].Width + listView1.Columns[1].Width
                + listView1.Columns[2].Width + listView1.Columns[3].Width + listView1.Columns[5].Width);

            listView1.Columns[4].Width = nWidth - 5;
            
        }

        /// <summary>
        /// Every setter in this group follows one pattern. Off the UI thread it calls itself again
        /// through the synchronous Invoke, so the polling worker waits until the control has
        /// actually changed.
        /// </summary>
        public void SetVisible(bool visible)
        {
            if (this.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisible);
                this.Invoke(d, new object[] { visible });
            }
            else
            {
                // label2 is the prompt label, whose text SetLabelText changes.
                label2.Visible = visible;
            }
        }

        public void SetVisibleNoReader(bool visible)
        {
            if (this.InvokeRequired)
            {
                SetVisibleNoReaderCallback d = new SetVisibleNoReaderCallback(SetVisibleNoReader);
                this.Invoke(d, new object[] { visible });
            }
            else
            {
                label_NoReader.Visible = visible;
            }
        }

        public void SetUID(string UID)
        {
            if (this.InvokeRequired)
            {
                SetUIDCallback d = new SetUIDCallback(SetUID);
                this.Invoke(d, new object[] { UID });
            }
            else
            {
                txt_UID.Text = UID;
            }
        }

        public void SetBookNo(string BookNo)
        {
            if (this.InvokeRequired)
            {
                SetBookNoCallback d = new SetBookNoCallback(SetBookNo);
                this.Invoke(d, new object[] { BookNo });
            }
            else
            {
                txt_BookNo.Text = BookNo;
            }
        }

        /// <summary>
        /// Enabling also moves focus to the barcode box, so the next typed or scanned number goes
        /// there. InvokeRequired is checked on the text box, which belongs to the same thread as
        /// the form.
        /// </summary>
        public void EnableBarcode(bool enable)
        {
            if (txt_barcode.InvokeRequired)
            {
                EnableBarcodeCallback d = new EnableBarcodeCallback(EnableBarcode);
                this.Invoke(d, new object[] { enable });
            }
            else
            {
                txt_barcode.Enabled = enable;
                if (enable)
                {
                    txt_barcode.Focus();
                }
            }
        }

        public void SetLabelText(string text)
        {
            if (this.InvokeRequired)
            {
                SetLabelTextCallback d = new SetLabelTextCallback(SetLabelText);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                label2.Text = text;
            }
        }

        /// <summary>
        /// Returns the trimmed txt_BookNo text, which is the number read from the tag, not the
        /// typed barcode. Off the UI thread, the string comes back as Invoke's object result and is
        /// cast.
        /// </summary>
        public string GetBarcodeText()
        {
            if (this.txt_BookNo.InvokeRequired)
            {
                GetBarcodeTextCallback d = new GetBarcodeTextCallback(GetBarcodeText);
                return (string)(this.Invoke(d));
            }
            else
            {
                return txt_BookNo.Text.Trim();
            }
            
        }

        public void EnableInput(bool enable)
        {
            if (btn_input.InvokeRequired)
            {
                EnableInputCallback d = new EnableInputCallback(EnableInput);
                this.Invoke(d, new object[] { enable });
            }
            else
            {
                btn_input.Enabled = enable;
            }
        }

        /// <summary>
        /// Shows or hides the lock icon. SetLockState chooses which image it displays.
        /// </summary>
        public void SetVisibleLock(bool visible)
        {
            if (this.pictureBox1.InvokeRequired)
            {
                SetVisibleLockCallback d = new SetVisibleLockCallback(SetVisibleLock);
                this.Invoke(d, new object[] { visible });
            }
            else
            {
                pictureBox1.Visible = visible;
            }
        }

        public void SetLockState(Bitmap bmp)
        {
            if (this.pictureBox1.InvokeRequired)
            {
                SetLockStateCallback d = new SetLockStateCallback(SetLockState);
                this.Invoke(d, new object[] { bmp });
            }
            else
            {
                pictureBox1.BackgroundImage = bmp;
            }
        }

        /// <summary>
        /// Toggles Visible, not Enabled, so the delete button disappears entirely when no stored
        /// number is on the tag.
        /// </summary>
        public void SetDeleteBtnEnable(bool enable)
        {
            if (btn_delete.InvokeRequired)
            {
                SetDeleteBtnEnableCallback d = new SetDeleteBtnEnableCallback(SetDeleteBtnEnable);
                this.Invoke(d, new object[] { enable });
            }
            else
            {
                btn_delete.Visible = enable;
            }
        }
        
        /// <summary>
        /// The panel is the busy overlay. CheckTagThFn shows it around each queued action.
        /// </summary>
        public void SetVisiblePanel1(bool visible)
        {
            if (InvokeRequired)
            {
                SetVisiblePanel1Callback d = new SetVisiblePanel1Callback(SetVisiblePanel1);
                this.Invoke(d, new object[] { visible});
            }
            else
            {
                panel1.Visible = visible;
            }
        }

        /// <summary>
        /// Reads TYPE and ENABLE again on every call and starts nothing unless TYPE is non-zero and
        /// ENABLE is a non-zero integer. ENABLE goes through ToInt32 before ToBoolean, so "0" means
        /// off, and a non-numeric value throws.
        /// </summary>
        public void StartThread()
        {
            Configuration rConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            int nType = Convert.ToInt32(rConfig.AppSettings.Settings["TYPE"].Value);
            bool bOpen = Convert.ToBoolean(Convert.ToInt32(rConfig.AppSettings.Settings["ENABLE"].Value));
            if (nType != 0)
            {
                if (bOpen)
                {
                    // The reader is connected through frm before polling starts, whatever iReader
                    // is.
                    frm.ConnectRFIDSimple();

                    int iCounter = 0;
                    // Waits up to three iSpeed steps for a previous worker to finish, for example
                    // 600 ms at 200 ms. It then starts regardless. If the worker is still busy at
                    // that point, RunWorkerAsync throws InvalidOperationException.
                    while (RFID_BackGroud.IsBusy)
                    {
                        Thread.Sleep(iSpeed);
                        iCounter = iCounter + 1;
                        if (iCounter >= 3)
                        {
                            break;
                        }
                    }

                    // bRunth must be true before the worker starts, or CheckTagThFn would exit on
                    // its first test.
                    bRunth = true;
                    RFID_BackGroud.RunWorkerAsync();
                }
            }
        }

        public void StopThread()
        {
            // Clearing bRunth is what ends the loop. CancelAsync only sets CancellationPending,
            // which CheckTagThFn never reads.
            bRunth = false;
            RFID_BackGroud.CancelAsync();
            RFID_BackGroud.Dispose();
        }

        /// <summary>
        /// Runs on RFID_BackGroud. Each pass reads the tag and updates the display, then either
        /// serves one queued request or sleeps iSpeed. A queued click is therefore acted on within
        /// about one poll interval. Requests are checked in the order bInput, bSecure, bUnsecure,
        /// and only one is served per pass.
        /// </summary>
        void CheckTagThFn()
        {
            while (bRunth)
            {
                string szUID = string.Empty;
                if (iReader == 0)
                {
                    szUID = Drabezo_RFID.ReadBookNo();
                }
                else if (iReader == 1)
                {
                    szUID = RFID.ReadBookNo();
                }
                else
                {
                    szUID = frm.RFID_GetBookData_Single();
                }

                // "-1", "-2" and "-3" are the reader error codes, and any of them, or a reply without
                // a pipe, clears every tag field. Only "-1" (no reader) shows the no-reader banner.
                // The others just blank the display until the next poll.
                if (szUID == "-1" || szUID == "-2" || szUID == "-3" || szUID.IndexOf("|") < 0)
                {
                    EnableBarcode(false);
                    EnableInput(false);
                    SetVisible(false);
                    SetVisibleLock(false);
                    SetDeleteBtnEnable(false);
                    SetUID("");
                    SetBookNo("");
                    if (szUID == "-1")
                    {
                        SetVisibleNoReader(true);
                    }
                }
                else
                {
                    SetVisibleNoReader(false);
                    // nStart is the first pipe, after the tag count. nEnd is the second pipe,
                    // which ends the UID and number pair.
                    int nStart = szUID.IndexOf("|", 0);
                    int nEnd = szUID.IndexOf("|", nStart + 1);

                    // The reader reply is "count|UID,BookNo|". The part before the first pipe is
                    // the number of tags in the field, and only a count of exactly 1 is handled.
                    // For example, with "1|ABC,B001|" nStart is 1 and nEnd is 10, so Substring(2,
                    // 8) gives "ABC,B001". buff[0] is then the UID and buff[1] the number stored
                    // on the tag. A reply without any pipe is cleared above like an error code.
                    if (Convert.ToInt32(szUID.Substring(0, nStart)) == 1)
                    {
                        if (nEnd < 0)
                        {
                            nEnd = szUID.Length - 1;
                        }

                        szUID = szUID.Substring(nStart + 1, (nEnd - nStart - 1));
                        string[] buff = szUID.Split(',');

                        SetUID(buff[0]);
                        SetBookNo(buff[1]);



                        // GetBarcodeText reads txt_BookNo, which SetBookNo has just filled. A
                        // non-empty number therefore locks entry and offers delete, and an empty
                        // one opens entry for writing.
                        if (GetBarcodeText() != "")
                        {
                            
                            EnableBarcode(false);
                            EnableInput(false);
                            SetLabelText("이미 태그에 정보가 입력되었습니다.\r\n정보를 삭제 후 사용해주세요.");
                            SetVisible(true);
                            SetDeleteBtnEnable(true);
                        }
                        else
                        {
                            EnableBarcode(true);
                            EnableInput(true);
                            SetLabelText("등록번호를 입력하세요.");
                            SetVisible(true);
                            SetDeleteBtnEnable(false);
                        }
                        
                        // Security is queried after the display update. "S" shows the lock image,
                        // and any other reply, errors included, shows the unlock image.
                        string szSecurity = string.Empty;
                        if (iReader == 0)
                        {
                            szSecurity = Drabezo_RFID.ReadSecurity(buff[0]);
                        }
                        else if (iReader == 1)
                        {
                            szSecurity = RFID.ReadSecurity(buff[0], "EAS");
                        }
                        else
                        {
                            szSecurity = frm.RFID_GetEAS();
                        }

                        if (szSecurity == "S")
                        {
                            SetLockState(DorraNia.Properties.Resources._lock);
                            SetVisibleLock(true);
                        }
                        else
                        {
                            SetLockState(DorraNia.Properties.Resources.unlock);
                            SetVisibleLock(true);
                        }
                    }
                    else
                    {
                        // Reached when the count before the first pipe is not 1. The message box
                        // is shown through Invoke, so the worker blocks until it is dismissed and
                        // polling pauses meanwhile.
                        txt_BookNo.Focus();
                        Thread.Sleep(50);
                        this.Invoke(new System.Action(
                            () => System.Windows.Forms.MessageBox.Show("태그를 1개씩 사용해주세요.")));

                        Thread.Sleep(50);

                        txt_barcode.Focus();
                    }
                }


                // A queued action runs only after this pass has refreshed txt_UID and txt_BookNo,
                // which Input_Barcode reads.
                if (bInput)
                {
                    SetVisiblePanel1(true);
                    // Passes the field bDelete, which the handler set together with bInput.
                    Input_Barcode(bDelete);
                    // The flag is cleared after the action returns, whether it succeeded or
                    // returned early. The overlay stays up for the action's whole run.
                    bInput = false;
                    SetVisiblePanel1(false);
                }
                else if (bSecure)
                {
                    SetVisiblePanel1(true);
                    SetEAS();
                    bSecure = false;
                    SetVisiblePanel1(false);
                }
                else if (bUnsecure)
                {
                    SetVisiblePanel1(true);
                    UnSetEAS();
                    bUnsecure = false;
                    SetVisiblePanel1(false);
                }
                else
                {
                    // The sleep is skipped after an action, so the pass that follows reads the tag
                    // again at once.
                    Thread.Sleep(iSpeed);
                }
            }
        }

        /// <summary>
        /// In auto mode the write is queued for the polling worker. In manual mode it runs here on
        /// the UI thread, and the tag is then read again to refresh the display.
        /// </summary>
        private void btn_input_Click(object sender, EventArgs e)
        {
            if (chk_auto.Checked)
            {
                bInput = true;
                bDelete = false;
            }
            else 
            {
                frm.ConnectRFIDSimple();
                Input_Barcode(false);

                btn_readTag_Click(null, null);
            }
        }

        /// <summary>
        /// Writes the typed barcode to the tag, or clears the tag when bDelete is true, and reads
        /// the tag back. It then sets or resets EAS on the UID that was read back and records the
        /// result through InsertTaggingData. Each failure shows a message, refocuses the barcode
        /// box and returns, and the later steps are not done. For example, a write that succeeds
        /// followed by a failed EAS call leaves the tag written with no database record.
        /// </summary>
        private void Input_Barcode(bool bDelete)
        {
            string result = string.Empty;
            
            if (bDelete)
            {
                // Clearing writes an empty number. The iReader 1 driver is given no UID, while the
                // other two paths get the UID shown in txt_UID.
                if (iReader == 0)
                {
                    result = Drabezo_RFID.WriteBookNo(txt_UID.Text.Trim(), "");
                }
                else if (iReader == 1)
                {
                    result = RFID.WriteBookNo("", "EAS");
                }
                else
                {
                    result = frm.RFID_WriteBook_Select("", txt_UID.Text.Trim());
                }
            }
            else
            {
                // An empty barcode returns before any database or reader work. Invoke is used
                // because this method can run on the worker. On the UI thread Invoke runs the
                // delegate directly.
                if (txt_barcode.Text.Trim() == "")
                {
                    this.Invoke(new System.Action(
                            () => System.Windows.Forms.MessageBox.Show("등록번호를 입력해주세요.")));
                    return;
                }

                // A failed DBOpen returns without a message.
                if (!SQLDB.DBOpen())
                {
                    return;
                }
                DbCommand dbcmd = SQLDB.GetCmd();
                DbDataReader dbdatareader;

                // The barcode must name an existing book whose DELETE_YN is 'N' before anything is
                // written to the tag.
                string SQL = "SELECT * FROM BOOK where BARCODE=@BARCODE and DELETE_YN='N'";
                dbcmd.CommandText = SQL;
                dbcmd.Parameters.Clear();
                AddParam(dbcmd, "@BARCODE", txt_barcode.Text.Trim());
                dbdatareader = dbcmd.ExecuteReader();
                if (!dbdatareader.HasRows)
                {
                    this.Invoke(new System.Action(
                            () => System.Windows.Forms.MessageBox.Show("등록되지 않은 도서입니다.")));
                    dbdatareader.Close();
                    this.Invoke(new System.Action(
                            () => txt_barcode.Focus()));
                    this.Invoke(new System.Action(
                            () => txt_barcode.SelectAll()));
                    return;
                }
                dbdatareader.Close();

                if (iReader == 0)
                {
                    // Two of the paths upper-case the barcode. txt_barcode already forces upper
                    // case through CharacterCasing, so all three paths write the same text.
                    result = Drabezo_RFID.WriteBookNo(txt_UID.Text.Trim(), txt_barcode.Text.Trim().ToUpper());
                }
                else if (iReader == 1)
                {
                    result = RFID.WriteBookNo(txt_barcode.Text.Trim(), "EAS");
                }
                else
                {
                    result = frm.RFID_WriteBook_Select(txt_barcode.Text.Trim().ToUpper(), txt_UID.Text.Trim());
                }
            }

            // "OK" is success, and -1, -2 and -3 get their own messages. Any other value shows no
            // message but still refocuses the box and returns.
            if (result != "OK")
            {
                if (result == "-1")
                {
                    this.Invoke(new System.Action(
                            () => System.Windows.Forms.MessageBox.Show("리더기 연결이 잘못되었습니다.")));
                }
                else if (result == "-2")
                {
                    this.Invoke(new System.Action(
                            () => System.Windows.Forms.MessageBox.Show("태그가 없거나 불량입니다.")));
                }
                else if (result == "-3")
                {
                    this.Invoke(new System.Action(
                            () => System.Windows.Forms.MessageBox.Show("태그가 두 개 이상 있습니다.")));
                }

                this.Invoke(new System.Action(
                            () => txt_barcode.Focus()));
                this.Invoke(new System.Action(
                            () => txt_barcode.SelectAll()));
                return;
            }

            // The tag is read back after writing. The UID for the EAS call and the number recorded
            // in the database both come from this reply, not from the text boxes.
            string szRead = string.Empty;

            if (iReader == 0)
            {
                szRead = Drabezo_RFID.ReadBookNo();
            }
            else if (iReader == 1)
            {
                szRead = RFID.ReadBookNo();
            }
            else
            {
                szRead = frm.RFID_GetBookData_Single();
            }

            if (szRead == "-1")
            {
                this.Invoke(new System.Action(
                                () => System.Windows.Forms.MessageBox.Show("RFID가 정상적으로 연결되지 않았습니다.")));
                
                this.Invoke(new System.Action(
                            () => txt_barcode.Focus()));
                
                this.Invoke(new System.Action(
                            () => txt_barcode.SelectAll()));
                return;
            }
            else if (szRead == "-2")
            {
                this.Invoke(new System.Action(
                                () => System.Windows.Forms.MessageBox.Show("RFID 태그가 없거나 불량입니다.")));
                this.Invoke(new System.Action(
                            () => txt_barcode.Focus()));
                this.Invoke(new System.Action(
                            () => txt_barcode.SelectAll()));
                return;
            }
            else if (szRead == "-3")
            {
                this.Invoke(new System.Action(
                                () => System.Windows.Forms.MessageBox.Show("UID 또는 등록번호 값이 잘못되었습니다.")));
                this.Invoke(new System.Action(
                            () => txt_barcode.Focus()));
                this.Invoke(new System.Action(
                            () => txt_barcode.SelectAll()));
                return;
            }

            // Same "count|UID,BookNo|" layout as in CheckTagThFn, and a second pipe is required
            // here. For "1|ABC,B001|" the result is "ABC,B001", giving bookNo[0] "ABC" and
            // bookNo[1] "B001".
            int nStart = szRead.IndexOf("|", 0);
            int nEnd = szRead.IndexOf("|", nStart + 1);

            szRead = szRead.Substring(nStart + 1, (nEnd - nStart - 1));
            string[] bookNo = szRead.Split(',');
            
            string sResult = string.Empty;
            // Clearing a tag also drops its security, and writing a number sets it. Unlike SetEAS,
            // this runs once without retrying.
            if (bDelete)
            {
                if (iReader == 0)
                {
                    sResult = Drabezo_RFID.SetUnsecured(bookNo[0]);
                }
                else if (iReader == 1)
                {
                    sResult = RFID.SetUnsecured(bookNo[0], "EAS");

                }
                else
                {
                    sResult = frm.RFID_ResetEAS(bookNo[0]);
                }
            }
            else
            {
                if (iReader == 0)
                {
                    sResult = Drabezo_RFID.SetSecured(bookNo[0]);
                }
                else if (iReader == 1)
                {
                    sResult = RFID.SetSecured(bookNo[0], "EAS");
                }
                else
                {
                    sResult = frm.RFID_SetEAS(bookNo[0]);
                }
            }

            if (sResult != "OK")
            {
                this.Invoke(new System.Action(
                                () => System.Windows.Forms.MessageBox.Show("보안 설정에 실패하였습니다.\r\n태깅을 다시 시도해주세요.")));
                this.Invoke(new System.Action(
                            () => txt_barcode.Focus()));
                this.Invoke(new System.Action(
                            () => txt_barcode.SelectAll()));
                return;
            }
            

            if (!SQLDB.DBOpen())
            {
                return;
            }
            // Runs on the UI thread because InsertTaggingData adds rows to listView1. The number
            // recorded is bookNo[1] as read back, and on delete that is whatever the cleared tag
            // now holds.
            this.Invoke(new System.Action(
                            () => InsertTaggingData(bookNo[1], bookNo[0], bDelete)));

            // The box is emptied only after a full success, ready for the next book.
            this.Invoke(new System.Action(
                            () => txt_barcode.Text = string.Empty));
            this.Invoke(new System.Action(
                            () => txt_barcode.Focus()));
        }

        /// <summary>
        /// Enter acts exactly like the input button: it is queued in auto mode and done at once in
        /// manual mode.
        /// </summary>
        private void txt_barcode_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (chk_auto.Checked)
                {
                    bInput = true;
                    bDelete = false;
                }
                else
                {
                    frm.ConnectRFIDSimple();
                    Input_Barcode(false);

                    btn_readTag_Click(null, null);
                }
            }
        }

        private void txt_UID_Enter(object sender, EventArgs e)
        {
        }

        private void txt_BookNo_Enter(object sender, EventArgs e)
        {
        }

        private void listView1_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Forces the IME back to alphanumeric on every key press, so registration numbers are
        /// never composed as Hangul.
        /// </summary>
        private void txt_barcode_KeyDown(object sender, KeyEventArgs e)
        {
            txt_barcode.ImeMode = ImeMode.Alpha;
        }

        /// <summary>
        /// Same flow as the input button with bDelete true. The tag's number is cleared and the
        /// mapping is removed from the database.
        /// </summary>
        private void btn_delete_Click(object sender, EventArgs e)
        {
            if (chk_auto.Checked)
            {
                bInput = true;
                bDelete = true;
            }
            else
            {
                frm.ConnectRFIDSimple();
                Input_Barcode(true);

                btn_readTag_Click(null, null);
            }
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            // Polling is stopped while the modal search dialog is open and restarted afterwards in
            // auto mode.
            StopThread();
            DorraNia.Book.RFID.SearchRFID _searchRFID = new DorraNia.Book.RFID.SearchRFID();
            
            // Only OK loads results, and they are appended after the rows already in the list.
            if (_searchRFID.ShowDialog() == DialogResult.OK)
            {
                LoadTaggingData(_searchRFID.index, _searchRFID.sData, _searchRFID.eData);
            }
            if (chk_auto.Checked)
            {
                StartThread();
            }
        }

        /// <summary>
        /// Only the on-screen list is cleared. The database rows stay.
        /// </summary>
        private void btn_new_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("화면을 초기화하시겠습니까?\r화면이 빈화면으로 초기화됩니다.\r저장된 태깅데이터는 지워지지 않습니다." , "화면 초기화" , MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                listView1.Items.Clear();
            }
        }

        private void LoadTaggingData(int searchIndex, string sData, string eData)
        {
            if (!SQLDB.DBOpen())
            {
                return;
            }

            DbCommand dbcmd = SQLDB.GetCmd();
            DbDataReader dbdatareader;
            string SQL = string.Empty;
            dbcmd.Parameters.Clear();

            // The title comes from a correlated subquery on the non-deleted book with the same
            // RFID and BARCODE. When none matches it yields NULL, which ToString shows as an empty
            // cell.
            SQL = "SELECT BARCODE, RFID, (SELECT BOOKNAME FROM BOOK WHERE DELETE_YN='N' AND RFID=A.RFID AND BARCODE=A.BARCODE), REG_DATE ";
            SQL += "FROM BARCODE_UID AS A ";
            if (searchIndex == 0)
            {
                if (sData != "" && eData == "")
                {
                    SQL += "WHERE A.BARCODE >= @SDATA";
                    AddParam(dbcmd, "@SDATA", sData);
                }
                else if (sData == "" && eData != "")
                {
                    SQL += "WHERE A.BARCODE <= @EDATA";
                    AddParam(dbcmd, "@EDATA", eData);
                }
                else if (sData != "" && eData != "")
                {
                    SQL += "WHERE A.BARCODE >= @SDATA AND A.BARCODE <= @EDATA";
                    AddParam(dbcmd, "@SDATA", sData);
                    AddParam(dbcmd, "@EDATA", eData);
                }
                SQL += " ORDER BY A.BARCODE";
            }
            else
            {
                if (sData != "" && eData == "")
                {
                    SQL += "WHERE SUBSTRING(A.REG_DATE,1,10) >= @SDATA";
                    AddParam(dbcmd, "@SDATA", sData);
                }
                else if (sData == "" && eData != "")
                {
                    SQL += "WHERE SUBSTRING(A.REG_DATE,1,10) <= @EDATA";
                    AddParam(dbcmd, "@EDATA", eData);
                }
                else if (sData != "" && eData != "")
                {
                    SQL += "WHERE SUBSTRING(A.REG_DATE,1,10) >= @SDATA AND SUBSTRING(A.REG_DATE,1,10) <= @EDATA";
                    AddParam(dbcmd, "@SDATA", sData);
                    AddParam(dbcmd, "@EDATA", eData);
                }
                SQL += " ORDER BY A.REG_DATE";
            }

            dbcmd.CommandText = SQL;
            dbdatareader = dbcmd.ExecuteReader();

            // Rows are appended after the existing ones. Numbering continues from the current
            // count, and rows at even indexes (the 1st, 3rd and so on) get the Aqua background.
            int lcount = listView1.Items.Count;
            while (dbdatareader.Read())
            {
                listView1.Items.Add("");
                if (lcount % 2 == 0)
                {
                    listView1.Items[lcount].BackColor = Color.Aqua;
                }
                listView1.Items[lcount].SubItems.Add((lcount + 1).ToString());
                listView1.Items[lcount].SubItems.Add(dbdatareader[0].ToString());
                listView1.Items[lcount].SubItems.Add(dbdatareader[1].ToString());
                listView1.Items[lcount].SubItems.Add(dbdatareader[2].ToString());
                listView1.Items[lcount].SubItems.Add(dbdatareader[3].ToString());
                lcount = listView1.Items.Count;
            }
            dbdatareader.Close();
            // lcount includes rows already on the list, so the no-data message appears only when
            // the whole list is empty.
            if (lcount == 0)
            {
                MessageBox.Show("불러올 데이터가 없습니다.");
                return;
            }
            MessageBox.Show("불러오기 완료");
        }

        /// <summary>
        /// Polling is stopped while the file dialog is open. TagginFileOpen receives this form as
        /// its TaggingInterface, and polling restarts afterwards in auto mode.
        /// </summary>
        private void btn_fileLoad_Click(object sender, EventArgs e)
        {
            StopThread();
            TagginFileOpen tagginFileOpen = new TagginFileOpen(this);
            
            tagginFileOpen.ShowDialog();
            if (chk_auto.Checked)
            {
                StartThread();
            }
        }

        /// <summary>
        /// The timestamp format "yyyy-MM-dd, HH:mm:ss" puts the date in the first 10 characters.
        /// The list shows that date, and LoadTaggingData's date search compares it.
        /// </summary>
        public void InsertTaggingData(string BookNo, string UID, bool bDelete)
        {
            string szNow = DateTime.Now.ToString("yyyy-MM-dd, HH:mm:ss");

            if (!SQLDB.DBOpen())
            {
                return;
            }

            DbCommand dbcmd = SQLDB.GetCmd();
            DbDataReader dbdatareader;
            string SQL = string.Empty;

            int lcount;
            // Delete path: removes every mapping row that shares the UID or the barcode and blanks
            // BOOK.RFID for that UID. It then logs an Aqua row with the delete marker instead of a
            // title.
            if (bDelete)
            {
                SQL = "delete from BARCODE_UID where RFID = @UID OR BARCODE = @BARCODE";
                dbcmd.CommandText = SQL;
                dbcmd.Parameters.Clear();
                AddParam(dbcmd, "@UID", UID);
                AddParam(dbcmd, "@BARCODE", BookNo);
                dbcmd.ExecuteNonQuery();

                SQL = "UPDATE BOOK set RFID='' where RFID = @UID and DELETE_YN='N'";
                dbcmd.CommandText = SQL;
                dbcmd.Parameters.Clear();
                AddParam(dbcmd, "@UID", UID);
                dbcmd.ExecuteNonQuery();

                lcount = listView1.Items.Count;
                listView1.Items.Add("");
                listView1.Items[lcount].BackColor = Color.Aqua;
                listView1.Items[lcount].SubItems.Add((lcount + 1).ToString());
                listView1.Items[lcount].SubItems.Add(BookNo);
                listView1.Items[lcount].SubItems.Add(UID);
                listView1.Items[lcount].SubItems.Add("태그삭제");
                listView1.Items[lcount].SubItems.Add(szNow.Substring(0, 10));
                return;
            }

            // Write path: it proceeds only if the number names a non-deleted book. Otherwise it
            // shows a message and changes nothing.
            SQL = "SELECT * FROM BOOK where BARCODE=@BARCODE and DELETE_YN='N'";
            dbcmd.CommandText = SQL;
            dbcmd.Parameters.Clear();
            AddParam(dbcmd, "@BARCODE", BookNo);
            dbdatareader = dbcmd.ExecuteReader();
            if (dbdatareader.HasRows)
            {
                dbdatareader.Close();
                // The row is added before the updates, and lcount keeps its index so the title and
                // date can be appended once the queries finish.
                lcount = listView1.Items.Count;
                listView1.Items.Add("");
                listView1.Items[lcount].SubItems.Add((lcount + 1).ToString());
                listView1.Items[lcount].SubItems.Add(BookNo);
                listView1.Items[lcount].SubItems.Add(UID);



                SQL = "UPDATE BOOK set RFID=@UID where BARCODE=@BARCODE and DELETE_YN='N'";
                dbcmd.CommandText = SQL;
                dbcmd.Parameters.Clear();
                AddParam(dbcmd, "@UID", UID);
                AddParam(dbcmd, "@BARCODE", BookNo);
                dbcmd.ExecuteNonQuery();

                // Deleting by barcode or UID before inserting keeps one mapping per barcode and
                // per UID. For example, re-tagging B001 with a new UID drops B001's old pair and
                // any pair that held the new UID.
                SQL = "DELETE FROM BARCODE_UID WHERE BARCODE=@BARCODE OR RFID = @UID";
                dbcmd.CommandText = SQL;
                dbcmd.Parameters.Clear();
                AddParam(dbcmd, "@BARCODE", BookNo);
                AddParam(dbcmd, "@UID", UID);
                dbcmd.ExecuteNonQuery();

                SQL = "INSERT INTO BARCODE_UID (BARCODE,RFID,REG_DATE) VALUES (@BARCODE,@UID,@REG_DATE)";
                dbcmd.CommandText = SQL;
                dbcmd.Parameters.Clear();
                AddParam(dbcmd, "@BARCODE", BookNo);
                AddParam(dbcmd, "@UID", UID);
                AddParam(dbcmd, "@REG_DATE", szNow);
                dbcmd.ExecuteNonQuery();

                // The title is looked up by the UID that was just stored in BOOK.RFID.
                SQL = "select BOOKNAME from BOOK where RFID=@UID and DELETE_YN='N'";
                dbcmd.CommandText = SQL;
                dbcmd.Parameters.Clear();
                AddParam(dbcmd, "@UID", UID);
                dbdatareader = dbcmd.ExecuteReader();
                if (dbdatareader.HasRows)
                {
                    while (dbdatareader.Read())
                    {
                        listView1.Items[lcount].SubItems.Add(dbdatareader[0].ToString());
                    }
                }
                else
                {
                    // Shown when no non-deleted book carries this UID.
                    listView1.Items[lcount].SubItems.Add("미등록 도서");
                }
                dbdatareader.Close();

                listView1.Items[lcount].SubItems.Add(szNow.Substring(0, 10));
            }
            else
            {
                dbdatareader.Close();
                this.Invoke(new System.Action(
                                () => System.Windows.Forms.MessageBox.Show("등록되지 않은 도서 입니다.")));
            }

        }

        /// <summary>
        /// The extension decides the format. A name whose last four characters are exactly ".csv"
        /// goes to SaveCSV (argument 0), and everything else, such as "list.xlsx", goes to
        /// SaveExcel (argument 1). The compare is case-sensitive.
        /// </summary>
        private void btn_fileSave_Click(object sender, EventArgs e)
        {
            FileDialog _SaveFileDialog = new SaveFileDialog();
            _SaveFileDialog.Filter = "엑셀 파일 (*.xls,*.xlsx)|*.xls;*.xlsx|csv 파일 (*.csv)|*.csv";

            StopThread();
            if (_SaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (_SaveFileDialog.FileName.Substring(_SaveFileDialog.FileName.Length - 4, 4) == ".csv")
                {
                    processDlg = new SaveProgress("저장중..");
            
                    backgroundWorker1.RunWorkerAsync(new object[] { 0, _SaveFileDialog.FileName });
                    // ShowDialog blocks until RunWorkerCompleted closes the dialog, so polling
                    // restarts only after the export has finished.
                    processDlg.ShowDialog();

                }
                else
                {

                    processDlg = new SaveProgress("저장중..");

                    backgroundWorker1.RunWorkerAsync(new object[] { 1, _SaveFileDialog.FileName });
                    processDlg.ShowDialog();

                }
            }
            if (chk_auto.Checked)
            {
                StartThread();
            }
        }

        /// <summary>
        /// Wraps a value in double quotes when it has a comma after its first character, so "A,B"
        /// becomes "\"A,B\"" and stays one CSV field.
        /// </summary>
        string CheckComma(string data)
        {
            if (data.IndexOf(",") > 0)
            {
                data = "\"" + data + "\"";
            }

            return data;
        }

        /// <summary>
        /// Runs on backgroundWorker1. Builds the whole file in memory: the CHEADER line first, then
        /// one line per list row. Progress is reported after each row, and the text is written in
        /// one pass.
        /// </summary>
        private void SaveCSV(string FileName)
        {
            
            string _strRead = string.Empty;

            int _count = listView1.Items.Count;
            processDlg.SetMaxValue(_count);

            processDlg.SetProgressValue(0); 
            // Joins the five headers with commas and ends the line with CRLF.
            for (int hI = 0; hI < CHEADER.Length; hI++)
            {
                if (hI < CHEADER.Length - 1)
                {
                    _strRead = _strRead + CHEADER[hI] + ",";
                }
                else
                {
                    _strRead = _strRead + CHEADER[hI] + "\r\n";
                }
            }



            for (int iS = 0; iS < _count; iS++)
            {
                // Starts at 1 to skip the hidden column 0. With six columns it writes sub-items 1
                // to 5, which line up with the five headers.
                for (int iS2 = 1; iS2 < listView1.Columns.Count; iS2++)
                {
                    if (iS2 < listView1.Columns.Count - 1)
                    {
                        _strRead = _strRead + CheckComma(listView1.Items[iS].SubItems[iS2].Text.Trim()) + ",";
                    }
                    else
                    {
                        _strRead = _strRead + CheckComma(listView1.Items[iS].SubItems[iS2].Text.Trim()) + "\r\n";
                    }
                }

                backgroundWorker1.ReportProgress(iS + 1);
            }

            // FileMode.Create overwrites an existing file. Encoding.Default is the system's ANSI
            // code page.
            FileStream _fileStream = new FileStream(FileName, FileMode.Create);
            StreamWriter _streamWriter = new StreamWriter(_fileStream, Encoding.Default);
            _streamWriter.Write(_strRead);
            _streamWriter.Flush();
            _streamWriter.Close();
            MessageBox.Show("총 " + _count.ToString() + "개 저장");
        }

        /// <summary>
        /// Drives Excel through COM interop from the export worker. It writes the CHEADER row in
        /// row 1 and one row per list item from row 2, sets borders and alignment, saves in the
        /// format picked by the file name, and quits Excel.
        /// </summary>
        private void SaveExcel(string FileName)
        {
            Microsoft.Office.Interop.Excel.Application _xls;
            _Workbook _doc;
            Workbooks _wbs;
            _Worksheet _wss;
            Range _range;

            int colcount = CHEADER.Length;
            object missing = Type.Missing;
            string[] sHeader = new string[colcount];
            string[] columnName = new string[colcount];
            int currentColumn = 0;
            for (int iI = 0; iI < colcount; iI++)
            {
                sHeader[iI] = CHEADER[iI];
                // 65 is the character code of 'A', so the five headers map to columns A to E.
                currentColumn = iI + 65;
                columnName[iI] = Convert.ToString((char)currentColumn);
            }

            try
            {
                _xls = new Microsoft.Office.Interop.Excel.ApplicationClass();
                _wbs = _xls.Workbooks;
                _doc = (_Workbook)(_wbs.Add());

                _wss = (_Worksheet)_doc.Worksheets[1];

                int dataCnt = listView1.Items.Count;
                int Check = 0;
                processDlg.SetMaxValue(dataCnt);
                processDlg.SetProgressValue(0);
                

                // Writes each header into row 1 and extends the row's border one cell further on
                // each pass.
                for (int i = 0; i < colcount; i++)
                {
                    _xls.get_Range(_xls.Cells[1, 1], _xls.Cells[1, i + 1]).Borders.LineStyle = 1;
                    _range = _wss.get_Range(columnName[i] + "" + 1, missing);
                    _range.set_Value(missing, sHeader[i]);
                    _range.VerticalAlignment = XlVAlign.xlVAlignCenter;
                    _range.HorizontalAlignment = XlVAlign.xlVAlignCenter;
                }

                for (int j = 0; j < dataCnt; j++)
                {
                    _xls.get_Range(_xls.Cells[Check + 2, 1], _xls.Cells[j + 2, 1]).Borders.LineStyle = 1;
                    _range = _wss.get_Range(columnName[0] + "" + Convert.ToString(j + 2), missing);
                    _range.set_Value(missing, (j + 1).ToString());
                    _range.VerticalAlignment = XlVAlign.xlVAlignCenter;
                    _range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    // Column index i takes sub-item i+1, so columns A to E receive the list's
                    // number, registration number, UID, content and date.
                    for (int i = 0; i < colcount; i++)
                    {
                        _xls.get_Range(_xls.Cells[j + 2, 1], _xls.Cells[j + 2, i + 1]).Borders.LineStyle = 1;
                        _range = _wss.get_Range(columnName[i] + "" + Convert.ToString(j + 2), missing);

                        // Column B holds the registration number. The leading apostrophe makes
                        // Excel store it as text, so leading zeros and long digit strings stay as
                        // typed.
                        if (i == 1)
                        {
                            _range.set_Value(missing, "'" + listView1.Items[j].SubItems[i + 1].Text);
                        }
                        else
                        {
                            _range.set_Value(missing, listView1.Items[j].SubItems[i + 1].Text);
                        }

                        _range.VerticalAlignment = XlVAlign.xlVAlignCenter;
                        _range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    }
                    // Progress is reported in rows, matching the row count passed to SetMaxValue.
                    backgroundWorker1.ReportProgress(j + 1);
                }

                _xls.Visible = false;
                _xls.UserControl = false;
                // A ".xlsx" name is saved as an Open XML workbook. Any other name uses the Excel
                // 97–2003 binary format.
                XlFileFormat saveFormat = FileName.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) ? XlFileFormat.xlOpenXMLWorkbook : XlFileFormat.xlWorkbookNormal;
                _doc.SaveAs(FileName, saveFormat, missing, missing, missing, missing, XlSaveAsAccessMode.xlNoChange, missing, missing, missing, missing, missing);
                _doc.Close(false, missing, missing);
                _wbs.Close();
                _xls.Quit();
                MessageBox.Show("엑셀파일로 저장하였습니다.");

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error" + ex.Message + "Line:" + ex.Source, "Error");
                System.Diagnostics.Process[] ps = System.Diagnostics.Process.GetProcessesByName("EXCEL");
                for (int i = 0; i < ps.Length; i++)
                {
                    if ((ps[i].MainWindowTitle == ""))
                    {
                        ps[i].Kill();
                    }
                }
            }
            finally
            {
                // The finally block runs after success as well, so the same process sweep follows
                // every Excel export.
                _wss = null;
                _wbs = null;
                _doc = null;
                _xls = null;
                System.Diagnostics.Process[] ps = System.Diagnostics.Process.GetProcessesByName("EXCEL");
                for (int i = 0; i < ps.Length; i++)
                {
                    if (ps[i].MainWindowTitle == "")
                    {
                        ps[i].Kill();
                    }
                }
            }
        }
        /// <summary>
        /// The argument is an object array of an int kind and a file path, where 0 means CSV and
        /// any other value means Excel.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
           
            object[] arrParam = (object[])e.Argument;

            int nGubun = (int)arrParam[0];
            string sFileName = (string)arrParam[1];
            if (nGubun == 0)
            {
                SaveCSV(sFileName);
            }
            else
            {
                SaveExcel(sFileName);
            }
        }

        /// <summary>
        /// ProgressPercentage carries a row count here, not a percentage. It matches the row count
        /// given to SetMaxValue.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            processDlg.SetProgressValue(e.ProgressPercentage);
        }

        /// <summary>
        /// Closing the dialog ends its modal ShowDialog in btn_fileSave_Click. An exception thrown
        /// by DoWork is reported here.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (processDlg != null)
            {
                processDlg.Close();
            }
            if (e.Error != null) MessageBox.Show(e.Error.Message);
        }

        /// <summary>
        /// Queued for the poll loop in auto mode. In manual mode it runs now and then refreshes the
        /// display.
        /// </summary>
        private void btn_SetSecure_Click(object sender, EventArgs e)
        {
            if (chk_auto.Checked)
            {
                bSecure = true;
            }
            else
            {
                frm.ConnectRFIDSimple();
                SetEAS();

                btn_readTag_Click(null, null);
            }
        }


        /// <summary>
        /// Reads the tag, rejects the error codes and "MultiTag", and parses the UID as
        /// Input_Barcode does. It then tries to set security up to three times. The database is not
        /// touched.
        /// </summary>
        private void SetEAS()
        {
            txt_BookNo.Focus();
            
            string result = string.Empty;

            if (iReader == 0)
            {
                result = Drabezo_RFID.ReadBookNo();
            }
            else if (iReader == 1)
            {
                result = RFID.ReadBookNo();
            }
            else
            {
                result = frm.RFID_GetBookData_Single();
            }

            if (result == "-1")
            {
                this.Invoke(new System.Action(
                                () => System.Windows.Forms.MessageBox.Show("RFID가 정상적으로 연결되지 않았습니다.")));

                this.Invoke(new System.Action(
                            () => txt_barcode.Focus()));

                this.Invoke(new System.Action(
                            () => txt_barcode.SelectAll()));
                return;
            }
            else if (result == "-2")
            {
                this.Invoke(new System.Action(
                                () => System.Windows.Forms.MessageBox.Show("RFID 태그가 없거나 불량입니다.")));
                this.Invoke(new System.Action(
                            () => txt_barcode.Focus()));
                this.Invoke(new System.Action(
                            () => txt_barcode.SelectAll()));
                return;
            }
            else if (result == "-3")
            {
                this.Invoke(new System.Action(
                                () => System.Windows.Forms.MessageBox.Show("UID 또는 등록번호 값이 잘못되었습니다.")));
                this.Invoke(new System.Action(
                            () => txt_barcode.Focus()));
                this.Invoke(new System.Action(
                            () => txt_barcode.SelectAll()));
                return;
            }
            else if (result == "MultiTag")
            {
                this.Invoke(new System.Action(
                                () => System.Windows.Forms.MessageBox.Show("태그가 두 개 이상 감지되었습니다.")));
                this.Invoke(new System.Action(
                            () => txt_barcode.Focus()));
                this.Invoke(new System.Action(
                            () => txt_barcode.SelectAll()));
                return;
            }

            int nStart = result.IndexOf("|", 0);
            int nEnd = result.IndexOf("|", nStart + 1);

            result = result.Substring(nStart + 1, (nEnd - nStart - 1));
            string[] bookNo = result.Split(',');

            string sResult = string.Empty;
            int nCount = 0;
            // Up to three attempts with 50 ms after each one. For example, the replies fail, fail,
            // OK stop the loop after the third call with sResult "OK".
            while(sResult != "OK" && nCount < 3)
            { 
                if (iReader == 0)
                {
                    sResult = Drabezo_RFID.SetSecured(bookNo[0]);
                }
                else if (iReader == 1)
                {
                    sResult = RFID.SetSecured(bookNo[0], "EAS");
                }
                else
                {
                    sResult = frm.RFID_SetEAS(bookNo[0]);
                }
                nCount++;

                Thread.Sleep(50);
            }

            if (sResult != "OK")
            {
                this.Invoke(new System.Action(
                                () => System.Windows.Forms.MessageBox.Show("보안 설정에 실패하였습니다.\r\n다시 시도해주세요.")));
                this.Invoke(new System.Action(
                            () => txt_barcode.Focus()));
                this.Invoke(new System.Action(
                            () => txt_barcode.SelectAll()));
                return;
            }

            this.Invoke(new System.Action(
                            () => System.Windows.Forms.MessageBox.Show("보안설정")));
            // Set through Invoke, because SetEAS can run on the polling worker.
            this.Invoke(new System.Action(
                            () => txt_barcode.Text = string.Empty));
            this.Invoke(new System.Action(
                            () => txt_barcode.Focus()));
        }

        /// <summary>
        /// Same dispatch as btn_SetSecure_Click, but it clears the tag's security instead.
        /// </summary>
        private void btn_UnSecure_Click(object sender, EventArgs e)
        {
            if (chk_auto.Checked)
            {
                bUnsecure = true;
            }
            else
            {
                frm.ConnectRFIDSimple();
                UnSetEAS();
                btn_readTag_Click(null, null);
            }
        }
        
        /// <summary>
        /// Mirrors SetEAS but resets security, with the same three-attempt loop. Unlike SetEAS, it
        /// has no separate "MultiTag" check before parsing.
        /// </summary>
        private void UnSetEAS()
        {
            txt_BookNo.Focus();
            string result = string.Empty;

            if (iReader == 0)
            {
                result = Drabezo_RFID.ReadBookNo();
            }
            else if (iReader == 1)
            {
                result = RFID.ReadBookNo();
            }
            else
            {
                result = frm.RFID_GetBookData_Single();
            }

            if (result == "-1")
            {
                this.Invoke(new System.Action(
                                () => System.Windows.Forms.MessageBox.Show("RFID가 정상적으로 연결되지 않았습니다.")));

                this.Invoke(new System.Action(
                            () => txt_barcode.Focus()));

                this.Invoke(new System.Action(
                            () => txt_barcode.SelectAll()));
                return;
            }
            else if (result == "-2")
            {
                this.Invoke(new System.Action(
                                () => System.Windows.Forms.MessageBox.Show("RFID 태그가 없거나 불량입니다.")));
                this.Invoke(new System.Action(
                            () => txt_barcode.Focus()));
                this.Invoke(new System.Action(
                            () => txt_barcode.SelectAll()));
                return;
            }
            else if (result == "-3")
            {
                this.Invoke(new System.Action(
                                () => System.Windows.Forms.MessageBox.Show("UID 또는 등록번호 값이 잘못되었습니다.")));
                this.Invoke(new System.Action(
                            () => txt_barcode.Focus()));
                this.Invoke(new System.Action(
                            () => txt_barcode.SelectAll()));
                return;
            }

            int nStart = result.IndexOf("|", 0);
            int nEnd = result.IndexOf("|", nStart + 1);

            result = result.Substring(nStart + 1, (nEnd - nStart - 1));
            string[] bookNo = result.Split(',');

            string sResult = string.Empty;
            int nCount = 0;
            while (sResult != "OK" && nCount < 3)
            {
                if (iReader == 0)
                {
                    sResult = Drabezo_RFID.SetUnsecured(bookNo[0]);
                }
                else if (iReader == 1)
                {
                    sResult = RFID.SetUnsecured(bookNo[0], "EAS");
                }
                else
                {
                    sResult = frm.RFID_ResetEAS(bookNo[0]);
                }
                nCount++;

                Thread.Sleep(50);
            }

            if (sResult != "OK")
            {
                this.Invoke(new System.Action(
                                () => System.Windows.Forms.MessageBox.Show("보안 설정에 실패하였습니다.\r\n다시 시도해주세요.")));
                this.Invoke(new System.Action(
                            () => txt_barcode.Focus()));
                this.Invoke(new System.Action(
                            () => txt_barcode.SelectAll()));
                return;
            }

            this.Invoke(new System.Action(
                            () => System.Windows.Forms.MessageBox.Show("보안해제")));
            this.Invoke(new System.Action(
                            () => txt_barcode.Text = string.Empty));
            this.Invoke(new System.Action(
                            () => txt_barcode.Focus()));
        }

        /// <summary>
        /// Showing the form starts polling in auto mode, and hiding it always stops polling.
        /// </summary>
        private void RFID_Tagging_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                if (chk_auto.Checked)
                {
                    StartThread();
                }
            }
            else
            {
                StopThread();
            }
        }

        /// <summary>
        /// Marks the worker as running and then blocks in the poll loop on the worker thread until
        /// bRunth is cleared.
        /// </summary>
        private void RFID_BackGroud_DoWork(object sender, DoWorkEventArgs e)
        {
            bConnent = true;
            CheckTagThFn();
            
        }

        /// <summary>
        /// Cleared after the loop exits, which lets FormClosing know no worker is running.
        /// </summary>
        private void RFID_BackGroud_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bConnent = false;
        }

        /// <summary>
        /// Turning auto off stops polling and shows the manual read button. Turning it on hides the
        /// button and restarts polling.
        /// </summary>
        private void chk_auto_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_auto.Checked)
            {
                btn_readTag.Visible = false;
                StartThread();
            }
            else
            {
                btn_readTag.Visible = true;
                StopThread();
            }
        }

        /// <summary>
        /// One-shot version of a poll pass, run on the UI thread after connecting through frm.
        /// Unlike CheckTagThFn, it does not treat a reply without a pipe as an error.
        /// </summary>
        private void btn_readTag_Click(object sender, EventArgs e)
        {
            frm.ConnectRFIDSimple();

            string szUID = string.Empty;
            if (iReader == 0)
            {
                szUID = Drabezo_RFID.ReadBookNo();
            }
            else if (iReader == 1)
            {
                szUID = RFID.ReadBookNo();
            }
            else
            {
                szUID = frm.RFID_GetBookData_Single();
            }

            // Any error code clears every tag field, and only -1 shows the no-reader banner.
            if (szUID == "-1" || szUID == "-2" || szUID == "-3")
            {
                EnableBarcode(false);
                EnableInput(false);
                SetVisible(false);
                SetVisibleLock(false);
                SetDeleteBtnEnable(false);
                SetUID("");
                SetBookNo("");
                if (szUID == "-1")
                {
                    SetVisibleNoReader(true);
                    return;
                }
            }
            else
            {
                SetVisibleNoReader(false);
                int nStart = szUID.IndexOf("|", 0);
                int nEnd = szUID.IndexOf("|", nStart + 1);

                // Only a tag count of exactly 1 is displayed. Any other count shows the
                // one-tag-at-a-time message.
                if (Convert.ToInt32(szUID.Substring(0, nStart)) == 1)
                {
                    if (nEnd < 0)
                    {
                        nEnd = szUID.Length - 1;
                    }

                    szUID = szUID.Substring(nStart + 1, (nEnd - nStart - 1));
                    string[] buff = szUID.Split(',');

                    SetUID(buff[0]);
                    SetBookNo(buff[1]);



                    // Same rule as in the poll loop: a number already on the tag locks entry and
                    // offers delete.
                    if (GetBarcodeText() != "")
                    {

                        EnableBarcode(false);
                        EnableInput(false);
                        SetLabelText("이미 태그에 정보가 입력되었습니다.\r\n정보를 삭제 후 사용해주세요.");
                        SetVisible(true);
                        SetDeleteBtnEnable(true);
                    }
                    else
                    {
                        EnableBarcode(true);
                        EnableInput(true);
                        SetLabelText("등록번호를 입력하세요.");
                        SetVisible(true);
                        SetDeleteBtnEnable(false);
                    }

                    string szSecurity = string.Empty;
                    if (iReader == 0)
                    {
                        szSecurity = Drabezo_RFID.ReadSecurity(buff[0]);
                    }
                    else if (iReader == 1)
                    {
                        szSecurity = RFID.ReadSecurity(buff[0], "EAS");
                    }
                    else
                    {
                        szSecurity = frm.RFID_GetEAS();
                    }

                    // "S" shows the lock image, and any other reply shows the unlock image.
                    if (szSecurity == "S")
                    {
                        SetLockState(DorraNia.Properties.Resources._lock);
                        SetVisibleLock(true);
                    }
                    else
                    {
                        SetLockState(DorraNia.Properties.Resources.unlock);
                        SetVisibleLock(true);
                    }
                }
                else
                {
                    txt_BookNo.Focus();
                    Thread.Sleep(50);
                    this.Invoke(new System.Action(
                        () => System.Windows.Forms.MessageBox.Show("태그를 1개씩 사용해주세요.")));

                    Thread.Sleep(50);

                    txt_barcode.Focus();
                }
            }
        }
    }
}
