/*
 * Runs the book-return screen of a library desk. A barcode that is typed, picked from a list or
 * read by an RFID reader is resolved against BOOK and BOOK_LENT, and its borrower is loaded into
 * the member fields. ReturnBook then frees the loan, applies the overdue rules, writes history
 * rows and redraws both lists. SelectBook must run before ReturnBook or ExtendBook, because both
 * read the borrower code, barcode and due date from the text boxes it fills. In automatic RFID
 * mode a background thread polls the reader and marshals lookups and returns onto the UI thread.
 * All database work goes through the shared SQLDB command, with one reader open at a time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Configuration;
using System.Data.Common;
using DorraNia.Common;

namespace DorraNia
{
    public partial class BookReturn : Form, Interface_Return
    {
        /// <summary>
        /// Delegate shapes used with Invoke, so the four public accessors below can be called from
        /// the RFID polling thread and still touch the text boxes on the UI thread that owns them.
        /// </summary>
        private delegate void SetUserCodeCallback(string str);
        private delegate void SetBookCodeCallback(string str);
        private delegate bool GetUserFocusCallback();
        private delegate bool GetBookFocusCallback();
        /// <summary>
        /// Last known form size. BookReturn_SizeChanged subtracts it from the new size to find how
        /// far controls must move, then stores the new size, so it must always hold the size from
        /// before the current resize.
        /// </summary>
        private int fWidth;
        private int fHeight;
        /// <summary>
        /// Application configuration, opened once in the constructor. CheckRFID opens its own copy
        /// each time instead of reading this one.
        /// </summary>
        private Configuration config;
        /// <summary>
        /// Polling thread created by StartThread. StopThread waits for it to reach a waiting or
        /// finished state before it joins and aborts it.
        /// </summary>
        private Thread th;
        /// <summary>
        /// Loop flag for CheckTagThFn. StartThread sets it before starting the thread and
        /// StopThread clears it, which ends the loop after the current pass.
        /// </summary>
        private bool bRunth;
        /// <summary>
        /// Stays 0 until CheckRFID reads the READER setting. Any value other than 0 or 1 sends
        /// reads and EAS calls through the main form.
        /// </summary>
        private int iReader; // 사용할 리더기(0:CBR2100AA, 1:CMR2020_SERIES)
        /// <summary>
        /// Pause in milliseconds at the end of each polling pass. CheckRFID replaces it with the
        /// SPEED setting, and each pass also sleeps 50 ms after its read.
        /// </summary>
        private int iSpeed = 200;
        /// <summary>
        /// Barcodes handled since the last clear, shared by member cards and books. A tag left on
        /// the reader is not processed again on every pass, and the book branch stops taking tags
        /// once five are held.
        /// </summary>
        List<string> RFID_list = new List<string>();
        /// <summary>
        /// Failed reads counted since RFID_list was last cleared. Reaching three clears the list,
        /// so tags still on the reader can be handled again.
        /// </summary>
        private int NoTagCnt;
        /// <summary>
        /// Reader port from the PORT setting, read in the constructor and again in CheckRFID.
        /// </summary>
        private string Port = "1";
        /// <summary>
        /// Automatic-input flag taken from RFID_AUTO by CheckRFID. When it is true the polling
        /// thread runs and txt_usercode_Leave leaves that thread running.
        /// </summary>
        private bool bRFIDAuto;

        /// <summary>
        /// Main window. It holds the shared RFID connection, serves reads for reader types other
        /// than 0 and 1, sets EAS for those readers and handles the board button.
        /// </summary>
        interface_Main frm;
        
        /// <summary>
        /// Keeps the designer size as the baseline for later resizes, then reads TYPE and PORT from
        /// appSettings. Both keys must exist, because a missing key gives a null entry and the
        /// .Value access then throws.
        /// </summary>
        public BookReturn(interface_Main _frm)
        {
            InitializeComponent();
            // Must be set before the first SizeChanged, which Load triggers by changing Height.
            this.fWidth = this.Width;
            this.fHeight = this.Height;
            // 설정파일 오픈
            this.config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            this.frm = _frm;
            int nType = Convert.ToInt32(config.AppSettings.Settings["TYPE"].Value.ToString());
            Port = config.AppSettings.Settings["PORT"].Value.ToString();
        }

        /// <summary>
        /// Hides the window buttons and makes the form 70 pixels shorter. That height change raises
        /// SizeChanged, which lays out the panels against the size stored in the constructor. Focus
        /// starts in the barcode box so a scanner can be used at once.
        /// </summary>
        private void BookReturn_Load(object sender, EventArgs e)
        {
            this.ControlBox = false;
            this.Height = this.Height - 70;
            this.BringToFront();
            this.txt_bookcode.Focus();
        }
        /// <summary>
        /// Reports whether the member code box has focus. When called from the polling thread it
        /// re-enters itself on the UI thread through Invoke and turns the boxed result back into a
        /// bool.
        /// </summary>
        public bool GetUserFocus()
        {
            if (this.InvokeRequired)
            {
                GetUserFocusCallback z = new GetUserFocusCallback(GetUserFocus);
                // Invoke blocks until the UI thread has run the call, so the value returned is
                // current.
                return Convert.ToBoolean(this.Invoke(z, null));
            }
            else
            {
                return this.txt_usercode.Focused;
            }
        }
        /// <summary>
        /// Same pattern for the barcode box. CheckTagThFn tests the member box first, so this check
        /// only decides the mode when the member box does not have focus.
        /// </summary>
        public bool GetBookFocus()
        {
            if (this.InvokeRequired)
            {
                GetBookFocusCallback z = new GetBookFocusCallback(GetBookFocus);
                return Convert.ToBoolean(this.Invoke(z, null));
            }
            else
            {
                return this.txt_bookcode.Focused;
            }
        }
        /// <summary>
        /// Writes a member code into the box and marshals to the UI thread when the caller is the
        /// polling thread. Writing the text does not run a lookup by itself.
        /// </summary>
        public void SetUserCode(string str)
        {
            if (this.txt_usercode.InvokeRequired)
            {
                SetUserCodeCallback z = new SetUserCodeCallback(SetUserCode);
                this.Invoke(z, new object[] { str });
            }
            else
            {
                this.txt_usercode.Text = str;
            }
        }
        /// <summary>
        /// Book-code counterpart of SetUserCode, with the same marshalling rule.
        /// </summary>
        public void SetBookCode(string str)
        {
            if (this.txt_bookcode.InvokeRequired)
            {
                SetBookCodeCallback z = new SetBookCodeCallback(SetBookCode);
                this.Invoke(z, new object[] { str });
            }
            else
            {
                this.txt_bookcode.Text = str;
            }
        }
        /// <summary>
        /// Re-lays out the screen after a resize. Both list panels stretch to the form width minus
        /// 530 and split the height 40 to 59 percent. The control panel and the picture buttons
        /// move by the size change since the last call. Example: a form 800 high gives a user panel
        /// 320 high and a book panel 472 high that starts 5 pixels below it.
        /// </summary>
        private void BookReturn_SizeChanged(object sender, EventArgs e)
        {
            int width = this.Width - fWidth;
            int height = this.Height - fHeight;

            userpanel.Width = this.Width - 530;
            userpanel.Height = (int)(((double)this.Height / 100) * 40);

            bookpanel.Width = userpanel.Width;
            bookpanel.Height = (int)(((double)this.Height / 100) * 59);
            // The book panel keeps its X position and is placed 5 pixels under the user panel's
            // new bottom edge.
            bookpanel.Location = new Point(bookpanel.Location.X, userpanel.Location.Y + userpanel.Height + 5);

            // Each list is kept 15 pixels narrower and 40 pixels shorter than its panel, which
            // leaves room for the panel's border and caption.
            userlist.Width = userpanel.Width - 15;
            userlist.Height = userpanel.Height - 40;

            booklist.Width = bookpanel.Width - 15;
            booklist.Height = bookpanel.Height - 40;

            // Shifts right by exactly the width gained, which keeps the control panel at a fixed
            // distance from the right edge.
            controlpanel.Location = new Point(controlpanel.Location.X + width, controlpanel.Location.Y);
            controlpanel.Height = this.Height - 10;

            // Runs after the list widths are set, because the column widths are computed from
            // them.
            List_SizeChanged();

            // The picture buttons move down by the height gained. The other three take
            // picture_shop's new Y so the row stays level.
            picture_shop.Location = new Point(picture_shop.Location.X, picture_shop.Location.Y + height);
            picture_remote.Location = new Point(picture_remote.Location.X, picture_shop.Location.Y);
            picture_board.Location = new Point(picture_board.Location.X, picture_shop.Location.Y);
            picture_repair.Location = new Point(picture_repair.Location.X, picture_shop.Location.Y);

            // Stores the new size as the baseline. Without this the next resize would move the
            // controls by the whole change since construction.
            fWidth = this.Width;
            fHeight = this.Height;
        }
        /// <summary>
        /// Column 0 holds the item text, which the code always leaves empty, so it is left alone.
        /// Column 1, the row number, gets 50 pixels, and every later column shares the rest
        /// equally. Example: a user list 650 wide gives (650 - 50) / 4 = 150 per column. The book
        /// list divides by 6 instead.
        /// </summary>
        private void List_SizeChanged()
        {
            int w = (userlist.Width - 50) / 4;
            userlist.Columns[1].Width = 50;
            for (int i = 2; i < userlist.Columns.Count; i++)
            {
                userlist.Columns[i].Width = w;
            }

            w = (booklist.Width - 50) / 6;
            booklist.Columns[1].Width = 50;
            for (int i = 2; i < booklist.Columns.Count; i++)
            {
                booklist.Columns[i].Width = w;
            }
        }
        /// <summary>
        /// Adds a member row copied from another list's item, unless a row with the same code in
        /// sub-item 2 is already shown. Rows are built as an empty item text followed by added
        /// sub-items, so index 1 is the running number and 2 to 6 carry the source's sub-items 2 to
        /// 6.
        /// </summary>
        public void InsertUserList(System.Windows.Forms.ListViewItem item)        
        {
            int ItemCnt = userlist.Items.Count;

            bool ExistUser = false;
            for (int i = 0; i < ItemCnt; i++)
            {
                if (userlist.Items[i].SubItems[2].Text == item.SubItems[2].Text)
                {
                    ExistUser = true;
                    break;
                }
            }
            // A duplicate code leaves the list unchanged and gives the caller no sign of it.
            if (ExistUser) return;

            userlist.Items.Add(string.Empty);
            // ItemCnt was taken before the Add, so it indexes the new row and ItemCnt + 1 is its
            // 1-based number.
            userlist.Items[ItemCnt].SubItems.Add((ItemCnt + 1).ToString());
            userlist.Items[ItemCnt].SubItems.Add(item.SubItems[2].Text);
            userlist.Items[ItemCnt].SubItems.Add(item.SubItems[3].Text);
            userlist.Items[ItemCnt].SubItems.Add(item.SubItems[4].Text);
            userlist.Items[ItemCnt].SubItems.Add(item.SubItems[5].Text);
            userlist.Items[ItemCnt].SubItems.Add(item.SubItems[6].Text);
        }
        /// <summary>
        /// Book counterpart of InsertUserList. Duplicates are found by the barcode in sub-item 3.
        /// The new row copies the source's sub-items 2 to 5 and then 7 and 8, skipping 6, so the
        /// source item must have at least nine sub-items.
        /// </summary>
        public void InsertBookList(System.Windows.Forms.ListViewItem item)
        {
            int ItemCnt = booklist.Items.Count;

            bool ExistBook = false;

            for (int i = 0; i < ItemCnt; i++)
            {
                if (booklist.Items[i].SubItems[3].Text == item.SubItems[3].Text)
                {
                    ExistBook = true;
                    break;
                }
            }
            if (ExistBook) return;

            booklist.Items.Add(string.Empty);
            booklist.Items[ItemCnt].SubItems.Add((ItemCnt + 1).ToString());
            booklist.Items[ItemCnt].SubItems.Add(item.SubItems[2].Text);
            booklist.Items[ItemCnt].SubItems.Add(item.SubItems[3].Text);
            booklist.Items[ItemCnt].SubItems.Add(item.SubItems[4].Text);
            booklist.Items[ItemCnt].SubItems.Add(item.SubItems[5].Text);
            booklist.Items[ItemCnt].SubItems.Add(item.SubItems[7].Text);
            booklist.Items[ItemCnt].SubItems.Add(item.SubItems[8].Text);
            
        }
        /// <summary>
        /// Empties every member field. InitValue runs it together with the book fields and both
        /// lists each time the form becomes visible.
        /// </summary>
        private void Init_UserInfo()
        {
            this.txt_usercode.Text = string.Empty;
            this.txt_username.Text = string.Empty;
            this.txt_phone.Text = string.Empty;
            this.txt_lentmax.Text = string.Empty;
            this.txt_userlevel.Text = string.Empty;
            this.txt_userstate.Text = string.Empty;
            this.txt_memo.Text = string.Empty;
            this.txt_address.Text = string.Empty;
        }
        private void Init_BookInfo()
        {
            this.txt_bookcode.Text = string.Empty;
            this.txt_lentDate.Text = string.Empty;
            this.txt_returnDate.Text = string.Empty;
            this.txt_bookName.Text = string.Empty;
            this.txt_author.Text = string.Empty;
            this.txt_location.Text = string.Empty;
            this.txt_bookState.Text = string.Empty;
            this.txt_publish.Text = string.Empty;
            this.txt_category.Text = string.Empty;
            this.txt_attach.Text = string.Empty;
            this.txt_claim.Text = string.Empty;
        }
        private void InitValue()
        {
            Init_UserInfo();
            Init_BookInfo();
            // Clearing both lists also restarts the row numbering at 1 for the next lookup.
            this.userlist.Items.Clear();
            this.booklist.Items.Clear();
        }

        /// <summary>
        /// Builds the single-member query used by every member lookup. Level and state names come
        /// from CODE_SUB, loan and reservation counts from BOOK_LENT and RESERVATION, and limits
        /// from USER_LEVEL. The code is trimmed and its single quotes doubled before it goes into
        /// the literal, and deleted members are excluded.
        /// </summary>
        private string SelectUserQuery(string USERCODE)
        {
            string strQuery = string.Empty;
            // 회원정보 검색
            strQuery = "select USER_CODE, USER_NAME, "; // 회원번호, 회원명
            strQuery += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='000' AND SUB_CODE=A.USER_LEVEL) AS ULEVEL,"; // 회원등급
            strQuery += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='003' AND SUB_CODE=A.USER_STATE) AS USTATE,"; // 회원상태
            strQuery += "USER_LEVEL, USER_STATE, PHONE_NUMBER, ADDRESS, EMAIL,";
            strQuery += "(SELECT RENTAL_DATE FROM USER_LEVEL WHERE CODE_NUMBER=A.USER_LEVEL) AS RENTAL_DATE,"; // 대출 가능일
            strQuery += "(SELECT COUNT(*) FROM BOOK_LENT WHERE DELETE_YN='N' AND USERS=A.USER_CODE) AS RENTAL_COUNT,"; // 대출수            
            strQuery += "(SELECT RENTAL_MAX FROM USER_LEVEL WHERE CODE_NUMBER=A.USER_LEVEL) AS RENTAL_MAX,"; // 대출최대수
            strQuery += "(SELECT COUNT(*) FROM RESERVATION WHERE DELETE_YN='N' AND USER_CODE=A.USER_CODE) AS RESERVE_COUNT,"; // 예약수
            strQuery += "(SELECT RESERVE_MAX FROM USER_LEVEL WHERE CODE_NUMBER=A.USER_LEVEL) AS RESERVE_MAX,"; // 예약최대수
            strQuery += "NOTICE, USER_IMAGE, REG_DATE, DISABLE_DATE from users AS A where A.DELETE_YN='N' AND A.USER_CODE='" + USERCODE.Trim().Replace("'", "''") + "'"; // 회원메모, 이미지, 가입일            
            return strQuery;
        }
        /// <summary>
        /// Builds the loan-record query for one barcode by joining BOOK to BOOK_LENT, with neither
        /// row deleted. Spaces are removed from the stored barcode and from the input, so "AB 123"
        /// and "AB123" match the same record. The result also carries the borrower, the reservation
        /// holder and their name, the extension count and the attachment flags that ReturnBook and
        /// ExtendBook read.
        /// </summary>
        private string SelectBookQuery(string BOOKCODE)
        {
            string strQuery = string.Empty;
            // 도서 정보
            strQuery = "SELECT A.BARCODE, A.BOOKNAME, A.BOOKNUM, A.AUTHOR, A.PUBLISH, A.LOCATION, A.ATTACH, A.CATEGORY,"; // 등록번호, 서명, 저자, 출판사, 소장위치, 딸림
            strQuery += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS BOOKLOCATION,"; // 소장위치            
            strQuery += "A.CLAIM,"; // 청구기호
            
            strQuery += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STAT, B.LENT_DATE, B.RETURN_DATE, B.STATS, B.USERS, B.RESERVE_USER,";
            strQuery += "(SELECT USER_NAME FROM USERS WHERE USER_CODE=B.RESERVE_USER AND DELETE_YN='N') AS RESERVE_NAME, ";
            strQuery += "B.EXTEND_COUNT, ";
            strQuery += "B.ATTACH AS BATTACH, B.ATTACH_USER ";
            strQuery += "FROM BOOK AS A, BOOK_LENT AS B ";
            strQuery += "WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND B.BARCODE=A.BARCODE ";
            strQuery += "AND REPLACE(A.BARCODE,' ','') = '" + BOOKCODE.Trim().Replace(" ", "").Replace("'", "''") + "' ";
            strQuery += "ORDER BY A.BARCODE";
            return strQuery;
        }
        /// <summary>
        /// Lists the loan records whose USERS column holds this member code, oldest loan first.
        /// SelectUser uses it to fill the book list after a member is chosen.
        /// </summary>
        private string SearchLentUser_BookQuery(string USERCODE)
        {
            string strQuery = string.Empty;
            // 대출한 도서 조회            
            strQuery = "SELECT A.BARCODE, A.BOOKNAME, A.BOOKNUM, A.AUTHOR, A.PUBLISH, A.LOCATION, A.ATTACH, A.CATEGORY,"; // 등록번호, 서명, 저자, 출판사, 소장위치, 딸림
            strQuery += "A.CLAIM,";
            strQuery += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STAT, B.LENT_DATE, B.RETURN_DATE, B.STATS ";
            strQuery += "FROM BOOK AS A, BOOK_LENT AS B ";
            strQuery += "WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND B.BARCODE=A.BARCODE ";
            strQuery += "AND B.USERS = '" + USERCODE.Trim().Replace("'", "''") + "'";
            strQuery += "ORDER BY B.LENT_DATE";
            return strQuery;
        }

        /// <summary>
        /// Switches the box to alphanumeric input on every key, so codes are not typed through a
        /// composing input method, and looks the member up when Enter is pressed.
        /// </summary>
        private void txt_usercode_KeyDown_1(object sender, KeyEventArgs e)
        {
            this.txt_usercode.ImeMode = ImeMode.Alpha;
            if (e.KeyCode == Keys.Return)
            {
                SelectUser(this.txt_usercode.Text.Trim(), false);
            }
        }
        /// <summary>
        /// Searches members by partial name when Enter is pressed and replaces the member list with
        /// every match. It fills only the list; choosing a row then loads that member through the
        /// list's click handler.
        /// </summary>
        private void txt_username_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Returns silently when the connection cannot be opened.
                if (!SQLDB.DBOpen()) return;
                DbCommand cmd = SQLDB.GetCmd();
                DbDataReader dbRead;

                // 회원정보 검색
                string strQuery = "select USER_CODE, USER_NAME, "; // 회원번호, 회원명
                strQuery += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='000' AND SUB_CODE=A.USER_LEVEL) AS ULEVEL,"; // 회원등급
                strQuery += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='003' AND SUB_CODE=A.USER_STATE) AS USTATE,"; // 회원상태
                strQuery += "PHONE_NUMBER, ADDRESS, EMAIL,";
                strQuery += "(SELECT RENTAL_DATE FROM USER_LEVEL WHERE CODE_NUMBER=A.USER_LEVEL) AS RENTAL_DATE,"; // 대출 가능일
                strQuery += "(SELECT COUNT(*) FROM BOOK_LENT WHERE DELETE_YN='N' AND USERS=A.USER_CODE) AS RENTAL_COUNT,"; // 대출수            
                strQuery += "(SELECT RENTAL_MAX FROM USER_LEVEL WHERE CODE_NUMBER=A.USER_LEVEL) AS RENTAL_MAX,"; // 대출최대수
                strQuery += "(SELECT COUNT(*) FROM RESERVATION WHERE DELETE_YN='N' AND USER_CODE=A.USER_CODE) AS RESERVE_COUNT,"; // 예약수
                strQuery += "(SELECT RESERVE_MAX FROM USER_LEVEL WHERE CODE_NUMBER=A.USER_LEVEL) AS RESERVE_MAX,"; // 예약최대수
                // Mode 0 puts N before the pattern so the literal is passed as Unicode; the other
                // mode uses a plain literal. Both wrap the trimmed, quote-doubled name in %
                // wildcards.
                if (SQLDB.mode == 0)
                {
                    strQuery += "NOTICE, USER_IMAGE, REG_DATE from users AS A where A.DELETE_YN='N' AND A.USER_NAME LIKE N'%" + this.txt_username.Text.Trim().Replace("'", "''") + "%'"; // 회원메모, 이미지, 가입일            
                }
                else
                {
                    strQuery += "NOTICE, USER_IMAGE, REG_DATE from users AS A where A.DELETE_YN='N' AND A.USER_NAME LIKE '%" + this.txt_username.Text.Trim().Replace("'", "''") + "%'"; // 회원메모, 이미지, 가입일            
                }
                cmd.CommandText = strQuery;
                dbRead = cmd.ExecuteReader();
                // The list is cleared first, so item_idx starts at 0 and each row's number is its
                // position plus one.
                userlist.Items.Clear();
                int item_idx = userlist.Items.Count;
                while (dbRead.Read())
                {
                    userlist.Items.Add(string.Empty);
                    userlist.Items[item_idx].SubItems.Add((item_idx + 1).ToString()); // 순번
                    userlist.Items[item_idx].SubItems.Add(dbRead["USER_CODE"].ToString());
                    userlist.Items[item_idx].SubItems.Add(dbRead["USER_NAME"].ToString());

                    userlist.Items[item_idx].SubItems.Add(dbRead["USTATE"].ToString());
                    userlist.Items[item_idx].SubItems.Add(dbRead["ULEVEL"].ToString());
                    userlist.Items[item_idx].SubItems.Add(dbRead["PHONE_NUMBER"].ToString());
                    item_idx++;
                }
                dbRead.Close();
            }
        }
        /// <summary>
        /// Loads the clicked member by the code in sub-item 2. SelectedItems is empty when a click
        /// lands outside a row, which is why the handler can return early.
        /// </summary>
        private void userlist_Click_1(object sender, EventArgs e)
        {
            if (this.userlist.SelectedItems.Count == 0) return;
            int idx = this.userlist.SelectedItems[0].Index;
            if (idx < 0) return;
            SelectUser(this.userlist.Items[idx].SubItems[2].Text.Trim(), false);
        }
        /// <summary>
        /// Loads one member into the fields and replaces the book list with that member's current
        /// loans. When no member matches it shows a message, puts focus back in the member box and
        /// returns false. On success focus moves to the barcode box for the next scan.
        /// </summary>
        private bool SelectUser(string USERCODE, bool bExLent)
        {
            if (!SQLDB.DBOpen()) return false;
            DbCommand cmd = SQLDB.GetCmd();
            DbDataReader dbRead;

            string strQuery = SelectUserQuery(USERCODE);
            cmd.CommandText = strQuery;
            dbRead = cmd.ExecuteReader();
            // Read is called once and HasRows then picks the found or not-found path, so only the
            // first row is ever used.
            dbRead.Read();

            // The memo is cleared before the check, so a failed lookup also leaves it empty.
            this.txt_memo.Text = string.Empty;
            
            if (dbRead.HasRows)
            {
                this.txt_usercode.Text = dbRead["USER_CODE"].ToString();
                this.txt_username.Text = dbRead["USER_NAME"].ToString();
                this.txt_phone.Text = dbRead["PHONE_NUMBER"].ToString();
                // Shown as current loans over the level's maximum, for example "3/5".
                this.txt_lentmax.Text = dbRead["RENTAL_COUNT"].ToString() + "/" + dbRead["RENTAL_MAX"].ToString();
                this.txt_userlevel.Text = dbRead["ULEVEL"].ToString();

                // A non-empty DISABLE_DATE goes at the top of the memo as a suspension line,
                // followed by the member's notice text.
                if (dbRead["DISABLE_DATE"].ToString().Trim() != "")
                {
                    this.txt_memo.Text += "대출정지일 : " + dbRead["DISABLE_DATE"].ToString().Trim() + " 까지\r\n";
                }
                this.txt_memo.Text += dbRead["NOTICE"].ToString();
                this.txt_userstate.Text = dbRead["USTATE"].ToString();
                this.txt_address.Text = dbRead["ADDRESS"].ToString();

                int iLent = Convert.ToInt32(dbRead["RENTAL_COUNT"].ToString());
                int iMax = Convert.ToInt32(dbRead["RENTAL_MAX"].ToString());
                int iState = Convert.ToInt32(dbRead["USER_STATE"].ToString());
            }
            else
            {
                // The message goes through Invoke, so this path also works when reached from
                // another thread.
                this.Invoke(new Action(() => { MessageBox.Show("해당하는 회원이 없습니다."); }));
                this.txt_usercode.Focus();
                dbRead.Close();
                return false;
            }
            dbRead.Close();

            //대출 도서 목록 검색
            strQuery = SearchLentUser_BookQuery(this.txt_usercode.Text.Trim());
            cmd.CommandText = strQuery;
            dbRead = cmd.ExecuteReader();
            booklist.Items.Clear();
            int item_idx = 0;
            while (dbRead.Read())
            {
                // Taking the index from Items.Count on each pass keeps the row number in step with
                // the rows already added.
                item_idx = booklist.Items.Count;
                string Bookname = string.Empty;
                Bookname = dbRead["BOOKNAME"].ToString().Trim();
                // A non-empty BOOKNUM is added after a dot, so the title "Guide" with number 2
                // shows as "Guide.2".
                if (dbRead["BOOKNUM"].ToString().Trim() != string.Empty)
                {
                    Bookname += "." + dbRead["BOOKNUM"].ToString().Trim();
                }
                booklist.Items.Add(string.Empty);
                booklist.Items[item_idx].SubItems.Add((item_idx + 1).ToString());
                booklist.Items[item_idx].SubItems.Add(dbRead["STAT"].ToString()); //도서상태(대출 가능)
                booklist.Items[item_idx].SubItems.Add(dbRead["BARCODE"].ToString());
                booklist.Items[item_idx].SubItems.Add(Bookname);//서명                
                booklist.Items[item_idx].SubItems.Add(dbRead["AUTHOR"].ToString());//저자
                // A date longer than 9 characters is cut to its first 10, the yyyy-MM-dd part of a
                // stored date-time. Shorter or empty values show as blank.
                if (dbRead["LENT_DATE"].ToString().Length > 9)
                {
                    booklist.Items[item_idx].SubItems.Add(dbRead["LENT_DATE"].ToString().Substring(0, 10));
                }                
                else
                {
                    booklist.Items[item_idx].SubItems.Add("");                    
                }
                if (dbRead["RETURN_DATE"].ToString().Length > 9)
                {
                    booklist.Items[item_idx].SubItems.Add(dbRead["RETURN_DATE"].ToString().Substring(0, 10));
                }                
                else
                {
                    booklist.Items[item_idx].SubItems.Add("");                    
                }
            }
            dbRead.Close();
            // Leaves the cursor in the barcode box so the member's books can be scanned straight
            // away.
            this.txt_bookcode.Focus();
            return true;
        }
        /// <summary>
        /// When Enter is pressed, a non-empty barcode is first resolved by SelectBook, which also
        /// loads the borrower, and only then returned. One scan therefore completes a return.
        /// </summary>
        private void txt_bookcode_KeyDown(object sender, KeyEventArgs e)
        {
            this.txt_bookcode.ImeMode = ImeMode.Alpha;
            if(e.KeyCode == Keys.Return)
            {
                if (this.txt_bookcode.Text.Trim() == "")
                {
                    MessageBox.Show("도서 등록번호를 입력해주세요");
                    return;
                }
                // ReturnBook runs only when SelectBook succeeded, because it reads the due date
                // and borrower that SelectBook placed in the form.
                if (SelectBook(this.txt_bookcode.Text.Trim(), false))
                {
                    ReturnBook(this.txt_bookcode.Text.Trim());
                }
            }
        }
        /// <summary>
        /// Searches loan records by partial title when Enter is pressed and replaces the book list
        /// with the matches. Spaces are stripped from both the stored title and the input before
        /// the LIKE match.
        /// </summary>
        private void txt_bookName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (!SQLDB.DBOpen()) return;
                DbCommand cmd = SQLDB.GetCmd();
                DbDataReader dbRead;

                string strQuery = string.Empty;
                // 도서 정보
                strQuery = "SELECT A.BARCODE, A.BOOKNAME, A.BOOKNUM, A.AUTHOR, A.PUBLISH, A.LOCATION, A.ATTACH, A.CATEGORY,"; // 등록번호, 서명, 저자, 출판사, 소장위치, 딸림            
                // The call number is built from five BOOK columns joined by underscores. Mode 0
                // uses + and the other mode uses ||, since the two database modes join strings
                // differently.
                if (SQLDB.mode == 0) strQuery += "(A.EX_CATE + '_' + A.CATEGORY + '_' + A.AUTHOR_CODE + '_' + A.CLAIMNUM + '_' + A.COPYNUM) AS CLAIM,"; // 청구기호
                else strQuery += "(A.EX_CATE || '_' || A.CATEGORY || '_' || A.AUTHOR_CODE || '_' || A.CLAIMNUM || '_' || A.COPYNUM) AS CLAIM,";

                strQuery += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STAT, B.LENT_DATE, B.RETURN_DATE ";
                strQuery += "FROM BOOK AS A, BOOK_LENT AS B ";
                strQuery += "WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND B.BARCODE=A.BARCODE AND B.DELETE_YN='N' ";
                if (SQLDB.mode == 0)
                {
                    strQuery += " AND REPLACE(A.BOOKNAME,' ','') like N'%" + this.txt_bookName.Text.Trim().Replace(" ", "").Replace("'", "''") + "%' ";
                }
                else
                {
                    strQuery += " AND REPLACE(A.BOOKNAME,' ','') like '%" + this.txt_bookName.Text.Trim().Replace(" ", "").Replace("'", "''") + "%' ";
                }
                strQuery += "ORDER BY A.BARCODE";
                cmd.CommandText = strQuery;
                dbRead = cmd.ExecuteReader();
                // Rows are numbered from 1 in the order the query returns them, sorted by barcode.
                booklist.Items.Clear();
                int nItemIdx = 0;
                string Bookname = string.Empty;
                while (dbRead.Read())
                {
                    nItemIdx = booklist.Items.Count;
                    Bookname = dbRead["BOOKNAME"].ToString().Trim();
                    if (dbRead["BOOKNUM"].ToString().Trim() != string.Empty)
                    {
                        Bookname += "." + dbRead["BOOKNUM"].ToString().Trim();
                    }
                    booklist.Items.Add(string.Empty);
                    booklist.Items[nItemIdx].SubItems.Add((nItemIdx + 1).ToString());
                    booklist.Items[nItemIdx].SubItems.Add(dbRead["STAT"].ToString()); //도서상태(대출 가능)
                    booklist.Items[nItemIdx].SubItems.Add(dbRead["BARCODE"].ToString());
                    booklist.Items[nItemIdx].SubItems.Add(Bookname);//서명                
                    booklist.Items[nItemIdx].SubItems.Add(dbRead["AUTHOR"].ToString());//저자
                    if (dbRead["LENT_DATE"].ToString().Length > 9)
                    {
                        booklist.Items[nItemIdx].SubItems.Add(dbRead["LENT_DATE"].ToString().Substring(0, 10));
                    }
                    
                    else
                    {
                        booklist.Items[nItemIdx].SubItems.Add("");
                    }
                    if (dbRead["RETURN_DATE"].ToString().Length > 9)
                    {
                        booklist.Items[nItemIdx].SubItems.Add(dbRead["RETURN_DATE"].ToString().Substring(0, 10));
                    }
                    
                    else
                    {
                        booklist.Items[nItemIdx].SubItems.Add("");
                    }
                }
                dbRead.Close();
            }
        }
        /// <summary>
        /// Clicking a book row only loads the book and its borrower. Unlike Enter in the barcode
        /// box, it does not return the book.
        /// </summary>
        private void booklist_Click(object sender, EventArgs e)
        {
            if (this.booklist.SelectedItems.Count == 0) return;
            int idx = this.booklist.SelectedItems[0].Index;
            if (idx < 0) return;
            SelectBook(this.booklist.Items[idx].SubItems[3].Text.Trim(), false);
        }
        /// <summary>
        /// Button version of Enter in the barcode box. An empty box gets a message, and focus
        /// returns to it with its text selected. Otherwise the book is resolved and returned.
        /// </summary>
        private void btn_return_Click(object sender, EventArgs e)
        {
            if (this.txt_bookcode.Text.Trim() == "")
            {
                MessageBox.Show("도서 등록번호를 입력해주세요");
                this.txt_bookcode.Focus();
                this.txt_bookcode.SelectAll();
                return;
            }
            if (SelectBook(this.txt_bookcode.Text.Trim(), false))
            {
                ReturnBook(this.txt_bookcode.Text.Trim());
            }
        }
        /// <summary>
        /// Resolves a barcode to its loan record, fills the book fields and loads a member into the
        /// member fields, adding that member to the member list if absent. When bCheck is true the
        /// member comes from the member box; otherwise it comes from the record's borrower. On
        /// success txt_bookcode, txt_returnDate and txt_usercode hold the stored barcode, the due
        /// date and the borrower that ReturnBook and ExtendBook read later.
        /// </summary>
        private bool SelectBook(string BOOKCODE, bool bCheck)
        {
            // Returns false without a message when the connection cannot be opened.
            if (!SQLDB.DBOpen()) return false;
            DbCommand cmd = SQLDB.GetCmd();
            DbDataReader dbRead;
            string strQuery = string.Empty;

            // 도서코드가 올바르게 들어있는지 체크
            BOOKCODE = BOOKCODE.Trim();
            
            strQuery = SelectBookQuery(BOOKCODE);
            cmd.CommandText = strQuery;
            dbRead = cmd.ExecuteReader();
            dbRead.Read();

            // With no exact match, the input is treated as a prefix plus a number and retried with
            // the number zero-padded to each barcode length found in the database. Example:
            // "EM12", with a prefix length of 2 and stored EM barcodes 7 and 9 long, tries
            // "EM00012" and then "EM0000012". "EM0012" becomes 12 and is padded the same way.
            if (!dbRead.HasRows)
            {
                dbRead.Close();

                // The result of CheckBookCode.CheckCode is used as the length of the leading part
                // that is kept unchanged. Everything after it must parse as a 64-bit integer, or
                // the lookup ends with a not-found message.
                int flag_length = CheckBookCode.CheckCode(BOOKCODE);
                List<int> code_length = new List<int>();
                string strFixed = string.Empty; // 길이를 구할때 사용표준코드로 고정시켜준다.
                strFixed = BOOKCODE.Substring(0, flag_length);
                long intCode = 0;
                try {
                    intCode = Convert.ToInt64(BOOKCODE.Substring(flag_length, BOOKCODE.Length - flag_length));
                }
                catch {
                    this.Invoke(new Action(() => { MessageBox.Show("해당하는 도서가 없습니다."); }));
                    return false;
                }


                if (SQLDB.mode == 0)
                {
                    strQuery = "SELECT DISTINCT(LEN(BARCODE)) AS CODE_LEN FROM BOOK ";
                }
                else
                {
                    strQuery = "SELECT DISTINCT(LENGTH(BARCODE)) AS CODE_LEN FROM BOOK ";
                }
                
                // With a prefix, only barcodes that start with its uppercase form count toward the
                // lengths; with a zero-length prefix all barcodes count. LEN and LENGTH are the
                // string-length functions of the two modes.
                if (flag_length > 0)
                {
                    strQuery += " WHERE BARCODE LIKE '" + strFixed.ToUpper().Replace("'", "''") + "%' ORDER BY CODE_LEN";
                }
                else
                {
                    strQuery += " ORDER BY CODE_LEN";
                }

                cmd.CommandText = strQuery;
                dbRead = cmd.ExecuteReader();
                while (dbRead.Read())
                {
                    // Subtracting the prefix length turns each stored length into the number of
                    // digits to pad to.
                    code_length.Add(Convert.ToInt32(dbRead[0].ToString()) - strFixed.Length);
                }
                dbRead.Close();

                // An empty length list means no barcode can match, so the lookup ends here.
                if (code_length.Count <= 0)
                {
                    this.Invoke(new Action(() => { MessageBox.Show("해당하는 도서가 없습니다."); }));
                    return false;
                }

                bool bExistBook = false;
                for (int i = 0; i < code_length.Count; i++)
                {
                    int c_length = intCode.ToString().Length;
                    string strZero = string.Empty;
                    // Zeros are added only when the target width is at least the number's digit
                    // count.
                    if (code_length[i] >= c_length)
                    {
                        for (int j = 0; j < code_length[i] - c_length; j++)
                        {
                            strZero += "0";
                        }
                        strZero += intCode.ToString();
                    }
                    // Each candidate goes through the same space-stripping query as the first
                    // attempt.
                    strQuery = SelectBookQuery(strFixed + strZero);
                    cmd.CommandText = strQuery;
                    dbRead = cmd.ExecuteReader();
                    dbRead.Read();
                    // On a match the loop breaks with the reader still open on the found row. The
                    // code after the fallback then reads that row exactly as it would an exact
                    // hit.
                    if (dbRead.HasRows)
                    {
                        bExistBook = true;
                        BOOKCODE = strFixed + strZero;
                        break;
                    }
                    dbRead.Close();
                }
                if (!bExistBook)
                {
                    this.Invoke(new Action(() => { MessageBox.Show("해당하는 도서가 없습니다."); }));
                    return false;
                }
            }

            // Shows the stored barcode, so a padded or space-stripped match replaces what was
            // typed.
            this.txt_bookcode.Text = dbRead["BARCODE"].ToString();
            if (dbRead["LENT_DATE"].ToString().Length > 9)
            {
                this.txt_lentDate.Text = dbRead["LENT_DATE"].ToString().Substring(0, 10);
            }            
            else
            {
                this.txt_lentDate.Text = "";                
            }
            if (dbRead["RETURN_DATE"].ToString().Length > 9)
            {
                this.txt_returnDate.Text = dbRead["RETURN_DATE"].ToString().Substring(0, 10);
            }            
            else
            {
                this.txt_returnDate.Text = "";
            }

            string Bookname = dbRead["BOOKNAME"].ToString().Trim();
            if (dbRead["BOOKNUM"].ToString().Trim() != string.Empty)
            {
                Bookname += "." + dbRead["BOOKNUM"].ToString().Trim();
            }

            this.txt_bookName.Text = Bookname;
            this.txt_author.Text = dbRead["AUTHOR"].ToString();
            // Uses the location name from CODE_SUB rather than the raw LOCATION code.
            this.txt_location.Text = dbRead["BOOKLOCATION"].ToString();            
            this.txt_bookState.Text = dbRead["STAT"].ToString();
            this.txt_publish.Text = dbRead["PUBLISH"].ToString();            
            this.txt_category.Text = dbRead["CATEGORY"].ToString();
            this.txt_attach.Text = dbRead["ATTACH"].ToString();
            this.txt_claim.Text = dbRead["CLAIM"].ToString();

            // 회원정보
            if (bCheck)
            {
                strQuery = SelectUserQuery(this.txt_usercode.Text.Trim());                
            }
            else
            {
                strQuery = SelectUserQuery(dbRead["USERS"].ToString());
            }

            // The reader is closed only after the member query has been built, because the
            // borrower branch above reads USERS from this row.
            dbRead.Close();

            cmd.CommandText = strQuery;
            dbRead = cmd.ExecuteReader();
            
            // Adds the member to the list if the code is absent and always fills the member
            // fields. With an empty borrower no row comes back unless some member has an empty
            // code, so the fields keep the member they showed before.
            int list_idx = userlist.Items.Count;
            while (dbRead.Read())
            {
                bool bExist = false;
                for (int i = 0; i < userlist.Items.Count; i++)
                {
                    // Compares against the trimmed code in sub-item 2, the same column
                    // InsertUserList checks.
                    if (userlist.Items[i].SubItems[2].Text.Trim() == dbRead["USER_CODE"].ToString())
                    {
                        bExist = true;
                        break;
                    }
                }
                
                if (!bExist)
                {
                    userlist.Items.Add(string.Empty);
                    userlist.Items[list_idx].SubItems.Add((list_idx + 1).ToString());
                    userlist.Items[list_idx].SubItems.Add(dbRead["USER_CODE"].ToString());
                    userlist.Items[list_idx].SubItems.Add(dbRead["USER_NAME"].ToString());

                    userlist.Items[list_idx].SubItems.Add(dbRead["USTATE"].ToString());
                    userlist.Items[list_idx].SubItems.Add(dbRead["ULEVEL"].ToString());
                    userlist.Items[list_idx].SubItems.Add(dbRead["PHONE_NUMBER"].ToString());
                    list_idx++;
                }

                this.txt_usercode.Text = dbRead["USER_CODE"].ToString();
                this.txt_username.Text = dbRead["USER_NAME"].ToString();
                this.txt_phone.Text = dbRead["PHONE_NUMBER"].ToString();
                this.txt_lentmax.Text = dbRead["RENTAL_COUNT"].ToString() + "/" + dbRead["RENTAL_MAX"].ToString();
                this.txt_userlevel.Text = dbRead["ULEVEL"].ToString();
                this.txt_memo.Text = dbRead["NOTICE"].ToString();
                this.txt_userstate.Text = dbRead["USTATE"].ToString();
                
            }
            dbRead.Close();
            
            return true;
        }
        /// <summary>
        /// Completes the return of a book whose details and borrower SelectBook has already put in
        /// the form. It resolves the barcode again, rejects a book that is not on loan, applies the
        /// overdue policy to the member and frees or reserves the loan record. It then logs
        /// RENTAL_HISTORY, offers to return an attachment, logs BANKBOOK_HISTORY when that is
        /// enabled, refreshes the form and shows a confirmation dialog. It returns false on a
        /// lookup failure, a rejected state, a declined prompt or a failed write.
        /// </summary>
        private bool ReturnBook(string BOOKCODE)
        {
            if (!SQLDB.DBOpen()) return false;
            DbCommand cmd = SQLDB.GetCmd();
            DbDataReader dbRead;
            string strQuery = string.Empty;

            strQuery = SelectBookQuery(BOOKCODE);
            cmd.CommandText = strQuery;
            dbRead = cmd.ExecuteReader();
            dbRead.Read();

            // Same prefix-and-padding fallback as in SelectBook, so a barcode that SelectBook
            // accepted resolves to the same record here. On success the reader is left on the
            // matched row and BOOKCODE holds the stored form.
            if (!dbRead.HasRows)
            {
                dbRead.Close();
                int flag_length = CheckBookCode.CheckCode(BOOKCODE);
                List<int> code_length = new List<int>();
                string strFixed = string.Empty; // 길이를 구할때 사용표준코드로 고정시켜준다.
                strFixed = BOOKCODE.Substring(0, flag_length);
                long intCode = 0;
                try
                {
                    intCode = Convert.ToInt64(BOOKCODE.Substring(flag_length, BOOKCODE.Length - flag_length));
                }
                catch
                {
                    this.Invoke(new Action(() => { MessageBox.Show("해당하는 도서가 없습니다."); }));
                    return false;
                }

                if (flag_length > 0)
                {
                    if (SQLDB.mode == 0) strQuery = "SELECT DISTINCT(LEN(BARCODE)) AS CODE_LEN FROM BOOK WHERE BARCODE LIKE '" + strFixed.ToUpper().Replace("'", "''") + "%' ORDER BY CODE_LEN";
                    else strQuery = "SELECT DISTINCT(LENGTH(BARCODE)) AS CODE_LEN FROM BOOK WHERE BARCODE LIKE '" + strFixed.ToUpper().Replace("'", "''") + "%' ORDER BY CODE_LEN";
                }
                else
                {
                    if (SQLDB.mode == 0) strQuery = "SELECT DISTINCT(LEN(BARCODE)) AS CODE_LEN FROM BOOK ORDER BY CODE_LEN";
                    else strQuery = "SELECT DISTINCT(LENGTH(BARCODE)) AS CODE_LEN FROM BOOK ORDER BY CODE_LEN";
                }
                cmd.CommandText = strQuery;
                dbRead = cmd.ExecuteReader();
                while (dbRead.Read())
                {
                    code_length.Add(Convert.ToInt32(dbRead[0].ToString()) - strFixed.Length);
                }
                dbRead.Close();

                if (code_length.Count <= 0)
                {
                    this.Invoke(new Action(() => { MessageBox.Show("해당하는 도서가 없습니다."); }));
                    return false;
                }

                bool bExistBook = false;
                for (int i = 0; i < code_length.Count; i++)
                {
                    int c_length = intCode.ToString().Length;
                    string strZero = string.Empty;
                    if (code_length[i] >= c_length)
                    {
                        for (int j = 0; j < code_length[i] - c_length; j++)
                        {
                            strZero += "0";
                        }
                        strZero += intCode.ToString();
                    }
                    strQuery = SelectBookQuery(strFixed + strZero);
                    cmd.CommandText = strQuery;
                    dbRead = cmd.ExecuteReader();
                    dbRead.Read();
                    if (dbRead.HasRows)
                    {
                        bExistBook = true;
                        BOOKCODE = strFixed + strZero;
                        break;
                    }
                    dbRead.Close();
                }
                if (!bExistBook)
                {
                    this.Invoke(new Action(() => { MessageBox.Show("해당하는 도서가 없습니다."); }));
                    return false;
                }
            }
            // STATS must hold an integer, or Convert.ToInt32 throws before any change is made.
            int BookState = Convert.ToInt32(dbRead["STATS"].ToString());
            string UserCode = dbRead["USERS"].ToString().Trim();
            string AttachYN = dbRead["BATTACH"].ToString().Trim();
            string AttachUSER = dbRead["ATTACH_USER"].ToString().Trim();
            // States 1 and 3 always go on. Any other state goes on only if the record still names
            // a borrower; otherwise the book is reported as not on loan.
            switch (BookState)
            {
                case 1:
                case 3:
                    break;
                default:
                    if (UserCode == "")
                    {
                        this.Invoke(new Action(() => { MessageBox.Show("대출중인 도서가 아닙니다."); }));
                        dbRead.Close();
                        return false;
                    }
                    break;
            }

            string ReserveUser = string.Empty;
            string ReserveName = string.Empty;
            if (dbRead["RESERVE_USER"].ToString() != null)
            {
                ReserveUser = dbRead["RESERVE_USER"].ToString().Trim();
                ReserveName = dbRead["RESERVE_NAME"].ToString().Trim();
            }

            // Everything needed later was copied out above, because the shared command runs
            // several more readers before the record is read again.
            dbRead.Close();

            bool IsUserInfoView = true;

            //대출일과 반납일이 다를 경우 반납일에 따라 지연도서 처리(연체상태)
            string strReturnDate = this.txt_returnDate.Text.Trim();
            // The due date comes from txt_returnDate as SelectBook left it. Today is taken at
            // midnight so both sides compare as whole days.
            DateTime dtNow = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

            // An empty due date skips all overdue handling. A non-empty one must follow the
            // yyyy-MM-dd layout, because year, month and day are cut from positions 0, 5 and 8.
            if (strReturnDate != "")
            {
                DateTime dtReturn = new DateTime(Convert.ToInt32(strReturnDate.Substring(0, 4)), Convert.ToInt32(strReturnDate.Substring(5, 2)), Convert.ToInt32(strReturnDate.Substring(8, 2)));

                int delay = 0;

                // The lending options are read whenever a due date is present, even if the book is
                // not late. Only the first row of LENT_OPTION is used.
                strQuery = "SELECT DELAY, DELAYDATE, DELAY_CHARGE, DELAY_MAX, DISABLE_CHK FROM LENT_OPTION";
                cmd.CommandText = strQuery;
                dbRead = cmd.ExecuteReader();
                dbRead.Read();
                int iUser_DLAY = Convert.ToInt32(dbRead["DELAY"].ToString()); //1:대출정지, 2:연체료부담, 0:제재없음                
                int iUser_DLAYDATE = Convert.ToInt32(dbRead["DELAYDATE"].ToString());//0:미적용, 1:적용
                int iDELAY_CHARGE = Convert.ToInt32(dbRead["DELAY_CHARGE"].ToString());
                int iDELAY_MAX = Convert.ToInt32(dbRead["DELAY_MAX"].ToString());
                // DISABLE_CHK is stored as an integer; zero means false and any other value true.
                bool bDISABLE_CHK = Convert.ToBoolean(Convert.ToInt32(dbRead["DISABLE_CHK"].ToString()));
                dbRead.Close();


                // Only a due date strictly before today counts as late, so a return on the due
                // date itself changes nothing.
                if (dtReturn < dtNow)//지연된 도서가 있는 경우
                {
                    TimeSpan span = dtNow - dtReturn;
                    delay = span.Days - 1; // 오늘 요일이 포함되지 않도록 *2018.09.05

                    // Example: a book due five days ago gives span.Days 5 and delay 4, so a new
                    // suspension would end four days from today.
                    DateTime dtDisableDate = dtNow.AddDays(delay);
                    int iCharge = 0;
                    int userState = 0;
                    string strDisableDate = string.Empty;
                    // The borrower is taken from the member box, which SelectBook filled from this
                    // record.
                    strQuery = "SELECT DISABLE_DATE, DELAY_CHARGE FROM USERS WHERE DELETE_YN='N' AND USER_CODE='" + this.txt_usercode.Text.Trim().Replace("'", "''") + "'";
                    cmd.CommandText = strQuery;
                    dbRead = cmd.ExecuteReader();
                    string strDate = "";

                    // When the borrower exists, their current suspension date and accumulated
                    // charge are read and one of the three policies is applied. An empty charge
                    // counts as 0.
                    if (dbRead.HasRows)
                    {
                        dbRead.Read();
                        strDate = dbRead[0].ToString();
                        if (dbRead[1].ToString().Trim() == "")
                            iCharge = 0;
                        else
                            iCharge = Convert.ToInt32(dbRead[1].ToString());
                        dbRead.Close();

                        if (iUser_DLAY == 1)//대출정지
                        {
                            DateTime dtDate = new DateTime();
                            // With no suspension on record, the new end date is simply today plus
                            // delay.
                            if (strDate.Trim() == "")//미설정인 경우
                            {
                                dtDate = dtDisableDate;
                            }
                            else
                            {
                                // The stored suspension date must also follow the yyyy-MM-dd
                                // layout.
                                dtDate = new DateTime(Convert.ToInt32(strDate.Substring(0, 4)), Convert.ToInt32(strDate.Substring(5, 2)), Convert.ToInt32(strDate.Substring(8, 2)));
                                // DELAYDATE 0 keeps the later of the existing and the new end
                                // date; 1 adds the delay onto the existing end date. Example: an
                                // existing end three days ahead with delay 4 gives today plus 4
                                // under 0 and today plus 7 under 1.
                                if (iUser_DLAYDATE == 0)
                                {
                                    if (dtDate < dtDisableDate)
                                    {
                                        dtDate = dtDisableDate;
                                    }
                                }
                                else//현재대출일 부터 다시 계산
                                {
                                    dtDate = dtDate.AddDays(delay);
                                }
                            }
                            // Only this policy fills strDisableDate. The other policies leave it
                            // empty, and the update below writes it in every case.
                            strDisableDate = dtDate.ToString("yyyy-MM-dd");
                            userState = 2; // 대출정지
                            this.Invoke(new Action(() => { MessageBox.Show("연체된 도서입니다.\r\n해당 회원은 다음 기간까지 대출정지됩니다.\r\n대출정지기간 : " + strDisableDate.Trim() + "까지"); }));
                        }
                        else if (iUser_DLAY == 2)//연체료부담
                        {
                            // The charge counts the return day too, so delay goes back to the full
                            // number of days late. Example: five days late at 100 per day adds 500
                            // to the existing charge, but with DELAY_MAX 300 and nothing owed the
                            // total becomes 300.
                            delay = delay + 1;
                            if (iCharge + (delay * iDELAY_CHARGE) <= iDELAY_MAX)//기존 연체료에 오늘 지연된 연체료를 더함
                            {
                                iCharge = iCharge + (delay * iDELAY_CHARGE);
                            }
                            else
                            {
                                iCharge = iDELAY_MAX;
                            }
                            // DISABLE_CHK decides whether an unpaid charge also suspends lending.
                            // The message shows this return's uncapped charge next to the capped
                            // total.
                            if (bDISABLE_CHK)//연체료 납부시까지 대출정지
                            {
                                userState = 2; // 대출정지
                                this.Invoke(new Action(() => { MessageBox.Show("연체된 도서입니다.\r\n연체금 납부시까지 대출정지됩니다.\r\n연체금 : " + (delay * iDELAY_CHARGE).ToString() + " 원" + "\r\n 총 연체금액 : " + iCharge.ToString() + " 원"); }));
                            }
                            else// 연체료 납부시까지 대출가능
                            {
                                userState = 0; // 정상
                                this.Invoke(new Action(() => { MessageBox.Show("연체된 도서입니다.\r\n연체금 : " + (delay * iDELAY_CHARGE).ToString() + " 원" + "\r\n 총 연체금액 : " + iCharge.ToString() + " 원"); }));
                            }
                        }
                        else if (iUser_DLAY == 0) //제재없음
                        {
                            // With no penalty, the member gets state 1 only if another of their
                            // loans, besides this barcode, is still in state 3; otherwise the
                            // state is 0.
                            strQuery = "SELECT COUNT(*) FROM BOOK_LENT WHERE DELETE_YN='N' AND USERS='" + this.txt_usercode.Text.Trim().ToUpper().Replace("'", "''") + "' AND STATS='3' AND BARCODE !='" + BOOKCODE.Replace("'", "''") + "'";
                            cmd.CommandText = strQuery;
                            dbRead = cmd.ExecuteReader();
                            dbRead.Read();
                            bool bExistLent = false;
                            if (dbRead.HasRows)
                            {
                                try
                                {
                                    // A count that does not parse is treated as no other late
                                    // loan.
                                    if (Convert.ToInt32(dbRead[0].ToString()) > 0)
                                    {
                                        bExistLent = true;
                                    }
                                }
                                catch
                                {
                                    bExistLent = false;
                                }
                            }
                            dbRead.Close();
                            //대출정지인 다른 도서가 없음
                            if (!bExistLent)
                            {
                                userState = 0; // 정상
                            }
                            else
                            {
                                userState = 1;
                            }
                        }
                    }
                    else
                    {
                        // When the member row is missing, the operator can stop here or go on
                        // without the member refresh later. Charge and state stay 0 and no
                        // suspension date is set.
                        dbRead.Close();
                        if (MessageBox.Show("대출한 회원의 정보가 조회되지 않습니다.\r\n반납처리를 계속하시겠습니까?", "회원정보 오류", MessageBoxButtons.YesNo) == DialogResult.No)
                            return false;
                        else
                            IsUserInfoView = false;
                    }

                    // Counts the member's loans in state 3, including this book, which has not
                    // been freed yet; subtracting one leaves the others. Any other late loan
                    // forces state 1 whatever the policy chose. Example: three late loans give
                    // overlap 2.
                    strQuery = "select count(*) from book_lent where delete_yn='N' and stats=3 and users='" + this.txt_usercode.Text.Trim().Replace("'", "''") + "'";
                    cmd.CommandText = strQuery;
                    dbRead = cmd.ExecuteReader();
                    dbRead.Read();
                    int overlap = Convert.ToInt32(dbRead[0].ToString()) - 1;
                    dbRead.Close();
                    if (overlap > 0)//지연도서가 1권 이상임
                    {
                        userState = 1;
                    }

                    // Writes the state, suspension date and charge for the member in the member
                    // box; for an unknown member no row changes. A failed write ends the return
                    // before the loan record is touched.
                    strQuery = "UPDATE USERS SET USER_STATE=" +
                        userState.ToString() + ", DISABLE_DATE='" + strDisableDate.Trim() + "', DELAY_CHARGE=" + iCharge.ToString() + " WHERE USER_CODE='" + this.txt_usercode.Text.Trim().Replace("'", "''") +
                        "' AND DELETE_YN='N'";
                    cmd.CommandText = strQuery;
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (DbException ex)
                    {
                        MessageBox.Show(ex.Message);
                        return false;
                    }
                }
            }
            // A pending reservation moves the record to state 2 with today's date as its
            // reservation date; otherwise the record returns to state 0. In both cases the
            // borrower, the dates and the extension count are cleared.
            if (ReserveUser != "")
            {
                strQuery = "UPDATE BOOK_LENT SET STATS=2, USERS='', LENT_DATE='', RETURN_DATE='', RESERVE_DATE='" + dtNow.ToString("yyyy-MM-dd") + "', EXTEND_COUNT=0 WHERE BARCODE=@BARCODE";
            }
            else
            {
                strQuery = "UPDATE BOOK_LENT SET STATS=0, USERS='', LENT_DATE='', RETURN_DATE='', EXTEND_COUNT=0 WHERE BARCODE=@BARCODE";
            }
            // @BARCODE stays on the shared command and is reused by the history insert below, so
            // it must be added before that insert.
            SQLDB.AddParameter("@BARCODE", 0);
            cmd.Parameters["@BARCODE"].Value = BOOKCODE;
            cmd.CommandText = strQuery;
            try
            {
                // A failed update ends the return with the member already updated and no history
                // row written.
                cmd.ExecuteNonQuery();
            }
            catch (DbException ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }

            // The next history number is the current maximum plus one. An empty table gives an
            // empty MAX, so numbering starts at 1.
            int hno = 1;
            strQuery = "SELECT MAX(SEQ) FROM RENTAL_HISTORY";
            cmd.CommandText = strQuery;
            dbRead = cmd.ExecuteReader();
            dbRead.Read();
            if (dbRead[0].ToString().Trim() == "")
            {
                hno = 1;
            }
            else
            {
                hno = Convert.ToInt32(dbRead[0].ToString()) + 1;
            }
            dbRead.Close();

            // Adds the remaining history parameters next to @BARCODE. BOOK_STATE is written as 0
            // and the timestamp as text.
            SQLDB.AddParameter("@SEQ", 1);
            SQLDB.AddParameter("@STATS", 1);
            SQLDB.AddParameter("@USERS", 0);
            SQLDB.AddParameter("@REG_DATE", 0);
            cmd.Parameters["@SEQ"].Value = hno;
            cmd.Parameters["@STATS"].Value = 0;
            // Logs the borrower shown in the member box, even when the operator chose to continue
            // without a member row.
            cmd.Parameters["@USERS"].Value = this.txt_usercode.Text.Trim();
            cmd.Parameters["@REG_DATE"].Value = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            strQuery = "INSERT INTO RENTAL_HISTORY (SEQ,BOOK_CODE, BOOK_STATE, USER_CODE, REG_DATE) VALUES ";
            strQuery += "(@SEQ,@BARCODE,@STATS,@USERS, @REG_DATE)";
            cmd.CommandText = strQuery;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (DbException ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }

            // Refreshes the member fields so the loan count reflects this return. It is skipped
            // when the book had no borrower or the operator continued without a member row.
            if (UserCode != "" & IsUserInfoView)
            {
                
                // The code is uppercased for this lookup only; the other queries in this method
                // use it as shown.
                strQuery = SelectUserQuery(this.txt_usercode.Text.Trim().ToUpper());
                cmd.CommandText = strQuery;
                dbRead = cmd.ExecuteReader();
                dbRead.Read();

                if (dbRead.HasRows)
                {
                    this.txt_usercode.Text = dbRead["USER_CODE"].ToString();
                    this.txt_username.Text = dbRead["USER_NAME"].ToString();
                    this.txt_phone.Text = dbRead["PHONE_NUMBER"].ToString();
                    this.txt_lentmax.Text = dbRead["RENTAL_COUNT"].ToString() + "/" + dbRead["RENTAL_MAX"].ToString();
                    this.txt_userlevel.Text = dbRead["ULEVEL"].ToString();
                    this.txt_memo.Text = dbRead["NOTICE"].ToString();
                    this.txt_userstate.Text = dbRead["USTATE"].ToString();
                }
                else
                {
                    this.Invoke(new Action(() => { MessageBox.Show("해당하는 회원이 없습니다."); }));
                    this.txt_usercode.Focus();
                    dbRead.Close();
                    return false;
                }
                dbRead.Close();
            }
            // The attachment prompt appears only when the option is on, the record marks an
            // attachment as lent, and it was lent to the same borrower.
            cmd.CommandText = "select attach from lent_option";
            dbRead = cmd.ExecuteReader();
            dbRead.Read();
            int iattach = Convert.ToInt32(dbRead[0].ToString());
            dbRead.Close();
            if (iattach != 0 && AttachYN == "Y" && AttachUSER == UserCode)
            {
                DialogResult result = MessageBox.Show(String.Format(
                                "딸림자료가 함께 대출되었습니다.\r\n딸림자료도 반납하시겠습니까?\r\n"),
                                "딸림자료 반납",
                                MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    // Starts these two statements from an empty parameter set, with @BARCODE added
                    // again first.
                    cmd.Parameters.Clear();
                    SQLDB.AddParameter("@BARCODE", 0);
                    cmd.Parameters["@BARCODE"].Value = BOOKCODE;
                    strQuery = "UPDATE BOOK_LENT SET ATTACH='N', ATTACH_USER='' WHERE DELETE_YN='N' AND BARCODE=@BARCODE";
                    cmd.CommandText = strQuery;
                    // Failures in the attachment steps are shown but do not stop the return, which
                    // is already recorded.
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (DbException ex)
                    {
                        MessageBox.Show(ex.Message);
                    }

                    // The attachment log number is MAX(seq) plus one, or 1 when the table is empty
                    // or the maximum does not parse.
                    int logno = 0;
                    strQuery = "select max(seq) from attach_history";
                    cmd.CommandText = strQuery;
                    dbRead = cmd.ExecuteReader();
                    dbRead.Read();
                    if (dbRead.HasRows)
                    {
                        try
                        {
                            logno = Convert.ToInt32(dbRead[0].ToString()) + 1;
                        }
                        catch
                        {
                            logno++;
                        }
                    }
                    else
                    {
                        logno++;
                    }
                    dbRead.Close();

                    SQLDB.AddParameter("@SEQ", 1);
                    SQLDB.AddParameter("@USER", 0);
                    SQLDB.AddParameter("@REG_DATE", 0);
                    cmd.Parameters["@SEQ"].Value = logno;
                    cmd.Parameters["@USER"].Value = UserCode;
                    // This log stores the date only, while RENTAL_HISTORY stores date and time.
                    cmd.Parameters["@REG_DATE"].Value = System.DateTime.Now.ToString("yyyy-MM-dd");
                    strQuery = "INSERT INTO ATTACH_HISTORY (SEQ,BOOK_CODE,STATE,USER_CODE,REG_DATE) VALUES ";
                    strQuery += "(@SEQ,@BARCODE,1,@USER,@REG_DATE)";
                    cmd.CommandText = strQuery;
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

            // The reservation notice comes after the loan is freed and uses the holder read before
            // the record was changed.
            if (ReserveUser != "")
            {
                this.Invoke(new Action(() => { MessageBox.Show("예약된 회원이 있습니다.\r\n예약회원 : " + ReserveUser + "\r\n이름 : " + ReserveName); }));
            }



            // Reads the record again to show its state after the update. The title box gets the
            // bare title, while the list uses the title with its number.
            strQuery = SelectBookQuery(BOOKCODE);
            cmd.CommandText = strQuery;
            dbRead = cmd.ExecuteReader();
            dbRead.Read();

            // The record was found moments earlier, so this branch runs only if it vanished during
            // the return.
            if (!dbRead.HasRows)
            {
                dbRead.Close();
                this.Invoke(new Action(() => { MessageBox.Show("해당하는 도서가 없습니다."); }));
                return false;
            }

            string Bookname = string.Empty;
            Bookname = dbRead["BOOKNAME"].ToString().Trim();
            if (dbRead["BOOKNUM"].ToString().Trim() != string.Empty)
            {
                Bookname += "." + dbRead["BOOKNUM"].ToString().Trim();
            }

            string Stat = dbRead["STAT"].ToString(); //도서상태(대출 가능)
            string Barcode = dbRead["BARCODE"].ToString();
            string Bookname2 = Bookname;//서명                
            string Author = dbRead["AUTHOR"].ToString();//저자
            string LDate = string.Empty;
            string RDate = string.Empty;
            if (dbRead["LENT_DATE"].ToString().Length > 9)
            {
                LDate = dbRead["LENT_DATE"].ToString().Substring(0, 10);
            }
            
            if (dbRead["RETURN_DATE"].ToString().Length > 9)
            {
                RDate = dbRead["RETURN_DATE"].ToString().Substring(0, 10);
            }


            this.txt_bookcode.Text = dbRead["BARCODE"].ToString();
            if (dbRead["LENT_DATE"].ToString().Length > 9)
            {
                this.txt_lentDate.Text = dbRead["LENT_DATE"].ToString().Substring(0, 10);
            }
            else
            {
                this.txt_lentDate.Text = "";
            }
            if (dbRead["RETURN_DATE"].ToString().Length > 9)
            {
                this.txt_returnDate.Text = dbRead["RETURN_DATE"].ToString().Substring(0, 10);
            }
            else
            {
                this.txt_returnDate.Text = "";
            }

            this.txt_bookName.Text = dbRead["BOOKNAME"].ToString();
            this.txt_author.Text = dbRead["AUTHOR"].ToString();
            this.txt_location.Text = dbRead["BOOKLOCATION"].ToString();
            this.txt_bookState.Text = dbRead["STAT"].ToString();
            this.txt_publish.Text = dbRead["PUBLISH"].ToString();
            this.txt_category.Text = dbRead["CATEGORY"].ToString();
            this.txt_attach.Text = dbRead["ATTACH"].ToString();
            this.txt_claim.Text = dbRead["CLAIM"].ToString();
            dbRead.Close();


            int ItemCnt = booklist.Items.Count;
            int nnn = ItemCnt + 1;
            string retnumber = nnn.ToString();
            bool bExistInList = false;
            int iPos = 0;
            // Looks for the barcode in the book list. A matching row is updated in place;
            // otherwise a new row is appended with the next number. Either row is scrolled into
            // view.
            for (int i = 0; i < booklist.Items.Count; i++)
            {
                if (booklist.Items[i].SubItems[3].Text.Trim() == Barcode)
                {
                    bExistInList = true;
                    iPos = i;
                    break;
                }
            }
            if (!bExistInList)//새로운 도서인 경우
            {
                booklist.Items.Add(string.Empty);
                booklist.Items[ItemCnt].SubItems.Add(retnumber); //순번
                booklist.Items[ItemCnt].SubItems.Add(Stat); //도서상태(대출 가능)
                booklist.Items[ItemCnt].SubItems.Add(Barcode);
                booklist.Items[ItemCnt].SubItems.Add(Bookname2);//서명                
                booklist.Items[ItemCnt].SubItems.Add(Author);//저자
                booklist.Items[ItemCnt].SubItems.Add(LDate);
                booklist.Items[ItemCnt].SubItems.Add(RDate);
                booklist.EnsureVisible(ItemCnt);
            }
            else//이미 반납목록에 존재하는 경우
            {
                booklist.Items[iPos].SubItems[2].Text = Stat;
                booklist.Items[iPos].SubItems[3].Text = Barcode;
                booklist.Items[iPos].SubItems[4].Text = Bookname2;
                booklist.Items[iPos].SubItems[5].Text = Author;
                booklist.Items[iPos].SubItems[6].Text = LDate;
                booklist.Items[iPos].SubItems[7].Text = RDate;
                booklist.EnsureVisible(iPos);
            }

            // NH_BANKBOOK 회원증 여부 확인
            // USE_YN 사용여부
            cmd.CommandText = "SELECT USE_YN FROM BANKBOOK_OPTION";
            // Bank-book logging runs only when USE_YN in the first BANKBOOK_OPTION row is "Y" and
            // the member in the member box appears in BANKBOOK_USER.
            dbRead = cmd.ExecuteReader();
            dbRead.Read();
            string strBankYN = dbRead[0].ToString();
            dbRead.Close();

            if (strBankYN == "Y")
            {
                // 개인정보테이블 여부 체크
                cmd.CommandText = string.Format("SELECT COUNT(*) FROM BANKBOOK_USER WHERE USERCODE='{0:G}'", this.txt_usercode.Text.Trim().Replace("'", "''"));
                dbRead = cmd.ExecuteReader();
                
                dbRead.Read();
                ItemCnt = Convert.ToInt32(dbRead[0].ToString());
                dbRead.Close();

                if (ItemCnt != 0)
                {
                    // Starts at 1 and keeps that value when MAX is empty or does not parse.
                    hno = 1;
                    cmd.CommandText = "SELECT MAX(SEQ) FROM BANKBOOK_HISTORY";
                    dbRead = cmd.ExecuteReader();
                    dbRead.Read();
                    if (dbRead.HasRows)
                    {
                        try
                        {
                            hno = Convert.ToInt32(dbRead[0].ToString()) + 1;
                        }
                        catch (Exception) { }
                    }
                    dbRead.Close();

                    string USER_CODE = this.txt_usercode.Text.Trim();
                    string USER_NAME = this.txt_username.Text.Trim();
                    string REG_DATE = DateTime.Now.ToString("yyMMdd");
                    string RETURN_DATE = "";
                    string LENT_STATE = "반납";
                    // The barcode and title are taken from the refreshed boxes, so the log holds
                    // the stored barcode and the bare title.
                    Barcode = this.txt_bookcode.Text.Trim();
                    string BOOKNAME = this.txt_bookName.Text.Trim();
                    string AUTHOR = this.txt_author.Text.Trim();

                    //해당주제명약어
                    //도서분류 + 도서별부여기 + 저작순별부여기 + 부가기호 
                    string[] claim = this.txt_claim.Text.Trim().Split('_');
                    // The second underscore-separated part of the call number is reduced to its
                    // hundreds class. "813.6" keeps 813, and 813 / 100 = 8 gives "800". A part
                    // that does not parse is stored unchanged.
                    string hi = claim[1];
                    try
                    {
                        string[] sCATE = hi.Split('.');
                        hi = sCATE[0];
                        hi = (Convert.ToInt32(sCATE[0])/100).ToString() + "00";
                    }
                    catch { hi = claim[1];
                    }

                    // Values are placed in the text with quotes doubled. RETURN_DATE is left
                    // empty, PRINT_OK is "N", BANKBOOK_COUNT is 0 and the date is written as
                    // yyMMdd.
                    strQuery = "INSERT INTO BANKBOOK_HISTORY (SEQ,USER_CODE,USER_NAME,REG_DATE,LENT_STATE,CATEGORY,BOOKCODE,BOOKNAME,AUTHOR,RETURN_DATE,PRINT_OK,BANKBOOK_COUNT) VALUES ({0:G},'{1:G}','{2:G}','{3:G}','{4:G}','{5:G}','{6:G}','{7:G}','{8:G}','{9:G}','{10:G}',0)";
                    strQuery = string.Format(strQuery, hno.ToString(), USER_CODE.Replace("'", "''"), USER_NAME.Replace("'", "''"), REG_DATE, LENT_STATE, hi.Replace("'", "''"), Barcode.Replace("'", "''"), BOOKNAME.Replace("'", "''"), AUTHOR.Replace("'", "''"), RETURN_DATE, "N");

                    cmd.CommandText = strQuery;
                    try
                    {
                        // A failed insert is shown, but the return still counts as successful.
                        cmd.ExecuteNonQuery();                        
                    }
                    catch (DbException ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
            Lent_Return.LentMsg lMsg = new Lent_Return.LentMsg(1, this.txt_username.Text, this.txt_usercode.Text, this.txt_bookcode.Text, "", "");
            int xPos = this.DesktopLocation.X + this.Width / 2 - (lMsg.Width / 2);
            int yPos = this.DesktopLocation.Y + this.Height / 2 - (lMsg.Height / 2);
            lMsg.StartPosition = FormStartPosition.CenterScreen;
            // The dialog is modal and centred on the screen, so the method only goes on once it is
            // closed.
            lMsg.ShowDialog();
            // 도서 바코드 입력상자로 포커스를 이동시키고 전체 선택을 한다.
            this.txt_bookcode.Focus();
            this.txt_bookcode.SelectAll();
            return true;
        }

        //연장
        private void btn_extend_Click(object sender, EventArgs e)
        {
            if (this.txt_bookcode.Text.Trim() == "")
            {
                MessageBox.Show("도서 등록번호를 입력해주세요");
                return;
            }
            // Extension also needs SelectBook first, since ExtendBook reads the member box and
            // barcode box that it fills.
            if (SelectBook(this.txt_bookcode.Text.Trim(), false))
            {
                ExtendBook(this.txt_bookcode.Text.Trim());
            }
        }
        /// <summary>
        /// Pushes back the due date of a book on loan, using the lending options, the member's
        /// level and the library's closed days. It stops with a message when extension is off, the
        /// book is missing or reserved, its state is not 1, or the extension count has reached
        /// EXTEND_MAX. Otherwise it writes the new due date and count and refreshes the form.
        /// </summary>
        private void ExtendBook(string BOOKCODE)
        {
            int ReturnDay = 0;
            // One closed-day flag per weekday, filled from REST_WEEK below.
            int[] Hol = new int[7];
            if (!SQLDB.DBOpen()) return;
            DbCommand cmd = SQLDB.GetCmd();
            DbDataReader dbRead;

            // 대출시작일 기준, 연장횟수 증가, 옵션 연장 가능일 수
            string strQuery = string.Empty;
            strQuery = "SELECT LENTDATE, EXTEND, EXTEND_DAY, EXTEND_MAX FROM LENT_OPTION";
            cmd.CommandText = strQuery;
            dbRead = cmd.ExecuteReader();
            dbRead.Read();
            bool LentType = Convert.ToBoolean(Convert.ToInt32(dbRead["LENTDATE"].ToString()));
            int extend = Convert.ToInt32(dbRead["EXTEND"].ToString());
            int extend_day = Convert.ToInt32(dbRead["EXTEND_DAY"].ToString());
            int extend_max = Convert.ToInt32(dbRead["EXTEND_MAX"].ToString());
            dbRead.Close();
            // EXTEND 0 disables extension. 1 multiplies the level's loan days by EXTEND_DAY, and
            // any other value uses EXTEND_DAY as a fixed number of days.
            if (extend == 0)//[연장불가]
            {
                this.Invoke(new Action(() => { MessageBox.Show("[연장불가] 상태입니다.\r\n연장을 허용하시려면 [대출환경설정]에서\r\n[연장관리] 옵션을 설정해주세요."); }));
                return;
            }

            //도서 대출 상태
            strQuery = SelectBookQuery(BOOKCODE);
            cmd.CommandText = strQuery;
            dbRead = cmd.ExecuteReader();
            dbRead.Read();

            if (!dbRead.HasRows)
            {
                dbRead.Close();
                this.Invoke(new Action(() => { MessageBox.Show("해당하는 도서가 없습니다."); }));
                return;
            }

            int BookState = Convert.ToInt32(dbRead["STATS"].ToString());

            string ReserveUser = string.Empty;
            string ReserveName = string.Empty;
            if (dbRead["RESERVE_USER"].ToString() != null)
            {
                ReserveUser = dbRead["RESERVE_USER"].ToString().Trim();
                ReserveName = dbRead["RESERVE_NAME"].ToString().Trim();
                // Any reservation holder blocks the extension.
                if (ReserveUser != "")
                {
                    this.Invoke(new Action(() => { MessageBox.Show("예약중인 도서입니다.\r\n예약회원 : " + ReserveUser + "\r\n이름 : " + ReserveName); }));
                    dbRead.Close();
                    return;
                }
            }

            // State 3 shows the overdue message, then fails the next check as well because it is
            // not 1. Only state 1 goes on to be extended.
            if (BookState == 3)
            {
                MessageBox.Show("연체중인 도서입니다.");
                dbRead.Close();
            }

            if (BookState != 1)
            {
                MessageBox.Show("대출중인 도서가 아닙니다.");
                dbRead.Close();
                return;
            }

            // Read before the reader closes. It is the full stored value, whose first 10
            // characters must be yyyy-MM-dd.
            string strReturnDate = dbRead["RETURN_DATE"].ToString();
            int extend_count = Convert.ToInt32(dbRead["EXTEND_COUNT"].ToString());
            dbRead.Close();
            // The count is compared before it is increased, so with EXTEND_MAX 2 a book already
            // extended twice is refused.
            if (extend_count >= extend_max)
            {
                MessageBox.Show("최대 연장횟수만큼 연장된 도서입니다.");
                return;
            }
            
            // Loan days for the level of the member in the member box, which SelectBook set to the
            // borrower.
            strQuery = "SELECT RENTAL_DATE FROM USER_LEVEL WHERE CODE_NUMBER = ";
            strQuery += "(SELECT USER_LEVEL FROM USERS WHERE USER_CODE='" + this.txt_usercode.Text.Trim().Replace("'", "''") + "' AND DELETE_YN='N')";
            cmd.CommandText = strQuery;
            try
            {
                dbRead = cmd.ExecuteReader();
                dbRead.Read();

                ReturnDay = Convert.ToInt32(dbRead[0].ToString()); // 대출가능일 수
                // With LENTDATE on, the loan day itself counts, so 14 loan days become 13. This
                // adjusted value only matters when EXTEND is 1.
                if (LentType == true && ReturnDay > 0)
                {
                    ReturnDay -= 1; // 당일이 포함되기때문에 총 대출일수에서 1일을 뺀다.
                }

                dbRead.Close();
            }
            catch (DbException ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            
            // Example: 13 days with EXTEND_DAY 1 extend the loan by 13. In the fixed mode with
            // EXTEND_DAY 7 it is extended by 7, whatever the level allows.
            if (extend == 1)//[연장일수]
            {
                ReturnDay = ReturnDay * extend_day;
            }
            else//가능일수
            {
                ReturnDay = extend_day;
            }

            // REST_WEEK holds one flag per weekday, stored at the index DayOfWeek uses, Sunday
            // first. Only the first row is read.
            strQuery = "SELECT * FROM REST_WEEK";
            cmd.CommandText = strQuery;
            try
            {
                dbRead = cmd.ExecuteReader();
                dbRead.Read();

                Hol[0] = Convert.ToInt32(dbRead["SUN"].ToString());
                Hol[1] = Convert.ToInt32(dbRead["MON"].ToString());
                Hol[2] = Convert.ToInt32(dbRead["TUE"].ToString());
                Hol[3] = Convert.ToInt32(dbRead["WED"].ToString());
                Hol[4] = Convert.ToInt32(dbRead["THU"].ToString());
                Hol[5] = Convert.ToInt32(dbRead["FRI"].ToString());
                Hol[6] = Convert.ToInt32(dbRead["SAT"].ToString());

                dbRead.Close();
            }
            catch (DbException ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            bool IsReturnDay = false;
            int Day = 1;
            string strRetDate = strReturnDate;
            // The extension is added to the current due date, not to today, and the date is then
            // moved forward while it falls on a closed day.
            DateTime dtReturn = new DateTime(Convert.ToInt32(strRetDate.Substring(0, 4)), Convert.ToInt32(strRetDate.Substring(5, 2)), Convert.ToInt32(strRetDate.Substring(8, 2)));
            dtReturn = dtReturn.AddDays(ReturnDay);
            strRetDate = dtReturn.ToString("yyyy-MM-dd");
            
            // 휴일 계산
            while (!IsReturnDay)
            {
                // A non-zero weekday flag moves the date on by one day. Otherwise REST_DATE is
                // checked for this exact date and PUBLIC_RESTDATE for this month and day with
                // REST=1, and a hit in either moves the date on. The loop ends on the first day
                // none of them match. Example: a date on a flagged Sunday followed by a listed
                // Monday ends on Tuesday.
                if (Hol[(int)dtReturn.DayOfWeek] == 0)
                {
                    strQuery = "SELECT * FROM REST_DATE WHERE RESTDATE = '" + strRetDate + "'";
                    cmd.CommandText = strQuery;
                    dbRead = cmd.ExecuteReader();
                    dbRead.Read();

                    if (dbRead.HasRows)
                    {
                        dtReturn = dtReturn.AddDays(1);
                        strRetDate = dtReturn.ToString("yyyy-MM-dd");
                        Day++;
                        dbRead.Close();
                    }
                    else
                    {
                        dbRead.Close();
                        // Only the MM-dd part is compared, so a public closed day applies in every
                        // year.
                        strQuery = "SELECT * FROM PUBLIC_RESTDATE WHERE REST=1 AND DATE='" + strRetDate.Substring(5, 5) + "'";
                        cmd.CommandText = strQuery;
                        dbRead = cmd.ExecuteReader();
                        dbRead.Read();

                        if (dbRead.HasRows)
                        {
                            dtReturn = dtReturn.AddDays(1);
                            strRetDate = dtReturn.ToString("yyyy-MM-dd");
                            Day++;
                        }
                        else
                        {
                            IsReturnDay = true;
                        }
                        dbRead.Close();
                    }
                }
                else
                {
                    dtReturn = dtReturn.AddDays(1);
                    strRetDate = dtReturn.ToString("yyyy-MM-dd");
                    Day++;
                    dbRead.Close();
                }                
            }
            
            // The update matches on the member box and the barcode box rather than on the BOOKCODE
            // argument, so both must still hold what SelectBook set.
            SQLDB.AddParameter("@RETURN_DATE", 0);
            SQLDB.AddParameter("@EXTEND_COUNT", 1);
            SQLDB.AddParameter("@USERS", 0);
            SQLDB.AddParameter("@BARCODE", 0);
            // The stored count goes up by one for each successful extension.
            extend_count += 1;
            cmd.Parameters["@RETURN_DATE"].Value = strRetDate;
            cmd.Parameters["@EXTEND_COUNT"].Value = extend_count;
            cmd.Parameters["@USERS"].Value = this.txt_usercode.Text.Trim();
            cmd.Parameters["@BARCODE"].Value = this.txt_bookcode.Text.Trim();

            strQuery = "UPDATE BOOK_LENT SET RETURN_DATE=@RETURN_DATE, EXTEND_COUNT=@EXTEND_COUNT WHERE USERS=@USERS AND BARCODE=@BARCODE AND DELETE_YN='N'";
            cmd.CommandText = strQuery;

            try
            {
                // A failed write ends the method before anything on screen changes.
                cmd.ExecuteNonQuery();
            }
            catch (DbException ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            strQuery = SelectBookQuery(BOOKCODE);
            cmd.CommandText = strQuery;
            dbRead = cmd.ExecuteReader();
            dbRead.Read();

            if (!dbRead.HasRows)
            {
                dbRead.Close();
                MessageBox.Show("해당하는 도서가 없습니다.");
                return;
            }

            string Stat = dbRead["STAT"].ToString(); //도서상태(대출 가능)
            string Barcode = dbRead["BARCODE"].ToString();
            string Bookname = dbRead["BOOKNAME"].ToString();//서명                
            string Author = dbRead["AUTHOR"].ToString();//저자
            string LDate = string.Empty;
            string RDate = string.Empty;
            if (dbRead["LENT_DATE"].ToString().Length > 9)
            {
                LDate = dbRead["LENT_DATE"].ToString().Substring(0, 10);
            }

            if (dbRead["RETURN_DATE"].ToString().Length > 9)
            {
                RDate = dbRead["RETURN_DATE"].ToString().Substring(0, 10);
            }

            this.txt_bookcode.Text = dbRead["BARCODE"].ToString();
            if (dbRead["LENT_DATE"].ToString().Length > 9)
            {
                this.txt_lentDate.Text = dbRead["LENT_DATE"].ToString().Substring(0, 10);
            }
            else
            {
                this.txt_lentDate.Text = "";
            }
            if (dbRead["RETURN_DATE"].ToString().Length > 9)
            {
                this.txt_returnDate.Text = dbRead["RETURN_DATE"].ToString().Substring(0, 10);
            }
            else
            {
                this.txt_returnDate.Text = "";
            }

            this.txt_bookName.Text = dbRead["BOOKNAME"].ToString();
            this.txt_author.Text = dbRead["AUTHOR"].ToString();
            this.txt_location.Text = dbRead["BOOKLOCATION"].ToString();
            this.txt_bookState.Text = dbRead["STAT"].ToString();
            this.txt_publish.Text = dbRead["PUBLISH"].ToString();
            this.txt_category.Text = dbRead["CATEGORY"].ToString();
            this.txt_attach.Text = dbRead["ATTACH"].ToString();
            this.txt_claim.Text = dbRead["CLAIM"].ToString();
            dbRead.Close();

            // Only an existing row with the same barcode is updated; a book that is not in the
            // list is not added here.
            foreach (ListViewItem item in booklist.Items)
            {
                if (Barcode.Trim() == item.SubItems[3].Text.Trim())
                {
                    Day = item.Index;
                    // 도서상태(대출가능)
                    item.SubItems[2].Text = Stat; 
                    // 바코드
                    item.SubItems[3].Text = Barcode;
                    // 서명
                    item.SubItems[4].Text = Bookname;
                    // 저자
                    item.SubItems[5].Text = Author;
                    // 대출일
                    item.SubItems[6].Text = LDate;
                    // 반납예정일
                    item.SubItems[7].Text = RDate;
                    // 포커스 이동
                    booklist.EnsureVisible(item.Index);
                    break;
                }
            }
            // Shows the new due date after the closed-day adjustment.
            MessageBox.Show("연장되었습니다.\r\n반납예정일 : " + strRetDate.Substring(0, 10));
        }

        /// <summary>
        /// Opens a modal member-search dialog and passes this form to it through its constructor.
        /// </summary>
        private void btn_userSearch_Click(object sender, EventArgs e)
        {
            UserSearch us = new UserSearch(this);
            us.ShowDialog();
        }

        private void btn_bookSearch_Click(object sender, EventArgs e)
        {
            // Opens a modal book-search dialog, which also receives this form.
            SearchBooks sbs = new SearchBooks(this);
            sbs.ShowDialog();
        }

        /// <summary>
        /// Selecting all the text on click or focus lets the next scan or typed code replace the
        /// old one instead of being added to it.
        /// </summary>
        private void txt_usercode_Click(object sender, EventArgs e)
        {
            this.txt_usercode.SelectAll();
        }

        private void txt_usercode_Enter(object sender, EventArgs e)
        {
            this.txt_usercode.SelectAll();
        }

        /// <summary>
        /// Same select-all rule for the barcode box, so repeated scans each start clean.
        /// </summary>
        private void txt_bookcode_Click(object sender, EventArgs e)
        {
            this.txt_bookcode.SelectAll();
        }

        private void txt_bookcode_Enter(object sender, EventArgs e)
        {
            this.txt_bookcode.SelectAll();
        }

        private void BookReturn_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stops the polling thread when the form closes, so it does not keep polling the reader
        /// after the form is gone.
        /// </summary>
        private void BookReturn_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.StopThread();
        }

        private void BookReturn_Deactivate(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Creates a fresh thread on each call. The run flag is set before the start so the loop's
        /// first test passes, and the seen-tag list is emptied so earlier tags can be read again.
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
            }

        }
        /// <summary>
        /// Clears the run flag and the seen-tag state, then spins until the thread is sleeping,
        /// waiting, stopped or aborting. It then joins for up to 200 ms and calls Abort. When no
        /// thread was ever started, th is null and the method only resets the flag and the list.
        /// </summary>
        public void StopThread()
        {
            bRunth = false;
            NoTagCnt = 0;
            RFID_list.Clear();
            if (th != null)
            {
                do
                {
                    // Each polling pass sleeps twice and blocks while it waits in Invoke, so the
                    // thread regularly enters WaitSleepJoin and lets the spin end.
                    if (th.ThreadState == ThreadState.WaitSleepJoin || th.ThreadState == ThreadState.Aborted || th.ThreadState == ThreadState.Stopped) break;
                    if ((th.ThreadState & ThreadState.AbortRequested) != 0) break; // Mono reports an aborted thread as Stopped | AbortRequested
                } while (true);

                th.Join(200);
                th.Abort();
            }

        }
        /// <summary>
        /// Parses a hexadecimal string and returns the character with that code. Convert.ToUInt32
        /// with base 16 accepts a 0x prefix, so "0x0A" gives character 10, a line feed.
        /// </summary>
        private char ConvertToHex(string code)
        {
            return Convert.ToChar(Convert.ToUInt32(code, 16));
        }


        /// <summary>
        /// Loads the clicked member by the code in sub-item 2, returning early when no row is
        /// selected.
        /// </summary>
        private void userlist_Click(object sender, EventArgs e)
        {
            if (userlist.SelectedItems.Count == 0) return;
            int idx = userlist.SelectedItems[0].Index;
            if (idx < 0) return;
            SelectUser(userlist.Items[idx].SubItems[2].Text.Trim(), false);
        }

        /// <summary>
        /// Reads a member card once, on demand. On failure the reader answers "-1", "-2" or "-3".
        /// Otherwise the text is a tag count followed by one record per tag, each ending in |, with
        /// a tag id and a barcode separated by a comma. Example: "1|U1,M100|" gives count 1 and
        /// member code M100. More than one card is refused.
        /// </summary>
        private void btn_RFID_User_Click(object sender, EventArgs e)
        {
            string sRFIDdata = string.Empty;

            frm.ConnectRFIDSimple();
            
            // Readers 0 and 1 are read through their own classes. Any other reader type asks the
            // main form for member data.
            if (iReader == 0)
            {
                sRFIDdata = Drabezo_RFID.ReadBookNo();
            }
            else if (iReader == 1)
            {
                sRFIDdata = RFID.ReadBookNo();
            }
            else
            {
                sRFIDdata = frm.RFID_GetUserData();
            }            

            // RFID 읽기기 오류
            if (sRFIDdata == "-1" || sRFIDdata == "-2" || sRFIDdata == "-3")
            {
                MessageBox.Show("회원증 읽기기 실패하였습니다.\r\n다시 시도하거나 회원증의 상태를 점검해주세요.");
                return;
            }
            // 회원수
            int nlast = sRFIDdata.IndexOf("|", 0); // 데이타 구분자는 | 이다.
            // The count is the text before the first |, so a reply with no | makes Substring
            // throw.
            if (Convert.ToInt32(sRFIDdata.Substring(0, nlast)) > 1)
            {
                this.Invoke(new Action(() => { MessageBox.Show("회원증을 하나만 사용해주세요."); }));
                return;
            }

            // The first record runs from just after the first | to the next one, and its second
            // field is the member code.
            int i2Last = sRFIDdata.IndexOf("|", nlast + 1);
            string[] strBarcode = sRFIDdata.Substring(nlast + 1, i2Last - nlast - 1).Split(',');
            
            // Writes the code and loads the member straight away, without waiting for Enter.
            SetUserCode(strBarcode[1].Trim());
            SelectUser(this.txt_usercode.Text.Trim(), false);
            
        }

        /// <summary>
        /// Reads up to five book tags once, on demand, and returns each one whose barcode resolves.
        /// Before each return the tag's EAS state is set through SetEAS, with up to three attempts
        /// 50 ms apart. The return is tried only if that step answers "OK". Afterwards SetEAS is
        /// called again, up to three more times after a successful return or six after a failed
        /// one.
        /// </summary>
        private void btn_RFID_Book_Click(object sender, EventArgs e)
        {
            string sRFIDdata = string.Empty;

            frm.ConnectRFIDSimple();

            if (iReader == 0)
            {
                sRFIDdata = Drabezo_RFID.ReadBookNo();
            }
            else if (iReader == 1)
            {
                sRFIDdata = RFID.ReadBookNo();
            }
            else
            {
                sRFIDdata = frm.RFID_GetBookData();
            }

            // RFID 읽기기 오류
            if (sRFIDdata == "-1" || sRFIDdata == "-2" || sRFIDdata == "-3")
            {
                MessageBox.Show("RFID 읽기기 실패하였습니다.\r\n다시 시도하거나 도서의 상태를 점검해주세요.");
                return;
            }
            // 도서 수
            int nlast = sRFIDdata.IndexOf("|", 0); // 데이타 구분자는 | 이다.
            // Example: "2|U1,B1|U2,B2|" gives count 2, and the loop below walks the records
            // "U1,B1" and "U2,B2".
            int bookcnt = Convert.ToInt32(sRFIDdata.Substring(0, nlast));
            
            if (bookcnt > 5 || bookcnt <= 0)//도서는 5권이상 인식되지 않는다. 객체 밖의 도서가 인식될 가능성이 있으므로 5권 이하일 경우만 처리
            {
                MessageBox.Show("도서는 한번에 최대 5권까지 처리가 가능합니다.");
                return;
            }

            if (bookcnt <= 5 && bookcnt > 0)
            {
                for (int i = 0; i < bookcnt; i++)
                {
                    // Each record is the text between the previous | (nlast) and the next one.
                    // nlast moves to the end of the record at the bottom of the loop, so the next
                    // pass reads the following record.
                    int i2Last = sRFIDdata.IndexOf("|", nlast + 1);
                    string[] strBarcode = sRFIDdata.Substring(nlast + 1, i2Last - nlast - 1).Split(',');

                    // A record with an empty barcode is skipped. The id in field 0 is what SetEAS
                    // receives.
                    if (strBarcode[1].Trim() != "")
                    {
                        if (SelectBook(strBarcode[1], false))
                        {
                            string sSetSecured = string.Empty;
                            int SS = 0;

                            // SS counts failed replies, so the loop ends on the first "OK" or
                            // after the third failure.
                            while (sSetSecured != "OK" && SS < 3)
                            {
                                sSetSecured = SetEAS(strBarcode[0]);
                                Thread.Sleep(50);
                                if (sSetSecured != "OK") SS++;
                            }

                            if (sSetSecured == "OK")
                            {
                                sSetSecured = string.Empty;
                                SS = 0;
                                // SS and sSetSecured are reset first, so the second EAS loop gets
                                // its own attempt budget.
                                if (ReturnBook(strBarcode[1]))
                                {
                                    
                                    while (sSetSecured != "OK" && SS < 3)
                                    {
                                        sSetSecured = SetEAS(strBarcode[0]);
                                        Thread.Sleep(50);
                                        if (sSetSecured != "OK") SS++;
                                    }
                                    
                                }
                                else
                                {

                                    while (sSetSecured != "OK" && SS < 6)
                                    {
                                        sSetSecured = SetEAS(strBarcode[0]);
                                        Thread.Sleep(50);
                                        if (sSetSecured != "OK") SS++;
                                    }
                                    
                                }
                                
                                

                            }
                        }

                    }
                    nlast = i2Last;
                }
            }
            
        }

        /// <summary>
        /// Applies the RFID settings each time the form is shown. TYPE 1 or 2 with ENABLE set
        /// connects the reader and picks automatic or manual input; any other combination hides the
        /// RFID buttons. Automatic mode starts the polling thread and hides the manual read
        /// buttons, while manual mode stops it and shows them. The button positions change to fill
        /// the space the hidden buttons leave.
        /// </summary>
        public void CheckRFID() // 대출가능여부
        {
            // 설정파일 오픈
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            int nType = Convert.ToInt32(config.AppSettings.Settings["TYPE"].Value);//RFID  1:DRABEZO_RFID, 2:DRABEZO_COUNTER
            bool bEnable = Convert.ToBoolean(Convert.ToInt32(config.AppSettings.Settings["ENABLE"].Value));
            iReader = Convert.ToInt32(config.AppSettings.Settings["READER"].Value);//0:CBR2100AA, 1:CMR2020_SERIES, 2: SDRX-USBRFID-01
            // READER, SPEED and PORT are stored in fields for reads, EAS calls and the polling
            // interval. These keys must exist, because a missing key makes .Value throw.
            iSpeed = Convert.ToInt32(config.AppSettings.Settings["SPEED"].Value);
            Port = config.AppSettings.Settings["PORT"].Value.ToString();
            if (nType == 1 || nType == 2)
            {
                // bEnable : RFID인식기를 사용할건지 말건지
                if (bEnable)
                {
                   frm.ConnectRFIDSimple();

                    // RFID 자동입력 사용여부.
                    // null 값은 false 처리를 위해서 체크해줌.
                    if (string.IsNullOrEmpty(ConfigurationManager.AppSettings["RFID_AUTO"]))
                    {
                        // A missing or empty RFID_AUTO, or a value that is not an integer, means
                        // manual mode; any non-zero integer means automatic mode.
                        bRFIDAuto = false;
                    }
                    else
                    {
                        try
                        {
                            bRFIDAuto = Convert.ToBoolean(Convert.ToInt32(config.AppSettings.Settings["RFID_AUTO"].Value));
                        }
                        catch
                        {
                            bRFIDAuto = false;
                        }
                    }
                    
                    // 자동입력
                    if (bRFIDAuto)
                    {
                        // Started after the flag is set; the thread reads iReader and iSpeed,
                        // which were assigned just above.
                        StartThread();
                        this.btn_return.Location = new Point(369, btn_return.Location.Y);
                        this.btn_bookSearch.Location = new Point(193, btn_bookSearch.Location.Y);
                        this.btn_RFID_User.Visible = false;
                        this.btn_RFID_Book.Visible = false;
                    }
                    // 수동입력
                    else
                    {
                        StopThread();
                        this.btn_return.Location = new Point(247, btn_return.Location.Y);
                        this.btn_bookSearch.Location = new Point(132, btn_bookSearch.Location.Y);
                        this.btn_RFID_User.Visible = true;
                        this.btn_RFID_Book.Visible = true;
                    }
                }
                else
                {
                    this.btn_RFID_User.Visible = false;
                    this.btn_RFID_Book.Visible = false;
                    this.btn_return.Location = new Point(369, btn_return.Location.Y);
                    this.btn_bookSearch.Location = new Point(193, btn_bookSearch.Location.Y);
                }
            }
            else
            {
                this.btn_RFID_User.Visible = false;
                this.btn_RFID_Book.Visible = false;
                this.btn_return.Location = new Point(369, btn_return.Location.Y);
                this.btn_bookSearch.Location = new Point(193, btn_bookSearch.Location.Y);
            }
        }
        /// <summary>
        /// Body of the polling thread. Each pass reconnects through the main form, uses focus to
        /// decide whether a member card (0) or books (1) are expected, reads the reader, sleeps 50
        /// ms, handles the result and sleeps iSpeed ms. Focus checks and member-code writes are
        /// marshalled to the UI thread, and book lookups and returns run entirely inside an Invoke,
        /// so database and form work stays on that thread.
        /// </summary>
        private void CheckTagThFn()
        {
            int iPos = 0; //0:회원번호, 1:도서코드
            while (bRunth)
            {
                frm.ConnectRFIDSimple();
                if (this.GetUserFocus())
                {
                    iPos = 0;
                }
                else if (this.GetBookFocus())
                {
                    iPos = 1;
                }
                else
                {
                    iPos = -1;
                }
                string sRFIDdata = string.Empty;
                // Readers 0 and 1 are read whatever has focus. For other readers the focused box
                // chooses member or book data, and with neither box focused the pass counts as a
                // failed read.
                if (iReader == 0)
                {
                    sRFIDdata = Drabezo_RFID.ReadBookNo();
                }
                else if (iReader == 1)
                {
                    sRFIDdata = RFID.ReadBookNo();
                }
                else if (iPos == 0)
                {
                    sRFIDdata = frm.RFID_GetUserData();
                }
                else if (iPos == 1)
                {
                    sRFIDdata = frm.RFID_GetBookData();
                }
                else
                {
                    sRFIDdata = "-1";
                }
                Thread.Sleep(50);
                // RFID 읽기기 오류
                if (sRFIDdata == "-1" || sRFIDdata == "-2" || sRFIDdata == "-3")
                {
                    // Failures build up until the third, which resets both the counter and the
                    // seen list. A successful read leaves the counter as it is.
                    NoTagCnt++;
                    if (NoTagCnt >= 3)//3회 연속 없는 경우 리스트 초기화
                    {
                        NoTagCnt = 0;
                        RFID_list.Clear();
                    }
                }
                else if (iPos >= 0)
                {
                    // A successful read with neither box focused is ignored, so results from
                    // readers 0 and 1 are also used only while one of the boxes has focus.
                    if (iPos == 0)//회원증 처리
                    {
                        int i1Last = sRFIDdata.IndexOf("|", 0); // 데이타 구분자는 | 이다.
                        if (Convert.ToInt32(sRFIDdata.Substring(0, i1Last)) > 1)
                        {
                            this.Invoke(new Action(() => { MessageBox.Show("회원증을 하나만 사용해주세요."); }));
                        }
                        else
                        {
                            // A card seen since the last clear is ignored. A new one is recorded,
                            // written into the member box and followed by a line-feed keystroke
                            // sent to the focused control.
                            int i2Last = sRFIDdata.IndexOf("|", i1Last + 1);
                            string[] strBarcode = sRFIDdata.Substring(i1Last + 1, i2Last - i1Last - 1).Split(',');
                            bool isExist = false;
                            //중복바코드인 경우 처리 하지 않도록 처리 - 2018.01.05
                            for (int i = 0; i < RFID_list.Count; i++)
                            {
                                if (RFID_list[i].Trim() == strBarcode[1].Trim())
                                {
                                    isExist = true;
                                    break;
                                }
                            }
                            if (!isExist)
                            {
                                // 회원증 바코드
                                RFID_list.Add(strBarcode[1].Trim());
                                SetUserCode(strBarcode[1].Trim());
                                // SendWait blocks the polling thread until the receiving window
                                // has processed the keystroke.
                                SendKeys.SendWait(ConvertToHex("0x0A").ToString());
                            }
                        }
                    }
                    else//도서 처리
                    {
                        // Books are taken only while fewer than five barcodes are in the seen
                        // list, and that count includes any member card read since the last clear.
                        if (RFID_list.Count < 5)//도서갯수가 5개 이상인 경우 처리하지 않음 //(2017.09.01)조회건수가 5건 미만인 경우 처리되도록 수정
                        {
                            int i1Last = sRFIDdata.IndexOf("|", 0); // 데이타 구분자는 | 이다.
                            int j1Last = Convert.ToInt32(sRFIDdata.Substring(0, i1Last));//앞단의 카운트값(부착개수)
                            if (j1Last <= 5)//도서는 5권이상 인식되지 않는다. 객체 밖의 도서가 인식될 가능성이 있으므로 5권 이하일 경우만 처리
                            {
                                for (int i = 0; i < j1Last; i++)
                                {
                                    int i2Last = sRFIDdata.IndexOf("|", i1Last + 1);
                                    string[] strBarcode = sRFIDdata.Substring(i1Last + 1, i2Last - i1Last - 1).Split(',');

                                    if (strBarcode[1].Trim() != "")
                                    {
                                        // isExist starts true and is cleared when the barcode is
                                        // already in RFID_list, so true here means a barcode not
                                        // handled yet.
                                        bool isExist = true;

                                        for (int j = 0; j < RFID_list.Count; j++)
                                        {
                                            if (RFID_list[j].Trim() == strBarcode[1].Trim())
                                            {
                                                isExist = false;
                                                break;
                                            }
                                        }
                                        if (isExist)
                                        {
                                            // The whole select, EAS and return sequence runs on
                                            // the UI thread through a blocking Invoke. strBarcode
                                            // is declared inside the loop, so each lambda captures
                                            // its own record. The barcode is recorded before the
                                            // lookup, so a tag that fails to resolve is not
                                            // retried until the list is cleared.
                                            this.Invoke(new Action(() => {
                                                RFID_list.Add(strBarcode[1].Trim());
                                                if (SelectBook(strBarcode[1], false))
                                            {
                                                    string sSetSecured = string.Empty;
                                                    int SS = 0;

                                                    while (sSetSecured != "OK" && SS < 3)
                                                    {
                                                        sSetSecured = SetEAS(strBarcode[0]);
                                                        Thread.Sleep(50);
                                                        if (sSetSecured != "OK") SS++;
                                                    }

                                                    if (sSetSecured == "OK")
                                                    {
                                                        sSetSecured = string.Empty;
                                                        SS = 0;
                                                        // The same EAS retry limits as the manual book
                                                        // button apply: three after a successful return and
                                                        // six after a failed one.
                                                        if (ReturnBook(strBarcode[1]))
                                                        {

                                                            while (sSetSecured != "OK" && SS < 3)
                                                            {
                                                                sSetSecured = SetEAS(strBarcode[0]);
                                                                Thread.Sleep(50);
                                                                if (sSetSecured != "OK") SS++;
                                                            }

                                                        }
                                                        else
                                                        {

                                                            while (sSetSecured != "OK" && SS < 6)
                                                            {
                                                                sSetSecured = SetEAS(strBarcode[0]);
                                                                Thread.Sleep(50);
                                                                if (sSetSecured != "OK") SS++;
                                                            }

                                                        }



                                                    }
                                                }
                                            }));
                                        }
                                    }
                                    // Moves to the end of this record for the next tag.
                                    i1Last = i2Last;
                                }
                            }
                        }
                    }
                }
                // iSpeed sets the polling rate. With the default of 200, a pass takes at least 250
                // ms once the earlier 50 ms sleep is added.
                Thread.Sleep(iSpeed);
            }
        }

        /// <summary>
        /// Shows the return-search dialog. On OK it replaces the book list with the loan record for
        /// each barcode the dialog returned, in the order given. Barcodes are matched exactly,
        /// without the space stripping that SelectBookQuery applies.
        /// </summary>
        private void btn_searchReturn_Click(object sender, EventArgs e)
        {
            Lent_Return.ReturnSearch rs = new Lent_Return.ReturnSearch();
            if (rs.ShowDialog() == DialogResult.OK)
            {
               List<string> bookcode = new List<string>();
                bookcode = rs.bookcode;
                // The list is cleared before the connection check, so a failed open leaves it
                // empty.
                booklist.Items.Clear();

                if (!SQLDB.DBOpen()) return;
                DbCommand cmd = SQLDB.GetCmd();
                DbDataReader dbRead;
                string strQuery = string.Empty;
                for (int i = 0; i < bookcode.Count; i++)
                {
                    strQuery = "SELECT A.BARCODE, A.BOOKNAME, A.BOOKNUM, A.AUTHOR, A.PUBLISH, A.LOCATION, A.ATTACH, A.CATEGORY,"; // 등록번호, 서명, 저자, 출판사, 소장위치, 딸림            
                    if (SQLDB.mode == 0) strQuery += "(A.EX_CATE + '_' + A.CATEGORY + '_' + A.AUTHOR_CODE + '_' + A.CLAIMNUM + '_' + A.COPYNUM) AS CLAIM,"; // 청구기호
                    else strQuery += "(A.EX_CATE || '_' || A.CATEGORY || '_' || A.AUTHOR_CODE || '_' || A.CLAIMNUM || '_' || A.COPYNUM) AS CLAIM,";
                    strQuery += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STAT, B.LENT_DATE, B.RETURN_DATE ";
                    strQuery += "FROM BOOK AS A, BOOK_LENT AS B ";
                    strQuery += "WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND B.BARCODE=A.BARCODE AND B.DELETE_YN='N' ";
                    strQuery += " AND B.BARCODE='" + bookcode[i].ToString().Replace("'", "''") + "' ";
                    strQuery += "ORDER BY A.BARCODE";
                    cmd.CommandText = strQuery;
                    dbRead = cmd.ExecuteReader();
                    // Row numbers continue across barcodes, because each index comes from the
                    // list's current count.
                    int nItemIdx = booklist.Items.Count;
                    string Bookname = string.Empty;
                    while (dbRead.Read())
                    {
                        nItemIdx = booklist.Items.Count;
                        Bookname = dbRead["BOOKNAME"].ToString().Trim();
                        if (dbRead["BOOKNUM"].ToString().Trim() != string.Empty)
                        {
                            Bookname += "." + dbRead["BOOKNUM"].ToString().Trim();
                        }
                        booklist.Items.Add(string.Empty);
                        booklist.Items[nItemIdx].SubItems.Add((nItemIdx + 1).ToString());
                        booklist.Items[nItemIdx].SubItems.Add(dbRead["STAT"].ToString()); //도서상태(대출 가능)
                        booklist.Items[nItemIdx].SubItems.Add(dbRead["BARCODE"].ToString());
                        booklist.Items[nItemIdx].SubItems.Add(Bookname);//서명                
                        booklist.Items[nItemIdx].SubItems.Add(dbRead["AUTHOR"].ToString());//저자
                        if (dbRead["LENT_DATE"].ToString().Length > 9)
                        {
                            booklist.Items[nItemIdx].SubItems.Add(dbRead["LENT_DATE"].ToString().Substring(0, 10));
                        }

                        else
                        {
                            booklist.Items[nItemIdx].SubItems.Add("");
                        }
                        if (dbRead["RETURN_DATE"].ToString().Length > 9)
                        {
                            booklist.Items[nItemIdx].SubItems.Add(dbRead["RETURN_DATE"].ToString().Substring(0, 10));
                        }

                        else
                        {
                            booklist.Items[nItemIdx].SubItems.Add("");
                        }
                    }
                    dbRead.Close();
                }
            }
        }

        /// <summary>
        /// Opens a fixed web address with the shell's default handler.
        /// </summary>
        private void picture_kyobo_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://click.linkprice.com/click.php?m=kbbook&a=AFFILIATE_ID&l=0001&u_id=");
        }

        private void picture_shop_Click(object sender, EventArgs e)
        {
            // Also starts a fixed web address through the shell.
            System.Diagnostics.Process.Start("http://www.vendor-shop.example");
        }

        /// <summary>
        /// Checks the remote session before showing the remote dialog modally.
        /// </summary>
        private void picture_remote_Click(object sender, EventArgs e)
        {
            Remote remote = new Remote();
            remote.CheckRemoteSession();
            remote.ShowDialog();
        }

        private void picture_board_Click(object sender, EventArgs e)
        {
            // The board button is handled entirely by the main window.
            frm.BoardClick();
        }

        /// <summary>
        /// Opens the attachment dialog modally; nothing here refreshes the form afterwards.
        /// </summary>
        private void btn_attach_Click(object sender, EventArgs e)
        {
            Lent_Return.AttachDlg attachDlg = new Lent_Return.AttachDlg();
            attachDlg.ShowDialog();
        }

        /// <summary>
        /// Each time the form is shown, the fields and lists are cleared, the barcode box gets
        /// focus with its text selected, and CheckRFID reads the settings again and may start the
        /// polling thread. Hiding the form stops the thread.
        /// </summary>
        private void BookReturn_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                InitValue();
                this.txt_bookcode.Focus();
                this.txt_bookcode.SelectAll();
                // Runs after the reset, so a thread started here begins with empty lists and focus
                // already in the barcode box.
                CheckRFID();
            }
            else
            {
                this.StopThread();
            }
        }

        private void picture_repair_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.youtube.com/playlist?list=PLAYLIST_ID");
        }

        private void txt_usercode_Leave(object sender, EventArgs e)
        {
            // In automatic mode the thread goes on reading the books after the member.
            if (!bRFIDAuto) StopThread();
        }

        /// <summary>
        /// Left empty, so leaving the barcode box has no effect on the polling thread.
        /// </summary>
        private void txt_bookcode_Leave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Calls the secured/EAS function of the reader chosen by iReader for the tag with this id
        /// and returns the reader's reply. Callers treat only "OK" as success and retry otherwise.
        /// </summary>
        private string SetEAS(string UID)
        {
            if (iReader == 0)
            {
                return Drabezo_RFID.SetSecured(UID);
            }
            else if (iReader == 1)
            {
                // Reader 1 takes the mode as a second argument, here "EAS".
                return RFID.SetSecured(UID, "EAS");
            }
            else
            {
                // Any other reader type is handled through the main form.
                return frm.RFID_SetEAS(UID);
            }
            
        }
    }
}
