/*
 * Runs the lending screen of a library desk program. It is a Windows Forms form that looks up a
 * member and a book, checks the lending rules, writes the loan or an extension, and shows the
 * result. Member and book codes come from typed input, list clicks, the public Set/Insert methods,
 * or RFID tags. Tags are read on a button press or by a background polling thread that CheckRFID
 * starts. Every lend path calls SelectUser, then SelectBook, then LentBook, and the later steps
 * read the member and book text boxes that the earlier steps fill, so those boxes are the shared
 * state between steps. Each database step takes its command from SQLDB.GetCmd and switches its SQL
 * text between two dialects by SQLDB.mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Configuration;

namespace DorraNia
{
    /// <summary>
    /// The form itself, also exposed through Interface_Lent. The public methods in the next region
    /// can be called from other threads: they re-run themselves on the UI thread through Invoke.
    /// frm, the main window, supplies RFID connection and read calls and the board action.
    /// </summary>
    public class BookLent : Form, Interface_Lent
    {
        /// <summary>
        /// Form width and height as of the last layout pass. BookLent_SizeChanged subtracts these
        /// to get how far the controls must move, then stores the new size here.
        /// </summary>
        private int fWidth;
        private int fHeight;

        Configuration config;

        /// <summary>
        /// Worker thread that runs CheckTagThFn. StartThread creates a new one each time, and
        /// StopThread ends it.
        /// </summary>
        Thread th;
        /// <summary>
        /// Loop condition of CheckTagThFn. StopThread clears it first, so the worker leaves its
        /// loop at the next check instead of starting another pass.
        /// </summary>
        bool bRunth = false;
        /// <summary>
        /// Chooses the RFID backend. 0 and 1 call static reader classes, and any other value goes
        /// through frm. It is set from READER only in CheckRFID and stays 0 until then.
        /// </summary>
        int iReader;
        /// <summary>
        /// Pause in milliseconds between polling passes of CheckTagThFn. CheckRFID replaces it with
        /// the SPEED setting.
        /// </summary>
        int iSpeed = 200;
        /// <summary>
        /// Number of reader error results seen by the worker. When it reaches 3, it is reset and
        /// RFID_list is emptied, so tags can be taken again.
        /// </summary>
        int NoTagCnt = 0;
        /// <summary>
        /// True when the RFID_AUTO setting asks for automatic polling instead of the manual RFID
        /// buttons.
        /// </summary>
        bool bRFIDAuto = false;

        /// <summary>
        /// When true, a member whose USER_STATE is 1 may still borrow. Loaded from
        /// LENT_OPTION.DELAY_LENT by LoadLentOption.
        /// </summary>
        bool bDelayLent = false;

        /// <summary>
        /// Codes the RFID paths have already handled, so a tag that stays on the reader is not
        /// entered or lent again on every pass. The worker takes no more book tags once this holds
        /// 5 entries.
        /// </summary>
        List<string> RFID_list = new List<string>();
        /// <summary>
        /// PORT value from the executable's config file. The constructor reads it, and CheckRFID
        /// reads it again.
        /// </summary>
        string Port = "1";

        /// <summary>
        /// Main window reference. It is used for RFID connect, read and EAS calls when iReader is
        /// neither 0 nor 1, and for the board picture.
        /// </summary>
        interface_Main frm;

        bool bBookLent;
        bool bUserChk;

        /// <summary>
        /// Delegate types that let the public methods re-invoke themselves on the UI thread when
        /// the RFID worker calls them.
        /// </summary>
        private delegate void CloseMsgDlgCallback(DorraNia.Lent_Return.LentMsg dlg);
        private delegate bool GetBookFocusCallback();
        private delegate bool GetUserFocusCallback();
        private delegate void SetBookCodeCallback(string str);
        private delegate void SetUserCodeCallback(string str);

        /// <summary>
        /// Requires the TYPE and PORT keys in the executable's appSettings. A missing key makes the
        /// indexer return null, so reading .Value throws and the form is not created.
        /// </summary>
        public BookLent(interface_Main _frm)
        {
            InitializeComponent();
            frm = _frm;
            // Baseline size for the first SizeChanged delta. It is taken after InitializeComponent
            // has set the designer size.
            fWidth = Width;
            fHeight = Height;

            config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            int iType = Convert.ToInt32(config.AppSettings.Settings["TYPE"].Value.ToString());
            Port = config.AppSettings.Settings["PORT"].Value.ToString();
        }

        /// <summary>
        /// The control box is hidden, and the height shrinks by 70 px. That change raises
        /// SizeChanged, which lays out the panels again for the new height.
        /// </summary>
        private void BookLent_Load(object sender, EventArgs e)
        {
            this.ControlBox = false;
            this.Height -= 70;
            this.BringToFront();
            txt_usercode.Focus();
            // Lending options are also reloaded each time the form becomes visible, in
            // BookLent_VisibleChanged.
            LoadLentOption();
        }

        /// <summary>
        /// Reads DELAY_LENT from the first LENT_OPTION row into bDelayLent. A blank value or DBNull
        /// (whose ToString is empty) gives false. Any other text is parsed as an integer and a
        /// nonzero value gives true, e.g. '1' gives true and '0' gives false. The table needs at
        /// least one row, because reader[0] is read without checking what Read returned.
        /// </summary>
        public void LoadLentOption()
        {
            // Database methods in this form start with this check; when SQLDB.DBOpen reports
            // failure the method returns without touching the form.
            if (!SQLDB.DBOpen()) return;
            DbCommand cmd = SQLDB.GetCmd();
            cmd.CommandText = "SELECT DELAY_LENT FROM LENT_OPTION";
            DbDataReader reader = cmd.ExecuteReader();
            reader.Read();
            if (reader[0] == null || reader[0].ToString().Trim() == "")
            {

                bDelayLent = false;
            }
            else
            {
                bDelayLent = Convert.ToBoolean(Convert.ToInt32(reader[0].ToString()));
            }
            reader.Close();
        }

        #region 외부 툴에서 사용할 함수 구현
        /// <summary>
        /// Tells whether the member code box has focus. CheckTagThFn calls this from the worker to
        /// decide what to read. Off the UI thread it re-runs itself through Invoke, which blocks
        /// until the UI thread answers and returns the boxed bool.
        /// </summary>
        public bool GetUserFocus()
        {
            if (InvokeRequired)
            {
                GetUserFocusCallback d = new GetUserFocusCallback(GetUserFocus);
                return (bool)this.Invoke(d);
            }
            else
            {
                return txt_usercode.Focused;
            }
        }

        /// <summary>
        /// Same as GetUserFocus, for the book code box. The worker asks about the member box first,
        /// so the book box counts only when the member box is not focused.
        /// </summary>
        public bool GetBookFocus()
        {
            if (InvokeRequired)
            {
                GetBookFocusCallback d = new GetBookFocusCallback(GetBookFocus);
                return (bool)this.Invoke(d);
            }
            else
            {
                return txt_bookcode.Focused;
            }
        }

        /// <summary>
        /// Writes a member code into the box from any thread. Invoke is synchronous, so the text is
        /// in place before the call returns, and the worker's following read of txt_usercode sees
        /// it.
        /// </summary>
        public void SetUserCode(string str)
        {
            if (txt_usercode.InvokeRequired)
            {
                SetUserCodeCallback d = new SetUserCodeCallback(SetUserCode);
                this.Invoke(d, new object[] { str });
            }
            else
            {
                this.txt_usercode.Text = str;
            }
        }

        /// <summary>
        /// Writes a book code into the box from any thread, in the same synchronous way as
        /// SetUserCode.
        /// </summary>
        public void SetBookCode(string str)
        {
            if (txt_bookcode.InvokeRequired)
            {
                SetBookCodeCallback d = new SetBookCodeCallback(SetBookCode);
                this.Invoke(d, new object[] { str });
            }
            else
            {
                this.txt_bookcode.Text = str;
            }
        }

        /// <summary>
        /// Closes a LentMsg dialog on its owning thread. The dialog's InvokeRequired decides
        /// whether to marshal, and this form's Invoke carries the call.
        /// </summary>
        public void CloseMsgDlg(DorraNia.Lent_Return.LentMsg dlg)
        {
            if (dlg.InvokeRequired)
            {
                CloseMsgDlgCallback d = new CloseMsgDlgCallback(CloseMsgDlg);
                this.Invoke(d, new object[] { dlg });
            }
            else
            {
                dlg.Close();
            }
        }

        /// <summary>
        /// Appends a member row copied from another list item, unless a row with the same member
        /// code at sub-item 2 is already listed. The new row gets a blank first cell, a 1-based
        /// sequence number, then sub-items 2 to 6 of the source, so the source item needs at least
        /// 7 sub-items.
        /// </summary>
        public void InsertUserList(ListViewItem item)
        {
            // The count before the add is the new row's index, and its sequence number is one
            // more. With 3 rows listed, the new row goes to index 3 and shows 4.
            int iIndex = userlist.Items.Count;

            bool bAdd = false;

            for (int i = 0; i < iIndex; i++)
            {
                // Duplicates are judged only by member code; name or phone differences do not make
                // a second row.
                if (userlist.Items[i].SubItems[2].Text == item.SubItems[2].Text)
                {
                    bAdd = true;
                    break;
                }
            }
            if (bAdd) return;

            userlist.Items.Add("");
            userlist.Items[iIndex].SubItems.Add(Convert.ToString(iIndex + 1));
            userlist.Items[iIndex].SubItems.Add(item.SubItems[2].Text);
            userlist.Items[iIndex].SubItems.Add(item.SubItems[3].Text);
            userlist.Items[iIndex].SubItems.Add(item.SubItems[4].Text);
            userlist.Items[iIndex].SubItems.Add(item.SubItems[5].Text);
            userlist.Items[iIndex].SubItems.Add(item.SubItems[6].Text);
        }

        /// <summary>
        /// Appends a book row unless the same barcode is already at sub-item 3. Source sub-items 2,
        /// 3, 4, 5, 7 and 8 are copied and 6 is skipped, so the source item needs at least 9
        /// sub-items. The copied order fills the status, barcode, title, author and two date
        /// columns of booklist.
        /// </summary>
        public void InsertBookList(ListViewItem item)
        {
            int iIndex = booklist.Items.Count;

            bool bAdd = false;

            for (int i = 0; i < iIndex; i++)
            {
                if (booklist.Items[i].SubItems[3].Text == item.SubItems[3].Text)
                {
                    bAdd = true;
                    break;
                }
            }
            if (bAdd) return;

            booklist.Items.Add("");
            booklist.Items[iIndex].SubItems.Add(Convert.ToString(iIndex + 1));
            booklist.Items[iIndex].SubItems.Add(item.SubItems[2].Text);
            booklist.Items[iIndex].SubItems.Add(item.SubItems[3].Text);
            booklist.Items[iIndex].SubItems.Add(item.SubItems[4].Text);
            booklist.Items[iIndex].SubItems.Add(item.SubItems[5].Text);
            booklist.Items[iIndex].SubItems.Add(item.SubItems[7].Text);
            booklist.Items[iIndex].SubItems.Add(item.SubItems[8].Text);
        }


        #endregion

        #region 폼 UI
        /// <summary>
        /// Lays out the form by hand on every resize. The two list panels take the width left after
        /// 530 px reserved for the control panel, and split the height 40% and 59%. The control
        /// panel shifts right by the width change, and the picture row shifts down by the height
        /// change. Example: widening the form by 100 px moves controlpanel 100 px right and makes
        /// both list panels 100 px wider.
        /// </summary>
        private void BookLent_SizeChanged(object sender, EventArgs e)
        {
            // Layout is suspended so all the size and position changes below apply in one pass.
            this.SuspendLayout();

            int iXresize = this.Width - fWidth;
            int iYresize = this.Height - fHeight;

            // 530 px covers the 511 px control panel plus margins. At the designer width of 1004
            // the panels are 474 px wide.
            userpanel.Width = this.Width - 530;
            userpanel.Height = (int)((this.Height) / 100.0 * 40.0);
            bookpanel.Width = userpanel.Width;
            bookpanel.Height = (int)((this.Height) / 100.0 * 59.0);

            // The book panel is placed 5 px under the user panel, whose height has just changed.
            bookpanel.Location = new Point(bookpanel.Location.X, userpanel.Location.Y + userpanel.Height + 5);

            // The lists are inset 15 px horizontally and 40 px vertically inside their panels,
            // which leaves room for the title labels above them.
            userlist.Width = userpanel.Width - 15;
            userlist.Height = userpanel.Height - 40;
            booklist.Width = bookpanel.Width - 15;
            booklist.Height = bookpanel.Height - 40;

            // The control panel moves by the width delta, not to an absolute position, so its
            // original offset from the right edge is kept.
            controlpanel.Location = new Point(controlpanel.Location.X + iXresize, controlpanel.Location.Y);
            controlpanel.Height = this.Height - 10;

            // Column widths depend on the list widths set just above, so they are recomputed after
            // them.
            List_SizeChanged();

            // Only picture_shop moves by the height delta. The other three pictures copy its new Y
            // so the row stays level.
            picture_shop.Location = new Point(picture_shop.Location.X,
                picture_shop.Location.Y + iYresize);
            picture_remote.Location = new Point(picture_remote.Location.X,
                picture_shop.Location.Y);
            picture_board.Location = new Point(picture_board.Location.X,
                picture_shop.Location.Y);
            picture_repair.Location = new Point(picture_repair.Location.X,
                picture_shop.Location.Y);

            // The current size becomes the baseline. Without this, each later resize would be
            // measured from an older size and the controls would drift.
            fWidth = Width;
            fHeight = Height;

            this.ResumeLayout();
        }

        /// <summary>
        /// Column 0 stays at its designer width of 0, so it is hidden. Column 1, the sequence, gets
        /// 50 px, and the remaining columns share the rest evenly: 5 columns in userlist and 6 in
        /// booklist. Example: userlist at 459 px gives (459 − 50) / 5 = 81 px each, and integer
        /// division drops the remainder.
        /// </summary>
        private void List_SizeChanged()
        {
            int iWidth = (userlist.Width - 50) / 5;
            userlist.Columns[1].Width = 50;

            for (int i = 2; i < userlist.Columns.Count; i++)
            {
                userlist.Columns[i].Width = iWidth;
            }

            iWidth = (booklist.Width - 50) / 6;
            booklist.Columns[1].Width = 50;

            for (int i = 2; i < booklist.Columns.Count; i++)
            {
                booklist.Columns[i].Width = iWidth;
            }
        }

        /// <summary>
        /// Clears every member field. Together with Init_BookInfo, it empties all the boxes that
        /// the lend and extend steps read.
        /// </summary>
        private void Init_UserInfo()
        {
            txt_usercode.Text = String.Empty;
            txt_username.Text = String.Empty;
            txt_phone.Text = String.Empty;
            txt_lentmax.Text = String.Empty;
            txt_userlevel.Text = String.Empty;
            txt_userstate.Text = String.Empty;
            txt_memo.Text = String.Empty;
            txt_address.Text = String.Empty;
        }

        private void Init_BookInfo()
        {
            txt_bookcode.Text = String.Empty;
            txt_lentDate.Text = String.Empty;
            txt_returnDate.Text = String.Empty;
            txt_bookName.Text = String.Empty;
            txt_author.Text = String.Empty;
            txt_location.Text = String.Empty;
            txt_bookState.Text = String.Empty;
            txt_publish.Text = String.Empty;
            txt_category.Text = String.Empty;
            txt_attach.Text = String.Empty;
            txt_claim.Text = String.Empty;
        }

        /// <summary>
        /// Full reset of both field groups and both lists. It runs each time the form becomes
        /// visible.
        /// </summary>
        private void InitValue()
        {
            Init_UserInfo();
            Init_BookInfo();
            userlist.Items.Clear();
            booklist.Items.Clear();
        }

        /// <summary>
        /// Builds a one-row lookup of a non-deleted member by exact code. It joins in the display
        /// names of level (code group '000') and state (code group '003'), the level's RENTAL_DATE,
        /// RENTAL_MAX and RESERVE_MAX, and live counts of the member's active BOOK_LENT and
        /// RESERVATION rows.
        /// </summary>
        private string SelectUserQuery(string USERCODE)
        {
            string query = string.Empty;
            query = "select USER_CODE, USER_NAME, ";
            query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='000' AND SUB_CODE=A.USER_LEVEL) AS ULEVEL,";
            query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='003' AND SUB_CODE=A.USER_STATE) AS USTATE,";
            query += "USER_LEVEL, USER_STATE, PHONE_NUMBER, ADDRESS, EMAIL,";
            query += "(SELECT RENTAL_DATE FROM USER_LEVEL WHERE CODE_NUMBER=A.USER_LEVEL) AS RENTAL_DATE,";
            query += "(SELECT COUNT(*) FROM BOOK_LENT WHERE DELETE_YN='N' AND USERS=A.USER_CODE) AS RENTAL_COUNT,";
            query += "(SELECT RENTAL_MAX FROM USER_LEVEL WHERE CODE_NUMBER=A.USER_LEVEL) AS RENTAL_MAX,";
            query += "(SELECT COUNT(*) FROM RESERVATION WHERE DELETE_YN='N' AND USER_CODE=A.USER_CODE) AS RESERVE_COUNT,";
            query += "(SELECT RESERVE_MAX FROM USER_LEVEL WHERE CODE_NUMBER=A.USER_LEVEL) AS RESERVE_MAX,";
            query += "NOTICE, USER_IMAGE, REG_DATE, DISABLE_DATE from users AS A where A.DELETE_YN='N' AND A.USER_CODE='";
            // The code is trimmed and each single quote is doubled so the value stays inside the
            // literal: O'K becomes 'O''K'.
            query += USERCODE.Trim().Replace("'", "''") + "'";

            return query;
        }

        /// <summary>
        /// Selects a non-deleted book joined to its non-deleted BOOK_LENT row. It adds the location
        /// name (code group '002'), the status name (code group '001'), the reserving member's
        /// name, EXTEND_COUNT, and the loan's attachment columns BATTACH and ATTACH_USER, which
        /// LentBook and ExtendBook read.
        /// </summary>
        private string SelectBookQuery(string BOOKCODE)
        {
            string query = string.Empty;
            query = "SELECT A.BARCODE, A.BOOKNAME, A.BOOKNUM, A.AUTHOR, A.PUBLISH, A.LOCATION, A.ATTACH, A.CATEGORY,";
            query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS BOOKLOCATION,";
            query += "A.CLAIM,";
            query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STAT, B.LENT_DATE, B.RETURN_DATE, B.STATS, B.USERS, B.RESERVE_USER,";
            query += "(SELECT USER_NAME FROM USERS WHERE USER_CODE=B.RESERVE_USER AND DELETE_YN='N') AS RESERVE_NAME, B.EXTEND_COUNT,";
            query += "B.ATTACH AS BATTACH, B.ATTACH_USER ";
            query += "FROM BOOK AS A, BOOK_LENT AS B ";
            query += "WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND B.BARCODE=A.BARCODE ";
            // Spaces are removed on both sides of the comparison, so a typed ' AB 12 ' matches a
            // stored 'AB 12' or 'AB12'. The input is also trimmed and its quotes doubled.
            query += "AND REPLACE(A.BARCODE,' ','') = '" + BOOKCODE.Trim().Replace(" ", "").Replace("'", "''") + "' ";
            query += "ORDER BY A.BARCODE";
            return query;
        }

        /// <summary>
        /// Same join and exact barcode test as SelectBookQuery, but without BOOKNUM, EXTEND_COUNT
        /// and the loan attachment columns; the test uses '=' rather than LIKE.
        /// </summary>
        private string SelectLikeBookQuery(string BOOKCODE)
        {
            string query = string.Empty;
            query = "SELECT A.BARCODE, A.BOOKNAME, A.AUTHOR, A.PUBLISH, A.LOCATION, A.ATTACH, A.CATEGORY,";
            query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS BOOKLOCATION,";
            query += "A.CLAIM,";
            query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STAT, B.LENT_DATE, B.RETURN_DATE, B.STATS, B.USERS, B.RESERVE_USER,";
            query += "(SELECT USER_NAME FROM USERS WHERE USER_CODE=B.RESERVE_USER AND DELETE_YN='N') AS RESERVE_NAME ";
            query += "FROM BOOK AS A, BOOK_LENT AS B ";
            query += "WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND B.BARCODE=A.BARCODE ";
            query += "AND REPLACE(A.BARCODE,' ','') = '" + BOOKCODE.Trim().Replace(" ", "").Replace("'", "''") + "' ";
            query += "ORDER BY A.BARCODE";
            return query;
        }

        /// <summary>
        /// Lists the books whose BOOK_LENT row names this member in USERS, oldest LENT_DATE first.
        /// SelectUser uses it to fill booklist.
        /// </summary>
        private string SearchLentUser_BookQuery(string USERCODE)
        {
            string query = string.Empty;
            query = "SELECT A.BARCODE, A.BOOKNAME, A.BOOKNUM, A.AUTHOR, A.PUBLISH, A.LOCATION, A.ATTACH, A.CATEGORY,";
            query += "A.CLAIM,";
            query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STAT, B.LENT_DATE, B.RETURN_DATE, B.STATS ";
            query += "FROM BOOK AS A, BOOK_LENT AS B ";
            query += "WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND B.BARCODE=A.BARCODE ";
            query += "AND B.USERS = '" + USERCODE.Trim().Replace("'", "''") + "'";
            query += "ORDER BY B.LENT_DATE";

            return query;
        }

        #endregion

        #region 회원 검색

        /// <summary>
        /// Enter looks up the typed member. The IME is set back to alphanumeric mode on every key
        /// so codes are typed as plain letters and digits.
        /// </summary>
        private void txt_usercode_KeyDown(object sender, KeyEventArgs e)
        {
            txt_usercode.ImeMode = ImeMode.Alpha;
            if (e.KeyCode == Keys.Enter)
            {
                SelectUser(txt_usercode.Text.Trim(), false);
            }
        }

        /// <summary>
        /// Enter runs a substring search on member names and replaces userlist with the matches,
        /// numbered from 1. Each row shows code, name, state, level and phone, the same order as
        /// the userlist headers. This search only fills the list; clicking a row loads the member.
        /// </summary>
        private void txt_username_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (!SQLDB.DBOpen()) return;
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

                // In mode 0 the pattern literal gets an N prefix, which marks a Unicode string in
                // T-SQL. Other modes use a plain literal.
                if (SQLDB.mode != 0)
                {
                    query += "NOTICE, USER_IMAGE, REG_DATE from users AS A where A.DELETE_YN='N' AND A.USER_NAME LIKE '%"
                        + txt_username.Text.Trim().Replace("'", "''") + "%'";
                }
                else
                {
                    query += "NOTICE, USER_IMAGE, REG_DATE from users AS A where A.DELETE_YN='N' AND A.USER_NAME LIKE N'%"
                        + txt_username.Text.Trim().Replace("'", "''") + "%'";
                }

                cmd.CommandText = query;
                reader = cmd.ExecuteReader();

                // The list is cleared before counting, so iIndex starts at 0 and rows are numbered
                // from 1.
                userlist.Items.Clear();
                int iIndex = userlist.Items.Count;

                while (reader.Read())
                {
                    userlist.Items.Add("");
                    userlist.Items[iIndex].SubItems.Add(Convert.ToString(iIndex + 1));
                    userlist.Items[iIndex].SubItems.Add(reader["USER_CODE"].ToString());
                    userlist.Items[iIndex].SubItems.Add(reader["USER_NAME"].ToString());
                    userlist.Items[iIndex].SubItems.Add(reader["USTATE"].ToString());
                    userlist.Items[iIndex].SubItems.Add(reader["ULEVEL"].ToString());
                    userlist.Items[iIndex].SubItems.Add(reader["PHONE_NUMBER"].ToString());
                    iIndex++;
                }
                reader.Close();
            }
        }

        // true 리턴하면 대출 진행
        private bool SelectUser(string USERCODE, bool bExLent)
        {
            // Loads one member into the member fields, then replaces booklist with that member's
            // borrowed books and moves focus to the book code box. When no member matches, it
            // shows a message, refocuses the member box and returns false, and every lend path
            // stops there.
            if (!SQLDB.DBOpen()) return false;
            DbCommand cmd = SQLDB.GetCmd();
            DbDataReader reader;
            string query = SelectUserQuery(USERCODE);

            cmd.CommandText = query;
            reader = cmd.ExecuteReader();
            // Read is called before HasRows. HasRows says whether the query matched at all, and a
            // missing member takes the else branch.
            reader.Read();
            // The memo is cleared before it is built up below, so repeated lookups do not stack
            // text.
            txt_memo.Text = string.Empty;
            if (reader.HasRows)
            {
                txt_usercode.Text = reader["USER_CODE"].ToString();
                txt_username.Text = reader["USER_NAME"].ToString();
                txt_phone.Text = reader["PHONE_NUMBER"].ToString();
                // Shown as count/limit, e.g. 3 active loans with a level maximum of 5 gives '3/5'.
                txt_lentmax.Text = reader["RENTAL_COUNT"].ToString() + "/" + reader["RENTAL_MAX"].ToString();
                txt_userlevel.Text = reader["ULEVEL"].ToString();
                // A non-blank DISABLE_DATE is written first in the memo as a lending-stop notice,
                // and the member's NOTICE text follows it.
                if (reader["DISABLE_DATE"].ToString().Trim() != "") txt_memo.Text += "대출정지일 : " + reader["DISABLE_DATE"].ToString().Trim() + " 까지\r\n";
                txt_memo.Text += reader["NOTICE"].ToString();
                txt_userstate.Text = reader["USTATE"].ToString();
                txt_address.Text = reader["ADDRESS"].ToString();
                int iLentCount = Convert.ToInt32(reader["RENTAL_COUNT"].ToString());
                int iLentMax = Convert.ToInt32(reader["RENTAL_MAX"].ToString());
                int iState = Convert.ToInt32(reader["USER_STATE"].ToString());
            }
            else
            {
                // The message goes through Invoke so it is shown on the UI thread even when this
                // runs inside a worker-triggered call.
                this.Invoke(new Action(() => { MessageBox.Show("해당하는 회원이 없습니다."); }));

                txt_usercode.Focus();

                reader.Close();
                return false;
            }
            reader.Close();

            // The book list uses the code as stored in the member row, which was just written to
            // the box, not the raw input.
            query = SearchLentUser_BookQuery(txt_usercode.Text.Trim());
            cmd.CommandText = query;
            reader = cmd.ExecuteReader();
            booklist.Items.Clear();
            int iIndex = 0;
            // Each row holds a sequence number, status name, barcode, title, author and the two
            // dates. The title gets '.' and BOOKNUM appended when BOOKNUM is present, so title 'X'
            // with BOOKNUM '2' shows 'X.2'.
            while (reader.Read())
            {
                iIndex = booklist.Items.Count;
                string strBookName = string.Empty;
                strBookName = reader["BOOKNAME"].ToString().Trim();
                if (reader["BOOKNUM"].ToString().Trim() != string.Empty) strBookName += "." + reader["BOOKNUM"].ToString().Trim();
                booklist.Items.Add("");
                booklist.Items[iIndex].SubItems.Add(Convert.ToString(iIndex + 1));
                booklist.Items[iIndex].SubItems.Add(reader["STAT"].ToString());
                booklist.Items[iIndex].SubItems.Add(reader["BARCODE"].ToString());
                booklist.Items[iIndex].SubItems.Add(strBookName);
                booklist.Items[iIndex].SubItems.Add(reader["AUTHOR"].ToString());
                // Only the first 10 characters of a date are shown, which cuts 'yyyy-MM-dd
                // HH:mm:ss' to 'yyyy-MM-dd'. Shorter values, including blank, show empty.
                if (reader["LENT_DATE"].ToString().Length > 9) booklist.Items[iIndex].SubItems.Add(reader["LENT_DATE"].ToString().Substring(0, 10));
                else booklist.Items[iIndex].SubItems.Add("");
                if (reader["RETURN_DATE"].ToString().Length > 9) booklist.Items[iIndex].SubItems.Add(reader["RETURN_DATE"].ToString().Substring(0, 10));
                else booklist.Items[iIndex].SubItems.Add("");
            }
            reader.Close();
            // Focus moves to the book box so the next scan or entry is a book code.
            txt_bookcode.Focus();
            return true;
        }

        /// <summary>
        /// Reloads the clicked member by the code in column 2. MultiSelect is off, so the first
        /// selected item is the only one.
        /// </summary>
        private void userlist_Click(object sender, EventArgs e)
        {
            if (userlist.SelectedItems.Count == 0) return;
            int selectIndex = userlist.SelectedItems[0].Index;
            if (selectIndex < 0) return;

            SelectUser(userlist.Items[selectIndex].SubItems[2].Text.Trim(), false);

        }
        #endregion

        #region 도서 검색 & 도서 대출        
        /// <summary>
        /// Enter lends the typed book to the typed member. Both codes must be non-blank. Then the
        /// member and the book are reloaded and LentBook runs, and any step that fails stops the
        /// chain.
        /// </summary>
        private void txt_bookcode_KeyDown(object sender, KeyEventArgs e)
        {
            txt_bookcode.ImeMode = ImeMode.Alpha;
            if (e.KeyCode == Keys.Enter)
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

                // SelectBook runs after SelectUser and can overwrite the member fields with the
                // book's current borrower. LentBook then reads txt_usercode as SelectBook left it.
                if (!SelectUser(txt_usercode.Text.Trim(), false)) return;
                if (!SelectBook(txt_bookcode.Text.Trim(), false)) return;

                LentBook(txt_bookcode.Text.Trim(), false, "", "");
            }
        }

        /// <summary>
        /// Enter runs a space-insensitive substring search on titles and replaces booklist with the
        /// hits, sorted by barcode. Rows are laid out like SelectUser's book rows, but the title
        /// and BOOKNUM are joined with '. '.
        /// </summary>
        private void txt_bookName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (!SQLDB.DBOpen()) return;
                DbCommand cmd = SQLDB.GetCmd();
                DbDataReader reader;
                string query = string.Empty;
                query = "SELECT A.BARCODE, A.BOOKNAME, A.BOOKNUM, A.AUTHOR, A.PUBLISH, A.LOCATION, A.ATTACH, A.CATEGORY,";
                // CLAIM is built as EX_CATE_CATEGORY_AUTHOR_CODE_CLAIMNUM_COPYNUM. String
                // concatenation is '+' in mode 0 and '||' otherwise, e.g. parts A, 813, B, 1, 2
                // give 'A_813_B_1_2'.
                if (SQLDB.mode == 0) query += "(A.EX_CATE + '_' + A.CATEGORY + '_' + A.AUTHOR_CODE + '_' + A.CLAIMNUM + '_' + A.COPYNUM) AS CLAIM,";
                else query += "(A.EX_CATE || '_' || A.CATEGORY || '_' || A.AUTHOR_CODE || '_' || A.CLAIMNUM || '_' || A.COPYNUM) AS CLAIM,";
                query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STAT, B.LENT_DATE, B.RETURN_DATE ";
                query += "FROM BOOK AS A, BOOK_LENT AS B ";
                query += "WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND B.BARCODE=A.BARCODE AND B.DELETE_YN='N'";

                if (SQLDB.mode != 0)
                {
                    // Spaces are stripped from the stored title and from the input, so 'ab c'
                    // finds 'a bc'. The N prefix in mode 0 makes the pattern a Unicode literal.
                    query += " AND REPLACE(A.BOOKNAME,' ','') like '%" + txt_bookName.Text.Trim().Replace(" ", "").Replace("'", "''") + "%' ";
                }
                else
                {
                    query += " AND REPLACE(A.BOOKNAME,' ','') like N'%" + txt_bookName.Text.Trim().Replace(" ", "").Replace("'", "''") + "%' ";
                }
                query += "ORDER BY A.BARCODE";

                cmd.CommandText = query;
                reader = cmd.ExecuteReader();

                booklist.Items.Clear();
                int iIndex = 0;
                string strName = string.Empty;

                while (reader.Read())
                {
                    iIndex = booklist.Items.Count;
                    strName = string.Empty;

                    strName = reader["BOOKNAME"].ToString();
                    if (reader["BOOKNUM"].ToString().Trim() != string.Empty) strName += ". " + reader["BOOKNUM"].ToString().Trim();

                    booklist.Items.Add("");
                    booklist.Items[iIndex].SubItems.Add(Convert.ToString(iIndex + 1));
                    booklist.Items[iIndex].SubItems.Add(reader["STAT"].ToString());
                    booklist.Items[iIndex].SubItems.Add(reader["BARCODE"].ToString());
                    booklist.Items[iIndex].SubItems.Add(strName);
                    booklist.Items[iIndex].SubItems.Add(reader["AUTHOR"].ToString());
                    if (reader["LENT_DATE"].ToString().Length > 9) booklist.Items[iIndex].SubItems.Add(reader["LENT_DATE"].ToString().Substring(0, 10));
                    else booklist.Items[iIndex].SubItems.Add("");
                    if (reader["RETURN_DATE"].ToString().Length > 9) booklist.Items[iIndex].SubItems.Add(reader["RETURN_DATE"].ToString().Substring(0, 10));
                    else booklist.Items[iIndex].SubItems.Add("");
                }
                reader.Close();
            }
        }

        /// <summary>
        /// Runs the same chain as Enter in the book box. On each failure it focuses the offending
        /// box and selects its text, so the next scan or typing replaces it.
        /// </summary>
        private void btn_lent_Click(object sender, EventArgs e)
        {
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

            // On failure, focus goes back to the member box even though SelectUser already
            // refocused it, and the text is selected as well.
            if (!SelectUser(txt_usercode.Text.Trim(), false))
            {
                txt_usercode.Focus();
                txt_usercode.SelectAll();
                return;
            }
            if (!SelectBook(txt_bookcode.Text.Trim(), false))
            {
                txt_bookcode.Focus();
                txt_bookcode.SelectAll();
                return;
            }

            LentBook(txt_bookcode.Text.Trim(), false, "", "");
        }

        /// <summary>
        /// Loads the clicked book by the barcode in column 3. SelectBook may also load that book's
        /// borrower into the member fields.
        /// </summary>
        private void booklist_Click(object sender, EventArgs e)
        {
            if (booklist.SelectedItems.Count == 0) return;
            int selectIndex = booklist.SelectedItems[0].Index;
            if (selectIndex < 0) return;

            SelectBook(booklist.Items[selectIndex].SubItems[3].Text.Trim(), false);
        }

        /// <summary>
        /// Finds a book by code and fills the book fields. If there is no exact match, it retries
        /// with zero-padded forms of the numeric part. It then loads the member named in the book's
        /// USERS column, adds that member to userlist if absent, and overwrites the member fields
        /// with them. Returns false after a message when no form of the code matches.
        /// </summary>
        private bool SelectBook(string BOOKCODE, bool bExLent)
        {
            if (!SQLDB.DBOpen()) return false;
            DbCommand cmd = SQLDB.GetCmd();
            DbDataReader reader;
            string query = string.Empty;
            BOOKCODE = BOOKCODE.Trim();

            query = SelectBookQuery(BOOKCODE);
            cmd.CommandText = query;
            reader = cmd.ExecuteReader();
            reader.Read();

            // Barcode repair. CheckCode's result is used as the length of the leading prefix, and
            // the rest must parse as a whole number. Each distinct stored barcode length for that
            // prefix is then tried, with the number left-padded by zeros.
            if (!reader.HasRows)
            {
                reader.Close();

                //바코드 입력 확인 루틴
                int iCodeIndex = Common.CheckBookCode.CheckCode(BOOKCODE);
                List<int> codeList = new List<int>();
                string strBarcode = string.Empty;
                // Example: 'AB12' with a prefix length of 2 gives strBarcode 'AB' and lNo 12. The
                // parse drops leading zeros, so 'AB0012' also gives 12.
                strBarcode = BOOKCODE.Substring(0, iCodeIndex);
                long lNo = 0;
                try
                {
                    // A tail that is not a whole number, such as letters after the prefix, throws
                    // here and ends the lookup with the not-found message.
                    lNo = Convert.ToInt64(BOOKCODE.Substring(iCodeIndex, BOOKCODE.Length - iCodeIndex));
                }
                catch
                {
                    this.Invoke(new Action(() => { MessageBox.Show("해당하는 도서가 없습니다."); }));
                    return false;
                }

                // LEN is used in mode 0 and LENGTH otherwise. With a prefix, only barcodes
                // starting with the upper-cased prefix are measured; with none, every barcode
                // length in BOOK is used.
                if (SQLDB.mode == 0)
                    query = "SELECT DISTINCT(LEN(BARCODE)) AS CODE_LEN FROM BOOK ";
                else query = "SELECT DISTINCT(LENGTH(BARCODE)) AS CODE_LEN FROM BOOK ";
                if (iCodeIndex > 0)
                {
                    query += " WHERE BARCODE LIKE '" + strBarcode.ToUpper().Replace("'", "''") + "%' ORDER BY CODE_LEN";
                }
                else
                {
                    query += " ORDER BY CODE_LEN";
                }
                cmd.CommandText = query;
                reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    // Stores how many digits follow the prefix at each stored length. A stored
                    // length of 8 with prefix 'AB' gives 6.
                    codeList.Add(Convert.ToInt32(reader[0].ToString()) - (strBarcode.Length));
                }
                reader.Close();

                // When no stored barcode has the prefix, nothing can be padded and the lookup ends
                // as not found.
                if (codeList.Count <= 0)
                {
                    this.Invoke(new Action(() => { MessageBox.Show("해당하는 도서가 없습니다."); }));
                    return false;
                }

                bool bChk = false;
                for (int i = 0; i < codeList.Count; i++)
                {
                    // Lengths are tried shortest first. For 6 digits and lNo 12, strZero becomes
                    // '000012', so 'AB000012' is tried. If the stored digit count is smaller than
                    // the number's length, strZero stays empty and the bare prefix is tried.
                    int iNoVal = lNo.ToString().Length;
                    string strZero = "";
                    if (codeList[i] >= iNoVal)
                    {
                        for (int j = 0; j < (codeList[i] - (iNoVal)); j++)
                        {
                            strZero += "0";
                        }
                        strZero += lNo.ToString();
                    }
                    query = SelectBookQuery(strBarcode + strZero);
                    cmd.CommandText = query;
                    reader = cmd.ExecuteReader();

                    reader.Read();
                    // On a hit the reader stays open on the matching row and the loop breaks, so
                    // the field-filling code after this block reads from it. A miss closes the
                    // reader and tries the next length.
                    if (reader.HasRows)
                    {
                        bChk = true;
                        BOOKCODE = strBarcode + strZero;
                        break;
                    }
                    reader.Close();
                }
                if (!bChk)
                {
                    this.Invoke(new Action(() => { MessageBox.Show("해당하는 도서가 없습니다."); }));
                    return false;
                }
            }
            // Both the direct hit and the repaired hit arrive here with the reader on the book
            // row. The box gets the stored barcode, which may differ from what was typed.
            txt_bookcode.Text = reader["BARCODE"].ToString();
            if (reader["LENT_DATE"].ToString().Length > 9) txt_lentDate.Text = reader["LENT_DATE"].ToString().Substring(0, 10);
            else txt_lentDate.Text = "";
            if (reader["RETURN_DATE"].ToString().Length > 9) txt_returnDate.Text = reader["RETURN_DATE"].ToString().Substring(0, 10);
            else txt_returnDate.Text = "";
            string strBookName = string.Empty;
            strBookName = reader["BOOKNAME"].ToString().Trim();
            if (reader["BOOKNUM"].ToString().Trim() != string.Empty) strBookName += "." + reader["BOOKNUM"].ToString().Trim();
            txt_bookName.Text = strBookName;
            txt_author.Text = reader["AUTHOR"].ToString();
            txt_location.Text = reader["BOOKLOCATION"].ToString();
            txt_bookState.Text = reader["STAT"].ToString();
            txt_publish.Text = reader["PUBLISH"].ToString();
            txt_category.Text = reader["CATEGORY"].ToString();
            txt_attach.Text = reader["ATTACH"].ToString();
            txt_claim.Text = reader["CLAIM"].ToString();
            // The borrower query is built before the reader closes, because USERS comes from the
            // current row.
            query = SelectUserQuery(reader["USERS"].ToString());
            string strStat = reader["STAT"].ToString();
            reader.Close();

            cmd.CommandText = query;
            reader = cmd.ExecuteReader();
            // Appends to userlist without clearing it. Member codes already in column 2 are
            // skipped, and new rows are numbered on from the current count.
            int iIndex = userlist.Items.Count;

            while (reader.Read())
            {
                bool exist = false;
                for (int i = 0; i < userlist.Items.Count; i++)
                {
                    // The comparison trims the list text but not the database value.
                    if (userlist.Items[i].SubItems[2].Text.Trim() == reader["USER_CODE"].ToString())
                    {
                        exist = true;
                        break;
                    }
                }
                if (!exist)
                {
                    userlist.Items.Add("");
                    userlist.Items[iIndex].SubItems.Add(Convert.ToString(iIndex + 1));
                    userlist.Items[iIndex].SubItems.Add(reader["USER_CODE"].ToString());
                    userlist.Items[iIndex].SubItems.Add(reader["USER_NAME"].ToString());
                    userlist.Items[iIndex].SubItems.Add(reader["ULEVEL"].ToString());
                    userlist.Items[iIndex].SubItems.Add(reader["PHONE_NUMBER"].ToString());
                    iIndex++;
                }
                // The member fields take the borrower's data. When no member row matches, the loop
                // body does not run and the fields keep their earlier values.
                txt_usercode.Text = reader["USER_CODE"].ToString();
                txt_username.Text = reader["USER_NAME"].ToString();
                txt_phone.Text = reader["PHONE_NUMBER"].ToString();
                txt_lentmax.Text = reader["RENTAL_COUNT"].ToString() + "/" + reader["RENTAL_MAX"].ToString();
                txt_userlevel.Text = reader["ULEVEL"].ToString();
                txt_memo.Text = reader["NOTICE"].ToString();
                txt_userstate.Text = reader["USTATE"].ToString();
            }
            reader.Close();
            return true;
        }

        // bExLent true이면 조건이 충족 안될때 리턴 후 강제 대출 시행
        private bool LentBook(string BOOKCODE, bool bExLent, string exLentDate, string exReturnDate)
        {
            // Lends one book to the member in txt_usercode. It reads LENT_OPTION, finds the book
            // with SelectBook's zero-padding repair, and goes on only for STATS 0 or 2. It then
            // checks reservation, re-lend ban, loan limit and member state, handles attachments,
            // computes the due date around closed days, updates BOOK_LENT, writes RENTAL_HISTORY,
            // and may write BANKBOOK_HISTORY. Returns true only after the BOOK_LENT update and the
            // RENTAL_HISTORY insert succeeded.
            int iRentalDate = 0;
            // Closed-weekday flags, indexed like DayOfWeek from 0 (Sunday) to 6 (Saturday) and
            // filled from REST_WEEK.
            int[] iWeek = new int[7];


            if (!SQLDB.DBOpen()) return false;
            DbCommand cmd = SQLDB.GetCmd();
            string query = string.Empty;

            // First LENT_OPTION row: the attachment switch, the re-lend confirmation switch, the
            // re-lend ban switch and the ban length in days.
            cmd.CommandText = "select attach, re_lent, relent_enable, relent_day from lent_option";
            DbDataReader reader = cmd.ExecuteReader();
            reader.Read();
            // The attachment switch is parsed without a blank check. The other three fall back to
            // 1, 0 and 0 when blank.
            int iAttachLimit = Convert.ToInt32(reader[0].ToString());

            int iRentalCount;
            if (reader[1].ToString().Trim() == "") iRentalCount = 1;
            else iRentalCount = Convert.ToInt32(reader[1].ToString());

            int iRelentEnable;
            if (reader[2].ToString().Trim() == "") iRelentEnable = 0;
            else iRelentEnable = Convert.ToInt32(reader[2].ToString());

            int iRelentDay;
            if (reader[3].ToString().Trim() == "") iRelentDay = 0;
            else iRelentDay = Convert.ToInt32(reader[3].ToString());
            reader.Close();

            // Same lookup and zero-padding repair as SelectBook. On a repaired hit, BOOKCODE is
            // replaced by the stored barcode, and the writes below use that value.
            query = SelectBookQuery(BOOKCODE);
            cmd.CommandText = query;
            reader = cmd.ExecuteReader();

            reader.Read();
            if (!reader.HasRows)
            {
                reader.Close();

                //바코드 입력 확인 루틴
                int iIndex = Common.CheckBookCode.CheckCode(BOOKCODE);
                List<int> codeList = new List<int>();
                string strBarcode = string.Empty;
                strBarcode = BOOKCODE.Substring(0, iIndex);
                long lNo = 0;
                try
                {
                    lNo = Convert.ToInt64(BOOKCODE.Substring(iIndex, BOOKCODE.Length - iIndex));
                }
                catch
                {
                    this.Invoke(new Action(() => { MessageBox.Show("해당하는 도서가 없습니다."); }));
                    return false;
                }

                // Mode 0 uses LEN and the other mode uses LENGTH, as in SelectBook.
                if (iIndex > 0)
                {
                    if (SQLDB.mode == 0) query = "SELECT DISTINCT(LEN(BARCODE)) AS CODE_LEN FROM BOOK WHERE BARCODE LIKE '" + strBarcode.ToUpper().Replace("'", "''") + "%' ORDER BY CODE_LEN";
                    else query = "SELECT DISTINCT(LENGTH(BARCODE)) AS CODE_LEN FROM BOOK WHERE BARCODE LIKE '" + strBarcode.ToUpper().Replace("'", "''") + "%' ORDER BY CODE_LEN";
                }
                else
                {
                    if (SQLDB.mode == 0) query = "SELECT DISTINCT(LEN(BARCODE)) AS CODE_LEN FROM BOOK ORDER BY CODE_LEN";
                    else query = "SELECT DISTINCT(LENGTH(BARCODE)) AS CODE_LEN FROM BOOK ORDER BY CODE_LEN";
                }
                cmd.CommandText = query;
                reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    codeList.Add(Convert.ToInt32(reader[0].ToString()) - (strBarcode.Length));
                }
                reader.Close();

                if (codeList.Count <= 0)
                {
                    this.Invoke(new Action(() => { MessageBox.Show("해당하는 도서가 없습니다."); }));
                    return false;
                }

                bool bChk = false;
                for (int i = 0; i < codeList.Count; i++)
                {
                    int iNoVal = lNo.ToString().Length;
                    string strZero = "";
                    if (codeList[i] >= iNoVal)
                    {
                        for (int j = 0; j < (codeList[i] - (iNoVal)); j++)
                        {
                            strZero += "0";
                        }
                        strZero += lNo.ToString();
                    }
                    query = SelectBookQuery(strBarcode + strZero);
                    cmd.CommandText = query;
                    reader = cmd.ExecuteReader();

                    reader.Read();
                    if (reader.HasRows)
                    {
                        bChk = true;
                        BOOKCODE = strBarcode + strZero;
                        break;
                    }
                    reader.Close();
                }
                if (!bChk)
                {
                    this.Invoke(new Action(() => { MessageBox.Show("해당하는 도서가 없습니다."); }));
                    return false;
                }
            }
            // Values needed after the reader closes inside the switch are copied out first.
            string ReserveUser = reader["RESERVE_USER"].ToString().Trim();
            string ReserveName = reader["RESERVE_NAME"].ToString().Trim();

            string strStat = reader["STAT"].ToString();
            int iStat = Convert.ToInt32(reader["STATS"].ToString());
            string strBAttach = reader["BATTACH"].ToString();
            string strBAttachUser = reader["ATTACH_USER"].ToString();

            // Only STATS 0 or 2 can be lent. Any other value shows its code-group name and returns
            // false.
            switch (iStat)
            {
                case 0:
                case 2:
                    reader.Close();
                    // Another member's reservation blocks the loan. A reservation held by the
                    // borrowing member does not, and it is deleted further down.
                    if (ReserveUser != "" && ReserveUser != txt_usercode.Text.Trim())
                    {
                        this.Invoke(new Action(() => { MessageBox.Show("예약중인 도서입니다.\r\n예약회원 : " + ReserveUser + "\r\n이름 : " + ReserveName); }));
                        return false;
                    }

                    //동일 도서 대출 금지기간 체크
                    if (!bExLent)
                    {
                        // Re-lend ban, applied only when both ban options are positive and this is
                        // not a special loan. The newest RENTAL_HISTORY date with BOOK_STATE 0 for
                        // this book and member starts the ban, which runs to that date plus
                        // relent_day − 1, inclusive. Example: relent_day 7 and a last row on day D
                        // block through D+6 and allow D+7.
                        if (iRelentEnable > 0 && iRelentDay > 0)
                        {
                            query = string.Empty;
                            // Mode 0 takes the newest row with TOP 1; other modes use LIMIT 1. The
                            // book code comes from txt_bookcode, upper-cased.
                            if (SQLDB.mode == 0) query = "SELECT TOP 1 SUBSTRING(REG_DATE,1,10) FROM RENTAL_HISTORY WHERE BOOK_STATE=0 AND BOOK_CODE='{0:G}' AND USER_CODE='{1:G}' ORDER BY REG_DATE DESC";
                            else query = "SELECT SUBSTRING(REG_DATE,1,10) FROM RENTAL_HISTORY WHERE BOOK_STATE=0 AND BOOK_CODE='{0:G}' AND USER_CODE='{1:G}' ORDER BY REG_DATE DESC LIMIT 1";

                            cmd.CommandText = string.Format(query, txt_bookcode.Text.Trim().ToUpper().Replace("'", "''"), txt_usercode.Text.Trim().ToUpper().Replace("'", "''"));

                            reader = cmd.ExecuteReader();

                            string strPreDate = string.Empty;
                            if (reader.HasRows)
                            {
                                reader.Read();
                                strPreDate = reader[0].ToString();
                            }
                            reader.Close();

                            if (strPreDate != "")
                            {
                                // The first 10 characters must read yyyy-MM-dd: positions 0–3, 5–6
                                // and 8–9 are parsed as year, month and day.
                                DateTime dtDate = new DateTime(Convert.ToInt32(strPreDate.Substring(0, 4)), Convert.ToInt32(strPreDate.Substring(5, 2)), Convert.ToInt32(strPreDate.Substring(8, 2)));
                                DateTime dtToday = DateTime.Now;
                                string strToday = dtToday.ToString("yyyy-MM-dd");

                                iRelentDay -= 1;
                                dtDate = dtDate.AddDays(iRelentDay);

                                string limitDate = dtDate.ToString("yyyy-MM-dd");

                                // Both sides are yyyy-MM-dd text, so string comparison orders them
                                // the same way as the dates.
                                if (strToday.CompareTo(limitDate) <= 0)
                                {
                                    MessageBox.Show(string.Format("동일 도서 대출 금지기간입니다.\r\n{0:G} 까지", limitDate));
                                    return false;
                                }
                            }

                        }
                    }

                    //대출 회원의 대출가능상태 체크
                    query = SelectUserQuery(txt_usercode.Text.Trim());
                    // The member is read again for the limit and state checks, so the counts
                    // include loans written since the member fields were last filled.
                    cmd.CommandText = query;
                    reader = cmd.ExecuteReader();
                    reader.Read();
                    if (reader.HasRows)
                    {
                        int iLentCount = Convert.ToInt32(reader["RENTAL_COUNT"].ToString());
                        int iLentMax = Convert.ToInt32(reader["RENTAL_MAX"].ToString());
                        int iState = Convert.ToInt32(reader["USER_STATE"].ToString());
                        
                        // Special lending skips these checks. Otherwise, active loans at or above
                        // the level maximum block the loan (e.g. 5/5), USER_STATE 1 blocks unless
                        // bDelayLent is set, and USER_STATE 2 blocks in every case.
                        if (!bExLent)
                        {
                            if (iLentCount >= iLentMax)
                            {
                                this.Invoke(new Action(() => { MessageBox.Show("최대 대출권수만큼 대출중인 회원입니다."); }));

                                txt_usercode.Focus();
                                reader.Close();
                                return false;
                            }
                            if (iState == 1)
                            {
                                if (!bDelayLent)
                                {
                                    this.Invoke(new Action(() => { MessageBox.Show(reader["USTATE"].ToString() + " 회원입니다."); }));
                                    txt_usercode.Focus();
                                    reader.Close();
                                    return false;
                                }
                            }
                            else if (iState == 2)
                            {
                                this.Invoke(new Action(() => { MessageBox.Show(reader["USTATE"].ToString() + " 회원입니다."); }));
                                txt_usercode.Focus();
                                reader.Close();
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // The member code no longer matches a non-deleted member, so the loan
                        // stops.
                        this.Invoke(new Action(() => { MessageBox.Show("해당하는 회원이 없습니다."); }));
                        txt_usercode.Focus();
                        reader.Close();
                        return false;
                    }
                    reader.Close();

                    #region 동일도서 재대출 확인
                    // Re-lend confirmation. When the option is nonzero and RENTAL_HISTORY has any
                    // row for this member and book, a Yes/No prompt lets the operator cancel.
                    // Special loans get this prompt too.
                    if (iRentalCount != 0)
                    {
                        query = "SELECT COUNT(*) FROM RENTAL_HISTORY WHERE USER_CODE='" + txt_usercode.Text.Trim().Replace("'", "''") + "' AND BOOK_CODE='" + BOOKCODE.Replace("'", "''") + "'";
                        cmd.CommandText = query;
                        reader = cmd.ExecuteReader();
                        reader.Read();
                        // COUNT(*) without GROUP BY returns one row, so this branch runs whenever
                        // the query succeeds.
                        if (reader.HasRows)
                        {
                            if (Convert.ToInt32(reader[0].ToString()) > 0)
                            {
                                try
                                {
                                    DialogResult dlgR;
                                    // Invoke returns the dialog result from the UI thread. When
                                    // the caller is already on that thread, the delegate runs
                                    // directly.
                                    dlgR = (DialogResult)this.Invoke(new Func<DialogResult>(() => {
                                        return MessageBox.Show("해당 회원이 대출했던 도서입니다.\r\n다시 대출하시겠습니까?", "도서대출", MessageBoxButtons.YesNo);
                                    }));
                                    if (dlgR == System.Windows.Forms.DialogResult.No)
                                    {
                                        reader.Close();
                                        return false;
                                    }
                                }
                                catch (Exception err)
                                {
                                    MessageBox.Show(err.Message);
                                }
                            }
                            reader.Close();
                        }
                        else
                        {
                            reader.Close();
                        }
                    }
                    #endregion
                    // Parameters left from earlier statements on this shared command are dropped
                    // before new named parameters are added.
                    cmd.Parameters.Clear();
                    // Attachment handling, used when the attachment option is nonzero. If the
                    // loan's attachment is not out (BATTACH 'N' or blank) and the book lists
                    // attachment text, the operator may lend it too. If BATTACH is already 'Y',
                    // the operator must confirm before lending while the attachment is still out.
                    if (iAttachLimit != 0)
                    {
                        if (strBAttach == "N" || strBAttach == "")
                        {
                            if (txt_attach.Text.Trim() != "")
                            {
                                this.Invoke(new Action(() =>
                                {
                                    if (MessageBox.Show(string.Format("딸림자료 : {0:G}\r\n딸림자료가 있는 도서입니다.\r\n함께 대출하시겠습니까?", txt_attach.Text.Trim()),
                                    "딸림자료대출", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                                    {

                                        //ATTACH_HISTORY
                                        int iAttachSeq = 0;
                                        // The next sequence is MAX(seq) + 1. An empty table gives
                                        // a blank MAX that fails to parse, and the catch turns 0
                                        // into 1.
                                        query = "select max(seq) from attach_history";
                                        cmd.CommandText = query;
                                        reader = cmd.ExecuteReader();
                                        reader.Read();
                                        if (reader.HasRows)
                                        {
                                            try
                                            {
                                                iAttachSeq = Convert.ToInt32(reader[0].ToString()) + 1;
                                            }
                                            catch
                                            {
                                                iAttachSeq = iAttachSeq + 1;
                                            }
                                        }
                                        else
                                        {
                                            iAttachSeq = iAttachSeq + 1;
                                        }
                                        reader.Close();
                                        cmd.Parameters.Clear();

                                        // cmd.Parameters is indexed right after AddParameter, so
                                        // the parameters are expected on this same command. Text
                                        // values pass 0 and integer values pass 1 in every call
                                        // here.
                                        SQLDB.AddParameter("@USER", 0);
                                        SQLDB.AddParameter("@BARCODE", 0);
                                        cmd.Parameters["@USER"].Value = txt_usercode.Text.Trim();
                                        cmd.Parameters["@BARCODE"].Value = BOOKCODE;
                                        // Marks the loan's attachment as out to this member. An
                                        // ATTACH_HISTORY row with STATE 0 follows.
                                        query = "UPDATE BOOK_LENT SET ATTACH='Y', ATTACH_USER=@USER WHERE BARCODE=@BARCODE AND DELETE_YN='N'";
                                        cmd.CommandText = query;

                                        try
                                        {
                                            cmd.ExecuteNonQuery();
                                        }
                                        catch (DbException err) { MessageBox.Show(err.Message); }

                                        SQLDB.AddParameter("@SEQ", 1);
                                        SQLDB.AddParameter("@REG_DATE", 0);
                                        cmd.Parameters["@SEQ"].Value = iAttachSeq;
                                        cmd.Parameters["@REG_DATE"].Value = DateTime.Now.ToString("yyyy-MM-dd");

                                        query = "INSERT INTO ATTACH_HISTORY (SEQ,BOOK_CODE,STATE,USER_CODE,REG_DATE) VALUES ";
                                        query += "(@SEQ,@BARCODE,0,@USER,@REG_DATE)";

                                        cmd.CommandText = query;

                                        try
                                        {
                                            cmd.ExecuteNonQuery();
                                        }
                                        catch (DbException err) { MessageBox.Show(err.Message); }


                                    }
                                }));
                            }
                        }
                        else
                        {
                            // BATTACH 'Y' means the attachment column is already set. Choosing No
                            // cancels the loan before any write.
                            if (strBAttach == "Y")
                            {
                                if (txt_attach.Text.Trim() != "")
                                {
                                    if (MessageBox.Show("아직 딸림자료가 반납되지 않았습니다.\r\n대출을 진행하시겠습니까?", "딸림자료 대출", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                        // Attachment parameters are cleared so the lend statements start with a
                        // fresh set.
                        cmd.Parameters.Clear();
                    }

                    //대출일 계산하기
                    query = "SELECT RENTAL_DATE FROM USER_LEVEL WHERE CODE_NUMBER = ";
                    // Loan length in days, from the RENTAL_DATE of the member's level. A database
                    // error here ends the loan.
                    query += "(SELECT USER_LEVEL FROM USERS WHERE USER_CODE='" + txt_usercode.Text.Trim().Replace("'", "''") + "' AND DELETE_YN='N')";
                    cmd.CommandText = query;
                    try
                    {
                        reader = cmd.ExecuteReader();
                        reader.Read();
                        iRentalDate = Convert.ToInt32(reader[0].ToString());
                        reader.Close();
                    }
                    catch (DbException err) { MessageBox.Show(err.Message); return false; }

                    //대출 설정에서 대출일 포함해서 계산할 것인지 체크
                    query = "SELECT LENTDATE FROM LENT_OPTION";
                    cmd.CommandText = query;
                    reader = cmd.ExecuteReader();
                    reader.Read();
                    bool bLentDate = false;
                    if (reader.HasRows)
                    {
                        bLentDate = Convert.ToBoolean(Convert.ToInt32(reader[0].ToString()));
                    }
                    // With the LENTDATE option on, the lending day counts as day one: a 14-day
                    // level gives a return date 13 days after today.
                    if ((bLentDate) && (iRentalDate > 0))
                    {
                        iRentalDate--;
                    }
                    reader.Close();

                    //휴관설정 체크
                    query = "SELECT * FROM REST_WEEK";
                    // The first REST_WEEK row holds one flag per weekday. A nonzero flag marks
                    // that weekday as closed in the loop below.
                    cmd.CommandText = query;
                    try
                    {
                        reader = cmd.ExecuteReader();
                        reader.Read();
                        iWeek[0] = Convert.ToInt32(reader["SUN"].ToString());
                        iWeek[1] = Convert.ToInt32(reader["MON"].ToString());
                        iWeek[2] = Convert.ToInt32(reader["TUE"].ToString());
                        iWeek[3] = Convert.ToInt32(reader["WED"].ToString());
                        iWeek[4] = Convert.ToInt32(reader["THU"].ToString());
                        iWeek[5] = Convert.ToInt32(reader["FRI"].ToString());
                        iWeek[6] = Convert.ToInt32(reader["SAT"].ToString());
                        reader.Close();
                    }
                    catch (DbException err) { MessageBox.Show(err.Message); return false; }

                    // LENT_DATE is the current time as yyyy-MM-dd HH:mm:ss. The return date is
                    // today plus the loan length, cut to a date by rebuilding it from its
                    // yyyy-MM-dd text.
                    DateTime dtNow = DateTime.Now;
                    string strSNow = dtNow.ToString("yyyy-MM-dd HH:mm:ss");
                    dtNow = DateTime.Now;
                    dtNow = dtNow.AddDays(iRentalDate);
                    string returnDate = dtNow.ToString("yyyy-MM-dd");
                    DateTime datetimeReturn = new DateTime(Convert.ToInt32(returnDate.Substring(0, 4)), Convert.ToInt32(returnDate.Substring(5, 2)), Convert.ToInt32(returnDate.Substring(8, 2)));

                    // A special loan uses the dialog's dates instead. exReturnDate must start with
                    // yyyy-MM-dd for the parse, and exLentDate needs at least 10 characters for
                    // the display and history code below.
                    if (bExLent)
                    {
                        strSNow = exLentDate;
                        returnDate = exReturnDate;
                        datetimeReturn = new DateTime(Convert.ToInt32(returnDate.Substring(0, 4)), Convert.ToInt32(returnDate.Substring(5, 2)), Convert.ToInt32(returnDate.Substring(8, 2)));
                    }

                    bool bChk = false;
                    int iRestCnt = 1;

                    // Moves the return date forward one day at a time while it falls on a closed
                    // weekday, on a date listed in REST_DATE, or on a month-day in PUBLIC_RESTDATE
                    // with REST=1. Example: with Sunday flagged closed, a Sunday result becomes
                    // Monday, and Monday is then checked against both tables. The loop ends on the
                    // first open day found.
                    while (!bChk)
                    {
                        if (iWeek[(int)datetimeReturn.DayOfWeek] == 0)
                        {
                            query = "SELECT * FROM REST_DATE WHERE RESTDATE = '" + returnDate.Replace("'", "''") + "'";
                            cmd.CommandText = query;
                            reader = cmd.ExecuteReader();
                            reader.Read();
                            if (reader.HasRows)
                            {
                                datetimeReturn = datetimeReturn.AddDays(1);
                                returnDate = datetimeReturn.ToString("yyyy-MM-dd");
                                iRestCnt++;
                                reader.Close();
                            }
                            else
                            {
                                reader.Close();
                                // Substring(5, 5) of yyyy-MM-dd is MM-dd, so PUBLIC_RESTDATE
                                // entries match the same month and day in any year.
                                query = "SELECT * FROM PUBLIC_RESTDATE WHERE REST=1 AND DATE='" + returnDate.Substring(5, 5).Replace("'", "''") + "'";
                                cmd.CommandText = query;
                                reader = cmd.ExecuteReader();
                                reader.Read();
                                if (reader.HasRows)
                                {
                                    datetimeReturn = datetimeReturn.AddDays(1);
                                    returnDate = datetimeReturn.ToString("yyyy-MM-dd");
                                    iRestCnt++;
                                }
                                else
                                {
                                    bChk = true;
                                }
                                reader.Close();
                            }
                        }
                        else
                        {
                            // A closed weekday moves the date without any table lookup.
                            datetimeReturn = datetimeReturn.AddDays(1);
                            returnDate = datetimeReturn.ToString("yyyy-MM-dd");
                            iRestCnt++;
                            reader.Close();
                        }
                    }
                    //반납예정일 계산 끝

                    SQLDB.AddParameter("@BARCODE", 0);
                    // These parameters are shared by the reservation delete, the BOOK_LENT update
                    // and the RENTAL_HISTORY insert. STATS is written as 1 and EXTEND_COUNT starts
                    // again at 0.
                    SQLDB.AddParameter("@STATS", 1);
                    SQLDB.AddParameter("@USERS", 0);
                    SQLDB.AddParameter("@LENT_DATE", 0);
                    SQLDB.AddParameter("@RETURN_DATE", 0);
                    SQLDB.AddParameter("@EXTEND_COUNT", 1);
                    cmd.Parameters["@BARCODE"].Value = BOOKCODE;
                    cmd.Parameters["@STATS"].Value = 1;
                    cmd.Parameters["@USERS"].Value = txt_usercode.Text.Trim();
                    cmd.Parameters["@LENT_DATE"].Value = strSNow;
                    cmd.Parameters["@RETURN_DATE"].Value = returnDate;
                    cmd.Parameters["@EXTEND_COUNT"].Value = 0;

                    // A reservation that reaches this point belongs to this member, because other
                    // members' reservations returned earlier, so it is removed.
                    if (ReserveUser.Trim() != "")
                    {
                        query = "DELETE FROM RESERVATION WHERE BOOK_CODE=@BARCODE AND USER_CODE=@USERS";
                        cmd.CommandText = query;
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (DbException err)
                        {
                            MessageBox.Show(err.Message); return false;
                        }
                    }

                    // The earliest remaining reservation by REG_DATE becomes the book's next
                    // RESERVE_USER; with none left, it is set empty. RESERVE_DATE is cleared in
                    // the update below.
                    query = "SELECT USER_CODE FROM RESERVATION WHERE BOOK_CODE=@BARCODE ORDER BY REG_DATE";
                    cmd.CommandText = query;

                    reader = cmd.ExecuteReader();
                    reader.Read();
                    ReserveUser = string.Empty;
                    if (reader.HasRows)
                    {
                        ReserveUser = reader[0].ToString();
                    }

                    SQLDB.AddParameter("@RESERVE_USER", 0);
                    cmd.Parameters["@RESERVE_USER"].Value = ReserveUser;
                    reader.Close();

                    // The update ties the loan to this member with the new dates. Only the
                    // non-deleted BOOK_LENT row for the barcode is touched.
                    query = "UPDATE BOOK_LENT SET STATS=@STATS, USERS=@USERS, RESERVE_USER=@RESERVE_USER, RESERVE_DATE='', LENT_DATE=@LENT_DATE, RETURN_DATE=@RETURN_DATE, EXTEND_COUNT=@EXTEND_COUNT ";
                    query += "WHERE BARCODE=@BARCODE AND DELETE_YN='N'";
                    cmd.CommandText = query;
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (DbException err)
                    {
                        MessageBox.Show(err.Message); return false;
                    }

                    // RENTAL_HISTORY sequence is MAX(SEQ) + 1, or 1 when the table is empty and
                    // MAX comes back blank.
                    int iSeq = 1;
                    query = "SELECT MAX(SEQ) FROM RENTAL_HISTORY";
                    cmd.CommandText = query;
                    reader = cmd.ExecuteReader();
                    reader.Read();

                    if (reader[0].ToString().Trim() == "")
                    {
                        iSeq = 1;
                    }
                    else
                    {
                        iSeq = Convert.ToInt32(reader[0].ToString()) + 1;
                    }
                    reader.Close();

                    // The history row records the book, state 1, the member and the lend
                    // timestamp. These are the values the re-lend ban and re-lend prompt read
                    // later.
                    query = "INSERT INTO RENTAL_HISTORY (SEQ,BOOK_CODE, BOOK_STATE, USER_CODE, REG_DATE) VALUES ";
                    query += "(@SEQ,@BARCODE,@STATS,@USERS, @LENT_DATE)";
                    SQLDB.AddParameter("@SEQ", 1);
                    cmd.Parameters["@SEQ"].Value = iSeq;
                    cmd.CommandText = query;
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (DbException err)
                    {
                        MessageBox.Show(err.Message); return false;
                    }
                    //유회원 대출 책 이력
                    cmd.CommandText = "SELECT USE_YN FROM BANKBOOK_OPTION";
                    // BANKBOOK_OPTION must have a row. When USE_YN is 'Y' and the member appears
                    // in BANKBOOK_USER, a BANKBOOK_HISTORY row is added. A failure there is shown
                    // but leaves the loan in place.
                    reader = cmd.ExecuteReader();
                    reader.Read();
                    string chkBank = reader[0].ToString();
                    reader.Close();
                    if (chkBank == "Y")
                    {
                        cmd.CommandText = string.Format("SELECT COUNT(*) FROM BANKBOOK_USER WHERE USERCODE='{0:G}'", txt_usercode.Text.Trim().Replace("'", "''"));
                        reader = cmd.ExecuteReader();
                        reader.Read();
                        // iRentalCount is reused here to hold the BANKBOOK_USER count for this
                        // member.
                        iRentalCount = Convert.ToInt32(reader[0].ToString());
                        reader.Close();
                        if (iRentalCount != 0)
                        {
                            iSeq = 1;
                            cmd.CommandText = "SELECT MAX(SEQ) FROM BANKBOOK_HISTORY";
                            reader = cmd.ExecuteReader();
                            reader.Read();

                            if (reader.HasRows)
                            {
                                try
                                {
                                    // A blank MAX fails to parse, and iSeq keeps its starting
                                    // value of 1.
                                    iSeq = Convert.ToInt32(reader[0].ToString()) + 1;
                                }
                                catch
                                {
                                }
                            }
                            reader.Close();
                            string strUCode = txt_usercode.Text.Trim();
                            string strUName = txt_username.Text.Trim();
                            // From yyyy-MM-dd HH:mm:ss, characters 2–9 are yy-MM-dd, so REG_DATE
                            // becomes yyMMdd. The return date becomes MM/dd.
                            string strReg = strSNow.Substring(2, 8).Replace("-", "");
                            string strReturn = returnDate.Substring(5, 5).Replace("-", "/");
                            string strState = "대출";
                            string strBCode = txt_bookcode.Text.Trim();
                            string strBName = txt_bookName.Text.Trim();
                            string strAuthor = txt_author.Text.Trim();
                            string strCategory = txt_claim.Text.Trim();
                            // The category is the hundreds class of the second '_' part of the
                            // claim text: '813.6' gives '813', which gives 8, which gives '800'. A
                            // part that is not numeric is stored as it is. The claim text must
                            // contain at least one '_'.
                            string[] strClaim = strCategory.Split('_');
                            string strCate = strClaim[1];

                            try
                            {
                                string[] strCateChk = strCate.Split('.');
                                strCate = strCateChk[0];
                                strCate = (Convert.ToInt32(strCateChk[0]) / 100).ToString() + "00";
                            }
                            catch
                            {
                                strCate = strClaim[1];
                            }

                            query = "INSERT INTO BANKBOOK_HISTORY (SEQ,USER_CODE,USER_NAME,REG_DATE,LENT_STATE,CATEGORY,BOOKCODE,BOOKNAME,AUTHOR,RETURN_DATE,PRINT_OK,BANKBOOK_COUNT) VALUES ";
                            query += "({0:G},'{1:G}','{2:G}','{3:G}','{4:G}','{5:G}','{6:G}','{7:G}','{8:G}','{9:G}','{10:G}',0)";

                            // Values are placed inline with their quotes doubled. LENT_STATE is
                            // the fixed loan label, PRINT_OK is 'N' and BANKBOOK_COUNT is 0.
                            query = string.Format(query, iSeq.ToString(), strUCode.Replace("'", "''"), strUName.Replace("'", "''"), strReg.Replace("'", "''"), strState, strCate.Replace("'", "''"), strBCode.Replace("'", "''"), strBName.Replace("'", "''"), strAuthor.Replace("'", "''"), strReturn.Replace("'", "''"), "N");

                            cmd.CommandText = query;
                            try
                            {
                                cmd.ExecuteNonQuery();
                            }
                            catch (DbException err)
                            {
                                MessageBox.Show(err.Message);
                            }
                        }
                    }
                    // The loan summary is shown modally; the code continues only after the
                    // operator closes it. The dialog is centred on the screen.
                    Lent_Return.LentMsg msg = new Lent_Return.LentMsg(0, txt_username.Text, txt_usercode.Text, txt_bookcode.Text, strSNow.Substring(0, 10), returnDate.Substring(0, 10));

                    int iX = this.DesktopLocation.X + (this.Width / 2) - (msg.Width / 2);
                    int iY = this.DesktopLocation.Y + (this.Height / 2) - (msg.Height / 2);
                    msg.StartPosition = FormStartPosition.CenterScreen;
                    msg.ShowDialog();

                    // The book fields show the dates that were just written.
                    txt_lentDate.Text = strSNow.Substring(0, 10);
                    txt_returnDate.Text = returnDate.Substring(0, 10);

                    // The member is reloaded so the count/limit text and the book list include the
                    // new loan.
                    this.Invoke(new Action(() => { SelectUser(txt_usercode.Text.Trim(), false); }));

                    txt_bookcode.Focus();
                    txt_bookcode.SelectAll();
                    return true;
                // Any other STATS value, such as a book already lent, is refused with its status
                // name.
                default:
                    reader.Close();
                    {
                        this.Invoke(new Action(() => { MessageBox.Show(strStat + " 도서입니다."); }));
                    }

                    return false;
            }
        }
        #endregion

        #region 버튼 클릭
        /// <summary>
        /// Opens the member search modally and passes this form to it.
        /// </summary>
        private void btn_userSearch_Click(object sender, EventArgs e)
        {
            UserSearch dlg = new UserSearch(this);
            dlg.ShowDialog();
        }

        /// <summary>
        /// Opens the book search modally and passes this form to it.
        /// </summary>
        private void btn_bookSearch_Click(object sender, EventArgs e)
        {
            SearchBooks dlg = new SearchBooks(this);
            dlg.ShowDialog();
        }

        /// <summary>
        /// Special lending. After the dialog returns OK, the member and book are reloaded and
        /// LentBook runs with the dialog's dates, with the return date cut to its first 10
        /// characters. LentBook then skips the re-lend ban, loan limit and member state checks, but
        /// reservations, book status and closed days still apply.
        /// </summary>
        private void btn_exLent_Click(object sender, EventArgs e)
        {
            ExLentDlg exdlg = new ExLentDlg();
            exdlg.ShowDialog();

            if (exdlg.DialogResult == DialogResult.OK)
            {

                if (!SelectUser(txt_usercode.Text.Trim(), true)) return;
                if (!SelectBook(txt_bookcode.Text.Trim(), true)) return;

                LentBook(txt_bookcode.Text.Trim(), true, exdlg.LentDate, exdlg.ReturnDate.Substring(0, 10));

            }
        }
        #endregion

        #region 텍스트박스 클릭

        /// <summary>
        /// Selecting all text on enter and click lets the next scan or typed code replace the old
        /// value.
        /// </summary>
        private void txt_usercode_Enter(object sender, EventArgs e)
        {
            txt_usercode.SelectAll();
        }

        private void txt_usercode_Click(object sender, EventArgs e)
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
        #endregion

        private void BookLent_Activated(object sender, EventArgs e)
        {

        }

        private void BookLent_Deactivate(object sender, EventArgs e)
        {

        }

        #region RFID 버튼 이벤트
        /// <summary>
        /// Creates a new worker for CheckTagThFn with an empty seen list and a zero error count.
        /// bRunth is set before Start so the loop's first check passes.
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
            catch (ThreadStartException err)
            {
                MessageBox.Show(err.Message);
            }
        }
        /// <summary>
        /// Clears the flag, error count and seen list, then waits for the worker and aborts it. If
        /// no worker was ever created, it returns after clearing.
        /// </summary>
        public void StopThread()
        {
            bRunth = false;
            NoTagCnt = 0;
            RFID_list.Clear();

            if (th == null) return;

            // Spins until the worker is sleeping, stopped or aborted, then waits up to 100 ms and aborts
            // it. bRunth is cleared first so the loop will not start another pass.
            do
            {
            } while (!((th.ThreadState == System.Threading.ThreadState.WaitSleepJoin) || (th.ThreadState == System.Threading.ThreadState.Aborted)
                || (th.ThreadState & (System.Threading.ThreadState.AbortRequested | System.Threading.ThreadState.Stopped)) != 0)); // Mono: an aborted thread is Stopped | AbortRequested

            // Gives the worker up to 100 ms to leave its loop before Abort is called.
            th.Join(100);
            th.Abort();
        }

        /// <summary>
        /// Parses hexadecimal text to a number and returns the char with that code. Convert with
        /// base 16 accepts a 0x prefix.
        /// </summary>
        char ConvertToHex(string code)
        {
            return Convert.ToChar(System.Convert.ToUInt32(code, 16));
        }

        /// <summary>
        /// The polling worker is stopped before the form closes.
        /// </summary>
        private void BookLent_FormClosing(object sender, FormClosingEventArgs e)
        {
            StopThread();
        }

        /// <summary>
        /// Manual member read: connects the reader through frm, then reads one card.
        /// </summary>
        private void btn_RFID_User_Click(object sender, EventArgs e)
        {
            bUserChk = true;
            frm.ConnectRFIDSimple();
            GetUserDataRFID();
        }
        /// <summary>
        /// Reads a member card with the backend chosen by iReader. '-1', '-2' and '-3' are error
        /// results. Otherwise the answer is parsed as 'count|uid,code|…': the count before the
        /// first '|' must be 1 or less, and field 1 of the first record is the member code.
        /// Example: '1|u,M7|' sets 'M7' and looks it up.
        /// </summary>
        private void GetUserDataRFID()
        {
            string rtnRFID = string.Empty;
            if (iReader == 0) rtnRFID = Common.Drabezo_RFID.ReadBookNo();
            else if (iReader == 1) rtnRFID = RFID.ReadBookNo();
            else rtnRFID = frm.RFID_GetUserData();

            if (rtnRFID == "-1" || rtnRFID == "-2" || rtnRFID == "-3")
            {
                MessageBox.Show("회원증 읽기기 실패하였습니다.\r\n다시 시도하거나 회원증의 상태를 점검해주세요.");
                return;
            }

            int iStart;

            iStart = rtnRFID.IndexOf("|", 0);

            // Several cards read at once are refused, so the member cannot be ambiguous.
            if (Convert.ToInt32(rtnRFID.Substring(0, iStart)) > 1)
            {
                this.Invoke(new Action(() => { MessageBox.Show("회원증을 하나만 사용해주세요."); }));
                return;
            }

            int iEnd;

            iEnd = rtnRFID.IndexOf("|", iStart + 1);
            // The first record runs from the first '|' to the next one, so the answer needs a '|'
            // after it.
            string[] value = rtnRFID.Substring(iStart + 1, iEnd - iStart - 1).Split(',');

            SetUserCode(value[1].Trim());

            SelectUser(txt_usercode.Text.Trim(), false);
        }

        /// <summary>
        /// Manual book read: connects the reader through frm, then lends whatever tags it reads.
        /// </summary>
        private void btn_RFID_Book_Click(object sender, EventArgs e)
        {
            bBookLent = true;
            frm.ConnectRFIDSimple();
            RFID_BookLent();
        }
        /// <summary>
        /// Manual book read and lend. A member code is required. Answers with more than 5 records
        /// return silently. In each record, field 1 is the book code and field 0 the tag id used
        /// for EAS. For each book: SelectBook, clear EAS, then LentBook.
        /// </summary>
        private void RFID_BookLent()
        {
            string rtnRFID = string.Empty;
            if (iReader == 0) rtnRFID = Common.Drabezo_RFID.ReadBookNo();
            else if (iReader == 1) rtnRFID = RFID.ReadBookNo();
            else rtnRFID = frm.RFID_GetBookData();

            if (rtnRFID == "-1" || rtnRFID == "-2" || rtnRFID == "-3")
            {
                MessageBox.Show("RFID 읽기기 실패하였습니다.\r\n다시 시도하거나 도서의 상태를 점검해주세요.");
                return;
            }
            if (txt_usercode.Text.Trim() == "")
            {
                this.Invoke(new Action(() => { MessageBox.Show("회원번호를 입력해주세요."); }));
                return;
            }

            int iStart;
            int iEnd;

            iStart = rtnRFID.IndexOf("|", 0);
            int iCount = Convert.ToInt32(rtnRFID.Substring(0, iStart));

            if (iCount > 5) return;
            else
            {
                for (int i = 0; i < iCount; i++)
                {
                    // Records run from one '|' to the next, so the answer must end with '|' after
                    // the last record. Example: '2|u1,B1|u2,B2|' gives B1 and then B2.
                    iEnd = rtnRFID.IndexOf("|", iStart + 1);
                    string[] data = rtnRFID.Substring(iStart + 1, iEnd - iStart - 1).Split(',');

                    if (data[1].Trim() != "")
                    {
                        RFID_list.Add(data[1].Trim());
                        SetBookCode(data[1].Trim());
                        // The raw field is passed here, while the list and box get the trimmed
                        // value; SelectBook trims its own input.
                        if (SelectBook(data[1], false))
                        {
                            string success = string.Empty;
                            int failChk = 0;
                            #region EAS 해제
                            // EAS is cleared before the loan is tried, with up to 3 attempts 50 ms
                            // apart. If it cannot be cleared, the book is not lent.
                            while (success != "OK" && failChk < 3)
                            {
                                success = UnSetEAS(data[0]);
                                Thread.Sleep(50);
                                if (success != "OK")
                                {
                                    failChk += 1;
                                    continue;
                                }
                                else break;
                            }
                            #endregion

                            if (success == "OK")
                            {
                                success = string.Empty;
                                failChk = 0;

                                #region 대출성공와 같이 대출 성공 체크
                                // After a successful loan, EAS is cleared again with up to 3
                                // attempts. After a refused loan, EAS is set back with attempts
                                // until failChk reaches 6, starting from the 0 set above.
                                if (LentBook(data[1], false, "", ""))
                                {

                                    do
                                    {
                                        success = UnSetEAS(data[0]);
                                        Thread.Sleep(50);
                                        if (success != "OK")
                                        {
                                            failChk += 1;
                                            continue;
                                        }
                                        else break;
                                    } while (success != "OK" && failChk < 3);
                                }
                                #endregion

                                #region 실패하면 EAS 다시 부여
                                else
                                {
                                    do
                                    {
                                        success = SetEAS(data[0]);
                                        Thread.Sleep(50);
                                        if (success != "OK")
                                        {
                                            failChk += 1;
                                            continue;
                                        }
                                        else break;
                                    } while (success != "OK" && failChk < 6);
                                }
                                #endregion
                            }
                        }
                    }
                    // The next record starts at the '|' that closed this one.
                    iStart = iEnd;
                }
            }
        }
        #endregion

        #region RFID Thread
        /// <summary>
        /// Reads the RFID settings TYPE, ENABLE, READER, SPEED and PORT each time the form is
        /// shown. With TYPE 1 or 2 and a nonzero ENABLE, it connects the reader. A nonzero
        /// RFID_AUTO then starts polling and hides the manual RFID buttons; otherwise any worker is
        /// stopped and the buttons are shown. Without RFID the buttons are hidden. The lend and
        /// search buttons move to x 369 and 193 when the RFID buttons are hidden, and to 247 and
        /// 132 when they are shown.
        /// </summary>
        public void CheckRFID()
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            int iType = Convert.ToInt32(config.AppSettings.Settings["TYPE"].Value);
            bool bEnable = Convert.ToBoolean(Convert.ToInt32(config.AppSettings.Settings["ENABLE"].Value));
            iReader = Convert.ToInt32(config.AppSettings.Settings["READER"].Value);
            iSpeed = Convert.ToInt32(config.AppSettings.Settings["SPEED"].Value);
            Port = config.AppSettings.Settings["PORT"].Value.ToString();

            if ((iType == 1) || (iType == 2))  //1: UHF 2: HF 
            {
                if (bEnable)
                {
                    frm.ConnectRFIDSimple();
                    // RFID_AUTO is optional: missing or blank means off, and a value that does not
                    // parse also falls back to off.
                    if (String.IsNullOrEmpty(ConfigurationManager.AppSettings["RFID_AUTO"]))
                    {
                        bRFIDAuto = false;
                    }
                    else
                    {
                        try
                        {
                            bRFIDAuto = Convert.ToBoolean(Convert.ToInt32(config.AppSettings.Settings["RFID_AUTO"].Value));
                        }
                        catch { bRFIDAuto = false; }
                    }
                    if (bRFIDAuto)
                    {
                        StartThread();
                        this.btn_RFID_User.Visible = false;
                        this.btn_RFID_Book.Visible = false;
                        this.btn_lent.Location = new Point(369, this.btn_lent.Location.Y);
                        this.btn_bookSearch.Location = new Point(193, this.btn_bookSearch.Location.Y);
                    }
                    else
                    {
                        // Manual mode stops any worker left running from an earlier automatic
                        // setup.
                        StopThread();
                        this.btn_lent.Location = new Point(247, this.btn_lent.Location.Y);
                        this.btn_bookSearch.Location = new Point(132, this.btn_bookSearch.Location.Y);
                        this.btn_RFID_User.Visible = true;
                        this.btn_RFID_Book.Visible = true;
                    }
                }
                else
                {
                    this.btn_RFID_User.Visible = false;
                    this.btn_RFID_Book.Visible = false;
                    this.btn_lent.Location = new Point(369, this.btn_lent.Location.Y);
                    this.btn_bookSearch.Location = new Point(193, this.btn_bookSearch.Location.Y);
                }
            }
            else
            {
                this.btn_RFID_User.Visible = false;
                this.btn_RFID_Book.Visible = false;
                this.btn_lent.Location = new Point(369, this.btn_lent.Location.Y);
                this.btn_bookSearch.Location = new Point(193, this.btn_bookSearch.Location.Y);
            }
        }
        /// <summary>
        /// Polling loop on the worker thread. Each pass connects the reader, asks the UI thread
        /// which box has focus, reads tags, fills the member code or lends books, then sleeps
        /// iSpeed ms. RFID_list suppresses repeats: a code already in it is ignored until three
        /// error reads empty the list. Good reads do not reset the error count.
        /// </summary>
        private void CheckTagThFn()
        {
            int iFocus = 0;
            while (bRunth)
            {
                frm.ConnectRFIDSimple();
                // The focus checks go through Invoke and return 0 for the member box, 1 for the
                // book box and -1 for neither.
                if (GetUserFocus()) iFocus = 0;
                else if (GetBookFocus()) iFocus = 1;
                else iFocus = -1;
                string rtnRFID = string.Empty;

                // Backends 0 and 1 read whatever the focus is. Other backends read member or book
                // data according to focus; with neither box focused nothing is read and rtnRFID
                // stays empty.
                if (iReader == 0) rtnRFID = Common.Drabezo_RFID.ReadBookNo();
                else if (iReader == 1) rtnRFID = RFID.ReadBookNo();
                else
                {
                    if (iFocus == 0) rtnRFID = frm.RFID_GetUserData();
                    else if (iFocus == 1) rtnRFID = frm.RFID_GetBookData();
                }

                // Short pause after each read before the result is handled.
                Thread.Sleep(50);
                if (rtnRFID == "-1" || rtnRFID == "-2" || rtnRFID == "-3")
                {
                    NoTagCnt += 1;

                    if (NoTagCnt >= 3)
                    {
                        NoTagCnt = 0;
                        RFID_list.Clear();
                    }
                }
                else if (iFocus >= 0)
                {
                    // Member box focused: one new card sets the member code and sends the
                    // ConvertToHex character as a keystroke with SendWait. More than one card
                    // shows a message instead.
                    if (iFocus == 0)
                    {
                        int iStart;
                        iStart = rtnRFID.IndexOf("|", 0);
                        if (Convert.ToInt32(rtnRFID.Substring(0, iStart)) > 1)
                        {
                            this.Invoke(new Action(() => { MessageBox.Show("회원증을 하나만 사용해주세요."); }));
                        }
                        else
                        {
                            int iEnd;

                            iEnd = rtnRFID.IndexOf("|", iStart + 1);
                            string[] value = rtnRFID.Substring(iStart + 1, iEnd - iStart - 1).Split(',');
                            bool bNewValue = true;

                            // A member code already in RFID_list is skipped, so a card left on the
                            // reader is entered only once.
                            for (int i = 0; i < RFID_list.Count; i++)
                            {
                                if (RFID_list[i].Trim() == value[1].Trim())
                                {
                                    bNewValue = false;
                                    break;
                                }
                            }
                            if (bNewValue)
                            {
                                RFID_list.Add(value[1].Trim());
                                SetUserCode(value[1].Trim());
                                SendKeys.SendWait(ConvertToHex("0x0A").ToString());
                            }
                        }
                    }
                    else if (txt_usercode.Text.Trim() == "")
                    {
                        // The book box is focused but no member code has been entered, so no book
                        // tags are handled.
                        this.Invoke(new Action(() => { MessageBox.Show("회원번호를 입력해주세요."); }));
                    }
                    else if (RFID_list.Count < 5)
                    {
                        // Book tags are taken only while RFID_list holds fewer than 5 codes and
                        // the answer has at most 5 records.
                        int iStart;
                        int iEnd;

                        iStart = rtnRFID.IndexOf("|", 0);
                        int iCount = Convert.ToInt32(rtnRFID.Substring(0, iStart));

                        if (iCount <= 5)
                        {
                            for (int i = 0; i < iCount; i++)
                            {
                                iEnd = rtnRFID.IndexOf("|", iStart + 1);
                                string[] data = rtnRFID.Substring(iStart + 1, iEnd - iStart - 1).Split(',');

                                if (data[1].Trim() != "")
                                {
                                    bool bNewValue = true;

                                    // A book code already in RFID_list is skipped, so a book left
                                    // on the reader is not lent twice.
                                    for (int j = 0; j < RFID_list.Count; j++)
                                    {
                                        if (RFID_list[j].Trim() == data[1].Trim())
                                        {
                                            bNewValue = false;
                                            break;
                                        }
                                    }
                                    if (bNewValue)
                                    {
                                        RFID_list.Add(data[1].Trim());
                                        SetBookCode(data[1].Trim());
                                        // SelectBook, EAS handling and LentBook run on the UI
                                        // thread through Invoke. The worker is blocked until the
                                        // loan attempt and its dialogs finish, and the return
                                        // inside leaves only this delegate.
                                        this.Invoke(new Action(() =>
                                        {
                                            if (SelectBook(data[1], false))
                                            {
                                                string success = string.Empty;
                                                int failChk = 0;
                                                #region EAS 해제
                                                while (success != "OK" && failChk < 3)
                                                {
                                                    success = UnSetEAS(data[0]);
                                                    Thread.Sleep(50);
                                                    if (success != "OK")
                                                    {
                                                        failChk += 1;
                                                        continue;
                                                    }
                                                    else break;
                                                }
                                                #endregion

                                                if (success == "OK")
                                                {
                                                    success = string.Empty;
                                                    failChk = 0;

                                                    #region 대출성공와 같이 대출 성공 체크
                                                    if (LentBook(data[1], false, "", ""))
                                                    {

                                                        do
                                                        {
                                                            success = UnSetEAS(data[0]);
                                                            Thread.Sleep(50);
                                                            if (success != "OK")
                                                            {
                                                                failChk += 1;
                                                                continue;
                                                            }
                                                            else break;
                                                        } while (success != "OK" && failChk < 3);
                                                    }
                                                    #endregion

                                                    #region 실패하면 EAS 다시 부여
                                                    else
                                                    {
                                                        do
                                                        {
                                                            success = SetEAS(data[0]);
                                                            Thread.Sleep(50);
                                                            if (success != "OK")
                                                            {
                                                                failChk += 1;
                                                                continue;
                                                            }
                                                            else break;
                                                        } while (success != "OK" && failChk < 6);
                                                        return;
                                                    }
                                                    #endregion
                                                }
                                            }
                                        }));
                                    }
                                }
                                // The next record starts at the '|' that closed this one.
                                iStart = iEnd;
                            }
                        }
                    }
                }
                // The pause between passes comes from SPEED, with a default of 200 ms.
                Thread.Sleep(iSpeed);
            }
        }

        /// <summary>
        /// Sets the EAS flag on a tag with the backend chosen by iReader. Callers treat "OK" as
        /// success and any other result as a failure worth retrying.
        /// </summary>
        private string SetEAS(string UID)
        {
            if (iReader == 0) return Common.Drabezo_RFID.SetSecured(UID);
            else if (iReader == 1) return RFID.SetSecured(UID, "EAS");
            else return frm.RFID_SetEAS(UID);
        }
        #endregion

        private void picture_kyobo_Click(object sender, EventArgs e)
        {
            Process.Start("http://click.linkprice.com/click.php?m=kbbook&a=YOUR_AFFILIATE_ID&l=0001&u_id=");
        }

        /// <summary>
        /// Opens a fixed web address with the shell's default handler.
        /// </summary>
        private void picture_shop_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.bookshop.example");
        }

        /// <summary>
        /// Opens the remote dialog modally after its CheckRemoteSession call.
        /// </summary>
        private void picture_remote_Click(object sender, EventArgs e)
        {
            Remote dlg = new Remote();
            dlg.CheckRemoteSession();
            dlg.ShowDialog();
        }

        /// <summary>
        /// Passes the board action to the main window.
        /// </summary>
        private void picture_board_Click(object sender, EventArgs e)
        {
            frm.BoardClick();
        }

        /// <summary>
        /// Showing the form resets the fields and lists, then reapplies the RFID and lending
        /// options, so settings changed elsewhere take effect. Hiding it stops the polling worker.
        /// </summary>
        private void BookLent_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                InitValue();
                txt_usercode.Focus();
                txt_usercode.SelectAll();
                CheckRFID();
                LoadLentOption();
            }
            else
            {
                StopThread();
            }
        }

        private void picture_repair_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.youtube.com/playlist?list=YOUR_PLAYLIST_ID");
        }

        private void txt_usercode_Leave(object sender, EventArgs e)
        {
        }

        private void txt_bookcode_Leave(object sender, EventArgs e)
        {
        }

        #region 대출 연장 기능구현
        /// <summary>
        /// Extends the loan of the book in the box. SelectBook first reloads the book and puts its
        /// borrower into the member fields, and the update in ExtendBook matches against those
        /// fields.
        /// </summary>
        private void btn_ExtendLent_Click(object sender, EventArgs e)
        {
            if (txt_bookcode.Text.Trim() == "")
            {
                MessageBox.Show("도서 등록번호를 입력해주세요");
                return;
            }

            if (!SelectBook(txt_bookcode.Text.Trim(), false)) return;

            ExtendBook(txt_bookcode.Text.Trim());
        }

        /// <summary>
        /// Moves a lent book's due date later. It refuses when EXTEND is 0, when the book has any
        /// reservation, when STATS is not 1, or when EXTEND_COUNT has reached EXTEND_MAX. The new
        /// date is the current RETURN_DATE plus the extension length, moved past closed days as in
        /// LentBook. BOOK_LENT gets the new date and count + 1, and the book fields and booklist
        /// row are refreshed.
        /// </summary>
        private void ExtendBook(string BOOKCODE)
        {
            int iRentalDate = 0;
            int[] iWeek = new int[7];

            if (!SQLDB.DBOpen()) return;
            DbCommand cmd = SQLDB.GetCmd();
            DbDataReader reader;

            string query = string.Empty;

            query = "SELECT LENTDATE, EXTEND, EXTEND_DAY, EXTEND_MAX FROM LENT_OPTION";
            cmd.CommandText = query;
            reader = cmd.ExecuteReader();
            reader.Read();

            // All four LENT_OPTION values are parsed without blank checks.
            bool bLentDate = Convert.ToBoolean(Convert.ToInt32(reader["LENTDATE"].ToString()));
            int iExtend = Convert.ToInt32(reader["EXTEND"].ToString());
            int iExtendDay = Convert.ToInt32(reader["EXTEND_DAY"].ToString());
            int iExtendMax = Convert.ToInt32(reader["EXTEND_MAX"].ToString());

            reader.Close();

            if (iExtend == 0)
            {
                this.Invoke(new Action(() => { MessageBox.Show("[연장불가] 상태입니다.\r\n연장을 허용하시려면 [대출환경설정]에서\r\n[연장관리] 옵션을 설정해주세요."); }));
                return;
            }

            query = SelectBookQuery(BOOKCODE);
            cmd.CommandText = query;
            reader = cmd.ExecuteReader();

            reader.Read();

            if (!reader.HasRows)
            {
                reader.Close();
                this.Invoke(new Action(() => { MessageBox.Show("해당하는 도서가 없습니다."); }));
                return;
            }

            int iStat = Convert.ToInt32(reader["STATS"].ToString());
            string ReserveUser = string.Empty;
            string ReserveName = string.Empty;
            // Any reservation, including one held by the borrower, blocks the extension.
            if (reader["RESERVE_USER"].ToString() != null)
            {
                ReserveUser = reader["RESERVE_USER"].ToString().Trim();
                ReserveName = reader["RESERVE_NAME"].ToString().Trim();
                if (ReserveUser != "")
                {
                    this.Invoke(new Action(() => { MessageBox.Show("예약중인 도서입니다.\r\n예약회원 : " + ReserveUser + "\r\n이름 : " + ReserveName); }));
                    reader.Close();
                    return;
                }
            }

            // STATS 3 shows an extra message, and the STATS check below then refuses the book as
            // well.
            if (iStat == 3)
            {
                MessageBox.Show("연체중인 도서입니다.");
                reader.Close();
            }

            // STATS 1 is the value LentBook writes, so only books lent that way can be extended.
            if (iStat != 1)
            {
                MessageBox.Show("대출중인 도서가 아닙니다.");
                reader.Close();
                return;
            }

            string strRDate = reader["RETURN_DATE"].ToString();
            int iECount = Convert.ToInt32(reader["EXTEND_COUNT"].ToString());
            reader.Close();

            // Example: EXTEND_MAX 2 allows an extension while the count is 0 or 1.
            if (iECount >= iExtendMax)
            {
                MessageBox.Show("최대 연장횟수만큼 연장된 도서입니다.");
                return;
            }

            //반납예정 계산
            //대출일 계산하기
            query = "SELECT RENTAL_DATE FROM USER_LEVEL WHERE CODE_NUMBER = ";
            query += "(SELECT USER_LEVEL FROM USERS WHERE USER_CODE='" + txt_usercode.Text.Trim().Replace("'", "''") + "' AND DELETE_YN='N')";
            cmd.CommandText = query;
            try
            {
                reader = cmd.ExecuteReader();
                reader.Read();
                iRentalDate = Convert.ToInt32(reader[0].ToString());
                if ((bLentDate) && (iRentalDate > 0))
                {
                    iRentalDate--;
                }
                reader.Close();
            }
            catch (DbException err) { MessageBox.Show(err.Message); return; }

            // Extension length. With EXTEND 1 it is the level's loan days (one less when LENTDATE
            // is on) times EXTEND_DAY; otherwise it is EXTEND_DAY alone. Example: a 14-day level
            // with LENTDATE on, EXTEND 1 and EXTEND_DAY 1 gives 13 days; EXTEND 2 with EXTEND_DAY
            // 7 gives 7 days.
            if (iExtend == 1) iRentalDate = iRentalDate * iExtendDay;
            else iRentalDate = iExtendDay;

            //휴관설정 체크
            query = "SELECT * FROM REST_WEEK";
            cmd.CommandText = query;
            try
            {
                reader = cmd.ExecuteReader();
                reader.Read();
                iWeek[0] = Convert.ToInt32(reader["SUN"].ToString());
                iWeek[1] = Convert.ToInt32(reader["MON"].ToString());
                iWeek[2] = Convert.ToInt32(reader["TUE"].ToString());
                iWeek[3] = Convert.ToInt32(reader["WED"].ToString());
                iWeek[4] = Convert.ToInt32(reader["THU"].ToString());
                iWeek[5] = Convert.ToInt32(reader["FRI"].ToString());
                iWeek[6] = Convert.ToInt32(reader["SAT"].ToString());
                reader.Close();
            }
            catch (DbException err) { MessageBox.Show(err.Message); return; }

            bool bChk = false;
            int iRestCnt = 1;
            // Counts from the current due date, not from today. RETURN_DATE must start with
            // yyyy-MM-dd for the parse.
            DateTime datetimeReturn = new DateTime(Convert.ToInt32(strRDate.Substring(0, 4)), Convert.ToInt32(strRDate.Substring(5, 2)), Convert.ToInt32(strRDate.Substring(8, 2)));
            datetimeReturn = datetimeReturn.AddDays(iRentalDate);

            strRDate = datetimeReturn.ToString("yyyy-MM-dd");

            // Same closed-day walk as in LentBook: closed weekdays, REST_DATE dates and yearly
            // PUBLIC_RESTDATE month-days each push the date one day later.
            while (!bChk)
            {
                if (iWeek[(int)datetimeReturn.DayOfWeek] == 0)
                {
                    query = "SELECT * FROM REST_DATE WHERE RESTDATE = '" + strRDate + "'";
                    cmd.CommandText = query;
                    reader = cmd.ExecuteReader();
                    reader.Read();
                    if (reader.HasRows)
                    {
                        datetimeReturn = datetimeReturn.AddDays(1);
                        strRDate = datetimeReturn.ToString("yyyy-MM-dd");
                        iRestCnt++;
                        reader.Close();
                    }
                    else
                    {
                        reader.Close();
                        query = "SELECT * FROM PUBLIC_RESTDATE WHERE REST=1 AND DATE='" + strRDate.Substring(5, 5) + "'";
                        cmd.CommandText = query;
                        reader = cmd.ExecuteReader();
                        reader.Read();
                        if (reader.HasRows)
                        {
                            datetimeReturn = datetimeReturn.AddDays(1);
                            strRDate = datetimeReturn.ToString("yyyy-MM-dd");
                            iRestCnt++;
                        }
                        else
                        {
                            bChk = true;
                        }
                        reader.Close();
                    }
                }
                else
                {
                    datetimeReturn = datetimeReturn.AddDays(1);
                    strRDate = datetimeReturn.ToString("yyyy-MM-dd");
                    iRestCnt++;
                    reader.Close();
                }
            }
            //반납예정일 계산 끝

            SQLDB.AddParameter("@RETURN_DATE", 0);
            SQLDB.AddParameter("@EXTEND_COUNT", 1);
            SQLDB.AddParameter("@USERS", 0);
            SQLDB.AddParameter("@BARCODE", 0);

            // The count stored is one more than the count read above, and the next extension
            // checks it against EXTEND_MAX.
            iECount = iECount + 1;

            cmd.Parameters["@RETURN_DATE"].Value = strRDate;
            cmd.Parameters["@EXTEND_COUNT"].Value = iECount;
            cmd.Parameters["@USERS"].Value = txt_usercode.Text.Trim();
            cmd.Parameters["@BARCODE"].Value = txt_bookcode.Text.Trim();

            // The update matches on both the member and book boxes, so the member box must hold
            // the book's borrower for a row to change.
            query = "UPDATE BOOK_LENT SET RETURN_DATE=@RETURN_DATE, EXTEND_COUNT=@EXTEND_COUNT WHERE USERS=@USERS AND BARCODE=@BARCODE AND DELETE_YN='N'";
            cmd.CommandText = query;

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (DbException err) { MessageBox.Show(err.Message); return; }

            // The book is read again so the fields show the stored result after the update.
            query = SelectBookQuery(BOOKCODE);
            cmd.CommandText = query;
            reader = cmd.ExecuteReader();

            reader.Read();

            if (!reader.HasRows)
            {
                reader.Close();
                MessageBox.Show("해당하는 도서가 없습니다.");
                return;
            }

            string strStat = reader["STAT"].ToString();
            string strBarcode = reader["BARCODE"].ToString();

            string strBookName = reader["BOOKNAME"].ToString();

            string strAuthor = reader["AUTHOR"].ToString();
            string strLent = string.Empty;
            string strReturn = string.Empty;
            if (reader["LENT_DATE"].ToString().Length > 9) strLent = reader["LENT_DATE"].ToString().Substring(0, 10);
            if (reader["RETURN_DATE"].ToString().Length > 9) strReturn = reader["RETURN_DATE"].ToString().Substring(0, 10);

            txt_bookcode.Text = reader["BARCODE"].ToString();
            if (reader["LENT_DATE"].ToString().Length > 9) txt_lentDate.Text = reader["LENT_DATE"].ToString().Substring(0, 10);
            else txt_lentDate.Text = "";
            if (reader["RETURN_DATE"].ToString().Length > 9) txt_returnDate.Text = reader["RETURN_DATE"].ToString().Substring(0, 10);
            else txt_returnDate.Text = "";
            txt_bookName.Text = reader["BOOKNAME"].ToString();
            txt_author.Text = reader["AUTHOR"].ToString();
            txt_location.Text = reader["BOOKLOCATION"].ToString();
            txt_bookState.Text = reader["STAT"].ToString();
            txt_publish.Text = reader["PUBLISH"].ToString();
            txt_category.Text = reader["CATEGORY"].ToString();
            txt_attach.Text = reader["ATTACH"].ToString();
            txt_claim.Text = reader["CLAIM"].ToString();

            reader.Close();

            // The booklist row with the same barcode in column 3 is updated in place and scrolled
            // into view. The list is left as it is when the book is not listed.
            foreach (ListViewItem item in booklist.Items)
            {
                if (strBarcode.Trim() == item.SubItems[3].Text.Trim())
                {
                    iRestCnt = item.Index;
                    item.SubItems[2].Text = strStat;
                    item.SubItems[3].Text = strBarcode;
                    item.SubItems[4].Text = strBookName;
                    item.SubItems[5].Text = strAuthor;
                    item.SubItems[6].Text = strLent;
                    item.SubItems[7].Text = strReturn;
                    booklist.EnsureVisible(item.Index);
                    break;
                }
            }

            // Shows the new due date that was computed and written.
            MessageBox.Show("연장되었습니다.\r\n반납예정일 : " + strRDate.Substring(0, 10));
        }

        #endregion

        /// <summary>
        /// Clears the EAS flag on a tag with the backend chosen by iReader. Callers retry until it
        /// returns "OK".
        /// </summary>
        private string UnSetEAS(string UID)
        {
            if (iReader == 0) return Common.Drabezo_RFID.SetUnsecured(UID);
            else if (iReader == 1) return RFID.SetUnsecured(UID, "EAS");
            else return frm.RFID_ResetEAS(UID);
        }

        #region 디자이너 코드
        /// <summary>
        /// Container for designer components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: member fields in the upper group, book fields and action buttons
        /// in the lower group, both lists in panels on the left, and the event wiring. The column
        /// orders set here are the ones the list code indexes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BookLent));
            this.userpanel = new System.Windows.Forms.Panel();
            this.userlist = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.bookpanel = new System.Windows.Forms.Panel();
            this.booklist = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.label2 = new System.Windows.Forms.Label();
            this.controlpanel = new System.Windows.Forms.Panel();
            this.picture_repair = new System.Windows.Forms.PictureBox();
            this.picture_board = new System.Windows.Forms.PictureBox();
            this.picture_remote = new System.Windows.Forms.PictureBox();
            this.picture_shop = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_ExtendLent = new System.Windows.Forms.Button();
            this.btn_RFID_Book = new System.Windows.Forms.Button();
            this.txt_claim = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.btn_lent = new System.Windows.Forms.Button();
            this.btn_bookSearch = new System.Windows.Forms.Button();
            this.btn_exLent = new System.Windows.Forms.Button();
            this.txt_attach = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txt_category = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txt_publish = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txt_bookState = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txt_location = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txt_author = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txt_bookName = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txt_returnDate = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_lentDate = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_bookcode = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txt_address = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.btn_RFID_User = new System.Windows.Forms.Button();
            this.btn_userSearch = new System.Windows.Forms.Button();
            this.txt_memo = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_userstate = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_userlevel = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_lentmax = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_phone = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_username = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_usercode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.userpanel.SuspendLayout();
            this.bookpanel.SuspendLayout();
            this.controlpanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture_repair)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_board)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_remote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_shop)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // userpanel
            // 
            this.userpanel.BackColor = System.Drawing.Color.LightSteelBlue;
            this.userpanel.Controls.Add(this.userlist);
            this.userpanel.Controls.Add(this.label1);
            this.userpanel.Location = new System.Drawing.Point(3, 4);
            this.userpanel.Name = "userpanel";
            this.userpanel.Size = new System.Drawing.Size(479, 167);
            this.userpanel.TabIndex = 0;
            // 
            // userlist
            // 
            this.userlist.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.userlist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader16,
            this.columnHeader4,
            this.columnHeader3,
            this.columnHeader5,
            this.columnHeader6});
            this.userlist.Font = new System.Drawing.Font("굴림", 4F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.userlist.FullRowSelect = true;
            this.userlist.GridLines = true;
            this.userlist.HideSelection = false;
            this.userlist.Location = new System.Drawing.Point(7, 30);
            this.userlist.MultiSelect = false;
            this.userlist.Name = "userlist";
            this.userlist.Size = new System.Drawing.Size(455, 127);
            this.userlist.TabIndex = 1;
            this.userlist.UseCompatibleStateImageBehavior = false;
            this.userlist.View = System.Windows.Forms.View.Details;
            this.userlist.Click += new System.EventHandler(this.userlist_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 0;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "순번";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "회원번호";
            this.columnHeader16.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "회원명";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "회원상태";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "회원등급";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "전화번호";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "회원목록";
            // 
            // bookpanel
            // 
            this.bookpanel.BackColor = System.Drawing.Color.LightSteelBlue;
            this.bookpanel.Controls.Add(this.booklist);
            this.bookpanel.Controls.Add(this.label2);
            this.bookpanel.Location = new System.Drawing.Point(3, 179);
            this.bookpanel.Name = "bookpanel";
            this.bookpanel.Size = new System.Drawing.Size(479, 285);
            this.bookpanel.TabIndex = 1;
            // 
            // booklist
            // 
            this.booklist.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.booklist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader14,
            this.columnHeader15});
            this.booklist.Font = new System.Drawing.Font("굴림", 4F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.booklist.FullRowSelect = true;
            this.booklist.GridLines = true;
            this.booklist.HideSelection = false;
            this.booklist.Location = new System.Drawing.Point(9, 30);
            this.booklist.MultiSelect = false;
            this.booklist.Name = "booklist";
            this.booklist.Size = new System.Drawing.Size(453, 243);
            this.booklist.TabIndex = 2;
            this.booklist.UseCompatibleStateImageBehavior = false;
            this.booklist.View = System.Windows.Forms.View.Details;
            this.booklist.Click += new System.EventHandler(this.booklist_Click);
            // 
            // columnHeader7
            // 
            this.columnHeader7.Width = 0;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "순번";
            this.columnHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "도서상태";
            this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "등록번호";
            this.columnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "서명";
            this.columnHeader11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "저자";
            this.columnHeader12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "대출일";
            this.columnHeader14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "반납일";
            this.columnHeader15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label2.Location = new System.Drawing.Point(3, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "도서목록";
            // 
            // controlpanel
            // 
            this.controlpanel.BackColor = System.Drawing.Color.LightSteelBlue;
            this.controlpanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.controlpanel.Controls.Add(this.picture_repair);
            this.controlpanel.Controls.Add(this.picture_board);
            this.controlpanel.Controls.Add(this.picture_remote);
            this.controlpanel.Controls.Add(this.picture_shop);
            this.controlpanel.Controls.Add(this.groupBox2);
            this.controlpanel.Controls.Add(this.groupBox1);
            this.controlpanel.Location = new System.Drawing.Point(488, 5);
            this.controlpanel.Name = "controlpanel";
            this.controlpanel.Size = new System.Drawing.Size(511, 543);
            this.controlpanel.TabIndex = 2;
            // 
            // picture_repair
            // 
            this.picture_repair.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picture_repair.BackgroundImage")));
            this.picture_repair.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture_repair.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picture_repair.Location = new System.Drawing.Point(8, 476);
            this.picture_repair.Name = "picture_repair";
            this.picture_repair.Size = new System.Drawing.Size(120, 60);
            this.picture_repair.TabIndex = 69;
            this.picture_repair.TabStop = false;
            this.picture_repair.Click += new System.EventHandler(this.picture_repair_Click);
            // 
            // picture_board
            // 
            this.picture_board.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picture_board.BackgroundImage")));
            this.picture_board.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture_board.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picture_board.Location = new System.Drawing.Point(380, 476);
            this.picture_board.Name = "picture_board";
            this.picture_board.Size = new System.Drawing.Size(120, 60);
            this.picture_board.TabIndex = 5;
            this.picture_board.TabStop = false;
            this.picture_board.Click += new System.EventHandler(this.picture_board_Click);
            // 
            // picture_remote
            // 
            this.picture_remote.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picture_remote.BackgroundImage")));
            this.picture_remote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture_remote.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picture_remote.Location = new System.Drawing.Point(256, 476);
            this.picture_remote.Name = "picture_remote";
            this.picture_remote.Size = new System.Drawing.Size(120, 60);
            this.picture_remote.TabIndex = 4;
            this.picture_remote.TabStop = false;
            this.picture_remote.Click += new System.EventHandler(this.picture_remote_Click);
            // 
            // picture_shop
            // 
            this.picture_shop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picture_shop.BackgroundImage")));
            this.picture_shop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture_shop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picture_shop.Location = new System.Drawing.Point(132, 476);
            this.picture_shop.Name = "picture_shop";
            this.picture_shop.Size = new System.Drawing.Size(120, 60);
            this.picture_shop.TabIndex = 3;
            this.picture_shop.TabStop = false;
            this.picture_shop.Click += new System.EventHandler(this.picture_shop_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btn_ExtendLent);
            this.groupBox2.Controls.Add(this.btn_RFID_Book);
            this.groupBox2.Controls.Add(this.txt_claim);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.btn_lent);
            this.groupBox2.Controls.Add(this.btn_bookSearch);
            this.groupBox2.Controls.Add(this.btn_exLent);
            this.groupBox2.Controls.Add(this.txt_attach);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.txt_category);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.txt_publish);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.txt_bookState);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.txt_location);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.txt_author);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.txt_bookName);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.txt_returnDate);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.txt_lentDate);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.txt_bookcode);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Location = new System.Drawing.Point(11, 179);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(490, 268);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "대출자료정보";
            // 
            // btn_ExtendLent
            // 
            this.btn_ExtendLent.BackColor = System.Drawing.SystemColors.Control;
            this.btn_ExtendLent.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_ExtendLent.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_ExtendLent.Location = new System.Drawing.Point(17, 235);
            this.btn_ExtendLent.Name = "btn_ExtendLent";
            this.btn_ExtendLent.Size = new System.Drawing.Size(109, 25);
            this.btn_ExtendLent.TabIndex = 59;
            this.btn_ExtendLent.Text = "대출연장";
            this.btn_ExtendLent.UseVisualStyleBackColor = false;
            this.btn_ExtendLent.Click += new System.EventHandler(this.btn_ExtendLent_Click);
            // 
            // btn_RFID_Book
            // 
            this.btn_RFID_Book.BackColor = System.Drawing.Color.Lime;
            this.btn_RFID_Book.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_RFID_Book.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_RFID_Book.Location = new System.Drawing.Point(362, 204);
            this.btn_RFID_Book.Name = "btn_RFID_Book";
            this.btn_RFID_Book.Size = new System.Drawing.Size(115, 25);
            this.btn_RFID_Book.TabIndex = 58;
            this.btn_RFID_Book.Text = "RFID 수동대출";
            this.btn_RFID_Book.UseVisualStyleBackColor = false;
            this.btn_RFID_Book.Click += new System.EventHandler(this.btn_RFID_Book_Click);
            // 
            // txt_claim
            // 
            this.txt_claim.Location = new System.Drawing.Point(300, 166);
            this.txt_claim.Name = "txt_claim";
            this.txt_claim.ReadOnly = true;
            this.txt_claim.Size = new System.Drawing.Size(181, 21);
            this.txt_claim.TabIndex = 32;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label21.Location = new System.Drawing.Point(234, 171);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(63, 13);
            this.label21.TabIndex = 31;
            this.label21.Text = "청구기호";
            // 
            // btn_lent
            // 
            this.btn_lent.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_lent.Location = new System.Drawing.Point(247, 203);
            this.btn_lent.Name = "btn_lent";
            this.btn_lent.Size = new System.Drawing.Size(109, 25);
            this.btn_lent.TabIndex = 30;
            this.btn_lent.Text = "대출";
            this.btn_lent.UseVisualStyleBackColor = true;
            this.btn_lent.Click += new System.EventHandler(this.btn_lent_Click);
            // 
            // btn_bookSearch
            // 
            this.btn_bookSearch.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_bookSearch.Location = new System.Drawing.Point(132, 203);
            this.btn_bookSearch.Name = "btn_bookSearch";
            this.btn_bookSearch.Size = new System.Drawing.Size(109, 25);
            this.btn_bookSearch.TabIndex = 29;
            this.btn_bookSearch.Text = "도서검색";
            this.btn_bookSearch.UseVisualStyleBackColor = true;
            this.btn_bookSearch.Click += new System.EventHandler(this.btn_bookSearch_Click);
            // 
            // btn_exLent
            // 
            this.btn_exLent.BackColor = System.Drawing.SystemColors.Control;
            this.btn_exLent.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_exLent.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_exLent.Location = new System.Drawing.Point(17, 203);
            this.btn_exLent.Name = "btn_exLent";
            this.btn_exLent.Size = new System.Drawing.Size(109, 25);
            this.btn_exLent.TabIndex = 28;
            this.btn_exLent.Text = "특별대출";
            this.btn_exLent.UseVisualStyleBackColor = false;
            this.btn_exLent.Click += new System.EventHandler(this.btn_exLent_Click);
            // 
            // txt_attach
            // 
            this.txt_attach.Location = new System.Drawing.Point(80, 168);
            this.txt_attach.Name = "txt_attach";
            this.txt_attach.ReadOnly = true;
            this.txt_attach.Size = new System.Drawing.Size(143, 21);
            this.txt_attach.TabIndex = 27;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label20.Location = new System.Drawing.Point(14, 173);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(63, 13);
            this.label20.TabIndex = 26;
            this.label20.Text = "딸림자료";
            // 
            // txt_category
            // 
            this.txt_category.Location = new System.Drawing.Point(230, 131);
            this.txt_category.Name = "txt_category";
            this.txt_category.ReadOnly = true;
            this.txt_category.Size = new System.Drawing.Size(90, 21);
            this.txt_category.TabIndex = 25;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label17.Location = new System.Drawing.Point(168, 136);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(63, 13);
            this.label17.TabIndex = 24;
            this.label17.Text = "도서분류";
            // 
            // txt_publish
            // 
            this.txt_publish.Location = new System.Drawing.Point(80, 131);
            this.txt_publish.Name = "txt_publish";
            this.txt_publish.ReadOnly = true;
            this.txt_publish.Size = new System.Drawing.Size(86, 21);
            this.txt_publish.TabIndex = 21;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label19.Location = new System.Drawing.Point(14, 136);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(49, 13);
            this.label19.TabIndex = 20;
            this.label19.Text = "출판사";
            // 
            // txt_bookState
            // 
            this.txt_bookState.Location = new System.Drawing.Point(391, 97);
            this.txt_bookState.Name = "txt_bookState";
            this.txt_bookState.ReadOnly = true;
            this.txt_bookState.Size = new System.Drawing.Size(90, 21);
            this.txt_bookState.TabIndex = 19;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label14.Location = new System.Drawing.Point(329, 102);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(63, 13);
            this.label14.TabIndex = 18;
            this.label14.Text = "대출상태";
            // 
            // txt_location
            // 
            this.txt_location.Location = new System.Drawing.Point(230, 97);
            this.txt_location.Name = "txt_location";
            this.txt_location.ReadOnly = true;
            this.txt_location.Size = new System.Drawing.Size(84, 21);
            this.txt_location.TabIndex = 17;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label15.Location = new System.Drawing.Point(167, 102);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(63, 13);
            this.label15.TabIndex = 16;
            this.label15.Text = "소장위치";
            // 
            // txt_author
            // 
            this.txt_author.Location = new System.Drawing.Point(80, 97);
            this.txt_author.Name = "txt_author";
            this.txt_author.ReadOnly = true;
            this.txt_author.Size = new System.Drawing.Size(86, 21);
            this.txt_author.TabIndex = 15;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label16.Location = new System.Drawing.Point(14, 102);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(35, 13);
            this.label16.TabIndex = 14;
            this.label16.Text = "저자";
            // 
            // txt_bookName
            // 
            this.txt_bookName.Location = new System.Drawing.Point(80, 62);
            this.txt_bookName.Name = "txt_bookName";
            this.txt_bookName.Size = new System.Drawing.Size(401, 21);
            this.txt_bookName.TabIndex = 13;
            this.txt_bookName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_bookName_KeyDown);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label13.Location = new System.Drawing.Point(14, 67);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(35, 13);
            this.label13.TabIndex = 12;
            this.label13.Text = "서명";
            // 
            // txt_returnDate
            // 
            this.txt_returnDate.Location = new System.Drawing.Point(393, 24);
            this.txt_returnDate.Name = "txt_returnDate";
            this.txt_returnDate.ReadOnly = true;
            this.txt_returnDate.Size = new System.Drawing.Size(88, 21);
            this.txt_returnDate.TabIndex = 11;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label10.Location = new System.Drawing.Point(317, 29);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(77, 13);
            this.label10.TabIndex = 10;
            this.label10.Text = "반납예정일";
            // 
            // txt_lentDate
            // 
            this.txt_lentDate.Location = new System.Drawing.Point(230, 24);
            this.txt_lentDate.Name = "txt_lentDate";
            this.txt_lentDate.ReadOnly = true;
            this.txt_lentDate.Size = new System.Drawing.Size(84, 21);
            this.txt_lentDate.TabIndex = 9;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label11.Location = new System.Drawing.Point(174, 29);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(49, 13);
            this.label11.TabIndex = 8;
            this.label11.Text = "대출일";
            // 
            // txt_bookcode
            // 
            this.txt_bookcode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_bookcode.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.txt_bookcode.Location = new System.Drawing.Point(80, 24);
            this.txt_bookcode.Name = "txt_bookcode";
            this.txt_bookcode.Size = new System.Drawing.Size(88, 21);
            this.txt_bookcode.TabIndex = 7;
            this.txt_bookcode.Click += new System.EventHandler(this.txt_bookcode_Click);
            this.txt_bookcode.Enter += new System.EventHandler(this.txt_bookcode_Enter);
            this.txt_bookcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_bookcode_KeyDown);
            this.txt_bookcode.Leave += new System.EventHandler(this.txt_bookcode_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label12.Location = new System.Drawing.Point(14, 29);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(63, 13);
            this.label12.TabIndex = 6;
            this.label12.Text = "등록번호";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txt_address);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.btn_RFID_User);
            this.groupBox1.Controls.Add(this.btn_userSearch);
            this.groupBox1.Controls.Add(this.txt_memo);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txt_userstate);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txt_userlevel);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txt_lentmax);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txt_phone);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txt_username);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txt_usercode);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(11, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(490, 158);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "회원정보";
            // 
            // txt_address
            // 
            this.txt_address.Location = new System.Drawing.Point(83, 63);
            this.txt_address.Name = "txt_address";
            this.txt_address.ReadOnly = true;
            this.txt_address.Size = new System.Drawing.Size(401, 21);
            this.txt_address.TabIndex = 59;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label18.Location = new System.Drawing.Point(14, 68);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(35, 13);
            this.label18.TabIndex = 58;
            this.label18.Text = "주소";
            // 
            // btn_RFID_User
            // 
            this.btn_RFID_User.BackColor = System.Drawing.Color.Lime;
            this.btn_RFID_User.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_RFID_User.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_RFID_User.Location = new System.Drawing.Point(404, 90);
            this.btn_RFID_User.Name = "btn_RFID_User";
            this.btn_RFID_User.Size = new System.Drawing.Size(80, 25);
            this.btn_RFID_User.TabIndex = 57;
            this.btn_RFID_User.Text = "RFID 수동";
            this.btn_RFID_User.UseVisualStyleBackColor = false;
            this.btn_RFID_User.Click += new System.EventHandler(this.btn_RFID_User_Click);
            // 
            // btn_userSearch
            // 
            this.btn_userSearch.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_userSearch.Location = new System.Drawing.Point(403, 121);
            this.btn_userSearch.Name = "btn_userSearch";
            this.btn_userSearch.Size = new System.Drawing.Size(80, 25);
            this.btn_userSearch.TabIndex = 14;
            this.btn_userSearch.Text = "회원검색";
            this.btn_userSearch.UseVisualStyleBackColor = true;
            this.btn_userSearch.Click += new System.EventHandler(this.btn_userSearch_Click);
            // 
            // txt_memo
            // 
            this.txt_memo.Location = new System.Drawing.Point(83, 89);
            this.txt_memo.Multiline = true;
            this.txt_memo.Name = "txt_memo";
            this.txt_memo.ReadOnly = true;
            this.txt_memo.Size = new System.Drawing.Size(304, 58);
            this.txt_memo.TabIndex = 13;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label9.Location = new System.Drawing.Point(13, 94);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 13);
            this.label9.TabIndex = 12;
            this.label9.Text = "메모";
            // 
            // txt_userstate
            // 
            this.txt_userstate.Location = new System.Drawing.Point(410, 39);
            this.txt_userstate.Name = "txt_userstate";
            this.txt_userstate.ReadOnly = true;
            this.txt_userstate.Size = new System.Drawing.Size(74, 21);
            this.txt_userstate.TabIndex = 11;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label8.Location = new System.Drawing.Point(341, 44);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "회원상태";
            // 
            // txt_userlevel
            // 
            this.txt_userlevel.Location = new System.Drawing.Point(246, 39);
            this.txt_userlevel.Name = "txt_userlevel";
            this.txt_userlevel.ReadOnly = true;
            this.txt_userlevel.Size = new System.Drawing.Size(89, 21);
            this.txt_userlevel.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label7.Location = new System.Drawing.Point(177, 44);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "회원등급";
            // 
            // txt_lentmax
            // 
            this.txt_lentmax.Location = new System.Drawing.Point(114, 39);
            this.txt_lentmax.Name = "txt_lentmax";
            this.txt_lentmax.ReadOnly = true;
            this.txt_lentmax.Size = new System.Drawing.Size(57, 21);
            this.txt_lentmax.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label6.Location = new System.Drawing.Point(13, 44);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(98, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "대출/가능권수";
            // 
            // txt_phone
            // 
            this.txt_phone.Location = new System.Drawing.Point(393, 14);
            this.txt_phone.Name = "txt_phone";
            this.txt_phone.ReadOnly = true;
            this.txt_phone.Size = new System.Drawing.Size(91, 21);
            this.txt_phone.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label5.Location = new System.Drawing.Point(324, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "전화번호";
            // 
            // txt_username
            // 
            this.txt_username.Location = new System.Drawing.Point(233, 14);
            this.txt_username.Name = "txt_username";
            this.txt_username.Size = new System.Drawing.Size(84, 21);
            this.txt_username.TabIndex = 3;
            this.txt_username.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_username_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label4.Location = new System.Drawing.Point(177, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "회원명";
            // 
            // txt_usercode
            // 
            this.txt_usercode.BackColor = System.Drawing.Color.White;
            this.txt_usercode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_usercode.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.txt_usercode.Location = new System.Drawing.Point(83, 14);
            this.txt_usercode.Name = "txt_usercode";
            this.txt_usercode.Size = new System.Drawing.Size(88, 21);
            this.txt_usercode.TabIndex = 1;
            this.txt_usercode.Click += new System.EventHandler(this.txt_usercode_Click);
            this.txt_usercode.Enter += new System.EventHandler(this.txt_usercode_Enter);
            this.txt_usercode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_usercode_KeyDown);
            this.txt_usercode.Leave += new System.EventHandler(this.txt_usercode_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label3.Location = new System.Drawing.Point(13, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "회원번호";
            // 
            // BookLent
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(1004, 560);
            this.Controls.Add(this.controlpanel);
            this.Controls.Add(this.bookpanel);
            this.Controls.Add(this.userpanel);
            this.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BookLent";
            this.Text = "[대출]";
            this.Activated += new System.EventHandler(this.BookLent_Activated);
            this.Deactivate += new System.EventHandler(this.BookLent_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BookLent_FormClosing);
            this.Load += new System.EventHandler(this.BookLent_Load);
            this.SizeChanged += new System.EventHandler(this.BookLent_SizeChanged);
            this.VisibleChanged += new System.EventHandler(this.BookLent_VisibleChanged);
            this.userpanel.ResumeLayout(false);
            this.userpanel.PerformLayout();
            this.bookpanel.ResumeLayout(false);
            this.bookpanel.PerformLayout();
            this.controlpanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picture_repair)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_board)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_remote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_shop)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel userpanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel bookpanel;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// userlist columns in order: hidden 0-width column, sequence, member code, name, state,
        /// level, phone. userlist_Click and the duplicate checks read the member code at sub-item
        /// 2.
        /// </summary>
        private System.Windows.Forms.ListView userlist;
        /// <summary>
        /// booklist columns in order: hidden, sequence, status, barcode, title, author, lent date,
        /// return date. booklist_Click, InsertBookList and ExtendBook read the barcode at sub-item
        /// 3.
        /// </summary>
        private System.Windows.Forms.ListView booklist;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.Panel controlpanel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txt_phone;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_username;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_usercode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_userstate;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_userlevel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_lentmax;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btn_userSearch;
        private System.Windows.Forms.TextBox txt_memo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txt_returnDate;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txt_lentDate;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txt_bookcode;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txt_bookState;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txt_location;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txt_author;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txt_bookName;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txt_category;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txt_publish;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txt_attach;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button btn_lent;
        private System.Windows.Forms.Button btn_bookSearch;
        private System.Windows.Forms.Button btn_exLent;
        private System.Windows.Forms.TextBox txt_claim;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.Button btn_RFID_User;
        private System.Windows.Forms.Button btn_RFID_Book;
        private System.Windows.Forms.PictureBox picture_shop;
        private System.Windows.Forms.PictureBox picture_remote;
        private System.Windows.Forms.PictureBox picture_board;
        private System.Windows.Forms.TextBox txt_address;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.PictureBox picture_repair;
        private System.Windows.Forms.Button btn_ExtendLent;
        #endregion
    }
}
