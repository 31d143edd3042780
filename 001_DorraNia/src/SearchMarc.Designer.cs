namespace DorraNia
{
    partial class SearchMarc
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.radio_normal = new System.Windows.Forms.RadioButton();
            this.combo_index = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label_keyword = new System.Windows.Forms.Label();
            this.txt_keyword = new System.Windows.Forms.TextBox();
            this.btn_search = new System.Windows.Forms.Button();
            this.date_start = new System.Windows.Forms.DateTimePicker();
            this.date_end = new System.Windows.Forms.DateTimePicker();
            this.label_date = new System.Windows.Forms.Label();
            this.combo_exCate = new System.Windows.Forms.ComboBox();
            this.radio_barcode = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_Barcode_Start = new System.Windows.Forms.TextBox();
            this.txt_Barcode_End = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_load = new System.Windows.Forms.Button();
            this.booklist = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenu_Book = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.전체선택ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.전체해제ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.선택체크ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.선택해제ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_AllCheck = new System.Windows.Forms.Button();
            this.SearchBackground = new System.ComponentModel.BackgroundWorker();
            this.bookloadBackground = new System.ComponentModel.BackgroundWorker();
            this.txt_sDate = new System.Windows.Forms.TextBox();
            this.txt_eDate = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.booklist)).BeginInit();
            this.contextMenu_Book.SuspendLayout();
            this.SuspendLayout();
            // 
            // radio_normal
            // 
            this.radio_normal.AutoSize = true;
            this.radio_normal.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.radio_normal.Location = new System.Drawing.Point(16, 17);
            this.radio_normal.Name = "radio_normal";
            this.radio_normal.Size = new System.Drawing.Size(75, 16);
            this.radio_normal.TabIndex = 0;
            this.radio_normal.TabStop = true;
            this.radio_normal.Text = "일반검색";
            this.radio_normal.UseVisualStyleBackColor = true;
            this.radio_normal.CheckedChanged += new System.EventHandler(this.radio_normal_CheckedChanged);
            // 
            // combo_index
            // 
            this.combo_index.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_index.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.combo_index.FormattingEnabled = true;
            this.combo_index.Items.AddRange(new object[] {
            "서명",
            "등록번호",
            "총서명",
            "저자",
            "저자기호",
            "ISBN",
            "출판사",
            "출판년도",
            "분류기호",
            "별치기호",
            "도서상태",
            "소장위치",
            "반입구분",
            "등록일"});
            this.combo_index.Location = new System.Drawing.Point(166, 15);
            this.combo_index.Name = "combo_index";
            this.combo_index.Size = new System.Drawing.Size(88, 23);
            this.combo_index.TabIndex = 1;
            this.combo_index.SelectedIndexChanged += new System.EventHandler(this.combo_index_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(98, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "검색기준";
            // 
            // label_keyword
            // 
            this.label_keyword.AutoSize = true;
            this.label_keyword.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_keyword.Location = new System.Drawing.Point(265, 19);
            this.label_keyword.Name = "label_keyword";
            this.label_keyword.Size = new System.Drawing.Size(44, 12);
            this.label_keyword.TabIndex = 4;
            this.label_keyword.Text = "검색어";
            // 
            // txt_keyword
            // 
            this.txt_keyword.Location = new System.Drawing.Point(328, 15);
            this.txt_keyword.Name = "txt_keyword";
            this.txt_keyword.Size = new System.Drawing.Size(382, 21);
            this.txt_keyword.TabIndex = 5;
            this.txt_keyword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_keyword_KeyDown);
            this.txt_keyword.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_keyword_KeyUp);
            // 
            // btn_search
            // 
            this.btn_search.Location = new System.Drawing.Point(749, 13);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(83, 25);
            this.btn_search.TabIndex = 6;
            this.btn_search.Text = "검색";
            this.btn_search.UseVisualStyleBackColor = true;
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // date_start
            // 
            this.date_start.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.date_start.Location = new System.Drawing.Point(329, 15);
            this.date_start.Name = "date_start";
            this.date_start.Size = new System.Drawing.Size(112, 21);
            this.date_start.TabIndex = 7;
            this.date_start.Visible = false;
            // 
            // date_end
            // 
            this.date_end.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.date_end.Location = new System.Drawing.Point(479, 15);
            this.date_end.Name = "date_end";
            this.date_end.Size = new System.Drawing.Size(112, 21);
            this.date_end.TabIndex = 8;
            this.date_end.Visible = false;
            // 
            // label_date
            // 
            this.label_date.AutoSize = true;
            this.label_date.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_date.Location = new System.Drawing.Point(452, 19);
            this.label_date.Name = "label_date";
            this.label_date.Size = new System.Drawing.Size(15, 12);
            this.label_date.TabIndex = 9;
            this.label_date.Text = "~";
            this.label_date.Visible = false;
            // 
            // combo_exCate
            // 
            this.combo_exCate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_exCate.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.combo_exCate.FormattingEnabled = true;
            this.combo_exCate.Location = new System.Drawing.Point(330, 15);
            this.combo_exCate.Name = "combo_exCate";
            this.combo_exCate.Size = new System.Drawing.Size(107, 23);
            this.combo_exCate.TabIndex = 10;
            this.combo_exCate.Visible = false;
            // 
            // radio_barcode
            // 
            this.radio_barcode.AutoSize = true;
            this.radio_barcode.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.radio_barcode.Location = new System.Drawing.Point(16, 51);
            this.radio_barcode.Name = "radio_barcode";
            this.radio_barcode.Size = new System.Drawing.Size(75, 16);
            this.radio_barcode.TabIndex = 11;
            this.radio_barcode.TabStop = true;
            this.radio_barcode.Text = "구간검색";
            this.radio_barcode.UseVisualStyleBackColor = true;
            this.radio_barcode.CheckedChanged += new System.EventHandler(this.radio_barcode_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.Location = new System.Drawing.Point(98, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 12);
            this.label3.TabIndex = 12;
            this.label3.Text = "시작등록번호";
            // 
            // txt_Barcode_Start
            // 
            this.txt_Barcode_Start.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_Barcode_Start.Location = new System.Drawing.Point(187, 49);
            this.txt_Barcode_Start.Name = "txt_Barcode_Start";
            this.txt_Barcode_Start.Size = new System.Drawing.Size(122, 21);
            this.txt_Barcode_Start.TabIndex = 13;
            this.txt_Barcode_Start.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Barcode_Start_KeyPress);
            // 
            // txt_Barcode_End
            // 
            this.txt_Barcode_End.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_Barcode_End.Location = new System.Drawing.Point(417, 49);
            this.txt_Barcode_End.Name = "txt_Barcode_End";
            this.txt_Barcode_End.Size = new System.Drawing.Size(122, 21);
            this.txt_Barcode_End.TabIndex = 15;
            this.txt_Barcode_End.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Barcode_End_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label4.Location = new System.Drawing.Point(328, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 12);
            this.label4.TabIndex = 14;
            this.label4.Text = "종료등록번호";
            // 
            // btn_exit
            // 
            this.btn_exit.Location = new System.Drawing.Point(749, 466);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(83, 25);
            this.btn_exit.TabIndex = 16;
            this.btn_exit.Text = "닫기";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_load
            // 
            this.btn_load.Location = new System.Drawing.Point(749, 55);
            this.btn_load.Name = "btn_load";
            this.btn_load.Size = new System.Drawing.Size(83, 25);
            this.btn_load.TabIndex = 17;
            this.btn_load.Text = "불러오기";
            this.btn_load.UseVisualStyleBackColor = true;
            this.btn_load.Click += new System.EventHandler(this.btn_load_Click);
            // 
            // booklist
            // 
            this.booklist.AllowUserToAddRows = false;
            this.booklist.AllowUserToDeleteRows = false;
            this.booklist.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.booklist.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.booklist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.booklist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column20,
            this.Column5,
            this.Column6,
            this.Column19,
            this.Column7,
            this.Column22,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column12,
            this.Column13,
            this.Column14,
            this.Column15,
            this.Column16,
            this.Column17,
            this.Column18,
            this.Column21});
            this.booklist.ContextMenuStrip = this.contextMenu_Book;
            this.booklist.Location = new System.Drawing.Point(12, 114);
            this.booklist.Name = "booklist";
            this.booklist.ReadOnly = true;
            this.booklist.RowHeadersVisible = false;
            this.booklist.RowTemplate.Height = 23;
            this.booklist.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.booklist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.booklist.Size = new System.Drawing.Size(820, 340);
            this.booklist.TabIndex = 3;
            this.booklist.TabStop = false;
            this.booklist.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.booklist_CellClick);
            this.booklist.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.booklist_CellDoubleClick);
            this.booklist.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.booklist_SortCompare);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "CHK";
            this.Column1.Frozen = true;
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 30;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "NO";
            this.Column2.HeaderText = "순번";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 60;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "BOOKCODE";
            this.Column3.HeaderText = "등록번호";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "UID";
            this.Column4.HeaderText = "UID";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Visible = false;
            // 
            // Column20
            // 
            this.Column20.DataPropertyName = "STATE";
            this.Column20.HeaderText = "도서상태";
            this.Column20.Name = "Column20";
            this.Column20.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "BOOKNAME";
            this.Column5.HeaderText = "서명";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "AUTHOR";
            this.Column6.HeaderText = "저자";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column19
            // 
            this.Column19.DataPropertyName = "SET_NAME";
            this.Column19.HeaderText = "총서명";
            this.Column19.Name = "Column19";
            this.Column19.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "PUBLISHER";
            this.Column7.HeaderText = "출판사";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // Column22
            // 
            this.Column22.DataPropertyName = "PUB_YEAR";
            this.Column22.HeaderText = "출판년도";
            this.Column22.Name = "Column22";
            this.Column22.ReadOnly = true;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "CATEGORY";
            this.Column8.HeaderText = "분류기호";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "AUTHOR_CODE";
            this.Column9.HeaderText = "저자기호";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "BOOKNUM";
            this.Column10.HeaderText = "권차";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "COPYNUM";
            this.Column11.HeaderText = "복본";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            // 
            // Column12
            // 
            this.Column12.DataPropertyName = "EX_CATE";
            this.Column12.HeaderText = "별치";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            // 
            // Column13
            // 
            this.Column13.DataPropertyName = "ISBN";
            this.Column13.HeaderText = "ISBN";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            // 
            // Column14
            // 
            this.Column14.DataPropertyName = "LOCATION";
            this.Column14.HeaderText = "소장위치";
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            // 
            // Column15
            // 
            this.Column15.DataPropertyName = "BOOKIN";
            this.Column15.HeaderText = "반입구분";
            this.Column15.Name = "Column15";
            this.Column15.ReadOnly = true;
            // 
            // Column16
            // 
            this.Column16.DataPropertyName = "REGDATE";
            this.Column16.HeaderText = "등록일";
            this.Column16.Name = "Column16";
            this.Column16.ReadOnly = true;
            // 
            // Column17
            // 
            this.Column17.DataPropertyName = "MODDATE";
            this.Column17.HeaderText = "수정일";
            this.Column17.Name = "Column17";
            this.Column17.ReadOnly = true;
            // 
            // Column18
            // 
            this.Column18.DataPropertyName = "MARC";
            this.Column18.HeaderText = "마크";
            this.Column18.Name = "Column18";
            this.Column18.ReadOnly = true;
            this.Column18.Visible = false;
            // 
            // Column21
            // 
            this.Column21.DataPropertyName = "SEQ";
            this.Column21.HeaderText = "SEQ";
            this.Column21.Name = "Column21";
            this.Column21.ReadOnly = true;
            this.Column21.Visible = false;
            // 
            // contextMenu_Book
            // 
            this.contextMenu_Book.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.전체선택ToolStripMenuItem,
            this.전체해제ToolStripMenuItem,
            this.toolStripSeparator1,
            this.선택체크ToolStripMenuItem,
            this.선택해제ToolStripMenuItem});
            this.contextMenu_Book.Name = "contextMenu_Book";
            this.contextMenu_Book.Size = new System.Drawing.Size(123, 98);
            // 
            // 전체선택ToolStripMenuItem
            // 
            this.전체선택ToolStripMenuItem.Name = "전체선택ToolStripMenuItem";
            this.전체선택ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.전체선택ToolStripMenuItem.Text = "전체선택";
            this.전체선택ToolStripMenuItem.Click += new System.EventHandler(this.전체선택ToolStripMenuItem_Click);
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
            // btn_AllCheck
            // 
            this.btn_AllCheck.Location = new System.Drawing.Point(16, 83);
            this.btn_AllCheck.Name = "btn_AllCheck";
            this.btn_AllCheck.Size = new System.Drawing.Size(83, 25);
            this.btn_AllCheck.TabIndex = 18;
            this.btn_AllCheck.Text = "전체선택";
            this.btn_AllCheck.UseVisualStyleBackColor = true;
            this.btn_AllCheck.Click += new System.EventHandler(this.btn_AllCheck_Click);
            // 
            // SearchBackground
            // 
            this.SearchBackground.DoWork += new System.ComponentModel.DoWorkEventHandler(this.SearchBackground_DoWork);
            // 
            // bookloadBackground
            // 
            this.bookloadBackground.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bookloadBackground_DoWork);
            this.bookloadBackground.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bookloadBackground_RunWorkerCompleted);
            // 
            // txt_sDate
            // 
            this.txt_sDate.Location = new System.Drawing.Point(328, 16);
            this.txt_sDate.Name = "txt_sDate";
            this.txt_sDate.Size = new System.Drawing.Size(107, 21);
            this.txt_sDate.TabIndex = 19;
            this.txt_sDate.Visible = false;
            // 
            // txt_eDate
            // 
            this.txt_eDate.Location = new System.Drawing.Point(483, 15);
            this.txt_eDate.Name = "txt_eDate";
            this.txt_eDate.Size = new System.Drawing.Size(107, 21);
            this.txt_eDate.TabIndex = 20;
            this.txt_eDate.Visible = false;
            // 
            // SearchMarc
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(844, 503);
            this.ControlBox = false;
            this.Controls.Add(this.txt_eDate);
            this.Controls.Add(this.txt_sDate);
            this.Controls.Add(this.btn_AllCheck);
            this.Controls.Add(this.btn_load);
            this.Controls.Add(this.btn_exit);
            this.Controls.Add(this.txt_Barcode_End);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_Barcode_Start);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.radio_barcode);
            this.Controls.Add(this.combo_exCate);
            this.Controls.Add(this.label_date);
            this.Controls.Add(this.date_end);
            this.Controls.Add(this.date_start);
            this.Controls.Add(this.btn_search);
            this.Controls.Add(this.txt_keyword);
            this.Controls.Add(this.label_keyword);
            this.Controls.Add(this.booklist);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.combo_index);
            this.Controls.Add(this.radio_normal);
            this.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SearchMarc";
            this.ShowInTaskbar = false;
            this.Text = "도서 불러오기";
            ((System.ComponentModel.ISupportInitialize)(this.booklist)).EndInit();
            this.contextMenu_Book.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton radio_normal;
        private System.Windows.Forms.ComboBox combo_index;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView booklist;
        private System.Windows.Forms.Label label_keyword;
        private System.Windows.Forms.TextBox txt_keyword;
        private System.Windows.Forms.Button btn_search;
        private System.Windows.Forms.DateTimePicker date_start;
        private System.Windows.Forms.DateTimePicker date_end;
        private System.Windows.Forms.Label label_date;
        private System.Windows.Forms.ComboBox combo_exCate;
        private System.Windows.Forms.RadioButton radio_barcode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_Barcode_Start;
        private System.Windows.Forms.TextBox txt_Barcode_End;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Button btn_load;
        private System.Windows.Forms.Button btn_AllCheck;
        private System.Windows.Forms.ContextMenuStrip contextMenu_Book;
        private System.Windows.Forms.ToolStripMenuItem 전체선택ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 전체해제ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 선택체크ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 선택해제ToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker SearchBackground;
        private System.ComponentModel.BackgroundWorker bookloadBackground;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column20;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column19;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column22;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column18;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column21;
        private System.Windows.Forms.TextBox txt_sDate;
        private System.Windows.Forms.TextBox txt_eDate;
    }
}
