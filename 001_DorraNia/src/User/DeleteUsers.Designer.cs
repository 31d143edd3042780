namespace DorraNia.User
{
    partial class DeleteUsers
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
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.deleteGrid = new System.Windows.Forms.DataGridView();
            this.NO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CHECK = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.USERCODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.USERNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEL_DATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LENT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RETURN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DELAY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DELETE_USER = new System.Windows.Forms.DataGridViewButtonColumn();
            this.REUSE = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btn_AllSel = new System.Windows.Forms.Button();
            this.btn_batchDelete = new System.Windows.Forms.Button();
            this.btn_BatchReUse = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.전체체크ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.전체해제ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.선택체크ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.선택해제ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.deleteGrid)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(9, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(622, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "※ 대출, 반납, 연체 등 사용이력이 있는 회원번호를 삭제할 경우 해당 회원번호로 기록된 ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(625, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(211, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "사용 이력도 함께 삭제됩니다.";
            // 
            // deleteGrid
            // 
            this.deleteGrid.AllowUserToAddRows = false;
            this.deleteGrid.AllowUserToDeleteRows = false;
            this.deleteGrid.AllowUserToResizeRows = false;
            this.deleteGrid.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.deleteGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.deleteGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.deleteGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NO,
            this.CHECK,
            this.USERCODE,
            this.USERNAME,
            this.DEL_DATE,
            this.LENT,
            this.RETURN,
            this.DELAY,
            this.DELETE_USER,
            this.REUSE});
            this.deleteGrid.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.deleteGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.deleteGrid.Location = new System.Drawing.Point(5, 87);
            this.deleteGrid.Name = "deleteGrid";
            this.deleteGrid.ReadOnly = true;
            this.deleteGrid.RowHeadersVisible = false;
            this.deleteGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.deleteGrid.RowTemplate.Height = 23;
            this.deleteGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.deleteGrid.Size = new System.Drawing.Size(940, 472);
            this.deleteGrid.TabIndex = 2;
            this.deleteGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.deleteGrid_CellClick);
            // 
            // NO
            // 
            this.NO.HeaderText = "No";
            this.NO.Name = "NO";
            this.NO.ReadOnly = true;
            this.NO.Width = 50;
            // 
            // CHECK
            // 
            this.CHECK.FillWeight = 50F;
            this.CHECK.HeaderText = "□";
            this.CHECK.Name = "CHECK";
            this.CHECK.ReadOnly = true;
            this.CHECK.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.CHECK.Width = 50;
            // 
            // USERCODE
            // 
            this.USERCODE.HeaderText = "회원번호";
            this.USERCODE.Name = "USERCODE";
            this.USERCODE.ReadOnly = true;
            // 
            // USERNAME
            // 
            this.USERNAME.HeaderText = "회원명";
            this.USERNAME.Name = "USERNAME";
            this.USERNAME.ReadOnly = true;
            // 
            // DEL_DATE
            // 
            this.DEL_DATE.HeaderText = "삭제일";
            this.DEL_DATE.Name = "DEL_DATE";
            this.DEL_DATE.ReadOnly = true;
            // 
            // LENT
            // 
            this.LENT.HeaderText = "대출";
            this.LENT.Name = "LENT";
            this.LENT.ReadOnly = true;
            // 
            // RETURN
            // 
            this.RETURN.HeaderText = "반납";
            this.RETURN.Name = "RETURN";
            this.RETURN.ReadOnly = true;
            // 
            // DELAY
            // 
            this.DELAY.HeaderText = "연체";
            this.DELAY.Name = "DELAY";
            this.DELAY.ReadOnly = true;
            // 
            // DELETE_USER
            // 
            this.DELETE_USER.HeaderText = "삭제";
            this.DELETE_USER.Name = "DELETE_USER";
            this.DELETE_USER.ReadOnly = true;
            // 
            // REUSE
            // 
            this.REUSE.HeaderText = "삭제취소";
            this.REUSE.Name = "REUSE";
            this.REUSE.ReadOnly = true;
            // 
            // btn_AllSel
            // 
            this.btn_AllSel.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_AllSel.Location = new System.Drawing.Point(12, 52);
            this.btn_AllSel.Name = "btn_AllSel";
            this.btn_AllSel.Size = new System.Drawing.Size(114, 26);
            this.btn_AllSel.TabIndex = 3;
            this.btn_AllSel.Text = "전체선택";
            this.btn_AllSel.UseVisualStyleBackColor = true;
            this.btn_AllSel.Click += new System.EventHandler(this.btn_AllSel_Click);
            // 
            // btn_batchDelete
            // 
            this.btn_batchDelete.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_batchDelete.Location = new System.Drawing.Point(675, 55);
            this.btn_batchDelete.Name = "btn_batchDelete";
            this.btn_batchDelete.Size = new System.Drawing.Size(114, 26);
            this.btn_batchDelete.TabIndex = 4;
            this.btn_batchDelete.Text = "일괄삭제";
            this.btn_batchDelete.UseVisualStyleBackColor = true;
            this.btn_batchDelete.Click += new System.EventHandler(this.btn_batchDelete_Click);
            // 
            // btn_BatchReUse
            // 
            this.btn_BatchReUse.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_BatchReUse.Location = new System.Drawing.Point(824, 55);
            this.btn_BatchReUse.Name = "btn_BatchReUse";
            this.btn_BatchReUse.Size = new System.Drawing.Size(114, 26);
            this.btn_BatchReUse.TabIndex = 5;
            this.btn_BatchReUse.Text = "일괄삭제취소";
            this.btn_BatchReUse.UseVisualStyleBackColor = true;
            this.btn_BatchReUse.Click += new System.EventHandler(this.btn_BatchReUse_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.전체체크ToolStripMenuItem,
            this.전체해제ToolStripMenuItem,
            this.toolStripSeparator1,
            this.선택체크ToolStripMenuItem,
            this.선택해제ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(123, 98);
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
            // DeleteUsers
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(950, 563);
            this.Controls.Add(this.btn_BatchReUse);
            this.Controls.Add(this.btn_batchDelete);
            this.Controls.Add(this.btn_AllSel);
            this.Controls.Add(this.deleteGrid);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeleteUsers";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "삭제된 회원번호 관리";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeleteUsers_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.deleteGrid)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView deleteGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn NO;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CHECK;
        private System.Windows.Forms.DataGridViewTextBoxColumn USERCODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn USERNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn DEL_DATE;
        private System.Windows.Forms.DataGridViewTextBoxColumn LENT;
        private System.Windows.Forms.DataGridViewTextBoxColumn RETURN;
        private System.Windows.Forms.DataGridViewTextBoxColumn DELAY;
        private System.Windows.Forms.DataGridViewButtonColumn DELETE_USER;
        private System.Windows.Forms.DataGridViewButtonColumn REUSE;
        private System.Windows.Forms.Button btn_AllSel;
        private System.Windows.Forms.Button btn_batchDelete;
        private System.Windows.Forms.Button btn_BatchReUse;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 전체체크ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 전체해제ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 선택체크ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 선택해제ToolStripMenuItem;
    }
}
