namespace DorraNia.Book.Batch
{
    partial class ModifyCategory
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
            this.combo_mode = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_category = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.num_digit = new System.Windows.Forms.NumericUpDown();
            this.chk_empty = new System.Windows.Forms.CheckBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.num_digit)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "변경방법";
            // 
            // combo_mode
            // 
            this.combo_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_mode.FormattingEnabled = true;
            this.combo_mode.Items.AddRange(new object[] {
            "입력한 분류기호로 변경",
            "소수점 아래 자리수 맞추기"});
            this.combo_mode.Location = new System.Drawing.Point(90, 15);
            this.combo_mode.Name = "combo_mode";
            this.combo_mode.Size = new System.Drawing.Size(170, 20);
            this.combo_mode.TabIndex = 1;
            this.combo_mode.SelectedIndexChanged += new System.EventHandler(this.combo_mode_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "분류기호";
            // 
            // txt_category
            // 
            this.txt_category.Location = new System.Drawing.Point(90, 44);
            this.txt_category.Name = "txt_category";
            this.txt_category.Size = new System.Drawing.Size(170, 21);
            this.txt_category.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "소수점 아래";
            // 
            // num_digit
            // 
            this.num_digit.Enabled = false;
            this.num_digit.Location = new System.Drawing.Point(90, 73);
            this.num_digit.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.num_digit.Name = "num_digit";
            this.num_digit.Size = new System.Drawing.Size(60, 21);
            this.num_digit.TabIndex = 5;
            this.num_digit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chk_empty
            // 
            this.chk_empty.AutoSize = true;
            this.chk_empty.Location = new System.Drawing.Point(17, 104);
            this.chk_empty.Name = "chk_empty";
            this.chk_empty.Size = new System.Drawing.Size(184, 16);
            this.chk_empty.TabIndex = 6;
            this.chk_empty.Text = "분류기호가 없는 도서만 변경";
            this.chk_empty.UseVisualStyleBackColor = true;
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(104, 132);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 27);
            this.btn_ok.TabIndex = 10;
            this.btn_ok.Text = "확인";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(185, 132);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 27);
            this.btn_cancel.TabIndex = 11;
            this.btn_cancel.Text = "취소";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // ModifyCategory
            // 
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.chk_empty);
            this.Controls.Add(this.num_digit);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_category);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.combo_mode);
            this.Controls.Add(this.label1);
            ((System.ComponentModel.ISupportInitialize)(this.num_digit)).EndInit();
            this.AcceptButton = this.btn_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(274, 171);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModifyCategory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "분류기호 일괄수정";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox combo_mode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_category;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown num_digit;
        private System.Windows.Forms.CheckBox chk_empty;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
    }
}
