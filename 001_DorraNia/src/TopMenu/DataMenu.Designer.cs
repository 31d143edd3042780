namespace DorraNia.TopMenu
{
    partial class DataMenu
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataMenu));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btn_backup = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_restore = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_auto = new System.Windows.Forms.ToolStripButton();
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
            this.btn_backup,
            this.toolStripSeparator1,
            this.btn_restore,
            this.toolStripSeparator2,
            this.btn_auto});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.toolStrip1.Size = new System.Drawing.Size(506, 55);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btn_backup
            // 
            this.btn_backup.AutoToolTip = false;
            this.btn_backup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_backup.Image = ((System.Drawing.Image)(resources.GetObject("btn_backup.Image")));
            this.btn_backup.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btn_backup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_backup.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btn_backup.Name = "btn_backup";
            this.btn_backup.Size = new System.Drawing.Size(76, 54);
            this.btn_backup.Text = "데이터백업";
            this.btn_backup.Click += new System.EventHandler(this.btn_backup_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 55);
            // 
            // btn_restore
            // 
            this.btn_restore.AutoToolTip = false;
            this.btn_restore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_restore.Image = ((System.Drawing.Image)(resources.GetObject("btn_restore.Image")));
            this.btn_restore.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btn_restore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_restore.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btn_restore.Name = "btn_restore";
            this.btn_restore.Size = new System.Drawing.Size(76, 54);
            this.btn_restore.Text = "데이터복구";
            this.btn_restore.Click += new System.EventHandler(this.btn_restore_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 55);
            // 
            // btn_auto
            // 
            this.btn_auto.AutoToolTip = false;
            this.btn_auto.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_auto.Image = ((System.Drawing.Image)(resources.GetObject("btn_auto.Image")));
            this.btn_auto.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btn_auto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_auto.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btn_auto.Name = "btn_auto";
            this.btn_auto.Size = new System.Drawing.Size(92, 54);
            this.btn_auto.Text = "자동백업설정";
            this.btn_auto.Click += new System.EventHandler(this.btn_auto_Click);
            // 
            // DataMenu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(506, 55);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DataMenu";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "DataMenu";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btn_backup;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btn_restore;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btn_auto;
    }
}
