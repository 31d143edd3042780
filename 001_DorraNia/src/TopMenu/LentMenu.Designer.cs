namespace DorraNia.TopMenu
{
    partial class LentMenu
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LentMenu));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btn_lent = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_return = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_reserve = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_stats = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_delay = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_RFID = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_lentopt = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_option = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStrip1.BackgroundImage")));
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_lent,
            this.toolStripSeparator1,
            this.btn_return,
            this.toolStripSeparator2,
            this.btn_reserve,
            this.toolStripSeparator3,
            this.btn_stats,
            this.toolStripSeparator4,
            this.btn_delay,
            this.toolStripSeparator7,
            this.btn_RFID,
            this.toolStripSeparator5,
            this.btn_lentopt,
            this.toolStripSeparator6,
            this.btn_option});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.toolStrip1.Size = new System.Drawing.Size(824, 55);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btn_lent
            // 
            this.btn_lent.AutoToolTip = false;
            this.btn_lent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_lent.Image = ((System.Drawing.Image)(resources.GetObject("btn_lent.Image")));
            this.btn_lent.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btn_lent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_lent.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btn_lent.Name = "btn_lent";
            this.btn_lent.Size = new System.Drawing.Size(56, 54);
            this.btn_lent.Text = "대출";
            this.btn_lent.Click += new System.EventHandler(this.btn_lent_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 55);
            // 
            // btn_return
            // 
            this.btn_return.AutoToolTip = false;
            this.btn_return.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_return.Image = ((System.Drawing.Image)(resources.GetObject("btn_return.Image")));
            this.btn_return.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btn_return.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_return.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btn_return.Name = "btn_return";
            this.btn_return.Size = new System.Drawing.Size(54, 54);
            this.btn_return.Text = "반납";
            this.btn_return.Click += new System.EventHandler(this.btn_return_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 55);
            // 
            // btn_reserve
            // 
            this.btn_reserve.AutoToolTip = false;
            this.btn_reserve.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_reserve.Image = ((System.Drawing.Image)(resources.GetObject("btn_reserve.Image")));
            this.btn_reserve.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btn_reserve.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_reserve.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btn_reserve.Name = "btn_reserve";
            this.btn_reserve.Size = new System.Drawing.Size(56, 54);
            this.btn_reserve.Text = "예약";
            this.btn_reserve.Click += new System.EventHandler(this.btn_reserve_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 55);
            // 
            // btn_stats
            // 
            this.btn_stats.AutoToolTip = false;
            this.btn_stats.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_stats.Image = ((System.Drawing.Image)(resources.GetObject("btn_stats.Image")));
            this.btn_stats.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btn_stats.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_stats.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btn_stats.Name = "btn_stats";
            this.btn_stats.Size = new System.Drawing.Size(64, 54);
            this.btn_stats.Text = "이용현황";
            this.btn_stats.Click += new System.EventHandler(this.btn_stats_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 55);
            // 
            // btn_delay
            // 
            this.btn_delay.AutoToolTip = false;
            this.btn_delay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_delay.Image = ((System.Drawing.Image)(resources.GetObject("btn_delay.Image")));
            this.btn_delay.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btn_delay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_delay.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btn_delay.Name = "btn_delay";
            this.btn_delay.Size = new System.Drawing.Size(61, 54);
            this.btn_delay.Text = "연체관리";
            this.btn_delay.Click += new System.EventHandler(this.btn_delay_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 55);
            // 
            // btn_RFID
            // 
            this.btn_RFID.AutoToolTip = false;
            this.btn_RFID.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_RFID.Image = ((System.Drawing.Image)(resources.GetObject("btn_RFID.Image")));
            this.btn_RFID.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btn_RFID.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_RFID.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btn_RFID.Name = "btn_RFID";
            this.btn_RFID.Size = new System.Drawing.Size(104, 54);
            this.btn_RFID.Text = "대출반납확인";
            this.btn_RFID.Click += new System.EventHandler(this.btn_RFID_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 55);
            // 
            // btn_lentopt
            // 
            this.btn_lentopt.AutoToolTip = false;
            this.btn_lentopt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_lentopt.Image = ((System.Drawing.Image)(resources.GetObject("btn_lentopt.Image")));
            this.btn_lentopt.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btn_lentopt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_lentopt.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btn_lentopt.Name = "btn_lentopt";
            this.btn_lentopt.Size = new System.Drawing.Size(92, 54);
            this.btn_lentopt.Text = "toolStripButton1";
            this.btn_lentopt.Click += new System.EventHandler(this.btn_lentopt_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 55);
            // 
            // btn_option
            // 
            this.btn_option.AutoToolTip = false;
            this.btn_option.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_option.Image = ((System.Drawing.Image)(resources.GetObject("btn_option.Image")));
            this.btn_option.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btn_option.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_option.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btn_option.Name = "btn_option";
            this.btn_option.Size = new System.Drawing.Size(69, 54);
            this.btn_option.Text = "toolStripButton1";
            this.btn_option.Click += new System.EventHandler(this.btn_option_Click);
            // 
            // LentMenu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(824, 55);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LentMenu";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "LentMenu";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btn_lent;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btn_return;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btn_reserve;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btn_stats;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btn_delay;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton btn_lentopt;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton btn_option;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton btn_RFID;
    }
}
