namespace DorraNia.Lent_Return
{
    partial class BookDelay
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

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.combo_index = new System.Windows.Forms.ComboBox();
            this.combo_index2 = new System.Windows.Forms.ComboBox();
            this.txt_keyword = new System.Windows.Forms.TextBox();
            this.btn_search = new System.Windows.Forms.Button();
            this.btn_print = new System.Windows.Forms.Button();
            this.btn_save = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            this.label_count = new System.Windows.Forms.Label();
            this.DelayGrid = new System.Windows.Forms.DataGridView();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BOOKCODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BOOKNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AUTHOR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.USERNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.USERCODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PHONE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LENTDATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RETURNDATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DELAYDAY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DelayGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.combo_index);
            this.panel1.Controls.Add(this.combo_index2);
            this.panel1.Controls.Add(this.txt_keyword);
            this.panel1.Controls.Add(this.btn_search);
            this.panel1.Controls.Add(this.label_count);
            this.panel1.Controls.Add(this.btn_print);
            this.panel1.Controls.Add(this.btn_save);
            this.panel1.Controls.Add(this.btn_close);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(984, 52);
            this.panel1.TabIndex = 0;
            // 
            // combo_index
            // 
            this.combo_index.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_index.Items.AddRange(new object[] { "도서검색", "회원검색" });
            this.combo_index.Location = new System.Drawing.Point(12, 15);
            this.combo_index.Name = "combo_index";
            this.combo_index.Size = new System.Drawing.Size(95, 21);
            this.combo_index.SelectedIndexChanged += new System.EventHandler(this.combo_index_SelectedIndexChanged);
            // 
            // combo_index2
            // 
            this.combo_index2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_index2.Location = new System.Drawing.Point(115, 15);
            this.combo_index2.Name = "combo_index2";
            this.combo_index2.Size = new System.Drawing.Size(100, 21);
            // 
            // txt_keyword
            // 
            this.txt_keyword.Location = new System.Drawing.Point(223, 14);
            this.txt_keyword.Name = "txt_keyword";
            this.txt_keyword.Size = new System.Drawing.Size(175, 23);
            this.txt_keyword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_keyword_KeyDown);
            // 
            // btn_search
            // 
            this.btn_search.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_search.Location = new System.Drawing.Point(406, 9);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(90, 32);
            this.btn_search.Text = "조회";
            this.btn_search.UseVisualStyleBackColor = true;
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // label_count
            // 
            this.label_count.AutoSize = true;
            this.label_count.Location = new System.Drawing.Point(510, 18);
            this.label_count.Name = "label_count";
            this.label_count.Size = new System.Drawing.Size(100, 14);
            this.label_count.Text = "연체도서 : 0 권";
            // 
            // btn_print
            // 
            this.btn_print.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_print.Location = new System.Drawing.Point(680, 9);
            this.btn_print.Name = "btn_print";
            this.btn_print.Size = new System.Drawing.Size(90, 32);
            this.btn_print.Text = "인쇄";
            this.btn_print.UseVisualStyleBackColor = true;
            this.btn_print.Click += new System.EventHandler(this.btn_print_Click);
            // 
            // btn_save
            // 
            this.btn_save.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_save.Location = new System.Drawing.Point(776, 9);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(90, 32);
            this.btn_save.Text = "파일저장";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_close
            // 
            this.btn_close.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_close.Location = new System.Drawing.Point(872, 9);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(90, 32);
            this.btn_close.Text = "닫기";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // DelayGrid
            // 
            this.DelayGrid.AllowUserToAddRows = false;
            this.DelayGrid.AllowUserToDeleteRows = false;
            this.DelayGrid.AllowUserToResizeRows = false;
            this.DelayGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DelayGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DelayGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DelayGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.No,
            this.BOOKCODE,
            this.BOOKNAME,
            this.AUTHOR,
            this.USERNAME,
            this.USERCODE,
            this.PHONE,
            this.LENTDATE,
            this.RETURNDATE,
            this.DELAYDAY});
            this.DelayGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DelayGrid.Location = new System.Drawing.Point(0, 52);
            this.DelayGrid.Name = "DelayGrid";
            this.DelayGrid.ReadOnly = true;
            this.DelayGrid.RowHeadersVisible = false;
            this.DelayGrid.RowTemplate.Height = 23;
            this.DelayGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DelayGrid.Size = new System.Drawing.Size(984, 509);
            this.DelayGrid.TabIndex = 1;
            // 
            // No
            // 
            this.No.HeaderText = "번호";
            this.No.Name = "No";
            this.No.ReadOnly = true;
            // 
            // BOOKCODE
            // 
            this.BOOKCODE.HeaderText = "등록번호";
            this.BOOKCODE.Name = "BOOKCODE";
            this.BOOKCODE.ReadOnly = true;
            // 
            // BOOKNAME
            // 
            this.BOOKNAME.HeaderText = "서명";
            this.BOOKNAME.Name = "BOOKNAME";
            this.BOOKNAME.ReadOnly = true;
            // 
            // AUTHOR
            // 
            this.AUTHOR.HeaderText = "저자";
            this.AUTHOR.Name = "AUTHOR";
            this.AUTHOR.ReadOnly = true;
            // 
            // USERNAME
            // 
            this.USERNAME.HeaderText = "대출자";
            this.USERNAME.Name = "USERNAME";
            this.USERNAME.ReadOnly = true;
            // 
            // USERCODE
            // 
            this.USERCODE.HeaderText = "회원번호";
            this.USERCODE.Name = "USERCODE";
            this.USERCODE.ReadOnly = true;
            // 
            // PHONE
            // 
            this.PHONE.HeaderText = "연락처";
            this.PHONE.Name = "PHONE";
            this.PHONE.ReadOnly = true;
            // 
            // LENTDATE
            // 
            this.LENTDATE.HeaderText = "대출일";
            this.LENTDATE.Name = "LENTDATE";
            this.LENTDATE.ReadOnly = true;
            // 
            // RETURNDATE
            // 
            this.RETURNDATE.HeaderText = "반납예정일";
            this.RETURNDATE.Name = "RETURNDATE";
            this.RETURNDATE.ReadOnly = true;
            // 
            // DELAYDAY
            // 
            this.DELAYDAY.HeaderText = "연체일수";
            this.DELAYDAY.Name = "DELAYDAY";
            this.DELAYDAY.ReadOnly = true;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // printDocument1
            // 
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // BookDelay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.DelayGrid);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.MinimizeBox = false;
            this.Name = "BookDelay";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "연체관리";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DelayGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox combo_index;
        private System.Windows.Forms.ComboBox combo_index2;
        private System.Windows.Forms.TextBox txt_keyword;
        private System.Windows.Forms.Button btn_search;
        private System.Windows.Forms.Button btn_print;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.Label label_count;
        private System.Windows.Forms.DataGridView DelayGrid;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.DataGridViewTextBoxColumn No;
        private System.Windows.Forms.DataGridViewTextBoxColumn BOOKCODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn BOOKNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn AUTHOR;
        private System.Windows.Forms.DataGridViewTextBoxColumn USERNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn USERCODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn PHONE;
        private System.Windows.Forms.DataGridViewTextBoxColumn LENTDATE;
        private System.Windows.Forms.DataGridViewTextBoxColumn RETURNDATE;
        private System.Windows.Forms.DataGridViewTextBoxColumn DELAYDAY;
    }
}
