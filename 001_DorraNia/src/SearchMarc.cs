/*
 * Searches the book table by a chosen criterion or by a registration-number range, shows the hits
 * in booklist, and copies the checked rows into the owner form reached through frm. A search
 * either runs in TotalProgerssDlg, whose DataTable is then bound to the grid, or builds SQL here
 * and hands an open reader to a thread running SearchMarcFn. The bRunth flag ties this together:
 * worker loops run while it is true, the cancel caption on btn_exit clears it, and most handlers
 * do nothing while it is set. The callback methods let worker threads reach the grid and inputs
 * through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.Common;
using System.Threading;

namespace DorraNia
{
    /// <summary>
    /// Marc 도서검색 폼
    /// </summary>
    public partial class SearchMarc : Form, BookSearchInterface
    {
        #region 클래스 전역변수
        /// <summary>
        /// Shared busy flag. It is set before a worker loop starts and cleared when the loop ends
        /// or is cancelled. The loops in SearchMarcFn and LoadBookInfoThFn poll it, so clearing it
        /// stops them at their next check.
        /// </summary>
        private bool bRunth = false;
        /// <summary>
        /// Progress dialog that SearchMarcFn hides when a search finishes and that SearchDBBarcode
        /// hides when it rejects empty input.
        /// </summary>
        private MessageDlg dlg = new MessageDlg("검색중...");
        /// <summary>
        /// Progress dialog that LoadBookInfoThFn hides through Invoke once the batch load ends.
        /// </summary>
        private MessageDlg dlg2 = new MessageDlg("불러오는중");
        /// <summary>
        /// Worker started by the search and load methods. It is marked as a background thread, so
        /// it does not keep the process alive on exit.
        /// </summary>
        private Thread th = null;
        //폼 인터페이스
        private FormInterface frm;
        /// <summary>
        /// True after AllSelect last checked every row. AllSelect reads it to decide whether its
        /// next call checks or clears.
        /// </summary>
        private bool bAllCheck;
        //별치기호 리스트
        private List<string> exCategory;
        /// <summary>
        /// Location names shown in the criterion combo, kept in the same order as LocationCode.
        /// Entry 0 is the 전체 placeholder.
        /// </summary>
        private List<string> BookLocation;
        /// <summary>
        /// Numeric location codes in the same order as BookLocation, so LocationCode[i] is the code
        /// of BookLocation[i]. Entry 0 is 0, for the placeholder.
        /// </summary>
        private List<int> LocationCode;
        private List<string> BookIn;
        private List<string> BookState;
        #endregion
        #region 델리게이트
        /// <summary>
        /// Each callback method below uses one of these delegate types to re-invoke itself on the
        /// UI thread. Each signature matches the method that uses it.
        /// </summary>
        private delegate void BookListAddCallBack();
        private delegate void BoookListInsertDataCallBack(int col, string data);
        private delegate void ChageButtonTextCallBack(string text);
        private delegate void ChangeBookListShowCallback(bool visible);
        private delegate List<string> GetBookListRowCallback(int row);
        private delegate string GetBooklistDataCallback(int row, int col);
        private delegate List<int> GetChkListCallback();
        private delegate int GetComboIndexCallback();
        private delegate string GetComboTextCallback();
        private delegate string GetEndDateCallback();
        private delegate int GetExComboIndexCallback();
        private delegate bool GetRadioBarcodeCallback();
        private delegate bool GetRadioNormalCallback();
        private delegate string GetStartDateCallback();
        #endregion
        /// <summary>
        /// 실행 생성자
        /// </summary>
        public SearchMarc()
        {
            // Constructor used without an owner form. It fills combo_exCate straight from the
            // database. It leaves exCategory, BookState, BookLocation, BookIn, LocationCode and
            // frm null, so anything that reads them needs the other constructor.
            InitializeComponent();
            // The designer checks neither radio button, so at this point SwitchRadio leaves every
            // input's Enabled state as the designer set it.
            SwitchRadio();
            // This raises combo_index_SelectedIndexChanged. Position 0 takes the plain keyword
            // branch, which binds no list.
            combo_index.SelectedIndex = 0;
            Loading_Ex_category();
            bRunth = false;
            th = null;
            bAllCheck = false;
        }
        public SearchMarc(FormInterface _frm)
        {
            // Constructor used with the owner form that receives loaded books.
            InitializeComponent();
            SwitchRadio();
            // This raises combo_index_SelectedIndexChanged before the lists below exist. That
            // works only because position 0 takes the plain keyword branch, which reads none of
            // them.
            combo_index.SelectedIndex = 0;
            exCategory = new List<string>();
            BookLocation = new List<string>();
            BookIn = new List<string>();
            BookState = new List<string>();
            LocationCode = new List<int>();

            // Must run after the five lists are created, because it appends to each of them.
            Loading_Index();
            bRunth = false;
            th = null;
            // Every load path writes into this form, so it must be set before any row is loaded.
            frm = _frm;
            bAllCheck = false;
        }
        #region callback
        /// <summary>
        /// Appends one empty row and numbers it: column 1 gets the new row count, so the third row
        /// added shows 3. When called from a worker thread, it re-runs itself through Invoke, which
        /// blocks until the UI thread has finished.
        /// </summary>
        public void BookListAdd()
        {
            if(booklist.InvokeRequired)
            {
                BookListAddCallBack b = BookListAdd;
                this.Invoke(b, null);
            }
            else
            {
                booklist.Rows.Add();
                booklist[1, booklist.Rows.Count - 1].Value = booklist.Rows.Count.ToString();
                // Scrolling to the last row keeps the newest result in view while rows stream in
                // from SearchMarcFn.
                booklist.FirstDisplayedScrollingRowIndex = booklist.Rows.Count - 1;
            }
        }
        /// <summary>
        /// Writes only into the last row, so each group of calls must follow a BookListAdd for the
        /// same record. Column indexes follow the designer order of booklist's columns.
        /// </summary>
        public void BookListInsertData(int col, string data)
        {
            if (booklist.InvokeRequired)
            {
                BoookListInsertDataCallBack b = BookListInsertData;
                this.Invoke(b, new object[] { col, data });
            }
            else
            {
                booklist[col, booklist.Rows.Count - 1].Value = data;
            }
        }
        /// <summary>
        /// Sets the close button's caption. btn_exit_Click reads this text, so 취소 turns the next
        /// click into a cancel and 닫기 turns it back into close.
        /// </summary>
        public void ChageButtonText(string text)
        {
            if(btn_exit.InvokeRequired)
            {
                ChageButtonTextCallBack b = ChageButtonText;
                this.Invoke(b, new object[] { text });
            }
            else
            {
                btn_exit.Text = text;
            }
        }
        /// <summary>
        /// Hides or shows the grid from any thread. SearchMarcFn calls it with true at the end of a
        /// search.
        /// </summary>
        public void ChangeBookListShow(bool visible)
        {
            if(booklist.InvokeRequired)
            {
                ChangeBookListShowCallback b = ChangeBookListShow;
                this.Invoke(b, new object[] { visible });
            }
            else
            {
                booklist.Visible = visible;
            }
        }
        /// <summary>
        /// Returns the trimmed text of combo_exCate, which holds the chosen value for the
        /// list-based criteria.
        /// </summary>
        public string GetComboText()
        {
            if(combo_exCate.InvokeRequired)
            {
                GetComboTextCallback b = GetComboText;
                return (string)this.Invoke(b);
            }
            else
            {
                return combo_exCate.Text.Trim();
            }
        }
        /// <summary>
        /// Returns combo_index's selected position. Invoke returns the delegate's result as object,
        /// hence the cast.
        /// </summary>
        public int GetComboIndex()
        {
            if(combo_index.InvokeRequired)
            {
                GetExComboIndexCallback b = GetComboIndex;
                return (int)this.Invoke(b);
            }
            else
            {
                return combo_index.SelectedIndex;
            }
        }
        /// <summary>
        /// Returns the selected position in combo_exCate. When a Loading_Index list is bound,
        /// position 0 is its 전체 entry.
        /// </summary>
        public int GetExComboIndex()
        {
            if (combo_exCate.InvokeRequired)
            {
                GetExComboIndexCallback b = GetExComboIndex;
                return (int)this.Invoke(b);
            }
            else
            {
                return combo_exCate.SelectedIndex;
            }
        }
        /// <summary>
        /// Formats the start picker's value as year-month-day text with zero-padded parts, whatever
        /// display format the picker uses.
        /// </summary>
        public string GetStartDate()
        {
            if(date_start.InvokeRequired)
            {
                GetStartDateCallback b = GetStartDate;
                return (string)this.Invoke(b);
            }
            else
            {
                return date_start.Value.ToString("yyyy-MM-dd");
            }
        }
        /// <summary>
        /// Same as GetStartDate, for the end picker.
        /// </summary>
        public string GetEndDate()
        {
            if (date_end.InvokeRequired)
            {
                GetEndDateCallback b = GetEndDate;
                return (string)this.Invoke(b);
            }
            else
            {
                return date_end.Value.ToString("yyyy-MM-dd");
            }
        }
        /// <summary>
        /// Reports whether normal search mode is selected; a worker thread can call it.
        /// </summary>
        public bool GetRadioNormal()
        {
            if (radio_normal.InvokeRequired)
            {
                GetRadioNormalCallback b = GetRadioNormal;
                return (bool)this.Invoke(b);
            }
            else
            {
                return radio_normal.Checked;
            }
        }
        /// <summary>
        /// Reports whether range search mode is selected; a worker thread can call it.
        /// </summary>
        public bool GetRadioBarcode()
        {
            if (radio_barcode.InvokeRequired)
            {
                GetRadioBarcodeCallback b = GetRadioBarcode;
                return (bool)this.Invoke(b);
            }
            else
            {
                return radio_barcode.Checked;
            }
        }
        /// <summary>
        /// Collects the indexes of rows whose check cell is true, in grid order; checks on rows 0
        /// and 3 give [0, 3]. Convert.ToBoolean turns a null cell into false, so rows never clicked
        /// count as unchecked.
        /// </summary>
        public List<int> GetChkList()
        {
            if(booklist.InvokeRequired)
            {
                GetChkListCallback b = GetChkList;
                return (List<int>)this.Invoke(b);
            }
            else
            {
                List<int> list = new List<int>();
                foreach(DataGridViewRow r in booklist.Rows)
                {
                    if(Convert.ToBoolean(r.Cells[0].Value))
                    {
                        list.Add(r.Index);
                    }
                }
                return list;
            }
        }
        /// <summary>
        /// Returns a cell as text, or an empty string when the cell holds null, so callers never
        /// receive null.
        /// </summary>
        public string GetBooklistData(int row, int col)
        {
            if(booklist.InvokeRequired)
            {
                GetBooklistDataCallback b = GetBooklistData;
                return (string)this.Invoke(b, new object[] { row, col });
            }
            else
            {
                if (booklist.Rows[row].Cells[col].Value != null)
                {
                    return booklist.Rows[row].Cells[col].Value.ToString();
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// 시리얼코드, UID, 도서상태, 서명, 저자, 출판사, 분류기호, 저자기호, 권차, 복본, 별치기호, ISBN, 소장위치, 반입구분, 등록일, 수정일, 마크
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public List<string> GetBookListRow(int row)
        {
            if(booklist.InvokeRequired)
            {
                GetBookListRowCallback b = GetBookListRow;
                return (List<string>)this.Invoke(b, new object[] { row });
            }
            else
            {
                // Copies columns 2 through 21 except column 7, the series-title column, giving 19
                // entries. The first entry is the registration number and the last is SEQ; null
                // cells become empty strings.
                List<string> list = new List<string>();
                for (int i = 2; i < booklist.Columns.Count; i++)
                {
                    if (i != 7)
                    {
                        string data = booklist.Rows[row].Cells[i].Value == null ? "" : booklist.Rows[row].Cells[i].Value.ToString();
                        list.Add(data);
                    }
                }
                return list;
            }
        }
        /// <summary>
        /// Returns the BookLocation list itself rather than a copy, so changes made by the caller
        /// change this form's list.
        /// </summary>
        public List<string> GetListString()
        {
            return this.BookLocation;
        }
        /// <summary>
        /// Returns the LocationCode list itself, so it stays aligned with what GetListString
        /// returns.
        /// </summary>
        public List<int> GetListInt()
        {
            return this.LocationCode;
        }
        #endregion
        #region 버튼
        /// <summary>
        /// 닫기버튼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            // While a load runs the caption reads 취소. Clearing bRunth then stops the worker loop,
            // which resets the caption itself, and the form stays open.
            if (btn_exit.Text == "취소")
            {
                bRunth = false;
                return;
            }
            // The flag is also cleared before closing, so a loop that is still running stops at
            // its next check.
            bRunth = false;
            this.Close();
        }
        #endregion
        
        #region 메서드
        /// <summary>
        /// 도서별치기호 & 기능별 활성화
        /// </summary>
        private void SwitchRadio()
        {
            // Radio buttons on the same form are mutually exclusive, so at most one branch runs.
            // With neither checked, nothing changes.
            if (this.radio_normal.Checked)
            {
                this.combo_index.Enabled = true;
                this.combo_exCate.Enabled = true;
                this.txt_keyword.Enabled = true;
                this.date_start.Enabled = true;
                this.date_end.Enabled = true;
                this.txt_Barcode_Start.Enabled = false;
                this.txt_Barcode_End.Enabled = false;
            }
            if (this.radio_barcode.Checked)
            {
                this.combo_index.Enabled = false;
                this.combo_exCate.Enabled = false;
                this.txt_keyword.Enabled = false;
                this.date_start.Enabled = false;
                this.date_end.Enabled = false;
                this.txt_Barcode_Start.Enabled = true;
                this.txt_Barcode_End.Enabled = true;
            }
        }
        /// <summary>
        /// 도서별치기호 가져오기
        /// </summary>
        private void Loading_Ex_category()
        {
            // If the database cannot be opened, the combo keeps its designer contents and the
            // method returns without a message.
            if (SQLDB.DBOpen() == false)
            {
                return;
            }
            DbCommand cmd = SQLDB.GetCmd();
            DbDataReader reader;
            // Reads each distinct EX_CATE value among books not marked deleted, sorted, and adds
            // one combo item per value.
            string strSql = "select distinct(EX_CATE) from BOOK where DELETE_YN='N' order by EX_CATE";
            cmd.CommandText = strSql;
            reader = cmd.ExecuteReader();
            // Items are cleared first so that a repeated call does not duplicate entries.
            combo_exCate.Items.Clear();
            while (reader.Read())
            {
                this.combo_exCate.Items.Add(reader[0].ToString());
            }
            reader.Close();
        }
        /// <summary>
        /// 검색 인덱스 초기화
        /// </summary>
        private void Loading_Index()
        {
            // If the database cannot be opened, every list stays empty, without even the 전체 entry,
            // and the criterion combos that bind these lists show nothing.
            if (SQLDB.DBOpen() == false)
            {
                return;
            }
            DbCommand cmd = SQLDB.GetCmd();
            DbDataReader reader;
            string strSql = "select distinct(EX_CATE) from BOOK where DELETE_YN='N' order by EX_CATE";
            cmd.CommandText = strSql;
            reader = cmd.ExecuteReader();
            // Each list starts with 전체, so combo position 0 means no filter. SearchDBNormal skips
            // position 0, and subtracts 1 from other positions where it uses a position as a code.
            exCategory.Add("전체");
            while (reader.Read())
            {
                this.exCategory.Add(reader[0].ToString());
            }
            // Each reader is closed before the shared command runs its next query.
            reader.Close();
            //도서상태 초기화
            strSql = "select sub_name from CODE_SUB where CODE_NUMBER = '001' order by SUB_CODE";
            cmd.CommandText = strSql;
            reader = cmd.ExecuteReader();
            BookState.Add("전체");
            while (reader.Read())
            {
                BookState.Add(reader[0].ToString());
            }
            reader.Close();
            //소장위치 초기화
            strSql = "select sub_name, sub_code from CODE_SUB where CODE_NUMBER = '002' order by SUB_CODE";
            cmd.CommandText = strSql;
            reader = cmd.ExecuteReader();
            // The placeholder is paired with code 0 so that BookLocation and LocationCode keep
            // equal lengths and matching positions.
            BookLocation.Add("전체");
            LocationCode.Add(0);
            while (reader.Read())
            {
                BookLocation.Add(reader[0].ToString());
                // Codes are read as text and parsed, so a sub_code that is not an integer throws
                // here and stops the loading.
                LocationCode.Add(Convert.ToInt32(reader[1].ToString()));
            }
            reader.Close();
            //반입구분 초기화
            strSql = "select sub_name from CODE_SUB where CODE_NUMBER = '004' order by SUB_CODE";
            cmd.CommandText = strSql;
            reader = cmd.ExecuteReader();
            BookIn.Add("전체");
            while (reader.Read())
            {
                BookIn.Add(reader[0].ToString());
            }
            reader.Close();
        }

        #endregion

        private void radio_normal_CheckedChanged(object sender, EventArgs e)
        {
            SwitchRadio();
        }

        private void radio_barcode_CheckedChanged(object sender, EventArgs e)
        {
            SwitchRadio();
        }

        /// <summary>
        /// Changes which input sits beside the criterion combo. 등록일 shows the two date pickers and
        /// 출판년도 the two year text boxes. The four list criteria bind combo_exCate to one of the
        /// Loading_Index lists, and any other criterion shows the keyword box.
        /// </summary>
        private void combo_index_SelectedIndexChanged(object sender, EventArgs e)
        {
            string st = this.combo_index.Text;

            // DataSource is reset before Items.Clear because WinForms does not allow Items to be
            // edited while a data source is bound.
            this.combo_exCate.DataSource = null;
            this.combo_exCate.Items.Clear();
            if (st == "등록일")
            {
                this.label_keyword.Text = "등록일";
                this.label_date.Visible = true;
                this.date_start.Visible = true;
                this.date_end.Visible = true;
                this.txt_keyword.Visible = false;
                this.combo_exCate.Visible = false;
                this.txt_sDate.Visible = false;
                this.txt_eDate.Visible = false;
            }
            else if (st == "출판년도")
            {
                this.label_keyword.Text = "출판년도";
                this.label_date.Visible = true;
                this.date_start.Visible = false;
                this.date_end.Visible = false;
                this.txt_keyword.Visible = false;
                this.combo_exCate.Visible = false;
                this.txt_sDate.Visible = true;
                this.txt_eDate.Visible = true;
            }
            else if (st == "별치기호")
            {
                this.label_keyword.Text = "별치기호";
                this.label_date.Visible = false;
                this.date_start.Visible = false;
                this.date_end.Visible = false;
                this.txt_keyword.Visible = false;
                this.combo_exCate.Visible = true;
                // The list is bound directly, so its 전체 entry becomes position 0, which the search
                // code treats as no filter.
                this.combo_exCate.DataSource = this.exCategory;
                this.txt_sDate.Visible = false;
                this.txt_eDate.Visible = false;
            }
            else if (st == "도서상태")
            {
                this.label_keyword.Text = "도서상태";
                this.label_date.Visible = false;
                this.date_start.Visible = false;
                this.date_end.Visible = false;
                this.txt_keyword.Visible = false;
                this.combo_exCate.Visible = true;
                this.combo_exCate.DataSource = BookState;
                this.txt_sDate.Visible = false;
                this.txt_eDate.Visible = false;
            }
            else if (st == "소장위치")
            {
                this.label_keyword.Text = "소장위치";
                this.label_date.Visible = false;
                this.date_start.Visible = false;
                this.date_end.Visible = false;
                this.txt_keyword.Visible = false;
                this.combo_exCate.Visible = true;
                this.combo_exCate.DataSource = BookLocation;
                this.txt_sDate.Visible = false;
                this.txt_eDate.Visible = false;
            }
            else if (st == "반입구분")
            {
                this.label_keyword.Text = "반입구분";
                this.label_date.Visible = false;
                this.date_start.Visible = false;
                this.date_end.Visible = false;
                this.txt_keyword.Visible = false;
                this.combo_exCate.Visible = true;
                this.combo_exCate.DataSource = BookIn;
                this.txt_sDate.Visible = false;
                this.txt_eDate.Visible = false;
            }
            else
            {
                this.label_keyword.Text = "검색어";
                this.label_date.Visible = false;
                this.date_start.Visible = false;
                this.date_end.Visible = false;
                this.txt_keyword.Visible = true;
                this.combo_exCate.Visible = false;
                this.txt_sDate.Visible = false;
                this.txt_eDate.Visible = false;
            }
        }
        /// <summary>
        /// Collects the search bounds, runs the search modally in TotalProgerssDlg, and binds the
        /// DataTable it produces to the grid.
        /// </summary>
        private void btn_search_Click(object sender, EventArgs e)
        {
            if(bRunth == true)
            {
                MessageBox.Show("다른 작업을 진행 중입니다.");
                return;
            }
            string start = "";
            string end = "";
            // Later assignments win. 출판년도 (position 7) replaces the keyword with the two year
            // boxes, and range mode replaces both with the trimmed, uppercased range; ' em100 '
            // becomes 'EM100'.
            if(radio_normal.Checked == true)
            {
                start = this.txt_keyword.Text;
                end = "";
            }
            if(combo_index.SelectedIndex == 7)
            {
                start = txt_sDate.Text.Trim();
                end = txt_eDate.Text.Trim();
            }
            if(radio_barcode.Checked == true)
            {
                start = this.txt_Barcode_Start.Text.Trim().ToUpper();
                end = this.txt_Barcode_End.Text.Trim().ToUpper();
            }
            // The grid stays hidden while the modal dialog runs and is shown again after the new
            // table is bound.
            booklist.Visible = false;
            // Passes mode 5, the criterion text and position, and the two bounds. f.dt holds the
            // result once ShowDialog returns.
            DorraNia.Common.TotalProgerssDlg f = new DorraNia.Common.TotalProgerssDlg("조회중..", this, 5, combo_index.Text.Trim(), combo_index.SelectedIndex, start, end);
            f.ShowDialog();
            // The previous table's rows are cleared before f.dt replaces it as the DataSource.
            DataTable d = (DataTable)booklist.DataSource;
            if(d!=null)
            {
                d.Clear();
            }
            booklist.DataSource = d;
            booklist.DataSource = f.dt;
            booklist.Visible = true;
            // This check runs after binding, so an empty f.dt shows the no-results message.
            if (booklist.Rows.Count <= 0)
            {
                MessageBox.Show("검색 결과가 없습니다.");
            }
        }
        private void StartThread(int mode)
        {
        }
        /// <summary>
        /// Worker body for the SQL searches. It copies reader rows into the grid one at a time
        /// through the Invoke callbacks. It then closes the reader and connection, restores the
        /// close caption, clears bRunth, hides dlg and shows the grid.
        /// </summary>
        private void SearchMarcFn(DbConnection conn,DbDataReader reader)
        {
            // With no rows the flag is cleared. The loop below then adds nothing, and the cleanup
            // after it still runs.
            if (!reader.HasRows)
            {
                MessageBox.Show("검색된 도서가 없습니다.");
                this.bRunth = false;    //스레드 종료
            }

            // Read is tried before the flag is checked, so after a cancel the loop ends at the
            // next row; that fetched row is not added.
            while (reader.Read() && this.bRunth)
            {
            
                string bookname = string.Empty;
                bookname = reader["BOOKNAME"].ToString();
                // A non-blank volume number is appended to the title after a dot; title 'Tales'
                // with BOOKNUM ' 2 ' gives 'Tales. 2'.
                if (reader["BOOKNUM"].ToString().Trim() != string.Empty)
                {
                    bookname = bookname + ". " + reader["BOOKNUM"].ToString().Trim();
                }
                //몇번째 행인지 순서
                BookListAdd();
                // Each value goes into the row just added, in this fixed column order, with reader
                // fields picked by name.
                BookListInsertData(2, reader["BARCODE"].ToString());
                BookListInsertData(3, reader["RFID"].ToString());
                BookListInsertData(4, reader["BOOKSTATE"].ToString());
                BookListInsertData(5, bookname);
                BookListInsertData(6, reader["AUTHOR"].ToString());
                BookListInsertData(7, reader["TOTAL_NAME"].ToString());
                BookListInsertData(8, reader["PUBLISH"].ToString());
                BookListInsertData(9, reader["CATEGORY"].ToString());
                BookListInsertData(10, reader["AUTHOR_CODE"].ToString());
                BookListInsertData(11, reader["CLAIMNUM"].ToString());
                BookListInsertData(12, reader["COPYNUM"].ToString());
                BookListInsertData(13, reader["EX_CATE"].ToString());
                BookListInsertData(14, reader["ISBN"].ToString());
                BookListInsertData(15, reader["BOOKLOCATION"].ToString());
                BookListInsertData(16, reader["INBOOK"].ToString());
                BookListInsertData(17, reader["REG_DATE"].ToString());
                BookListInsertData(18, reader["MOD_DATE"].ToString());
                BookListInsertData(19, reader["MARC_DATA"].ToString());
            }
            // Once started, the thread owns the reader and the connection and closes both here, so
            // the caller must not use them afterward.
            reader.Close();
            conn.Close();
            
            ChageButtonText("닫기");
            this.bRunth = false;
            if (this.dlg != null)
            {
                this.dlg.Hide();
            }
            ChangeBookListShow(true);
        }
        private void LoadingMarcFn()
        {
        }
        /// <summary>
        /// Builds the keyword or list-criterion query on the UI thread, runs it, and hands the open
        /// reader to a background thread running SearchMarcFn. The left join to BOOK_LENT keeps
        /// books that have no lending row; their state columns come back null.
        /// </summary>
        private void SearchDBNormal()
        {
            if (SQLDB.DBOpen() == false)
            {
                return;
            }
            DbCommand cmd = SQLDB.GetCmd();
            // The three subqueries turn code columns into names from CODE_SUB, using the code
            // groups Loading_Index loaded.
            string strSql = "select a.barcode,a.bookname,a.booknum,a.rfid,a.author,a.total_name,a.publish,a.category,a.author_code,a.claimnum,a.copynum,a.ex_cate,a.isbn,a.reg_date,a.mod_date, ";
            strSql += "(select sub_name from code_sub where code_number='001' and sub_code=c.stats) as BOOKSTATE,";
            strSql += "(select sub_name from code_sub where code_number='002' and sub_code=a.LOCATION) as BOOKLOCATION, ";
            strSql += "(select sub_name from code_sub where code_number='004' and sub_code=a.BOOKIN) as INBOOK,";
            strSql += "c.STATS, (select marc_data from marc where seq=a.seq) as marc_data";
            strSql += " from BOOK as A left join BOOK_LENT as c on c.seq=a.seq where a.DELETE_YN='N'";
            string strWhere = "";
            // Positions below 8 take free text from txt_keyword. The other positions take their
            // value from combo_exCate or the date pickers.
            if (combo_index.SelectedIndex < 8)
            {
                // A blank keyword adds no condition, so every book not marked deleted is returned.
                if (txt_keyword.Text.Trim() != "")
                {
                    // Quotes are doubled and all spaces removed, matching the REPLACE(...,' ','')
                    // applied to each column. So 'Old Man' also finds 'OldMan'.
                    string keyword = txt_keyword.Text.Replace("'", "''").Replace(" ","").Trim();
                    if (combo_index.Text == "전체")
                    {
                        strWhere = " and REPLACE((select marc_data from marc where seq=a.seq),' ','') like '%" + keyword + "%'" + strWhere;
                    }
                    else if (combo_index.Text == "서명")
                    {
                        strWhere = " and REPLACE(a.BOOKNAME,' ','') like '%" + keyword + "%'" + strWhere;
                    }
                    else if (combo_index.Text == "등록번호")
                    {
                        int n;
                        // An all-digit keyword is matched anywhere in the barcode; 123 gives like
                        // '%123%'.
                        if(int.TryParse(keyword,out n) == true)
                        {
                            strWhere = " and REPLACE(UPPER(a.BARCODE),' ','') like '%" + keyword.ToUpper() + "%'" + strWhere;
                        }
                        else
                        {
                            // Otherwise the text is split at its first digit, with a wildcard
                            // between the parts, so any characters may sit between prefix and
                            // number. 'EM123' gives like 'EM%123' and 'ABC' gives 'ABC%'. '12A',
                            // which starts with a digit, gives '%12A'.
                            string key = keyword.ToUpper();
                            int num_idx = 0;
                            // num_idx ends as the position of the first digit, or as the length
                            // when there is no digit.
                            for(int i=0; i<key.Length; i++)
                            {
                                if ('0' <= key[i] && key[i] <= '9')
                                {
                                    break;
                                }
                                else
                                {
                                    num_idx = i + 1;
                                }
                            }
                            string s_str = key.Substring(0, num_idx);
                            string e_str = key.Substring(num_idx, key.Length - num_idx);
                            strWhere = " and REPLACE(UPPER(a.BARCODE),' ','') like '" + s_str + "%" + e_str + "'" + strWhere;
                        }
                    }
                    else if (combo_index.Text == "총서명")
                    {
                        strWhere = " and REPLACE(a.TOTAL_NAME,' ','') like '%" + keyword.Replace(" ", "") + "%'" + strWhere;
                    }
                    else if (combo_index.Text == "저자")
                    {
                        strWhere = " and REPLACE(a.AUTHOR,' ','') like '%" + keyword.Replace(" ", "") + "%'" + strWhere;
                    }
                    else if (combo_index.Text == "저자기호")
                    {
                        strWhere = " and REPLACE(a.AUTHOR_CODE,' ','') like '%" + keyword.Replace(" ", "") + "%'" + strWhere;
                    }
                    else if (combo_index.Text == "ISBN")
                    {
                        strWhere = " and REPLACE(a.ISBN,' ','') like '%" + keyword.Replace(" ", "") + "%'" + strWhere;
                    }
                    else if (combo_index.Text == "출판사")
                    {
                        strWhere = " and REPLACE(a.PUBLISH,' ','') like '%" + keyword.Replace(" ", "") + "%'" + strWhere;
                    }
                    else if (combo_index.Text == "분류기호")
                    {
                        strWhere = " and REPLACE(a.CATEGORY,' ','') like '%" + keyword.Replace(" ", "") + "%'" + strWhere;
                    }
                }
            }
            else
            {
                if (combo_index.Text == "별치기호")
                {
                    // The value is set even for 전체, but the condition is added only for other
                    // positions, so 전체 leaves the query unfiltered.
                    SQLDB.AddParameter("@KEYWORD");
                    cmd.Parameters["@KEYWORD"].Value = combo_exCate.Text.Trim();
                    if (combo_exCate.SelectedIndex != 0)
                    {
                        strWhere = " and a.EX_CATE = @KEYWORD" + strWhere;
                    }
                }
                else if (combo_index.Text == "등록일")
                {
                    // Both bounds are inclusive and are compared with the first ten characters of
                    // REG_DATE.
                    SQLDB.AddParameter("@START_DATE");
                    SQLDB.AddParameter("@END_DATE");
                    cmd.Parameters["@START_DATE"].Value = date_start.Text;
                    cmd.Parameters["@END_DATE"].Value = date_end.Text;
                    strWhere = " and SUBSTRING(a.REG_DATE,1,10) >= @START_DATE and SUBSTRING(a.REG_DATE,1,10) <= @END_DATE" + strWhere;
                }
                else if (combo_index.Text == "도서상태")
                {
                    if(combo_exCate.SelectedIndex != 0)
                    {
                        SQLDB.AddParameter("@KEYWORD");
                        // The combo position minus one, for the 전체 entry, is used as the state
                        // code; position 2 filters STATS = 1.
                        cmd.Parameters["@KEYWORD"].Value = combo_exCate.SelectedIndex - 1;
                        strWhere = " and c.STATS = @KEYWORD" + strWhere;
                    }
                }
                else if (combo_index.Text == "소장위치")
                {
                    if (combo_exCate.SelectedIndex != 0)
                    {
                        SQLDB.AddParameter("@KEYWORD");
                        // The location is found by name to get its position, and the code at that
                        // position in LocationCode is used, because location codes are read from
                        // the database rather than numbered by position.
                        int i = BookLocation.IndexOf(combo_exCate.SelectedItem.ToString().Trim());
                        cmd.Parameters["@KEYWORD"].Value = LocationCode[i];
                        strWhere = " and a.LOCATION = @KEYWORD" + strWhere;
                    }
                }
                else if (combo_index.Text == "반입구분")
                {
                    if (combo_exCate.SelectedIndex != 0)
                    {
                        SQLDB.AddParameter("@KEYWORD");
                        // As with the state filter, the combo position minus one is used as the
                        // code.
                        cmd.Parameters["@KEYWORD"].Value = combo_exCate.SelectedIndex-1;
                        strWhere = " and a.BOOKIN = @KEYWORD" + strWhere;
                    }
                }
            }
            // The order clause is appended last, after all conditions.
            strSql += strWhere + " ORDER BY A.BARCODE";
            cmd.CommandText = strSql;
            // The query itself runs on the UI thread; only reading the rows happens on the worker.
            DbDataReader reader = cmd.ExecuteReader();
            try
            {
                // The lambda captures the reader and the shared connection, and SearchMarcFn
                // closes both when it finishes.
                this.th = new Thread(() => SearchMarcFn(SQLDB.conn, reader));
                th.IsBackground = true;
                // The flag is set before Start so the worker's loop sees it true on its first
                // check.
                bRunth = true;
                th.Start();
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// Range search on registration number; either bound may be blank, but not both. The inner
        /// joins to MARC and BOOK_LENT mean only books with a row in each table are returned.
        /// </summary>
        private void SearchDBBarcode()
        {
            // With both bounds blank it restores the progress dialog, the caption and the grid,
            // then returns without querying.
            if(txt_Barcode_Start.Text.Trim()=="" && txt_Barcode_End.Text.Trim()=="")
            {
                MessageBox.Show("검색 시작 및 종료 바코드 둘 중 한가지는 반드시 입력해야 합니다.");
                dlg.Hide();
                btn_exit.Text = "닫기";
                booklist.Visible = true;
                return;
            }
            if (SQLDB.DBOpen() == false)
            {
                return;
            }
            DbCommand cmd = SQLDB.GetCmd();
            string strSql = "select a.*, (select sub_name from code_sub where code_number='001' and sub_code=c.stats) as BOOKSTATE,";
            strSql += "(select sub_name from code_sub where code_number='002' and sub_code=a.LOCATION) as BOOKLOCATION, ";
            strSql += "(select sub_name from code_sub where code_number='004' and sub_code=a.BOOKIN) as INBOOK,";
            strSql += "c.STATS, b.MARC_DATA";
            strSql += " from BOOK as A, MARC as b, BOOK_LENT as c where a.SEQ=b.SEQ and c.SEQ=a.SEQ and a.DELETE_YN='N'";
            string strOrder = " ORDER BY a.BARCODE";
            // strWhere starts as the order clause, and each condition is put in front of it so
            // ORDER BY stays last. With both bounds it reads ' and a.BARCODE <= @END_BARCODE and
            // a.BARCODE >= @START_BARCODE ORDER BY a.BARCODE'.
            string strWhere = strOrder;

            if (txt_Barcode_Start.Text.Trim() != "")
            {
                SQLDB.AddParameter("@START_BARCODE");
                cmd.Parameters["@START_BARCODE"].Value = txt_Barcode_Start.Text.Trim();
                strWhere = " and a.BARCODE >= @START_BARCODE" + strWhere;
            }
            if(txt_Barcode_End.Text.Trim() != "")
            {
                SQLDB.AddParameter("@END_BARCODE");
                cmd.Parameters["@END_BARCODE"].Value = txt_Barcode_End.Text.Trim();
                strWhere = " and a.BARCODE <= @END_BARCODE" + strWhere;
            }
            strSql += strWhere;

            cmd.CommandText = strSql;
            DbDataReader reader = cmd.ExecuteReader();
            try
            {
                this.th = new Thread(() => SearchMarcFn(SQLDB.conn, reader));
                th.IsBackground = true;
                // As in SearchDBNormal, the flag is set before Start.
                bRunth = true;
                th.Start();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Double-clicking a data cell loads that single row into the owner form, asking before it
        /// replaces a book with the same registration number. Nothing happens while bRunth is set.
        /// </summary>
        private void booklist_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if(bRunth)
            {
                return;
            }
            // RowIndex is -1 on the header row. Column 0 is left to CellClick, which toggles the
            // check.
            if (e.RowIndex >= 0 && e.ColumnIndex != 0)
            {
                string barcode = booklist.Rows[e.RowIndex].Cells[2].Value.ToString();
                List<string> barcodeList = frm.GetBookcodeList();
                DataTable bookDt = frm.GetBooklistSource();
                int index = -1;
                if (barcodeList.Count > 0)
                {
                    index = barcodeList.IndexOf(barcode);
                }
                if(bookDt == null)
                {
                    bookDt = InitBookDT();
                }
                LoadBookInfo(e.RowIndex, false, false);
            }

        }
        #region datatable
        /// <summary>
        /// Builds an empty table shaped like the owner's book list. It has booklist's columns minus
        /// SET_NAME, so grid column n maps to table column n up to 6, and to n-1 from 8 on.
        /// </summary>
        private DataTable InitBookDT()
        {
            //새로운 테이블을 만듬
            return new DataTable
            {
                Columns = { 
                    { "CHK", typeof(bool) }, 
                    { "NO", typeof(string) }, 
                    { "BOOKCODE", typeof(string) },
                    { "UID", typeof(string) },
                    { "STATE", typeof(string) }, 
                    { "BOOKNAME", typeof(string) }, 
                    { "AUTHOR", typeof(string) }, 
                    { "PUBLISHER", typeof(string) }, 
                    { "PUB_YEAR", typeof(string) }, 
                    { "CATEGORY", typeof(string) }, 
                    { "AUTHOR_CODE", typeof(string) }, 
                    { "BOOKNUM", typeof(string) }, 
                    { "COPYNUM", typeof(string) }, 
                    { "EX_CATE", typeof(string) }, 
                    { "ISBN", typeof(string) }, 
                    { "LOCATION", typeof(string) }, 
                    { "BOOKIN", typeof(string) }, 
                    { "REGDATE", typeof(string) },
                    { "MODDATE", typeof(string) }, 
                    { "MARC", typeof(string) },
                    { "SEQ", typeof(string) }
                }
            };
        }
        #endregion
        /// <summary>
        /// Batch variant that writes into bookDt instead of calling the owner form. A negative
        /// compareIndex appends a new row. Otherwise the row at compareIndex is overwritten: after
        /// a prompt when bBatch is false, or only when bOverlap is true in batch mode.
        /// </summary>
        public void LoadBookInfo(int index, bool bBatch, bool bOverlap, DataTable bookDt, int compareIndex)
        {
            if(compareIndex < 0)
            {
                // The sequence number is one past the table's current row count; a table with 4
                // rows gets '5'.
                int no = bookDt.Rows.Count + 1;
                // Grid cells 2–6 and 8–20 fill table columns 2–19 in order. Cell 7 is skipped
                // because the table has no series-title column.
                bookDt.Rows.Add(new object[]{false, no.ToString(),booklist.Rows[index].Cells[2].Value.ToString(),booklist.Rows[index].Cells[3].Value.ToString(), booklist.Rows[index].Cells[4].Value.ToString(),
		    			booklist.Rows[index].Cells[5].Value.ToString(),booklist.Rows[index].Cells[6].Value.ToString(),
		    			booklist.Rows[index].Cells[8].Value.ToString(), booklist.Rows[index].Cells[9].Value.ToString(),booklist.Rows[index].Cells[10].Value.ToString(),booklist.Rows[index].Cells[11].Value.ToString(),booklist.Rows[index].Cells[12].Value.ToString(),booklist.Rows[index].Cells[13].Value.ToString(),booklist.Rows[index].Cells[14].Value.ToString(),booklist.Rows[index].Cells[15].Value.ToString(), booklist.Rows[index].Cells[16].Value.ToString(),
                        booklist.Rows[index].Cells[17].Value.ToString(), booklist.Rows[index].Cells[18].Value.ToString(), booklist.Rows[index].Cells[19].Value.ToString(), booklist.Rows[index].Cells[20].Value.ToString(),}); 
            }
            else
            {
                if (!bBatch)
                {
                    if (MessageBox.Show("같은 등록번호의 도서가 이미 화면상에 존재합니다.\r\n새로 불러오시겠습니까?", "중복도서", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // Overwrites table columns 2 through 18 and leaves CHK, NO, MARC and SEQ
                        // as they were. From column 7 on it reads the grid cell one to the right;
                        // table column 7 (PUBLISHER) takes grid cell 8.
                        for (int i = 2; i < 19; i++)
                        {
                            int targetIndex = i;
                            if (i >= 7)
                            {
                                targetIndex = i + 1;
                            }
                            bookDt.Rows[compareIndex][i] = booklist.Rows[index].Cells[targetIndex].Value.ToString();
                        }
                    }
                }
                else
                {
                    if (bOverlap)
                    {
                        // Same copy as in the prompt branch. Without bOverlap, a duplicate is left
                        // untouched.
                        for (int i = 2; i < 19; i++)
                        {
                            int targetIndex = i;
                            if (i >= 7)
                            {
                                targetIndex = i + 1;
                            }
                            bookDt.Rows[compareIndex][i] = booklist.Rows[index].Cells[targetIndex].Value.ToString();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 도서 상세정보 불러오기
        /// </summary>
        /// <param name="index">행번호</param>
        /// <param name="bBatch">일괄작업인지 구별</param>
        /// <param name="bOverlap">일괄작업시 겹침처리를 할것인지 구별</param>
        private void LoadBookInfo(int index, bool bBatch, bool bOverlap)
        {
            // The registration number in cell 2 is the key the owner form uses to look for an
            // existing row.
            string barcode = booklist.Rows[index].Cells[2].Value.ToString();
            if (!bBatch)
            {
                // The owner's lookup for this number. A negative result adds a new row; any other
                // result is the index of the row to overwrite.
                int duplicateIndex = frm.CompareBarcode(barcode);
                if (duplicateIndex < 0)
                {
                    // A new row is added on the owner and columns 2–20 are written. Cells 2–6 go
                    // to the same columns and cells 8–21 go to columns 7–20, so the series-title
                    // cell 7 is not copied.
                    frm.BookListAdd();
                    frm.BookListInsertData(2, booklist.Rows[index].Cells[2].Value.ToString());
                    frm.BookListInsertData(3, booklist.Rows[index].Cells[3].Value.ToString());
                    frm.BookListInsertData(4, booklist.Rows[index].Cells[4].Value.ToString());
                    frm.BookListInsertData(5, booklist.Rows[index].Cells[5].Value.ToString());
                    frm.BookListInsertData(6, booklist.Rows[index].Cells[6].Value.ToString());
                    frm.BookListInsertData(7, booklist.Rows[index].Cells[8].Value.ToString());
                    frm.BookListInsertData(8, booklist.Rows[index].Cells[9].Value.ToString());
                    frm.BookListInsertData(9, booklist.Rows[index].Cells[10].Value.ToString());
                    frm.BookListInsertData(10, booklist.Rows[index].Cells[11].Value.ToString());
                    frm.BookListInsertData(11, booklist.Rows[index].Cells[12].Value.ToString());
                    frm.BookListInsertData(12, booklist.Rows[index].Cells[13].Value.ToString());
                    frm.BookListInsertData(13, booklist.Rows[index].Cells[14].Value.ToString());
                    frm.BookListInsertData(14, booklist.Rows[index].Cells[15].Value.ToString());
                    frm.BookListInsertData(15, booklist.Rows[index].Cells[16].Value.ToString());
                    frm.BookListInsertData(16, booklist.Rows[index].Cells[17].Value.ToString());
                    frm.BookListInsertData(17, booklist.Rows[index].Cells[18].Value.ToString());
                    frm.BookListInsertData(18, booklist.Rows[index].Cells[19].Value.ToString());
                    frm.BookListInsertData(19, booklist.Rows[index].Cells[20].Value.ToString());
                    frm.BookListInsertData(20, booklist.Rows[index].Cells[21].Value.ToString());
                }
                else
                {
                    // Interactive duplicate: the row at duplicateIndex is overwritten only if the
                    // user answers Yes.
                    if (MessageBox.Show("같은 등록번호의 도서가 이미 화면상에 존재합니다.\r\n새로 불러오시겠습니까?", "중복도서", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        frm.BookListInsertDataSelect(duplicateIndex, 2, booklist.Rows[index].Cells[2].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 3, booklist.Rows[index].Cells[3].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 4, booklist.Rows[index].Cells[4].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 5, booklist.Rows[index].Cells[5].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 6, booklist.Rows[index].Cells[6].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 7, booklist.Rows[index].Cells[8].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 8, booklist.Rows[index].Cells[9].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 9, booklist.Rows[index].Cells[10].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 10, booklist.Rows[index].Cells[11].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 11, booklist.Rows[index].Cells[12].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 12, booklist.Rows[index].Cells[13].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 13, booklist.Rows[index].Cells[14].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 14, booklist.Rows[index].Cells[15].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 15, booklist.Rows[index].Cells[16].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 16, booklist.Rows[index].Cells[17].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 17, booklist.Rows[index].Cells[18].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 18, booklist.Rows[index].Cells[19].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 19, booklist.Rows[index].Cells[20].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 20, booklist.Rows[index].Cells[21].Value.ToString());
                    }
                }
            }
            else
            {
                // Batch path: the same append, but a duplicate is overwritten only when bOverlap
                // is set, with no prompt.
                int duplicateIndex = frm.CompareBarcode(barcode);
                if(duplicateIndex < 0)
                {
                    frm.BookListAdd();
                    frm.BookListInsertData(2, booklist.Rows[index].Cells[2].Value.ToString());
                    frm.BookListInsertData(3, booklist.Rows[index].Cells[3].Value.ToString());
                    frm.BookListInsertData(4, booklist.Rows[index].Cells[4].Value.ToString());
                    frm.BookListInsertData(5, booklist.Rows[index].Cells[5].Value.ToString());
                    frm.BookListInsertData(6, booklist.Rows[index].Cells[6].Value.ToString());
                    frm.BookListInsertData(7, booklist.Rows[index].Cells[8].Value.ToString());
                    frm.BookListInsertData(8, booklist.Rows[index].Cells[9].Value.ToString());
                    frm.BookListInsertData(9, booklist.Rows[index].Cells[10].Value.ToString());
                    frm.BookListInsertData(10, booklist.Rows[index].Cells[11].Value.ToString());
                    frm.BookListInsertData(11, booklist.Rows[index].Cells[12].Value.ToString());
                    frm.BookListInsertData(12, booklist.Rows[index].Cells[13].Value.ToString());
                    frm.BookListInsertData(13, booklist.Rows[index].Cells[14].Value.ToString());
                    frm.BookListInsertData(14, booklist.Rows[index].Cells[15].Value.ToString());
                    frm.BookListInsertData(15, booklist.Rows[index].Cells[16].Value.ToString());
                    frm.BookListInsertData(16, booklist.Rows[index].Cells[17].Value.ToString());
                    frm.BookListInsertData(17, booklist.Rows[index].Cells[18].Value.ToString());
                    frm.BookListInsertData(18, booklist.Rows[index].Cells[19].Value.ToString());
                    frm.BookListInsertData(19, booklist.Rows[index].Cells[20].Value.ToString());
                    frm.BookListInsertData(20, booklist.Rows[index].Cells[21].Value.ToString());
                }
                else
                {
                    if(bOverlap)
                    {
                        frm.BookListInsertDataSelect(duplicateIndex, 2, booklist.Rows[index].Cells[2].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 3, booklist.Rows[index].Cells[3].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 4, booklist.Rows[index].Cells[4].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 5, booklist.Rows[index].Cells[5].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 6, booklist.Rows[index].Cells[6].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 7, booklist.Rows[index].Cells[8].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 8, booklist.Rows[index].Cells[9].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 9, booklist.Rows[index].Cells[10].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 10, booklist.Rows[index].Cells[11].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 11, booklist.Rows[index].Cells[12].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 12, booklist.Rows[index].Cells[13].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 13, booklist.Rows[index].Cells[14].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 14, booklist.Rows[index].Cells[15].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 15, booklist.Rows[index].Cells[16].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 16, booklist.Rows[index].Cells[17].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 17, booklist.Rows[index].Cells[18].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 18, booklist.Rows[index].Cells[19].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 19, booklist.Rows[index].Cells[20].Value.ToString());
                        frm.BookListInsertDataSelect(duplicateIndex, 20, booklist.Rows[index].Cells[21].Value.ToString());
                    }
                }
            }
        }
        private void btn_AllCheck_Click(object sender, EventArgs e)
        {
            // The same toggle that both context-menu items call.
            AllSelect();
        }
        /// <summary>
        /// 전체선택/해제
        /// </summary>
        private void AllSelect()
        {
            // Does nothing while work runs. The direction comes from bAllCheck, not from the
            // cells, so after rows are ticked by hand the next call checks or clears all rows
            // according to the last toggle.
            if (bRunth == true)
            {
                return;
            }
            if (this.bAllCheck)
            {
                foreach(DataGridViewRow r in booklist.Rows)
                {
                    r.Cells[0].Value = false;
                }
                // The button caption names the action its next click will perform.
                btn_AllCheck.Text = "전체선택";
                bAllCheck = false;
            }
            else
            {
                foreach(DataGridViewRow r in booklist.Rows)
                {
                    r.Cells[0].Value = true;
                }
                btn_AllCheck.Text = "선택해제";
                bAllCheck = true;
            }
        }

        /// <summary>
        /// Needs at least one row. Yes overwrites books the owner already has; No leaves them as
        /// they are. Either way, TotalProgerssDlg in mode 7 does the work modally before 완료 is
        /// shown.
        /// </summary>
        private void btn_load_Click(object sender, EventArgs e)
        {
            if (booklist.Rows.Count == 0)
            {
                // A TopMost form that is never shown is passed as owner so the message box stays
                // above other windows.
                Form f = new Form();
                f.TopMost = true;
                MessageBox.Show(f, "불러올 도서가 없습니다.");
                return;
            }
            Form f2 = new Form();
            f2.TopMost = true;
            if (MessageBox.Show(f2, "중복되는 도서를 새로 불러오시겠습니까?", "중복도서", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                DorraNia.Common.TotalProgerssDlg f = new DorraNia.Common.TotalProgerssDlg("불러오는 중..", this, this.frm, 7, true);
                f.ShowDialog();
                MessageBox.Show("완료");
            }
            else
            {
                DorraNia.Common.TotalProgerssDlg f = new DorraNia.Common.TotalProgerssDlg("불러오는 중..", this, this.frm, 7, false);
                f.ShowDialog();
                MessageBox.Show("완료");
            }
        }
        private void LoadBookManage()
        {
            // Starts LoadBookInfoThFn on a background thread in batch mode, with overlap set when
            // the user answers Yes.
            if (MessageBox.Show("중복되는 도서를 새로 불러오시겠습니까?", "중복도서", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    if (this.dlg2 == null)
                    {
                        dlg2 = new MessageDlg("불러오는 중...");
                    }
                    int nPosX = this.Location.X;
                    int nCenterX = this.Width / 2;
                    int nWidthX = this.dlg2.Width / 2;
                    nPosX = nPosX + nCenterX - nWidthX;   //가운데 정렬
                    int nPosY = this.Location.Y;
                    int nCenterY = this.Height / 2;
                    int nHeightY = this.dlg2.Height / 2;
                    nPosY = nPosY + nCenterY - nHeightY - 60; //y축 가운데에서 60 만큼 위로 올림

                    this.th = new Thread(() => LoadBookInfoThFn(true, true));
                    th.IsBackground = true;
                    // As with the searches, the flag is set before Start so the load loop runs.
                    bRunth = true;
                    th.Start();
                }
                catch (Exception e)
                {
                    Form f = new Form();
                    f.TopMost = true;
                    MessageBox.Show(f, e.Message);
                }
            }
            else
            {
                try
                {
                    if (this.dlg2 == null)
                    {
                        dlg2 = new MessageDlg("불러오는 중...");
                    }
                    int nPosX = this.Location.X;
                    int nCenterX = this.Width / 2;
                    int nWidthX = this.dlg2.Width / 2;
                    nPosX = nPosX + nCenterX - nWidthX;   //가운데 정렬
                    int nPosY = this.Location.Y;
                    int nCenterY = this.Height / 2;
                    int nHeightY = this.dlg2.Height / 2;
                    nPosY = nPosY + nCenterY - nHeightY - 60; //y축 가운데에서 60 만큼 위로 올림

                    this.th = new Thread(() => LoadBookInfoThFn(true, false));
                    th.IsBackground = true;
                    bRunth = true;
                    th.Start();
                }
                catch (Exception e)
                {
                    Form f = new Form();
                    f.TopMost = true;
                    MessageBox.Show(f, e.Message);
                }
            }
        }
        /// <summary>
        /// Walks every grid row, loads the checked ones into the owner's book table, then restores
        /// the owner grid and this form's caption. It reads booklist.Rows[0] before any bounds
        /// check, so the grid must hold at least one row. The loop ends early when the cancel
        /// button clears bRunth.
        /// </summary>
        private void LoadBookInfoThFn(bool bBatch, bool bOverlap)
        {
            int nIndex = 0;
            int nCount = booklist.Rows.Count;
            // The caption becomes 취소 so that a click on btn_exit stops the loop instead of closing
            // the form.
            ChageButtonText("취소");
            // The owner grid is hidden while its table is edited and shown again at the end.
            frm.ChangeBookListVisible(false);
            List<string> barcodeList = frm.GetBookcodeList();
            DataTable bookDt = frm.GetBooklistSource();
            bool bCreate = false;
            // When the owner has no table yet, a fresh one is built and handed over through
            // SetBooklistSource only after the loop. An existing table is edited in place.
            if(bookDt == null)
            {
                bookDt = InitBookDT();
                bCreate = true;
            }
            // index stays -1, which means append, while the owner's code list is empty. Otherwise
            // it is the owner's position for this row's number, or -1 from IndexOf when the number
            // is absent.
            int index = -1;
            while(bRunth)
            {
                if(Convert.ToBoolean(booklist.Rows[nIndex].Cells[0].Value))
                {
                    if(barcodeList.Count > 0)
                    {
                        index = barcodeList.IndexOf(booklist.Rows[nIndex].Cells[2].Value.ToString());
                    }
                    LoadBookInfo(nIndex, true, bOverlap, bookDt, index);
                }
                nIndex++;
                // Clearing the flag after the last row ends the loop the same way a cancel does.
                if(nIndex == nCount)
                {
                    this.bRunth = false;
                }
            }
            Thread.Sleep(500);
            if(bCreate)
            {
                frm.SetBooklistSource(bookDt);
            }
            if(dlg2 != null)
            {
                // The dialog is hidden through Invoke because it belongs to the UI thread.
                this.Invoke(new Action(()=>
                    //프로그레스바 창 닫음
                    dlg2.Hide()
                ));
            }
            frm.ChangeBookListVisible(true);
            bRunth = false;
            Form f = new Form();
            f.TopMost = true;
            MessageBox.Show(f, "완료");
            ChageButtonText("닫기");
        }
        /// <summary>
        /// Pressing Enter in the keyword box runs the same modal search as the search button.
        /// Unlike the button, it returns silently while busy and does not switch to the year boxes
        /// for 출판년도.
        /// </summary>
        private void txt_keyword_KeyUp(object sender, KeyEventArgs e)
        {
            if(e.KeyData == Keys.Return)
            {
                if (bRunth == true)
                {
                    return;
                }
                string start = "";
                string end = "";
                if (radio_normal.Checked == true)
                {
                    start = this.txt_keyword.Text;
                    end = "";
                }
                if (radio_barcode.Checked == true)
                {
                    start = this.txt_Barcode_Start.Text.Trim().ToUpper();
                    end = this.txt_Barcode_End.Text.Trim().ToUpper();
                }
                booklist.Visible = false;
                DorraNia.Common.TotalProgerssDlg f = new DorraNia.Common.TotalProgerssDlg("조회중..", this, 5, combo_index.Text.Trim(), combo_index.SelectedIndex, start, end);
                f.ShowDialog();
                DataTable d = (DataTable)booklist.DataSource;
                if (d != null)
                {
                    d.Clear();
                }
                booklist.DataSource = d;
                booklist.DataSource = f.dt;
                booklist.Visible = true;
                if (booklist.Rows.Count <= 0)
                {
                    MessageBox.Show("검색 결과가 없습니다.");
                }
            }
        }

        private void 전체선택ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Calls the shared toggle.
            AllSelect();
        }

        private void 전체해제ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Calls the same toggle as 전체선택, so it clears the checks only if the last toggle
            // checked them.
            AllSelect();
        }

        /// <summary>
        /// Ticks the check box of every highlighted row. Because of full-row selection,
        /// SelectedRows holds each highlighted row.
        /// </summary>
        private void 선택체크ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(bRunth)
            {
                return;
            }
            if (booklist.SelectedRows.Count <= 0)
            {
                return;
            }

            for (int i = 0; i < booklist.SelectedRows.Count; i++)
            {
                booklist.SelectedRows[i].Cells[0].Value = true;
            }
        }

        private void 선택해제ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unticks the highlighted rows; does nothing while work runs or when no row is
            // highlighted.
            if (bRunth)
            {
                return;
            }
            if (booklist.SelectedRows.Count <= 0)
            {
                return;
            }
            for (int i = 0; i < booklist.SelectedRows.Count; i++)
            {
                booklist.SelectedRows[i].Cells[0].Value = false;
            }
        }

        private void txt_Barcode_Start_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each key press switches the box's input method to alphabetic, so registration
            // numbers are not entered as Korean characters.
            txt_Barcode_Start.ImeMode = ImeMode.Alpha;
        }

        private void txt_Barcode_End_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same input-method switch for the end of the range.
            txt_Barcode_End.ImeMode = ImeMode.Alpha;
        }

        private void booklist_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Columns 1 and 11 sort as integers, so '9' comes before '10' instead of after it as
            // text would. A value that fails to parse leaves Handled false, and the grid falls
            // back to its default comparison.
            if (e.Column.Index == 1 || e.Column.Index == 11)
            {
                try
                {
                    int i = int.Parse(e.CellValue1.ToString());
                    int j = int.Parse(e.CellValue2.ToString());

                    e.SortResult = i.CompareTo(j);
                    e.Handled = true;
                }
                catch
                {
                }
            }
        }

        private void txt_keyword_KeyDown(object sender, KeyEventArgs e)
        {
            // Only position 1, 등록번호, forces alphabetic input in the keyword box.
            if(combo_index.SelectedIndex == 1)
            {
                txt_keyword.ImeMode = ImeMode.Alpha;
            }
        }

        private void SearchBackground_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            
        }

        private void bookloadBackground_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            //백그라운드에서 수행할 작업
            object[] obj = e.Argument as object[];
            bool overlap = (bool)obj[0];
            bRunth = true;
            try
            {
                this.Invoke(new Action(()=>this.LoadBookInfoThFn(true, overlap)));
            }
            catch (Exception e2)
            {
                Form f = new Form();
                f.TopMost = true;
                MessageBox.Show(f, e2.Message);
            }
        }

        private void bookloadBackground_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Clears the flag when the worker finishes, even if the load has already cleared it.
            bRunth = false;
        }

        private void popupBackground_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
        }

        private void popupBackground_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
        }

        private void booklist_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The grid is read-only, so ticking column 0 is done here by flipping the cell value
            // on each click. A null cell counts as unchecked and becomes true.
            if(bRunth)
            {
                return;
            }
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                if (Convert.ToBoolean(booklist[e.ColumnIndex, e.RowIndex].Value))
                {
                    booklist[e.ColumnIndex, e.RowIndex].Value = false;
                }
                else
                {
                    booklist[e.ColumnIndex, e.RowIndex].Value = true;
                }
            }
        }

    }
}
