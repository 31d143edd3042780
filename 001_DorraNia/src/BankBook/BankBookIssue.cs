/*
 * Issues a member's reading passbook from a WinForms dialog: it finds one member by name or member
 * code, previews the first page on labels, then sends those values to the passbook printer. The
 * constructor reads the printer port, SearchUser resolves a single member and hands off to
 * LoadPageText, which fills the labels from BANKBOOK_OPTION, LENT_OPTION, USERS/USER_LEVEL and any
 * BANKBOOK_USER row and sets bSearch. btn_print_Click runs only after that succeeds; it checks the
 * USB key lock, calls BankBookCl.PrintFirstPage and, on its success text, writes BANKBOOK_USER and
 * optionally a first BANKBOOK_HISTORY row. btn_init_Click deletes both records and reloads the
 * preview.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;

using System.Windows.Forms;
using System.Data.Common;

using DRADETEC;

using DorraNia.Common;


namespace DorraNia.BankBook
{
	/// <summary>
	/// Summary description for BankBookIssue.
	/// </summary>
	public class BankBookIssue : System.Windows.Forms.Form
	{
		/// <summary>
		/// Native key-lock call whose return value is formatted as four uppercase hex digits and
		/// compared with Properties.Resources.KEY before printing.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("megalock.dll")]
		private static extern int lockinitusb(int op1);
		/// <summary>
		/// Second key-lock check; any nonzero return stops printing.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("megalock.dll")]
		private static extern int lockcheck();
		
		/// <summary>
		/// Set by LoadPageText from column 9 of BANKBOOK_OPTION: "0" gives false and any other text
		/// gives true. It decides whether a first-issue history row is written.
		/// </summary>
		private bool bFirstPrint = true;
		/// <summary>
		/// Column 10 of BANKBOOK_OPTION, stored as BOOKNAME in the first-issue history row.
		/// </summary>
		private string FirstMsg = "";

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// If the database cannot be opened the constructor returns early, so port stays null and
		/// the preview controls are left as the designer set them.
		/// </summary>
		public BankBookIssue()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            if (!SQLDB.DBOpen())
            {
                return;
            }

			//통장 출력포트 구하기.
			DbCommand cmd = SQLDB.GetCmd();
			// Only the first row read from BANKBOOK_OPTION supplies the port.
			cmd.CommandText = "SELECT PORT FROM BANKBOOK_OPTION";
			DbDataReader dr = cmd.ExecuteReader();
			dr.Read();
			port = dr[0].ToString();
			dr.Close();


            // Hides the preview until a member is loaded, leaving only the label3 prompt.
            foreach (Control c in splitContainer1.Panel2.Controls)
            {
                if (c.Name != "label3")
                {
                    c.Visible = false;
                }
            }
		}
        /// <summary>
        /// Printer port passed to BankBookCl.PrintFirstPage on every print.
        /// </summary>
        string port;

        /// <summary>
        /// Enter in the name box searches by name. Spaces are removed, the text is uppercased and
        /// quotes are doubled for the SQL literal, e.g. "kim 'a" becomes "KIM''A".
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                SearchUser(textBox1.Text.Replace(" ", "").ToUpper().Replace("'", "''"), 0);
            }
        }

        /// <summary>
        /// Enter in the code box searches by member code, with the same clean-up as the name box.
        /// </summary>
        private void textBox2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                SearchUser(textBox2.Text.Replace(" ", "").ToUpper().Replace("'", "''"), 1);
            }
        }

        /// <summary>
        /// Mode 0 matches the name by substring and mode 1 matches the code exactly; both skip rows
        /// whose DELETE_YN is not 'N'. A COUNT query picks the path: none shows a message, one
        /// fills both text boxes directly, and several open UserSelectDlg.
        /// </summary>
        private void SearchUser(string str, int mode)
        {
            // Blank input, including input that was only spaces, clears bSearch and shows the
            // prompt again.
            if (str == "")
            {
                bSearch = false;
                MessageBox.Show("조회할 회원정보를 입력해주세요.");
                label3.Visible = true;
                return;
            }

            // Clears the other box, because LoadPageText takes the member code from textBox2.
            if (mode == 0)
            {
                textBox2.Text = "";
            }
            else
            {
                textBox1.Text = "";
            }

            // Hides every preview control, label3 included, and blanks every Label's text except
            // label3. A failed search therefore leaves empty labels, and btn_print_Click rejects
            // an empty label_code.
            foreach (Control c in splitContainer1.Panel2.Controls)
            {
                c.Visible = false;
                if (c.GetType() == typeof(Label) && c.Name != "label3")
                {
                    c.Text = "";
                }
            }

            if (!SQLDB.DBOpen())
            {
                return;
            }
            DbCommand cmd = SQLDB.GetCmd();

            string sql = "";

            if (mode == 0)
            {
                // The stored name is also stripped of spaces and uppercased, so "Kim A" is found
                // by "kima".
                sql = string.Format("SELECT COUNT(*) FROM USERS WHERE DELETE_YN='N' AND UPPER(REPLACE(USER_NAME,' ','')) LIKE '%{0:G}%'", str);
            }
            else
            {
                sql = string.Format("SELECT COUNT(*) FROM USERS WHERE DELETE_YN='N' AND UPPER(USER_CODE) = '{0:G}'", str);
            }

            cmd.CommandText = sql;
            DbDataReader dr = cmd.ExecuteReader();
            dr.Read();
            // Number of matches, used to choose between the no-match, single-match and
            // selection-dialog paths.
            int count = Convert.ToInt32(dr[0].ToString());
            dr.Close();

            if (count <= 0)
            {
                MessageBox.Show("조회된 회원이 없습니다.");
                bSearch = false;
                label3.Visible = true;
                return;
            }
            else if (count == 1)
            {
                // By name, the query returns code and name, which fill textBox2 and textBox1. By
                // code, only the name is read and textBox2 keeps the text the user typed.
                if (mode == 0)
                {
                    sql = string.Format("SELECT USER_CODE, USER_NAME FROM USERS WHERE DELETE_YN='N' AND UPPER(REPLACE(USER_NAME,' ','')) LIKE '%{0:G}%'", str);
                }
                else
                {
                    sql = string.Format("SELECT USER_NAME FROM USERS WHERE DELETE_YN='N' AND UPPER(USER_CODE) = '{0:G}'", str);
                }

                cmd.CommandText = sql;
                dr = cmd.ExecuteReader();
                dr.Read();
                if (mode == 0)
                {
                    textBox2.Text = dr[0].ToString();
                    textBox1.Text = dr[1].ToString();
                }
                else
                {
                    textBox1.Text = dr[0].ToString();
                }
                dr.Close();
                LoadPageText();
            }
            else
            {
                // With several matches the user picks one. On cancel nothing is loaded, and the
                // preview stays hidden and blank.
                UserSelectDlg dlg = new UserSelectDlg(mode, str);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    textBox1.Text = dlg.username;
                    textBox2.Text = dlg.usercode;
                    
                    LoadPageText();
                }
            }
        }

        /// <summary>
        /// Fills every preview label for the member whose code is in textBox2; bSearch becomes true
        /// only if every step gets that far. Columns are read by position, so changing table
        /// layouts shifts what each label shows.
        /// </summary>
        private void LoadPageText()
        {
            //출력 내용 가져오기.

            if (!SQLDB.DBOpen())
            {
                return;
            }
            DbCommand cmd = SQLDB.GetCmd();
            string name, code, date1, date2, cnt;
            // Both dates start as today; date1 is replaced later if the member already has a
            // passbook record.
            string today = DateTime.Now.ToString("yyyy-MM-dd");

            String sql = "SELECT * FROM BANKBOOK_OPTION";

            cmd.CommandText = sql;
            DbDataReader dr = cmd.ExecuteReader();
            dr.Read();
            // Columns 2 to 8 supply the library, address, phone, homepage and three time lines,
            // copied straight into the preview.
            if (dr.HasRows)
            {
                label_library.Text = dr[2].ToString();
                label_address.Text = dr[3].ToString();
                label_phone.Text = dr[4].ToString();
                label_homepage.Text = dr[5].ToString();

                label_time1.Text = dr[6].ToString();
                label_time2.Text = dr[7].ToString();
                label_time3.Text = dr[8].ToString();

                if (dr[9].ToString() == "0")
                {
                    bFirstPrint = false;
                }
                else
                {
                    bFirstPrint = true;
                }

                FirstMsg = dr[10].ToString();
            }
            dr.Close();

            // The EXTEND mode decides how the extension labels are filled, here and after the
            // member query.
            sql = "SELECT EXTEND, EXTEND_DAY, EXTEND_MAX FROM LENT_OPTION";
            cmd.CommandText = sql;
            dr = cmd.ExecuteReader();
            dr.Read();
            String exten = dr[0].ToString();
            int exten_day = Convert.ToInt32(dr[1].ToString());
            int exten_count = Convert.ToInt32(dr[2].ToString());
            dr.Close();

            // Mode "0" blanks both extension labels; any other mode shows EXTEND_MAX as the
            // extension count.
            if (exten == "0")
            {
                label_excount.Text = "";
                label_exday.Text = "";
            }
            else
            {
                label_excount.Text = exten_count.ToString();
            }

            // Joins the member with its level: dr[1] is RENTAL_DATE and dr[2] is RENTAL_MAX.
            sql = string.Format("SELECT A.USER_NAME, B.RENTAL_DATE, B.RENTAL_MAX FROM " +
                "USERS AS A, USER_LEVEL AS B WHERE A.USER_LEVEL=B.CODE_NUMBER AND A.DELETE_YN='N' AND UPPER(A.USER_CODE) = '{0:G}'", textBox2.Text.Trim().ToUpper().Replace("'", "''"));

            cmd.CommandText = sql;
            dr = cmd.ExecuteReader();
            dr.Read();

            if (dr.HasRows)
            {
                name = textBox1.Text;
                code = textBox2.Text.Trim().ToUpper();
                date1 = today;
                date2 = today;
                cnt = "1";

                label_name.Text = name;
                label_code.Text = code;
                label_date1.Text = date1;
                label1_date2.Text = date2;
                label_count.Text = cnt;
                label_lent.Text = dr[2].ToString();
                label_lentday.Text = dr[1].ToString();

                // Mode "1" gives extension days as rental days times EXTEND_DAY, e.g. 7 × 2 = 14.
                // Mode "2" uses EXTEND_DAY as given.
                if (exten == "1")
                {
                    label_exday.Text = (Convert.ToInt32(dr[1].ToString()) * exten_day).ToString();
                }
                else if (exten == "2")
                {
                    label_exday.Text = exten_day.ToString();
                }

                // Shows the whole preview, including label3, which is hidden again at the end of
                // this method.
                foreach (Control c in splitContainer1.Panel2.Controls)
                {
                    c.Visible = true;
                }

                btn_init.Visible = true;
                btn_init.Enabled = true;

            }
            else
            {
                // The member vanished or was deleted between search and load; reset is disabled
                // and bSearch is cleared.
                MessageBox.Show("조회된 회원이 없습니다.");
                bSearch = false;
                btn_init.Visible = false;
                btn_init.Enabled = false;
                dr.Close();
                return;
            }
            dr.Close();

            // An existing passbook record replaces date1 with the first 10 characters of column 6
            // and shows column 1 plus one as the count, e.g. 2 becomes 3.
            sql = string.Format("SELECT * FROM BANKBOOK_USER WHERE UPPER(REPLACE(USERCODE,' ','')) = '{0:G}'", label_code.Text.Replace("'", "''"));

            cmd.CommandText = sql;
            dr = cmd.ExecuteReader();
            dr.Read();
            if (dr.HasRows)
            {
                label_date1.Text = dr[6].ToString().Substring(0, 10);
                label_count.Text = (Convert.ToInt32(dr[1].ToString()) + 1).ToString();

            }
            dr.Close();

            // The only place bSearch becomes true; btn_print_Click requires it.
            bSearch = true;
            label3.Visible = false;
        }

        /// <summary>
        /// True only after LoadPageText has fully loaded a member; failed searches set it false.
        /// </summary>
        private bool bSearch;

		/// <summary>
		/// Prints the previewed first page and records the issue. The key lock is checked before
		/// anything is sent to the printer.
		/// </summary>
		private void btn_print_Click(object sender, EventArgs e)
		{
            if (label_code.Text.Trim() == "")
            {
                MessageBox.Show("회원을 조회 후 발급할 수 있습니다.");
                return;
            }

            if (!bSearch)
            {
                MessageBox.Show("회원을 조회 후 발급할 수 있습니다.");
                return;

            }

            try
            {
                // e.g. a return of 255 formats as "00FF" for the comparison.
                String result = lockinitusb(8).ToString("x4").ToUpper();

                if (result != Properties.Resources.KEY)
                {
                    MessageBox.Show("USB 키락이 없거나 잘못 설치되었습니다.");
                    return;
                }
                if (lockcheck() != 0)
                {
                    MessageBox.Show("USB 키락이 없거나 잘못 설치되었습니다.");
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the native calls, such as the DLL failing to load, is shown
                // and printing stops.
                MessageBox.Show(ex.Message);
                MessageBox.Show("USB 키락 오류");
                return;
            }

            string library = label_library.Text;
            string address = label_address.Text;
            string phone = label_phone.Text;
            string homepage = label_homepage.Text;
            string time1 = label_time1.Text;
            string time2 = label_time2.Text;
            string time3 = label_time3.Text;

            // Printer input: 12 single values in a fixed order, then loan limit, loan days,
            // extension count and extension days joined by "|", e.g. "5|14|2|14".
            List<string> msglist = new List<string>();
            msglist.Add(label_name.Text);
            msglist.Add(label_code.Text);
            msglist.Add(label_date1.Text);
            msglist.Add(label1_date2.Text);
            msglist.Add(label_count.Text);
            msglist.Add(library);
            msglist.Add(address);
            msglist.Add(phone);
            msglist.Add(homepage);
            msglist.Add(time1);
            msglist.Add(time2);
            msglist.Add(time3);
            msglist.Add(label_lent.Text + "|" + label_lentday.Text + "|" + label_excount.Text + "|" + label_exday.Text);
            // Printing happens before the database is reopened. If DBOpen fails afterwards the
            // method returns without recording the issue or showing the print result.
            String result2 = BankBookCl.PrintFirstPage(port, msglist);

            if (!SQLDB.DBOpen())
            {
                return;
            }
            // Records are written only when the print result equals this exact success text.
            if (result2 == "통장발급 완료")
            {
                DbCommand cmd = SQLDB.GetCmd();
                string sql;
                DbDataReader dr;
                bool bInsert = false;
                string today = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                string usercode = label_code.Text.Replace("'", "''");

                sql = string.Format("SELECT * FROM BANKBOOK_USER WHERE UPPER(REPLACE(USERCODE,' ','')) = '{0:G}'", usercode);

                cmd.CommandText = sql;
                dr = cmd.ExecuteReader();
                dr.Read();

                // The count LoadPageText put in the label: 1 for a new member, or the stored count
                // plus one.
                int cnt = Convert.ToInt32(label_count.Text);

                // An existing record gets the new count and PAGENO and ROWNO reset to 1. Otherwise
                // a row is inserted with LENT_SEQ 0, MILIEAGE 0 and the current timestamp.
                if (dr.HasRows)
                {
                    sql = string.Format("UPDATE BANKBOOK_USER SET BANKBOOK_COUNT={0:G}, PAGENO=1, ROWNO=1 WHERE USERCODE='{1:G}'", cnt, usercode);
                }
                else
                {
                    sql = string.Format("INSERT INTO BANKBOOK_USER (USERCODE,BANKBOOK_COUNT, PAGENO, ROWNO, LENT_SEQ,MILIEAGE,BANKBOOK_REGDATE) VALUES " +
                    "('{0:G}',{1:G},{2:G},{3:G},{4:G},{5:G},'{6:G}')", usercode, cnt, "1", "1", "0", "0", today);
                    // Marks a first issue, which is the only case that can add the history row
                    // below.
                    bInsert = true;
                }
                dr.Close();

                cmd.CommandText = sql;
                // A database error is shown, and the method still goes on to the history step and
                // the result message.
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (DbException ex)
                {
                    MessageBox.Show(ex.Message);
                }

                // The history row needs both the option enabled and a newly inserted BANKBOOK_USER
                // row.
                if (bFirstPrint)
                {
                    if (bInsert)
                    {
                        //최초 발급시에만 정기입금 안내 출력
                        sql = "SELECT MAX(SEQ) FROM BANKBOOK_HISTORY";

                        cmd.CommandText = sql;
                        dr = cmd.ExecuteReader();
                        dr.Read();
                        // The next SEQ is MAX(SEQ) + 1. On an empty table MAX yields NULL, which
                        // converts to "", and Convert.ToInt32 then throws, so the catch uses 1.
                        int seq = 0;
                        if (dr.HasRows)
                        {
                            try
                            {
                                seq = Convert.ToInt32(dr[0].ToString()) + 1;
                            }
                            catch
                            {
                                seq = 1;
                            }
                        }
                        else
                        {
                            seq = 1;
                        }

                        dr.Close();
                        // The history row stores the date as six digits: year, month, day.
                        today = DateTime.Now.ToString("yyMMdd");
                        // The row has empty book fields, PRINT_OK 'N' and BANKBOOK_COUNT 0, and
                        // carries FirstMsg as its BOOKNAME.
                        sql = string.Format("INSERT INTO BANKBOOK_HISTORY (SEQ,USER_CODE,USER_NAME,REG_DATE," +
                                "LENT_STATE,CATEGORY,BOOKCODE,BOOKNAME,AUTHOR,RETURN_DATE,PRINT_OK,BANKBOOK_COUNT) VALUES " +
                        "({0:G},'{1:G}','{2:G}','{3:G}','신규','','','{4:G}','','','N',0)", seq.ToString(), usercode, label_name.Text.Replace("'", "''"), today, FirstMsg.Replace("'", "''"));

                        cmd.CommandText = sql;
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
            }

            // The printer's result text is shown whether it reports success or not.
            MessageBox.Show(result2);

		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

	#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BankBookIssue));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.button1 = new System.Windows.Forms.Button();
            this.btn_searchUser = new System.Windows.Forms.Button();
            this.btn_init = new System.Windows.Forms.Button();
            this.btn_print = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.radio_usercode = new System.Windows.Forms.RadioButton();
            this.radio_username = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_exday = new System.Windows.Forms.Label();
            this.label_excount = new System.Windows.Forms.Label();
            this.label_lentday = new System.Windows.Forms.Label();
            this.label_lent = new System.Windows.Forms.Label();
            this.label_time3 = new System.Windows.Forms.Label();
            this.label_time2 = new System.Windows.Forms.Label();
            this.label_time1 = new System.Windows.Forms.Label();
            this.label_homepage = new System.Windows.Forms.Label();
            this.label_phone = new System.Windows.Forms.Label();
            this.label_address = new System.Windows.Forms.Label();
            this.label_library = new System.Windows.Forms.Label();
            this.label_count = new System.Windows.Forms.Label();
            this.label1_date2 = new System.Windows.Forms.Label();
            this.label_date1 = new System.Windows.Forms.Label();
            this.label_code = new System.Windows.Forms.Label();
            this.label_name = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.button1);
            this.splitContainer1.Panel1.Controls.Add(this.btn_searchUser);
            this.splitContainer1.Panel1.Controls.Add(this.btn_init);
            this.splitContainer1.Panel1.Controls.Add(this.btn_print);
            this.splitContainer1.Panel1.Controls.Add(this.textBox2);
            this.splitContainer1.Panel1.Controls.Add(this.textBox1);
            this.splitContainer1.Panel1.Controls.Add(this.radio_usercode);
            this.splitContainer1.Panel1.Controls.Add(this.radio_username);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.label3);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.label_exday);
            this.splitContainer1.Panel2.Controls.Add(this.label_excount);
            this.splitContainer1.Panel2.Controls.Add(this.label_lentday);
            this.splitContainer1.Panel2.Controls.Add(this.label_lent);
            this.splitContainer1.Panel2.Controls.Add(this.label_time3);
            this.splitContainer1.Panel2.Controls.Add(this.label_time2);
            this.splitContainer1.Panel2.Controls.Add(this.label_time1);
            this.splitContainer1.Panel2.Controls.Add(this.label_homepage);
            this.splitContainer1.Panel2.Controls.Add(this.label_phone);
            this.splitContainer1.Panel2.Controls.Add(this.label_address);
            this.splitContainer1.Panel2.Controls.Add(this.label_library);
            this.splitContainer1.Panel2.Controls.Add(this.label_count);
            this.splitContainer1.Panel2.Controls.Add(this.label1_date2);
            this.splitContainer1.Panel2.Controls.Add(this.label_date1);
            this.splitContainer1.Panel2.Controls.Add(this.label_code);
            this.splitContainer1.Panel2.Controls.Add(this.label_name);
            this.splitContainer1.Panel2.Controls.Add(this.pictureBox1);
            this.splitContainer1.Size = new System.Drawing.Size(727, 716);
            this.splitContainer1.SplitterDistance = 92;
            this.splitContainer1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(370, 48);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(94, 32);
            this.button1.TabIndex = 8;
            this.button1.Text = "회원조회";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btn_searchUser
            // 
            this.btn_searchUser.Location = new System.Drawing.Point(370, 11);
            this.btn_searchUser.Name = "btn_searchUser";
            this.btn_searchUser.Size = new System.Drawing.Size(94, 32);
            this.btn_searchUser.TabIndex = 7;
            this.btn_searchUser.Text = "회원조회";
            this.btn_searchUser.UseVisualStyleBackColor = true;
            this.btn_searchUser.Click += new System.EventHandler(this.btn_searchUser_Click);
            // 
            // btn_init
            // 
            this.btn_init.Location = new System.Drawing.Point(510, 17);
            this.btn_init.Name = "btn_init";
            this.btn_init.Size = new System.Drawing.Size(94, 59);
            this.btn_init.TabIndex = 6;
            this.btn_init.Text = "발급내역 초기화";
            this.btn_init.UseVisualStyleBackColor = true;
            this.btn_init.Visible = false;
            this.btn_init.Click += new System.EventHandler(this.btn_init_Click);
            // 
            // btn_print
            // 
            this.btn_print.Location = new System.Drawing.Point(617, 17);
            this.btn_print.Name = "btn_print";
            this.btn_print.Size = new System.Drawing.Size(94, 59);
            this.btn_print.TabIndex = 5;
            this.btn_print.Text = "통장발급";
            this.btn_print.UseVisualStyleBackColor = true;
            this.btn_print.Click += new System.EventHandler(this.btn_print_Click);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(189, 53);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(175, 23);
            this.textBox2.TabIndex = 4;
            this.textBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox2_KeyDown);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(189, 15);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(175, 23);
            this.textBox1.TabIndex = 3;
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            // 
            // radio_usercode
            // 
            this.radio_usercode.AutoSize = true;
            this.radio_usercode.Location = new System.Drawing.Point(102, 55);
            this.radio_usercode.Name = "radio_usercode";
            this.radio_usercode.Size = new System.Drawing.Size(85, 18);
            this.radio_usercode.TabIndex = 2;
            this.radio_usercode.Text = "회원번호";
            this.radio_usercode.UseVisualStyleBackColor = true;
            // 
            // radio_username
            // 
            this.radio_username.AutoSize = true;
            this.radio_username.Checked = true;
            this.radio_username.Location = new System.Drawing.Point(102, 17);
            this.radio_username.Name = "radio_username";
            this.radio_username.Size = new System.Drawing.Size(70, 18);
            this.radio_username.TabIndex = 1;
            this.radio_username.TabStop = true;
            this.radio_username.Text = "회원명";
            this.radio_username.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "회원조회";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("굴림", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.Location = new System.Drawing.Point(8, 145);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(703, 38);
            this.label3.TabIndex = 18;
            this.label3.Text = "발급할 회원을 조회해주세요.";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("궁서체", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(171, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(413, 12);
            this.label2.TabIndex = 17;
            this.label2.Text = "※ 출력 예시화면으로 실제 출력과 다소 차이가 있을 수 있습니다.";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_exday
            // 
            this.label_exday.AutoSize = true;
            this.label_exday.Font = new System.Drawing.Font("궁서체", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_exday.Location = new System.Drawing.Point(519, 539);
            this.label_exday.Name = "label_exday";
            this.label_exday.Size = new System.Drawing.Size(19, 12);
            this.label_exday.TabIndex = 16;
            this.label_exday.Text = "10";
            this.label_exday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_excount
            // 
            this.label_excount.AutoSize = true;
            this.label_excount.Font = new System.Drawing.Font("궁서체", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_excount.Location = new System.Drawing.Point(476, 539);
            this.label_excount.Name = "label_excount";
            this.label_excount.Size = new System.Drawing.Size(19, 12);
            this.label_excount.TabIndex = 15;
            this.label_excount.Text = "10";
            this.label_excount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lentday
            // 
            this.label_lentday.AutoSize = true;
            this.label_lentday.Font = new System.Drawing.Font("궁서체", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_lentday.Location = new System.Drawing.Point(432, 539);
            this.label_lentday.Name = "label_lentday";
            this.label_lentday.Size = new System.Drawing.Size(19, 12);
            this.label_lentday.TabIndex = 14;
            this.label_lentday.Text = "10";
            this.label_lentday.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lent
            // 
            this.label_lent.AutoSize = true;
            this.label_lent.Font = new System.Drawing.Font("궁서체", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_lent.Location = new System.Drawing.Point(389, 539);
            this.label_lent.Name = "label_lent";
            this.label_lent.Size = new System.Drawing.Size(19, 12);
            this.label_lent.TabIndex = 13;
            this.label_lent.Text = "10";
            this.label_lent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_time3
            // 
            this.label_time3.AutoSize = true;
            this.label_time3.Font = new System.Drawing.Font("궁서체", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_time3.Location = new System.Drawing.Point(219, 559);
            this.label_time3.Name = "label_time3";
            this.label_time3.Size = new System.Drawing.Size(47, 12);
            this.label_time3.TabIndex = 12;
            this.label_time3.Text = "label4";
            this.label_time3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_time2
            // 
            this.label_time2.AutoSize = true;
            this.label_time2.Font = new System.Drawing.Font("궁서체", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_time2.Location = new System.Drawing.Point(219, 540);
            this.label_time2.Name = "label_time2";
            this.label_time2.Size = new System.Drawing.Size(47, 12);
            this.label_time2.TabIndex = 11;
            this.label_time2.Text = "label4";
            this.label_time2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_time1
            // 
            this.label_time1.AutoSize = true;
            this.label_time1.Font = new System.Drawing.Font("궁서체", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_time1.Location = new System.Drawing.Point(219, 522);
            this.label_time1.Name = "label_time1";
            this.label_time1.Size = new System.Drawing.Size(47, 12);
            this.label_time1.TabIndex = 10;
            this.label_time1.Text = "label4";
            this.label_time1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_homepage
            // 
            this.label_homepage.AutoSize = true;
            this.label_homepage.Font = new System.Drawing.Font("궁서체", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_homepage.Location = new System.Drawing.Point(230, 276);
            this.label_homepage.Name = "label_homepage";
            this.label_homepage.Size = new System.Drawing.Size(47, 12);
            this.label_homepage.TabIndex = 9;
            this.label_homepage.Text = "label4";
            this.label_homepage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_phone
            // 
            this.label_phone.AutoSize = true;
            this.label_phone.Font = new System.Drawing.Font("궁서체", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_phone.Location = new System.Drawing.Point(230, 259);
            this.label_phone.Name = "label_phone";
            this.label_phone.Size = new System.Drawing.Size(47, 12);
            this.label_phone.TabIndex = 8;
            this.label_phone.Text = "label3";
            this.label_phone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_address
            // 
            this.label_address.AutoSize = true;
            this.label_address.Font = new System.Drawing.Font("궁서체", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_address.Location = new System.Drawing.Point(230, 241);
            this.label_address.Name = "label_address";
            this.label_address.Size = new System.Drawing.Size(47, 12);
            this.label_address.TabIndex = 7;
            this.label_address.Text = "label3";
            this.label_address.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_library
            // 
            this.label_library.AutoSize = true;
            this.label_library.Font = new System.Drawing.Font("궁서체", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_library.Location = new System.Drawing.Point(230, 223);
            this.label_library.Name = "label_library";
            this.label_library.Size = new System.Drawing.Size(47, 12);
            this.label_library.TabIndex = 6;
            this.label_library.Text = "label3";
            this.label_library.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_count
            // 
            this.label_count.AutoSize = true;
            this.label_count.Font = new System.Drawing.Font("궁서체", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_count.Location = new System.Drawing.Point(230, 188);
            this.label_count.Name = "label_count";
            this.label_count.Size = new System.Drawing.Size(47, 12);
            this.label_count.TabIndex = 5;
            this.label_count.Text = "label3";
            this.label_count.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1_date2
            // 
            this.label1_date2.AutoSize = true;
            this.label1_date2.Font = new System.Drawing.Font("궁서체", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1_date2.Location = new System.Drawing.Point(230, 171);
            this.label1_date2.Name = "label1_date2";
            this.label1_date2.Size = new System.Drawing.Size(47, 12);
            this.label1_date2.TabIndex = 4;
            this.label1_date2.Text = "label3";
            this.label1_date2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_date1
            // 
            this.label_date1.AutoSize = true;
            this.label_date1.Font = new System.Drawing.Font("궁서체", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_date1.Location = new System.Drawing.Point(230, 152);
            this.label_date1.Name = "label_date1";
            this.label_date1.Size = new System.Drawing.Size(47, 12);
            this.label_date1.TabIndex = 3;
            this.label_date1.Text = "label2";
            this.label_date1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_code
            // 
            this.label_code.AutoSize = true;
            this.label_code.Font = new System.Drawing.Font("궁서체", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_code.Location = new System.Drawing.Point(230, 134);
            this.label_code.Name = "label_code";
            this.label_code.Size = new System.Drawing.Size(47, 12);
            this.label_code.TabIndex = 2;
            this.label_code.Text = "label2";
            this.label_code.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.Font = new System.Drawing.Font("궁서체", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_name.Location = new System.Drawing.Point(309, 95);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(55, 14);
            this.label_name.TabIndex = 1;
            this.label_name.Text = "label2";
            this.label_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(134, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(470, 614);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // BankBookIssue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(727, 716);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BankBookIssue";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "독서통장발급";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BankBookIssue_FormClosing);
            this.Load += new System.EventHandler(this.BankBookIssue_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Calls PR2.ClosePort whenever the form closes, whether or not anything was printed.
        /// </summary>
        private void BankBookIssue_FormClosing(object sender, FormClosingEventArgs e)
        {
            PR2.ClosePort();
        }

        /// <summary>
        /// Gives every Label in the preview panel a transparent background and reassigns its parent
        /// to Panel2.
        /// </summary>
        private void BankBookIssue_Load(object sender, EventArgs e)
        {
            foreach (Control c in splitContainer1.Panel2.Controls)
            {
                if (c.GetType() == typeof(Label))
                {    //컨트롤 목록중에서 Label 컨트롤만 추출합니다.
                    c.BackColor = Color.Transparent;    //Label 컨트롤의 배경색을 Transparent로 설정합니다.
                    c.Parent = splitContainer1.Panel2;
                }
            }
        }

        /// <summary>
        /// After a Yes confirmation, deletes the member's BANKBOOK_HISTORY rows and then their
        /// BANKBOOK_USER row, reporting each failure separately. LoadPageText then reloads the
        /// preview, so the count returns to 1 and date1 to today.
        /// </summary>
        private void btn_init_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("해당 회원의 통장 발급내역을 초기화하시겠습니까?\r\n※ 통장출력을 위한 대출반납 기록도 함께 삭제됩니다.", "통장발급 초기화", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            if (!SQLDB.DBOpen())
            {
                return;
            }
            DbCommand cmd = SQLDB.GetCmd();

            // The code is trimmed and uppercased, matching how btn_print_Click stored it through
            // label_code.
            cmd.CommandText = string.Format("DELETE FROM BANKBOOK_HISTORY WHERE USER_CODE='{0:G}'", label_code.Text.Trim().ToUpper().Replace("'", "''"));

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (DbException ex)
            {
                MessageBox.Show(ex.Message);
            }

            cmd.CommandText = string.Format("DELETE FROM BANKBOOK_USER WHERE USERCODE='{0:G}'", label_code.Text.Trim().ToUpper().Replace("'", "''"));

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (DbException ex)
            {
                MessageBox.Show(ex.Message);
            }

            MessageBox.Show("발급 정보가 초기화 되었습니다.");

            // Reloads from textBox2, which still holds the same member's code.
            LoadPageText();
        }

        private void btn_searchUser_Click(object sender, EventArgs e)
        {
            // Same search as pressing Enter in the name box.
            SearchUser(textBox1.Text.Replace(" ", "").ToUpper().Replace("'", "''"), 0);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Same search as pressing Enter in the code box.
            SearchUser(textBox2.Text.Replace(" ", "").ToUpper().Replace("'", "''"), 1);
        }

        /// <summary>
        /// Checks the code radio button when the code box gets focus.
        /// </summary>
        private void textBox2_Enter(object sender, EventArgs e)
        {
            radio_usercode.Checked = true;
        }

        /// <summary>
        /// Checks the name radio button when the name box gets focus.
        /// </summary>
        private void textBox1_Enter_1(object sender, EventArgs e)
        {
            radio_username.Checked = true;
        }

        /// <summary>
        /// Designer-created controls; the preview labels in splitContainer1.Panel2 are shown and
        /// hidden as a group by the search methods.
        /// </summary>
        private SplitContainer splitContainer1;
        private Button button1;
        private Button btn_searchUser;
        private Button btn_init;
        private Button btn_print;
        private TextBox textBox2;
        private TextBox textBox1;
        private RadioButton radio_usercode;
        private RadioButton radio_username;
        private Label label1;
        private PictureBox pictureBox1;
        private Label label_count;
        private Label label1_date2;
        private Label label_date1;
        private Label label_code;
        private Label label_name;
        private Label label_homepage;
        private Label label_phone;
        private Label label_address;
        private Label label_library;
        private Label label_exday;
        private Label label_excount;
        private Label label_lentday;
        private Label label_lent;
        private Label label_time3;
        private Label label_time2;
        private Label label_time1;
        private Label label2;
        private Label label3;
    }
}
