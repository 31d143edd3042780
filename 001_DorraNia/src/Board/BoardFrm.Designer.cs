namespace DorraNia.Board
{
    partial class BoardFrm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.BoardGrid = new System.Windows.Forms.DataGridView();
            this.SEQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TITLE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.USER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COUNT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_write = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.combo_search = new System.Windows.Forms.ComboBox();
            this.txt_search = new System.Windows.Forms.TextBox();
            this.btn_search = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.combo_view = new System.Windows.Forms.ComboBox();
            this.view_panel = new System.Windows.Forms.Panel();
            this.page_panel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.BoardGrid)).BeginInit();
            this.view_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("굴림", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(655, 36);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BoardGrid
            // 
            this.BoardGrid.AllowUserToAddRows = false;
            this.BoardGrid.AllowUserToDeleteRows = false;
            this.BoardGrid.AllowUserToResizeColumns = false;
            this.BoardGrid.AllowUserToResizeRows = false;
            this.BoardGrid.BackgroundColor = System.Drawing.Color.White;
            this.BoardGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.BoardGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.BoardGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.BoardGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.BoardGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BoardGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SEQ,
            this.NO,
            this.TITLE,
            this.USER,
            this.COUNT,
            this.DATE});
            this.BoardGrid.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.BoardGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.BoardGrid.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BoardGrid.Location = new System.Drawing.Point(44, 138);
            this.BoardGrid.MultiSelect = false;
            this.BoardGrid.Name = "BoardGrid";
            this.BoardGrid.ReadOnly = true;
            this.BoardGrid.RowHeadersVisible = false;
            this.BoardGrid.RowTemplate.Height = 23;
            this.BoardGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.BoardGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.BoardGrid.Size = new System.Drawing.Size(590, 196);
            this.BoardGrid.TabIndex = 2;
            this.BoardGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.BoardGrid_CellClick);
            this.BoardGrid.SizeChanged += new System.EventHandler(this.BoardGrid_SizeChanged);
            // 
            // SEQ
            // 
            this.SEQ.HeaderText = "글번호";
            this.SEQ.Name = "SEQ";
            this.SEQ.ReadOnly = true;
            // 
            // NO
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.NO.DefaultCellStyle = dataGridViewCellStyle3;
            this.NO.HeaderText = "NO";
            this.NO.Name = "NO";
            this.NO.ReadOnly = true;
            this.NO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NO.Visible = false;
            // 
            // TITLE
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.TITLE.DefaultCellStyle = dataGridViewCellStyle4;
            this.TITLE.HeaderText = "TITLE";
            this.TITLE.Name = "TITLE";
            this.TITLE.ReadOnly = true;
            this.TITLE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // USER
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.USER.DefaultCellStyle = dataGridViewCellStyle5;
            this.USER.HeaderText = "작성자";
            this.USER.Name = "USER";
            this.USER.ReadOnly = true;
            this.USER.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // COUNT
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.COUNT.DefaultCellStyle = dataGridViewCellStyle6;
            this.COUNT.HeaderText = "조회수";
            this.COUNT.Name = "COUNT";
            this.COUNT.ReadOnly = true;
            this.COUNT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DATE
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DATE.DefaultCellStyle = dataGridViewCellStyle7;
            this.DATE.HeaderText = "작성일";
            this.DATE.Name = "DATE";
            this.DATE.ReadOnly = true;
            this.DATE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btn_write
            // 
            this.btn_write.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_write.Location = new System.Drawing.Point(512, 549);
            this.btn_write.Name = "btn_write";
            this.btn_write.Size = new System.Drawing.Size(117, 29);
            this.btn_write.TabIndex = 3;
            this.btn_write.Text = "글쓰기";
            this.btn_write.UseVisualStyleBackColor = true;
            this.btn_write.Click += new System.EventHandler(this.btn_write_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.Location = new System.Drawing.Point(22, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 14);
            this.label2.TabIndex = 4;
            this.label2.Text = "검색";
            // 
            // combo_search
            // 
            this.combo_search.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_search.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.combo_search.FormattingEnabled = true;
            this.combo_search.Items.AddRange(new object[] {
            "전체",
            "제목",
            "작성자"});
            this.combo_search.Location = new System.Drawing.Point(80, 8);
            this.combo_search.Name = "combo_search";
            this.combo_search.Size = new System.Drawing.Size(89, 21);
            this.combo_search.TabIndex = 5;
            // 
            // txt_search
            // 
            this.txt_search.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt_search.Location = new System.Drawing.Point(179, 7);
            this.txt_search.Name = "txt_search";
            this.txt_search.Size = new System.Drawing.Size(272, 23);
            this.txt_search.TabIndex = 6;
            this.txt_search.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_search_KeyDown);
            // 
            // btn_search
            // 
            this.btn_search.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_search.Location = new System.Drawing.Point(475, 7);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(77, 23);
            this.btn_search.TabIndex = 7;
            this.btn_search.Text = "검색";
            this.btn_search.UseVisualStyleBackColor = true;
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.Location = new System.Drawing.Point(22, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 14);
            this.label3.TabIndex = 8;
            this.label3.Text = "표시수";
            // 
            // combo_view
            // 
            this.combo_view.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_view.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.combo_view.FormattingEnabled = true;
            this.combo_view.Items.AddRange(new object[] {
            "10",
            "20",
            "30",
            "40",
            "50",
            "100"});
            this.combo_view.Location = new System.Drawing.Point(80, 43);
            this.combo_view.Name = "combo_view";
            this.combo_view.Size = new System.Drawing.Size(89, 21);
            this.combo_view.TabIndex = 9;
            this.combo_view.SelectedIndexChanged += new System.EventHandler(this.combo_view_SelectedIndexChanged);
            // 
            // view_panel
            // 
            this.view_panel.Controls.Add(this.label2);
            this.view_panel.Controls.Add(this.combo_view);
            this.view_panel.Controls.Add(this.combo_search);
            this.view_panel.Controls.Add(this.label3);
            this.view_panel.Controls.Add(this.txt_search);
            this.view_panel.Controls.Add(this.btn_search);
            this.view_panel.Location = new System.Drawing.Point(39, 51);
            this.view_panel.Name = "view_panel";
            this.view_panel.Size = new System.Drawing.Size(590, 74);
            this.view_panel.TabIndex = 10;
            this.view_panel.SizeChanged += new System.EventHandler(this.view_panel_SizeChanged);
            // 
            // page_panel
            // 
            this.page_panel.AutoSize = true;
            this.page_panel.Location = new System.Drawing.Point(39, 440);
            this.page_panel.Name = "page_panel";
            this.page_panel.Size = new System.Drawing.Size(50, 10);
            this.page_panel.TabIndex = 11;
            // 
            // BoardFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(679, 618);
            this.ControlBox = false;
            this.Controls.Add(this.page_panel);
            this.Controls.Add(this.view_panel);
            this.Controls.Add(this.btn_write);
            this.Controls.Add(this.BoardGrid);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BoardFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "BoardFrm";
            this.SizeChanged += new System.EventHandler(this.BoardFrm_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.BoardGrid)).EndInit();
            this.view_panel.ResumeLayout(false);
            this.view_panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView BoardGrid;
        private System.Windows.Forms.Button btn_write;
        private System.Windows.Forms.DataGridViewTextBoxColumn SEQ;
        private System.Windows.Forms.DataGridViewTextBoxColumn NO;
        private System.Windows.Forms.DataGridViewTextBoxColumn TITLE;
        private System.Windows.Forms.DataGridViewTextBoxColumn USER;
        private System.Windows.Forms.DataGridViewTextBoxColumn COUNT;
        private System.Windows.Forms.DataGridViewTextBoxColumn DATE;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox combo_search;
        private System.Windows.Forms.TextBox txt_search;
        private System.Windows.Forms.Button btn_search;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox combo_view;
        private System.Windows.Forms.Panel view_panel;
        private System.Windows.Forms.Panel page_panel;
    }
}
