namespace DorraNia.Book
{
    partial class OrderBook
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.combo_location = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.combo_excate = new System.Windows.Forms.ComboBox();
            this.btn_search = new System.Windows.Forms.Button();
            this.btn_refresh = new System.Windows.Forms.Button();
            this.label_count = new System.Windows.Forms.Label();
            this.booklist = new System.Windows.Forms.DataGridView();
            this.NO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BARCODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CLAIM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BOOKNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AUTHOR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LOCATION = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.STATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.booklist)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_count);
            this.panel1.Controls.Add(this.btn_refresh);
            this.panel1.Controls.Add(this.btn_search);
            this.panel1.Controls.Add(this.combo_excate);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.combo_location);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(984, 45);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "소장위치";
            // 
            // combo_location
            // 
            this.combo_location.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_location.FormattingEnabled = true;
            this.combo_location.Location = new System.Drawing.Point(71, 13);
            this.combo_location.Name = "combo_location";
            this.combo_location.Size = new System.Drawing.Size(130, 20);
            this.combo_location.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(218, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "별치기호";
            // 
            // combo_excate
            // 
            this.combo_excate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_excate.FormattingEnabled = true;
            this.combo_excate.Location = new System.Drawing.Point(277, 13);
            this.combo_excate.Name = "combo_excate";
            this.combo_excate.Size = new System.Drawing.Size(100, 20);
            this.combo_excate.TabIndex = 3;
            // 
            // btn_search
            // 
            this.btn_search.Location = new System.Drawing.Point(393, 10);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(75, 26);
            this.btn_search.TabIndex = 4;
            this.btn_search.Text = "배가순 조회";
            this.btn_search.UseVisualStyleBackColor = true;
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // btn_refresh
            // 
            this.btn_refresh.Location = new System.Drawing.Point(474, 10);
            this.btn_refresh.Name = "btn_refresh";
            this.btn_refresh.Size = new System.Drawing.Size(75, 26);
            this.btn_refresh.TabIndex = 5;
            this.btn_refresh.Text = "새로고침";
            this.btn_refresh.UseVisualStyleBackColor = true;
            this.btn_refresh.Click += new System.EventHandler(this.btn_refresh_Click);
            // 
            // label_count
            // 
            this.label_count.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_count.Location = new System.Drawing.Point(832, 17);
            this.label_count.Name = "label_count";
            this.label_count.Size = new System.Drawing.Size(140, 12);
            this.label_count.TabIndex = 6;
            this.label_count.Text = "총 0권";
            this.label_count.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // booklist
            // 
            this.booklist.AllowUserToAddRows = false;
            this.booklist.AllowUserToDeleteRows = false;
            this.booklist.BackgroundColor = System.Drawing.Color.White;
            this.booklist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.booklist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NO,
            this.BARCODE,
            this.CLAIM,
            this.BOOKNAME,
            this.AUTHOR,
            this.LOCATION,
            this.STATE});
            this.booklist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.booklist.Location = new System.Drawing.Point(0, 45);
            this.booklist.Name = "booklist";
            this.booklist.ReadOnly = true;
            this.booklist.RowHeadersVisible = false;
            this.booklist.RowTemplate.Height = 23;
            this.booklist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.booklist.Size = new System.Drawing.Size(984, 516);
            this.booklist.TabIndex = 1;
            // 
            // NO
            // 
            this.NO.HeaderText = "배가순서";
            this.NO.Name = "NO";
            this.NO.Width = 70;
            // 
            // BARCODE
            // 
            this.BARCODE.HeaderText = "등록번호";
            this.BARCODE.Name = "BARCODE";
            // 
            // CLAIM
            // 
            this.CLAIM.HeaderText = "청구기호";
            this.CLAIM.Name = "CLAIM";
            this.CLAIM.Width = 180;
            // 
            // BOOKNAME
            // 
            this.BOOKNAME.HeaderText = "서명";
            this.BOOKNAME.Name = "BOOKNAME";
            this.BOOKNAME.Width = 300;
            // 
            // AUTHOR
            // 
            this.AUTHOR.HeaderText = "저자";
            this.AUTHOR.Name = "AUTHOR";
            this.AUTHOR.Width = 120;
            // 
            // LOCATION
            // 
            this.LOCATION.HeaderText = "소장위치";
            this.LOCATION.Name = "LOCATION";
            // 
            // STATE
            // 
            this.STATE.HeaderText = "도서상태";
            this.STATE.Name = "STATE";
            this.STATE.Width = 90;
            // 
            // OrderBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.booklist);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "OrderBook";
            this.Text = "도서배가";
            this.Load += new System.EventHandler(this.OrderBook_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.booklist)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox combo_location;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox combo_excate;
        private System.Windows.Forms.Button btn_search;
        private System.Windows.Forms.Button btn_refresh;
        private System.Windows.Forms.Label label_count;
        private System.Windows.Forms.DataGridView booklist;
        private System.Windows.Forms.DataGridViewTextBoxColumn NO;
        private System.Windows.Forms.DataGridViewTextBoxColumn BARCODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn CLAIM;
        private System.Windows.Forms.DataGridViewTextBoxColumn BOOKNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn AUTHOR;
        private System.Windows.Forms.DataGridViewTextBoxColumn LOCATION;
        private System.Windows.Forms.DataGridViewTextBoxColumn STATE;
    }
}
