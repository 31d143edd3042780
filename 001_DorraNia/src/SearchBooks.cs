/*
 * Searches the book catalogue and lists the matches in a checkable ListView, then hands the
 * checked rows to whoever opened the form. Each constructor fills lookup lists from the database
 * through LoadIndex, and these feed the second drop-down when a coded field is chosen. RunSearch
 * builds SQL from the chosen field and keyword, runs the reader on the UI thread, and hands it to
 * a background thread. That thread streams rows into the list through Invoke-based helpers, while
 * bRunth blocks a second search. The load button either passes checked items to the lent, return
 * or reserve form that opened this one, or, in stats mode, joins one column of the checked rows
 * into statsData and sets DialogResult to OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using Excel = Microsoft.Office.Interop.Excel;
using DRADETEC;
using System.Data.SQLite;
using DorraNia;
using System.Data.Common;

namespace DorraNia
{
    public partial class SearchBooks : Form
    {
        /// <summary>
        /// State of the select-all toggle; SwitchSelect copies it onto every item's check box and
        /// picks the button caption.
        /// </summary>
        private bool bAllsel;
        private Thread th;
        /// <summary>
        /// True while a background search is reading rows. RunSearch refuses to start another
        /// search while it is set, and clearing it ends the read loop in SearchBookFn after the
        /// current row.
        /// </summary>
        private bool bRunth;
        /// <summary>
        /// The next four lists back combo_index2. Each one starts with a catch-all entry at index
        /// 0, which RunSearch treats as no filter.
        /// </summary>
        List<string> Category;
        List<string> exCategory;
        List<string> BookLocation;
        List<string> BookIn;
        List<string> BookState;
        /// <summary>
        /// Runs parallel to BookLocation, holding the numeric code for each location name at the
        /// same index (0 for the catch-all). It is used for the LOCATION filter.
        /// </summary>
        List<int> LocationCode;
        ListView tmp_list;
        List<int> check_list;
        /// <summary>
        /// Only one of these three caller forms is set, depending on the constructor used.
        /// btn_userload_Click forwards checked items to any of them that is not null.
        /// </summary>
        Interface_Lent frm_lent;
        Interface_Return frm_return;
        Interface_Reserve frm_reserve;
        /// <summary>
        /// In stats mode this receives the chosen column of the checked rows, joined with ';'.
        /// </summary>
        public string statsData = string.Empty;
        bool bSTATS;
        /// <summary>
        /// Used only in stats mode. 0 collects the registration-number column and any other value
        /// collects the book-name column.
        /// </summary>
        int mode = 0;
        MessageDlg dlg;
        public SearchBooks()
        {
            InitializeComponent();
            combo_index.SelectedIndex = 0;
            bAllsel = false;
            exCategory = new List<string>();
            BookLocation = new List<string>();
            BookIn = new List<string>();
            BookState = new List<string>();
            Category = new List<string>();
            check_list = new List<int>();
            LocationCode = new List<int>();
            // LoadIndex must run before the user can pick a coded field, because ChangeIndex2
            // binds these lists directly as DataSource.
            LoadIndex();
            // The list is still empty at this point, so SwitchSelect changes nothing here.
            SwitchSelect();
        }

        public SearchBooks(Interface_Lent _frm)
        {
            InitializeComponent();
            combo_index.SelectedIndex = 0;
            bAllsel = false;
            exCategory = new List<string>();
            BookLocation = new List<string>();
            BookIn = new List<string>();
            BookState = new List<string>();
            Category = new List<string>();
            check_list = new List<int>();
            LocationCode = new List<int>();
            LoadIndex();
            SwitchSelect();
            // Stored so the load button can pass checked items back to the lending form.
            frm_lent = _frm;
            th = null;
            bRunth = false;
        }

        public SearchBooks(Interface_Return _frm)
        {
            InitializeComponent();
            combo_index.SelectedIndex = 0;
            bAllsel = false;
            exCategory = new List<string>();
            BookLocation = new List<string>();
            BookIn = new List<string>();
            BookState = new List<string>();
            Category = new List<string>();
            check_list = new List<int>();
            LocationCode = new List<int>();
            LoadIndex();
            SwitchSelect();
            frm_return = _frm;
            th = null;
            bRunth = false;
        }

        public SearchBooks(Interface_Reserve _frm)
        {
            InitializeComponent();
            combo_index.SelectedIndex = 0;
            bAllsel = false;
            exCategory = new List<string>();
            BookLocation = new List<string>();
            BookIn = new List<string>();
            BookState = new List<string>();
            Category = new List<string>();
            check_list = new List<int>();
            LocationCode = new List<int>();
            LoadIndex();
            SwitchSelect();
            frm_reserve = _frm;
            th = null;
            bRunth = false;
        }

        /// <summary>
        /// Stats-mode constructor. Loading then fills statsData instead of calling a caller form.
        /// </summary>
        public SearchBooks(bool _bSTATS, int _mode)
        {
            InitializeComponent();
            combo_index.SelectedIndex = 0;
            bAllsel = false;
            exCategory = new List<string>();
            BookLocation = new List<string>();
            BookIn = new List<string>();
            BookState = new List<string>();
            Category = new List<string>();
            check_list = new List<int>();
            LocationCode = new List<int>();
            LoadIndex();
            SwitchSelect();
            th = null;
            bRunth = false;
            bSTATS = _bSTATS;
            mode = _mode;
        }

        private void SearchBooks_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the list filling the client area with a fixed margin. It is recomputed from
            // the form size every time the form is resized.
            booklist.Width = this.Width - 25;
            booklist.Height = this.Height - booklist.Location.Y - 40;
        }

        /// <summary>
        /// Each of the helper methods below re-calls itself through Invoke when reached from the
        /// search thread, so the ListView and cursor are only touched on the UI thread.
        /// </summary>
        delegate void BookListAddCallback();

        /// <summary>
        /// Starts a new row: empty item text for the check-box column, then the 1-based row number.
        /// For example, the third row gives i = 2 and shows "3".
        /// </summary>
        public void BookListAdd()
        {
            if (booklist.InvokeRequired)
            {
                BookListAddCallback d = new BookListAddCallback(BookListAdd);
                this.Invoke(d, new object[] { });
            }
            else
            {
                booklist.Items.Add(string.Empty);
                int i = booklist.Items.Count - 1;
                booklist.Items[i].SubItems.Add((i + 1).ToString());
            }
        }

        delegate void BookListSubitemsCallback(string data);

        /// <summary>
        /// Appends one cell to the last row. Calls must come in the same order as the designer's
        /// columns, because cells are placed by position only.
        /// </summary>
        public void BookListSubitems(string data)
        {
            if (booklist.InvokeRequired)
            {
                BookListSubitemsCallback d = new BookListSubitemsCallback(BookListSubitems);
                this.Invoke(d, new object[] { data });
            }
            else
            {
                int i = booklist.Items.Count - 1;
                booklist.Items[i].SubItems.Add(data);
            }
        }

        delegate void BookListBeginUpdateCallback();

        /// <summary>
        /// Paired with BookListEndUpdate so the list is not redrawn for every cell while rows
        /// stream in.
        /// </summary>
        public void BookListBeginUpdate()
        {
            if (booklist.InvokeRequired)
            {
                BookListBeginUpdateCallback d = new BookListBeginUpdateCallback(BookListBeginUpdate);
                this.Invoke(d, new object[] { });
            }
            else
            {
                booklist.BeginUpdate();
            }


        }

        delegate void BookListEndUpdateCallback();

        public void BookListEndUpdate()
        {
            if (booklist.InvokeRequired)
            {
                BookListEndUpdateCallback d = new BookListEndUpdateCallback(BookListEndUpdate);
                this.Invoke(d, new object[] { });
            }
            else
            {
                booklist.EndUpdate();
            }


        }

        delegate void ChangeCursorBusyCallback();

        /// <summary>
        /// Cursor changes go through Invoke as well, since SearchBookFn calls these from the worker
        /// thread.
        /// </summary>
        public void ChangeCursorBusy()
        {
            if (this.InvokeRequired)
            {
                ChangeCursorBusyCallback d = new ChangeCursorBusyCallback(ChangeCursorBusy);
                this.Invoke(d, new object[] { });
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;
            }

        }

        delegate void ChangeCursorDefaultCallback();

        public void ChangeCursorDefault()
        {
            if (this.InvokeRequired)
            {
                ChangeCursorDefaultCallback d = new ChangeCursorDefaultCallback(ChangeCursorDefault);
                this.Invoke(d, new object[] { });
            }
            else
            {
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Does nothing on an empty list, so the button caption only changes once there are rows.
        /// After a search, RunSearch resets the caption directly.
        /// </summary>
        private void SwitchSelect()
        {
            if (booklist.Items.Count > 0)
            {
                if (bAllsel == true)
                {
                    btn_sel.Text = "선택해제";
                }
                else
                {
                    btn_sel.Text = "전체선택";
                }

                foreach (ListViewItem item in booklist.Items)
                {
                    item.Checked = bAllsel;
                }

            }
        }
        // 인덱스 입력
        private void LoadIndex()
        {

            // 별치기호
            if(SQLDB.DBOpen() == true)
            {
                DbCommand cmd = SQLDB.GetCmd();
                DbDataReader read;
                String sql;
                // Distinct values already in use on live books fill the EX_CATE list, rather than
                // a code table. This is the list shown for index 7.
                sql = "select distinct(EX_CATE) from BOOK where DELETE_YN='N' order by EX_CATE";
                cmd.CommandText = sql;
                read = cmd.ExecuteReader();

                exCategory.Clear();
                exCategory.Add("전체");
                while (read.Read())
                {
                    exCategory.Add(read[0].ToString());
                }
                read.Close();

                // Code group '001' holds book-state names in SUB_CODE order. RunSearch later turns
                // a selected position p into STATS = p - 1.
                sql = "select sub_name from CODE_SUB where CODE_NUMBER = '001' order by SUB_CODE";
                cmd.CommandText = sql;
                read = cmd.ExecuteReader();

                
                BookState.Clear();
                BookState.Add("전체");
                while (read.Read())
                {
                    BookState.Add(read[0].ToString());
                }
                read.Close();

                // Code group '002' gives both name and code, so a location filter can use the real
                // code instead of the list position.
                sql = "select sub_name, sub_code from CODE_SUB where CODE_NUMBER = '002' order by SUB_CODE";
                cmd.CommandText = sql;
                read = cmd.ExecuteReader();

                BookLocation.Clear();
                LocationCode.Clear();
                BookLocation.Add("전체");
                LocationCode.Add(0);
                while (read.Read())
                {
                    BookLocation.Add(read[0].ToString());
                    // Convert.ToInt32 throws if a sub_code is not numeric, and that exception
                    // escapes the constructor.
                    LocationCode.Add(Convert.ToInt32(read[1].ToString()));
                }
                read.Close();

                // Code group '004' names the BOOKIN values. Like state, the position p becomes
                // BOOKIN = p - 1.
                sql = "select sub_name from CODE_SUB where CODE_NUMBER = '004' order by SUB_CODE";
                cmd.CommandText = sql;
                read = cmd.ExecuteReader();

                BookIn.Clear();
                BookIn.Add("전체");
                while (read.Read())
                {
                    BookIn.Add(read[0].ToString());
                }
                read.Close();

                // A fixed list of ten classes. RunSearch maps position p to a CATEGORY prefix of p
                // - 1, so "000" at position 1 matches '0%'.
                Category.Clear();
                Category.Add("전체");
                Category.Add("000 : 총류");
                Category.Add("100 : 철학");
                Category.Add("200 : 종교");
                Category.Add("300 : 사회과학");
                Category.Add("400 : 자연과학");
                Category.Add("500 : 기술과학");
                Category.Add("600 : 예술");
                Category.Add("700 : 언어");
                Category.Add("800 : 문학");
                Category.Add("900 : 역사");
                
            }



            
        }

        /// <summary>
        /// The first six fields (indexes 0 to 5) use free-text entry. Indexes 6 to 10 swap the text
        /// box for the drop-down, which sits at the same location.
        /// </summary>
        private void combo_index_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(combo_index.SelectedIndex <6)
            {
                txt_keyword.Visible = true;
                combo_index2.Visible = false;
            }
            else
            {
                txt_keyword.Visible = false;
                combo_index2.Visible = true;
                ChangeIndex2();

            }

        }

        // 분류선택에 따라 리스트 다르게 표시

        private void ChangeIndex2()
        {
            // The old DataSource is cleared first, because Items.Clear cannot be called while a
            // list is bound.
            combo_index2.DataSource = null;
            combo_index2.Items.Clear();
            if (combo_index.SelectedIndex == 6)
            {
                combo_index2.DataSource = Category;
            }
            else if(combo_index.SelectedIndex == 7)
            {
                combo_index2.DataSource = exCategory;
            }
            else if (combo_index.SelectedIndex == 8)
            {
                combo_index2.DataSource = BookState;
            }
            else if (combo_index.SelectedIndex == 9)
            {
                combo_index2.DataSource = BookIn;
            }
            else 
            {
                // Any other index reaching here is 10, the location field.
                combo_index2.DataSource = BookLocation;

            }
        }

        /// <summary>
        /// Builds the query on the UI thread, runs it, and leaves reading the rows to SearchBookRun
        /// on a background thread.
        /// </summary>
        private void RunSearch()
        {
            // A search is still streaming rows, so this request is ignored rather than queued.
            if (bRunth == true)
            {
                return;
            }
            btn_sel.Text = "전체선택";
            booklist.Items.Clear();
            if(SQLDB.DBOpen() == true)
            {
                DbCommand cmd = SQLDB.GetCmd();
                // Zero means the command waits without a time limit, which suits a full-catalogue
                // search.
                cmd.CommandTimeout = 0;

                // The subqueries turn state, location and import codes into names, and user codes
                // into borrower and reserver names (only for users with delete_yn 'N').
                string sql = "select a.BARCODE, a.BOOKNAME, a.BOOKNUM, a.AUTHOR, a.CLAIM, a.REG_DATE,";
                sql += "(select sub_name from code_sub where code_number='001' and sub_code=c.stats) as BOOKSTATE,";
                sql += "(select sub_name from code_sub where code_number='002' and sub_code=a.LOCATION) as BOOKLOCATION, ";
                sql += "(select sub_name from code_sub where code_number='004' and sub_code=a.BOOKIN) as INBOOK,";
                sql += "c.STATS, c.LENT_DATE, c.RETURN_DATE, c.USERS, c.RESERVE_USER,";
                sql += "(select user_name from users where user_code=c.users and delete_yn='N') as USER_NAME,";
                sql += "(select user_name from users where user_code=c.reserve_user and delete_yn='N') as RESERVE_NAME,";
                sql += "A.PUBLISH, A.PUB_YEAR";

                // The left join keeps books that have no BOOK_LENT row; their lending columns come
                // back empty.
                sql += " from BOOK as A left join BOOK_LENT as c on c.SEQ=a.SEQ where a.DELETE_YN='N'";

                // Holds the WHERE fragment for the chosen field. If nothing is chosen, or the
                // catch-all is chosen, it stays empty and every live book is listed.
                string tmp = "";
                if (combo_index.SelectedIndex < 6)
                {
                    SQLDB.AddParameter("@KEYWORD", 0);


                    if (combo_index.Text == "등록번호")
                    {
                        cmd.Parameters["@KEYWORD"].Value = txt_keyword.Text.ToUpper().Replace("'", "''");

                        int outvalue = 0;
                        // A purely numeric keyword matches anywhere in the space-stripped barcode.
                        // For example, 123 becomes like '%123%'.
                        if (int.TryParse(txt_keyword.Text.Trim().Replace("'", "''"), out outvalue) == true)
                        {
                            tmp = " and REPLACE(UPPER(a.BARCODE),' ','') like '%" + txt_keyword.Text.Trim().Replace(" ", "").ToUpper().Replace("'", "''") + "%'" + tmp;
                        }
                        else
                        {
                            string str = txt_keyword.Text.Trim().ToUpper().Replace("'", "''");

                            // j ends as the length of the leading non-digit prefix. It stops at
                            // the first digit, or reaches the full length if there are no digits.
                            int j = 0;
                            for (int i = 0; i < str.Length; i++)
                            {
                                char ch = str[i];  // str[index]
                                if ('0' <= ch && ch <= '9')
                                {
                                    break;
                                }
                                j = i + 1;

                            }

                            string str1 = str.Substring(0, j);
                            str = str.Substring(j, str.Length - j);
                            // The prefix is anchored at the start and the rest at the end. For
                            // example, AB123 gives 'AB%123', ABC gives 'ABC%', and 12A (j = 0)
                            // gives '%12A'.
                            tmp = " and REPLACE(UPPER(a.BARCODE),' ','') like '" + str1 + "%" + str + "'" + tmp;
                        }
                    }
                    else if (combo_index.Text == "서명")
                    {
                        // When SQLDB.mode is 0, the pattern is written as an N'...' literal;
                        // otherwise a plain literal is used. The same split repeats for the other
                        // text fields.
                        if (SQLDB.mode == 0)
                        {
                            tmp = " and REPLACE(a.BOOKNAME,' ','') like N'%" + txt_keyword.Text.Trim().Replace(" ", "").Replace("'", "''") + "%'" + tmp;
                        }
                        else
                        {
                            tmp = " and REPLACE(a.BOOKNAME,' ','') like '%" + txt_keyword.Text.Trim().Replace(" ", "").Replace("'", "''") + "%'" + tmp;
                        }

                        cmd.Parameters["@KEYWORD"].Value = txt_keyword.Text;
                    }
                    else if (combo_index.Text == "총서명")
                    {
                        if (SQLDB.mode == 0)
                        {
                            tmp = " and REPLACE(a.TOTAL_NAME,' ','') like N'%" + txt_keyword.Text.Trim().Replace(" ", "").Replace("'", "''") + "%'" + tmp;
                        }
                        else
                        {
                            tmp = " and REPLACE(a.TOTAL_NAME,' ','') like '%" + txt_keyword.Text.Trim().Replace(" ", "").Replace("'", "''") + "%'" + tmp;
                        }

                        cmd.Parameters["@KEYWORD"].Value = txt_keyword.Text;
                    }
                    else if (combo_index.Text == "저자")
                    {
                        // The author match has no N'...' variant, so the plain literal is used in
                        // both modes.
                        tmp = " and REPLACE(a.AUTHOR,' ','') like '%" + txt_keyword.Text.Trim().Replace(" ", "").Replace("'", "''") + "%'" + tmp;
                        cmd.Parameters["@KEYWORD"].Value = txt_keyword.Text;
                    }
                    else if (combo_index.Text == "출판사")
                    {
                        if (SQLDB.mode == 0)
                        {
                            tmp = " and REPLACE(UPPER(a.PUBLISH),' ','') like N'%" + txt_keyword.Text.Trim().ToUpper().Replace(" ", "").Replace("'", "''") + "%'" + tmp;
                        }
                        else
                        {
                            tmp = " and REPLACE(UPPER(a.PUBLISH),' ','') like '%" + txt_keyword.Text.Trim().ToUpper().Replace(" ", "").Replace("'", "''") + "%'" + tmp;
                        }

                        cmd.Parameters["@KEYWORD"].Value = txt_keyword.Text;
                    }
                    else if (combo_index.Text == "출판년도")
                    {
                        if (SQLDB.mode == 0)
                        {
                            tmp = " and REPLACE(a.PUB_YEAR,' ','') like N'%" + txt_keyword.Text.Trim().Replace(" ", "").Replace("'", "''") + "%'" + tmp;
                        }
                        else
                        {
                            tmp = " and REPLACE(a.PUB_YEAR,' ','') like '%" + txt_keyword.Text.Trim().Replace(" ", "").Replace("'", "''") + "%'" + tmp;
                        }

                        cmd.Parameters["@KEYWORD"].Value = txt_keyword.Text;
                    }
                }
                else if (combo_index.Text == "도서분류")
                {
                    // Position 0 is the catch-all. Position p stands for class p - 1, matched as a
                    // leading digit of CATEGORY, so position 5 gives '4%'.
                    int nSel = combo_index2.SelectedIndex;
                    if (nSel > 0)
                    {
                        nSel = nSel - 1;

                        if (SQLDB.mode == 0)
                        {
                            tmp = " and REPLACE(a.CATEGORY,' ','') like N'" + nSel.ToString() + "%'" + tmp;
                        }
                        else
                        {
                            tmp = " and REPLACE(a.CATEGORY,' ','') like '" + nSel.ToString() + "%'" + tmp;
                        }

                    }


                }
                else if (combo_index.Text == "별치기호")
                {
                    // Compares against the visible text of the EX_CATE entry after trimming, since
                    // this list holds the stored values themselves.
                    if (combo_index2.SelectedIndex > 0)
                    {

                        if (SQLDB.mode == 0)
                        {
                            tmp = " and REPLACE(a.EX_CATE,' ','')=N'" + combo_index2.Text.Trim().Replace("'", "''") + "'" + tmp;
                        }
                        else
                        {
                            tmp = " and REPLACE(a.EX_CATE,' ','')='" + combo_index2.Text.Trim().Replace("'", "''") + "'" + tmp;
                        }

                    }

                }
                else if (combo_index.Text == "도서상태")
                {
                    if (combo_index2.SelectedIndex > 0)
                    {

                        // The state code is the list position minus one. For example, position 3
                        // filters STATS = 2.
                        tmp = " and c.STATS=" + (combo_index2.SelectedIndex - 1).ToString() + tmp;

                    }

                }
                else if (combo_index.Text == "반입구분")
                {
                    if (combo_index2.SelectedIndex > 0)
                    {
                        tmp = " and a.BOOKIN=" + (combo_index2.SelectedIndex - 1).ToString() + tmp;

                    }

                }
                else if (combo_index.Text == "소장위치")
                {
                    if (combo_index2.SelectedIndex > 0)
                    {
                        int nIndex = combo_index2.SelectedIndex;
                        // Location uses LocationCode at the same position, so codes do not have to
                        // be consecutive.
                        tmp = " and a.LOCATION=" + LocationCode[nIndex].ToString() + tmp;

                    }

                }



                cmd.CommandText = sql + tmp;

                // The reader is opened here on the UI thread and handed to the worker. From this
                // point, closing it is left to SearchBookFn or SearchBookRun.
                DbDataReader BOOK_READ = cmd.ExecuteReader();


                // Stored in dlg so the worker can hide it when it ends and LocationChanged can
                // keep it centred.
                dlg = new MessageDlg("검색중..");
                dlg.Show();

                // Centres the dialog on the form. For example, a form at X 100 and width 553 with
                // a 200-wide dialog gives 100 + 276 - 100 = 276.
                int x = this.Location.X + this.Width / 2 - dlg.Width / 2;
                int y = this.Location.Y + this.Height / 2 - dlg.Height / 2;
                dlg.Location = new Point(x, y);

                try
                {
                    // The lambda captures the connection and the open reader for the worker to
                    // read.
                    th = new Thread(() => SearchBookRun(SQLDB.conn, BOOK_READ));
                    th.IsBackground = true;
                    // The flag is set before Start, so a second click cannot slip in while the
                    // thread is starting.
                    bRunth = true;
                    th.Start();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }


            }
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            RunSearch();

        }

        /// <summary>
        /// If reading fails, this closes the reader, clears the flag and restores the list, dialog
        /// and cursor. Any failure while restoring the UI is ignored.
        /// </summary>
        private void SearchBookRun(DbConnection conn, DbDataReader read)
        {
            try
            {
                SearchBookFn(conn, read);
            }
            catch (Exception)
            {
                read.Close();
                bRunth = false;
                try
                {
                    BookListEndUpdate();
                    this.Invoke(new MethodInvoker(() =>
                    {
                        dlg.Hide();
                    }));
                    ChangeCursorDefault();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// The worker thread's read loop. Every UI change goes through the Invoke helpers or an
        /// explicit Invoke.
        /// </summary>
        private void SearchBookFn(DbConnection conn, DbDataReader read)
        {
            // When there are no rows, clearing the flag makes the loop below end at once. The
            // cleanup after it still runs.
            if (read.HasRows == false)
            {
                bRunth = false;
            }

            ChangeCursorBusy();

            BookListBeginUpdate();

            string tmp = string.Empty;
            // Checking bRunth on each row lets the read stop early once the flag is cleared.
            while (read.Read() == true && bRunth == true)
            {
                // Builds the title cell. A book number is appended after ". ", so title X with
                // number 3 shows "X. 3"; an empty number leaves the title alone.
                tmp = read["BOOKNAME"].ToString().Trim();
                if (read["BOOKNUM"].ToString().Trim() != string.Empty)
                {
                    tmp = tmp + ". " + read["BOOKNUM"].ToString().Trim();
                }

                // Fourteen cells follow in designer column order: state, barcode, title, author,
                // call number, publisher, year, lent, return, borrower, reserver, location, import
                // type, registration date.
                BookListAdd();


                BookListSubitems(read["BOOKSTATE"].ToString());
                BookListSubitems(read["BARCODE"].ToString());

                BookListSubitems(tmp);
                BookListSubitems(read["AUTHOR"].ToString());
                BookListSubitems(read["CLAIM"].ToString());
                BookListSubitems(read["PUBLISH"].ToString());
                BookListSubitems(read["PUB_YEAR"].ToString());

                // Values longer than nine characters keep only their first ten. A value shaped
                // like yyyy-MM-dd hh:mm:ss keeps just the yyyy-MM-dd part, and shorter values are
                // shown unchanged. The same rule is used for the return and registration dates.
                if (read["LENT_DATE"].ToString().Length > 9)
                {
                    BookListSubitems(read["LENT_DATE"].ToString().Substring(0, 10));
                }
                else
                {
                    BookListSubitems(read["LENT_DATE"].ToString());
                }

                if (read["RETURN_DATE"].ToString().Length > 9)
                {
                    BookListSubitems(read["RETURN_DATE"].ToString().Substring(0, 10));
                }
                else
                {
                    BookListSubitems(read["RETURN_DATE"].ToString());
                }

                BookListSubitems(read["USER_NAME"].ToString());
                BookListSubitems(read["RESERVE_NAME"].ToString());
                BookListSubitems(read["BOOKLOCATION"].ToString());
                BookListSubitems(read["INBOOK"].ToString());

                if (read["REG_DATE"].ToString().Length > 9)
                {
                    BookListSubitems(read["REG_DATE"].ToString().Substring(0, 10));
                }
                else
                {
                    BookListSubitems(read["REG_DATE"].ToString());
                }
            }

            // Stores a reference to the same ListView, not a copy of its rows.
            tmp_list = booklist;
            BookListEndUpdate();

            read.Close();

            // Cleared only after the reader is closed, so a new search cannot start while this
            // reader is still open.
            bRunth = false;

            this.Invoke(new MethodInvoker(() =>
            {

                dlg.Hide();
            }));
            ChangeCursorDefault();

        }



        private void btn_savefile_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Flips the toggle and applies it to every row through SwitchSelect.
        /// </summary>
        private void btn_sel_Click(object sender, EventArgs e)
        {
            if (bAllsel == true)
            {
                bAllsel = false;
            }
            else
            {
                bAllsel = true;
            }

            SwitchSelect();
        }

        /// <summary>
        /// Outside stats mode, each checked item is passed to whichever caller form is set. In
        /// stats mode, the checked rows are collected into statsData.
        /// </summary>
        private void btn_userload_Click(object sender, EventArgs e)
        {
            if (bSTATS == false)
            {
                if (frm_lent != null)
                {
                    foreach (ListViewItem item in booklist.Items)
                    {
                        if (item.Checked == true)
                        {
                            frm_lent.InsertBookList(item);
                        }
                    }
                }

                if (frm_return != null)
                {
                    foreach (ListViewItem item in booklist.Items)
                    {
                        if (item.Checked == true)
                        {
                            frm_return.InsertBookList(item);
                        }
                    }
                }

                if (frm_reserve != null)
                {
                    foreach (ListViewItem item in booklist.Items)
                    {
                        if (item.Checked == true)
                        {
                            frm_reserve.InsertBookList(item);
                        }
                    }
                }
            }
            else
            {

                // SubItems index 3 is the barcode and index 4 the title cell, since index 0 is the
                // check-box text and index 1 the row number.
                for (int i = 0; i < booklist.Items.Count; i++)
                {
                    if (booklist.Items[i].Checked == true)
                    {
                        if (mode == 0)
                        {
                            // statsData is appended to, not reset, so text already in it stays in
                            // front.
                            statsData += booklist.Items[i].SubItems[3].Text.Trim() + ";";
                        }
                        else
                        {
                            statsData += booklist.Items[i].SubItems[4].Text.Trim() + ";";
                        }
                    }

                }
                // Drops the trailing ';'. For example, "A;B;" becomes "A;B". An empty result stays
                // empty.
                if (statsData.Length > 0)
                {
                    statsData = statsData.Remove(statsData.Length - 1, 1);
                }
                DialogResult = DialogResult.OK;
            }

        }

        private void booklist_Click(object sender, EventArgs e)
        {

        }

        private void booklist_DoubleClick(object sender, EventArgs e)
        {

        }

        private void booklist_MouseClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Keeps the search dialog centred whenever the form moves, using the same formula as
        /// RunSearch.
        /// </summary>
        private void SearchBooks_LocationChanged(object sender, EventArgs e)
        {
            if(dlg != null)
            {
                
                int x = this.Location.X + this.Width / 2 - dlg.Width / 2;
                int y = this.Location.Y + this.Height / 2 - dlg.Height / 2;
                dlg.Location = new Point(x, y);
            }

        }

        private void txt_keyword_KeyDown(object sender, KeyEventArgs e)
        {
            // For barcode searches the input method is set to Alpha, so typed keys go in as Latin
            // letters and digits.
            if (combo_index.SelectedIndex == 0)
            {
                txt_keyword.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            }

            // Enter starts the same search as the search button. RunSearch still ignores it while
            // a search is running.
            if (e.KeyCode == Keys.Enter)
            {
                RunSearch();
            }
        }

        private void txt_keyword_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void booklist_ColumnClick(object sender, ColumnClickEventArgs e)
        {

            // Column 0 is the check-box column and is never sorted.
            if (e.Column == 0)
            {
                return;
            }

            // Removes any earlier arrow from this header before adding the new one. Arrows on
            // other headers are left as they are.
            booklist.Columns[e.Column].Text = booklist.Columns[e.Column].Text.Replace(" ▼", "");
            booklist.Columns[e.Column].Text = booklist.Columns[e.Column].Text.Replace(" ▲", "");

            // Sorting toggles on each click. Ascending or None becomes descending with ▼, and
            // Descending becomes ascending with ▲.
            if (booklist.Sorting == SortOrder.Ascending || booklist.Sorting == SortOrder.None)
            {
                booklist.ListViewItemSorter = new ListviewItemComparer(e.Column, "desc");
                booklist.Sorting = SortOrder.Descending;

                booklist.Columns[e.Column].Text = booklist.Columns[e.Column].Text + " ▼";
            }
            else
            {
                booklist.ListViewItemSorter = new ListviewItemComparer(e.Column, "asc");
                booklist.Sorting = SortOrder.Ascending;

                booklist.Columns[e.Column].Text = booklist.Columns[e.Column].Text + " ▲";
            }

            // Sorter 초기화
            booklist.ListViewItemSorter = new Sorter();
            // The sort that remains comes from this Sorter, set to the clicked column and the
            // Sorting value chosen above.
            Sorter s = (Sorter)booklist.ListViewItemSorter;
            //오름/내림차순
            s.Order = booklist.Sorting;
            s.Column = e.Column;


            // Reorders the items with the Sorter just set up.
            booklist.Sort();

        }


    }
}
