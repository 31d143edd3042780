namespace DorraNia.BakcupOption
{
    partial class Set_Backup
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
            this.check_auto = new System.Windows.Forms.CheckBox();
            this.group_run = new System.Windows.Forms.GroupBox();
            this.radio_both = new System.Windows.Forms.RadioButton();
            this.radio_start = new System.Windows.Forms.RadioButton();
            this.radio_exit = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.num_day = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_path = new System.Windows.Forms.TextBox();
            this.btn_path = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.group_run.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_day)).BeginInit();
            this.SuspendLayout();
            // 
            // check_auto
            // 
            this.check_auto.AutoSize = true;
            this.check_auto.Location = new System.Drawing.Point(15, 15);
            this.check_auto.Name = "check_auto";
            this.check_auto.Size = new System.Drawing.Size(112, 16);
            this.check_auto.TabIndex = 0;
            this.check_auto.Text = "자동백업 사용";
            this.check_auto.UseVisualStyleBackColor = true;
            this.check_auto.CheckedChanged += new System.EventHandler(this.check_auto_CheckedChanged);
            // 
            // group_run
            // 
            this.group_run.Controls.Add(this.radio_both);
            this.group_run.Controls.Add(this.radio_start);
            this.group_run.Controls.Add(this.radio_exit);
            this.group_run.Location = new System.Drawing.Point(15, 40);
            this.group_run.Name = "group_run";
            this.group_run.Size = new System.Drawing.Size(350, 50);
            this.group_run.TabIndex = 1;
            this.group_run.TabStop = false;
            this.group_run.Text = "백업 시점";
            // 
            // radio_both
            // 
            this.radio_both.AutoSize = true;
            this.radio_both.Location = new System.Drawing.Point(12, 20);
            this.radio_both.Name = "radio_both";
            this.radio_both.Size = new System.Drawing.Size(111, 16);
            this.radio_both.TabIndex = 0;
            this.radio_both.TabStop = true;
            this.radio_both.Text = "시작 및 종료 시";
            this.radio_both.UseVisualStyleBackColor = true;
            // 
            // radio_start
            // 
            this.radio_start.AutoSize = true;
            this.radio_start.Location = new System.Drawing.Point(135, 20);
            this.radio_start.Name = "radio_start";
            this.radio_start.Size = new System.Drawing.Size(75, 16);
            this.radio_start.TabIndex = 1;
            this.radio_start.Text = "시작 시";
            this.radio_start.UseVisualStyleBackColor = true;
            // 
            // radio_exit
            // 
            this.radio_exit.AutoSize = true;
            this.radio_exit.Location = new System.Drawing.Point(230, 20);
            this.radio_exit.Name = "radio_exit";
            this.radio_exit.Size = new System.Drawing.Size(75, 16);
            this.radio_exit.TabIndex = 2;
            this.radio_exit.Text = "종료 시";
            this.radio_exit.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 104);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "백업 주기";
            // 
            // num_day
            // 
            this.num_day.Location = new System.Drawing.Point(85, 100);
            this.num_day.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
            this.num_day.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_day.Name = "num_day";
            this.num_day.Size = new System.Drawing.Size(60, 21);
            this.num_day.TabIndex = 3;
            this.num_day.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(150, 104);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "일마다";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 138);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "백업 폴더";
            // 
            // txt_path
            // 
            this.txt_path.Location = new System.Drawing.Point(85, 134);
            this.txt_path.Name = "txt_path";
            this.txt_path.Size = new System.Drawing.Size(210, 21);
            this.txt_path.TabIndex = 6;
            // 
            // btn_path
            // 
            this.btn_path.Location = new System.Drawing.Point(300, 132);
            this.btn_path.Name = "btn_path";
            this.btn_path.Size = new System.Drawing.Size(65, 25);
            this.btn_path.TabIndex = 7;
            this.btn_path.Text = "찾기";
            this.btn_path.UseVisualStyleBackColor = true;
            this.btn_path.Click += new System.EventHandler(this.btn_path_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(205, 175);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 25);
            this.btn_ok.TabIndex = 8;
            this.btn_ok.Text = "확인";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(290, 175);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 25);
            this.btn_cancel.TabIndex = 9;
            this.btn_cancel.Text = "취소";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // Set_Backup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 215);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_path);
            this.Controls.Add(this.txt_path);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.num_day);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.group_run);
            this.Controls.Add(this.check_auto);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Set_Backup";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "자동백업 설정";
            this.group_run.ResumeLayout(false);
            this.group_run.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_day)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox check_auto;
        private System.Windows.Forms.GroupBox group_run;
        private System.Windows.Forms.RadioButton radio_both;
        private System.Windows.Forms.RadioButton radio_start;
        private System.Windows.Forms.RadioButton radio_exit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown num_day;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_path;
        private System.Windows.Forms.Button btn_path;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
    }
}
