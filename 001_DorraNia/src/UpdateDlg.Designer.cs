namespace DorraNia
{
    partial class UpdateDlg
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
            this.label1 = new System.Windows.Forms.Label();
            this.label_current = new System.Windows.Forms.Label();
            this.label_latest = new System.Windows.Forms.Label();
            this.link_info = new System.Windows.Forms.LinkLabel();
            this.btn_update = new System.Windows.Forms.Button();
            this.btn_later = new System.Windows.Forms.Button();
            this.btn_skip = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(250, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "새로운 버전이 있습니다. 업데이트 하시겠습니까?";
            // 
            // label_current
            // 
            this.label_current.AutoSize = true;
            this.label_current.Location = new System.Drawing.Point(22, 50);
            this.label_current.Name = "label_current";
            this.label_current.Size = new System.Drawing.Size(69, 12);
            this.label_current.TabIndex = 1;
            this.label_current.Text = "현재 버전 : ";
            // 
            // label_latest
            // 
            this.label_latest.AutoSize = true;
            this.label_latest.Location = new System.Drawing.Point(22, 72);
            this.label_latest.Name = "label_latest";
            this.label_latest.Size = new System.Drawing.Size(69, 12);
            this.label_latest.TabIndex = 2;
            this.label_latest.Text = "최신 버전 : ";
            // 
            // link_info
            // 
            this.link_info.AutoSize = true;
            this.link_info.Location = new System.Drawing.Point(22, 96);
            this.link_info.Name = "link_info";
            this.link_info.Size = new System.Drawing.Size(101, 12);
            this.link_info.TabIndex = 3;
            this.link_info.TabStop = true;
            this.link_info.Text = "업데이트 내용 보기";
            this.link_info.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_info_LinkClicked);
            // 
            // btn_update
            // 
            this.btn_update.Location = new System.Drawing.Point(24, 125);
            this.btn_update.Name = "btn_update";
            this.btn_update.Size = new System.Drawing.Size(95, 27);
            this.btn_update.TabIndex = 4;
            this.btn_update.Text = "업데이트";
            this.btn_update.UseVisualStyleBackColor = true;
            this.btn_update.Click += new System.EventHandler(this.btn_update_Click);
            // 
            // btn_later
            // 
            this.btn_later.Location = new System.Drawing.Point(125, 125);
            this.btn_later.Name = "btn_later";
            this.btn_later.Size = new System.Drawing.Size(95, 27);
            this.btn_later.TabIndex = 5;
            this.btn_later.Text = "다음에";
            this.btn_later.UseVisualStyleBackColor = true;
            this.btn_later.Click += new System.EventHandler(this.btn_later_Click);
            // 
            // btn_skip
            // 
            this.btn_skip.Location = new System.Drawing.Point(226, 125);
            this.btn_skip.Name = "btn_skip";
            this.btn_skip.Size = new System.Drawing.Size(120, 27);
            this.btn_skip.TabIndex = 6;
            this.btn_skip.Text = "이 버전 건너뛰기";
            this.btn_skip.UseVisualStyleBackColor = true;
            this.btn_skip.Click += new System.EventHandler(this.btn_skip_Click);
            // 
            // UpdateDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 170);
            this.Controls.Add(this.btn_skip);
            this.Controls.Add(this.btn_later);
            this.Controls.Add(this.btn_update);
            this.Controls.Add(this.link_info);
            this.Controls.Add(this.label_latest);
            this.Controls.Add(this.label_current);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateDlg";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DRABEZO 업데이트";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_current;
        private System.Windows.Forms.Label label_latest;
        private System.Windows.Forms.LinkLabel link_info;
        private System.Windows.Forms.Button btn_update;
        private System.Windows.Forms.Button btn_later;
        private System.Windows.Forms.Button btn_skip;
    }
}
