namespace DorraNia.Print
{
    partial class ClaimPrint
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
            this.txt_leftmargin = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_topmargin = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numeric_start = new System.Windows.Forms.NumericUpDown();
            this.chk_v = new System.Windows.Forms.CheckBox();
            this.chk_vupper = new System.Windows.Forms.CheckBox();
            this.chk_c = new System.Windows.Forms.CheckBox();
            this.chk_cupper = new System.Windows.Forms.CheckBox();
            this.chk_outline = new System.Windows.Forms.CheckBox();
            this.btn_print = new System.Windows.Forms.Button();
            this.btn_cancle = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_start)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 18);
            this.label1.Name = "label1";
            this.label1.Text = "왼쪽여백(mm)";
            // 
            // txt_leftmargin
            // 
            this.txt_leftmargin.Location = new System.Drawing.Point(110, 14);
            this.txt_leftmargin.Name = "txt_leftmargin";
            this.txt_leftmargin.Size = new System.Drawing.Size(50, 21);
            this.txt_leftmargin.Text = "7";
            this.txt_leftmargin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 46);
            this.label2.Name = "label2";
            this.label2.Text = "위쪽여백(mm)";
            // 
            // txt_topmargin
            // 
            this.txt_topmargin.Location = new System.Drawing.Point(110, 42);
            this.txt_topmargin.Name = "txt_topmargin";
            this.txt_topmargin.Size = new System.Drawing.Size(50, 21);
            this.txt_topmargin.Text = "12";
            this.txt_topmargin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 74);
            this.label3.Name = "label3";
            this.label3.Text = "시작 칸 (1~40)";
            // 
            // numeric_start
            // 
            this.numeric_start.Location = new System.Drawing.Point(110, 70);
            this.numeric_start.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.numeric_start.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numeric_start.Name = "numeric_start";
            this.numeric_start.Size = new System.Drawing.Size(60, 21);
            this.numeric_start.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // chk_v
            // 
            this.chk_v.AutoSize = true;
            this.chk_v.Location = new System.Drawing.Point(17, 102);
            this.chk_v.Name = "chk_v";
            this.chk_v.Text = "권차 앞에 v. 넣기";
            this.chk_v.UseVisualStyleBackColor = true;
            this.chk_v.Checked = true;
            this.chk_v.CheckedChanged += new System.EventHandler(this.chk_v_CheckedChanged);
            // 
            // chk_vupper
            // 
            this.chk_vupper.AutoSize = true;
            this.chk_vupper.Location = new System.Drawing.Point(150, 102);
            this.chk_vupper.Name = "chk_vupper";
            this.chk_vupper.Text = "대문자(V.)";
            this.chk_vupper.UseVisualStyleBackColor = true;
            // 
            // chk_c
            // 
            this.chk_c.AutoSize = true;
            this.chk_c.Location = new System.Drawing.Point(17, 126);
            this.chk_c.Name = "chk_c";
            this.chk_c.Text = "복본 앞에 c. 넣기";
            this.chk_c.UseVisualStyleBackColor = true;
            this.chk_c.Checked = true;
            this.chk_c.CheckedChanged += new System.EventHandler(this.chk_v_CheckedChanged);
            // 
            // chk_cupper
            // 
            this.chk_cupper.AutoSize = true;
            this.chk_cupper.Location = new System.Drawing.Point(150, 126);
            this.chk_cupper.Name = "chk_cupper";
            this.chk_cupper.Text = "대문자(C.)";
            this.chk_cupper.UseVisualStyleBackColor = true;
            // 
            // chk_outline
            // 
            this.chk_outline.AutoSize = true;
            this.chk_outline.Location = new System.Drawing.Point(17, 150);
            this.chk_outline.Name = "chk_outline";
            this.chk_outline.Text = "라벨 테두리 인쇄";
            this.chk_outline.UseVisualStyleBackColor = true;
            // 
            // btn_print
            // 
            this.btn_print.Location = new System.Drawing.Point(84, 178);
            this.btn_print.Name = "btn_print";
            this.btn_print.Size = new System.Drawing.Size(75, 27);
            this.btn_print.Text = "미리보기";
            this.btn_print.UseVisualStyleBackColor = true;
            this.btn_print.Click += new System.EventHandler(this.btn_print_Click);
            // 
            // btn_cancle
            // 
            this.btn_cancle.Location = new System.Drawing.Point(165, 178);
            this.btn_cancle.Name = "btn_cancle";
            this.btn_cancle.Size = new System.Drawing.Size(75, 27);
            this.btn_cancle.Text = "닫기";
            this.btn_cancle.UseVisualStyleBackColor = true;
            this.btn_cancle.Click += new System.EventHandler(this.btn_cancle_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
            // 
            // ClaimPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(254, 217);
            this.Controls.Add(this.btn_cancle);
            this.Controls.Add(this.btn_print);
            this.Controls.Add(this.chk_outline);
            this.Controls.Add(this.chk_cupper);
            this.Controls.Add(this.chk_c);
            this.Controls.Add(this.chk_vupper);
            this.Controls.Add(this.chk_v);
            this.Controls.Add(this.numeric_start);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_topmargin);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_leftmargin);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClaimPrint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "청구기호출력";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.numeric_start)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_leftmargin;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_topmargin;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numeric_start;
        private System.Windows.Forms.CheckBox chk_v;
        private System.Windows.Forms.CheckBox chk_vupper;
        private System.Windows.Forms.CheckBox chk_c;
        private System.Windows.Forms.CheckBox chk_cupper;
        private System.Windows.Forms.CheckBox chk_outline;
        private System.Windows.Forms.Button btn_print;
        private System.Windows.Forms.Button btn_cancle;
        private System.Drawing.Printing.PrintDocument printDocument1;
    }
}
