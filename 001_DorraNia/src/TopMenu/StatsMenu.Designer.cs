namespace DorraNia.TopMenu
{
    partial class StatsMenu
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatsMenu));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btn_stats = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_bookstats = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_userstats = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStrip1.BackgroundImage")));
            this.toolStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_stats,
            this.toolStripSeparator1,
            this.btn_bookstats,
            this.toolStripSeparator2,
            this.btn_userstats});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.toolStrip1.Size = new System.Drawing.Size(379, 55);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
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
            this.btn_stats.Size = new System.Drawing.Size(94, 54);
            this.btn_stats.Text = "대출/반납통계";
            this.btn_stats.Click += new System.EventHandler(this.btn_stats_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 55);
            // 
            // btn_bookstats
            // 
            this.btn_bookstats.AutoToolTip = false;
            this.btn_bookstats.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_bookstats.Image = ((System.Drawing.Image)(resources.GetObject("btn_bookstats.Image")));
            this.btn_bookstats.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btn_bookstats.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_bookstats.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btn_bookstats.Name = "btn_bookstats";
            this.btn_bookstats.Size = new System.Drawing.Size(89, 54);
            this.btn_bookstats.Text = "도서보유현황";
            this.btn_bookstats.Click += new System.EventHandler(this.btn_bookstats_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 55);
            // 
            // btn_userstats
            // 
            this.btn_userstats.AutoToolTip = false;
            this.btn_userstats.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_userstats.Image = ((System.Drawing.Image)(resources.GetObject("btn_userstats.Image")));
            this.btn_userstats.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btn_userstats.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_userstats.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btn_userstats.Name = "btn_userstats";
            this.btn_userstats.Size = new System.Drawing.Size(76, 54);
            this.btn_userstats.Text = "이용자현황";
            this.btn_userstats.Click += new System.EventHandler(this.btn_userstats_Click);
            // 
            // StatsMenu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(379, 55);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "StatsMenu";
            this.Text = "StatsMenu";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btn_stats;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btn_bookstats;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btn_userstats;
    }
}
