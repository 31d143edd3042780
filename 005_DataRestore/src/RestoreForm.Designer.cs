namespace DataRestore
{
    partial class RestoreForm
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
            this.txt_file = new System.Windows.Forms.TextBox();
            this.btn_find = new System.Windows.Forms.Button();
            this.btn_restore = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "복구할 백업 파일";
            // 
            // txt_file
            // 
            this.txt_file.Location = new System.Drawing.Point(15, 42);
            this.txt_file.Name = "txt_file";
            this.txt_file.Size = new System.Drawing.Size(300, 21);
            this.txt_file.TabIndex = 1;
            // 
            // btn_find
            // 
            this.btn_find.Location = new System.Drawing.Point(320, 40);
            this.btn_find.Name = "btn_find";
            this.btn_find.Size = new System.Drawing.Size(65, 25);
            this.btn_find.TabIndex = 2;
            this.btn_find.Text = "찾기";
            this.btn_find.UseVisualStyleBackColor = true;
            this.btn_find.Click += new System.EventHandler(this.btn_find_Click);
            // 
            // btn_restore
            // 
            this.btn_restore.Location = new System.Drawing.Point(225, 80);
            this.btn_restore.Name = "btn_restore";
            this.btn_restore.Size = new System.Drawing.Size(75, 25);
            this.btn_restore.TabIndex = 3;
            this.btn_restore.Text = "복구";
            this.btn_restore.UseVisualStyleBackColor = true;
            this.btn_restore.Click += new System.EventHandler(this.btn_restore_Click);
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(310, 80);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 25);
            this.btn_close.TabIndex = 4;
            this.btn_close.Text = "닫기";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // RestoreForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 120);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.btn_restore);
            this.Controls.Add(this.btn_find);
            this.Controls.Add(this.txt_file);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "RestoreForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DRABEZO 데이터 복구";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_file;
        private System.Windows.Forms.Button btn_find;
        private System.Windows.Forms.Button btn_restore;
        private System.Windows.Forms.Button btn_close;
    }
}
