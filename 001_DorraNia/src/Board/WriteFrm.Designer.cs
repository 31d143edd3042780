namespace DorraNia.Board
{
    partial class WriteFrm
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
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_cancle = new System.Windows.Forms.Button();
            this.htmlEditorControl1 = new MSDN.Html.Editor.HtmlEditorControl();
            this.btn_save = new System.Windows.Forms.Button();
            this.txt_title = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chk_secret = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_users = new System.Windows.Forms.TextBox();
            this.txt_password = new System.Windows.Forms.TextBox();
            this.label_password = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_cancle
            // 
            this.btn_cancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancle.Location = new System.Drawing.Point(784, 533);
            this.btn_cancle.Name = "btn_cancle";
            this.btn_cancle.Size = new System.Drawing.Size(103, 43);
            this.btn_cancle.TabIndex = 1;
            this.btn_cancle.Text = "취소";
            this.btn_cancle.UseVisualStyleBackColor = true;
            // 
            // htmlEditorControl1
            // 
            this.htmlEditorControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.htmlEditorControl1.InnerText = null;
            this.htmlEditorControl1.Location = new System.Drawing.Point(12, 94);
            this.htmlEditorControl1.Name = "htmlEditorControl1";
            this.htmlEditorControl1.Size = new System.Drawing.Size(875, 433);
            this.htmlEditorControl1.TabIndex = 2;
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(619, 533);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(103, 43);
            this.btn_save.TabIndex = 3;
            this.btn_save.Text = "저장";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // txt_title
            // 
            this.txt_title.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt_title.Location = new System.Drawing.Point(69, 18);
            this.txt_title.Name = "txt_title";
            this.txt_title.Size = new System.Drawing.Size(686, 23);
            this.txt_title.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(12, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 14);
            this.label1.TabIndex = 5;
            this.label1.Text = "제목";
            // 
            // chk_secret
            // 
            this.chk_secret.AutoSize = true;
            this.chk_secret.Enabled = false;
            this.chk_secret.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chk_secret.Location = new System.Drawing.Point(770, 21);
            this.chk_secret.Name = "chk_secret";
            this.chk_secret.Size = new System.Drawing.Size(107, 18);
            this.chk_secret.TabIndex = 6;
            this.chk_secret.Text = "비밀글 설정";
            this.chk_secret.UseVisualStyleBackColor = true;
            this.chk_secret.Visible = false;
            this.chk_secret.CheckedChanged += new System.EventHandler(this.chk_secret_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.Location = new System.Drawing.Point(12, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 14);
            this.label2.TabIndex = 7;
            this.label2.Text = "작성자";
            // 
            // txt_users
            // 
            this.txt_users.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt_users.Location = new System.Drawing.Point(69, 56);
            this.txt_users.Name = "txt_users";
            this.txt_users.Size = new System.Drawing.Size(175, 23);
            this.txt_users.TabIndex = 8;
            // 
            // txt_password
            // 
            this.txt_password.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt_password.Location = new System.Drawing.Point(770, 59);
            this.txt_password.Name = "txt_password";
            this.txt_password.Size = new System.Drawing.Size(107, 23);
            this.txt_password.TabIndex = 10;
            // 
            // label_password
            // 
            this.label_password.AutoSize = true;
            this.label_password.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_password.Location = new System.Drawing.Point(696, 63);
            this.label_password.Name = "label_password";
            this.label_password.Size = new System.Drawing.Size(71, 15);
            this.label_password.TabIndex = 9;
            this.label_password.Text = "비밀번호";
            // 
            // WriteFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(900, 585);
            this.ControlBox = false;
            this.Controls.Add(this.txt_password);
            this.Controls.Add(this.label_password);
            this.Controls.Add(this.txt_users);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chk_secret);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_title);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.htmlEditorControl1);
            this.Controls.Add(this.btn_cancle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WriteFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WriteFrm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WriteFrm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_cancle;
        private MSDN.Html.Editor.HtmlEditorControl htmlEditorControl1;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.TextBox txt_title;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chk_secret;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_users;
        private System.Windows.Forms.TextBox txt_password;
        private System.Windows.Forms.Label label_password;
    }
}
