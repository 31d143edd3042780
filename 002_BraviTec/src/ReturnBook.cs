/*
 * Runs the self-service book return screen: a code typed in, picked from the list or read from an
 * RFID tag is first tried as a member code and, failing that, as a book barcode. SelectUser shows
 * a member and the books on their account. BookReturn turns a short book code into a full barcode,
 * applies the overdue rule set in LENT_OPTION to the borrower, asks for confirmation, then sets
 * the book's loan row back to status 0 and writes rental and bankbook history rows. A one-second
 * timer counts idle seconds, which mouse and key input resets; after 60 it returns to the home
 * screen. While the form is visible and the config allows it, a background thread polls an RFID
 * reader, hands each new tag to BookReturn on the UI thread and then sets the tag's EAS state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Windows.Forms;
using System.Threading;
using System.Configuration;
using System.Drawing;

namespace BraviTec
{
    public class ReturnBook : Form
    {
        /// <summary>
        /// Host form, used to go back to the home screen and, when iReader is neither 0 nor 1, to
        /// reach the RFID reader.
        /// </summary>
        MainForm frm;
        /// <summary>
        /// Idle seconds, raised by timer1_Tick and reset to 0 by the input handlers; at 60 the
        /// screen resets and goes home.
        /// </summary>
        int time;

        /// <summary>
        /// RFID polling is only started or stopped when this is 1 or 2, and only when bEnable is
        /// also true.
        /// </summary>
        int type;
        bool bEnable;
        /// <summary>
        /// Selects the RFID back end in CheckTagThFn and SetEAS: 0 and 1 pick a reader class, and
        /// any other value goes through the host form.
        /// </summary>
        int iReader;
        /// <summary>
        /// Extra pause in milliseconds after each RFID poll, on top of the fixed 50 ms sleep.
        /// </summary>
        int iSpeed;
        Thread th;
        /// <summary>
        /// Loop flag for the polling thread: StartThread sets it on the UI thread and the worker
        /// reads it at the top of each pass.
        /// </summary>
        bool bRunth;
        /// <summary>
        /// Counts reader results that carry no tag; when it reaches 3 it is reset and RFID_list is
        /// cleared.
        /// </summary>
        int NoTagCnt;

        /// <summary>
        /// Book codes already handled by the polling thread during this visit, so a tag that stays
        /// on the reader is returned only once; new reads are ignored while it holds 5 or more
        /// codes.
        /// </summary>
        List<String> RFID_list;

        private IContainer components;
        private PictureBox pic_home;
        private PictureBox pic_title;
        private Label label_info2;
        private DataGridView booklist;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private Button button1;
        private TextBox txt_code;
        private Label label_info;
        private System.Windows.Forms.Timer timer1;
        private Panel userpanel;
        private Label label_curLent;
        private Label label_maxlent;
        private Label label_lentdate;
        private Label label_username;
        private Label label_usercode;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label1;
        private Label label2;

        public ReturnBook()
        {
            InitializeComponent();
        }

        public ReturnBook(MainForm _frm)
        {
            InitializeComponent();
            frm = _frm;

            // SupportsTransparentBackColor must be set before BackColor is set to Transparent,
            // because WinForms rejects a transparent back colour on a control without this style.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            UpdateStyles();

            // Settings are read from DRABEZO.exe.Config in the startup folder, not from this
            // program's own config file. A missing key throws here.
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();

            // Open Application Config File.
            map.ExeConfigFilename = Application.StartupPath + "/DRABEZO.exe.config";
            Configuration config = ConfigurationManager
                        .OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);


            // Each setting goes through Convert.ToInt32, so a blank or non-numeric value throws a
            // FormatException from the constructor.
            type = Convert.ToInt32(config.AppSettings.Settings["TYPE"].Value);
            // ENABLE is stored as an integer: 0 gives false and any other number gives true.
            bEnable = Convert.ToBoolean(Convert.ToInt32(config.AppSettings.Settings["ENABLE"].Value));
            iReader = Convert.ToInt32(config.AppSettings.Settings["READER"].Value);
            iSpeed = Convert.ToInt32(config.AppSettings.Settings["SPEED"].Value);

            RFID_list = new List<String>();
        }

        private static void SetQueryParameter(DbCommand cmd, string name, object value)
        {
            if (!cmd.Parameters.Contains(name))
            {
                DbParameter param = cmd.CreateParameter();
                param.ParameterName = name;
                cmd.Parameters.Add(param);
            }
            cmd.Parameters[name].Value = value ?? (object)DBNull.Value;
        }

        /// <summary>
        /// timer1 fires every 1000 ms, so time counts seconds; once 60 pass with no input, the
        /// screen is reset and the host goes home.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            time++;
            if (time >= 60)
            {
                InitializeValue();
                frm.Home(); 
            }
        }

        /// <summary>
        /// Reparenting the two picture boxes to the form lets their transparent background show the
        /// form behind them.
        /// </summary>
        private void ReturnBook_Load(object sender, EventArgs e)
        {
            pic_title.BackColor = Color.Transparent;
            pic_title.Parent = this;
            pic_home.BackColor = Color.Transparent;
            pic_home.Parent = this;
        }

        /// <summary>
        /// Puts the screen back to its first step, where it waits for a member or book code. The
        /// grid is only hidden; SelectUser clears its rows the next time it fills them. Called on
        /// idle timeout, from the home picture and when the user declines another return.
        /// </summary>
        public void InitializeValue()
        {
            time = 0;
            userpanel.Visible = false;
            txt_code.Text = "";
            label_info.Text = "회원번호를 입력하거나, 도서번호를 입력해주세요.";

            label_username.Text = "";
            label_usercode.Text = "";
            label_maxlent.Text = "";
            label_curLent.Text = "";
            booklist.Visible = false;

            button1.Text = "확인";
        }

        /// <summary>
        /// Showing the form starts the idle timer and, for reader types 1 and 2 with ENABLE set,
        /// the RFID thread; hiding it stops both, so the reader is only polled while this screen is
        /// up.
        /// </summary>
        private void ReturnBook_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                timer1.Start();

                if (type == 1 || type == 2)
                {
                    if (bEnable)
                        StartThread();
                }
            }
            else
            {
                timer1.Stop();

                if (type == 1 || type == 2)
                {
                    if (bEnable)
                        StopThread();
                }
            }
        }

        /// <summary>
        /// Lays the screen out from the right edge. The code box sits 580 px from the right with
        /// the button 20 px after it, the two info labels end 20 px before the box, the member
        /// panel is centred, and the grid fills the area below y=410 with 30 px side margins and 50
        /// px at the bottom.
        /// </summary>
        private void ReturnBook_SizeChanged(object sender, EventArgs e)
        {
            pic_home.Location = new Point(Width - pic_home.Width - 30, pic_home.Location.Y);
            
            txt_code.Location = new Point(Width - 580, txt_code.Location.Y);
            button1.Location = new Point(txt_code.Location.X + txt_code.Width + 20, button1.Location.Y);

            label_info.Location = new Point(txt_code.Location.X - 20 - label_info.Width, label_info.Location.Y);
            label_info2.Location = new Point(txt_code.Location.X - 20 - label_info2.Width, label_info2.Location.Y);

            userpanel.Location = new Point(Width / 2 - userpanel.Width / 2, userpanel.Location.Y);

            booklist.Width = Width - 60;
            booklist.Height = Height - 410 - 50;
            booklist.Location = new Point(30, 410);
            ChangeListWidth();
        }

        /// <summary>
        /// Splits the grid width into ten units in the ratio 2:5:1:1:1. For a width of 917, iw = 91
        /// and the columns are 182, 455, 91, 91 and 91. Under 240 px of height, the header and each
        /// row get a sixth of the height, so the header and five rows fill the grid: a height of
        /// 180 gives 30 px each.
        /// </summary>
        private void ChangeListWidth()
        {
            int iw = (booklist.Width - 5) / 10;

            booklist.Columns[0].Width = iw * 2;
            booklist.Columns[1].Width = iw * 5;
            booklist.Columns[2].Width = iw;
            booklist.Columns[3].Width = iw;
            booklist.Columns[4].Width = iw;

            if (booklist.Height < 240)
            {
                booklist.ColumnHeadersHeight = booklist.Height / 6;
                booklist.RowTemplate.Height = booklist.Height / 6;
            }
        }

        /// <summary>
        /// This and the five key and mouse handlers below only restart the idle count.
        /// </summary>
        private void ReturnBook_MouseDown(object sender, MouseEventArgs e)
        {
            time = 0;
        }

        private void ReturnBook_MouseMove(object sender, MouseEventArgs e)
        {
            time = 0;
        }

        private void ReturnBook_MouseUp(object sender, MouseEventArgs e)
        {
            time = 0;
        }

        private void ReturnBook_KeyDown(object sender, KeyEventArgs e)
        {
            time = 0;
        }

        private void ReturnBook_KeyPress(object sender, KeyPressEventArgs e)
        {
            time = 0;
        }

        private void ReturnBook_KeyUp(object sender, KeyEventArgs e)
        {
            time = 0;
        }

        private void txt_code_KeyDown(object sender, KeyEventArgs e)
        {
            // Switches the input method to alphanumeric on every key, so codes typed on a Korean
            // keyboard arrive as Latin letters and digits.
            this.txt_code.ImeMode = System.Windows.Forms.ImeMode.Alpha;

            time = 0;
            if (e.KeyCode == Keys.Return)
            {
                if (txt_code.Text.Trim() == "")
                {
                    MessageBox.Show("회원번호나 도서번호를 입력해주세요.");
                    return;
                }

                // The code is upper-cased and tried as a member code first; BookReturn runs only
                // when no member matches. In this handler that holds even after a member is shown.
                if (!SelectUser(txt_code.Text.Trim().ToUpper()))
                {
                    BookReturn();
                }
            }
        }

        /// <summary>
        /// Returns the book whose code is in txt_code. Every failure shows a message and ends the
        /// method, and nothing is written to the database before the user confirms in YesNoDlg.
        /// </summary>
        private void BookReturn()
        {
            if (!SQLDB.DBOpen())
                return;

            DbCommand cmd = SQLDB.GetCmd();
            DbDataReader reader;

            string querystr = string.Empty;

            string BOOKCODE = txt_code.Text.Trim().ToUpper();
            querystr = DBQuery.SelectBookQuery(BOOKCODE);
            cmd.CommandText = querystr;
            reader = cmd.ExecuteReader();
            // Read positions the reader on the first row; when a book is found, that row is what
            // the fields further down are read from.
            reader.Read();

            if (!reader.HasRows)
            {
                reader.Close();
                // When the exact code is not a barcode, the code is split into a prefix of
                // iZeroCnt characters and a numeric rest, which is padded with zeros to each
                // barcode length in use. For example, if CheckCode returned 2 for "EM1", the
                // prefix is "EM" and lBookNo is 1.
                int iZeroCnt = CheckBookCode.CheckCode(BOOKCODE);
                List<int> listLen = new List<int>();

                string std_code = string.Empty;
                std_code = BOOKCODE.Substring(0, iZeroCnt);

                long lBookNo = 0;
                try
                {
                    // A non-numeric or empty remainder throws here, and the method ends with the
                    // not-found message.
                    lBookNo = Convert.ToInt64(BOOKCODE.Substring(iZeroCnt, BOOKCODE.Length - iZeroCnt));
                }

                catch
                {
                    this.Invoke((Action)(() =>
                    {
                        MessageBox.Show("해당하는 도서가 없습니다.");
                        return;
                    }));

                    return;
                }

                // SQL Server spells the string length function LEN, while the other supported mode
                // uses LENGTH.
                if (SQLDB.mode == (int)DataBaseMode.MSSql)
                {
                    querystr = "SELECT DISTINCT(LEN(BARCODE)) AS CODE_LEN FROM BOOK ";
                }
                else
                {
                    querystr = "SELECT DISTINCT(LENGTH(BARCODE)) AS CODE_LEN FROM BOOK ";
                }

                // With a prefix, only barcodes that start with it are measured; without one, the
                // distinct lengths of every barcode are used.
                if (iZeroCnt > 0)
                {
                    querystr = querystr + " WHERE BARCODE LIKE @Q_LIKECODE ORDER BY CODE_LEN";
                    SetQueryParameter(cmd, "@Q_LIKECODE", std_code.ToUpper() + "%");
                }
                else
                {
                    querystr += " ORDER BY CODE_LEN";
                }


                cmd.CommandText = querystr;
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    // Each stored barcode length minus the prefix length gives how many digits the
                    // numeric part must fill.
                    listLen.Add(Convert.ToInt32(reader[0].ToString()) - std_code.Length);
                }
                reader.Close();

                if (listLen.Count <= 0)
                {
                    this.Invoke((Action)(() =>
                    {
                        MessageBox.Show("해당하는 도서가 없습니다.");
                        return;
                    }));

                    return;
                }

                bool bCanLent = false;
                // Lengths are tried shortest first, because the query sorts them, and the first
                // barcode that exists wins. With prefix "EM", number 1 and stored lengths of 10
                // and 12, the codes tried are "EM00000001" and then "EM0000000001". When a length
                // is shorter than the number, strBarcode stays empty and only the prefix is looked
                // up.
                for (int i = 0; i < listLen.Count; i++)
                {
                    int iBookNoLen = lBookNo.ToString().Length;
                    string strBarcode = String.Empty;

                    if (listLen[i] >= iBookNoLen)
                    {
                        for (int j = 0; j < listLen[i] - iBookNoLen; j++)
                        {
                            strBarcode += "0";
                        }

                        strBarcode += lBookNo.ToString();
                    }

                    querystr = DBQuery.SelectBookQuery(std_code + strBarcode);

                    cmd.CommandText = querystr;
                    reader = cmd.ExecuteReader();
                    reader.Read();

                    if (reader.HasRows)
                    {
                        bCanLent = true;
                        BOOKCODE = std_code + strBarcode;
                        // The loop breaks before reader.Close, so the reader stays open on the
                        // found book row that the code after the lookup reads from.
                        break;
                    }

                    reader.Close();
                }

                if (!bCanLent)
                {
                    this.Invoke((Action)(() =>
                    {
                        MessageBox.Show("해당하는 도서가 없습니다.");
                        return;
                    }));
                    return;
                }
            }


            // The reader is on the book row here, from either the exact lookup or the padded-code
            // loop.
            int stats = Convert.ToInt32(reader["STATS"].ToString());
            string duedate = string.Empty;
            string Usercode = reader["USERS"].ToString();
            string lentdate = reader["LENT_DATE"].ToString();
            string Bookname = reader["BOOKNAME"].ToString();
            string category = reader["CATEGORY"].ToString();
            string author = reader["AUTHOR"].ToString();

            // The value at ordinal 2 is appended to the title after a dot when it is not blank,
            // the same way SelectUser builds titles for the grid.
            string booknum = reader[2].ToString();
            if (booknum.Trim() != "")
            {
                Bookname = Bookname + "." + booknum;
            }
            duedate = reader["RETURN_DATE"].ToString();

            // Only loans with status 1, 3 or 9 can be returned here; any other status shows a
            // message and stops.
            if (stats != 1 && stats != 3 && stats != 9)
            {
                this.Invoke((Action)(() =>
                {
                    MessageBox.Show("대출중인 도서가 아닙니다.");
                    return;
                }));


                reader.Close();
                return;
            }

            string ReserveUser = string.Empty;
            string ReserveUserName;

            if (reader["RESERVE_USER"].ToString() != null)
            {
                ReserveUser = reader["RESERVE_USER"].ToString().Trim();
                ReserveUserName = reader["RESERVE_NAME"].ToString().Trim();
            }

            reader.Close();

            // A reserved book is not returned at the kiosk: a message sends the user to the desk
            // and nothing is changed.
            if (ReserveUser != "")
            {
                MessageBox.Show("예약된 도서입니다.\r\n데스크에 직접 반납해주시기 바립니다.");
                return;
            }

            // Loads the borrower into the member labels and the grid; the confirmation dialogs and
            // the bankbook insert below read label_usercode and label_username.
            SelectUser(Usercode);

            bool bCheckDelay = false;

            // Today at midnight, so the due date is compared by calendar day alone.
            DateTime today = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

            // Status 9 skips the whole overdue check.
            if (stats != 9)
            {
                // The due date is read by fixed positions: year at 0–3, month at 5–6 and day at
                // 8–9, so it must be in a yyyy-MM-dd style layout.
                DateTime dt = new DateTime(Convert.ToInt32(duedate.Substring(0, 4)), Convert.ToInt32(duedate.Substring(5, 2)), Convert.ToInt32(duedate.Substring(8, 2)));
                int delay = 0;

                querystr = "SELECT DELAY, DELAYDATE, DELAY_CHARGE, DELAY_MAX, DISABLE_CHK FROM LENT_OPTION";
                cmd.CommandText = querystr;
                reader = cmd.ExecuteReader();
                reader.Read();

                // DELAY selects the overdue rule: 1 blocks loans until a date, 2 charges a fine
                // and 0 only sets the member state.
                int iCHKDELAY = Convert.ToInt32(reader["DELAY"].ToString());
                int iDELAYDATE = Convert.ToInt32(reader["DELAYDATE"].ToString());
                int iDELAY_CHARGE = Convert.ToInt32(reader["DELAY_CHARGE"].ToString());
                int iDELAY_MAX = Convert.ToInt32(reader["DELAY_MAX"].ToString());
                bool bDISABLE_CHK = Convert.ToBoolean(Convert.ToInt32(reader["DISABLE_CHK"].ToString()));

                reader.Close();

                if (dt < today)
                {
                    TimeSpan ts = today - dt;
                    // One day less than the full overdue span. With a due date 3 days before
                    // today, ts.Days is 3, delay is 2 and dtDelayend is today plus 2.
                    delay = ts.Days - 1;

                    var dtDelayend = today.AddDays(delay);

                    int iCharge = 0;
                    int UserStat = 0;

                    string strDisableDate = string.Empty;

                    querystr = "SELECT DISABLE_DATE, DELAY_CHARGE FROM USERS WHERE DELETE_YN='N' AND USER_CODE=@Q_USERCODE";
                    SetQueryParameter(cmd, "@Q_USERCODE", Usercode);
                    cmd.CommandText = querystr;
                    reader = cmd.ExecuteReader();
                    reader.Read();
                    string qDISABLE_DATE = reader[0].ToString();

                    int qCHARGE;

                    // A blank fine in USERS counts as 0.
                    if (reader[1].ToString().Trim() == "")
                        qCHARGE = 0;
                    else
                        qCHARGE = Convert.ToInt32(reader[1].ToString());

                    reader.Close();
                    iCharge = qCHARGE;

                    // Rule 1: the suspension ends today plus delay when the member has none. With
                    // an existing suspension, DELAYDATE 0 keeps the later of the stored date and
                    // today plus delay, and any other DELAYDATE adds delay days to the stored
                    // date.
                    if (iCHKDELAY == 1)
                    {
                        DateTime ddis;

                        if (qDISABLE_DATE.Trim() == "")
                            ddis = dtDelayend;
                        else
                        {
                            ddis = new DateTime(Convert.ToInt32(qDISABLE_DATE.Substring(0, 4)), Convert.ToInt32(qDISABLE_DATE.Substring(5, 2)), Convert.ToInt32(qDISABLE_DATE.Substring(8, 2)));

                            if (iDELAYDATE == 0)
                            {
                                if (ddis < dtDelayend)
                                    ddis = dtDelayend;
                            }
                            else
                            {
                                ddis = ddis.AddDays(delay);
                            }
                        }

                        strDisableDate = ddis.ToString("yyyy-MM-dd");

                        UserStat = (int)UserState.BLOCK;

                        this.Invoke((Action)(() =>
                        {
                            MessageBox.Show("연체된 도서입니다.\r\n해당 회원은 다음 기간까지 대출정지됩니다.\r\n대출정지기간 : " + strDisableDate.Trim() + "까지");
                            return;
                        }));
                    }
                    else if (iCHKDELAY == 2)
                    {
                        // Rule 2 counts the full span: 3 days late gives delay 3. With a prior
                        // fine of 0, a rate of 100 and a maximum of 1000, the total is 300. Any
                        // total above DELAY_MAX, including a prior fine that already exceeds it,
                        // is set to DELAY_MAX.
                        delay = delay + 1;

                        if (qCHARGE + (delay * iDELAY_CHARGE) <= iDELAY_MAX)
                        {
                            iCharge = qCHARGE + (delay * iDELAY_CHARGE);
                        }
                        else
                        {
                            iCharge = iDELAY_MAX;
                        }

                        // DISABLE_CHK decides whether an unpaid fine blocks the member or leaves
                        // them NORMAL.
                        if (bDISABLE_CHK)
                        {
                            UserStat = (int)UserState.BLOCK;

                            this.Invoke((Action)(() =>
                            {
                                MessageBox.Show("연체된 도서입니다.\r\n연체금 납부시까지 대출정지됩니다.\r\n연체금 : " + (delay * iDELAY_CHARGE).ToString() + " 원\r\n 총 연체금액 : " + iCharge.ToString() + " 원");
                                return;
                            }));
                        }
                        else
                        {
                            UserStat = (int)UserState.NORMAL;

                            this.Invoke((Action)(() =>
                            {
                                MessageBox.Show("연체된 도서입니다.\r\n연체금 : " + (delay * iDELAY_CHARGE).ToString() + " 원\r\n 총 연체금액 : " + iCharge.ToString() + " 원");
                                return;
                        }));
                        }
                    }
                    else if (iCHKDELAY == 0)
                    {
                        // Rule 0: the member is set to DELAY if they still have other loans with
                        // status 3, and to NORMAL otherwise.
                        querystr = "SELECT COUNT(*) FROM BOOK_LENT WHERE DELETE_YN='N' AND USERS=@Q_USERCODE AND STATS='3' AND BARCODE !=@Q_BOOKCODE";
                        SetQueryParameter(cmd, "@Q_USERCODE", Usercode);
                        SetQueryParameter(cmd, "@Q_BOOKCODE", BOOKCODE);
                        cmd.CommandText = querystr;
                        reader = cmd.ExecuteReader();
                        reader.Read();

                        bool bIsMore = false;
                        if (reader.HasRows)
                        {
                            try
                            {
                                if (Convert.ToInt32(reader[0].ToString()) > 0)
                                {
                                    bIsMore = true;
                                }
                            }
                            catch
                            {
                                bIsMore = false;
                            }
                        }
                        reader.Close();

                        if (!bIsMore)
                        {
                            UserStat = (int)UserState.NORMAL;
                        }
                        else
                        {
                            UserStat = (int)UserState.DELAY;
                        }
                    }

                    // Declining here leaves the database untouched, because the member update and
                    // the book update both come after this dialog.
                    YesNoDlg dlg = new YesNoDlg(label_usercode.Text, label_username.Text, BOOKCODE, Bookname, lentdate, duedate, 1);
                    if (dlg.ShowDialog() == DialogResult.No)
                        return;

                    // Marks that the confirmation was already shown, so the dialog further down is
                    // skipped.
                    bCheckDelay = true;
                    querystr = "select count(*) from book_lent where delete_yn='N' and stats=3 and users=@Q_USERCODE";
                    SetQueryParameter(cmd, "@Q_USERCODE", Usercode);
                    cmd.CommandText = querystr;
                    reader = cmd.ExecuteReader();
                    reader.Read();
                    // One is subtracted for the book being returned. If any other status-3 loans
                    // remain, DELAY replaces the state chosen above, including BLOCK.
                    int bookcnt = Convert.ToInt32(reader[0].ToString()) - 1;
                    reader.Close();

                    if (bookcnt > 0)
                    {
                        UserStat = (int)UserState.DELAY;
                    }

                    // This runs even in modes 0 and 2, so DISABLE_DATE is cleared to an empty
                    // string there. Outside mode 2 the member's earlier fine is written back as it was.
                    querystr = "UPDATE USERS SET USER_STATE=" + UserStat.ToString() + ", DISABLE_DATE='" + strDisableDate.Trim() + "', DELAY_CHARGE=" + iCharge.ToString() + " WHERE USER_CODE=@Q_USERCODE AND DELETE_YN='N'";
                    SetQueryParameter(cmd, "@Q_USERCODE", Usercode);
                    cmd.CommandText = querystr;
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }

                    catch (DbException ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }
                }
            }

            if (!bCheckDelay)
            {
                YesNoDlg dlg = new YesNoDlg(label_usercode.Text, label_username.Text, BOOKCODE, Bookname, lentdate, duedate, 1);
                if (dlg.ShowDialog() == DialogResult.No)
                    return;
            }

            if (ReserveUser != "")
            {
                querystr = "UPDATE BOOK_LENT SET STATS=2, USERS='', LENT_DATE='', RETURN_DATE='', RESERVE_DATE='" + today.ToString("yyyy-MM-dd") + "', EXTEND_COUNT=0 WHERE BARCODE=@BARCODE";
            }
            else
            {
                // Puts the loan row back to status 0 with no user, dates or extension count.
                querystr = "UPDATE BOOK_LENT SET STATS=0, USERS='', LENT_DATE='', RETURN_DATE='', EXTEND_COUNT=0 WHERE BARCODE=@BARCODE";
            }

            // @BARCODE stays on the command and is used again by the RENTAL_HISTORY insert below.
            SQLDB.AddParameter("@BARCODE", 0);
            cmd.Parameters["@BARCODE"].Value = BOOKCODE;


            cmd.CommandText = querystr;
            try
            {
                cmd.ExecuteNonQuery();
            }

            catch (DbException ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            int nCNT;
            // The next history number is MAX(SEQ) + 1; an empty table returns NULL, which reads as
            // blank, and gives 1.
            querystr = "SELECT MAX(SEQ) FROM RENTAL_HISTORY";
            cmd.CommandText = querystr;
            reader = cmd.ExecuteReader();
            reader.Read();
            if (reader[0].ToString().Trim() == "")
                nCNT = 1;
            else
                nCNT = Convert.ToInt32(reader[0].ToString()) + 1;
            reader.Close();

            SQLDB.AddParameter("@SEQ", 1);
            SQLDB.AddParameter("@STATS", 1);
            SQLDB.AddParameter("@USERS", 0);
            SQLDB.AddParameter("@REG_DATE", 0);

            cmd.Parameters["@SEQ"].Value = nCNT;
            cmd.Parameters["@STATS"].Value = (int)BookState.SHELVES;
            cmd.Parameters["@USERS"].Value = Usercode;
            cmd.Parameters["@REG_DATE"].Value = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            querystr = "INSERT INTO RENTAL_HISTORY (SEQ,BOOK_CODE, BOOK_STATE, USER_CODE, REG_DATE) VALUES ";
            querystr += "(@SEQ,@BARCODE,@STATS,@USERS, @REG_DATE)";

            cmd.CommandText = querystr;
            try
            {
                cmd.ExecuteNonQuery();
            }

            catch (DbException ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            // Reloads the member so the grid and loan count no longer show the returned book.
            SelectUser(Usercode);

            cmd.CommandText = "SELECT USE_YN FROM BANKBOOK_OPTION";
            reader = cmd.ExecuteReader();
            reader.Read();
            string YN = reader[0].ToString();
            reader.Close();

            // A bankbook row is written only when the feature is on and the member has an entry in
            // BANKBOOK_USER.
            if (YN == "Y")
            {
                cmd.CommandText = "SELECT COUNT(*) FROM BANKBOOK_USER WHERE USERCODE=@Q_USERCODE";
                SetQueryParameter(cmd, "@Q_USERCODE", label_usercode.Text.Trim());
                reader = cmd.ExecuteReader();
                reader.Read();

                int iusecode = Convert.ToInt32(reader[0].ToString());
                reader.Close();

                if (iusecode != 0)
                {
                    nCNT = 1;
                    cmd.CommandText = "SELECT MAX(SEQ) FROM BANKBOOK_HISTORY";
                    reader = cmd.ExecuteReader();
                    reader.Read();

                    // nCNT stays 1 when MAX(SEQ) is NULL or cannot be converted.
                    if (reader.HasRows)
                    {
                        try
                        {
                            nCNT = Convert.ToInt32(reader[0].ToString()) + 1;
                        }
                        catch { }
                    }
                    reader.Close();

                    string usercode, username, rdate, rename, rccode, strKeepYN;

                    usercode = label_usercode.Text.Trim();
                    username = label_username.Text.Trim();
                    rdate = DateTime.Now.ToString("yyMMdd");
                    rename = "";
                    strKeepYN = "N";

                    rccode = "반납";

                    try
                    {
                        // The category is cut to its hundreds before the dot: "813.6" gives 813 /
                        // 100 = 8, so "800". When the part before the dot is not numeric, the
                        // conversion throws and category keeps that part.
                        string[] scate = category.Split('.');
                        category = scate[0];
                        category = (Convert.ToInt32(scate[0]) / 100).ToString() + "00";
                    }
                    catch { }

                    querystr = "INSERT INTO BANKBOOK_HISTORY (SEQ,USER_CODE,USER_NAME,REG_DATE,LENT_STATE,CATEGORY,BOOKCODE,BOOKNAME,AUTHOR,RETURN_DATE,PRINT_OK,BANKBOOK_COUNT) VALUES (@Q_SEQ,@Q_USERCODE,@Q_USERNAME,@Q_REGDATE,@Q_LENTSTATE,@Q_CATEGORY,@Q_BOOKCODE,@Q_BOOKNAME,@Q_AUTHOR,@Q_RETURNDATE,@Q_PRINTOK,0)";
                    SetQueryParameter(cmd, "@Q_SEQ", nCNT);
                    SetQueryParameter(cmd, "@Q_USERCODE", usercode);
                    SetQueryParameter(cmd, "@Q_USERNAME", username);
                    SetQueryParameter(cmd, "@Q_REGDATE", rdate);
                    SetQueryParameter(cmd, "@Q_LENTSTATE", rccode);
                    SetQueryParameter(cmd, "@Q_CATEGORY", category);
                    SetQueryParameter(cmd, "@Q_BOOKCODE", BOOKCODE);
                    SetQueryParameter(cmd, "@Q_BOOKNAME", Bookname);
                    SetQueryParameter(cmd, "@Q_AUTHOR", author);
                    SetQueryParameter(cmd, "@Q_RETURNDATE", rename);
                    SetQueryParameter(cmd, "@Q_PRINTOK", strKeepYN);

                    cmd.CommandText = querystr;
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (DbException ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }

            // Asks whether to return another book; No resets the screen and goes home, Yes keeps
            // the current member shown.
            YesNoDlg dlg2 = new YesNoDlg(1);
            if (dlg2.ShowDialog() == DialogResult.No)
            {
                InitializeValue();
                frm.Home();
            }
        }

        /// <summary>
        /// Looks up a member and fills the panel and grid. It returns false for an empty code, when
        /// the database cannot be opened or when no member matches, and true once the member is
        /// shown.
        /// </summary>
        bool SelectUser(string USERCODE)
        {
            if (USERCODE == "")
                return false;

            if (!SQLDB.DBOpen())
                return false;

            DbCommand cmd = SQLDB.GetCmd();
            cmd.CommandText = DBQuery.SelectUserQuery(USERCODE);

            DbDataReader mReader = cmd.ExecuteReader();
            if (mReader.HasRows)
            {
                mReader.Read();

                label_usercode.Text = mReader["USER_CODE"].ToString();
                label_username.Text = mReader["USER_NAME"].ToString();
                label_lentdate.Text = mReader["RENTAL_DATE"].ToString();
                label_maxlent.Text = mReader["RENTAL_MAX"].ToString();
                label_curLent.Text = mReader["RENTAL_COUNT"].ToString();

                // Switches the screen to return mode; button1_Click checks this button text to
                // decide whether to try the input as a member code first.
                label_info.Text = "도서번호를 입력하거나, 목록에서 도서를 선택 후 반납해주세요.";
                button1.Text = "반납";

                userpanel.Visible = true;
                txt_code.Text = "";
                txt_code.Focus();
            }

            else
            {
                mReader.Close();
                return false;
            }
            mReader.Close();

            // Loans with a return date go in first, filling all five columns.
            cmd.CommandText = DBQuery.SearchLentUser_BookQuery(label_usercode.Text.Trim().ToUpper());
            mReader = cmd.ExecuteReader();

            booklist.Rows.Clear();

            int row = 0;

            if (mReader.HasRows)
            {
                booklist.Visible = true;
                while (mReader.Read())
                {
                    booklist.Rows.Add();

                    booklist.Rows[row].Cells[0].Value = mReader["BARCODE"].ToString();

                    string stitle = mReader["BOOKNAME"].ToString();
                    string sno = mReader["BOOKNUM"].ToString();
                    if (sno.Trim() != "")
                    {
                        stitle = stitle + "." + sno;
                    }
                    booklist.Rows[row].Cells[1].Value = stitle;
                    booklist.Rows[row].Cells[2].Value = mReader["STAT"].ToString();
                    // Only the first 10 characters of the loan and return dates are shown, the
                    // date part.
                    booklist.Rows[row].Cells[3].Value = mReader["LENT_DATE"].ToString().Substring(0, 10);
                    booklist.Rows[row].Cells[4].Value = mReader["RETURN_DATE"].ToString().Substring(0, 10);

                    row++;
                }
            }
            mReader.Close();

            // The second query's rows are appended after the loans and leave the return-date
            // column empty.
            cmd.CommandText = DBQuery.SearchHaveUser_BookQuery(label_usercode.Text.Trim().ToUpper());
            mReader = cmd.ExecuteReader();
            // The row index continues from the rows already added by the first query.
            row = booklist.Rows.Count;
            if (mReader.HasRows)
            {
                booklist.Visible = true;
                while (mReader.Read())
                {
                    booklist.Rows.Add();

                    booklist.Rows[row].Cells[0].Value = mReader["BARCODE"].ToString();

                    string stitle = mReader["BOOKNAME"].ToString();
                    string sno = mReader["BOOKNUM"].ToString();
                    if (sno.Trim() != "")
                    {
                        stitle = stitle + "." + sno;
                    }
                    booklist.Rows[row].Cells[1].Value = stitle;
                    booklist.Rows[row].Cells[2].Value = mReader["STAT"].ToString();
                    booklist.Rows[row].Cells[3].Value = mReader["LENT_DATE"].ToString().Substring(0, 10);
                    row++;
                }
            }

            booklist.ClearSelection();
            mReader.Close();

            txt_code.Focus();

            return true;
        }


        /// <summary>
        /// Resolves a book code the same way BookReturn does and reports whether the book is out on
        /// loan (status 1, 3 or 9). LentCODE receives the resolved barcode and ReserveUser the
        /// trimmed RESERVE_USER value; on any failure the method returns false.
        /// </summary>
        bool CheckBook(string BOOKCODE, out string ReserveUser, out string LentCODE)
        {
            if (!SQLDB.DBOpen())
            {
                ReserveUser = "";
                LentCODE = "";
                return false;
            }

            DbCommand cmd = SQLDB.GetCmd();
            string querystr = string.Empty;


            ReserveUser = "";
            // LentCODE starts as the code as given and is replaced only when a padded code is
            // found.
            LentCODE = BOOKCODE;

            querystr = DBQuery.SelectBookQuery(LentCODE);
            cmd.CommandText = querystr;
            DbDataReader reader = cmd.ExecuteReader();
            reader.Read();

            if (!reader.HasRows)
            {
                reader.Close();
                int iZeroCnt = CheckBookCode.CheckCode(LentCODE);
                List<int> listLen = new List<int>();

                string std_code = string.Empty;
                std_code = LentCODE.Substring(0, iZeroCnt);

                long lBookNo = 0;

                try
                {
                    lBookNo = Convert.ToInt64(LentCODE.Substring(iZeroCnt, LentCODE.Length - iZeroCnt));
                }

                catch
                {
                    this.Invoke((Action)(() =>
                    {
                        MessageBox.Show("해당하는 도서가 없습니다.");
                        return;
                    }));

                    return false;
                }

                if (SQLDB.mode == (int)DataBaseMode.MSSql)
                {
                    querystr = "SELECT DISTINCT(LEN(BARCODE)) AS CODE_LEN FROM BOOK ";
                }
                else
                {
                    querystr = "SELECT DISTINCT(LENGTH(BARCODE)) AS CODE_LEN FROM BOOK ";
                }

                if (iZeroCnt > 0)
                {
                    querystr = querystr + " WHERE BARCODE LIKE @Q_LIKECODE ORDER BY CODE_LEN";
                    SetQueryParameter(cmd, "@Q_LIKECODE", std_code.ToUpper() + "%");
                }
                else
                {
                    querystr += " ORDER BY CODE_LEN";
                }

                cmd.CommandText = querystr;
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    listLen.Add(Convert.ToInt32(reader[0].ToString()) - std_code.Length);
                }
                reader.Close();

                if (listLen.Count <= 0)
                {
                    this.Invoke((Action)(() =>
                    {
                        MessageBox.Show("해당하는 도서가 없습니다.");
                        return;
                    }));
                    return false;
                }

                bool bCanLent = false;
                for (int i = 0; i < listLen.Count; i++)
                {
                    int iBookNoLen = lBookNo.ToString().Length;
                    string strBarcode = String.Empty;

                    if (listLen[i] >= iBookNoLen)
                    {
                        for (int j = 0; j < listLen[i] - iBookNoLen; j++)
                        {
                            strBarcode += "0";
                        }

                        strBarcode += lBookNo.ToString();
                    }

                    querystr = DBQuery.SelectBookQuery(std_code + strBarcode);

                    cmd.CommandText = querystr;
                    reader = cmd.ExecuteReader();
                    reader.Read();

                    if (reader.HasRows)
                    {
                        bCanLent = true;
                        LentCODE = std_code + strBarcode;
                        break;
                    }

                    reader.Close();
                }

                if (!bCanLent)
                {
                    this.Invoke((Action)(() =>
                    {
                        MessageBox.Show("해당하는 도서가 없습니다.");
                        return;
                    }));
                    return false;
                }
            }

            // The reader is on the book row, from the exact lookup or from the loop's break before
            // Close.
            ReserveUser = reader["RESERVE_USER"].ToString().Trim();
            string ReserveUserName = reader["RESERVE_NAME"].ToString().Trim();
            string LentStat = reader["STAT"].ToString();

            int stats = Convert.ToInt32(reader["STATS"].ToString());
            if (stats == 1 || stats == 3 || stats == 9)
            {
                reader.Close();
                return true;
            }
            else
            {
                reader.Close();
                this.Invoke((Action)(() =>
                {
                    MessageBox.Show("대출중인 도서가 아닙니다.");
                    return;
                }));

                return false;
            }
        }

        /// <summary>
        /// Only the left button takes the user home, after the screen is reset.
        /// </summary>
        private void pic_home_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                InitializeValue();
                frm.Home();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            time = 0;
            if (txt_code.Text.Trim() == "")
            {
                MessageBox.Show("회원번호나 도서번호를 입력해주세요.");
                return;
            }

            // Before a member is shown, the input is tried as a member code and then as a book
            // code; in return mode it goes straight to BookReturn.
            if (button1.Text != "반납")
            {
                if (!SelectUser(txt_code.Text.Trim().ToUpper()))
                {
                    BookReturn();
                }
            }

            else
            {
                BookReturn();
            }
        }


        private void booklist_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                return;
            }

            // A click on the header row (index -1) only clears the selection.
            if (e.RowIndex < 0)
            {
                booklist.ClearSelection();
                return;
            }

            if (e.RowIndex > -1)
            {               
                // Copies the clicked row's barcode into the code box; the return starts only when
                // the user presses the button or Enter.
                txt_code.Text = booklist.Rows[e.RowIndex].Cells[0].Value.ToString().Trim();               
            }
        }

        /// <summary>
        /// A new thread is made on every show, with the tag list and no-tag count cleared so
        /// earlier reads do not block new returns.
        /// </summary>
        public void StartThread()
        {
            try
            {
                th = null;
                th = new Thread(CheckTagThFn);

                bRunth = true;
                NoTagCnt = 0;
                RFID_list.Clear();
                th.Start();
            }
            catch (ThreadStartException ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
        }

        public void StopThread()
        {
            // Clearing the flag lets the worker's loop end after its current pass.
            bRunth = false;
            NoTagCnt = 0;
            RFID_list.Clear();
            if (th != null)
            {
                do
                {

                } while (th.ThreadState != ThreadState.WaitSleepJoin && th.ThreadState != ThreadState.Aborted && (th.ThreadState & (ThreadState.AbortRequested | ThreadState.Stopped)) == 0);
                // The busy-wait above holds until the reader thread is sleeping, stopped or already
                // aborted, so it is not stopped in the middle of a read or of a BookReturn it
                // marshalled to the UI thread. It is then given 100 ms to leave its loop before
                // Abort is called.
                th.Join(100);
                th.Abort();
            }
        }

        /// <summary>
        /// Polls the reader until bRunth is cleared. A reply holds a tag count before the first
        /// '|', then that many "uid,bookcode" entries each followed by '|', for example
        /// "2|U1,B1|U2,B2|".
        /// </summary>
        private void CheckTagThFn()
        {
            while (bRunth)
            {
                string data = string.Empty;

                if (iReader == 0)
                {
                    data = Drabezo_RFID.ReadBookNo();
                }

                else if (iReader == 1)
                {
                    data = RFID.ReadBookNo();
                }

                else
                {
                    data = frm.RFID_GetBookData();
                }

                Thread.Sleep(50);
                // -1, -2 and -3 are handled as reads with no tag. A successful read does not reset
                // NoTagCnt, so the list is cleared on every third such result.
                if (data == "-1" || data == "-2" || data == "-3")
                {
                    NoTagCnt++;
                    if (NoTagCnt >= 3)
                    {
                        NoTagCnt = 0;
                        RFID_list.Clear();
                    }
                }

                else
                {
                    if (RFID_list.Count < 5)
                    {
                        int index = data.IndexOf("|", 0);
                        int itag_cnt = Convert.ToInt32(data.Substring(0, index));

                        // A reply with more than 5 tags is skipped entirely.
                        if (itag_cnt <= 5)
                        {
                            for (int ii = 0; ii < itag_cnt; ii++)
                            {
                                // Each entry runs from just after the current '|' up to the next
                                // '|', so every entry, the last included, must end with '|'.
                                int next = data.IndexOf("|", index + 1);
                                string[] rdata = data.Substring(index + 1, next - index -1).Split(',');
                                
                                // rdata[1] is the book code and rdata[0] is the tag id passed to
                                // SetEAS; entries with a blank book code are skipped.
                                if (rdata[1].Trim() != "")
                                {
                                    bool bflag = true;
                                    for (int j = 0; j < RFID_list.Count; j++)
                                    {
                                        if (RFID_list[j].Trim() == rdata[1].Trim())
                                        {
                                            bflag = false;
                                            break;
                                        }
                                    }

                                    if (bflag)
                                    {
                                        RFID_list.Add(rdata[1].Trim());
                                        // The return runs on the UI thread because it touches
                                        // controls and shows dialogs. Invoke waits, so polling
                                        // pauses until BookReturn and its dialogs finish.
                                        this.Invoke((Action)(() => {

                                            txt_code.Text = rdata[1];
                                            BookReturn();

                                            string res = String.Empty;
                                            int retrycnt = 0;
                                            // SetEAS is called after BookReturn returns, whatever
                                            // path it took, and is tried up to 3 times with 50 ms
                                            // between attempts until it returns "OK".
                                            while (res != "OK" && retrycnt < 3)
                                            {
                                                res = SetEAS(rdata[0]);
                                                Thread.Sleep(50);
                                                if (res != "OK")
                                                {
                                                    retrycnt++;
                                                }
                                            }
                                        }));                                      
                                    }
                                }
                                
                                index = next;
                            }
                        }
                    }
                }

                // Each pass waits 50 ms after the read plus iSpeed ms here.
                Thread.Sleep(iSpeed);
            }
        }

        /// <summary>
        /// Sends the EAS command for one tag id to the back end chosen by iReader and returns its
        /// reply unchanged; CheckTagThFn treats "OK" as success.
        /// </summary>
        string SetEAS(string UID)
        {
            string result;

            if (iReader == 0)
            {
                result = Drabezo_RFID.SetSecured(UID);
            }

            else if (iReader == 1)
            {
                result = RFID.SetSecured(UID, "EAS");
            }

            else
            {
                result = frm.RFID_SetEAS(UID);
            }

            return result;
        }

        /// <summary>
        /// Disposes the designer container, which holds timer1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events. timer1's 1000 ms interval is what makes time
        /// count seconds, and booklist's five columns are the ones ChangeListWidth sizes by index.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReturnBook));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pic_home = new System.Windows.Forms.PictureBox();
            this.pic_title = new System.Windows.Forms.PictureBox();
            this.label_info2 = new System.Windows.Forms.Label();
            this.booklist = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button1 = new System.Windows.Forms.Button();
            this.txt_code = new System.Windows.Forms.TextBox();
            this.label_info = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.userpanel = new System.Windows.Forms.Panel();
            this.label_curLent = new System.Windows.Forms.Label();
            this.label_maxlent = new System.Windows.Forms.Label();
            this.label_lentdate = new System.Windows.Forms.Label();
            this.label_username = new System.Windows.Forms.Label();
            this.label_usercode = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pic_home)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_title)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.booklist)).BeginInit();
            this.userpanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pic_home
            // 
            this.pic_home.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pic_home.BackgroundImage")));
            this.pic_home.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pic_home.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_home.Location = new System.Drawing.Point(919, 13);
            this.pic_home.Name = "pic_home";
            this.pic_home.Size = new System.Drawing.Size(346, 82);
            this.pic_home.TabIndex = 5;
            this.pic_home.TabStop = false;
            this.pic_home.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_home_MouseDown);
            // 
            // pic_title
            // 
            this.pic_title.BackColor = System.Drawing.Color.Black;
            this.pic_title.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pic_title.BackgroundImage")));
            this.pic_title.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pic_title.Location = new System.Drawing.Point(11, 12);
            this.pic_title.Name = "pic_title";
            this.pic_title.Size = new System.Drawing.Size(350, 85);
            this.pic_title.TabIndex = 4;
            this.pic_title.TabStop = false;
            // 
            // label_info2
            // 
            this.label_info2.AutoSize = true;
            this.label_info2.Font = new System.Drawing.Font("굴림", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_info2.ForeColor = System.Drawing.Color.Red;
            this.label_info2.Location = new System.Drawing.Point(260, 177);
            this.label_info2.Name = "label_info2";
            this.label_info2.Size = new System.Drawing.Size(665, 27);
            this.label_info2.TabIndex = 13;
            this.label_info2.Text = "(도서번호입력 예시. EM00000001 또는 EM1 입력)";
            // 
            // booklist
            // 
            this.booklist.AllowUserToAddRows = false;
            this.booklist.AllowUserToDeleteRows = false;
            this.booklist.BackgroundColor = System.Drawing.Color.White;
            this.booklist.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("굴림", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.booklist.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.booklist.ColumnHeadersHeight = 40;
            this.booklist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("굴림", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.booklist.DefaultCellStyle = dataGridViewCellStyle2;
            this.booklist.Location = new System.Drawing.Point(22, 402);
            this.booklist.MultiSelect = false;
            this.booklist.Name = "booklist";
            this.booklist.ReadOnly = true;
            this.booklist.RowHeadersVisible = false;
            this.booklist.RowTemplate.Height = 40;
            this.booklist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.booklist.Size = new System.Drawing.Size(917, 250);
            this.booklist.TabIndex = 12;
            this.booklist.Visible = false;
            this.booklist.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.booklist_CellMouseClick);
            // 
            // Column1
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column1.HeaderText = "등록번호";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "도서명";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "도서상태";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "대출일";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "반납일";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("굴림", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button1.Location = new System.Drawing.Point(1313, 127);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(159, 37);
            this.button1.TabIndex = 10;
            this.button1.Text = "확인";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txt_code
            // 
            this.txt_code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_code.Font = new System.Drawing.Font("굴림", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt_code.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.txt_code.Location = new System.Drawing.Point(911, 126);
            this.txt_code.Name = "txt_code";
            this.txt_code.Size = new System.Drawing.Size(376, 38);
            this.txt_code.TabIndex = 9;
            this.txt_code.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_code_KeyDown);
            // 
            // label_info
            // 
            this.label_info.Font = new System.Drawing.Font("굴림", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_info.ForeColor = System.Drawing.Color.Red;
            this.label_info.Location = new System.Drawing.Point(12, 132);
            this.label_info.Name = "label_info";
            this.label_info.Size = new System.Drawing.Size(893, 27);
            this.label_info.TabIndex = 8;
            this.label_info.Text = "회원번호를 입력하거나, 도서번호를 입력해주세요.";
            this.label_info.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // userpanel
            // 
            this.userpanel.BackColor = System.Drawing.Color.White;
            this.userpanel.Controls.Add(this.label_curLent);
            this.userpanel.Controls.Add(this.label_maxlent);
            this.userpanel.Controls.Add(this.label_lentdate);
            this.userpanel.Controls.Add(this.label_username);
            this.userpanel.Controls.Add(this.label_usercode);
            this.userpanel.Controls.Add(this.label5);
            this.userpanel.Controls.Add(this.label4);
            this.userpanel.Controls.Add(this.label3);
            this.userpanel.Controls.Add(this.label1);
            this.userpanel.Controls.Add(this.label2);
            this.userpanel.Font = new System.Drawing.Font("굴림", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.userpanel.Location = new System.Drawing.Point(296, 228);
            this.userpanel.Name = "userpanel";
            this.userpanel.Size = new System.Drawing.Size(643, 156);
            this.userpanel.TabIndex = 14;
            this.userpanel.Visible = false;
            // 
            // label_curLent
            // 
            this.label_curLent.AutoSize = true;
            this.label_curLent.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_curLent.Location = new System.Drawing.Point(466, 69);
            this.label_curLent.Name = "label_curLent";
            this.label_curLent.Size = new System.Drawing.Size(93, 20);
            this.label_curLent.TabIndex = 9;
            this.label_curLent.Text = "Unknown";
            // 
            // label_maxlent
            // 
            this.label_maxlent.AutoSize = true;
            this.label_maxlent.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_maxlent.Location = new System.Drawing.Point(466, 27);
            this.label_maxlent.Name = "label_maxlent";
            this.label_maxlent.Size = new System.Drawing.Size(93, 20);
            this.label_maxlent.TabIndex = 8;
            this.label_maxlent.Text = "Unknown";
            // 
            // label_lentdate
            // 
            this.label_lentdate.AutoSize = true;
            this.label_lentdate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_lentdate.Location = new System.Drawing.Point(142, 111);
            this.label_lentdate.Name = "label_lentdate";
            this.label_lentdate.Size = new System.Drawing.Size(93, 20);
            this.label_lentdate.TabIndex = 7;
            this.label_lentdate.Text = "Unknown";
            // 
            // label_username
            // 
            this.label_username.AutoSize = true;
            this.label_username.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_username.Location = new System.Drawing.Point(142, 69);
            this.label_username.Name = "label_username";
            this.label_username.Size = new System.Drawing.Size(93, 20);
            this.label_username.TabIndex = 6;
            this.label_username.Text = "Unknown";
            // 
            // label_usercode
            // 
            this.label_usercode.AutoSize = true;
            this.label_usercode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_usercode.Location = new System.Drawing.Point(142, 27);
            this.label_usercode.Name = "label_usercode";
            this.label_usercode.Size = new System.Drawing.Size(93, 20);
            this.label_usercode.TabIndex = 5;
            this.label_usercode.Text = "Unknown";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(304, 69);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(159, 20);
            this.label5.TabIndex = 4;
            this.label5.Text = "현재대출권수 : ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(304, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(159, 20);
            this.label4.TabIndex = 3;
            this.label4.Text = "최대대출권수 : ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 111);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(117, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "대출기간 : ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "회원명 : ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(117, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "회원번호 : ";
            // 
            // ReturnBook
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1500, 680);
            this.Controls.Add(this.userpanel);
            this.Controls.Add(this.label_info2);
            this.Controls.Add(this.booklist);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txt_code);
            this.Controls.Add(this.label_info);
            this.Controls.Add(this.pic_home);
            this.Controls.Add(this.pic_title);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReturnBook";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "ReturnBook";
            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            this.Load += new System.EventHandler(this.ReturnBook_Load);
            this.SizeChanged += new System.EventHandler(this.ReturnBook_SizeChanged);
            this.VisibleChanged += new System.EventHandler(this.ReturnBook_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReturnBook_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReturnBook_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ReturnBook_KeyUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReturnBook_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ReturnBook_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ReturnBook_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.pic_home)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_title)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.booklist)).EndInit();
            this.userpanel.ResumeLayout(false);
            this.userpanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
