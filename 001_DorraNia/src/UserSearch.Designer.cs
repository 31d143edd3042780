namespace DorraNia
{
    partial class UserSearch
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserSearch));
            this.label2 = new System.Windows.Forms.Label();
            this.combo_index = new System.Windows.Forms.ComboBox();
            this.txt_keyword = new System.Windows.Forms.TextBox();
            this.btn_search = new System.Windows.Forms.Button();
            this.combo_index2 = new System.Windows.Forms.ComboBox();
            this.btn_userload = new System.Windows.Forms.Button();
            this.btn_sel = new System.Windows.Forms.Button();
            this.userlist = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.contextMenu_UserList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.전체체크ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.전체해제ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.선택체크ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.선택해제ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu_UserList.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label2.Location = new System.Drawing.Point(12, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "검색구분";
            // 
            // combo_index
            // 
            this.combo_index.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_index.FormattingEnabled = true;
            this.combo_index.Items.AddRange(new object[] {
            "회원번호",
            "회원명",
            "회원등급",
            "회원상태",
            "주소",
            "전화번호",
            "이메일"});
            this.combo_index.Location = new System.Drawing.Point(88, 14);
            this.combo_index.Name = "combo_index";
            this.combo_index.Size = new System.Drawing.Size(116, 20);
            this.combo_index.TabIndex = 17;
            this.combo_index.SelectedIndexChanged += new System.EventHandler(this.combo_index_SelectedIndexChanged);
            // 
            // txt_keyword
            // 
            this.txt_keyword.Location = new System.Drawing.Point(221, 14);
            this.txt_keyword.Name = "txt_keyword";
            this.txt_keyword.Size = new System.Drawing.Size(232, 21);
            this.txt_keyword.TabIndex = 18;
            this.txt_keyword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_keyword_KeyDown);
            // 
            // btn_search
            // 
            this.btn_search.Location = new System.Drawing.Point(461, 12);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(80, 25);
            this.btn_search.TabIndex = 21;
            this.btn_search.Text = "검색";
            this.btn_search.UseVisualStyleBackColor = true;
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // combo_index2
            // 
            this.combo_index2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_index2.FormattingEnabled = true;
            this.combo_index2.Location = new System.Drawing.Point(221, 14);
            this.combo_index2.Name = "combo_index2";
            this.combo_index2.Size = new System.Drawing.Size(129, 20);
            this.combo_index2.TabIndex = 22;
            this.combo_index2.Visible = false;
            // 
            // btn_userload
            // 
            this.btn_userload.Location = new System.Drawing.Point(461, 55);
            this.btn_userload.Name = "btn_userload";
            this.btn_userload.Size = new System.Drawing.Size(80, 25);
            this.btn_userload.TabIndex = 23;
            this.btn_userload.Text = "불러오기";
            this.btn_userload.UseVisualStyleBackColor = true;
            this.btn_userload.Click += new System.EventHandler(this.btn_userload_Click);
            // 
            // btn_sel
            // 
            this.btn_sel.Location = new System.Drawing.Point(12, 55);
            this.btn_sel.Name = "btn_sel";
            this.btn_sel.Size = new System.Drawing.Size(80, 25);
            this.btn_sel.TabIndex = 25;
            this.btn_sel.Text = "전체선택";
            this.btn_sel.UseVisualStyleBackColor = true;
            this.btn_sel.Click += new System.EventHandler(this.btn_sel_Click);
            // 
            // userlist
            // 
            this.userlist.AutoArrange = false;
            this.userlist.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.userlist.CheckBoxes = true;
            this.userlist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader15,
            this.columnHeader13});
            this.userlist.Font = new System.Drawing.Font("굴림", 4F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.userlist.FullRowSelect = true;
            this.userlist.GridLines = true;
            this.userlist.Location = new System.Drawing.Point(3, 86);
            this.userlist.Name = "userlist";
            this.userlist.Size = new System.Drawing.Size(548, 463);
            this.userlist.TabIndex = 35;
            this.userlist.UseCompatibleStateImageBehavior = false;
            this.userlist.View = System.Windows.Forms.View.Details;
            this.userlist.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.userlist_ColumnClick);
            this.userlist.Click += new System.EventHandler(this.userlist_Click);
            this.userlist.MouseClick += new System.Windows.Forms.MouseEventHandler(this.userlist_MouseClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 20;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Tag = "Numeric";
            this.columnHeader2.Text = "순번";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "회원번호";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader3.Width = 80;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "회원명";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader4.Width = 80;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "회원등급";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader5.Width = 80;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "회원상태";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader6.Width = 80;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "전화번호";
            this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader7.Width = 80;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "주소";
            this.columnHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader8.Width = 80;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "이메일";
            this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader9.Width = 80;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "대출기간";
            this.columnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader10.Width = 80;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "최대대출권수";
            this.columnHeader11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader11.Width = 80;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "최대예약권수";
            this.columnHeader12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader12.Width = 80;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "대출정지일";
            this.columnHeader15.Width = 100;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "등록일";
            this.columnHeader13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader13.Width = 80;
            // 
            // contextMenu_UserList
            // 
            this.contextMenu_UserList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.전체체크ToolStripMenuItem,
            this.전체해제ToolStripMenuItem,
            this.toolStripSeparator1,
            this.선택체크ToolStripMenuItem,
            this.선택해제ToolStripMenuItem});
            this.contextMenu_UserList.Name = "contextMenu_UserList";
            this.contextMenu_UserList.Size = new System.Drawing.Size(123, 98);
            // 
            // 전체체크ToolStripMenuItem
            // 
            this.전체체크ToolStripMenuItem.Name = "전체체크ToolStripMenuItem";
            this.전체체크ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.전체체크ToolStripMenuItem.Text = "전체체크";
            this.전체체크ToolStripMenuItem.Click += new System.EventHandler(this.전체체크ToolStripMenuItem_Click);
            // 
            // 전체해제ToolStripMenuItem
            // 
            this.전체해제ToolStripMenuItem.Name = "전체해제ToolStripMenuItem";
            this.전체해제ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.전체해제ToolStripMenuItem.Text = "전체해제";
            this.전체해제ToolStripMenuItem.Click += new System.EventHandler(this.전체해제ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(119, 6);
            // 
            // 선택체크ToolStripMenuItem
            // 
            this.선택체크ToolStripMenuItem.Name = "선택체크ToolStripMenuItem";
            this.선택체크ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.선택체크ToolStripMenuItem.Text = "선택체크";
            this.선택체크ToolStripMenuItem.Click += new System.EventHandler(this.선택체크ToolStripMenuItem_Click);
            // 
            // 선택해제ToolStripMenuItem
            // 
            this.선택해제ToolStripMenuItem.Name = "선택해제ToolStripMenuItem";
            this.선택해제ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.선택해제ToolStripMenuItem.Text = "선택해제";
            this.선택해제ToolStripMenuItem.Click += new System.EventHandler(this.선택해제ToolStripMenuItem_Click);
            // 
            // UserSearch
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(553, 551);
            this.Controls.Add(this.userlist);
            this.Controls.Add(this.btn_sel);
            this.Controls.Add(this.btn_userload);
            this.Controls.Add(this.combo_index2);
            this.Controls.Add(this.btn_search);
            this.Controls.Add(this.txt_keyword);
            this.Controls.Add(this.combo_index);
            this.Controls.Add(this.label2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserSearch";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "회원검색";
            this.TopMost = true;
            this.SizeChanged += new System.EventHandler(this.UserSearch_SizeChanged);
            this.contextMenu_UserList.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox combo_index;
        private System.Windows.Forms.TextBox txt_keyword;
        private System.Windows.Forms.Button btn_search;
        private System.Windows.Forms.ComboBox combo_index2;
        private System.Windows.Forms.Button btn_userload;
        private System.Windows.Forms.Button btn_sel;
        private System.Windows.Forms.ListView userlist;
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
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ContextMenuStrip contextMenu_UserList;
        private System.Windows.Forms.ToolStripMenuItem 전체체크ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 전체해제ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 선택체크ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 선택해제ToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader columnHeader15;
    }
}
