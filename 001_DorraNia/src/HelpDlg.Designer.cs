namespace DorraNia
{
    partial class HelpDlg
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
            this.label_name = new System.Windows.Forms.Label();
            this.label_version = new System.Windows.Forms.Label();
            this.label_info = new System.Windows.Forms.Label();
            this.btn_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.Font = new System.Drawing.Font("굴림", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_name.Location = new System.Drawing.Point(20, 20);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(100, 19);
            this.label_name.TabIndex = 0;
            this.label_name.Text = "DRABEZO";
            // 
            // label_version
            // 
            this.label_version.AutoSize = true;
            this.label_version.Location = new System.Drawing.Point(22, 55);
            this.label_version.Name = "label_version";
            this.label_version.Size = new System.Drawing.Size(45, 12);
            this.label_version.TabIndex = 1;
            this.label_version.Text = "버전 : ";
            // 
            // label_info
            // 
            this.label_info.AutoSize = true;
            this.label_info.Location = new System.Drawing.Point(22, 78);
            this.label_info.Name = "label_info";
            this.label_info.Size = new System.Drawing.Size(240, 12);
            this.label_info.TabIndex = 2;
            this.label_info.Text = "도서관리 프로그램 - 사용 문의는 제조사로 연락주세요.";
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(215, 105);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 25);
            this.btn_close.TabIndex = 3;
            this.btn_close.Text = "닫기";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // HelpDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(310, 145);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.label_info);
            this.Controls.Add(this.label_version);
            this.Controls.Add(this.label_name);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HelpDlg";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "도움말";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.Label label_version;
        private System.Windows.Forms.Label label_info;
        private System.Windows.Forms.Button btn_close;
    }
}
