namespace BraviTec
{
    partial class Home
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PictureBox pic_lent;
        private System.Windows.Forms.PictureBox pic_return;
        private System.Windows.Forms.PictureBox pic_title;
        private System.Windows.Forms.PictureBox pic_subtitle;
        private System.Windows.Forms.PictureBox pic_search;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Home));
            this.pic_lent = new System.Windows.Forms.PictureBox();
            this.pic_return = new System.Windows.Forms.PictureBox();
            this.pic_title = new System.Windows.Forms.PictureBox();
            this.pic_subtitle = new System.Windows.Forms.PictureBox();
            this.pic_search = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic_lent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_return)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_title)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_subtitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_search)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_lent
            // 
            this.pic_lent.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pic_lent.BackgroundImage")));
            this.pic_lent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pic_lent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_lent.Location = new System.Drawing.Point(57, 159);
            this.pic_lent.Name = "pic_lent";
            this.pic_lent.Size = new System.Drawing.Size(150, 150);
            this.pic_lent.TabIndex = 4;
            this.pic_lent.TabStop = false;
            this.pic_lent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_lent_MouseDown);
            // 
            // pic_return
            // 
            this.pic_return.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pic_return.BackgroundImage")));
            this.pic_return.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pic_return.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_return.Location = new System.Drawing.Point(277, 159);
            this.pic_return.Name = "pic_return";
            this.pic_return.Size = new System.Drawing.Size(150, 150);
            this.pic_return.TabIndex = 6;
            this.pic_return.TabStop = false;
            this.pic_return.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_return_MouseDown);
            // 
            // pic_title
            // 
            this.pic_title.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pic_title.BackgroundImage")));
            this.pic_title.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pic_title.Location = new System.Drawing.Point(44, 13);
            this.pic_title.Name = "pic_title";
            this.pic_title.Size = new System.Drawing.Size(600, 70);
            this.pic_title.TabIndex = 7;
            this.pic_title.TabStop = false;
            // 
            // pic_subtitle
            // 
            this.pic_subtitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pic_subtitle.BackgroundImage")));
            this.pic_subtitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pic_subtitle.Location = new System.Drawing.Point(44, 87);
            this.pic_subtitle.Name = "pic_subtitle";
            this.pic_subtitle.Size = new System.Drawing.Size(600, 70);
            this.pic_subtitle.TabIndex = 8;
            this.pic_subtitle.TabStop = false;
            // 
            // pic_search
            // 
            this.pic_search.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pic_search.BackgroundImage")));
            this.pic_search.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pic_search.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_search.Location = new System.Drawing.Point(480, 159);
            this.pic_search.Name = "pic_search";
            this.pic_search.Size = new System.Drawing.Size(150, 150);
            this.pic_search.TabIndex = 5;
            this.pic_search.TabStop = false;
            this.pic_search.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_search_MouseDown);
            // 
            // Home
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(680, 380);
            this.ControlBox = false;
            this.Controls.Add(this.pic_subtitle);
            this.Controls.Add(this.pic_title);
            this.Controls.Add(this.pic_return);
            this.Controls.Add(this.pic_search);
            this.Controls.Add(this.pic_lent);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Home";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Home";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Home_Load);
            this.SizeChanged += new System.EventHandler(this.Home_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pic_lent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_return)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_title)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_subtitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_search)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
