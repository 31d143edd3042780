/*
 * Loads a tagging file of registration number and UID pairs, checks each pair against the
 * database, and forwards the accepted pairs to the owning TaggingInterface. The button handlers
 * start loading and saving on a worker thread. That thread reaches the list view through the
 * Invoke-based helpers and shares FileName, bRunth and errList with the UI thread. LoadCSVFile or
 * LoadExcelFile passes each line to LoadBookData, which appends one row and colours bad rows
 * Bisque; CheckData then colours duplicates Aqua. Every flagged row index goes into errList, which
 * InsertData uses to skip those rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace DorraNia.Book.RFID
{
    public partial class TagginFileOpen : Form
    {
       
        /// <summary>
        /// Current worker thread; FormClosing aborts it when set.
        /// </summary>
        Thread th;
        /// <summary>
        /// Progress dialog, replaced with a new instance for each load or save and hidden by the
        /// worker through CloseMessageDlg.
        /// </summary>
        MessageDlg msgDlg = new MessageDlg("로딩중...");
        String FileName = string.Empty;
        /// <summary>
        /// Run flag checked by every worker loop: set before a thread starts, and cleared when work
        /// ends, fails or the form closes.
        /// </summary>
        bool bRunth = false;
        TaggingInterface frm;
        /// <summary>
        /// Row indices flagged as invalid, unregistered or duplicate. An index may appear more than
        /// once, which is harmless for the membership test in InsertData.
        /// </summary>
        List<int> errList = new List<int>();

        public TagginFileOpen()
        {
            InitializeComponent();
        }
        public TagginFileOpen(TaggingInterface _frm)
        {
            InitializeComponent();

            // Receives the accepted rows in InsertData; after the parameterless constructor it
            // stays null and InsertData then clears bRunth so no rows are sent.
            frm = _frm;
        }
        #region Declare Delegate
        /// <summary>
        /// Delegate types that let the helpers below re-run themselves on the UI thread through
        /// Invoke.
        /// </summary>
        private delegate void CloseMessageDlgCallback();
        delegate void SetListDataCallback(int row,int col,string data);
        delegate void ChangeListColorCallback(int row, System.Drawing.Color color);
        delegate string GetListDataCallback(int row, int col);
	delegate System.Drawing.Color GetListColorCallback(int row);
        delegate ListViewItem GetFindTextListCallback(string text, bool sub, int index);
        #endregion
        public void CloseMessageDlg()
        {
            // The dialog belongs to the UI thread, so a call from the worker is sent back through
            // the form's Invoke.
            if (this.msgDlg.InvokeRequired)
            {
                TagginFileOpen.CloseMessageDlgCallback d = new CloseMessageDlgCallback(CloseMessageDlg);
                this.Invoke(d);
            }
            else
            {
                msgDlg.Hide();
                return;
            }

        }

        /// <summary>
        /// Appends cells rather than writing to a column: col is ignored and each call adds the
        /// next subitem, so call order fixes the columns. Item text is empty (the hidden first
        /// column), so values land in SubItems[1] sequence, [2] registration number, [3] UID and
        /// [4] content. The value INSERT_ROW instead appends a new empty item, and row is ignored.
        /// </summary>
        public void SetListData(int row, int col, string Data)
        {
            if (this.list_file.InvokeRequired)
            {
                TagginFileOpen.SetListDataCallback d = new SetListDataCallback(SetListData);
                this.Invoke(d, new object[] { row, col, Data });
            }
            else
            {
                if (Data == "INSERT_ROW")
                {
                    this.list_file.Items.Add(string.Empty);
                }
                else
                {
                    this.list_file.Items[row].SubItems.Add(Data);
                }
            }
        }

        public void ChangeListColor(int row, Color color)
        {
            if (this.list_file.InvokeRequired)
            {
                TagginFileOpen.ChangeListColorCallback d = new ChangeListColorCallback(ChangeListColor);
                this.Invoke(d, new object[] { row, color });
            }
            else
            {
                this.list_file.Items[row].BackColor = color;
            }
        }

        /// <summary>
        /// Returns SubItems[col] trimmed; col 2 is the registration number and col 3 the UID,
        /// matching LoadBookData's append order.
        /// </summary>
        public string GetListData(int row, int col)
        {
            if (list_file.InvokeRequired)
            {
                TagginFileOpen.GetListDataCallback d = new GetListDataCallback(GetListData);
                return (string)this.Invoke(d, new object[] { row, col });
            }
            else
            {
                return this.list_file.Items[row].SubItems[col].Text.Trim();
            }
        }

        public Color GetListColor(int row)
        {
            if (list_file.InvokeRequired)
            {
                TagginFileOpen.GetListColorCallback d = new GetListColorCallback(GetListColor);
                return (Color)this.Invoke(d, new object[] { row });
            }
            else
            {
                return this.list_file.Items[row].BackColor;
            }
        }

        /// <summary>
        /// FindItemWithText with sub true returns the first item from index onward whose text or
        /// any subitem begins with text, so callers compare the exact column themselves.
        /// </summary>
        public ListViewItem GetFindTextList(string text, bool sub, int index)
        {
            if (list_file.InvokeRequired)
            {
                TagginFileOpen.GetFindTextListCallback d = new GetFindTextListCallback(GetFindTextList);
                return (ListViewItem)this.Invoke(d, new object[] { text, sub, index });
            }
            else
            {
                return list_file.FindItemWithText(text, sub, index);
            }


        }

        private void btn_load_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = "엑셀 파일,CSV 파일 (*.xls,*.xlsx, *.csv)|*.xls;*.xlsx;*.csv";
            DialogResult result = fd.ShowDialog();

            if (result == DialogResult.OK)
            {
                // Results from any previous file are discarded before a new load.
                errList.Clear();
                this.list_file.Items.Clear();

                try
                {
                    th = null;
                    FileName = fd.FileName;
                    if (FileName == "")
                    {
                        MessageBox.Show("선택된 파일이 없습니다.");
                    }
                    else
                    {
                        msgDlg = new MessageDlg("로딩중...");
                        // Centers the dialog over the form: a form at X 100 and 600 wide with a
                        // 200-wide dialog gives 100 + 300 - 100 = 300.
                        int posX = Location.X + this.Width / 2 - msgDlg.Width / 2;
                        int posY = Location.Y + this.Height / 2 - msgDlg.Height / 2;
                        msgDlg.Location = new Point(posX, posY);
                        msgDlg.Show();

                        // Only an exact lower-case .csv ending picks the CSV reader; .xls, .xlsx
                        // and every other ending, including .CSV, go to the Excel reader.
                        if (FileName.Substring(FileName.Length - 4, 4) == ".csv")
                        {
                            th = new Thread(LoadCSVFile);
                        }
                        else
                        {
                            th = new Thread(LoadExcelFile);
                        }
                        bRunth = true;

                        th.Start();
                    }
                }
                catch (System.Threading.ThreadStartException threadEx)
                {
                    MessageBox.Show(threadEx.Message);
                }
            }
        }

        private void btn_sample_Click(object sender, EventArgs e)
        {
            // Opens the sample workbook with the program the shell associates with .xls.
            System.Diagnostics.Process.Start( Application.StartupPath + "/Sample/RFID.xls");
        }

        /// <summary>
        /// Reads the whole file into memory, then processes it line by line on this worker thread.
        /// LoadBookData splits each line on commas, so A001,E2001 becomes registration number A001
        /// and UID E2001.
        /// </summary>
        private void LoadCSVFile()
        {
            List<string> linedata = new List<string>();
            
            try
            {
                System.IO.StreamReader oFile = new System.IO.StreamReader(FileName);
                string sData = string.Empty;

                while ((sData = oFile.ReadLine()) != null)
                {
                    linedata.Add(sData);                   
                }
                
                oFile.Close();


                // A file with only a header line, or none, counts as empty; clearing bRunth keeps
                // the row loop below from running.
                if (linedata.Count < 2)
                {
                    CloseMessageDlg();
                    MessageBox.Show("불러오려는 파일에 내용이 없습니다.");
                    bRunth = false;
                }

            }
            catch (System.IO.IOException ioEx)
            {

                CloseMessageDlg();
                MessageBox.Show(ioEx.Message);

                bRunth = false;
            }

            int i = 1;// 처음 줄별은 제외한다.
            if (!SQLDB.DBOpen())
            {
                return;
            }

            this.list_file.SuspendLayout();
            // The bRunth check ends the loop early when the form is closing.
            while (bRunth && i < linedata.Count)
            {

                LoadBookData(linedata[i]);

                i++;
            }
            // Duplicate marking runs only after every row exists, since it searches the rows below
            // each one.
            CheckData();
            this.list_file.ResumeLayout();

            bRunth = false;
            CloseMessageDlg();
                        
        }

        /// <summary>
        /// 엑셀(.xls/.xlsx) 태깅파일: 첫 시트의 첫 행은 제목, 2행부터 등록번호, UID 순서 (CSV 파일과 같은
        /// 순서). 각 행은 CSV 한 줄처럼 LoadBookData로 넘긴다.
        /// </summary>
        private void LoadExcelFile()
        {
            List<string> linedata = new List<string>();

            // Excel is driven through COM interop, and the finally block always calls Quit whether
            // reading succeeded or not.
            Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
            try
            {
                Microsoft.Office.Interop.Excel.Workbook wb = excelApp.Workbooks.Open(FileName);
                Microsoft.Office.Interop.Excel.Worksheet ws = (Microsoft.Office.Interop.Excel.Worksheet)wb.Worksheets[1];
                int rows = ws.UsedRange.Rows.Count;

                for (int r = 2; r <= rows; r++)
                {
                    // Cell Text returns the displayed value, so numbers come back as formatted
                    // text.
                    string code = ((Microsoft.Office.Interop.Excel.Range)ws.Cells[r, 1]).Text.Trim();
                    string uid = ((Microsoft.Office.Interop.Excel.Range)ws.Cells[r, 2]).Text.Trim();
                    // Rows with both cells blank are skipped. The pair is joined with a comma so
                    // LoadBookData can treat it like a CSV line; a comma inside a cell produces
                    // extra fields, and only the first two are used.
                    if (code != "" || uid != "")
                        linedata.Add(code + "," + uid);
                }
                wb.Close(false);
            }
            catch (Exception ex)
            {
                CloseMessageDlg();
                MessageBox.Show(ex.Message);
                bRunth = false;
            }
            finally
            {
                excelApp.Quit();
            }

            // The bRunth check avoids a second message once the catch above has already reported
            // an error.
            if (bRunth && linedata.Count < 1)
            {
                CloseMessageDlg();
                MessageBox.Show("불러오려는 파일에 내용이 없습니다.");
                bRunth = false;
            }

            if (!SQLDB.DBOpen())
            {
                return;
            }

            // Starts at 0 because the header row was already skipped when r started at 2.
            int i = 0;
            while (bRunth && i < linedata.Count)
            {
                LoadBookData(linedata[i]);
                i++;
            }
            CheckData();

            bRunth = false;
            CloseMessageDlg();
        }

        private void LoadBookData(string in_data)
        {

            // The current item count is the index the new row will receive.
            int count = this.list_file.Items.Count;
            string[] items = in_data.Split(',');

            if (!SQLDB.DBOpen())
            {
                return;
            }

            System.Data.Common.DbCommand oCmd = SQLDB.GetCmd();

            // The first call only appends the empty row. The sequence shown is count + 1, so the
            // first row reads 1.
            SetListData(0 ,0, "INSERT_ROW");
            SetListData(count, 0, (count + 1).ToString());

            // A line with no comma gives one field: the row keeps its registration number, gets an
            // empty UID and is marked invalid.
            if (items.Length < 2)
            {
                if (items.Length == 0)
                {
                    SetListData(count, 1, "잘못된 데이터입니다.");
                    SetListData(count, 2, "잘못된 데이터입니다.");

                }
                else
                {
                    SetListData(count, 1, items[0]);
                    SetListData(count, 2, "");
                    SetListData(count, 3, "잘못된 데이터입니다.");
                    ChangeListColor(count, System.Drawing.Color.Bisque);
                }
                errList.Add(count);
            }
            else
            {
                SetListData(count, 1, items[0]);
                SetListData(count, 2, items[1]);
                 // A row with both fields present but either one blank after trimming is also
                 // invalid and never queried.
                 if (items[0].Trim() == "" || items[1].Trim() == "")
                 {
                         
                    SetListData(count, 3, "잘못된 데이터입니다.");
                    ChangeListColor(count, System.Drawing.Color.Bisque);
                    errList.Add(count);
                 }
                 else
                 {

                    System.Data.Common.DbDataReader oDR;
                    // Only books not flagged as deleted match, and the registration number is
                    // passed as a parameter.
                    string query =
                        "SELECT BOOKNAME FROM BOOK WHERE DELETE_YN='N' AND BARCODE=@BARCODE";
                    oCmd.CommandText = query;
                    oCmd.Parameters.Clear();
                    System.Data.Common.DbParameter oParam = oCmd.CreateParameter();
                    oParam.ParameterName = "@BARCODE";
                    oParam.Value = items[0].Trim();
                    oCmd.Parameters.Add(oParam);

                    oDR = oCmd.ExecuteReader();
                    // Read moves to the first row if there is one. HasRows tells whether the
                    // registration number exists; if it does, oDR[0] is its book name and goes
                    // into the content column.
                    oDR.Read();


                    if (oDR.HasRows == false)
                    {
                        SetListData(count, 3, "미등록 도서");
                        ChangeListColor(count, System.Drawing.Color.Bisque);
                        errList.Add(count);

                    }
                    else
                    {
                        SetListData(count, 3, oDR[0].ToString());
                    }

                    oDR.Close();
                 }

            }
        }

        /// <summary>
        /// Marks duplicate registration numbers first, then duplicate UIDs. For each row i that is
        /// not Bisque, it looks at the first later row that FindItemWithText returns for that
        /// value. If that row's column matches exactly, both rows turn Aqua and both indices go
        /// into errList. For example, rows 0 and 3 both holding A001 turn Aqua, and 0 and 3 enter
        /// errList. The loops stop before the last row because it has no later rows to compare.
        /// </summary>
        private void CheckData()
        {
            int count = list_file.Items.Count;
            

            if (count > 0)
            {

                for (int i = 0; i < count - 1; i++)
                {
                    if (bRunth == false)
                    {
                        break;
                    }
                    if (GetListColor(i) != System.Drawing.Color.Bisque)
                    {
                        ListViewItem item = GetFindTextList(GetListData(i, 2), true, i + 1);
                        if (item != null)
                        {
                            int index = item.Index;

                            // The search matches prefixes in any column, so the exact column is
                            // compared here; A00 would otherwise match A001.
                            if (item.SubItems[2].Text.Trim() == GetListData(i, 2))
                            {
                               
                                ChangeListColor(i, System.Drawing.Color.Aqua);
                                ChangeListColor(item.Index, System.Drawing.Color.Aqua);
                                errList.Add(i);
                                errList.Add(index);

                            }
                        }
                    }

                }

                // Same pass over column 3, the UID.
                for (int i = 0; i < count - 1; i++)
                {
                    if (bRunth == false)
                    {
                        break;
                    }
                    if (GetListColor(i) != System.Drawing.Color.Bisque)
                    {
                        ListViewItem item = GetFindTextList(GetListData(i, 3), true, i + 1);
                        if (item != null)
                        {
                            int index = item.Index;
                            if (item.SubItems[3].Text.Trim() == GetListData(i, 3))
                            {

                                ChangeListColor(i, System.Drawing.Color.Aqua);
                                ChangeListColor(item.Index, System.Drawing.Color.Aqua);
                                errList.Add(i);
                                errList.Add(index);

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clearing bRunth lets the worker loops end at their next check. The thread is then
        /// aborted, the loop spins until it reports aborted, waiting or stopped, and after a short
        /// join the progress dialog closes.
        /// </summary>
        private void TagginFileOpen_FormClosing(object sender, FormClosingEventArgs e)
        {
            bRunth = false;
            if (th != null)
            {
                th.Abort();
                do
                {
                } while ((th.ThreadState != System.Threading.ThreadState.Aborted)
                         && (th.ThreadState != System.Threading.ThreadState.WaitSleepJoin)
                         && ((th.ThreadState & System.Threading.ThreadState.Stopped) == 0));
                th.Join(50);
            }
            msgDlg.Close();
        }

        private void btn_input_Click(object sender, EventArgs e)
        {

            // Nothing has been loaded, so there is nothing to send.
            if (list_file.Items.Count <= 0)
            {
                MessageBox.Show("저장할 내용이 없습니다.");
                return;
            }
            if (MessageBox.Show("태깅 데이터를 입력하시겠습니까?\r※ 잘못된 데이터, 미등록도서, 등록번호 또는 UID 중복은 입력되지 않습니다."
                                , "태깅 데이터 입력", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            try
            {
                th = null;
                msgDlg = new MessageDlg("저장중...");
                int posX = Location.X + this.Width / 2 - msgDlg.Width / 2;
                int posY = Location.Y + this.Height / 2 - msgDlg.Height / 2;
                msgDlg.Location = new Point(posX, posY);
                msgDlg.Show();


                th = new Thread(InsertData);

                // Set before Start because InsertData's loop runs only while this flag is true.
                bRunth = true;

                th.Start();

            }
            catch (System.Threading.ThreadStartException threadEx)
            {
                MessageBox.Show(threadEx.Message);
            }
        }

        /// <summary>
        /// Sends each row whose index is absent from errList to frm.InsertTaggingData with its
        /// registration number and UID, skipping flagged rows.
        /// </summary>
        private void InsertData()
        {
            if (frm == null)
            {
                CloseMessageDlg();
                bRunth = false;
            }
            int index = 0;
            int count = this.list_file.Items.Count;
            if (!SQLDB.DBOpen())
            {
                return;
            }

            while (bRunth && index < count)
            {
                // IndexOf returns -1 for an unflagged row, so only those rows are sent.
                if (errList.IndexOf(index) < 0)
                {
                    frm.InsertTaggingData(GetListData(index,2), GetListData(index,3),false);
                }
                index++;
            }

            bRunth = false;
            CloseMessageDlg();
            // index counts every row walked, skipped ones included, so after an uninterrupted run
            // it equals count.
            MessageBox.Show("총 " + count.ToString() + " 건 중 " + index + "건 입력");
        }

    }
}
