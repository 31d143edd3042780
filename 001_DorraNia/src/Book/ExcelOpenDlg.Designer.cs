namespace DorraNia.Book
{
    partial class ExcelOpenDlg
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
            this.label1 = new System.Windows.Forms.Label();
            this.label_count = new System.Windows.Forms.Label();
            this.booklist = new System.Windows.Forms.DataGridView();
            this.btn_allcheck = new System.Windows.Forms.Button();
            this.btn_load = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.booklist)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(148, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "불러올 도서를 선택하세요";
            // 
            // label_count
            // 
            this.label_count.Location = new System.Drawing.Point(560, 14);
            this.label_count.Name = "label_count";
            this.label_count.Size = new System.Drawing.Size(112, 12);
            this.label_count.TabIndex = 1;
            this.label_count.Text = "총 0건";
            this.label_count.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // booklist
            // 
            this.booklist.AllowUserToAddRows = false;
            this.booklist.AllowUserToDeleteRows = false;
            this.booklist.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.booklist.BackgroundColor = System.Drawing.Color.White;
            this.booklist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.booklist.Location = new System.Drawing.Point(12, 36);
            this.booklist.Name = "booklist";
            this.booklist.RowHeadersVisible = false;
            this.booklist.RowTemplate.Height = 23;
            this.booklist.Size = new System.Drawing.Size(660, 340);
            this.booklist.TabIndex = 2;
            // 
            // btn_allcheck
            // 
            this.btn_allcheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_allcheck.Location = new System.Drawing.Point(12, 386);
            this.btn_allcheck.Name = "btn_allcheck";
            this.btn_allcheck.Size = new System.Drawing.Size(90, 27);
            this.btn_allcheck.TabIndex = 3;
            this.btn_allcheck.Text = "전체선택/해제";
            this.btn_allcheck.UseVisualStyleBackColor = true;
            this.btn_allcheck.Click += new System.EventHandler(this.btn_allcheck_Click);
            // 
            // btn_load
            // 
            this.btn_load.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_load.Location = new System.Drawing.Point(516, 386);
            this.btn_load.Name = "btn_load";
            this.btn_load.Size = new System.Drawing.Size(75, 27);
            this.btn_load.TabIndex = 4;
            this.btn_load.Text = "불러오기";
            this.btn_load.UseVisualStyleBackColor = true;
            this.btn_load.Click += new System.EventHandler(this.btn_load_Click);
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_close.Location = new System.Drawing.Point(597, 386);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 27);
            this.btn_close.TabIndex = 5;
            this.btn_close.Text = "닫기";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // ExcelOpenDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 425);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.btn_load);
            this.Controls.Add(this.btn_allcheck);
            this.Controls.Add(this.booklist);
            this.Controls.Add(this.label_count);
            this.Controls.Add(this.label1);
            this.MinimizeBox = false;
            this.Name = "ExcelOpenDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "엑셀 파일 불러오기";
            ((System.ComponentModel.ISupportInitialize)(this.booklist)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_count;
        private System.Windows.Forms.DataGridView booklist;
        private System.Windows.Forms.Button btn_allcheck;
        private System.Windows.Forms.Button btn_load;
        private System.Windows.Forms.Button btn_close;
    }
}
