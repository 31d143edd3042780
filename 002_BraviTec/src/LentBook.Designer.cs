namespace BraviTec
{
    partial class LentBook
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LentBook));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pic_title = new System.Windows.Forms.PictureBox();
            this.pic_home = new System.Windows.Forms.PictureBox();
            this.label_info = new System.Windows.Forms.Label();
            this.txt_code = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.booklist = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label_info2 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.userpanel = new System.Windows.Forms.Panel();
            this.label_curLent = new System.Windows.Forms.Label();
            this.label_maxlent = new System.Windows.Forms.Label();
            this.label_lentdate = new System.Windows.Forms.Label();
            this.label_username = new System.Windows.Forms.Label();
            this.label_usercode = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pic_title)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_home)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.booklist)).BeginInit();
            this.userpanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pic_title
            // 
            this.pic_title.BackColor = System.Drawing.Color.Black;
            this.pic_title.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pic_title.BackgroundImage")));
            this.pic_title.Location = new System.Drawing.Point(11, 12);
            this.pic_title.Name = "pic_title";
            this.pic_title.Size = new System.Drawing.Size(350, 85);
            this.pic_title.TabIndex = 0;
            this.pic_title.TabStop = false;
            // 
            // pic_home
            // 
            this.pic_home.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pic_home.BackgroundImage")));
            this.pic_home.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pic_home.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_home.Location = new System.Drawing.Point(597, 14);
            this.pic_home.Name = "pic_home";
            this.pic_home.Size = new System.Drawing.Size(346, 82);
            this.pic_home.TabIndex = 1;
            this.pic_home.TabStop = false;
            this.pic_home.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_home_MouseDown);
            // 
            // label_info
            // 
            this.label_info.Font = new System.Drawing.Font("굴림", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_info.ForeColor = System.Drawing.Color.Red;
            this.label_info.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_info.Location = new System.Drawing.Point(130, 130);
            this.label_info.Name = "label_info";
            this.label_info.Size = new System.Drawing.Size(792, 27);
            this.label_info.TabIndex = 2;
            this.label_info.Text = "회원번호를 입력해주세요";
            this.label_info.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_code
            // 
            this.txt_code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_code.Font = new System.Drawing.Font("굴림", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt_code.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.txt_code.Location = new System.Drawing.Point(930, 124);
            this.txt_code.Name = "txt_code";
            this.txt_code.Size = new System.Drawing.Size(376, 38);
            this.txt_code.TabIndex = 3;
            this.txt_code.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_code_KeyDown);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("굴림", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.button1.Location = new System.Drawing.Point(1332, 125);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(159, 37);
            this.button1.TabIndex = 4;
            this.button1.Text = "확인";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // booklist
            // 
            this.booklist.AllowUserToAddRows = false;
            this.booklist.AllowUserToDeleteRows = false;
            this.booklist.BackgroundColor = System.Drawing.Color.White;
            this.booklist.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("굴림", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.booklist.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.booklist.ColumnHeadersHeight = 40;
            this.booklist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("굴림", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.booklist.DefaultCellStyle = dataGridViewCellStyle2;
            this.booklist.Location = new System.Drawing.Point(23, 410);
            this.booklist.MultiSelect = false;
            this.booklist.Name = "booklist";
            this.booklist.ReadOnly = true;
            this.booklist.RowHeadersVisible = false;
            this.booklist.RowTemplate.Height = 40;
            this.booklist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.booklist.Size = new System.Drawing.Size(917, 250);
            this.booklist.TabIndex = 6;
            this.booklist.Visible = false;
            // 
            // Column1
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column1.HeaderText = "등록번호";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "도서명";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "도서상태";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "대출일";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "반납일";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // label_info2
            // 
            this.label_info2.AutoSize = true;
            this.label_info2.Font = new System.Drawing.Font("굴림", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_info2.ForeColor = System.Drawing.Color.Red;
            this.label_info2.Location = new System.Drawing.Point(569, 177);
            this.label_info2.Name = "label_info2";
            this.label_info2.Size = new System.Drawing.Size(637, 27);
            this.label_info2.TabIndex = 7;
            this.label_info2.Text = "(키보드 입력예시. EM00000001 또는 EM1 입력)";
            this.label_info2.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // userpanel
            // 
            this.userpanel.BackColor = System.Drawing.Color.White;
            this.userpanel.Controls.Add(this.label_curLent);
            this.userpanel.Controls.Add(this.label_maxlent);
            this.userpanel.Controls.Add(this.label_lentdate);
            this.userpanel.Controls.Add(this.label_username);
            this.userpanel.Controls.Add(this.label_usercode);
            this.userpanel.Controls.Add(this.label5);
            this.userpanel.Controls.Add(this.label4);
            this.userpanel.Controls.Add(this.label3);
            this.userpanel.Controls.Add(this.label1);
            this.userpanel.Controls.Add(this.label2);
            this.userpanel.Font = new System.Drawing.Font("굴림", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.userpanel.Location = new System.Drawing.Point(315, 241);
            this.userpanel.Name = "userpanel";
            this.userpanel.Size = new System.Drawing.Size(911, 156);
            this.userpanel.TabIndex = 12;
            this.userpanel.Visible = false;
            // 
            // label_curLent
            // 
            this.label_curLent.AutoSize = true;
            this.label_curLent.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_curLent.Location = new System.Drawing.Point(699, 69);
            this.label_curLent.Name = "label_curLent";
            this.label_curLent.Size = new System.Drawing.Size(93, 20);
            this.label_curLent.TabIndex = 9;
            this.label_curLent.Text = "Unknown";
            // 
            // label_maxlent
            // 
            this.label_maxlent.AutoSize = true;
            this.label_maxlent.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_maxlent.Location = new System.Drawing.Point(699, 27);
            this.label_maxlent.Name = "label_maxlent";
            this.label_maxlent.Size = new System.Drawing.Size(93, 20);
            this.label_maxlent.TabIndex = 8;
            this.label_maxlent.Text = "Unknown";
            // 
            // label_lentdate
            // 
            this.label_lentdate.AutoSize = true;
            this.label_lentdate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_lentdate.Location = new System.Drawing.Point(142, 111);
            this.label_lentdate.Name = "label_lentdate";
            this.label_lentdate.Size = new System.Drawing.Size(93, 20);
            this.label_lentdate.TabIndex = 7;
            this.label_lentdate.Text = "Unknown";
            // 
            // label_username
            // 
            this.label_username.AutoSize = true;
            this.label_username.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_username.Location = new System.Drawing.Point(142, 69);
            this.label_username.Name = "label_username";
            this.label_username.Size = new System.Drawing.Size(93, 20);
            this.label_username.TabIndex = 6;
            this.label_username.Text = "Unknown";
            // 
            // label_usercode
            // 
            this.label_usercode.AutoSize = true;
            this.label_usercode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_usercode.Location = new System.Drawing.Point(142, 27);
            this.label_usercode.Name = "label_usercode";
            this.label_usercode.Size = new System.Drawing.Size(93, 20);
            this.label_usercode.TabIndex = 5;
            this.label_usercode.Text = "Unknown";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(537, 69);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(159, 20);
            this.label5.TabIndex = 4;
            this.label5.Text = "현재대출권수 : ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(537, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(159, 20);
            this.label4.TabIndex = 3;
            this.label4.Text = "최대대출권수 : ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 111);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(117, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "대출기간 : ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "회원명 : ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(117, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "회원번호 : ";
            // 
            // LentBook
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1500, 680);
            this.Controls.Add(this.userpanel);
            this.Controls.Add(this.label_info2);
            this.Controls.Add(this.booklist);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txt_code);
            this.Controls.Add(this.label_info);
            this.Controls.Add(this.pic_home);
            this.Controls.Add(this.pic_title);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LentBook";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "LentBook";
            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            this.Load += new System.EventHandler(this.LentBook_Load);
            this.Shown += new System.EventHandler(this.LentBook_Shown);
            this.SizeChanged += new System.EventHandler(this.LentBook_SizeChanged);
            this.VisibleChanged += new System.EventHandler(this.LentBook_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LentBook_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LentBook_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LentBook_KeyUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LentBook_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LentBook_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LentBook_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.pic_title)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_home)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.booklist)).EndInit();
            this.userpanel.ResumeLayout(false);
            this.userpanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
