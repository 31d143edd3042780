namespace DorraNia.STATS
{
    partial class Lent_ReturnStats
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.combo_period = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radio_Lent = new System.Windows.Forms.RadioButton();
            this.radio_delay = new System.Windows.Forms.RadioButton();
            this.combo_lent = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.combo_index = new System.Windows.Forms.ComboBox();
            this.combo_index2 = new System.Windows.Forms.ComboBox();
            this.txt_keyword = new System.Windows.Forms.TextBox();
            this.btn_search = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radio_summary = new System.Windows.Forms.RadioButton();
            this.radio_detail = new System.Windows.Forms.RadioButton();
            this.combo_view = new System.Windows.Forms.ComboBox();
            this.btn_stats = new System.Windows.Forms.Button();
            this.btn_save = new System.Windows.Forms.Button();
            this.btn_print = new System.Windows.Forms.Button();
            this.totallist = new System.Windows.Forms.DataGridView();
            this.totallist_Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totallist_Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totallist_Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totallist_Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totallist_Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totallist_Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totallist_Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totallist_Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totallist_Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totallist_Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totallist_Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totallist_Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totallist_Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.monthlist = new System.Windows.Forms.DataGridView();
            this.monthlist_Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.monthlist_Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.monthlist_Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.monthlist_Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.monthlist_Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.monthlist_Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.monthlist_Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.monthlist_Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.monthlist_Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.monthlist_Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.monthlist_Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.monthlist_Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.monthlist_Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.monthlist_Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bookTotallist = new System.Windows.Forms.DataGridView();
            this.bookTotallist_Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bookTotallist_Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bookTotallist_Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bookTotallist_Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bookTotallist_Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bookMonthlist = new System.Windows.Forms.DataGridView();
            this.bookMonthlist_Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bookMonthlist_Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bookMonthlist_Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bookMonthlist_Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bookMonthlist_Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bookDatelist = new System.Windows.Forms.DataGridView();
            this.bookDatelist_Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bookDatelist_Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bookDatelist_Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bookDatelist_Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bookDatelist_Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bookDatelist_Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userTotallist = new System.Windows.Forms.DataGridView();
            this.userTotallist_Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userTotallist_Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userTotallist_Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userTotallist_Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userTotallist_Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userMonthlist = new System.Windows.Forms.DataGridView();
            this.userMonthlist_Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userMonthlist_Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userMonthlist_Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userMonthlist_Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userMonthlist_Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userDatelist = new System.Windows.Forms.DataGridView();
            this.userDatelist_Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userDatelist_Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userDatelist_Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userDatelist_Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userDatelist_Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userDatelist_Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detaillist = new System.Windows.Forms.DataGridView();
            this.detaillist_Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detaillist_Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detaillist_Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detaillist_Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detaillist_Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detaillist_Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detaillist_Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detaillist_Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numbercnt_Grid = new System.Windows.Forms.DataGridView();
            this.numbercnt_Grid_Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numbercnt_Grid_Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.totallist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthlist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bookTotallist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bookMonthlist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bookDatelist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userTotallist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userMonthlist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userDatelist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detaillist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numbercnt_Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(14, 19);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "조회기간";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(92, 15);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(140, 23);
            this.dateTimePicker1.TabIndex = 1;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(262, 15);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(140, 23);
            this.dateTimePicker2.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.Location = new System.Drawing.Point(240, 19);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "~";
            // 
            // combo_period
            // 
            this.combo_period.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_period.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.combo_period.FormattingEnabled = true;
            this.combo_period.Items.AddRange(new object[] {
            "기간별",
            "월별",
            "일별"});
            this.combo_period.Location = new System.Drawing.Point(420, 15);
            this.combo_period.Name = "combo_period";
            this.combo_period.Size = new System.Drawing.Size(90, 21);
            this.combo_period.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radio_Lent);
            this.panel1.Controls.Add(this.radio_delay);
            this.panel1.Location = new System.Drawing.Point(526, 11);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(190, 30);
            this.panel1.TabIndex = 5;
            // 
            // radio_Lent
            // 
            this.radio_Lent.AutoSize = true;
            this.radio_Lent.Checked = true;
            this.radio_Lent.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.radio_Lent.Location = new System.Drawing.Point(3, 6);
            this.radio_Lent.Name = "radio_Lent";
            this.radio_Lent.TabIndex = 0;
            this.radio_Lent.TabStop = true;
            this.radio_Lent.Text = "대출/반납";
            this.radio_Lent.UseVisualStyleBackColor = true;
            // 
            // radio_delay
            // 
            this.radio_delay.AutoSize = true;
            this.radio_delay.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.radio_delay.Location = new System.Drawing.Point(110, 6);
            this.radio_delay.Name = "radio_delay";
            this.radio_delay.TabIndex = 1;
            this.radio_delay.Text = "연체";
            this.radio_delay.UseVisualStyleBackColor = true;
            // 
            // combo_lent
            // 
            this.combo_lent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_lent.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.combo_lent.FormattingEnabled = true;
            this.combo_lent.Items.AddRange(new object[] {
            "대출/반납",
            "대출",
            "반납"});
            this.combo_lent.Location = new System.Drawing.Point(724, 15);
            this.combo_lent.Name = "combo_lent";
            this.combo_lent.Size = new System.Drawing.Size(100, 21);
            this.combo_lent.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.Location = new System.Drawing.Point(14, 57);
            this.label3.Name = "label3";
            this.label3.TabIndex = 7;
            this.label3.Text = "조회대상";
            // 
            // combo_index
            // 
            this.combo_index.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_index.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.combo_index.FormattingEnabled = true;
            this.combo_index.Items.AddRange(new object[] {
            "전체",
            "도서별",
            "이용자별"});
            this.combo_index.Location = new System.Drawing.Point(92, 53);
            this.combo_index.Name = "combo_index";
            this.combo_index.Size = new System.Drawing.Size(90, 21);
            this.combo_index.TabIndex = 8;
            // 
            // combo_index2
            // 
            this.combo_index2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_index2.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.combo_index2.FormattingEnabled = true;
            this.combo_index2.Items.AddRange(new object[] {
            "등록번호/회원번호",
            "서명/이름"});
            this.combo_index2.Location = new System.Drawing.Point(190, 53);
            this.combo_index2.Name = "combo_index2";
            this.combo_index2.Size = new System.Drawing.Size(150, 21);
            this.combo_index2.TabIndex = 9;
            // 
            // txt_keyword
            // 
            this.txt_keyword.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt_keyword.Location = new System.Drawing.Point(348, 53);
            this.txt_keyword.Name = "txt_keyword";
            this.txt_keyword.Size = new System.Drawing.Size(260, 23);
            this.txt_keyword.TabIndex = 10;
            // 
            // btn_search
            // 
            this.btn_search.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_search.Location = new System.Drawing.Point(614, 51);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(70, 28);
            this.btn_search.TabIndex = 11;
            this.btn_search.Text = "찾기";
            this.btn_search.UseVisualStyleBackColor = true;
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radio_summary);
            this.panel2.Controls.Add(this.radio_detail);
            this.panel2.Location = new System.Drawing.Point(700, 49);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(130, 30);
            this.panel2.TabIndex = 12;
            // 
            // radio_summary
            // 
            this.radio_summary.AutoSize = true;
            this.radio_summary.Checked = true;
            this.radio_summary.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.radio_summary.Location = new System.Drawing.Point(3, 6);
            this.radio_summary.Name = "radio_summary";
            this.radio_summary.TabIndex = 0;
            this.radio_summary.TabStop = true;
            this.radio_summary.Text = "통계";
            this.radio_summary.UseVisualStyleBackColor = true;
            this.radio_summary.Click += new System.EventHandler(this.radio_summary_Click);
            // 
            // radio_detail
            // 
            this.radio_detail.AutoSize = true;
            this.radio_detail.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.radio_detail.Location = new System.Drawing.Point(65, 6);
            this.radio_detail.Name = "radio_detail";
            this.radio_detail.TabIndex = 1;
            this.radio_detail.Text = "상세";
            this.radio_detail.UseVisualStyleBackColor = true;
            this.radio_detail.Click += new System.EventHandler(this.radio_detail_Click);
            // 
            // combo_view
            // 
            this.combo_view.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_view.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.combo_view.FormattingEnabled = true;
            this.combo_view.Items.AddRange(new object[] {
            "분류별 권수",
            "이용자 수",
            "이용 도서 수"});
            this.combo_view.Location = new System.Drawing.Point(836, 53);
            this.combo_view.Name = "combo_view";
            this.combo_view.Size = new System.Drawing.Size(120, 21);
            this.combo_view.TabIndex = 13;
            // 
            // btn_stats
            // 
            this.btn_stats.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_stats.Location = new System.Drawing.Point(970, 12);
            this.btn_stats.Name = "btn_stats";
            this.btn_stats.Size = new System.Drawing.Size(90, 28);
            this.btn_stats.TabIndex = 14;
            this.btn_stats.Text = "조회";
            this.btn_stats.UseVisualStyleBackColor = true;
            this.btn_stats.Click += new System.EventHandler(this.btn_stats_Click);
            // 
            // btn_save
            // 
            this.btn_save.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_save.Location = new System.Drawing.Point(970, 50);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(90, 28);
            this.btn_save.TabIndex = 15;
            this.btn_save.Text = "파일로 저장";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_print
            // 
            this.btn_print.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_print.Location = new System.Drawing.Point(1066, 50);
            this.btn_print.Name = "btn_print";
            this.btn_print.Size = new System.Drawing.Size(70, 28);
            this.btn_print.TabIndex = 16;
            this.btn_print.Text = "인쇄";
            this.btn_print.UseVisualStyleBackColor = true;
            this.btn_print.Click += new System.EventHandler(this.btn_print_Click);
            // 
            // totallist
            // 
            this.totallist.AllowUserToAddRows = false;
            this.totallist.AllowUserToDeleteRows = false;
            this.totallist.AllowUserToResizeRows = false;
            this.totallist.BackgroundColor = System.Drawing.Color.White;
            this.totallist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.totallist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.totallist_Column1,
            this.totallist_Column2,
            this.totallist_Column3,
            this.totallist_Column4,
            this.totallist_Column5,
            this.totallist_Column6,
            this.totallist_Column7,
            this.totallist_Column8,
            this.totallist_Column9,
            this.totallist_Column10,
            this.totallist_Column11,
            this.totallist_Column12,
            this.totallist_Column13});
            this.totallist.Location = new System.Drawing.Point(14, 92);
            this.totallist.MultiSelect = false;
            this.totallist.Name = "totallist";
            this.totallist.ReadOnly = true;
            this.totallist.RowHeadersVisible = false;
            this.totallist.RowTemplate.Height = 23;
            this.totallist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.totallist.Size = new System.Drawing.Size(1120, 520);
            this.totallist.TabIndex = 17;
            this.totallist.Visible = false;
            this.totallist.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.totallist_SortCompare);
            // 
            // totallist_Column1
            // 
            this.totallist_Column1.HeaderText = "구분";
            this.totallist_Column1.Name = "totallist_Column1";
            this.totallist_Column1.ReadOnly = true;
            // 
            // totallist_Column2
            // 
            this.totallist_Column2.HeaderText = "합계";
            this.totallist_Column2.Name = "totallist_Column2";
            this.totallist_Column2.ReadOnly = true;
            // 
            // totallist_Column3
            // 
            this.totallist_Column3.HeaderText = "000 총류";
            this.totallist_Column3.Name = "totallist_Column3";
            this.totallist_Column3.ReadOnly = true;
            // 
            // totallist_Column4
            // 
            this.totallist_Column4.HeaderText = "100 철학";
            this.totallist_Column4.Name = "totallist_Column4";
            this.totallist_Column4.ReadOnly = true;
            // 
            // totallist_Column5
            // 
            this.totallist_Column5.HeaderText = "200 종교";
            this.totallist_Column5.Name = "totallist_Column5";
            this.totallist_Column5.ReadOnly = true;
            // 
            // totallist_Column6
            // 
            this.totallist_Column6.HeaderText = "300 사회과학";
            this.totallist_Column6.Name = "totallist_Column6";
            this.totallist_Column6.ReadOnly = true;
            // 
            // totallist_Column7
            // 
            this.totallist_Column7.HeaderText = "400 자연과학";
            this.totallist_Column7.Name = "totallist_Column7";
            this.totallist_Column7.ReadOnly = true;
            // 
            // totallist_Column8
            // 
            this.totallist_Column8.HeaderText = "500 기술과학";
            this.totallist_Column8.Name = "totallist_Column8";
            this.totallist_Column8.ReadOnly = true;
            // 
            // totallist_Column9
            // 
            this.totallist_Column9.HeaderText = "600 예술";
            this.totallist_Column9.Name = "totallist_Column9";
            this.totallist_Column9.ReadOnly = true;
            // 
            // totallist_Column10
            // 
            this.totallist_Column10.HeaderText = "700 언어";
            this.totallist_Column10.Name = "totallist_Column10";
            this.totallist_Column10.ReadOnly = true;
            // 
            // totallist_Column11
            // 
            this.totallist_Column11.HeaderText = "800 문학";
            this.totallist_Column11.Name = "totallist_Column11";
            this.totallist_Column11.ReadOnly = true;
            // 
            // totallist_Column12
            // 
            this.totallist_Column12.HeaderText = "900 역사";
            this.totallist_Column12.Name = "totallist_Column12";
            this.totallist_Column12.ReadOnly = true;
            // 
            // totallist_Column13
            // 
            this.totallist_Column13.HeaderText = "기타";
            this.totallist_Column13.Name = "totallist_Column13";
            this.totallist_Column13.ReadOnly = true;
            // 
            // monthlist
            // 
            this.monthlist.AllowUserToAddRows = false;
            this.monthlist.AllowUserToDeleteRows = false;
            this.monthlist.AllowUserToResizeRows = false;
            this.monthlist.BackgroundColor = System.Drawing.Color.White;
            this.monthlist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.monthlist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.monthlist_Column1,
            this.monthlist_Column2,
            this.monthlist_Column3,
            this.monthlist_Column4,
            this.monthlist_Column5,
            this.monthlist_Column6,
            this.monthlist_Column7,
            this.monthlist_Column8,
            this.monthlist_Column9,
            this.monthlist_Column10,
            this.monthlist_Column11,
            this.monthlist_Column12,
            this.monthlist_Column13,
            this.monthlist_Column14});
            this.monthlist.Location = new System.Drawing.Point(14, 92);
            this.monthlist.MultiSelect = false;
            this.monthlist.Name = "monthlist";
            this.monthlist.ReadOnly = true;
            this.monthlist.RowHeadersVisible = false;
            this.monthlist.RowTemplate.Height = 23;
            this.monthlist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.monthlist.Size = new System.Drawing.Size(1120, 520);
            this.monthlist.TabIndex = 18;
            this.monthlist.Visible = false;
            this.monthlist.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.monthlist_SortCompare);
            // 
            // monthlist_Column1
            // 
            this.monthlist_Column1.HeaderText = "구분";
            this.monthlist_Column1.Name = "monthlist_Column1";
            this.monthlist_Column1.ReadOnly = true;
            // 
            // monthlist_Column2
            // 
            this.monthlist_Column2.HeaderText = "기간";
            this.monthlist_Column2.Name = "monthlist_Column2";
            this.monthlist_Column2.ReadOnly = true;
            // 
            // monthlist_Column3
            // 
            this.monthlist_Column3.HeaderText = "합계";
            this.monthlist_Column3.Name = "monthlist_Column3";
            this.monthlist_Column3.ReadOnly = true;
            // 
            // monthlist_Column4
            // 
            this.monthlist_Column4.HeaderText = "000 총류";
            this.monthlist_Column4.Name = "monthlist_Column4";
            this.monthlist_Column4.ReadOnly = true;
            // 
            // monthlist_Column5
            // 
            this.monthlist_Column5.HeaderText = "100 철학";
            this.monthlist_Column5.Name = "monthlist_Column5";
            this.monthlist_Column5.ReadOnly = true;
            // 
            // monthlist_Column6
            // 
            this.monthlist_Column6.HeaderText = "200 종교";
            this.monthlist_Column6.Name = "monthlist_Column6";
            this.monthlist_Column6.ReadOnly = true;
            // 
            // monthlist_Column7
            // 
            this.monthlist_Column7.HeaderText = "300 사회과학";
            this.monthlist_Column7.Name = "monthlist_Column7";
            this.monthlist_Column7.ReadOnly = true;
            // 
            // monthlist_Column8
            // 
            this.monthlist_Column8.HeaderText = "400 자연과학";
            this.monthlist_Column8.Name = "monthlist_Column8";
            this.monthlist_Column8.ReadOnly = true;
            // 
            // monthlist_Column9
            // 
            this.monthlist_Column9.HeaderText = "500 기술과학";
            this.monthlist_Column9.Name = "monthlist_Column9";
            this.monthlist_Column9.ReadOnly = true;
            // 
            // monthlist_Column10
            // 
            this.monthlist_Column10.HeaderText = "600 예술";
            this.monthlist_Column10.Name = "monthlist_Column10";
            this.monthlist_Column10.ReadOnly = true;
            // 
            // monthlist_Column11
            // 
            this.monthlist_Column11.HeaderText = "700 언어";
            this.monthlist_Column11.Name = "monthlist_Column11";
            this.monthlist_Column11.ReadOnly = true;
            // 
            // monthlist_Column12
            // 
            this.monthlist_Column12.HeaderText = "800 문학";
            this.monthlist_Column12.Name = "monthlist_Column12";
            this.monthlist_Column12.ReadOnly = true;
            // 
            // monthlist_Column13
            // 
            this.monthlist_Column13.HeaderText = "900 역사";
            this.monthlist_Column13.Name = "monthlist_Column13";
            this.monthlist_Column13.ReadOnly = true;
            // 
            // monthlist_Column14
            // 
            this.monthlist_Column14.HeaderText = "기타";
            this.monthlist_Column14.Name = "monthlist_Column14";
            this.monthlist_Column14.ReadOnly = true;
            // 
            // bookTotallist
            // 
            this.bookTotallist.AllowUserToAddRows = false;
            this.bookTotallist.AllowUserToDeleteRows = false;
            this.bookTotallist.AllowUserToResizeRows = false;
            this.bookTotallist.BackgroundColor = System.Drawing.Color.White;
            this.bookTotallist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.bookTotallist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.bookTotallist_Column1,
            this.bookTotallist_Column2,
            this.bookTotallist_Column3,
            this.bookTotallist_Column4,
            this.bookTotallist_Column5});
            this.bookTotallist.Location = new System.Drawing.Point(14, 92);
            this.bookTotallist.MultiSelect = false;
            this.bookTotallist.Name = "bookTotallist";
            this.bookTotallist.ReadOnly = true;
            this.bookTotallist.RowHeadersVisible = false;
            this.bookTotallist.RowTemplate.Height = 23;
            this.bookTotallist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.bookTotallist.Size = new System.Drawing.Size(1120, 520);
            this.bookTotallist.TabIndex = 19;
            this.bookTotallist.Visible = false;
            this.bookTotallist.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.bookTotallist_SortCompare);
            // 
            // bookTotallist_Column1
            // 
            this.bookTotallist_Column1.HeaderText = "등록번호";
            this.bookTotallist_Column1.Name = "bookTotallist_Column1";
            this.bookTotallist_Column1.ReadOnly = true;
            // 
            // bookTotallist_Column2
            // 
            this.bookTotallist_Column2.HeaderText = "서명";
            this.bookTotallist_Column2.Name = "bookTotallist_Column2";
            this.bookTotallist_Column2.ReadOnly = true;
            // 
            // bookTotallist_Column3
            // 
            this.bookTotallist_Column3.HeaderText = "분류";
            this.bookTotallist_Column3.Name = "bookTotallist_Column3";
            this.bookTotallist_Column3.ReadOnly = true;
            // 
            // bookTotallist_Column4
            // 
            this.bookTotallist_Column4.HeaderText = "대출";
            this.bookTotallist_Column4.Name = "bookTotallist_Column4";
            this.bookTotallist_Column4.ReadOnly = true;
            // 
            // bookTotallist_Column5
            // 
            this.bookTotallist_Column5.HeaderText = "반납";
            this.bookTotallist_Column5.Name = "bookTotallist_Column5";
            this.bookTotallist_Column5.ReadOnly = true;
            // 
            // bookMonthlist
            // 
            this.bookMonthlist.AllowUserToAddRows = false;
            this.bookMonthlist.AllowUserToDeleteRows = false;
            this.bookMonthlist.AllowUserToResizeRows = false;
            this.bookMonthlist.BackgroundColor = System.Drawing.Color.White;
            this.bookMonthlist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.bookMonthlist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.bookMonthlist_Column1,
            this.bookMonthlist_Column2,
            this.bookMonthlist_Column3,
            this.bookMonthlist_Column4,
            this.bookMonthlist_Column5});
            this.bookMonthlist.Location = new System.Drawing.Point(14, 92);
            this.bookMonthlist.MultiSelect = false;
            this.bookMonthlist.Name = "bookMonthlist";
            this.bookMonthlist.ReadOnly = true;
            this.bookMonthlist.RowHeadersVisible = false;
            this.bookMonthlist.RowTemplate.Height = 23;
            this.bookMonthlist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.bookMonthlist.Size = new System.Drawing.Size(1120, 520);
            this.bookMonthlist.TabIndex = 20;
            this.bookMonthlist.Visible = false;
            this.bookMonthlist.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.bookMonthlist_SortCompare);
            // 
            // bookMonthlist_Column1
            // 
            this.bookMonthlist_Column1.HeaderText = "등록번호";
            this.bookMonthlist_Column1.Name = "bookMonthlist_Column1";
            this.bookMonthlist_Column1.ReadOnly = true;
            // 
            // bookMonthlist_Column2
            // 
            this.bookMonthlist_Column2.HeaderText = "서명";
            this.bookMonthlist_Column2.Name = "bookMonthlist_Column2";
            this.bookMonthlist_Column2.ReadOnly = true;
            // 
            // bookMonthlist_Column3
            // 
            this.bookMonthlist_Column3.HeaderText = "분류";
            this.bookMonthlist_Column3.Name = "bookMonthlist_Column3";
            this.bookMonthlist_Column3.ReadOnly = true;
            // 
            // bookMonthlist_Column4
            // 
            this.bookMonthlist_Column4.HeaderText = "대출";
            this.bookMonthlist_Column4.Name = "bookMonthlist_Column4";
            this.bookMonthlist_Column4.ReadOnly = true;
            // 
            // bookMonthlist_Column5
            // 
            this.bookMonthlist_Column5.HeaderText = "반납";
            this.bookMonthlist_Column5.Name = "bookMonthlist_Column5";
            this.bookMonthlist_Column5.ReadOnly = true;
            // 
            // bookDatelist
            // 
            this.bookDatelist.AllowUserToAddRows = false;
            this.bookDatelist.AllowUserToDeleteRows = false;
            this.bookDatelist.AllowUserToResizeRows = false;
            this.bookDatelist.BackgroundColor = System.Drawing.Color.White;
            this.bookDatelist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.bookDatelist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.bookDatelist_Column1,
            this.bookDatelist_Column2,
            this.bookDatelist_Column3,
            this.bookDatelist_Column4,
            this.bookDatelist_Column5,
            this.bookDatelist_Column6});
            this.bookDatelist.Location = new System.Drawing.Point(14, 92);
            this.bookDatelist.MultiSelect = false;
            this.bookDatelist.Name = "bookDatelist";
            this.bookDatelist.ReadOnly = true;
            this.bookDatelist.RowHeadersVisible = false;
            this.bookDatelist.RowTemplate.Height = 23;
            this.bookDatelist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.bookDatelist.Size = new System.Drawing.Size(1120, 520);
            this.bookDatelist.TabIndex = 21;
            this.bookDatelist.Visible = false;
            this.bookDatelist.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.bookDatelist_SortCompare);
            // 
            // bookDatelist_Column1
            // 
            this.bookDatelist_Column1.HeaderText = "번호";
            this.bookDatelist_Column1.Name = "bookDatelist_Column1";
            this.bookDatelist_Column1.ReadOnly = true;
            // 
            // bookDatelist_Column2
            // 
            this.bookDatelist_Column2.HeaderText = "일자";
            this.bookDatelist_Column2.Name = "bookDatelist_Column2";
            this.bookDatelist_Column2.ReadOnly = true;
            // 
            // bookDatelist_Column3
            // 
            this.bookDatelist_Column3.HeaderText = "등록번호";
            this.bookDatelist_Column3.Name = "bookDatelist_Column3";
            this.bookDatelist_Column3.ReadOnly = true;
            // 
            // bookDatelist_Column4
            // 
            this.bookDatelist_Column4.HeaderText = "서명";
            this.bookDatelist_Column4.Name = "bookDatelist_Column4";
            this.bookDatelist_Column4.ReadOnly = true;
            // 
            // bookDatelist_Column5
            // 
            this.bookDatelist_Column5.HeaderText = "분류";
            this.bookDatelist_Column5.Name = "bookDatelist_Column5";
            this.bookDatelist_Column5.ReadOnly = true;
            // 
            // bookDatelist_Column6
            // 
            this.bookDatelist_Column6.HeaderText = "구분";
            this.bookDatelist_Column6.Name = "bookDatelist_Column6";
            this.bookDatelist_Column6.ReadOnly = true;
            // 
            // userTotallist
            // 
            this.userTotallist.AllowUserToAddRows = false;
            this.userTotallist.AllowUserToDeleteRows = false;
            this.userTotallist.AllowUserToResizeRows = false;
            this.userTotallist.BackgroundColor = System.Drawing.Color.White;
            this.userTotallist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.userTotallist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.userTotallist_Column1,
            this.userTotallist_Column2,
            this.userTotallist_Column3,
            this.userTotallist_Column4,
            this.userTotallist_Column5});
            this.userTotallist.Location = new System.Drawing.Point(14, 92);
            this.userTotallist.MultiSelect = false;
            this.userTotallist.Name = "userTotallist";
            this.userTotallist.ReadOnly = true;
            this.userTotallist.RowHeadersVisible = false;
            this.userTotallist.RowTemplate.Height = 23;
            this.userTotallist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.userTotallist.Size = new System.Drawing.Size(1120, 520);
            this.userTotallist.TabIndex = 22;
            this.userTotallist.Visible = false;
            this.userTotallist.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.userTotallist_SortCompare);
            // 
            // userTotallist_Column1
            // 
            this.userTotallist_Column1.HeaderText = "회원번호";
            this.userTotallist_Column1.Name = "userTotallist_Column1";
            this.userTotallist_Column1.ReadOnly = true;
            // 
            // userTotallist_Column2
            // 
            this.userTotallist_Column2.HeaderText = "이름";
            this.userTotallist_Column2.Name = "userTotallist_Column2";
            this.userTotallist_Column2.ReadOnly = true;
            // 
            // userTotallist_Column3
            // 
            this.userTotallist_Column3.HeaderText = "회원등급";
            this.userTotallist_Column3.Name = "userTotallist_Column3";
            this.userTotallist_Column3.ReadOnly = true;
            // 
            // userTotallist_Column4
            // 
            this.userTotallist_Column4.HeaderText = "대출";
            this.userTotallist_Column4.Name = "userTotallist_Column4";
            this.userTotallist_Column4.ReadOnly = true;
            // 
            // userTotallist_Column5
            // 
            this.userTotallist_Column5.HeaderText = "반납";
            this.userTotallist_Column5.Name = "userTotallist_Column5";
            this.userTotallist_Column5.ReadOnly = true;
            // 
            // userMonthlist
            // 
            this.userMonthlist.AllowUserToAddRows = false;
            this.userMonthlist.AllowUserToDeleteRows = false;
            this.userMonthlist.AllowUserToResizeRows = false;
            this.userMonthlist.BackgroundColor = System.Drawing.Color.White;
            this.userMonthlist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.userMonthlist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.userMonthlist_Column1,
            this.userMonthlist_Column2,
            this.userMonthlist_Column3,
            this.userMonthlist_Column4,
            this.userMonthlist_Column5});
            this.userMonthlist.Location = new System.Drawing.Point(14, 92);
            this.userMonthlist.MultiSelect = false;
            this.userMonthlist.Name = "userMonthlist";
            this.userMonthlist.ReadOnly = true;
            this.userMonthlist.RowHeadersVisible = false;
            this.userMonthlist.RowTemplate.Height = 23;
            this.userMonthlist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.userMonthlist.Size = new System.Drawing.Size(1120, 520);
            this.userMonthlist.TabIndex = 23;
            this.userMonthlist.Visible = false;
            this.userMonthlist.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.userMonthlist_SortCompare);
            // 
            // userMonthlist_Column1
            // 
            this.userMonthlist_Column1.HeaderText = "회원번호";
            this.userMonthlist_Column1.Name = "userMonthlist_Column1";
            this.userMonthlist_Column1.ReadOnly = true;
            // 
            // userMonthlist_Column2
            // 
            this.userMonthlist_Column2.HeaderText = "이름";
            this.userMonthlist_Column2.Name = "userMonthlist_Column2";
            this.userMonthlist_Column2.ReadOnly = true;
            // 
            // userMonthlist_Column3
            // 
            this.userMonthlist_Column3.HeaderText = "회원등급";
            this.userMonthlist_Column3.Name = "userMonthlist_Column3";
            this.userMonthlist_Column3.ReadOnly = true;
            // 
            // userMonthlist_Column4
            // 
            this.userMonthlist_Column4.HeaderText = "대출";
            this.userMonthlist_Column4.Name = "userMonthlist_Column4";
            this.userMonthlist_Column4.ReadOnly = true;
            // 
            // userMonthlist_Column5
            // 
            this.userMonthlist_Column5.HeaderText = "반납";
            this.userMonthlist_Column5.Name = "userMonthlist_Column5";
            this.userMonthlist_Column5.ReadOnly = true;
            // 
            // userDatelist
            // 
            this.userDatelist.AllowUserToAddRows = false;
            this.userDatelist.AllowUserToDeleteRows = false;
            this.userDatelist.AllowUserToResizeRows = false;
            this.userDatelist.BackgroundColor = System.Drawing.Color.White;
            this.userDatelist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.userDatelist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.userDatelist_Column1,
            this.userDatelist_Column2,
            this.userDatelist_Column3,
            this.userDatelist_Column4,
            this.userDatelist_Column5,
            this.userDatelist_Column6});
            this.userDatelist.Location = new System.Drawing.Point(14, 92);
            this.userDatelist.MultiSelect = false;
            this.userDatelist.Name = "userDatelist";
            this.userDatelist.ReadOnly = true;
            this.userDatelist.RowHeadersVisible = false;
            this.userDatelist.RowTemplate.Height = 23;
            this.userDatelist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.userDatelist.Size = new System.Drawing.Size(1120, 520);
            this.userDatelist.TabIndex = 24;
            this.userDatelist.Visible = false;
            this.userDatelist.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.userDatelist_SortCompare);
            // 
            // userDatelist_Column1
            // 
            this.userDatelist_Column1.HeaderText = "번호";
            this.userDatelist_Column1.Name = "userDatelist_Column1";
            this.userDatelist_Column1.ReadOnly = true;
            // 
            // userDatelist_Column2
            // 
            this.userDatelist_Column2.HeaderText = "일자";
            this.userDatelist_Column2.Name = "userDatelist_Column2";
            this.userDatelist_Column2.ReadOnly = true;
            // 
            // userDatelist_Column3
            // 
            this.userDatelist_Column3.HeaderText = "회원번호";
            this.userDatelist_Column3.Name = "userDatelist_Column3";
            this.userDatelist_Column3.ReadOnly = true;
            // 
            // userDatelist_Column4
            // 
            this.userDatelist_Column4.HeaderText = "이름";
            this.userDatelist_Column4.Name = "userDatelist_Column4";
            this.userDatelist_Column4.ReadOnly = true;
            // 
            // userDatelist_Column5
            // 
            this.userDatelist_Column5.HeaderText = "대출";
            this.userDatelist_Column5.Name = "userDatelist_Column5";
            this.userDatelist_Column5.ReadOnly = true;
            // 
            // userDatelist_Column6
            // 
            this.userDatelist_Column6.HeaderText = "반납";
            this.userDatelist_Column6.Name = "userDatelist_Column6";
            this.userDatelist_Column6.ReadOnly = true;
            // 
            // detaillist
            // 
            this.detaillist.AllowUserToAddRows = false;
            this.detaillist.AllowUserToDeleteRows = false;
            this.detaillist.AllowUserToResizeRows = false;
            this.detaillist.BackgroundColor = System.Drawing.Color.White;
            this.detaillist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.detaillist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.detaillist_Column1,
            this.detaillist_Column2,
            this.detaillist_Column3,
            this.detaillist_Column4,
            this.detaillist_Column5,
            this.detaillist_Column6,
            this.detaillist_Column7,
            this.detaillist_Column8});
            this.detaillist.Location = new System.Drawing.Point(14, 92);
            this.detaillist.MultiSelect = false;
            this.detaillist.Name = "detaillist";
            this.detaillist.ReadOnly = true;
            this.detaillist.RowHeadersVisible = false;
            this.detaillist.RowTemplate.Height = 23;
            this.detaillist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.detaillist.Size = new System.Drawing.Size(1120, 520);
            this.detaillist.TabIndex = 25;
            this.detaillist.Visible = false;
            this.detaillist.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.detaillist_SortCompare);
            // 
            // detaillist_Column1
            // 
            this.detaillist_Column1.HeaderText = "번호";
            this.detaillist_Column1.Name = "detaillist_Column1";
            this.detaillist_Column1.ReadOnly = true;
            // 
            // detaillist_Column2
            // 
            this.detaillist_Column2.HeaderText = "일시";
            this.detaillist_Column2.Name = "detaillist_Column2";
            this.detaillist_Column2.ReadOnly = true;
            // 
            // detaillist_Column3
            // 
            this.detaillist_Column3.HeaderText = "회원번호";
            this.detaillist_Column3.Name = "detaillist_Column3";
            this.detaillist_Column3.ReadOnly = true;
            // 
            // detaillist_Column4
            // 
            this.detaillist_Column4.HeaderText = "이름";
            this.detaillist_Column4.Name = "detaillist_Column4";
            this.detaillist_Column4.ReadOnly = true;
            // 
            // detaillist_Column5
            // 
            this.detaillist_Column5.HeaderText = "등록번호";
            this.detaillist_Column5.Name = "detaillist_Column5";
            this.detaillist_Column5.ReadOnly = true;
            // 
            // detaillist_Column6
            // 
            this.detaillist_Column6.HeaderText = "서명";
            this.detaillist_Column6.Name = "detaillist_Column6";
            this.detaillist_Column6.ReadOnly = true;
            // 
            // detaillist_Column7
            // 
            this.detaillist_Column7.HeaderText = "분류";
            this.detaillist_Column7.Name = "detaillist_Column7";
            this.detaillist_Column7.ReadOnly = true;
            // 
            // detaillist_Column8
            // 
            this.detaillist_Column8.HeaderText = "구분";
            this.detaillist_Column8.Name = "detaillist_Column8";
            this.detaillist_Column8.ReadOnly = true;
            // 
            // numbercnt_Grid
            // 
            this.numbercnt_Grid.AllowUserToAddRows = false;
            this.numbercnt_Grid.AllowUserToDeleteRows = false;
            this.numbercnt_Grid.AllowUserToResizeRows = false;
            this.numbercnt_Grid.BackgroundColor = System.Drawing.Color.White;
            this.numbercnt_Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.numbercnt_Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.numbercnt_Grid_Column1,
            this.numbercnt_Grid_Column2});
            this.numbercnt_Grid.Location = new System.Drawing.Point(14, 92);
            this.numbercnt_Grid.MultiSelect = false;
            this.numbercnt_Grid.Name = "numbercnt_Grid";
            this.numbercnt_Grid.ReadOnly = true;
            this.numbercnt_Grid.RowHeadersVisible = false;
            this.numbercnt_Grid.RowTemplate.Height = 23;
            this.numbercnt_Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.numbercnt_Grid.Size = new System.Drawing.Size(1120, 520);
            this.numbercnt_Grid.TabIndex = 26;
            this.numbercnt_Grid.Visible = false;
            this.numbercnt_Grid.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.numbercnt_Grid_SortCompare);
            // 
            // numbercnt_Grid_Column1
            // 
            this.numbercnt_Grid_Column1.HeaderText = "기간";
            this.numbercnt_Grid_Column1.Name = "numbercnt_Grid_Column1";
            this.numbercnt_Grid_Column1.ReadOnly = true;
            // 
            // numbercnt_Grid_Column2
            // 
            this.numbercnt_Grid_Column2.HeaderText = "이용 도서 수";
            this.numbercnt_Grid_Column2.Name = "numbercnt_Grid_Column2";
            this.numbercnt_Grid_Column2.ReadOnly = true;
            // 
            // printDocument1
            // 
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // backgroundWorker2
            // 
            this.backgroundWorker2.WorkerReportsProgress = true;
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
            this.backgroundWorker2.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker2_ProgressChanged);
            this.backgroundWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker2_RunWorkerCompleted);
            // 
            // Lent_ReturnStats
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1147, 629);
            this.Controls.Add(this.numbercnt_Grid);
            this.Controls.Add(this.detaillist);
            this.Controls.Add(this.userDatelist);
            this.Controls.Add(this.userMonthlist);
            this.Controls.Add(this.userTotallist);
            this.Controls.Add(this.bookDatelist);
            this.Controls.Add(this.bookMonthlist);
            this.Controls.Add(this.bookTotallist);
            this.Controls.Add(this.monthlist);
            this.Controls.Add(this.totallist);
            this.Controls.Add(this.btn_print);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.btn_stats);
            this.Controls.Add(this.combo_view);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.btn_search);
            this.Controls.Add(this.txt_keyword);
            this.Controls.Add(this.combo_index2);
            this.Controls.Add(this.combo_index);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.combo_lent);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.combo_period);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Lent_ReturnStats";
            this.Text = "대출/반납통계";
            this.Deactivate += new System.EventHandler(this.Lent_ReturnStats_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Lent_ReturnStats_FormClosing);
            this.Load += new System.EventHandler(this.Lent_ReturnStats_Load);
            this.VisibleChanged += new System.EventHandler(this.Lent_ReturnStats_VisibleChanged);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.totallist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthlist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bookTotallist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bookMonthlist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bookDatelist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userTotallist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userMonthlist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userDatelist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detaillist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numbercnt_Grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.ComboBox combo_period;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radio_Lent;
        private System.Windows.Forms.RadioButton radio_delay;
        private System.Windows.Forms.ComboBox combo_lent;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox combo_index;
        private System.Windows.Forms.ComboBox combo_index2;
        private System.Windows.Forms.TextBox txt_keyword;
        private System.Windows.Forms.Button btn_search;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radio_summary;
        private System.Windows.Forms.RadioButton radio_detail;
        private System.Windows.Forms.ComboBox combo_view;
        private System.Windows.Forms.Button btn_stats;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Button btn_print;
        private System.Windows.Forms.DataGridView totallist;
        private System.Windows.Forms.DataGridView monthlist;
        private System.Windows.Forms.DataGridView bookTotallist;
        private System.Windows.Forms.DataGridView bookMonthlist;
        private System.Windows.Forms.DataGridView bookDatelist;
        private System.Windows.Forms.DataGridView userTotallist;
        private System.Windows.Forms.DataGridView userMonthlist;
        private System.Windows.Forms.DataGridView userDatelist;
        private System.Windows.Forms.DataGridView detaillist;
        private System.Windows.Forms.DataGridView numbercnt_Grid;
        private System.Windows.Forms.DataGridViewTextBoxColumn totallist_Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn totallist_Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn totallist_Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn totallist_Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn totallist_Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn totallist_Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn totallist_Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn totallist_Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn totallist_Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn totallist_Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn totallist_Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn totallist_Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn totallist_Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn monthlist_Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn monthlist_Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn monthlist_Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn monthlist_Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn monthlist_Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn monthlist_Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn monthlist_Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn monthlist_Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn monthlist_Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn monthlist_Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn monthlist_Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn monthlist_Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn monthlist_Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn monthlist_Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn bookTotallist_Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn bookTotallist_Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn bookTotallist_Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn bookTotallist_Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn bookTotallist_Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn bookMonthlist_Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn bookMonthlist_Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn bookMonthlist_Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn bookMonthlist_Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn bookMonthlist_Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn bookDatelist_Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn bookDatelist_Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn bookDatelist_Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn bookDatelist_Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn bookDatelist_Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn bookDatelist_Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn userTotallist_Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn userTotallist_Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn userTotallist_Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn userTotallist_Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn userTotallist_Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn userMonthlist_Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn userMonthlist_Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn userMonthlist_Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn userMonthlist_Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn userMonthlist_Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn userDatelist_Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn userDatelist_Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn userDatelist_Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn userDatelist_Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn userDatelist_Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn userDatelist_Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn detaillist_Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn detaillist_Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn detaillist_Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn detaillist_Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn detaillist_Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn detaillist_Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn detaillist_Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn detaillist_Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn numbercnt_Grid_Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn numbercnt_Grid_Column2;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
    }
}
