namespace DorraNia.Print
{
    partial class BookListPrint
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
            this.txt_title = new System.Windows.Forms.TextBox();
            this.radio_check = new System.Windows.Forms.RadioButton();
            this.radio_all = new System.Windows.Forms.RadioButton();
            this.btn_print = new System.Windows.Forms.Button();
            this.btn_cancle = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 18);
            this.label1.Name = "label1";
            this.label1.Text = "제목";
            // 
            // txt_title
            // 
            this.txt_title.Location = new System.Drawing.Point(60, 14);
            this.txt_title.Name = "txt_title";
            this.txt_title.Size = new System.Drawing.Size(180, 21);
            this.txt_title.Text = "도서목록";
            // 
            // radio_check
            // 
            this.radio_check.AutoSize = true;
            this.radio_check.Location = new System.Drawing.Point(17, 48);
            this.radio_check.Name = "radio_check";
            this.radio_check.Text = "선택된 도서만";
            this.radio_check.UseVisualStyleBackColor = true;
            this.radio_check.Checked = true;
            this.radio_check.TabStop = true;
            // 
            // radio_all
            // 
            this.radio_all.AutoSize = true;
            this.radio_all.Location = new System.Drawing.Point(130, 48);
            this.radio_all.Name = "radio_all";
            this.radio_all.Text = "전체 도서";
            this.radio_all.UseVisualStyleBackColor = true;
            // 
            // btn_print
            // 
            this.btn_print.Location = new System.Drawing.Point(84, 80);
            this.btn_print.Name = "btn_print";
            this.btn_print.Size = new System.Drawing.Size(75, 27);
            this.btn_print.Text = "미리보기";
            this.btn_print.UseVisualStyleBackColor = true;
            this.btn_print.Click += new System.EventHandler(this.btn_print_Click);
            // 
            // btn_cancle
            // 
            this.btn_cancle.Location = new System.Drawing.Point(165, 80);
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
            // 
            // BookListPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(254, 119);
            this.Controls.Add(this.btn_cancle);
            this.Controls.Add(this.btn_print);
            this.Controls.Add(this.radio_all);
            this.Controls.Add(this.radio_check);
            this.Controls.Add(this.txt_title);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BookListPrint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "도서목록 인쇄";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_title;
        private System.Windows.Forms.RadioButton radio_check;
        private System.Windows.Forms.RadioButton radio_all;
        private System.Windows.Forms.Button btn_print;
        private System.Windows.Forms.Button btn_cancle;
        private System.Drawing.Printing.PrintDocument printDocument1;
    }
}
