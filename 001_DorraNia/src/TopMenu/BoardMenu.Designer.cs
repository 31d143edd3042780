using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorraNia.TopMenu
{
    partial class BoardMenu
    {
        private IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton btn_board;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BoardMenu));
            this.toolStrip1 = new ToolStrip();
            this.btn_board = new ToolStripButton();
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
                this.btn_board});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new Padding(5, 0, 0, 0);
            this.toolStrip1.Size = new Size(284, 55);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btn_board
            // 
            this.btn_board.AutoToolTip = false;
            this.btn_board.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btn_board.Image = (Image)resources.GetObject("btn_board.Image");
            this.btn_board.ImageScaling = ToolStripItemImageScaling.None;
            this.btn_board.ImageTransparentColor = Color.Magenta;
            this.btn_board.Margin = new Padding(0, 1, 0, 0);
            this.btn_board.Name = "btn_board";
            this.btn_board.Size = new Size(54, 54);
            this.btn_board.Text = "게시판";
            this.btn_board.Click += new EventHandler(this.btn_board_Click);
            // 
            // BoardMenu
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(284, 55);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "BoardMenu";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "BoardMenu";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
