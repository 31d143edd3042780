namespace DorraNia.Lent_Return.Stats
{
    partial class ReservationFrm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView LentGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn STATS;
        private System.Windows.Forms.DataGridViewTextBoxColumn BOOKCODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn BOOKNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn AUTHOR;
        private System.Windows.Forms.DataGridViewTextBoxColumn USERS;
        private System.Windows.Forms.DataGridViewTextBoxColumn USERCODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn PHONE;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn RESERVEDATE;
        private System.Windows.Forms.DataGridViewTextBoxColumn RETURNDATE;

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
            this.LentGrid = new System.Windows.Forms.DataGridView();
            this.STATS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BOOKCODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BOOKNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AUTHOR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.USERS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.USERCODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PHONE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RESERVEDATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RETURNDATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.LentGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // LentGrid
            // 
            this.LentGrid.AllowUserToAddRows = false;
            this.LentGrid.AllowUserToDeleteRows = false;
            this.LentGrid.AllowUserToResizeRows = false;
            this.LentGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.LentGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.LentGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.LentGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.STATS,
            this.BOOKCODE,
            this.BOOKNAME,
            this.AUTHOR,
            this.USERS,
            this.USERCODE,
            this.PHONE,
            this.UserAddress,
            this.RESERVEDATE,
            this.RETURNDATE});
            this.LentGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LentGrid.Location = new System.Drawing.Point(0, 0);
            this.LentGrid.Name = "LentGrid";
            this.LentGrid.ReadOnly = true;
            this.LentGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.LentGrid.RowTemplate.Height = 23;
            this.LentGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.LentGrid.Size = new System.Drawing.Size(766, 545);
            this.LentGrid.TabIndex = 0;
            this.LentGrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.LentGrid_RowPostPaint);
            // 
            // STATS
            // 
            this.STATS.HeaderText = "도서상태";
            this.STATS.Name = "STATS";
            this.STATS.ReadOnly = true;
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
            // USERS
            // 
            this.USERS.HeaderText = "예약자";
            this.USERS.Name = "USERS";
            this.USERS.ReadOnly = true;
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
            // UserAddress
            // 
            this.UserAddress.HeaderText = "주소";
            this.UserAddress.Name = "UserAddress";
            this.UserAddress.ReadOnly = true;
            // 
            // RESERVEDATE
            // 
            this.RESERVEDATE.HeaderText = "예약일";
            this.RESERVEDATE.Name = "RESERVEDATE";
            this.RESERVEDATE.ReadOnly = true;
            // 
            // RETURNDATE
            // 
            this.RETURNDATE.HeaderText = "반납예정일";
            this.RETURNDATE.Name = "RETURNDATE";
            this.RETURNDATE.ReadOnly = true;
            // 
            // ReservationFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(766, 545);
            this.Controls.Add(this.LentGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReservationFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "예약현황";
            this.Activated += new System.EventHandler(this.ReservationFrm_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.LentGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
