namespace DorraNia.Book.Batch
{
    partial class BatchProcess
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
            this.label_success = new System.Windows.Forms.Label();
            this.label_failed = new System.Windows.Forms.Label();
            this.list_failed = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.btn_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_success
            // 
            this.label_success.AutoSize = true;
            this.label_success.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_success.Location = new System.Drawing.Point(13, 14);
            this.label_success.Name = "label_success";
            this.label_success.Size = new System.Drawing.Size(70, 12);
            this.label_success.TabIndex = 0;
            this.label_success.Text = "성공 : 0 권";
            // 
            // label_failed
            // 
            this.label_failed.AutoSize = true;
            this.label_failed.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_failed.ForeColor = System.Drawing.Color.Red;
            this.label_failed.Location = new System.Drawing.Point(130, 14);
            this.label_failed.Name = "label_failed";
            this.label_failed.Size = new System.Drawing.Size(70, 12);
            this.label_failed.TabIndex = 1;
            this.label_failed.Text = "실패 : 0 권";
            // 
            // list_failed
            // 
            this.list_failed.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.list_failed.FullRowSelect = true;
            this.list_failed.GridLines = true;
            this.list_failed.HideSelection = false;
            this.list_failed.Location = new System.Drawing.Point(13, 36);
            this.list_failed.Name = "list_failed";
            this.list_failed.Size = new System.Drawing.Size(400, 180);
            this.list_failed.TabIndex = 2;
            this.list_failed.UseCompatibleStateImageBehavior = false;
            this.list_failed.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "등록번호";
            this.columnHeader1.Width = 90;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "서명";
            this.columnHeader2.Width = 190;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "실패사유";
            this.columnHeader3.Width = 110;
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(338, 225);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 27);
            this.btn_close.TabIndex = 3;
            this.btn_close.Text = "닫기";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // BatchProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 262);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.list_failed);
            this.Controls.Add(this.label_failed);
            this.Controls.Add(this.label_success);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchProcess";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "일괄수정 결과";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_success;
        private System.Windows.Forms.Label label_failed;
        private System.Windows.Forms.ListView list_failed;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Button btn_close;
    }
}
