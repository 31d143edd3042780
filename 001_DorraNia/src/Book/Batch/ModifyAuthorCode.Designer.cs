namespace DorraNia.Book.Batch
{
    partial class ModifyAuthorCode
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
            this.radio_auto = new System.Windows.Forms.RadioButton();
            this.radio_input = new System.Windows.Forms.RadioButton();
            this.txt_author = new System.Windows.Forms.TextBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // radio_auto
            // 
            this.radio_auto.AutoSize = true;
            this.radio_auto.Checked = true;
            this.radio_auto.Location = new System.Drawing.Point(15, 15);
            this.radio_auto.Name = "radio_auto";
            this.radio_auto.Size = new System.Drawing.Size(215, 16);
            this.radio_auto.TabIndex = 0;
            this.radio_auto.TabStop = true;
            this.radio_auto.Text = "저자기호 자동생성 (도서관리설정 기준)";
            this.radio_auto.UseVisualStyleBackColor = true;
            // 
            // radio_input
            // 
            this.radio_input.AutoSize = true;
            this.radio_input.Location = new System.Drawing.Point(15, 42);
            this.radio_input.Name = "radio_input";
            this.radio_input.Size = new System.Drawing.Size(75, 16);
            this.radio_input.TabIndex = 1;
            this.radio_input.Text = "직접입력";
            this.radio_input.UseVisualStyleBackColor = true;
            this.radio_input.CheckedChanged += new System.EventHandler(this.radio_input_CheckedChanged);
            // 
            // txt_author
            // 
            this.txt_author.Enabled = false;
            this.txt_author.Location = new System.Drawing.Point(96, 40);
            this.txt_author.Name = "txt_author";
            this.txt_author.Size = new System.Drawing.Size(134, 21);
            this.txt_author.TabIndex = 2;
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(74, 74);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 27);
            this.btn_ok.TabIndex = 10;
            this.btn_ok.Text = "확인";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(155, 74);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 27);
            this.btn_cancel.TabIndex = 11;
            this.btn_cancel.Text = "취소";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // ModifyAuthorCode
            // 
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.txt_author);
            this.Controls.Add(this.radio_input);
            this.Controls.Add(this.radio_auto);
            this.AcceptButton = this.btn_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(244, 113);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModifyAuthorCode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "저자기호 일괄수정";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton radio_auto;
        private System.Windows.Forms.RadioButton radio_input;
        private System.Windows.Forms.TextBox txt_author;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
    }
}
