/*
 * Runs the book-lending screen. A member is looked up by code, and books are then lent one at a
 * time by a code that is typed, scanned or read by an RFID reader thread. EnterCode drives a
 * two-step flow: while userpanel is hidden the code box holds a member code for SelectUser, and
 * once it is shown it holds a book code for BookLent. BookLent checks the book and the member,
 * moves the due date past rest days, asks for confirmation, then writes the loan and its history.
 * Showing or hiding the form starts or stops the idle timer and, when configured, the reader
 * thread. That thread shares RFID_list, NoTagCnt and bRunth with StartThread and StopThread, and
 * it passes its screen work to the UI thread through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace BraviTec
{
    public partial class LentBook : Form
    {
        /// <summary>
        /// Loaded by LoadLentOption from LENT_OPTION.DELAY_LENT. When true, CheckUser lets a member
        /// with USER_STATE 1 borrow instead of refusing them.
        /// </summary>
        Boolean bDelayLent;
        
        /// <summary>
        /// Owning form. It is used to return home and, when READER is neither 0 nor 1, to read tags
        /// and reset EAS.
        /// </summary>
        MainForm frm;

        /// <summary>
        /// Seconds since the last input. timer1_Tick increments it and every key, mouse and button
        /// handler resets it; at 60 the screen goes home.
        /// </summary>
        int time;
        /// <summary>
        /// TYPE setting. The reader thread runs only when this is 1 or 2 and bEnable is true.
        /// </summary>
        int type;
        Boolean bEnable;
        /// <summary>
        /// READER setting. It selects the tag source in CheckTagThFn and in UnSetEAS.
        /// </summary>
        Int32 iReader;
        /// <summary>
        /// SPEED setting: milliseconds the reader thread sleeps at the end of each pass, in
        /// addition to the fixed 50 ms after each read.
        /// </summary>
        Int32 iSpeed;
        
        /// <summary>
        /// Reader thread. StartThread creates a new one on each showing, and StopThread ends it.
        /// </summary>
        Thread th;
        /// <summary>
        /// Loop condition of CheckTagThFn. StopThread clears it so the loop ends after its current
        /// pass.
        /// </summary>
        Boolean bRunth;
        /// <summary>
        /// Counts reads that returned no tag since the last reset. On the third one RFID_list is
        /// emptied so a code seen before can be submitted again.
        /// </summary>
        Int32 NoTagCnt;
        /// <summary>
        /// Codes already submitted since the last reset. They keep a tag that stays on the reader
        /// from being submitted again on every pass.
        /// </summary>
        List<String> RFID_list;
        
        /// <summary>
        /// Controls that InitializeComponent creates and lays out in the designer half of this
        /// class.
        /// </summary>
        private PictureBox pic_title;
        private PictureBox pic_home;
        private Label label_info;
        private TextBox txt_code;
        private Button button1;
        private DataGridView booklist;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private Label label_info2;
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

        /// <summary>
        /// Builds the controls only. frm, the settings and RFID_list stay unset, so anything that
        /// uses them needs the MainForm constructor.
        /// </summary>
        public LentBook()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Main constructor. InitializeValue already opens the database here, through
        /// LoadLentOption, before any setting is read.
        /// </summary>
        public LentBook(MainForm _frm)
        {
            InitializeComponent();
            
            // A form accepts a transparent BackColor only when this style is switched on first;
            // UpdateStyles applies the change.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true); 
            this.BackColor = Color.Transparent;
            UpdateStyles();
            
            this.frm = _frm;
            
            InitializeValue();
            
            // The settings are read from DRABEZO.exe.Config in the startup folder, not from this
            // program's own config file. A missing key throws here, in the constructor.
            ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
            fileMap.ExeConfigFilename = System.Windows.Forms.Application.StartupPath + "/DRABEZO.exe.config";
            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);

            // ENABLE is stored as a number: "0" becomes false and any other integer becomes true,
            // so "1" and "2" both enable.
            type = Convert.ToInt32(config.AppSettings.Settings["TYPE"].Value);
            bEnable = Convert.ToBoolean(Convert.ToInt32(config.AppSettings.Settings["ENABLE"].Value));
            iReader = Convert.ToInt32(config.AppSettings.Settings["READER"].Value);
            iSpeed = Convert.ToInt32(config.AppSettings.Settings["SPEED"].Value);

            RFID_list = new List<String>();
        }
        
        /// <summary>
        /// A transparent PictureBox paints its parent's background, so both pictures are given the
        /// form as their parent after their colour is cleared.
        /// </summary>
        void LentBook_Load(object sender, EventArgs e)
        {
            // Picture Transparent
            pic_title.BackColor = Color.Transparent;
            pic_title.Parent = this;
            pic_home.BackColor = Color.Transparent;
            pic_home.Parent = this;
        }
        
        /// <summary>
        /// Keeps the layout anchored to the right edge. For a width of 1500, pic_home goes to
        /// x=1124 (1500-346-30), txt_code to x=920, button1 to x=1316 (920+376+20), and both info
        /// labels end 20 px left of the box.
        /// </summary>
        void LentBook_SizeChanged(object sender, EventArgs e)
        {        	
            pic_home.Location = new Point(this.Width - pic_home.Width - 30, pic_home.Location.Y);
            
            txt_code.Location = new Point(this.Width - 580, txt_code.Location.Y);
            
            button1.Location = new Point(txt_code.Location.X + txt_code.Width + 20, button1.Location.Y);

            // Centres the member panel horizontally; its vertical position is kept.
            userpanel.Location = new Point(this.Width / 2 - userpanel.Width / 2, userpanel.Location.Y);

            label_info.Location = new Point(txt_code.Location.X - 20 - label_info.Width, label_info.Location.Y);
            
            label_info2.Location = new Point(txt_code.Location.X - 20 - label_info2.Width, label_info2.Location.Y);
            
            // The list fills the width minus 60 px and the height below y=410, less a 50 px bottom
            // margin. A height of 680 gives a list 220 px high.
            booklist.Width = this.Width - 60;
            booklist.Height = this.Height - 410 - 50;
            booklist.Location = new Point(30, 410);
            
            ChangeListWidth();
        }
        
        /// <summary>
        /// Returns the screen to the member-entry step. Hiding userpanel is what makes EnterCode
        /// treat the next code as a member code. It is called on every show and hide, on the home
        /// button and after a No on the closing dialog.
        /// </summary>
        public void InitializeValue()
        {
        	time = 0;
        	
            userpanel.Visible = false;
            txt_code.Text = "";
            label_info.Text = "회원번호를 입력해주세요.";
            label_info2.Visible = false;
            label_username.Text = "";
            label_usercode.Text = "";
            label_maxlent.Text = "";
            label_lentdate.Text = "";
            label_curLent.Text = "";

            booklist.Visible = false;

            button1.Text = "확인";
            
            // Reloads DELAY_LENT on each reset, so a changed option takes effect at the next
            // session.
            LoadLentOption();
        }

        /// <summary>
        /// Splits the list width into ten whole units shared 2:5:1:1:1 among barcode, title, state,
        /// lent date and return date. For a width of 1440, (1440-5)/10 = 143, giving 286, 715, 143,
        /// 143 and 143 px; the rounding remainder and the 5 px margin are left unused.
        /// </summary>
        void ChangeListWidth()
        {
            int listwidth;
            
            listwidth = (booklist.Width - 5) / 10;

            booklist.Columns[0].Width = listwidth * 2;
            booklist.Columns[1].Width = listwidth * 5;
            booklist.Columns[2].Width = listwidth * 1;
            booklist.Columns[3].Width = listwidth * 1;
            booklist.Columns[4].Width = listwidth * 1;
            
            // On short lists the header and rows each take a sixth of the height, so the header
            // and five rows fit. A height of 220 gives 36 px each.
            if (booklist.Height < 240)
            {
                booklist.ColumnHeadersHeight = booklist.Height / 6;
                booklist.RowTemplate.Height = booklist.Height / 6;
            }
        }
        
        /// <summary>
        /// Only a left click acts. The screen is reset before control goes back to MainForm, so the
        /// next visit starts empty.
        /// </summary>
        void pic_home_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                InitializeValue();
                frm.Home();
            }
        }        

        /// <summary>
        /// Both showing and hiding reset the screen. The idle timer runs only while the form is
        /// visible. Stopping uses the same TYPE and ENABLE test as starting, so StopThread is
        /// reached only in the configuration that started a thread.
        /// </summary>
        void LentBook_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                InitializeValue();
                timer1.Start();
                
                if((type == 1 || type == 2) && bEnable)					// RFID Reader 연동시 자동 대출 실행
                {
                    StartThread();
                }
            }
            else
            {
            	InitializeValue();
                timer1.Stop();
                if(type == 1 || type == 2)
                {
                    if (bEnable)
                    {
                        StopThread();
                    }
                }
            }
        }

        /// <summary>
        /// Any key in the box restarts the idle count. The input mode is forced back to Alpha on
        /// each key so codes arrive as Latin characters; the box also upper-cases them.
        /// </summary>
        void txt_code_KeyDown(object sender, KeyEventArgs e)
        {
            time = 0;

            txt_code.ImeMode = ImeMode.Alpha;
            if (e.KeyCode == Keys.Return)
            {
                EnterCode();
            }
        }

        /// <summary>
        /// The shared entry point for the Enter key, the button and the reader thread, which calls
        /// it through Invoke. The panel's visibility is the only state that decides whether the
        /// code is a member code or a book code.
        /// </summary>
        void EnterCode()
        {
            if (userpanel.Visible)		// User 정보가 확인된 상태
            {
                BookLent();
            }
            else						// User 정보를 입력한 상태
            {
                SelectUser(txt_code.Text.Trim().ToUpper());
            }
        }

        /// <summary>
        /// Looks up the member, moves to the book step when found, then refills the list of that
        /// member's current loans.
        /// </summary>
        void SelectUser(String USERCODE)
        {
            DbDataReader reader;

            // An empty code shows a message without touching the database.
            if (USERCODE == "")
            {
                MessageBox.Show("회원번호를 입력해주세요.");
                return;
            }

            if (!SQLDB.DBOpen()) return;
            
            DbCommand Cmd = SQLDB.GetCmd();				// Open DB

            Cmd.CommandText = DBQuery.SelectUserQuery(USERCODE);
            reader = Cmd.ExecuteReader();

            // Only the first row is used. The labels filled here are read again later by BookLent
            // and CheckUser, and label_lentdate must hold a whole number of days.
            if (reader.HasRows)
            {
            	reader.Read();
            	
            	label_usercode.Text = reader["USER_CODE"].ToString();
                label_username.Text = reader["USER_NAME"].ToString();
                label_lentdate.Text = reader["RENTAL_DATE"].ToString();
                label_maxlent.Text = reader["RENTAL_MAX"].ToString();
                label_curLent.Text = reader["RENTAL_COUNT"].ToString();

                userpanel.Visible = true;
                label_info.Text = "도서번호를 스캐너로 읽거나 키보드로 입력해주세요.\r\n";
                label_info2.Visible = true;
                txt_code.Text = "";
                txt_code.Focus();
            }
            else
            {
                MessageBox.Show("조회된 회원이 없습니다.");
            }
            reader.Close();

            // This query runs whether or not a member was found. It uses label_usercode, so after
            // a failed lookup it lists the loans of whatever code that label still holds.
            Cmd.CommandText = DBQuery.SearchLentUser_BookQuery(label_usercode.Text.Trim().ToUpper());       // 대출중인 도서 조회
            reader = Cmd.ExecuteReader();

            // The grid is rebuilt from scratch, and i tracks the index of the row that Rows.Add
            // just appended. The grid is only made visible here; InitializeValue hides it again.
            booklist.Rows.Clear();
            int i = 0;
            if (reader.HasRows)
            {
                booklist.Visible = true;

                while (reader.Read())
                {
                    booklist.Rows.Add();

                    booklist.Rows[i].Cells[0].Value = reader["BARCODE"].ToString();
                    String booktitle = reader["BOOKNAME"].ToString();
                    String booknum = reader["BOOKNUM"].ToString();

                    // A volume number is appended after a dot, so title "A" with number "2" shows
                    // as "A.2".
                    if (booknum.Trim() != "")
                    {
                        booktitle = booktitle + "." + booknum;
                    }

                    booklist.Rows[i].Cells[1].Value = booktitle;
                    booklist.Rows[i].Cells[2].Value = reader["STAT"].ToString();
                    // Keeps only the first ten characters of each date's text form; a shorter
                    // value would throw.
                    booklist.Rows[i].Cells[3].Value = reader["LENT_DATE"].ToString().Substring(0, 10);
                    booklist.Rows[i].Cells[4].Value = reader["RETURN_DATE"].ToString().Substring(0, 10);
                    i++;
                }
            }
            reader.Close();
            // The grid selects its first row by default. That selection is cleared so no loan
            // looks chosen; BookLent selects the new loan afterwards.
            booklist.ClearSelection();
            txt_code.Focus();
        }

        /// <summary>
        /// Lends the book in the code box to the member shown. Nothing is written until the
        /// confirmation dialog is answered, and after a successful loan the member's data is
        /// reloaded and the new row is highlighted.
        /// </summary>
        void BookLent()
        {
            string strbook = txt_code.Text.Trim().ToUpper();
            string ReserveUser = string.Empty;
            string LentCODE = string.Empty;

            if (strbook == "")
            {
                MessageBox.Show("도서 등록번호를 입력해주세요.");
                return;
            }

            // Compares the two label texts exactly. CheckUser repeats the check numerically
            // against current database values.
            if (label_maxlent.Text == label_curLent.Text)
            {
                MessageBox.Show("최대 권수만큼 대출중입니다.\r\n대출도서를 반납 후 이용해주세요.");
                return;
            }

            // 대출 가능한 도서 확인
            if (!CheckBook(strbook, out ReserveUser, out LentCODE))
            {
                return;
            }

            // 대출 가능한 회원 확인
            if (!CheckUser(label_usercode.Text.Trim().ToUpper()))
            {
                return;
            }

            if (!SQLDB.DBOpen()) return;	// Open DB
            
            DbCommand Cmd = SQLDB.GetCmd();
            DbDataReader reader;

            String strQuery = string.Empty;
            
            // 공휴일 설정 Query
            int LentDate = Convert.ToInt32(label_lentdate.Text);
            int[] REST_DAYOFWEEK = new int[7];

            // LENT_OPTION.LENTDATE is a separate column from the DELAY_LENT column that
            // LoadLentOption reads. When it is set, a positive period loses one day, so 14 becomes
            // 13; a period of 0 stays 0.
            strQuery = "SELECT LENTDATE FROM LENT_OPTION";
            Cmd.CommandText = strQuery;
            reader = Cmd.ExecuteReader();
            reader.Read();

            Boolean DELAY_LENT = false;

            if (reader.HasRows)
            {
                DELAY_LENT = Convert.ToBoolean(Convert.ToInt32(reader[0].ToString()));
            }

            if (DELAY_LENT && (LentDate > 0))		// 자정 무시 대출
            {
                LentDate--;
            }
            reader.Close();

            // The first REST_WEEK row holds one flag per weekday. The indexes run from Sunday as
            // 0, matching the numeric values of DayOfWeek, and a non-zero flag marks that weekday
            // as closed.
            strQuery = "SELECT * FROM REST_WEEK";
            Cmd.CommandText = strQuery;

            try
            {
                reader = Cmd.ExecuteReader();
                reader.Read();

                REST_DAYOFWEEK[0] = Convert.ToInt32(reader["SUN"].ToString());
                REST_DAYOFWEEK[1] = Convert.ToInt32(reader["MON"].ToString());
                REST_DAYOFWEEK[2] = Convert.ToInt32(reader["TUE"].ToString());
                REST_DAYOFWEEK[3] = Convert.ToInt32(reader["WED"].ToString());
                REST_DAYOFWEEK[4] = Convert.ToInt32(reader["THU"].ToString());
                REST_DAYOFWEEK[5] = Convert.ToInt32(reader["FRI"].ToString());
                REST_DAYOFWEEK[6] = Convert.ToInt32(reader["SAT"].ToString());

                reader.Close();
            }
            catch (DbException e)
            {
                if (!(reader.IsClosed))
                {
                    reader.Close();
                }
                MessageBox.Show(e.Message);
                return;
            }

            string LentDATE;
            string RetrunDATE;

            // The lent timestamp keeps the time of day; the due date is today plus the period, as
            // a date only.
            LentDATE = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            RetrunDATE = (DateTime.Now.AddDays(LentDate)).ToString("yyyy-MM-dd");

            // N is midnight of the due date, rebuilt from the yyyy-MM-dd text so that it and
            // RetrunDATE always name the same day.
            DateTime N = new DateTime(Convert.ToInt32(RetrunDATE.Substring(0, 4)), Convert.ToInt32(RetrunDATE.Substring(5, 2)), Convert.ToInt32(RetrunDATE.Substring(8, 2)));
            Boolean Restdate = false;
            int daynum = 1;
            
            // Moves the due date forward one day at a time until a day passes all three tests: its
            // weekday is open, it is not in REST_DATE, and its month-day is not a PUBLIC_RESTDATE
            // row with REST=1. Because the last test matches only "MM-dd", those rows recur every
            // year. A due date on a closed Sunday moves to Monday, and to Tuesday if that Monday
            // is listed in REST_DATE.
            while (!Restdate)
            {
                // 주말인지 확인
                if (REST_DAYOFWEEK[Convert.ToInt32(N.DayOfWeek)] == 0)
                {
                    // 공휴일 설정 확인
                    strQuery = "SELECT * FROM REST_DATE WHERE RESTDATE = '" + RetrunDATE + "'";
                    Cmd.CommandText = strQuery;
                    reader = Cmd.ExecuteReader();
                    reader.Read();
                    
                    if (reader.HasRows)		// 쉬는날
                    {
                        N = N.AddDays(1);
                        RetrunDATE = N.ToString("yyyy-MM-dd");
                        daynum++;
                        reader.Close();
                    }
                    else					// 공휴일 설정이 아닐 때
                    {
                        reader.Close();
                        strQuery = "SELECT * FROM PUBLIC_RESTDATE WHERE REST=1 AND DATE='" + RetrunDATE.Substring(5, 5) + "'";		// 공휴일 확인
                        Cmd.CommandText = strQuery;
                        reader = Cmd.ExecuteReader();
                        reader.Read();

                        if (reader.HasRows)
                        {
                            N = N.AddDays(1);
                            RetrunDATE = N.ToString("yyyy-MM-dd");
                            daynum++;
                        }
                        else
                        {
                            Restdate = true;
                        }
                        reader.Close();
                    }
                }
                else
                {
                    N = N.AddDays(1);
                    RetrunDATE = N.ToString("yyyy-MM-dd");
                    daynum++;
                    reader.Close();
                }
            }

            // 대출의사 확인을 위한 팝업
            strQuery = "SELECT BOOKNAME, BOOKNUM, CATEGORY, AUTHOR FROM BOOK WHERE DELETE_YN='N' AND BARCODE='" + LentCODE.Replace("'", "''") + "'";
            Cmd.CommandText = strQuery;
            reader = Cmd.ExecuteReader();

            if (reader.HasRows)
            {
                reader.Read();
                string bookname = reader[0].ToString();
                string booknum = reader[1].ToString();
                string bookcategory = reader[2].ToString();
                string bookauthor = reader[3].ToString();
                reader.Close();

                if (booknum.Trim() != "")
                {
                    bookname = bookname + "." + booknum;
                }

                YesNoDlg chkDlg = new YesNoDlg(label_usercode.Text, label_username.Text, LentCODE, bookname, LentDATE, RetrunDATE, 0);

                // Choosing No leaves every table unchanged. All writes come after this dialog.
                // The idle timer is held while it is open, so a time-out cannot empty the member.
                timer1.Stop();
                DialogResult chkResult = chkDlg.ShowDialog();
                timer1.Start();
                if (chkResult == DialogResult.No)
                {
                    return;
                }

                // Book Lent Update
                SQLDB.AddParameter("@BARCODE", 0);
                SQLDB.AddParameter("@STATS", 1);
                SQLDB.AddParameter("@USERS", 0);
                SQLDB.AddParameter("@LENT_DATE", 0);
                SQLDB.AddParameter("@RETURN_DATE", 0);
                SQLDB.AddParameter("@EXTEND_COUNT", 1);

                Cmd.Parameters["@BARCODE"].Value = LentCODE;
                Cmd.Parameters["@STATS"].Value = 1;
                Cmd.Parameters["@USERS"].Value = label_usercode.Text.Trim();
                Cmd.Parameters["@LENT_DATE"].Value = LentDATE;
                Cmd.Parameters["@RETURN_DATE"].Value = RetrunDATE;
                Cmd.Parameters["@EXTEND_COUNT"].Value = 0;

                // CheckBook only lets a book through when any reservation on it belongs to this
                // member. A non-empty ReserveUser therefore means this member's own reservation,
                // and it is removed here.
                if (ReserveUser.Trim() != "")
                {
                    strQuery = "DELETE FROM RESERVATION WHERE BOOK_CODE=@BARCODE AND USER_CODE=@USERS";
                    Cmd.CommandText = strQuery;
                    try
                    {
                        Cmd.ExecuteNonQuery();
                    }
                    catch (DbException e)
                    {
                        MessageBox.Show(e.Message);
                        return;
                    }
                }

                // The earliest remaining reservation, ordered by REG_DATE, becomes the book's
                // RESERVE_USER; with none left the field is set to empty.
                strQuery = "SELECT USER_CODE FROM RESERVATION WHERE BOOK_CODE=@BARCODE ORDER BY REG_DATE";
                Cmd.CommandText = strQuery;
                reader = Cmd.ExecuteReader();
                reader.Read();
                ReserveUser = string.Empty;
                if (reader.HasRows)
                {
                    ReserveUser = reader[0].ToString();
                }
                SQLDB.AddParameter("@RESERVE_USER", 0);
                Cmd.Parameters["@RESERVE_USER"].Value = ReserveUser;
                reader.Close();

                strQuery = "UPDATE BOOK_LENT SET STATS=@STATS, USERS=@USERS, RESERVE_USER=@RESERVE_USER, RESERVE_DATE='', ";
                strQuery += "LENT_DATE=@LENT_DATE, RETURN_DATE=@RETURN_DATE, EXTEND_COUNT=@EXTEND_COUNT ";
                strQuery += "WHERE BARCODE=@BARCODE AND DELETE_YN='N'";
                Cmd.CommandText = strQuery;

                try
                {
                    Cmd.ExecuteNonQuery();
                }
                catch (DbException e)
                {
                    MessageBox.Show(e.Message);
                    return;
                }

                // The next history number is MAX(SEQ)+1. An empty table yields NULL, whose text is
                // blank, so the first row gets 1; a maximum of 41 gives 42.
                int GSEQ = 1;
                strQuery = "SELECT MAX(SEQ) FROM RENTAL_HISTORY";
                Cmd.CommandText = strQuery;
                reader = Cmd.ExecuteReader();
                reader.Read();

                if (reader[0].ToString().Trim() == "")
                {
                    GSEQ = 1;
                }
                else
                {
                    GSEQ = Convert.ToInt32(reader[0].ToString()) + 1;
                }
                reader.Close();

                strQuery = "INSERT INTO RENTAL_HISTORY (SEQ,BOOK_CODE, BOOK_STATE, USER_CODE, REG_DATE) VALUES ";
                strQuery += "(@SEQ,@BARCODE,@STATS,@USERS, @LENT_DATE)";
                SQLDB.AddParameter("@SEQ", 1);
                Cmd.Parameters["@SEQ"].Value = GSEQ;

                Cmd.CommandText = strQuery;

                try
                {
                    Cmd.ExecuteNonQuery();
                }
                catch (DbException e)
                {
                    MessageBox.Show(e.Message);
                    return;
                }

                // The box is emptied before the refresh. The reader thread's EAS loop takes an
                // empty box as its sign that the book was lent.
                txt_code.Text = "";
                SelectUser(label_usercode.Text);
                foreach (DataGridViewRow Row in booklist.Rows)
                {
                    if (Row.Cells[0].Value.ToString() == LentCODE)
                    {
                        booklist.ClearSelection();
                        Row.Selected = true;
                    }
                }

                // 통장 기록 Update
                Cmd.CommandText = "SELECT USE_YN FROM BANKBOOK_OPTION";
                reader = Cmd.ExecuteReader();
                reader.Read();
                string useFlag = reader[0].ToString();
                reader.Close();

                if (useFlag == "Y")
                {
                    Cmd.CommandText = string.Format("SELECT COUNT(*) FROM BANKBOOK_USER WHERE USERCODE='{0:G}'", label_usercode.Text.Trim().Replace("'", "''"));
                    reader = Cmd.ExecuteReader();
                    reader.Read();
                    daynum = Convert.ToInt32(reader[0].ToString());
                    reader.Close();

                    if (daynum != 0)
                    {
                        // If BANKBOOK_HISTORY is empty, MAX(SEQ) is NULL and the conversion
                        // throws. The empty catch then leaves GSEQ at 1.
                        GSEQ = 1;
                        Cmd.CommandText = "SELECT MAX(SEQ) FROM BANKBOOK_HISTORY";
                        reader = Cmd.ExecuteReader();
                        reader.Read();
                        if (reader.HasRows)
                        {
                            try
                            {
                                GSEQ = Convert.ToInt32(reader[0].ToString()) + 1;
                            }
                            catch
                            {

                            }
                        }
                        reader.Close();

                        string USERCODE = label_usercode.Text.Trim();
                        string USERNAME = label_username.Text.Trim();
                        // "yyyy-MM-dd HH:mm:ss" yields its "yy-MM-dd" part, which loses its dashes
                        // to become six digits; the due date becomes "MM/dd".
                        string LENT_DATE = LentDATE.Substring(2, 8).Replace("-", "");
                        string RETURN_DATE = RetrunDATE.Substring(5, 5).Replace("-", "/");
                        string LENT_STATE = string.Empty;
                        string STAT = "대출";
                        
                        LENT_STATE = STAT;
                        try
                        {
                            // A numeric class keeps only its hundreds, so "813.6" becomes 813/100
                            // = 8 and then "800". Text that is not a number stays as the part
                            // before the first dot, because that assignment comes before the
                            // conversion that throws.
                            string[] bcc = bookcategory.Split('.');
                            bookcategory = bcc[0];
                            bookcategory = ((Convert.ToInt32(bcc[0]) / 100)).ToString() + "00";
                        }
                        catch
                        {

                        }

                        strQuery = string.Format("INSERT INTO BANKBOOK_HISTORY (SEQ,USER_CODE,USER_NAME,REG_DATE,LENT_STATE,CATEGORY,BOOKCODE,BOOKNAME,AUTHOR,RETURN_DATE,PRINT_OK,BANKBOOK_COUNT) VALUES ({0:G},'{1:G}','{2:G}','{3:G}','{4:G}','{5:G}','{6:G}','{7:G}','{8:G}','{9:G}','{10:G}',0)"
                                                , GSEQ.ToString(), USERCODE.Replace("'", "''"), USERNAME.Replace("'", "''"), LENT_DATE, LENT_STATE, bookcategory.Replace("'", "''"), LentCODE.Replace("'", "''"), bookname.Replace("'", "''"), bookauthor.Replace("'", "''"), RETURN_DATE, "N");
                        Cmd.CommandText = strQuery;
                        try
                        {
                            // A failure here only shows the message. The loan itself is already
                            // written and the method carries on to the closing dialog.
                            Cmd.ExecuteNonQuery();
                        }
                        catch (DbException e)
                        {
                            MessageBox.Show(e.Message);
                        }
                    }
                }

                // Answering No ends the session and goes home. Any other answer keeps the member
                // on screen so another book can be entered.
                YesNoDlg chk = new YesNoDlg(0);
                if (chk.ShowDialog() == DialogResult.No)
                {
                    InitializeValue();
                    frm.Home();
                }
            }
        }
        
        /// <summary>
        /// Stores and returns the DELAY_LENT option. When the database cannot be opened it returns
        /// false and leaves bDelayLent as it was.
        /// </summary>
        Boolean LoadLentOption()
        {
            DbDataReader reader;

            if (!SQLDB.DBOpen()) return false;

            DbCommand Cmd = SQLDB.GetCmd();
            Cmd.CommandText = "SELECT DELAY_LENT FROM LENT_OPTION";
            reader = Cmd.ExecuteReader();
            reader.Read();

            // A null or blank column counts as off.
            if (reader[0] == null || reader[0].ToString().Trim() == "")
            {
                bDelayLent = false;
            }
            else
            {
                bDelayLent = Convert.ToBoolean(Convert.ToInt32(reader[0].ToString()));
            }
            reader.Close();

            return bDelayLent;
        }

        /// <summary>
        /// Returns true when the book exists and its STATS is 0 or 2, unless another member holds
        /// the reservation. LentCODE comes back as the barcode that matched, which may be longer
        /// than the code typed. Every refusal shows its reason before returning false.
        /// </summary>
        Boolean CheckBook(string BOOKCODE, out string ReserveUser, out string LentCODE)
        {
            DbDataReader reader;

            if (!SQLDB.DBOpen())
            {
            	ReserveUser = "";
            	LentCODE = "";
            	return false;
            }
            
            DbCommand Cmd = SQLDB.GetCmd();

            string strQuery = string.Empty;
            ReserveUser = "";
            LentCODE = BOOKCODE;

            strQuery = DBQuery.SelectBookQuery(LentCODE);
            
            Cmd.CommandText = strQuery;
            reader = Cmd.ExecuteReader();
            reader.Read();
            // On no exact match the code is split into a prefix and a number, and the number is
            // retried zero-padded to each barcode length in use. If CheckCode gives 2 for "EM1",
            // the prefix is "EM" and the number 1; with 10-character EM barcodes this tries
            // "EM00000001".
            if (!reader.HasRows)			// 도서 바코드를 찾을 수 없을 때 바코드 자릿수 별로 재검색
            {
                reader.Close();

                int ZERO_NUM = CheckBookCode.CheckCode(LentCODE);		// Barcode Setting option

                List<int> listNum = new List<int>();
                string Lib_CD = string.Empty;

                Lib_CD = LentCODE.Substring(0, ZERO_NUM);

                long curNum = 0;
                
                try
                {
                    // A remainder that is not a number, or an empty one, means the book is
                    // reported as not found.
                    curNum = Convert.ToInt64(LentCODE.Substring(ZERO_NUM, LentCODE.Length - ZERO_NUM));
                }
                catch
                {
                    // Invoke runs the message on the UI thread. When CheckBook is already on that
                    // thread, the call runs directly and waits for the message to close.
                    Invoke(new Action(delegate()
                    {
                        MessageBox.Show("해당하는 도서가 없습니다.");
                        return;
                    }
                    ));
                    return false;
                }

                // SQLDB.mode picks the string-length function: mode 0 uses LEN, any other mode
                // uses LENGTH.
                if (SQLDB.mode == 0)
                {
                    strQuery = "SELECT DISTINCT(LEN(BARCODE)) AS CODE_LEN FROM BOOK ";
                }
                else
                {
                    strQuery = "SELECT DISTINCT(LENGTH(BARCODE)) AS CODE_LEN FROM BOOK ";
                }
                // With a prefix, only barcodes that share it are measured. The lengths are sorted
                // so the shortest padding is tried first.
                if (ZERO_NUM > 0)
                {
                    strQuery = strQuery + " WHERE BARCODE LIKE '" + Lib_CD.ToUpper().Replace("'", "''") + "%' ORDER BY CODE_LEN";
                }
                else
                {
                    strQuery = strQuery + " ORDER BY CODE_LEN";
                }

                Cmd.CommandText = strQuery;
                reader = Cmd.ExecuteReader();

                while (reader.Read())
                {
                    // Each entry is the digit count left after the prefix. A 10-character barcode
                    // with a 2-character prefix gives 8.
                    listNum.Add(Convert.ToInt32(reader[0].ToString()) - Lib_CD.Length);
                }
                reader.Close();

                if (listNum.Count <= 0)
                {
                    Invoke(new Action(delegate()
                    {
                        MessageBox.Show("해당하는 도서가 없습니다.");
                        return;
                    }
                    ));
                    return false;
                }
                
                Boolean bFind = false;
                string BarcodeCheck = string.Empty;
                for (int i = 0; i < listNum.Count; i++)
                {
                    string numText = curNum.ToString();
                    BarcodeCheck = Lib_CD;
                    // When the number has more digits than a length allows, only the prefix itself
                    // is queried for that length.
                    if (listNum[i] >= numText.Length)
                    {
                        BarcodeCheck += numText.PadLeft(listNum[i], '0');
                    }

                    strQuery = DBQuery.SelectBookQuery(BarcodeCheck);

                    Cmd.CommandText = strQuery;
                    reader = Cmd.ExecuteReader();
                    reader.Read();

                    // On a match the reader is left open and on its row, because the fields below
                    // are read from it. The break skips the Close on purpose.
                    if (reader.HasRows)
                    {
                        bFind = true;
                        LentCODE = BarcodeCheck;
                        break;
                    }
                    reader.Close();
                }
                
                if (!bFind)
                {
                    Invoke(new Action(delegate()		// 스레드 안에서 MessageBox 보여주기
                    {
                        MessageBox.Show("해당하는 도서가 없습니다.");				
                        return;
                    }
                    ));
                    return false;
                }
            }

            // These values come from whichever reader matched, the exact one or the padded one.
            // User is a plain copy of ReserveUser that the message delegates use.
            string User;
            ReserveUser = User = reader["RESERVE_USER"].ToString().Trim();
            string ReserveName = reader["RESERVE_NAME"].ToString().Trim();
            string strStat = reader["STAT"].ToString();

            Int32 iStat = Convert.ToInt32(reader["STATS"].ToString());

            // STATS 0 and 2 are the only states that can be lent, and in both a reservation by a
            // different member blocks the loan. Any other state shows the row's STAT text as the
            // reason.
            switch (iStat)
            {
                case 0:
                    reader.Close();

                    if ((ReserveUser != "") && (ReserveUser != label_usercode.Text.Trim()))
                    {
                        Invoke(new Action(delegate()
                        {
                            MessageBox.Show("예약중인 도서입니다.\r\n예약회원 : " + User + "\r\n이름 : " + ReserveName);
                            return;
                        }
                        ));
                        return false;
                    } 
                    return true;
                case 2:                   // 예약중(예약회원만 대출 Pass)
                    reader.Close();

                    if ((ReserveUser != "") && (ReserveUser != label_usercode.Text.Trim()))
                    {
                        Invoke(new Action(delegate()
                        {
                            MessageBox.Show("예약중인 도서입니다.\r\n예약회원 : "+User+"\r\n이름 : "+ReserveName);
                            return;
                        }
                        ));
                        return false;
                    } 
                    return true;
            }
            reader.Close();

            Invoke(new Action(delegate()
            {
                MessageBox.Show(strStat + " 도서입니다.");
                return;
            }
                ));
            return false;
        }
        
        /// <summary>
        /// Reads the member again from the database instead of the labels, so counts changed since
        /// SelectUser are seen. It refuses when the loan count has reached the maximum, when
        /// USER_STATE is 1 and bDelayLent is off, when USER_STATE is 2, or when no member is found.
        /// </summary>
        Boolean CheckUser(string USERCODE)
        {
            DbDataReader reader;

            if (!SQLDB.DBOpen()) return false;
            
            DbCommand Cmd = SQLDB.GetCmd();
            string strQuery = string.Empty;

            strQuery = DBQuery.SelectUserQuery(USERCODE);
            Cmd.CommandText = strQuery;
            reader = Cmd.ExecuteReader();

            reader.Read();

            if (reader.HasRows)
            {
                Int32 LCNT = Convert.ToInt32(reader["RENTAL_COUNT"].ToString());
                Int32 LMAX = Convert.ToInt32(reader["RENTAL_MAX"].ToString());
                Int32 USTATS = Convert.ToInt32(reader["USER_STATE"].ToString());
                string disableDate = reader["DISABLE_DATE"].ToString();

                if (LCNT >= LMAX)
                {
                    Invoke(new Action(delegate()
                    {
                        MessageBox.Show("최대 대출권수만큼 대출중인 회원입니다.");
                        return;
                    }
                    ));
                    reader.Close();
                    return false;
                }

                if (USTATS == 1)		// 대출 정지
                {
                    if (!bDelayLent)		// 자정무시 대출
                    {
                        Invoke(new Action(delegate()
                        {
                            // The delegate reads USTATE from the reader, so Close must stay after
                            // this Invoke. Because Invoke waits for the delegate to finish, the
                            // reader is still open when it runs.
                            MessageBox.Show(reader["USTATE"].ToString() + " 회원입니다.");
                            return;
                        }
                        ));
                        reader.Close();
                        return false;
                    }
                }
                else if (USTATS == 2)
                {
                    Invoke(new Action(delegate()
                    {
                        MessageBox.Show(reader["USTATE"].ToString() + " 회원입니다.\r\n대출정지일 : "+disableDate);
                        return;
                    }
                    ));
                    reader.Close();
                    return false;
                }
            }
            else
            {
                Invoke(new Action(delegate()
                {
                    MessageBox.Show("해당하는 회원이 없습니다.");
                    return;
                }
                ));
                reader.Close();
                return false;
            }
            reader.Close();
            
            return true;
        }

        /// <summary>
        /// The timer fires every 1000 ms, so time counts seconds. After 60 seconds without input
        /// the count restarts and MainForm is asked to go home.
        /// </summary>
        void timer1_Tick(object sender, EventArgs e)
        {
            time++;
            
            if (time >= 60)
            {
                time = 0;
                
                frm.Home();
            }
        }

        void LentBook_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Form-level key events reach this only while the form itself has focus, since KeyPreview
        /// is not set. Typing in the code box is counted through txt_code_KeyDown.
        /// </summary>
        void LentBook_KeyDown(object sender, KeyEventArgs e)
        {
        	time = 0;
        }

        void LentBook_KeyPress(object sender, KeyPressEventArgs e)
        {
        	time = 0;
        }

        void LentBook_KeyUp(object sender, KeyEventArgs e)
        {
        	time = 0;
        }

        void LentBook_MouseDown(object sender, MouseEventArgs e)
        {
        	time = 0;
        }

        void LentBook_MouseMove(object sender, MouseEventArgs e)
        {
        	time = 0;
        }

        void LentBook_MouseUp(object sender, MouseEventArgs e)
        {
        	time = 0;
        }

        /// <summary>
        /// A blank box is ignored without a message. By contrast, Enter on a blank box shows the
        /// prompt from SelectUser or BookLent.
        /// </summary>
        void button1_Click(object sender, EventArgs e)
        {
            time = 0;
            
        	if(txt_code.Text.Trim() == "")
            	return;
            
            EnterCode();
        }
        
        /// <summary>
        /// Each showing gets a new thread. The run flag, counter and seen list are reset before
        /// Start, so the first pass cannot see a previous session's codes.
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
        	catch (System.Threading.ThreadStartException e)
        	{
        		MessageBox.Show(e.Message);
        	}
        }

        /// <summary>
        /// Clearing bRunth lets the loop finish its current pass. After the wait below, the thread
        /// gets up to 100 ms to end by itself before it is aborted.
        /// </summary>
        public void StopThread()
        {
            bRunth = false;
            NoTagCnt = 0;
            RFID_list.Clear();
            if (th != null)
            {
            	// This waits until the thread is sleeping, stopped or aborted, so Abort is not raised in
            	// the middle of a reader call or an Invoke.
            	do
            	{
            		
            	} while(th.ThreadState != ThreadState.WaitSleepJoin && th.ThreadState != ThreadState.Aborted && (th.ThreadState & (ThreadState.AbortRequested | ThreadState.Stopped)) == 0);
                th.Join(100);
                th.Abort();
            }
        }
        
        /// <summary>
        /// Polls the reader on a background thread. A reply of "-1", "-2" or "-3" counts as no tag.
        /// Any other reply is a count, a bar, and then records of the form "uid,code", each ending
        /// with a bar; "2|U1,EM1|U2,EM2|" holds two tags.
        /// </summary>
        void CheckTagThFn()
        {
        	
            while (bRunth)
            {
                String RFID_DATAS = string.Empty;
                if (iReader == 0)
                {
                    RFID_DATAS = Drabezo_RFID.ReadBookNo();
                }
                else if (iReader == 1)
                {
                    RFID_DATAS = RFID.ReadBookNo();
                }
                else
                {
                    // For other READER values MainForm is asked for book data or user data,
                    // depending on which step the screen is at.
                    if (userpanel.Visible)
                    {
                        RFID_DATAS = frm.RFID_GetBookData();
                    }
                    else
                    {
                        RFID_DATAS = frm.RFID_GetUserData();
                    }
                }
                Thread.Sleep(50);
                if ((RFID_DATAS == "-1") || (RFID_DATAS == "-2") || (RFID_DATAS == "-3"))
                {
                    NoTagCnt++;

                    // On every third no-tag read the seen list is emptied. A removed tag can then
                    // be presented again and will be submitted once more.
                    if (NoTagCnt >= 3)
                    {
                        NoTagCnt = 0;
                        RFID_list.Clear();
                    }
                }
                else
                {
                    if (userpanel.Visible)						// User ID를 입력한 상태
                    {
                        // At most five codes are handled until the list is next cleared, and
                        // replies reporting more than five tags are skipped whole.
                        if (RFID_list.Count < 5)
                        {
                            int DataStartPos = RFID_DATAS.IndexOf("|", 0);
                            int length = Convert.ToInt32(RFID_DATAS.Substring(0, DataStartPos));

                            if (length <= 5)
                            {
                                int NextPos;
                                String[] data;

                                for (int i = 0; i < length; i++)
                                {
                                    NextPos = RFID_DATAS.IndexOf("|", DataStartPos + 1);
                                    
                                    data = RFID_DATAS.Substring(DataStartPos + 1, NextPos - DataStartPos - 1).Split(',');

                                    // data[1] is the book code submitted to the form; data[0] is
                                    // the tag id later passed to UnSetEAS. Records with a blank
                                    // code are skipped.
                                    if (data[1].Trim() != "")
                                    {
                                        // 중복 확인
                                        Boolean issame = false;
                                        for (int j = 0; j < RFID_list.Count; j++)
                                        {
                                            if (RFID_list[j].Trim() == data[1].Trim())
                                            {
                                                issame = true;
                                                break;
                                            }
                                        }

                                        if (issame == false)
                                        {
                                            RFID_list.Add(data[1].Trim());

                                            // Invoke waits until the whole lending flow, dialogs
                                            // included, has finished on the UI thread before this
                                            // thread reads the next record.
                                            this.Invoke(new Action(delegate()
                                            {
                                                txt_code.Text = data[1];

                                                EnterCode();

                                                // Reset EAS
                                                String strEAS_sts = string.Empty;
                                                int cnt = 0;
                                                
                                                // The EAS bit is cleared only after EnterCode
                                                // returns, and it is tried at most three times until
                                                // the reader answers "OK". Only a lent book is
                                                // cleared: a refused one keeps its code in the box.
                                                while ((strEAS_sts != "OK") && (cnt < 3) && (txt_code.Text == ""))
                                                {
                                                    strEAS_sts = UnSetEAS(data[0]);
                                                    Thread.Sleep(50);
                                                    if (strEAS_sts != "OK")
                                                    {
                                                        cnt++;
                                                    }
                                                }
                                            }
                                            ));
                                        }
                                    }

                                    // The bar that ended this record starts the next one.
                                    DataStartPos = NextPos;
                                }
                            }
                        }
                    }
                    else										// User ID를 입력하지 않은 상태
                    {
                        int DataStartPos = RFID_DATAS.IndexOf("|", 0);
                        int length = Convert.ToInt32(RFID_DATAS.Substring(0, DataStartPos));
                        // With more than one card on the reader a message is shown, and it repeats
                        // on every pass while the cards stay there. A single new card is submitted
                        // as a member code, after which later reads are treated as books.
                        if(length > 1)
                        {
                            Invoke(new Action(delegate()
                            {
                                MessageBox.Show("회원증을 하나만 사용해주세요.");
                                return;
                            }
                                ));
                        }
                        else
                        {
                            int NextPos = RFID_DATAS.IndexOf("|", DataStartPos + 1);
                            String[] data = RFID_DATAS.Substring(DataStartPos + 1, NextPos - DataStartPos - 1).Split(',');
                            Boolean issame = false;
                            for (int j = 0; j < RFID_list.Count; j++)
                            {
                                if (RFID_list[j].Trim() == data[1].Trim())
                                {
                                    issame = true;
                                    break;
                                }
                            }

                            if (issame == false)
                            {
                                RFID_list.Add(data[1].Trim());
                                
                                this.Invoke(new Action(delegate()
                                {
                                    txt_code.Text = data[1];
                                    EnterCode();
                                }
                                ));
                            }
                        }
                    }
                }

                // The pause between passes comes from the SPEED setting.
                Thread.Sleep(iSpeed);
            }
        }

        /// <summary>
        /// Returns the reader's reply as text; CheckTagThFn treats only "OK" as success.
        /// </summary>
        String UnSetEAS(String UID)
        {
            // The reader is picked by the READER setting: 0 uses Drabezo_RFID, 1 uses RFID (3M), and
            // any other value uses MainForm.
            if (iReader == 0)
            {
                return Drabezo_RFID.SetUnsecured(UID);
            }
            else if (iReader == 1)
            {
                return RFID.SetUnsecured(UID, "EAS");
            }
            else
            {
                return frm.RFID_ResetEAS(UID);
            }
        }
    }
}
