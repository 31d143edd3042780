namespace DorraNia.Book
{
    partial class OverlapMsg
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
            this.lbl_msg = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_save = new System.Windows.Forms.Button();
            this.btn_skip = new System.Windows.Forms.Button();
            this.btn_saveAll = new System.Windows.Forms.Button();
            this.btn_skipAll = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_msg
            // 
            this.lbl_msg.AutoSize = true;
            this.lbl_msg.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_msg.Location = new System.Drawing.Point(15, 15);
            this.lbl_msg.Name = "lbl_msg";
            this.lbl_msg.TabIndex = 0;
            this.lbl_msg.Text = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 40);
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "이미 저장된 등록번호입니다. 저장하시겠습니까?";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 62);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "(모두저장/모두저장안함은 이후의 중복도서에도 적용됩니다.)";
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(15, 95);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(85, 26);
            this.btn_save.TabIndex = 3;
            this.btn_save.Text = "저장";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // btn_skip
            // 
            this.btn_skip.Location = new System.Drawing.Point(106, 95);
            this.btn_skip.Name = "btn_skip";
            this.btn_skip.Size = new System.Drawing.Size(85, 26);
            this.btn_skip.TabIndex = 4;
            this.btn_skip.Text = "저장안함";
            this.btn_skip.UseVisualStyleBackColor = true;
            this.btn_skip.DialogResult = System.Windows.Forms.DialogResult.No;
            // 
            // btn_saveAll
            // 
            this.btn_saveAll.Location = new System.Drawing.Point(197, 95);
            this.btn_saveAll.Name = "btn_saveAll";
            this.btn_saveAll.Size = new System.Drawing.Size(85, 26);
            this.btn_saveAll.TabIndex = 5;
            this.btn_saveAll.Text = "모두저장";
            this.btn_saveAll.UseVisualStyleBackColor = true;
            this.btn_saveAll.DialogResult = System.Windows.Forms.DialogResult.Yes;
            // 
            // btn_skipAll
            // 
            this.btn_skipAll.Location = new System.Drawing.Point(288, 95);
            this.btn_skipAll.Name = "btn_skipAll";
            this.btn_skipAll.Size = new System.Drawing.Size(95, 26);
            this.btn_skipAll.TabIndex = 6;
            this.btn_skipAll.Text = "모두저장안함";
            this.btn_skipAll.UseVisualStyleBackColor = true;
            this.btn_skipAll.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            // 
            // OverlapMsg
            // 
            this.AcceptButton = this.btn_save;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 135);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "중복도서";
            this.Controls.Add(this.btn_skipAll);
            this.Controls.Add(this.btn_saveAll);
            this.Controls.Add(this.btn_skip);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbl_msg);
            this.Name = "OverlapMsg";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_msg;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Button btn_skip;
        private System.Windows.Forms.Button btn_saveAll;
        private System.Windows.Forms.Button btn_skipAll;
    }
}
