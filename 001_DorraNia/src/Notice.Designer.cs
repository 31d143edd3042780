namespace DorraNia
{
    partial class Notice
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
            this.txt_notice = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.check_today = new System.Windows.Forms.CheckBox();
            this.btn_close = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_notice
            // 
            this.txt_notice.BackColor = System.Drawing.Color.White;
            this.txt_notice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_notice.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt_notice.Location = new System.Drawing.Point(0, 0);
            this.txt_notice.Multiline = true;
            this.txt_notice.Name = "txt_notice";
            this.txt_notice.ReadOnly = true;
            this.txt_notice.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_notice.Size = new System.Drawing.Size(400, 265);
            this.txt_notice.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.check_today);
            this.panel1.Controls.Add(this.btn_close);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 265);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(400, 35);
            this.panel1.TabIndex = 1;
            // 
            // check_today
            // 
            this.check_today.AutoSize = true;
            this.check_today.Location = new System.Drawing.Point(10, 10);
            this.check_today.Name = "check_today";
            this.check_today.Size = new System.Drawing.Size(136, 16);
            this.check_today.TabIndex = 0;
            this.check_today.Text = "오늘 하루 열지 않기";
            this.check_today.UseVisualStyleBackColor = true;
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_close.Location = new System.Drawing.Point(315, 5);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 25);
            this.btn_close.TabIndex = 1;
            this.btn_close.Text = "닫기";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // Notice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Controls.Add(this.txt_notice);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Notice";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "공지사항";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox txt_notice;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox check_today;
        private System.Windows.Forms.Button btn_close;
    }
}
