namespace DorraNia.Print
{
    partial class UserCardPrint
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserCardPrint));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txt_InfoDetail = new System.Windows.Forms.RichTextBox();
            this.txt_library = new System.Windows.Forms.TextBox();
            this.txt_UseInfo = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radio_location4 = new System.Windows.Forms.RadioButton();
            this.radio_location3 = new System.Windows.Forms.RadioButton();
            this.radio_location2 = new System.Windows.Forms.RadioButton();
            this.radio_location1 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radio_Outline1 = new System.Windows.Forms.RadioButton();
            this.radio_Outline0 = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_topmargin = new System.Windows.Forms.TextBox();
            this.txt_leftmargin = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_print = new System.Windows.Forms.Button();
            this.btn_cancle = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(418, 267);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "도서관 이용안내 (회원증 뒷면에 출력됩니다.)";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txt_InfoDetail);
            this.panel1.Controls.Add(this.txt_library);
            this.panel1.Controls.Add(this.txt_UseInfo);
            this.panel1.Location = new System.Drawing.Point(17, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(380, 220);
            this.panel1.TabIndex = 5;
            // 
            // txt_InfoDetail
            // 
            this.txt_InfoDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_InfoDetail.Font = new System.Drawing.Font("HY중고딕", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt_InfoDetail.Location = new System.Drawing.Point(12, 61);
            this.txt_InfoDetail.Name = "txt_InfoDetail";
            this.txt_InfoDetail.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txt_InfoDetail.Size = new System.Drawing.Size(351, 112);
            this.txt_InfoDetail.TabIndex = 5;
            this.txt_InfoDetail.Text = "";
            // 
            // txt_library
            // 
            this.txt_library.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_library.Font = new System.Drawing.Font("HY중고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt_library.Location = new System.Drawing.Point(12, 179);
            this.txt_library.Name = "txt_library";
            this.txt_library.Size = new System.Drawing.Size(351, 19);
            this.txt_library.TabIndex = 3;
            this.txt_library.Text = "OOOO 도서관";
            this.txt_library.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_UseInfo
            // 
            this.txt_UseInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_UseInfo.Font = new System.Drawing.Font("HY중고딕", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt_UseInfo.Location = new System.Drawing.Point(12, 18);
            this.txt_UseInfo.Name = "txt_UseInfo";
            this.txt_UseInfo.Size = new System.Drawing.Size(351, 23);
            this.txt_UseInfo.TabIndex = 1;
            this.txt_UseInfo.Text = "이  용  안  내";
            this.txt_UseInfo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radio_location4);
            this.groupBox2.Controls.Add(this.radio_location3);
            this.groupBox2.Controls.Add(this.radio_location2);
            this.groupBox2.Controls.Add(this.radio_location1);
            this.groupBox2.Location = new System.Drawing.Point(451, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(246, 267);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "출력위치선택";
            // 
            // radio_location4
            // 
            this.radio_location4.Appearance = System.Windows.Forms.Appearance.Button;
            this.radio_location4.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radio_location4.Location = new System.Drawing.Point(16, 217);
            this.radio_location4.Name = "radio_location4";
            this.radio_location4.Size = new System.Drawing.Size(211, 39);
            this.radio_location4.TabIndex = 4;
            this.radio_location4.Text = "4";
            this.radio_location4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radio_location4.UseVisualStyleBackColor = true;
            this.radio_location4.CheckedChanged += new System.EventHandler(this.radio_location4_CheckedChanged);
            // 
            // radio_location3
            // 
            this.radio_location3.Appearance = System.Windows.Forms.Appearance.Button;
            this.radio_location3.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radio_location3.Location = new System.Drawing.Point(16, 155);
            this.radio_location3.Name = "radio_location3";
            this.radio_location3.Size = new System.Drawing.Size(211, 39);
            this.radio_location3.TabIndex = 3;
            this.radio_location3.Text = "3";
            this.radio_location3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radio_location3.UseVisualStyleBackColor = true;
            this.radio_location3.CheckedChanged += new System.EventHandler(this.radio_location3_CheckedChanged);
            // 
            // radio_location2
            // 
            this.radio_location2.Appearance = System.Windows.Forms.Appearance.Button;
            this.radio_location2.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radio_location2.Location = new System.Drawing.Point(16, 95);
            this.radio_location2.Name = "radio_location2";
            this.radio_location2.Size = new System.Drawing.Size(211, 39);
            this.radio_location2.TabIndex = 2;
            this.radio_location2.Text = "2";
            this.radio_location2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radio_location2.UseVisualStyleBackColor = true;
            this.radio_location2.CheckedChanged += new System.EventHandler(this.radio_location2_CheckedChanged);
            // 
            // radio_location1
            // 
            this.radio_location1.Appearance = System.Windows.Forms.Appearance.Button;
            this.radio_location1.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radio_location1.Checked = true;
            this.radio_location1.Location = new System.Drawing.Point(16, 33);
            this.radio_location1.Name = "radio_location1";
            this.radio_location1.Size = new System.Drawing.Size(211, 39);
            this.radio_location1.TabIndex = 1;
            this.radio_location1.TabStop = true;
            this.radio_location1.Text = "1";
            this.radio_location1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radio_location1.UseVisualStyleBackColor = true;
            this.radio_location1.CheckedChanged += new System.EventHandler(this.radio_location1_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radio_Outline1);
            this.groupBox3.Controls.Add(this.radio_Outline0);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.txt_topmargin);
            this.groupBox3.Controls.Add(this.txt_leftmargin);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(717, 11);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(215, 195);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "출력환경";
            // 
            // radio_Outline1
            // 
            this.radio_Outline1.AutoSize = true;
            this.radio_Outline1.Location = new System.Drawing.Point(23, 156);
            this.radio_Outline1.Name = "radio_Outline1";
            this.radio_Outline1.Size = new System.Drawing.Size(111, 19);
            this.radio_Outline1.TabIndex = 7;
            this.radio_Outline1.TabStop = true;
            this.radio_Outline1.Text = "외곽선 있음";
            this.radio_Outline1.UseVisualStyleBackColor = true;
            // 
            // radio_Outline0
            // 
            this.radio_Outline0.AutoSize = true;
            this.radio_Outline0.Location = new System.Drawing.Point(23, 121);
            this.radio_Outline0.Name = "radio_Outline0";
            this.radio_Outline0.Size = new System.Drawing.Size(111, 19);
            this.radio_Outline0.TabIndex = 6;
            this.radio_Outline0.TabStop = true;
            this.radio_Outline0.Text = "외곽선 없음";
            this.radio_Outline0.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(168, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 15);
            this.label3.TabIndex = 5;
            this.label3.Text = "mm";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(168, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 15);
            this.label4.TabIndex = 4;
            this.label4.Text = "mm";
            // 
            // txt_topmargin
            // 
            this.txt_topmargin.Location = new System.Drawing.Point(103, 63);
            this.txt_topmargin.Name = "txt_topmargin";
            this.txt_topmargin.Size = new System.Drawing.Size(59, 24);
            this.txt_topmargin.TabIndex = 3;
            this.txt_topmargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_topmargin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox3_KeyPress);
            // 
            // txt_leftmargin
            // 
            this.txt_leftmargin.Location = new System.Drawing.Point(103, 26);
            this.txt_leftmargin.Name = "txt_leftmargin";
            this.txt_leftmargin.Size = new System.Drawing.Size(59, 24);
            this.txt_leftmargin.TabIndex = 2;
            this.txt_leftmargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txt_leftmargin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox2_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "세로여백";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "가로여백";
            // 
            // btn_print
            // 
            this.btn_print.Location = new System.Drawing.Point(719, 228);
            this.btn_print.Name = "btn_print";
            this.btn_print.Size = new System.Drawing.Size(101, 50);
            this.btn_print.TabIndex = 8;
            this.btn_print.Text = "출력";
            this.btn_print.UseVisualStyleBackColor = true;
            this.btn_print.Click += new System.EventHandler(this.btn_print_Click);
            // 
            // btn_cancle
            // 
            this.btn_cancle.Location = new System.Drawing.Point(831, 229);
            this.btn_cancle.Name = "btn_cancle";
            this.btn_cancle.Size = new System.Drawing.Size(101, 50);
            this.btn_cancle.TabIndex = 9;
            this.btn_cancle.Text = "닫기";
            this.btn_cancle.UseVisualStyleBackColor = true;
            this.btn_cancle.Click += new System.EventHandler(this.btn_cancle_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.DocumentName = "회원증";
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            // 
            // UserCardPrint
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(951, 295);
            this.Controls.Add(this.btn_cancle);
            this.Controls.Add(this.btn_print);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "UserCardPrint";
            this.ShowInTaskbar = false;
            this.Text = "회원증 출력";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserCardPrint_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RichTextBox txt_InfoDetail;
        private System.Windows.Forms.TextBox txt_library;
        private System.Windows.Forms.TextBox txt_UseInfo;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radio_location1;
        private System.Windows.Forms.RadioButton radio_location4;
        private System.Windows.Forms.RadioButton radio_location3;
        private System.Windows.Forms.RadioButton radio_location2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radio_Outline1;
        private System.Windows.Forms.RadioButton radio_Outline0;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_topmargin;
        private System.Windows.Forms.TextBox txt_leftmargin;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_print;
        private System.Windows.Forms.Button btn_cancle;
        private System.Drawing.Printing.PrintDocument printDocument1;
    }
}
