namespace DorraNia.Board
{
    partial class ViewFrm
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
            this.btn_close = new System.Windows.Forms.Button();
            this.ContentsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.title = new System.Windows.Forms.Label();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.users = new System.Windows.Forms.Label();
            this.date = new System.Windows.Forms.Label();
            this.btn_modi = new System.Windows.Forms.Button();
            this.btn_reply = new System.Windows.Forms.Button();
            this.btn_delete = new System.Windows.Forms.Button();
            this.txt_reply = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_reply_user = new System.Windows.Forms.TextBox();
            this.txt_reply_password = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ContentsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_close
            // 
            this.btn_close.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_close.Location = new System.Drawing.Point(816, 528);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(68, 45);
            this.btn_close.TabIndex = 9;
            this.btn_close.Text = "닫기";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.button1_Click);
            // 
            // ContentsPanel
            // 
            this.ContentsPanel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ContentsPanel.ColumnCount = 2;
            this.ContentsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.ContentsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.ContentsPanel.Controls.Add(this.title, 0, 0);
            this.ContentsPanel.Controls.Add(this.webBrowser1, 0, 2);
            this.ContentsPanel.Controls.Add(this.users, 1, 0);
            this.ContentsPanel.Controls.Add(this.date, 1, 1);
            this.ContentsPanel.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.ContentsPanel.Location = new System.Drawing.Point(12, 9);
            this.ContentsPanel.Name = "ContentsPanel";
            this.ContentsPanel.RowCount = 3;
            this.ContentsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.ContentsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.ContentsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ContentsPanel.Size = new System.Drawing.Size(876, 465);
            this.ContentsPanel.TabIndex = 1;
            // 
            // title
            // 
            this.title.AutoSize = true;
            this.title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.title.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.title.Location = new System.Drawing.Point(3, 0);
            this.title.Name = "title";
            this.ContentsPanel.SetRowSpan(this.title, 2);
            this.title.Size = new System.Drawing.Size(694, 60);
            this.title.TabIndex = 0;
            this.title.Text = "label1";
            this.title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // webBrowser1
            // 
            this.ContentsPanel.SetColumnSpan(this.webBrowser1, 2);
            this.webBrowser1.Location = new System.Drawing.Point(3, 63);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(870, 402);
            this.webBrowser1.TabIndex = 0;
            // 
            // users
            // 
            this.users.AutoSize = true;
            this.users.Dock = System.Windows.Forms.DockStyle.Fill;
            this.users.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.users.Location = new System.Drawing.Point(703, 0);
            this.users.Name = "users";
            this.users.Size = new System.Drawing.Size(170, 30);
            this.users.TabIndex = 1;
            this.users.Text = "label1";
            this.users.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // date
            // 
            this.date.AutoSize = true;
            this.date.Dock = System.Windows.Forms.DockStyle.Fill;
            this.date.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.date.Location = new System.Drawing.Point(703, 30);
            this.date.Name = "date";
            this.date.Size = new System.Drawing.Size(170, 30);
            this.date.TabIndex = 2;
            this.date.Text = "label1";
            this.date.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_modi
            // 
            this.btn_modi.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_modi.Location = new System.Drawing.Point(652, 528);
            this.btn_modi.Name = "btn_modi";
            this.btn_modi.Size = new System.Drawing.Size(68, 45);
            this.btn_modi.TabIndex = 7;
            this.btn_modi.Text = "수정";
            this.btn_modi.UseVisualStyleBackColor = true;
            this.btn_modi.Click += new System.EventHandler(this.btn_modi_Click);
            // 
            // btn_reply
            // 
            this.btn_reply.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_reply.Location = new System.Drawing.Point(527, 528);
            this.btn_reply.Name = "btn_reply";
            this.btn_reply.Size = new System.Drawing.Size(86, 45);
            this.btn_reply.TabIndex = 6;
            this.btn_reply.Text = "댓글달기";
            this.btn_reply.UseVisualStyleBackColor = true;
            this.btn_reply.Click += new System.EventHandler(this.btn_reply_Click);
            // 
            // btn_delete
            // 
            this.btn_delete.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_delete.Location = new System.Drawing.Point(734, 528);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Size = new System.Drawing.Size(68, 45);
            this.btn_delete.TabIndex = 8;
            this.btn_delete.Text = "삭제";
            this.btn_delete.UseVisualStyleBackColor = true;
            this.btn_delete.Click += new System.EventHandler(this.btn_delete_Click);
            // 
            // txt_reply
            // 
            this.txt_reply.Location = new System.Drawing.Point(17, 528);
            this.txt_reply.Multiline = true;
            this.txt_reply.Name = "txt_reply";
            this.txt_reply.Size = new System.Drawing.Size(497, 110);
            this.txt_reply.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(21, 504);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 14);
            this.label1.TabIndex = 6;
            this.label1.Text = "작성자";
            // 
            // txt_reply_user
            // 
            this.txt_reply_user.Location = new System.Drawing.Point(88, 500);
            this.txt_reply_user.Name = "txt_reply_user";
            this.txt_reply_user.Size = new System.Drawing.Size(100, 23);
            this.txt_reply_user.TabIndex = 3;
            // 
            // txt_reply_password
            // 
            this.txt_reply_password.Location = new System.Drawing.Point(414, 500);
            this.txt_reply_password.Name = "txt_reply_password";
            this.txt_reply_password.Size = new System.Drawing.Size(100, 23);
            this.txt_reply_password.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.Location = new System.Drawing.Point(340, 504);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 14);
            this.label2.TabIndex = 8;
            this.label2.Text = "비밀번호";
            // 
            // ViewFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(900, 650);
            this.ControlBox = false;
            this.Controls.Add(this.txt_reply_password);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_reply_user);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_reply);
            this.Controls.Add(this.btn_delete);
            this.Controls.Add(this.btn_reply);
            this.Controls.Add(this.btn_modi);
            this.Controls.Add(this.ContentsPanel);
            this.Controls.Add(this.btn_close);
            this.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ViewFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ViewFrm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewFrm_FormClosing);
            this.ContentsPanel.ResumeLayout(false);
            this.ContentsPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.TableLayoutPanel ContentsPanel;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Label title;
        private System.Windows.Forms.Label users;
        private System.Windows.Forms.Label date;
        private System.Windows.Forms.Button btn_modi;
        private System.Windows.Forms.Button btn_reply;
        private System.Windows.Forms.Button btn_delete;
        private System.Windows.Forms.TextBox txt_reply;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_reply_user;
        private System.Windows.Forms.TextBox txt_reply_password;
        private System.Windows.Forms.Label label2;
    }
}
