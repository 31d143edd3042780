using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorraNia.TopMenu
{
    partial class BankBookMenu
    {
        private IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton btn_bankbook;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btn_bankbook_option;
        private ToolStripButton btn_option;
        private ToolStripButton btn_bankbook_print;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BankBookMenu));
            this.toolStrip1 = new ToolStrip();
            this.btn_bankbook = new ToolStripButton();
            this.btn_bankbook_print = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.btn_bankbook_option = new ToolStripButton();
            this.btn_option = new ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackgroundImage = (Image)resources.GetObject("toolStrip1.BackgroundImage");
            this.toolStrip1.BackgroundImageLayout = ImageLayout.Stretch;
            this.toolStrip1.Dock = DockStyle.Fill;
            this.toolStrip1.GripMargin = new Padding(0);
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.btn_bankbook,
                this.btn_bankbook_print,
                this.toolStripSeparator1,
                this.btn_bankbook_option,
                this.btn_option});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new Padding(5, 0, 0, 0);
            this.toolStrip1.Size = new Size(1084, 55);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btn_bankbook
            // 
            this.btn_bankbook.AutoSize = false;
            this.btn_bankbook.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_bankbook.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btn_bankbook.Image = (Image)resources.GetObject("btn_bankbook.Image");
            this.btn_bankbook.ImageScaling = ToolStripItemImageScaling.None;
            this.btn_bankbook.ImageTransparentColor = Color.Magenta;
            this.btn_bankbook.Name = "btn_bankbook";
            this.btn_bankbook.Size = new Size(71, 52);
            this.btn_bankbook.Text = "toolStripButton1";
            this.btn_bankbook.ToolTipText = "독서통장발급";
            this.btn_bankbook.Click += new EventHandler(this.btn_bankbook_Click);
            // 
            // btn_bankbook_print
            // 
            this.btn_bankbook_print.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btn_bankbook_print.Image = (Image)resources.GetObject("btn_bankbook_print.Image");
            this.btn_bankbook_print.ImageScaling = ToolStripItemImageScaling.None;
            this.btn_bankbook_print.ImageTransparentColor = Color.Magenta;
            this.btn_bankbook_print.Name = "btn_bankbook_print";
            this.btn_bankbook_print.Size = new Size(70, 52);
            this.btn_bankbook_print.Text = "toolStripButton1";
            this.btn_bankbook_print.ToolTipText = "독서통장출력";
            this.btn_bankbook_print.Click += new EventHandler(this.btn_bankbook_print_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 55);
            // 
            // btn_bankbook_option
            // 
            this.btn_bankbook_option.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btn_bankbook_option.Image = (Image)resources.GetObject("btn_bankbook_option.Image");
            this.btn_bankbook_option.ImageScaling = ToolStripItemImageScaling.None;
            this.btn_bankbook_option.ImageTransparentColor = Color.Magenta;
            this.btn_bankbook_option.Margin = new Padding(0, 0, 0, 2);
            this.btn_bankbook_option.Name = "btn_bankbook_option";
            this.btn_bankbook_option.Size = new Size(92, 53);
            this.btn_bankbook_option.Text = "toolStripButton1";
            this.btn_bankbook_option.ToolTipText = "독서통장설정";
            this.btn_bankbook_option.Click += new EventHandler(this.btn_bankbook_option_Click);
            // 
            // btn_option
            // 
            this.btn_option.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btn_option.Image = (Image)resources.GetObject("btn_option.Image");
            this.btn_option.ImageScaling = ToolStripItemImageScaling.None;
            this.btn_option.ImageTransparentColor = Color.Magenta;
            this.btn_option.Name = "btn_option";
            this.btn_option.Size = new Size(69, 52);
            this.btn_option.Text = "toolStripButton2";
            this.btn_option.ToolTipText = "환경설정";
            this.btn_option.Click += new EventHandler(this.btn_option_Click);
            // 
            // BankBookMenu
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1084, 55);
            this.ControlBox = false;
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BankBookMenu";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "BankBookMenu";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
