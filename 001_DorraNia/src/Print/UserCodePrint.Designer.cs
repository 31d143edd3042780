namespace DorraNia.Print
{
    partial class UserCodePrint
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_leftmargin = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_topmargin = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numeric_start = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.radio_Outline0 = new System.Windows.Forms.RadioButton();
            this.radio_Outline1 = new System.Windows.Forms.RadioButton();
            this.btn_print = new System.Windows.Forms.Button();
            this.btn_cancle = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_start)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txt_leftmargin);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txt_topmargin);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.numeric_start);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.radio_Outline0);
            this.groupBox1.Controls.Add(this.radio_Outline1);
            this.groupBox1.Location = new System.Drawing.Point(12, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 150);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "라벨 설정 (3열 8단)";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(15, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 21);
            this.label1.Text = "왼쪽 여백(mm)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_leftmargin
            // 
            this.txt_leftmargin.Location = new System.Drawing.Point(130, 25);
            this.txt_leftmargin.Name = "txt_leftmargin";
            this.txt_leftmargin.Size = new System.Drawing.Size(60, 21);
            this.txt_leftmargin.TabIndex = 1;
            this.txt_leftmargin.Text = "9";
            this.txt_leftmargin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(15, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 21);
            this.label2.Text = "위쪽 여백(mm)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_topmargin
            // 
            this.txt_topmargin.Location = new System.Drawing.Point(130, 52);
            this.txt_topmargin.Name = "txt_topmargin";
            this.txt_topmargin.Size = new System.Drawing.Size(60, 21);
            this.txt_topmargin.TabIndex = 2;
            this.txt_topmargin.Text = "12";
            this.txt_topmargin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(15, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 21);
            this.label3.Text = "시작 위치(칸)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numeric_start
            // 
            this.numeric_start.Location = new System.Drawing.Point(130, 79);
            this.numeric_start.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
            this.numeric_start.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numeric_start.Name = "numeric_start";
            this.numeric_start.Size = new System.Drawing.Size(60, 21);
            this.numeric_start.TabIndex = 3;
            this.numeric_start.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(15, 110);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 21);
            this.label4.Text = "외곽선";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radio_Outline0
            // 
            this.radio_Outline0.Checked = true;
            this.radio_Outline0.Location = new System.Drawing.Point(130, 110);
            this.radio_Outline0.Name = "radio_Outline0";
            this.radio_Outline0.Size = new System.Drawing.Size(70, 21);
            this.radio_Outline0.TabIndex = 4;
            this.radio_Outline0.TabStop = true;
            this.radio_Outline0.Text = "없음";
            // 
            // radio_Outline1
            // 
            this.radio_Outline1.Location = new System.Drawing.Point(205, 110);
            this.radio_Outline1.Name = "radio_Outline1";
            this.radio_Outline1.Size = new System.Drawing.Size(70, 21);
            this.radio_Outline1.TabIndex = 5;
            this.radio_Outline1.Text = "있음";
            // 
            // btn_print
            // 
            this.btn_print.Location = new System.Drawing.Point(130, 170);
            this.btn_print.Name = "btn_print";
            this.btn_print.Size = new System.Drawing.Size(85, 30);
            this.btn_print.TabIndex = 6;
            this.btn_print.Text = "출력";
            this.btn_print.UseVisualStyleBackColor = true;
            this.btn_print.Click += new System.EventHandler(this.btn_print_Click);
            // 
            // btn_cancle
            // 
            this.btn_cancle.Location = new System.Drawing.Point(227, 170);
            this.btn_cancle.Name = "btn_cancle";
            this.btn_cancle.Size = new System.Drawing.Size(85, 30);
            this.btn_cancle.TabIndex = 7;
            this.btn_cancle.Text = "닫기";
            this.btn_cancle.UseVisualStyleBackColor = true;
            this.btn_cancle.Click += new System.EventHandler(this.btn_cancle_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.DocumentName = "회원바코드";
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // UserCodePrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 212);
            this.Controls.Add(this.btn_cancle);
            this.Controls.Add(this.btn_print);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserCodePrint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "회원바코드 출력";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_start)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_leftmargin;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_topmargin;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numeric_start;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton radio_Outline0;
        private System.Windows.Forms.RadioButton radio_Outline1;
        private System.Windows.Forms.Button btn_print;
        private System.Windows.Forms.Button btn_cancle;
        private System.Drawing.Printing.PrintDocument printDocument1;
    }
}
