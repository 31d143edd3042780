/*
 * Runs the book reservation screen: a member list, a book list and a control panel where staff
 * look up a member, look up a book, and reserve or cancel a reservation. Lookups go through
 * SelectUser and SelectBook. Each builds SQL text, runs it on the shared command from
 * SQLDB.GetCmd, and copies the rows into the text boxes and ListViews. ReserveBook runs only after
 * both lookups succeed, and it checks the settings, the book and the member before writing. RFID
 * cards can be read by button, or by a background thread that StartThread and StopThread control.
 * That thread reaches the UI only through Invoke-wrapped helpers and keeps its state in RFID_list
 * and NoTagCnt.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Threading;
using System.Runtime.InteropServices;
using System.Configuration;
using DorraNia.Common;

namespace DorraNia
{
    public partial class BookReserve : Form, Interface_Reserve
    {
        /// <summary>
        /// Form width and height seen at the last SizeChanged. The handler uses them to work out
        /// how far the form grew or shrank since then.
        /// </summary>
        private int fWidth;
        private int fHeight;
        /// <summary>
        /// Opened from the executable's configuration. CheckRFID opens its own copy and reads the
        /// RFID settings from that copy instead.
        /// </summary>
        private System.Configuration.Configuration config;
        /// <summary>
        /// Worker thread running CheckTagThFn. It is null whenever no polling is active.
        /// </summary>
        private Thread th;
        /// <summary>
        /// Loop flag for CheckTagThFn. StopThread clears it, and the worker sees the change before
        /// its next pass.
        /// </summary>
        private bool bRunth;
        /// <summary>
        /// Selects the RFID read path. Values 0 and 1 use the two static reader classes; any other
        /// value asks the main form for user or book data. CheckRFID loads it from the READER
        /// setting.
        /// </summary>
        private int iReader;
        /// <summary>
        /// Failed reads counted since RFID_list was last cleared. After the third one the
        /// remembered codes are discarded, so a card that was taken away and shown again is
        /// processed again.
        /// </summary>
        private int NoTagCnt;
        /// <summary>
        /// Whether the RFID_AUTO setting asks for background polling instead of the manual RFID
        /// buttons.
        /// </summary>
        private bool bRFIDAuto;
        /// <summary>
        /// Main window. It provides the RFID connection, the user and book reads, and the board
        /// action.
        /// </summary>
        private interface_Main frm;
        /// <summary>
        /// Codes already handled during the current run of reads. The worker skips any card or book
        /// code in this list, and the book branch stops taking new codes once it holds five
        /// entries.
        /// </summary>
        private List<string> RFID_list = new List<string>();

        public BookReserve(interface_Main _frm)
        {
            // The designer code has to run first, so that Width and Height below describe the
            // laid-out form.
            InitializeComponent();

            // This is the baseline for the first SizeChanged. Its deltas ix and iy are measured
            // against these values.
            fWidth = this.Width;
            fHeight = this.Height;
            config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            frm = _frm;

            int iType = Convert.ToInt32(config.AppSettings.Settings["TYPE"].Value.ToString());
        }

        /// <summary>
        /// On load, hides the control box and takes 70 pixels off the height. The resulting
        /// SizeChanged event moves the picture buttons up by the same amount, because iy is then
        /// -70.
        /// </summary>
        private void BookReserve_Load(object sender, EventArgs e)
        {
            ControlBox = false;
            this.Height = this.Height - 70;
            this.BringToFront();
            txt_usercode.Focus();
        }

        private int iSpeed = 200;

        private delegate bool GetUserFocusCallback();
        /// <summary>
        /// Called by the polling thread to learn whether the member code box has focus. When called
        /// off the UI thread, it re-enters itself through Invoke and returns the UI thread's
        /// answer.
        /// </summary>
        public bool GetUserFocus()
        {
            if (this.InvokeRequired)
            {
                GetUserFocusCallback d = new GetUserFocusCallback(GetUserFocus);
                return (bool)this.Invoke(d);
            }
            return this.txt_usercode.Focused;
        }

        private delegate bool GetBookFocusCallback();
        /// <summary>
        /// Same pattern as GetUserFocus, applied to the book code box. The worker uses the two
        /// answers to decide whether a scanned tag is a member card or a book.
        /// </summary>
        public bool GetBookFocus()
        {
            if (this.InvokeRequired)
            {
                GetBookFocusCallback d = new GetBookFocusCallback(GetBookFocus);
                return (bool)this.Invoke(d);
            }
            return this.txt_bookcode.Focused;
        }

        private delegate void SetUserCodeCallback(string str);
        /// <summary>
        /// Sets the member code box from any thread, marshalling to the UI thread when needed. It
        /// only changes the text and starts no lookup.
        /// </summary>
        public void SetUserCode(string str)
        {
            if (this.txt_usercode.InvokeRequired)
            {
                SetUserCodeCallback d = new SetUserCodeCallback(SetUserCode);
                this.Invoke(d, new object[] { str });
            }
            else {
                this.txt_usercode.Text = str;
            }
        }

        private delegate void SetBookCodeCallback(string str);
        /// <summary>
        /// Thread-safe setter for the book code box, built the same way as SetUserCode.
        /// </summary>
        public void SetBookCode(string str)
        {
            if (this.txt_bookcode.InvokeRequired)
            {
                SetBookCodeCallback d = new SetBookCodeCallback(SetBookCode);
                this.Invoke(d, new object[] { str });
            }
            else {
                this.txt_bookcode.Text = str;
            }
        }

        /// <summary>
        /// Resizes the panels relative to the form. The member panel gets 40% of the height and the
        /// book panel 59%, and the book panel sits 5 pixels below the member panel. For example, a
        /// height of 500 gives 200 and 295 pixels. Both panels are 530 pixels narrower than the
        /// form, which leaves room for the control panel.
        /// </summary>
        private void BookReserve_SizeChanged(object sender, EventArgs e)
        {
            int ix = this.Width - fWidth;
            int iy = this.Height - fHeight;

            userpanel.Width = this.Width - 530;
            userpanel.Height = (int)((this.Height / 100d) * 40d);

            bookpanel.Width = userpanel.Width;
            bookpanel.Height = (int)((this.Height / 100d) * 59d);
            bookpanel.Location = new Point(bookpanel.Location.X, userpanel.Location.Y + userpanel.Height + 5);

            userlist.Width = userpanel.Width - 15;
            userlist.Height = userpanel.Height - 40;

            booklist.Width = bookpanel.Width - 15;
            booklist.Height = bookpanel.Height - 40;

			// The control panel moves right by the width change, so it stays anchored to the right
			// edge. For example, widening the form by 100 moves it from x 488 to 588.
			controlpanel.Location = new Point(controlpanel.Location.X + ix, controlpanel.Location.Y);
			controlpanel.Height = this.Height - 10;

			// This must run after the list widths have been set above, because the column widths
			// are derived from them.
			List_SizeChanged();

            // The picture buttons follow the bottom edge by the height change iy. The other three
            // copy picture_shop's new Y so the row stays aligned.
            picture_shop.Location = new Point(picture_shop.Location.X, picture_shop.Location.Y + iy);
            picture_remote.Location = new Point(picture_remote.Location.X, picture_shop.Location.Y);
            picture_board.Location = new Point(picture_board.Location.X, picture_shop.Location.Y);
            picture_repair.Location = new Point(picture_repair.Location.X, picture_shop.Location.Y);

            // Stores the new size so the next event computes its deltas from here, not from the
            // original size.
            fWidth = this.Width;
            fHeight = this.Height;
        }

        /// <summary>
        /// Column 0 of both lists stays hidden (width 0 in the designer) and column 1 is fixed at
        /// 50 pixels. Each remaining column gets an equal share of what is left over the first 50
        /// pixels, using integer division.
        /// </summary>
        private void List_SizeChanged()
        {
            int gap;

            // The divisor 4 is applied to the five member columns from index 2 to 6. For example,
            // a width of 450 gives (450-50)/4 = 100 pixels each.
            gap = (userlist.Width - 50) / 4;
            this.userlist.Columns[1].Width = 50;
            for (int ix = 2; ix < userlist.Columns.Count; ix++)
                this.userlist.Columns[ix].Width = gap;

            // The divisor 7 matches the seven book columns from index 2 to 8. For example, a width
            // of 449 gives (449-50)/7 = 57 pixels each.
            gap = (booklist.Width - 50) / 7;
            this.booklist.Columns[1].Width = 50;
            for (int ix = 2; ix < booklist.Columns.Count; ix++)
                this.booklist.Columns[ix].Width = gap;
        }

        /// <summary>
        /// Appends one member row taken from another list's item, whose member code is in
        /// SubItems[2]. A code already present in column 2 is skipped, so the same member can't be
        /// added twice. The new row's sequence number is the row count plus one.
        /// </summary>
        public void InsertUserList(ListViewItem item)
        {
            int iCnt = userlist.Items.Count;
            bool bFind = false;

            for (int ix = 0; ix < iCnt; ix++)
            {
                if (userlist.Items[ix].SubItems[2].Text == item.SubItems[2].Text)
                {
                    bFind = true;
                    break;
                }
            }

            if (bFind)
                return;

            // The empty text fills hidden column 0. SubItems added after it fill columns 1 to 6 in
            // order.
            userlist.Items.Add("");
            userlist.Items[iCnt].SubItems.Add((iCnt + 1).ToString());
            userlist.Items[iCnt].SubItems.Add(item.SubItems[2].Text);
            userlist.Items[iCnt].SubItems.Add(item.SubItems[3].Text);
            userlist.Items[iCnt].SubItems.Add(item.SubItems[4].Text);
            userlist.Items[iCnt].SubItems.Add(item.SubItems[5].Text);
            userlist.Items[iCnt].SubItems.Add(item.SubItems[6].Text);
        }

        /// <summary>
        /// Appends one book row, skipping it if its barcode is already listed. The incoming item
        /// keeps its barcode in SubItems[3], while this list keeps it in column 4. The incoming
        /// items are reordered as state 2, borrower 9, barcode 3, title 4, author 5, lent date 7
        /// and return date 8.
        /// </summary>
        public void InsertBookList(ListViewItem item)
        {
            int iCnt = booklist.Items.Count;
            bool bFind = false;

            for (int ix = 0; ix < iCnt; ix++)
            {
                if (booklist.Items[ix].SubItems[4].Text == item.SubItems[3].Text)
                {
                    bFind = true;
                    break;
                }
            }

            if (bFind)
                return;

            booklist.Items.Add("");
            booklist.Items[iCnt].SubItems.Add((iCnt + 1).ToString());
            booklist.Items[iCnt].SubItems.Add(item.SubItems[2].Text);
            booklist.Items[iCnt].SubItems.Add(item.SubItems[9].Text);
            booklist.Items[iCnt].SubItems.Add(item.SubItems[3].Text);
            booklist.Items[iCnt].SubItems.Add(item.SubItems[4].Text);
            booklist.Items[iCnt].SubItems.Add(item.SubItems[5].Text);
            booklist.Items[iCnt].SubItems.Add(item.SubItems[7].Text);
            booklist.Items[iCnt].SubItems.Add(item.SubItems[8].Text);
        }

        /// <summary>
        /// Clears every member field, including the member code. The next reservation therefore
        /// needs a fresh lookup.
        /// </summary>
        private void Init_UserInfo()
        {
            txt_usercode.Text = string.Empty;
            txt_username.Text = string.Empty;
            txt_phone.Text = string.Empty;
            txt_lentmax.Text = string.Empty;
            txt_userlevel.Text = string.Empty;
            txt_userstate.Text = string.Empty;
            txt_memo.Text = string.Empty;
			txt_address.Text = string.Empty;
        }

        private void Init_BookInfo()
        {
            txt_bookcode.Text = string.Empty;
            txt_lentDate.Text = string.Empty;
            txt_returnDate.Text = string.Empty;
            txt_bookName.Text = string.Empty;
            txt_author.Text = string.Empty;
            txt_location.Text = string.Empty;
            txt_bookState.Text = string.Empty;
            txt_publish.Text = string.Empty;
            txt_category.Text = string.Empty;
            txt_attach.Text = string.Empty;
            txt_claim.Text = string.Empty;
        }

        /// <summary>
        /// Resets the whole screen. Each time the form becomes visible, BookReserve_VisibleChanged
        /// calls this, so no earlier member or book carries over.
        /// </summary>
        private void InitValue()
        {
            Init_UserInfo();
            Init_BookInfo();
            userlist.Items.Clear();
            booklist.Items.Clear();
        }

        /// <summary>
        /// Builds the single-member query. Subqueries turn level and state codes into display names
        /// (code groups 000 and 003) and pull the loan and reservation counts and the limits for
        /// the member's level from USER_LEVEL. Soft-deleted members (DELETE_YN other than N) never
        /// match. Single quotes in the code are doubled before it goes into the literal.
        /// </summary>
        private string SelectUserQuery(string USERCODE)
        {
            string query = string.Empty;
            // 회원정보를 조회합니다.
            query = "select USER_CODE, USER_NAME, ";
            query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='000' AND SUB_CODE=A.USER_LEVEL) AS ULEVEL,";
            query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='003' AND SUB_CODE=A.USER_STATE) AS USTATE,";
            query += "USER_LEVEL, USER_STATE, PHONE_NUMBER, ADDRESS, EMAIL,";
			// RESERVE_COUNT and RESERVE_MAX feed both the "reserved/allowed" box in SelectUser and
			// the reservation limit check in ReserveBook.
			query += "(SELECT RENTAL_DATE FROM USER_LEVEL WHERE CODE_NUMBER=A.USER_LEVEL) AS RENTAL_DATE,";
			query += "(SELECT COUNT(*) FROM BOOK_LENT WHERE DELETE_YN='N' AND USERS=A.USER_CODE) AS RENTAL_COUNT,";
			query += "(SELECT RENTAL_MAX FROM USER_LEVEL WHERE CODE_NUMBER=A.USER_LEVEL) AS RENTAL_MAX,";
			query += "(SELECT COUNT(*) FROM RESERVATION WHERE DELETE_YN='N' AND USER_CODE=A.USER_CODE) AS RESERVE_COUNT,";
			query += "(SELECT RESERVE_MAX FROM USER_LEVEL WHERE CODE_NUMBER=A.USER_LEVEL) AS RESERVE_MAX,";
			query += "NOTICE, USER_IMAGE, REG_DATE, DISABLE_DATE from users AS A where A.DELETE_YN='N' AND A.USER_CODE='"+USERCODE.Trim().Replace("'", "''")+"'";
            return query;
        }

        /// <summary>
        /// Looks up a book together with its BOOK_LENT row, so the loan status, the borrower
        /// (USERS) and the first waiting member (RESERVE_USER) come back with the catalogue data.
        /// Spaces are removed from both the typed code and the stored barcode before comparing. For
        /// example, "AB 12" matches a stored "A B12".
        /// </summary>
        private string SelectBookQuery(string BOOKCODE)
        {
            string query = string.Empty;
			// 도서정보를 조회합니다(예약을 위한 조건).
			query = "SELECT A.BARCODE, A.BOOKNAME, A.BOOKNUM, A.AUTHOR, A.PUBLISH, A.LOCATION, A.ATTACH, A.CATEGORY,";
			query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS BOOKLOCATION,";
            query += "A.CLAIM,";
			// STATS is returned raw for the reservation rules and as the STAT name (code group
			// 001) for display. RESERVE_NAME resolves the first waiting member's name.
			query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STAT, B.LENT_DATE, B.RETURN_DATE, B.STATS, B.USERS, B.RESERVE_USER,";
			query += "(SELECT USER_NAME FROM USERS WHERE USER_CODE=B.RESERVE_USER AND DELETE_YN='N') AS RESERVE_NAME, B.EXTEND_COUNT ";
			query += "FROM BOOK AS A, BOOK_LENT AS B ";
			query += "WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND B.BARCODE=A.BARCODE ";
			query += "AND REPLACE(A.BARCODE, ' ','') = '" + BOOKCODE.Trim().Replace(" ", "").Replace("'", "''") + "' ";
			query += "ORDER BY A.BARCODE";
            return query;
        }

		/// <summary>
		/// Lists every book the given member has reserved, joined through RESERVATION on BOOK_CODE
		/// and ordered by reservation time. LENT_USER is the name of the current borrower of each
		/// book.
		/// </summary>
		private string SearchReserveUser_BookQuery(string USERCODE)
		{
			string query = string.Empty;
			// 특정회원에 대한 예약현황을 조회합니다.
			query = "SELECT A.BARCODE, A.BOOKNAME, A.BOOKNUM, A.AUTHOR, A.PUBLISH, A.LOCATION, A.ATTACH, A.CATEGORY,";
			query += "A.CLAIM,";
			query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STAT, B.LENT_DATE, B.RETURN_DATE, B.STATS,";
			query += "(SELECT USER_NAME FROM USERS WHERE USER_CODE=B.USERS AND DELETE_YN='N') AS LENT_USER ";
			query += "FROM BOOK AS A, BOOK_LENT AS B, RESERVATION AS C ";
			query += "WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND B.BARCODE=A.BARCODE AND B.BARCODE=C.BOOK_CODE ";
			query += "AND C.USER_CODE = '" + USERCODE.Trim().Replace("'", "''") + "'";
			query += "ORDER BY C.REG_DATE";
			return query;
		}

		private string SearchUser_BookReserve(string BOOKCODE)
		{
			string query = string.Empty;
			return query;
		}

        /// <summary>
        /// The IME is forced to alphanumeric mode on every key press, so codes typed while a Korean
        /// input mode is active still come through as Latin letters. Enter runs the member lookup.
        /// </summary>
        private void txt_usercode_KeyDown(object sender, KeyEventArgs e)
        {
			txt_usercode.ImeMode = ImeMode.Alpha;

			if (e.KeyCode == Keys.Return)
            {
                SelectUser(txt_usercode.Text.Trim(), false);
            }
        }

        /// <summary>
        /// A partial-name search. The typed name is matched with LIKE '%name%' and all matching
        /// active members are listed, replacing the current list. It only fills the list and loads
        /// no member into the fields.
        /// </summary>
        private void txt_username_KeyDown(object sender, KeyEventArgs e)
        {
            // 회원명으로 검색
            if (e.KeyCode == Keys.Return)
            {
                if (!SQLDB.DBOpen())
                    return;

				DbCommand cmd = SQLDB.GetCmd();
				DbDataReader reader;

                string query = "select USER_CODE, USER_NAME, ";
                query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='000' AND SUB_CODE=A.USER_LEVEL) AS ULEVEL,";
                query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='003' AND SUB_CODE=A.USER_STATE) AS USTATE,";
                query += "PHONE_NUMBER, ADDRESS, EMAIL,";
				query += "(SELECT RENTAL_DATE FROM USER_LEVEL WHERE CODE_NUMBER=A.USER_LEVEL) AS RENTAL_DATE,";
				query += "(SELECT COUNT(*) FROM BOOK_LENT WHERE DELETE_YN='N' AND USERS=A.USER_CODE) AS RENTAL_COUNT,";
				query += "(SELECT RENTAL_MAX FROM USER_LEVEL WHERE CODE_NUMBER=A.USER_LEVEL) AS RENTAL_MAX,";
				query += "(SELECT COUNT(*) FROM RESERVATION WHERE DELETE_YN='N' AND USER_CODE=A.USER_CODE) AS RESERVE_COUNT,";
				query += "(SELECT RESERVE_MAX FROM USER_LEVEL WHERE CODE_NUMBER=A.USER_LEVEL) AS RESERVE_MAX,";

				// Mode 0 uses the N'' Unicode literal so Korean names compare correctly in T-SQL.
				// The other mode uses a plain literal.
				if (SQLDB.mode == 0)
					query += "NOTICE, USER_IMAGE, REG_DATE from users AS A where A.DELETE_YN='N' AND A.USER_NAME LIKE N'%" + txt_username.Text.Trim().Replace("'", "''") + "%'";
				else
					query += "NOTICE, USER_IMAGE, REG_DATE from users AS A where A.DELETE_YN='N' AND A.USER_NAME LIKE '%" + txt_username.Text.Trim().Replace("'", "''") + "%'";

				cmd.CommandText = query;
				reader = cmd.ExecuteReader();

				userlist.Items.Clear();
				// The count is 0 right after Clear, so the index and the shown sequence number
				// both start at row 0 / number 1.
				int cnt = userlist.Items.Count;

				while (reader.Read())
				{
					userlist.Items.Add("");
					userlist.Items[cnt].SubItems.Add((cnt + 1).ToString());
					userlist.Items[cnt].SubItems.Add(reader["USER_CODE"].ToString());
					userlist.Items[cnt].SubItems.Add(reader["USER_NAME"].ToString());
					userlist.Items[cnt].SubItems.Add(reader["USTATE"].ToString());
					userlist.Items[cnt].SubItems.Add(reader["ULEVEL"].ToString());
					userlist.Items[cnt].SubItems.Add(reader["PHONE_NUMBER"].ToString());
					cnt++;
				}
				reader.Close();
            }
        }

        private void userlist_Click(object sender, EventArgs e)
        {
            if (userlist.SelectedItems.Count == 0)
                return;

            int iSelIdx = userlist.SelectedItems[0].Index;

            if (iSelIdx < 0)
                return;

            SelectUser(userlist.Items[iSelIdx].SubItems[2].Text.Trim(), false);
        }

        /// <summary>
        /// Loads one member into the fields and then lists that member's reservations in the book
        /// list. It returns false, after telling the user and focusing the code box, when no active
        /// member has the code. Callers use that result to stop before a book lookup or a
        /// reservation.
        /// </summary>
        private bool SelectUser(string USERCODE, bool bExLent)
        {
            string query = string.Empty;
		
			if (!SQLDB.DBOpen())
				return false;

			DbCommand cmd = SQLDB.GetCmd();
			DbDataReader reader;

			// 회원정보를 조회합니다.
			query = SelectUserQuery(USERCODE);

			cmd.CommandText = query;
			reader = cmd.ExecuteReader();
			// The first row is read before HasRows is checked. A member code matches at most one
			// active row, so only that row is used.
			reader.Read();
			txt_memo.Text = string.Empty;

			if (reader.HasRows)
			{
				txt_usercode.Text = reader["USER_CODE"].ToString();
				txt_username.Text = reader["USER_NAME"].ToString();
				txt_phone.Text = reader["PHONE_NUMBER"].ToString();
				// The box labelled reserved/available shows the current reservation count over the
				// level's reservation limit, for example "2/5", not loan figures.
				txt_lentmax.Text = reader["RESERVE_COUNT"].ToString() + "/" + reader["RESERVE_MAX"].ToString();
				txt_userlevel.Text = reader["ULEVEL"].ToString();

				// A non-empty DISABLE_DATE is put first in the memo as a suspension notice, ahead
				// of the member's NOTICE text. txt_memo was emptied above, so texts from earlier
				// members don't pile up.
				if (reader["DISABLE_DATE"].ToString().Trim() != "")
				{
					txt_memo.Text += "대출정지일 : " + reader["DISABLE_DATE"].ToString().Trim() + " 까지\r\n";
				}

				txt_memo.Text += reader["NOTICE"].ToString();
				txt_userstate.Text = reader["USTATE"].ToString();
				txt_address.Text = reader["ADDRESS"].ToString();

				int iCurLent = Convert.ToInt32(reader["RENTAL_COUNT"].ToString());
				int iLentMax = Convert.ToInt32(reader["RENTAL_MAX"].ToString());
				int iStatus = Convert.ToInt32(reader["USER_STATE"].ToString());
			}
			else
			{
				this.Invoke(new Action(() =>
				{
                    MessageBox.Show("해당하는 회원이 없습니다.");
                }));
                txt_usercode.Focus();
				reader.Close();
				return false;
			}
			reader.Close();

			// 특정회원에 대한 예약현황을 조회합니다
			query = SearchReserveUser_BookQuery(txt_usercode.Text.Trim());

			cmd.CommandText = query;
			reader = cmd.ExecuteReader();

			booklist.Items.Clear();
			int bcnt = 0;
			string sBookInfo;

			while (reader.Read())
			{
				bcnt = booklist.Items.Count;
				sBookInfo = string.Empty;
				// The display title joins the volume number with a dot when one exists. For
				// example, BOOKNAME "History" with BOOKNUM "2" shows as "History.2".
				sBookInfo = reader["BOOKNAME"].ToString().Trim();

				if (reader["BOOKNUM"].ToString().Trim() != string.Empty)
				{
					sBookInfo += "." + reader["BOOKNUM"].ToString().Trim();
				}

				booklist.Items.Add("");
				booklist.Items[bcnt].SubItems.Add((bcnt + 1).ToString());
				booklist.Items[bcnt].SubItems.Add(reader["STAT"].ToString());
				booklist.Items[bcnt].SubItems.Add(reader["LENT_USER"].ToString());
				booklist.Items[bcnt].SubItems.Add(reader["BARCODE"].ToString());
				booklist.Items[bcnt].SubItems.Add(sBookInfo);
				booklist.Items[bcnt].SubItems.Add(reader["AUTHOR"].ToString());

				// Only values of at least 10 characters are cut to their first 10, the date part
				// of a date-time text. Shorter values, such as an empty one for a book that is not
				// on loan, show as blank.
				if (reader["LENT_DATE"].ToString().Length > 9)
					booklist.Items[bcnt].SubItems.Add(reader["LENT_DATE"].ToString().Substring(0, 10));
				else
					booklist.Items[bcnt].SubItems.Add("");

				if (reader["RETURN_DATE"].ToString().Length > 9)
					booklist.Items[bcnt].SubItems.Add(reader["RETURN_DATE"].ToString().Substring(0, 10));
				else
					booklist.Items[bcnt].SubItems.Add("");
			}
			reader.Close();

			// Focus moves to the book code so the next scan or typed code goes straight to the
			// book step.
			txt_bookcode.Focus();
			return true;
        }

        /// <summary>
        /// On Enter, performs the whole reservation: both codes must be present, the member is
        /// reloaded, the book is resolved, and then ReserveBook runs. The book code is read again
        /// after SelectBook because SelectBook replaces the box text with the stored barcode, which
        /// may be a zero-padded form of what was typed.
        /// </summary>
        private void txt_bookcode_KeyDown(object sender, KeyEventArgs e)
        {
			txt_bookcode.ImeMode = ImeMode.Alpha;

			if (e.KeyCode == Keys.Return)
            {
                if (txt_usercode.Text.Trim() == "")
                {
                    MessageBox.Show("회원번호를 입력해주세요");
					return;
                }

				if (txt_bookcode.Text.Trim() == "")
                {
                    MessageBox.Show("도서 등록번호를 입력해주세요");
					return;
                }

                if (!SelectUser(txt_usercode.Text.Trim(), false))
				{
					return;
				}

                if (!SelectBook(txt_bookcode.Text.Trim()))
				{
					return;
				}

                ReserveBook(txt_bookcode.Text.Trim());

			}
        }

        /// <summary>
        /// Searches by title fragment and lists the matches in the book list, including their loan
        /// state and current borrower. It only fills the list. Clicking a row loads that book
        /// through booklist_Click.
        /// </summary>
        private void txt_bookName_KeyDown(object sender, KeyEventArgs e)
        {
            // 도서명으로 자료검색
            if (e.KeyCode == Keys.Return)
            {
                if (!SQLDB.DBOpen())
                    return;

				DbCommand cmd = SQLDB.GetCmd();
				DbDataReader reader;

				string query = string.Empty;

				query = "SELECT A.BARCODE, A.BOOKNAME, A.BOOKNUM, A.AUTHOR, A.PUBLISH, A.LOCATION, A.ATTACH, A.CATEGORY,";
				// CLAIM is built here from category, author code, claim number and copy number
				// joined by underscores. Mode 0 concatenates with + and the other mode with ||.
				if (SQLDB.mode == 0) query += "(A.EX_CATE + '_' + A.CATEGORY + '_' + A.AUTHOR_CODE + '_' + A.CLAIMNUM + '_' + A.COPYNUM) AS CLAIM,";
				else query += "(A.EX_CATE || '_' || A.CATEGORY || '_' || A.AUTHOR_CODE || '_' || A.CLAIMNUM || '_' || A.COPYNUM) AS CLAIM,";
				query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STAT, B.LENT_DATE, B.RETURN_DATE, B.STATS,";
				query += "(SELECT USER_NAME FROM USERS WHERE USER_CODE=B.USERS AND DELETE_YN='N') AS LENT_USER ";
				query += "FROM BOOK AS A, BOOK_LENT AS B ";
				query += "WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND B.BARCODE=A.BARCODE AND B.DELETE_YN='N'";

				// Spaces are stripped from the typed title, and the name is matched with spaces
				// removed from the stored title.
				if (SQLDB.mode == 0)
					query += " AND REPLACE(A.BOOKNAME, ' ','') like N'%" + txt_bookName.Text.Trim().Replace(" ", "").Replace("'", "''") + "%' ";
				else
					query += " AND REPLACE(A.BOOKNAME, ' ','') like '%" + txt_bookName.Text.Trim().Replace(" ", "").Replace("'", "''") + "%' ";

				query += "ORDER BY A.BARCODE";

				cmd.CommandText = query;
				reader = cmd.ExecuteReader();

				booklist.Items.Clear();
                int cnt = 0;
                string sBookInfo = string.Empty;

                while (reader.Read())
                {
                    cnt = booklist.Items.Count;
                    sBookInfo = reader["BOOKNAME"].ToString().Trim();
                    if (reader["BOOKNUM"].ToString().Trim() != string.Empty)
                    {
                        sBookInfo += "." + reader["BOOKNUM"].ToString().Trim();
                    }

                    booklist.Items.Add("");
                    booklist.Items[cnt].SubItems.Add((cnt + 1).ToString());
                    booklist.Items[cnt].SubItems.Add(reader["STAT"].ToString());
                    booklist.Items[cnt].SubItems.Add(reader["LENT_USER"].ToString());
                    booklist.Items[cnt].SubItems.Add(reader["BARCODE"].ToString());
                    booklist.Items[cnt].SubItems.Add(sBookInfo);
                    booklist.Items[cnt].SubItems.Add(reader["AUTHOR"].ToString());

                    if (reader["LENT_DATE"].ToString().Length > 9)
                        booklist.Items[cnt].SubItems.Add(reader["LENT_DATE"].ToString().Substring(0, 10));
                    else
                        booklist.Items[cnt].SubItems.Add("");

                    if (reader["RETURN_DATE"].ToString().Length > 9)
                        booklist.Items[cnt].SubItems.Add(reader["RETURN_DATE"].ToString().Substring(0, 10));
                    else
                        booklist.Items[cnt].SubItems.Add("");
                }
                reader.Close();
            }
        }

        /// <summary>
        /// Column 4 of the book list holds the barcode in every listing this form produces, so a
        /// click reloads that book through SelectBook.
        /// </summary>
        private void booklist_Click(object sender, EventArgs e)
        {
            if (booklist.SelectedItems.Count == 0)
                return;

            int iSelIdx = booklist.SelectedItems[0].Index;

            if (iSelIdx < 0)
                return;

            SelectBook(booklist.Items[iSelIdx].SubItems[4].Text.Trim());
        }

        /// <summary>
        /// Finds a book by code and fills the book fields, then lists the members waiting for it in
        /// order of reservation. When no barcode matches exactly, it retries with zero padding
        /// before reporting that no book exists. On success the reader is left on the matched row,
        /// and the field-filling code below reads from it.
        /// </summary>
        private bool SelectBook(string BOOKCODE)
        {
            string query = string.Empty;

			if (!SQLDB.DBOpen())
				return false;

			DbCommand cmd = SQLDB.GetCmd();
			DbDataReader reader;

			// 도서정보를 조회합니다(예약을 위한 조건).
			query = SelectBookQuery(BOOKCODE);

			cmd.CommandText = query;
			reader = cmd.ExecuteReader();
			reader.Read();

            // 도서코드 입력값이 일치하지 않을경우 로직
            // 도서코드 앞에 0을 제거하고 입력했을 때, 자릿수를 비교하여
            // 자릿수가 다르면 자동으로 0을 입력해서 도서정보를 조회

			if (!reader.HasRows)
			{
                reader.Close();
				int iUseCodeLength;
				// The code is split into a prefix, whose length comes from
				// CheckBookCode.CheckCode, and a numeric tail. The tail is parsed as Int64, so
				// leading zeros vanish. For example, "EM0012" with a prefix length of 2 becomes
				// sCode "EM" and data 12.
				iUseCodeLength = CheckBookCode.CheckCode(BOOKCODE);
				List<int> slength = new List<int>();
				string sCode = string.Empty;
				sCode = BOOKCODE.Substring(0, iUseCodeLength);
				Int64 data = 0;

                try
                {
                    // A tail that is not a plain number, such as letters after the prefix, fails
                    // to parse. That input is treated as "no such book".
                    data = Convert.ToInt64(BOOKCODE.Substring(iUseCodeLength, BOOKCODE.Length - iUseCodeLength));
                }
                catch
                {
                    this.Invoke(new Action(() =>
                    {
                        MessageBox.Show("해당하는 도서가 없습니다.");
                    }));
                    return false;
                }

				if (SQLDB.mode == 0)
					query = "SELECT DISTINCT(LEN(BARCODE)) AS CODE_LEN FROM BOOK ";
				else
					query = "SELECT DISTINCT(LENGTH(BARCODE)) AS CODE_LEN FROM BOOK ";

				// Collects the distinct barcode lengths of stored books starting with the same
				// prefix, or of all books when there is no prefix. Each candidate padding width is
				// that length minus the prefix length.
				if (iUseCodeLength > 0)
					query += " WHERE BARCODE LIKE '" + sCode.ToUpper().Replace("'", "''") + "%' ORDER BY CODE_LEN";
				else
					query += " ORDER BY CODE_LEN";

				cmd.CommandText = query;
				reader = cmd.ExecuteReader();

				while (reader.Read())
				{
					slength.Add(Convert.ToInt32(reader[0].ToString()) - sCode.Length);
				}
				reader.Close();

				if (slength.Count <= 0)
				{
                    this.Invoke(new Action(() =>
                    {
                        MessageBox.Show("해당하는 도서가 없습니다.");
                    }));
                    return false;
				}
				bool bFind = false;

                // Tries each padding width from shortest to longest. For example, a stored length
                // of 8 with prefix "EM" gives width 6, and 12 becomes "000012", so "EM000012" is
                // tried. When a width is smaller than the number's digit count, dat stays empty
                // and only the prefix is queried.
                for (int ix = 0; ix < slength.Count; ix++)
                {
                    int size = data.ToString().Length;
                    string dat = string.Empty;
                    if (slength[ix] >= size)
                    {
                        for (int cnt = 0; cnt < (slength[ix] - size); cnt++)
                        {
                            dat += "0";
                        }
                        dat += data.ToString();
                    }

					query = SelectBookQuery(sCode + dat);
					cmd.CommandText = query;
					reader = cmd.ExecuteReader();
					reader.Read();

                    // On a match the loop stops with the reader still open on the found row. The
                    // field code after the if block depends on that, so this reader must not be
                    // closed here.
                    if (reader.HasRows)
                    {
                        bFind = true;
                        BOOKCODE = sCode + dat;
                        break;
                    }

					reader.Close();
				}

				if (!bFind)
				{
                    this.Invoke(new Action(() =>
                    {
                        MessageBox.Show("해당하는 도서가 없습니다.");
                    }));
                    return false;
				}
			}

			// The box now shows the stored barcode. Later calls that read txt_bookcode, such as
			// ReserveBook and the cancel handler, use the resolved code instead of the typed one.
			txt_bookcode.Text = reader["BARCODE"].ToString();

			if (reader["LENT_DATE"].ToString().Length > 9)
				txt_lentDate.Text = reader["LENT_DATE"].ToString().Substring(0, 10);
			else
				txt_lentDate.Text = "";

			if (reader["RETURN_DATE"].ToString().Length > 9)
				txt_returnDate.Text = reader["RETURN_DATE"].ToString().Substring(0, 10);
			else
				txt_returnDate.Text = "";

			string sBookInfo = reader["BOOKNAME"].ToString().Trim();
			if (reader["BOOKNUM"].ToString().Trim() != string.Empty)
			{
				sBookInfo += "." + reader["BOOKNUM"].ToString().Trim();
			}

			txt_bookName.Text = sBookInfo;
			txt_author.Text = reader["AUTHOR"].ToString();
			txt_location.Text = reader["BOOKLOCATION"].ToString();
			txt_bookState.Text = reader["STAT"].ToString();
			txt_publish.Text = reader["PUBLISH"].ToString();
			txt_category.Text = reader["CATEGORY"].ToString();
			txt_attach.Text = reader["ATTACH"].ToString();
			txt_claim.Text = reader["CLAIM"].ToString();
			reader.Close();

			// 도서에 대한 예약자 현황을 조회합니다.
			query = "select a.USER_CODE, USER_NAME,PHONE_NUMBER,";
			query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='000' AND SUB_CODE=A.USER_LEVEL) AS ULEVEL ";
			query += "from users AS A, reservation as b where A.DELETE_YN='N' and A.USER_CODE=b.USER_CODE and b.book_code='" + txt_bookcode.Text.Replace("'", "''") + "' ";
			query += "order by b.reg_date";

			cmd.CommandText = query;
			reader = cmd.ExecuteReader();

			userlist.Items.Clear();
			int ucnt = 0;

			while (reader.Read())
			{
				userlist.Items.Add("");
				userlist.Items[ucnt].SubItems.Add((ucnt + 1).ToString());
				userlist.Items[ucnt].SubItems.Add(reader["USER_CODE"].ToString());
				userlist.Items[ucnt].SubItems.Add(reader["USER_NAME"].ToString());
				userlist.Items[ucnt].SubItems.Add(reader["ULEVEL"].ToString());
				userlist.Items[ucnt].SubItems.Add(reader["PHONE_NUMBER"].ToString());
				ucnt++;
			}
			reader.Close();

			return true;
        }

        /// <summary>
        /// Creates a reservation for the member in txt_usercode, after checking in order:
        /// reservations enabled, book found, loan status, per-book queue limit, member not the
        /// borrower, member limit and state, and no duplicate. It then records the reservation and
        /// a history row, refreshes the member view and shows the confirmation dialog. Each failed
        /// check shows a message and returns before anything is written.
        /// </summary>
        private void ReserveBook(string BOOKCODE)
        {
            BOOKCODE = BOOKCODE.Trim();

            if (!SQLDB.DBOpen())
                return;

            DbCommand cmd = SQLDB.GetCmd();
            string query = string.Empty;

            // 예약 사용여부와 도서별 최대 예약자수를 조회합니다.
            query = "SELECT RESERVE, RESERVE_MAX FROM LENT_OPTION";
            cmd.CommandText = query;
            DbDataReader reader = cmd.ExecuteReader();
            reader.Read();
            bool bReserve = Convert.ToBoolean(Convert.ToInt32(reader["RESERVE"].ToString()));
            int iREserveMax = Convert.ToInt32(reader["RESERVE_MAX"].ToString());
            reader.Close();

            if (!bReserve)
            {
                this.Invoke(new Action(() =>
                {
                    MessageBox.Show("[예약불가] 상태입니다.\r\n예약을 사용하시려면 [대출반납설정]에서\r\n[예약관리]를 설정해주세요");
                }));
                return;
            }

            query = SelectBookQuery(BOOKCODE);

            cmd.CommandText = query;
            reader = cmd.ExecuteReader();
            reader.Read();

            // The same zero-padding fallback as in SelectBook. Here BOOKCODE is replaced with the
            // padded code found, so the inserts below use the stored barcode.
            if (!reader.HasRows)
            {
                reader.Close();
                // 도서검색 (예약)
                int iUseCodeLength;
                iUseCodeLength = CheckBookCode.CheckCode(BOOKCODE);
                List<int> slength = new List<int>();
                string sCode = string.Empty;
                sCode = BOOKCODE.Substring(0, iUseCodeLength);
                Int64 data = 0;

                try
                {
                    data = Convert.ToInt64(BOOKCODE.Substring(iUseCodeLength, BOOKCODE.Length - iUseCodeLength));
                }
                catch
                {
                    this.Invoke(new Action(() =>
                    {
                        MessageBox.Show("해당하는 도서가 없습니다.");
                    }));
                    return;
                }

                if (SQLDB.mode == 0)
                    query = "SELECT DISTINCT(LEN(BARCODE)) AS CODE_LEN FROM BOOK ";
                else
                    query = "SELECT DISTINCT(LENGTH(BARCODE)) AS CODE_LEN FROM BOOK ";

                if (iUseCodeLength > 0)
                    query += "WHERE BARCODE LIKE '" + sCode.ToUpper().Replace("'", "''") + "%' ORDER BY CODE_LEN";
                else
                    query += "ORDER BY CODE_LEN";

                cmd.CommandText = query;
                reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    slength.Add(Convert.ToInt32(reader[0].ToString()) - sCode.Length);
                }
                reader.Close();

                if (slength.Count <= 0)
                {
                    this.Invoke(new Action(() =>
                    {
                        MessageBox.Show("해당하는 도서가 없습니다.");
                    }));
                    return;
                }
                bool bFind = false;

                for (int ix = 0; ix < slength.Count; ix++)
                {
                    int size = data.ToString().Length;
                    string dat = string.Empty;
                    if (slength[ix] >= size)
                    {
                        for (int cnt = 0; cnt < (slength[ix] - size); cnt++)
                        {
                            dat += "0";
                        }
                        dat += data.ToString();
                    }

                    query = SelectBookQuery(sCode + dat);
                    cmd.CommandText = query;
                    reader = cmd.ExecuteReader();
                    reader.Read();

                    if (reader.HasRows)
                    {
                        bFind = true;
                        BOOKCODE = sCode + dat;
                        break;
                    }

                    reader.Close();
                }

                if (!bFind)
                {
                    this.Invoke(new Action(() =>
                    {
                        MessageBox.Show("해당하는 도서가 없습니다.");
                    }));
                    return;
                }
            }

			// Only loan statuses 1 to 3 may be reserved. Status 0 or anything above 3 is refused
			// with the message that only loaned, overdue or already reserved books qualify.
			int bstat = Convert.ToInt32(reader["STATS"].ToString());
			// An empty RESERVE_USER means nobody is queued yet. The update further down uses this
			// to put the new member at the front.
			string breserve = reader["RESERVE_USER"].ToString();
			string users = reader["USERS"].ToString();

			if (bstat == 0 || bstat > 3)
			{
				reader.Close();
                this.Invoke(new Action(() =>
                {
                    MessageBox.Show("대출중, 연체중, 예약중인 도서만 예약 할 수 있습니다.");
                }));
                return;
			}
			reader.Close();

			// 예약자수를 조회합니다.
			query = "SELECT COUNT(*) FROM RESERVATION WHERE BOOK_CODE='" + BOOKCODE.Replace("'", "''") + "'";

			cmd.CommandText = query;
			reader = cmd.ExecuteReader();
			reader.Read();
			int current_reserve = Convert.ToInt32(reader[0].ToString());
			reader.Close();

			if (iREserveMax <= current_reserve)
			{
                this.Invoke(new Action(() =>
                {
                    MessageBox.Show("예약 대기자가 최대인 도서입니다.\r\n" +
                   "최대 대기자수 : " + iREserveMax + " 명\r\n현재 대기자수 : " + current_reserve + " 명");
                }));
                return;
			}

			// A member can't reserve a book they currently hold. USERS in BOOK_LENT is compared
			// with the typed member code.
			if (users == txt_usercode.Text.Trim())
			{
                this.Invoke(new Action(() =>
                {
                    MessageBox.Show("해당 도서 대출자입니다.");
                }));
                return;
			}

			// 회원정보를 조회합니다.
			query = SelectUserQuery(txt_usercode.Text.Trim());

			cmd.CommandText = query;
			reader = cmd.ExecuteReader();
			reader.Read();

			if (reader.HasRows)
			{
				int resOnt = Convert.ToInt32(reader["RESERVE_COUNT"].ToString());
				int resMax = Convert.ToInt32(reader["RESERVE_MAX"].ToString());
				int iStatus = Convert.ToInt32(reader["USER_STATE"].ToString());

				// The member's own limit comes from their level. For example, 5 reservations
				// against a maximum of 5 is refused.
				if (resOnt >= resMax)
				{
                    this.Invoke(new Action(() =>
                    {
                        MessageBox.Show("최대 예약권수만큼 예약중인 회원입니다.");
                    }));
                    txt_usercode.Focus();
					reader.Close();
					return;
				}

				// Any USER_STATE other than 0 blocks the reservation, and the message shows the
				// state's display name.
				if (iStatus != 0)
				{
                    this.Invoke(new Action(() =>
                    {
                        MessageBox.Show(reader["USTATE"].ToString() + " 회원입니다.");
                    }));
                    txt_usercode.Focus();
					reader.Close();
					return;
				}
			}
			else
			{
                this.Invoke(new Action(() =>
                {
                    MessageBox.Show("해당하는 회원이 없습니다.");
                }));
                txt_usercode.Focus();
				reader.Close();
				return;
			}

			// 예약여부체크
			query = "SELECT COUNT(*) FROM RESERVATION WHERE USER_CODE='" + reader["USER_CODE"].ToString().Replace("'", "''") + "' AND BOOK_CODE='" + BOOKCODE.Replace("'", "''") + "'";
			reader.Close();

			cmd.CommandText = query;
			reader = cmd.ExecuteReader();
			reader.Read();

			int iCnt;
			iCnt = Convert.ToInt32(reader[0].ToString());
			reader.Close();

			if (iCnt > 0)
			{
                this.Invoke(new Action(() =>
                {
                    MessageBox.Show("이미 해당 도서를 예약중인 회원입니다.");
                }));
                return;
			}

            // The first member to reserve a book with no queue becomes its RESERVE_USER. Later
            // members are recorded only in RESERVATION.
            if (breserve.Trim() == "")
            {
                query = "UPDATE BOOK_LENT SET RESERVE_USER='" + txt_usercode.Text.Trim().Replace("'", "''") + "' WHERE BARCODE='" + BOOKCODE.Replace("'", "''") + "'";

                cmd.CommandText = query;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (DbException eDB)
                {
                    MessageBox.Show(eDB.Message);
                    return;
                }
            }

            // The next SEQ is MAX(SEQ)+1. An empty table yields NULL, which reads as blank text,
            // so numbering starts at 1.
            int seq = 1;

            // 예약테이블 시퀀스
            query = "SELECT MAX(SEQ) FROM RESERVATION";
            cmd.CommandText = query;
            reader = cmd.ExecuteReader();
            reader.Read();

            if (reader[0].ToString().Trim() == "")
                seq = 1;
            else
                seq = Convert.ToInt32(reader[0].ToString()) + 1;

            reader.Close();
            // The timestamp is taken once and kept in @REG_DATE. The history insert below reuses
            // that parameter, so both rows carry the same time.
            string sdate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            // 예약테이블에 도서코드(바코드)+회원번호
            query = "INSERT INTO RESERVATION (SEQ,BOOK_CODE,USER_CODE,REG_DATE) VALUES (@SEQ,@BOOK_CODE,@USER_CODE,@REG_DATE)";
			// cmd.Parameters is indexed by these names right after, so the lookups depend on
			// AddParameter having added them to the command returned by GetCmd. The second
			// arguments here are not the values; the real values are assigned on the following
			// lines.
			SQLDB.AddParameter("@SEQ", 1);
			SQLDB.AddParameter("@BOOK_CODE", 0);
            SQLDB.AddParameter("@USER_CODE", 0);
			SQLDB.AddParameter("@REG_DATE", 0);

            cmd.Parameters["@SEQ"].Value = seq;
            cmd.Parameters["@BOOK_CODE"].Value = BOOKCODE;
            cmd.Parameters["@USER_CODE"].Value = txt_usercode.Text.Trim();
            cmd.Parameters["@REG_DATE"].Value = sdate;

            cmd.CommandText = query;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (DbException eDB)
            {
                MessageBox.Show(eDB.Message);
                return;
            }

            seq = 1;

            query = "SELECT MAX(SEQ) FROM RENTAL_HISTORY";
            cmd.CommandText = query;
            reader = cmd.ExecuteReader();
            reader.Read();

            if (reader[0].ToString().Trim() == "")
                seq = 1;
            else
                seq = Convert.ToInt32(reader[0].ToString()) + 1;

            reader.Close();

            // The history insert reuses @BOOK_CODE, @USER_CODE and @REG_DATE from the reservation
            // insert. Only @SEQ is reassigned from RENTAL_HISTORY's maximum, and @STATS is added
            // with value 2 to record the reservation state.
            cmd.Parameters["@SEQ"].Value = seq;
			SQLDB.AddParameter("@STATS", 1);
            cmd.Parameters["@STATS"].Value = 2;
            cmd.Parameters["@USER_CODE"].Value = txt_usercode.Text.Trim();

            query = "INSERT INTO RENTAL_HISTORY (SEQ,BOOK_CODE, BOOK_STATE, USER_CODE, REG_DATE) VALUES ";
            query += "(@SEQ,@BOOK_CODE,@STATS,@USER_CODE, @REG_DATE)";

            cmd.CommandText = query;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (DbException eDB)
            {
                MessageBox.Show(eDB.Message);
                return;
            }

            // Reloading the member refreshes the reservation count and the member's reserved-book
            // list, so the new reservation shows before the confirmation dialog opens.
            SelectUser(txt_usercode.Text.Trim(), false);
            DorraNia.Lent_Return.LentMsg lendMsg = new DorraNia.Lent_Return.LentMsg(2, txt_username.Text, txt_usercode.Text, txt_bookcode.Text, "", "");
            lendMsg.StartPosition = FormStartPosition.CenterScreen;
            lendMsg.ShowDialog();

            txt_bookcode.Focus();
            txt_bookcode.SelectAll();
        }

        /// <summary>
        /// The button path for a reservation, with the same steps as pressing Enter in the book
        /// code box. On each failure it also selects the text in the box that needs correcting.
        /// </summary>
        private void btn_reserve_Click(object sender, EventArgs e)
        {
            // 예약버튼
            if (txt_usercode.Text.Trim() == "")
            {
                MessageBox.Show("회원번호를 입력해주세요");
                txt_usercode.Focus();
                txt_usercode.SelectAll();
                return;
            }

            if (txt_bookcode.Text.Trim() == "")
            {
                MessageBox.Show("도서 등록번호를 입력해주세요");
                txt_bookcode.Focus();
                txt_bookcode.SelectAll();
                return;
            }

            if (!SelectUser(txt_usercode.Text.Trim(), false))
            {
                txt_usercode.Focus();
                txt_usercode.SelectAll();
                return;
            }

            if (!SelectBook(txt_bookcode.Text.Trim()))
            {
                txt_bookcode.Focus();
                txt_bookcode.SelectAll();
                return;
            }

            ReserveBook(txt_bookcode.Text.Trim());
        }

        /// <summary>
        /// Cancels the typed member's reservation of the typed book and then hands the book's queue
        /// to the next member. After the deletion, the earliest remaining reservation becomes
        /// RESERVE_USER. If no one is left and the status is 2, the status drops back to 0 and
        /// RESERVE_USER is cleared. If no one is left with any other status, only RESERVE_USER is
        /// cleared.
        /// </summary>
        private void btn_cancle_Click(object sender, EventArgs e)
        {
            // 예약취소버튼
            if (txt_usercode.Text.Trim() == "")
            {
                MessageBox.Show("회원번호를 입력해주세요");
                return;
            }

            if (txt_bookcode.Text.Trim() == "")
            {
                MessageBox.Show("도서 등록번호를 입력해주세요");
                return;
            }

            // Both lookups run first so the code boxes hold the stored codes. SelectBook may
            // replace a shortened book code with its padded barcode before the queries below read
            // txt_bookcode.
            if (!SelectUser(txt_usercode.Text.Trim(), false))
                return;

            if (!SelectBook(txt_bookcode.Text.Trim()))
                return;

            if (!SQLDB.DBOpen())
                return;

			DbCommand cmd = SQLDB.GetCmd();
			DbDataReader reader;

			string query = string.Empty;

			query = "SELECT COUNT(*) FROM RESERVATION WHERE USER_CODE='" + txt_usercode.Text.Trim().Replace("'", "''") + "' AND BOOK_CODE='" + txt_bookcode.Text.Trim().Replace("'", "''") + "'";

			cmd.CommandText = query;
			reader = cmd.ExecuteReader();
			reader.Read();

			int iCnt;
			iCnt = Convert.ToInt32(reader[0].ToString());
			reader.Close();

			if (iCnt == 0)
			{
				MessageBox.Show("해당 도서를 예약중인 회원이 아닙니다.");
				return;
			}

            // The loan status is read before the deletion because the queue update below depends
            // on it.
            query = "SELECT STATS FROM BOOK_LENT WHERE DELETE_YN='N' AND BARCODE='" + txt_bookcode.Text.Trim().Replace("'", "''") + "'";
            cmd.CommandText = query;
            reader = cmd.ExecuteReader();
            reader.Read();

            int stats = Convert.ToInt32(reader[0].ToString());
            reader.Close();

			query = "DELETE FROM RESERVATION WHERE USER_CODE='" + txt_usercode.Text.Trim().Replace("'", "''") + "' AND BOOK_CODE='" + txt_bookcode.Text.Trim().Replace("'", "''") + "'";

			cmd.CommandText = query;
			try
			{
				cmd.ExecuteNonQuery();
			}
			catch (DbException eDB)
			{
				MessageBox.Show(eDB.Message);
				return;
			}

            string reserve = string.Empty;

            // 예약된 회원이 있는지 확인
            query = "SELECT USER_CODE FROM RESERVATION WHERE BOOK_CODE='" + txt_bookcode.Text.Trim().Replace("'", "''") + "' ORDER BY REG_DATE";
            cmd.CommandText = query;
            reader = cmd.ExecuteReader();
            reader.Read();

            if (reader.HasRows)
            {
                reserve = reader["USER_CODE"].ToString();
                query = "UPDATE BOOK_LENT SET RESERVE_USER='" + reserve.Trim().Replace("'", "''") + "' WHERE BARCODE='" + txt_bookcode.Text.Trim().Replace("'", "''") + "'";
            }
            else if (stats == 2)
            {
                // 예약건이 없을 경우 이전 상태로 되돌리고 예약된 회원코드는 초기화
                query = "UPDATE BOOK_LENT SET STATS=0, RESERVE_USER='" + reserve.Trim().Replace("'", "''") + "' WHERE BARCODE='" + txt_bookcode.Text.Trim().Replace("'", "''") + "'";
            }
            else
            {
                query = "UPDATE BOOK_LENT SET RESERVE_USER='" + reserve.Trim().Replace("'", "''") + "' WHERE BARCODE='" + txt_bookcode.Text.Trim().Replace("'", "''") + "'";
            }
            reader.Close();
            cmd.CommandText = query;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (DbException eDB)
            {
                MessageBox.Show(eDB.Message);
                return;
            }

            MessageBox.Show("예약이 취소되었습니다");
            SelectUser(txt_usercode.Text.Trim(), false);
        }

        private void btn_userSearch_Click(object sender, EventArgs e)
        {
            // Both search dialogs receive this form, so their selections can come back through its
            // public members, such as SetUserCode, InsertUserList and InsertBookList.
            UserSearch user = new UserSearch(this);
            user.ShowDialog();
        }

        private void btn_bookSearch_Click(object sender, EventArgs e)
        {
            SearchBooks book = new SearchBooks(this);
            book.ShowDialog();
        }

        /// <summary>
        /// Selecting all on click and on focus means a new scan or typed code replaces the old one
        /// instead of being appended to it.
        /// </summary>
        private void txt_usercode_Click(object sender, EventArgs e)
        {
            txt_usercode.SelectAll();
        }

        private void txt_usercode_Enter(object sender, EventArgs e)
        {
            txt_usercode.SelectAll();
        }

        private void txt_bookcode_Click(object sender, EventArgs e)
        {
            txt_bookcode.SelectAll();
        }

        private void txt_bookcode_Enter(object sender, EventArgs e)
        {
            txt_bookcode.SelectAll();
        }

        private void BookReserve_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the form must stop the polling worker, because that worker calls Invoke on
            // this form.
            StopThread();
        }

        private void BookReserve_Deactivate(object sender, EventArgs e)
        {
        }

        private void BookReserve_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Starts a fresh polling worker. The counters and remembered codes are reset before Start,
        /// so codes seen in an earlier run are handled again.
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
        /// The flag is cleared before waiting so the worker's loop ends. The remembered codes are
        /// cleared here too, so a later StartThread begins with an empty list.
        /// </summary>
        public void StopThread()
        {
            bRunth = false;
			NoTagCnt = 0;
			RFID_list.Clear();

			if (th != null)
            {
                // Waits until the worker is sleeping, stopped or aborted before joining. bRunth was
                // cleared first, so the loop ends after its current pass; Abort covers a worker
                // still running after 200 ms.
                do
                {

                } while (th.ThreadState != System.Threading.ThreadState.WaitSleepJoin && th.ThreadState != System.Threading.ThreadState.Aborted && th.ThreadState != System.Threading.ThreadState.Stopped);
                th.Join(200);
                th.Abort();
                th = null;
            }

        }

        /// <summary>
        /// Parses hexadecimal text into the character with that code. For example, "0x0A" gives 10,
        /// the line feed character.
        /// </summary>
        private char ConvertToHex(string code)
        {
            return Convert.ToChar(Convert.ToUInt32(code, 16));
        }

        /// <summary>
        /// This handler is the one wired to the member list. Column 2 holds the member code, and
        /// the click loads that member, which also lists their reservations.
        /// </summary>
        private void userlist_Click_1(object sender, EventArgs e)
        {
            if (userlist.SelectedItems.Count == 0)
                return;

            int iSelIdx = userlist.SelectedItems[0].Index;

            if (iSelIdx < 0)
                return;

            SelectUser(userlist.Items[iSelIdx].SubItems[2].Text.Trim(), false);
        }

        /// <summary>
        /// Reads a member card once on demand. The result text is "count|record|...", and each
        /// record is comma separated with the code in field 1. For example, "1|x,U001|" gives U001.
        /// The results "-1", "-2" and "-3" count as a failed read, and more than one card at once
        /// is refused.
        /// </summary>
        private void btn_RFID_User_Click(object sender, EventArgs e)
        {
            string res = string.Empty;

            // The connection is requested before every read. The reader class is then chosen by
            // iReader, which CheckRFID set when the form became visible.
            frm.ConnectRFIDSimple();

            if (iReader == 0)
            {
                res = Drabezo_RFID.ReadBookNo();
            }
            else if (iReader == 1)
            {
                res = RFID.ReadBookNo();
            }
            else
            {
                res = frm.RFID_GetUserData();
            }

            if (res == "-1" || res == "-2" || res == "-3")
            {
				MessageBox.Show("회원증 읽기기 실패하였습니다.\r\n다시 시도하거나 회원증의 상태를 점검해주세요.");
                return;
            }

            int pos = res.IndexOf("|", 0);
            int iSize = Convert.ToInt32(res.Substring(0, pos));
            if (iSize > 1)
            {
                this.Invoke(new Action(() =>
                {
                    MessageBox.Show("회원증을 하나만 사용해주세요.");
                }));
                return;
            }

            int pos2 = res.IndexOf("|", pos + 1);
            string[] data = res.Substring(pos + 1, pos2 - pos - 1).Split(',');

            SetUserCode(data[1].Trim());
            SelectUser(txt_usercode.Text.Trim(), false);
        }

        /// <summary>
        /// Reads up to five book tags at once and tries a reservation for each one whose code field
        /// is non-empty. A member must already be entered. A count outside 1 to 5 is refused with a
        /// message instead of being partly processed.
        /// </summary>
        private void btn_RFID_Book_Click(object sender, EventArgs e)
        {
            string res = string.Empty;

            frm.ConnectRFIDSimple();

            if (iReader == 0)
            {
                res = Drabezo_RFID.ReadBookNo();
            }
            else if (iReader == 1)
            {
                res = RFID.ReadBookNo();
            }
            else
            {
                res = frm.RFID_GetBookData();
            }

            if (res == "-1" || res == "-2" || res == "-3")
            {
				MessageBox.Show("RFID 읽기기 실패하였습니다.\r\n다시 시도하거나 도서의 상태를 점검해주세요.");
                return;
            }

            if (txt_usercode.Text.Trim() == "")
            {
                this.Invoke(new Action(() =>
                {
                    MessageBox.Show("회원번호를 입력해주세요.");
                }));
                return;
            }

            int pos = res.IndexOf("|", 0);
            int iSize = Convert.ToInt32(res.Substring(0, pos));

            if (iSize <= 5 && iSize > 0)
            {
                int pos2;
                string[] data;
                for (int ix = 0; ix < iSize; ix++)
                {
                    // Each record lies between the current "|" and the next one, and pos moves
                    // forward to the end of each record. For example, "2|a,B1|b,B2|" yields B1 and
                    // then B2.
                    pos2 = res.IndexOf("|", pos + 1);
                    data = res.Substring(pos + 1, pos2 - pos - 1).Split(',');

                    if (data[1].Trim() != "")
                    {
                        if (SelectBook(data[1]))
                            ReserveBook(data[1]);
                    }
                    pos = pos2;
                }
            }
            else
            {
                MessageBox.Show("도서는 한번에 최대 5권까지 처리가 가능합니다.");
            }
        }

        // RFID 처리 상태 체크
        public void CheckRFID()
        {
            // Reads the RFID settings fresh each time the form is shown. TYPE must be 1 or 2 and
            // ENABLE non-zero for RFID to be used at all. READER picks the read path and SPEED
            // sets the worker's pause in milliseconds.
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            int iType = Convert.ToInt32(config.AppSettings.Settings["TYPE"].Value);
            bool bEnable = Convert.ToBoolean(Convert.ToInt32(config.AppSettings.Settings["ENABLE"].Value));
            iReader = Convert.ToInt32(config.AppSettings.Settings["READER"].Value);
            iSpeed = Convert.ToInt32(config.AppSettings.Settings["SPEED"].Value);

            if (iType == 1 || iType == 2)
            {
                if (bEnable)
                {
                    frm.ConnectRFIDSimple();

                    // A missing RFID_AUTO key, or one that can't be converted, means manual mode,
                    // in which the two RFID buttons stay visible.
                    if (string.IsNullOrEmpty(ConfigurationManager.AppSettings["RFID_AUTO"]))
                    {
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

                    // In automatic mode the manual buttons are hidden, and btn_reserve and
                    // btn_bookSearch move right (to x 369 and 193) to fill the gap. Manual mode
                    // puts them back at 247 and 132, their designer positions.
                    if (bRFIDAuto)
                    {
                        StartThread();
                        btn_RFID_User.Visible = false;
                        btn_RFID_Book.Visible = false;
                        btn_reserve.Location = new Point(369, btn_reserve.Location.Y);
                        btn_bookSearch.Location = new Point(193, btn_bookSearch.Location.Y);
                    }
                    else
                    {
                        StopThread();
                        btn_reserve.Location = new Point(247, btn_reserve.Location.Y);
                        btn_bookSearch.Location = new Point(132, btn_bookSearch.Location.Y);
                        btn_RFID_User.Visible = true;
                        btn_RFID_Book.Visible = true;
                    }
                }
                else
                {
                    btn_RFID_User.Visible = false;
                    btn_RFID_Book.Visible = false;
                    btn_reserve.Location = new Point(369, btn_reserve.Location.Y);
                    btn_bookSearch.Location = new Point(193, btn_bookSearch.Location.Y);
                }
            }
            else
            {
                btn_RFID_User.Visible = false;
                btn_RFID_Book.Visible = false;
                btn_reserve.Location = new Point(369, btn_reserve.Location.Y);
                btn_bookSearch.Location = new Point(193, btn_bookSearch.Location.Y);
            }
        }

        private void picture_kyobo_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://click.linkprice.com/click.php?m=kbbook&a=AFFILIATE_ID&l=0001&u_id=");
        }

        /// <summary>
        /// Opens a web page in the default browser through the shell.
        /// </summary>
        private void picture_shop_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.shop.example");
        }

        /// <summary>
        /// Opens the remote session dialog modally after it has checked its session.
        /// </summary>
        private void picture_remote_Click(object sender, EventArgs e)
        {
            Remote remote = new Remote();
            remote.CheckRemoteSession();
            remote.ShowDialog();
        }

        private void picture_board_Click(object sender, EventArgs e)
        {
            frm.BoardClick();
        }

        /// <summary>
        /// Showing the form resets it and reapplies the RFID settings, which may start the worker.
        /// Hiding it always stops the worker, so polling runs only while the screen is visible.
        /// </summary>
        private void BookReserve_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                InitValue();
                txt_usercode.Focus();
                txt_usercode.SelectAll();
                CheckRFID();
            }
            else
            {
                StopThread();
            }
        }

        private void picture_repair_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.youtube.com/playlist?list=PLAYLIST_ID");
        }

		/// <summary>
		/// The polling loop. On each pass it decides from the focused box whether a tag counts as a
		/// member card (0), a book (1) or nothing (-1), reads the tag, and acts on codes it has not
		/// handled yet. It then sleeps iSpeed milliseconds, which is 200 unless the SPEED setting
		/// says otherwise.
		/// </summary>
		private void CheckTagThFn()
		{
			int iGubun = 0;	// 0:회원, 1:도서, -1:기타
			while (bRunth)
			{
				frm.ConnectRFIDSimple();
				
				if(GetUserFocus())
				{
					iGubun = 0; //회원
				}
				else if(GetBookFocus())
				{
					iGubun = 1; //도서
				}
				else
				{
					iGubun = -1; //기타
				}

				string res = string.Empty;

				if (iReader == 0)
				{
					res = Drabezo_RFID.ReadBookNo();
				}
				else if (iReader == 1)
				{
					res = RFID.ReadBookNo();
				}
				else
				{
					// The main-form read path is chosen by focus. With neither code box focused,
					// no read is made and "-1" is used, so NoTagCnt still counts the pass.
					if(iGubun == 0)
						res = frm.RFID_GetUserData();
					else if(iGubun == 1)
						res = frm.RFID_GetBookData();
					else
						res = "-1";
				}

				if (res == "-1" || res == "-2" || res == "-3")
				{
					NoTagCnt++;
					// After the third failed pass counted since the last clear, the remembered
					// codes are dropped. At 200 ms per pass that happens about 0.6 s after the
					// tags stop answering, so the same card can be used again.
					if (NoTagCnt >= 3)
					{
						NoTagCnt = 0;
						RFID_list.Clear();
					}
				}
				else if (iGubun >= 0)
				{
					if (iGubun == 0)
					{
						int pos = res.IndexOf("|", 0);
						int iSize = Convert.ToInt32(res.Substring(0, pos));
						if (iSize > 1)
						{
							this.Invoke(new Action(() =>
							{
								MessageBox.Show("회원증을 하나만 사용해주세요.");
							}));
						}
						else
						{
							int pos2 = res.IndexOf("|", pos + 1);
							string[] data = res.Substring(pos + 1, pos2 - pos - 1).Split(',');

							// bFind is true only when the code is new. A card left on the reader
							// is therefore processed once, not on every pass.
							bool bFind = true;
							for (int ix = 0; ix < RFID_list.Count; ix++)
							{
								if (RFID_list[ix].Trim() == data[1].Trim())
								{
									bFind = false;
									break;
								}
							}

							if (bFind)
							{
								RFID_list.Add(data[1].Trim());
								SetUserCode(data[1].Trim());
								// A new member code is put into the box, and then the line feed
								// character is sent as a keystroke to the focused window.
								System.Windows.Forms.SendKeys.SendWait(ConvertToHex("0x0A").ToString());
							}
						}
					}
					else
					{
						if (txt_usercode.Text.Trim() == "")
						{
							this.Invoke(new Action(() =>
							{
								MessageBox.Show("회원번호를 입력해주세요.");
							}));
						}
						else if (RFID_list.Count < 5)
						{
							int pos = res.IndexOf("|", 0);
							int iSize = Convert.ToInt32(res.Substring(0, pos));
							if (iSize <= 5 && iSize > 0)
							{
								int pos2;

								for (int ix = 0; ix < iSize; ix++)
								{
									pos2 = res.IndexOf("|", pos + 1);
									string[] data = res.Substring(pos + 1, pos2 - pos - 1).Split(',');

									if (data[1].Trim() != "")
									{
										bool bFind = true;
										for (int xx = 0; xx < RFID_list.Count; xx++)
										{
											if (RFID_list[xx].Trim() == data[1].Trim())
											{
												bFind = false;
												break;
											}
										}

										if (bFind)
										{
											// The code is remembered before the reservation is
											// tried, so a book that fails a check is not retried
											// while it stays on the reader.
											RFID_list.Add(data[1].Trim());
											// SelectBook and ReserveBook touch controls and show
											// dialogs, so both run on the UI thread. The worker
											// waits inside Invoke until the reservation, including
											// its confirmation dialog, has finished.
											this.Invoke(new Action(() =>
											{
												if (SelectBook(data[1]))
													ReserveBook(data[1]);
											}));
										}
									}
									pos = pos2;
								}
							}
						}
					}
				}

				Thread.Sleep(iSpeed);
			}
		}
	}
}
