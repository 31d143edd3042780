namespace DorraNia
{
    partial class SearchBooks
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchBooks));
            this.btn_sel = new System.Windows.Forms.Button();
            this.btn_userload = new System.Windows.Forms.Button();
            this.combo_index2 = new System.Windows.Forms.ComboBox();
            this.btn_search = new System.Windows.Forms.Button();
            this.txt_keyword = new System.Windows.Forms.TextBox();
            this.combo_index = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.booklist = new System.Windows.Forms.ListView();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.Numeric = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // btn_sel
            // 
            this.btn_sel.Location = new System.Drawing.Point(12, 54);
            this.btn_sel.Name = "btn_sel";
            this.btn_sel.Size = new System.Drawing.Size(80, 25);
            this.btn_sel.TabIndex = 33;
            this.btn_sel.Text = "전체선택";
            this.btn_sel.UseVisualStyleBackColor = true;
            this.btn_sel.Click += new System.EventHandler(this.btn_sel_Click);
            // 
            // btn_userload
            // 
            this.btn_userload.Location = new System.Drawing.Point(461, 54);
            this.btn_userload.Name = "btn_userload";
            this.btn_userload.Size = new System.Drawing.Size(80, 25);
            this.btn_userload.TabIndex = 31;
            this.btn_userload.Text = "불러오기";
            this.btn_userload.UseVisualStyleBackColor = true;
            this.btn_userload.Click += new System.EventHandler(this.btn_userload_Click);
            // 
            // combo_index2
            // 
            this.combo_index2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_index2.FormattingEnabled = true;
            this.combo_index2.Location = new System.Drawing.Point(221, 13);
            this.combo_index2.Name = "combo_index2";
            this.combo_index2.Size = new System.Drawing.Size(129, 20);
            this.combo_index2.TabIndex = 30;
            this.combo_index2.Visible = false;
            // 
            // btn_search
            // 
            this.btn_search.Location = new System.Drawing.Point(461, 11);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(80, 25);
            this.btn_search.TabIndex = 29;
            this.btn_search.Text = "검색";
            this.btn_search.UseVisualStyleBackColor = true;
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // txt_keyword
            // 
            this.txt_keyword.Location = new System.Drawing.Point(221, 13);
            this.txt_keyword.Name = "txt_keyword";
            this.txt_keyword.Size = new System.Drawing.Size(232, 21);
            this.txt_keyword.TabIndex = 28;
            this.txt_keyword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_keyword_KeyDown);
            this.txt_keyword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_keyword_KeyPress);
            // 
            // combo_index
            // 
            this.combo_index.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_index.FormattingEnabled = true;
            this.combo_index.Items.AddRange(new object[] {
            "등록번호",
            "서명",
            "총서명",
            "저자",
            "출판사",
            "출판년도",
            "도서분류",
            "별치기호",
            "도서상태",
            "반입구분",
            "소장위치"});
            this.combo_index.Location = new System.Drawing.Point(88, 13);
            this.combo_index.Name = "combo_index";
            this.combo_index.Size = new System.Drawing.Size(116, 20);
            this.combo_index.TabIndex = 27;
            this.combo_index.SelectedIndexChanged += new System.EventHandler(this.combo_index_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.label2.Location = new System.Drawing.Point(12, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 26;
            this.label2.Text = "검색구분";
            // 
            // booklist
            // 
            this.booklist.AutoArrange = false;
            this.booklist.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.booklist.CheckBoxes = true;
            this.booklist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader14,
            this.Numeric,
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader21,
            this.columnHeader22,
            this.columnHeader23,
            this.columnHeader2,
            this.columnHeader24,
            this.columnHeader25,
            this.columnHeader1});
            this.booklist.Font = new System.Drawing.Font("굴림", 4F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
            this.booklist.FullRowSelect = true;
            this.booklist.GridLines = true;
            this.booklist.HideSelection = false;
            this.booklist.Location = new System.Drawing.Point(3, 85);
            this.booklist.Name = "booklist";
            this.booklist.Size = new System.Drawing.Size(548, 463);
            this.booklist.TabIndex = 35;
            this.booklist.UseCompatibleStateImageBehavior = false;
            this.booklist.View = System.Windows.Forms.View.Details;
            this.booklist.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.booklist_ColumnClick);
            this.booklist.Click += new System.EventHandler(this.booklist_Click);
            this.booklist.DoubleClick += new System.EventHandler(this.booklist_DoubleClick);
            this.booklist.MouseClick += new System.Windows.Forms.MouseEventHandler(this.booklist_MouseClick);
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "";
            this.columnHeader14.Width = 20;
            // 
            // Numeric
            // 
            this.Numeric.Tag = "Numeric";
            this.Numeric.Text = "순번";
            this.Numeric.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "도서상태";
            this.columnHeader16.Width = 80;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "등록번호";
            this.columnHeader17.Width = 80;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "도서명";
            this.columnHeader18.Width = 80;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "저자";
            this.columnHeader19.Width = 80;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "청구기호";
            this.columnHeader20.Width = 80;
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "대출일자";
            this.columnHeader21.Width = 80;
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "반납일자";
            this.columnHeader22.Width = 80;
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "대출자";
            this.columnHeader23.Width = 80;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "예약자";
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "소장위치";
            this.columnHeader24.Width = 80;
            // 
            // columnHeader25
            // 
            this.columnHeader25.Text = "반입구분";
            this.columnHeader25.Width = 80;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "등록일";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "출판사";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "출판년도";
            // 
            // SearchBooks
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(553, 551);
            this.Controls.Add(this.booklist);
            this.Controls.Add(this.btn_sel);
            this.Controls.Add(this.btn_userload);
            this.Controls.Add(this.combo_index2);
            this.Controls.Add(this.btn_search);
            this.Controls.Add(this.txt_keyword);
            this.Controls.Add(this.combo_index);
            this.Controls.Add(this.label2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SearchBooks";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "도서검색";
            this.LocationChanged += new System.EventHandler(this.SearchBooks_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.SearchBooks_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btn_sel;
        private System.Windows.Forms.Button btn_userload;
        private System.Windows.Forms.ComboBox combo_index2;
        private System.Windows.Forms.Button btn_search;
        private System.Windows.Forms.TextBox txt_keyword;
        private System.Windows.Forms.ComboBox combo_index;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListView booklist;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader Numeric;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader22;
        private System.Windows.Forms.ColumnHeader columnHeader23;
        private System.Windows.Forms.ColumnHeader columnHeader24;
        private System.Windows.Forms.ColumnHeader columnHeader25;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
    }
}
