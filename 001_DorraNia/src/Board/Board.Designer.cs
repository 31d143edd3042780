namespace DorraNia.Board
{
    partial class Board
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
            this.panel_list = new System.Windows.Forms.Panel();
            this.list_board = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_board = new System.Windows.Forms.Panel();
            this.panel_list.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_list
            // 
            this.panel_list.Controls.Add(this.list_board);
            this.panel_list.Controls.Add(this.label1);
            this.panel_list.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_list.Location = new System.Drawing.Point(0, 0);
            this.panel_list.Name = "panel_list";
            this.panel_list.Padding = new System.Windows.Forms.Padding(5);
            this.panel_list.Size = new System.Drawing.Size(180, 618);
            this.panel_list.TabIndex = 0;
            // 
            // list_board
            // 
            this.list_board.Dock = System.Windows.Forms.DockStyle.Fill;
            this.list_board.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.list_board.FormattingEnabled = true;
            this.list_board.IntegralHeight = false;
            this.list_board.ItemHeight = 14;
            this.list_board.Location = new System.Drawing.Point(5, 35);
            this.list_board.Name = "list_board";
            this.list_board.Size = new System.Drawing.Size(170, 578);
            this.list_board.TabIndex = 1;
            this.list_board.SelectedIndexChanged += new System.EventHandler(this.list_board_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(170, 30);
            this.label1.TabIndex = 0;
            this.label1.Text = "게시판 목록";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_board
            // 
            this.panel_board.AutoScroll = true;
            this.panel_board.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_board.Location = new System.Drawing.Point(180, 0);
            this.panel_board.Name = "panel_board";
            this.panel_board.Size = new System.Drawing.Size(700, 618);
            this.panel_board.TabIndex = 1;
            // 
            // Board
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(880, 618);
            this.Controls.Add(this.panel_board);
            this.Controls.Add(this.panel_list);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Board";
            this.Text = "게시판";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Board_FormClosing);
            this.panel_list.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel_list;
        private System.Windows.Forms.ListBox list_board;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel_board;
    }
}
