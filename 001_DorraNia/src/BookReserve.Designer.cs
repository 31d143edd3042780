namespace DorraNia
{
    partial class BookReserve
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BookReserve));
            this.bookpanel = new System.Windows.Forms.Panel();
            this.booklist = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.label2 = new System.Windows.Forms.Label();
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
            this.controlpanel = new System.Windows.Forms.Panel();
            this.picture_repair = new System.Windows.Forms.PictureBox();
            this.picture_board = new System.Windows.Forms.PictureBox();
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
            this.picture_remote = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_RFID_Book = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txt_claim = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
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
            this.txt_bookName = new System.Windows.Forms.TextBox();
            this.txt_returnDate = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_lentDate = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_bookcode = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btn_reserve = new System.Windows.Forms.Button();
            this.btn_bookSearch = new System.Windows.Forms.Button();
            this.btn_cancle = new System.Windows.Forms.Button();
            this.picture_shop = new System.Windows.Forms.PictureBox();
            this.bookpanel.SuspendLayout();
            this.userpanel.SuspendLayout();
            this.controlpanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture_repair)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_board)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture_remote)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture_shop)).BeginInit();
            this.SuspendLayout();
            // 
            // bookpanel
            // 
            this.bookpanel.BackColor = System.Drawing.Color.LightSteelBlue;
            this.bookpanel.Controls.Add(this.booklist);
            this.bookpanel.Controls.Add(this.label2);
            this.bookpanel.Location = new System.Drawing.Point(3, 179);
            this.bookpanel.Name = "bookpanel";
            this.bookpanel.Size = new System.Drawing.Size(479, 285);
            this.bookpanel.TabIndex = 7;
            // 
            // booklist
            // 
            this.booklist.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.booklist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader13,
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
            // columnHeader13
            // 
            this.columnHeader13.Text = "대출자";
            this.columnHeader13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
            // userpanel
            // 
            this.userpanel.BackColor = System.Drawing.Color.LightSteelBlue;
            this.userpanel.Controls.Add(this.userlist);
            this.userpanel.Controls.Add(this.label1);
            this.userpanel.Location = new System.Drawing.Point(3, 4);
            this.userpanel.Name = "userpanel";
            this.userpanel.Size = new System.Drawing.Size(479, 167);
            this.userpanel.TabIndex = 6;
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
            this.userlist.TabIndex = 2;
            this.userlist.UseCompatibleStateImageBehavior = false;
            this.userlist.View = System.Windows.Forms.View.Details;
            this.userlist.Click += new System.EventHandler(this.userlist_Click_1);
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
            // controlpanel
            // 
            this.controlpanel.BackColor = System.Drawing.Color.LightSteelBlue;
            this.controlpanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.controlpanel.Controls.Add(this.picture_repair);
            this.controlpanel.Controls.Add(this.picture_board);
            this.controlpanel.Controls.Add(this.groupBox1);
            this.controlpanel.Controls.Add(this.picture_remote);
            this.controlpanel.Controls.Add(this.groupBox2);
            this.controlpanel.Controls.Add(this.picture_shop);
            this.controlpanel.Location = new System.Drawing.Point(488, 5);
            this.controlpanel.Name = "controlpanel";
            this.controlpanel.Size = new System.Drawing.Size(511, 517);
            this.controlpanel.TabIndex = 8;
            // 
            // picture_repair
            // 
            this.picture_repair.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picture_repair.BackgroundImage")));
            this.picture_repair.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture_repair.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picture_repair.Location = new System.Drawing.Point(10, 445);
            this.picture_repair.Name = "picture_repair";
            this.picture_repair.Size = new System.Drawing.Size(120, 60);
            this.picture_repair.TabIndex = 71;
            this.picture_repair.TabStop = false;
            this.picture_repair.Click += new System.EventHandler(this.picture_repair_Click);
            // 
            // picture_board
            // 
            this.picture_board.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picture_board.BackgroundImage")));
            this.picture_board.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture_board.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picture_board.Location = new System.Drawing.Point(379, 445);
            this.picture_board.Name = "picture_board";
            this.picture_board.Size = new System.Drawing.Size(120, 60);
            this.picture_board.TabIndex = 19;
            this.picture_board.TabStop = false;
            this.picture_board.Click += new System.EventHandler(this.picture_board_Click);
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
            this.groupBox1.Location = new System.Drawing.Point(10, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(490, 158);
            this.groupBox1.TabIndex = 36;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "회원정보";
            // 
            // txt_address
            // 
            this.txt_address.Location = new System.Drawing.Point(83, 63);
            this.txt_address.Name = "txt_address";
            this.txt_address.ReadOnly = true;
            this.txt_address.Size = new System.Drawing.Size(401, 22);
            this.txt_address.TabIndex = 61;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label18.Location = new System.Drawing.Point(14, 68);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(35, 13);
            this.label18.TabIndex = 60;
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
            this.btn_RFID_User.TabIndex = 15;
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
            this.txt_userstate.Location = new System.Drawing.Point(410, 37);
            this.txt_userstate.Name = "txt_userstate";
            this.txt_userstate.ReadOnly = true;
            this.txt_userstate.Size = new System.Drawing.Size(74, 22);
            this.txt_userstate.TabIndex = 11;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label8.Location = new System.Drawing.Point(341, 42);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "회원상태";
            // 
            // txt_userlevel
            // 
            this.txt_userlevel.Location = new System.Drawing.Point(246, 37);
            this.txt_userlevel.Name = "txt_userlevel";
            this.txt_userlevel.ReadOnly = true;
            this.txt_userlevel.Size = new System.Drawing.Size(89, 22);
            this.txt_userlevel.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label7.Location = new System.Drawing.Point(177, 42);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "회원등급";
            // 
            // txt_lentmax
            // 
            this.txt_lentmax.Location = new System.Drawing.Point(114, 37);
            this.txt_lentmax.Name = "txt_lentmax";
            this.txt_lentmax.ReadOnly = true;
            this.txt_lentmax.Size = new System.Drawing.Size(57, 22);
            this.txt_lentmax.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label6.Location = new System.Drawing.Point(13, 42);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(98, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "예약/가능권수";
            // 
            // txt_phone
            // 
            this.txt_phone.Location = new System.Drawing.Point(393, 12);
            this.txt_phone.Name = "txt_phone";
            this.txt_phone.ReadOnly = true;
            this.txt_phone.Size = new System.Drawing.Size(91, 22);
            this.txt_phone.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label5.Location = new System.Drawing.Point(324, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "전화번호";
            // 
            // txt_username
            // 
            this.txt_username.Location = new System.Drawing.Point(233, 12);
            this.txt_username.Name = "txt_username";
            this.txt_username.Size = new System.Drawing.Size(84, 22);
            this.txt_username.TabIndex = 3;
            this.txt_username.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_username_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label4.Location = new System.Drawing.Point(177, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "회원명";
            // 
            // txt_usercode
            // 
            this.txt_usercode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_usercode.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.txt_usercode.Location = new System.Drawing.Point(83, 12);
            this.txt_usercode.Name = "txt_usercode";
            this.txt_usercode.Size = new System.Drawing.Size(88, 22);
            this.txt_usercode.TabIndex = 1;
            this.txt_usercode.Click += new System.EventHandler(this.txt_usercode_Click);
            this.txt_usercode.Enter += new System.EventHandler(this.txt_usercode_Enter);
            this.txt_usercode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_usercode_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label3.Location = new System.Drawing.Point(13, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "회원번호";
            // 
            // picture_remote
            // 
            this.picture_remote.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picture_remote.BackgroundImage")));
            this.picture_remote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture_remote.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picture_remote.Location = new System.Drawing.Point(256, 445);
            this.picture_remote.Name = "picture_remote";
            this.picture_remote.Size = new System.Drawing.Size(120, 60);
            this.picture_remote.TabIndex = 18;
            this.picture_remote.TabStop = false;
            this.picture_remote.Click += new System.EventHandler(this.picture_remote_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btn_RFID_Book);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.txt_claim);
            this.groupBox2.Controls.Add(this.label21);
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
            this.groupBox2.Controls.Add(this.txt_bookName);
            this.groupBox2.Controls.Add(this.txt_returnDate);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.txt_lentDate);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.txt_bookcode);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.btn_reserve);
            this.groupBox2.Controls.Add(this.btn_bookSearch);
            this.groupBox2.Controls.Add(this.btn_cancle);
            this.groupBox2.Location = new System.Drawing.Point(11, 179);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(490, 235);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "예약자료정보";
            // 
            // btn_RFID_Book
            // 
            this.btn_RFID_Book.BackColor = System.Drawing.Color.Lime;
            this.btn_RFID_Book.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_RFID_Book.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_RFID_Book.Location = new System.Drawing.Point(362, 204);
            this.btn_RFID_Book.Name = "btn_RFID_Book";
            this.btn_RFID_Book.Size = new System.Drawing.Size(115, 25);
            this.btn_RFID_Book.TabIndex = 55;
            this.btn_RFID_Book.Text = "RFID 수동예약";
            this.btn_RFID_Book.UseVisualStyleBackColor = false;
            this.btn_RFID_Book.Click += new System.EventHandler(this.btn_RFID_Book_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label16.Location = new System.Drawing.Point(9, 100);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(35, 13);
            this.label16.TabIndex = 54;
            this.label16.Text = "저자";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label13.Location = new System.Drawing.Point(9, 65);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(35, 13);
            this.label13.TabIndex = 53;
            this.label13.Text = "서명";
            // 
            // txt_claim
            // 
            this.txt_claim.Location = new System.Drawing.Point(298, 164);
            this.txt_claim.Name = "txt_claim";
            this.txt_claim.ReadOnly = true;
            this.txt_claim.Size = new System.Drawing.Size(181, 22);
            this.txt_claim.TabIndex = 52;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label21.Location = new System.Drawing.Point(232, 169);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(63, 13);
            this.label21.TabIndex = 51;
            this.label21.Text = "청구기호";
            // 
            // txt_attach
            // 
            this.txt_attach.Location = new System.Drawing.Point(78, 166);
            this.txt_attach.Name = "txt_attach";
            this.txt_attach.ReadOnly = true;
            this.txt_attach.Size = new System.Drawing.Size(143, 22);
            this.txt_attach.TabIndex = 50;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label20.Location = new System.Drawing.Point(9, 171);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(63, 13);
            this.label20.TabIndex = 49;
            this.label20.Text = "딸림자료";
            // 
            // txt_category
            // 
            this.txt_category.Location = new System.Drawing.Point(228, 129);
            this.txt_category.Name = "txt_category";
            this.txt_category.ReadOnly = true;
            this.txt_category.Size = new System.Drawing.Size(90, 22);
            this.txt_category.TabIndex = 48;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label17.Location = new System.Drawing.Point(166, 134);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(63, 13);
            this.label17.TabIndex = 47;
            this.label17.Text = "도서분류";
            // 
            // txt_publish
            // 
            this.txt_publish.Location = new System.Drawing.Point(78, 129);
            this.txt_publish.Name = "txt_publish";
            this.txt_publish.ReadOnly = true;
            this.txt_publish.Size = new System.Drawing.Size(86, 22);
            this.txt_publish.TabIndex = 46;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label19.Location = new System.Drawing.Point(9, 134);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(49, 13);
            this.label19.TabIndex = 45;
            this.label19.Text = "출판사";
            // 
            // txt_bookState
            // 
            this.txt_bookState.Location = new System.Drawing.Point(389, 95);
            this.txt_bookState.Name = "txt_bookState";
            this.txt_bookState.ReadOnly = true;
            this.txt_bookState.Size = new System.Drawing.Size(90, 22);
            this.txt_bookState.TabIndex = 44;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label14.Location = new System.Drawing.Point(327, 100);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(63, 13);
            this.label14.TabIndex = 43;
            this.label14.Text = "대출상태";
            // 
            // txt_location
            // 
            this.txt_location.Location = new System.Drawing.Point(228, 95);
            this.txt_location.Name = "txt_location";
            this.txt_location.ReadOnly = true;
            this.txt_location.Size = new System.Drawing.Size(84, 22);
            this.txt_location.TabIndex = 42;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label15.Location = new System.Drawing.Point(165, 100);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(63, 13);
            this.label15.TabIndex = 41;
            this.label15.Text = "소장위치";
            // 
            // txt_author
            // 
            this.txt_author.Location = new System.Drawing.Point(78, 95);
            this.txt_author.Name = "txt_author";
            this.txt_author.ReadOnly = true;
            this.txt_author.Size = new System.Drawing.Size(86, 22);
            this.txt_author.TabIndex = 40;
            // 
            // txt_bookName
            // 
            this.txt_bookName.Location = new System.Drawing.Point(78, 60);
            this.txt_bookName.Name = "txt_bookName";
            this.txt_bookName.Size = new System.Drawing.Size(401, 22);
            this.txt_bookName.TabIndex = 39;
            this.txt_bookName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_bookName_KeyDown);
            // 
            // txt_returnDate
            // 
            this.txt_returnDate.Location = new System.Drawing.Point(391, 22);
            this.txt_returnDate.Name = "txt_returnDate";
            this.txt_returnDate.ReadOnly = true;
            this.txt_returnDate.Size = new System.Drawing.Size(88, 22);
            this.txt_returnDate.TabIndex = 38;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label10.Location = new System.Drawing.Point(315, 27);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(77, 13);
            this.label10.TabIndex = 37;
            this.label10.Text = "반납예정일";
            // 
            // txt_lentDate
            // 
            this.txt_lentDate.Location = new System.Drawing.Point(228, 22);
            this.txt_lentDate.Name = "txt_lentDate";
            this.txt_lentDate.ReadOnly = true;
            this.txt_lentDate.Size = new System.Drawing.Size(84, 22);
            this.txt_lentDate.TabIndex = 36;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label11.Location = new System.Drawing.Point(172, 27);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(49, 13);
            this.label11.TabIndex = 35;
            this.label11.Text = "대출일";
            // 
            // txt_bookcode
            // 
            this.txt_bookcode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_bookcode.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.txt_bookcode.Location = new System.Drawing.Point(78, 22);
            this.txt_bookcode.Name = "txt_bookcode";
            this.txt_bookcode.Size = new System.Drawing.Size(88, 22);
            this.txt_bookcode.TabIndex = 34;
            this.txt_bookcode.Click += new System.EventHandler(this.txt_bookcode_Click);
            this.txt_bookcode.Enter += new System.EventHandler(this.txt_bookcode_Enter);
            this.txt_bookcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_bookcode_KeyDown);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label12.Location = new System.Drawing.Point(9, 27);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(63, 13);
            this.label12.TabIndex = 33;
            this.label12.Text = "등록번호";
            // 
            // btn_reserve
            // 
            this.btn_reserve.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_reserve.Location = new System.Drawing.Point(247, 204);
            this.btn_reserve.Name = "btn_reserve";
            this.btn_reserve.Size = new System.Drawing.Size(98, 25);
            this.btn_reserve.TabIndex = 30;
            this.btn_reserve.Text = "예약";
            this.btn_reserve.UseVisualStyleBackColor = true;
            this.btn_reserve.Click += new System.EventHandler(this.btn_reserve_Click);
            // 
            // btn_bookSearch
            // 
            this.btn_bookSearch.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_bookSearch.Location = new System.Drawing.Point(132, 204);
            this.btn_bookSearch.Name = "btn_bookSearch";
            this.btn_bookSearch.Size = new System.Drawing.Size(98, 25);
            this.btn_bookSearch.TabIndex = 29;
            this.btn_bookSearch.Text = "도서검색";
            this.btn_bookSearch.UseVisualStyleBackColor = true;
            this.btn_bookSearch.Click += new System.EventHandler(this.btn_bookSearch_Click);
            // 
            // btn_cancle
            // 
            this.btn_cancle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_cancle.Location = new System.Drawing.Point(17, 204);
            this.btn_cancle.Name = "btn_cancle";
            this.btn_cancle.Size = new System.Drawing.Size(98, 25);
            this.btn_cancle.TabIndex = 28;
            this.btn_cancle.Text = "예약취소";
            this.btn_cancle.UseVisualStyleBackColor = true;
            this.btn_cancle.Click += new System.EventHandler(this.btn_cancle_Click);
            // 
            // picture_shop
            // 
            this.picture_shop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picture_shop.BackgroundImage")));
            this.picture_shop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture_shop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picture_shop.Location = new System.Drawing.Point(133, 445);
            this.picture_shop.Name = "picture_shop";
            this.picture_shop.Size = new System.Drawing.Size(120, 60);
            this.picture_shop.TabIndex = 17;
            this.picture_shop.TabStop = false;
            this.picture_shop.Click += new System.EventHandler(this.picture_shop_Click);
            // 
            // BookReserve
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(1004, 537);
            this.Controls.Add(this.controlpanel);
            this.Controls.Add(this.bookpanel);
            this.Controls.Add(this.userpanel);
            this.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "BookReserve";
            this.Text = "[예약]";
            this.Activated += new System.EventHandler(this.BookReserve_Activated);
            this.Deactivate += new System.EventHandler(this.BookReserve_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BookReserve_FormClosing);
            this.Load += new System.EventHandler(this.BookReserve_Load);
            this.SizeChanged += new System.EventHandler(this.BookReserve_SizeChanged);
            this.VisibleChanged += new System.EventHandler(this.BookReserve_VisibleChanged);
            this.bookpanel.ResumeLayout(false);
            this.bookpanel.PerformLayout();
            this.userpanel.ResumeLayout(false);
            this.userpanel.PerformLayout();
            this.controlpanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picture_repair)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_board)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture_remote)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture_shop)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel bookpanel;
        private System.Windows.Forms.ListView booklist;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel userpanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel controlpanel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_userSearch;
        private System.Windows.Forms.TextBox txt_memo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txt_userstate;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_userlevel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_lentmax;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_phone;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_username;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_usercode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txt_claim;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txt_attach;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txt_category;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txt_publish;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txt_bookState;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txt_location;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txt_author;
        private System.Windows.Forms.TextBox txt_bookName;
        private System.Windows.Forms.TextBox txt_returnDate;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txt_lentDate;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txt_bookcode;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btn_reserve;
        private System.Windows.Forms.Button btn_bookSearch;
        private System.Windows.Forms.Button btn_cancle;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ListView userlist;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Button btn_RFID_User;
        private System.Windows.Forms.Button btn_RFID_Book;
        private System.Windows.Forms.PictureBox picture_board;
        private System.Windows.Forms.PictureBox picture_remote;
        private System.Windows.Forms.PictureBox picture_shop;
        private System.Windows.Forms.TextBox txt_address;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.PictureBox picture_repair;
    }
}
