namespace DorraNia.Common
{
    partial class CoolPrintPreviewDialog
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

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_close = new System.Windows.Forms.Button();
            this.label_page = new System.Windows.Forms.Label();
            this.btn_next = new System.Windows.Forms.Button();
            this.btn_prev = new System.Windows.Forms.Button();
            this.btn_first = new System.Windows.Forms.Button();
            this.combo_zoom = new System.Windows.Forms.ComboBox();
            this.btn_setup = new System.Windows.Forms.Button();
            this.btn_print = new System.Windows.Forms.Button();
            this.preview = new System.Windows.Forms.PrintPreviewControl();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_close);
            this.panel1.Controls.Add(this.label_page);
            this.panel1.Controls.Add(this.btn_next);
            this.panel1.Controls.Add(this.btn_prev);
            this.panel1.Controls.Add(this.btn_first);
            this.panel1.Controls.Add(this.combo_zoom);
            this.panel1.Controls.Add(this.btn_setup);
            this.panel1.Controls.Add(this.btn_print);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(884, 40);
            this.panel1.TabIndex = 0;
            // 
            // btn_print
            // 
            this.btn_print.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_print.Location = new System.Drawing.Point(8, 6);
            this.btn_print.Name = "btn_print";
            this.btn_print.Size = new System.Drawing.Size(75, 28);
            this.btn_print.TabIndex = 0;
            this.btn_print.Text = "인쇄";
            this.btn_print.UseVisualStyleBackColor = true;
            this.btn_print.Click += new System.EventHandler(this.btn_print_Click);
            // 
            // btn_setup
            // 
            this.btn_setup.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_setup.Location = new System.Drawing.Point(89, 6);
            this.btn_setup.Name = "btn_setup";
            this.btn_setup.Size = new System.Drawing.Size(90, 28);
            this.btn_setup.TabIndex = 1;
            this.btn_setup.Text = "페이지 설정";
            this.btn_setup.UseVisualStyleBackColor = true;
            this.btn_setup.Click += new System.EventHandler(this.btn_setup_Click);
            // 
            // combo_zoom
            // 
            this.combo_zoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_zoom.FormattingEnabled = true;
            this.combo_zoom.Items.AddRange(new object[] {
            "실제 크기",
            "전체 페이지",
            "페이지 너비",
            "두 페이지",
            "50%",
            "75%",
            "150%",
            "200%"});
            this.combo_zoom.Location = new System.Drawing.Point(190, 10);
            this.combo_zoom.Name = "combo_zoom";
            this.combo_zoom.Size = new System.Drawing.Size(110, 20);
            this.combo_zoom.TabIndex = 2;
            this.combo_zoom.SelectedIndexChanged += new System.EventHandler(this.combo_zoom_SelectedIndexChanged);
            // 
            // btn_first
            // 
            this.btn_first.Location = new System.Drawing.Point(316, 6);
            this.btn_first.Name = "btn_first";
            this.btn_first.Size = new System.Drawing.Size(36, 28);
            this.btn_first.TabIndex = 3;
            this.btn_first.Text = "|◀";
            this.btn_first.UseVisualStyleBackColor = true;
            this.btn_first.Click += new System.EventHandler(this.btn_first_Click);
            // 
            // btn_prev
            // 
            this.btn_prev.Location = new System.Drawing.Point(354, 6);
            this.btn_prev.Name = "btn_prev";
            this.btn_prev.Size = new System.Drawing.Size(36, 28);
            this.btn_prev.TabIndex = 4;
            this.btn_prev.Text = "◀";
            this.btn_prev.UseVisualStyleBackColor = true;
            this.btn_prev.Click += new System.EventHandler(this.btn_prev_Click);
            // 
            // label_page
            // 
            this.label_page.Location = new System.Drawing.Point(392, 12);
            this.label_page.Name = "label_page";
            this.label_page.Size = new System.Drawing.Size(70, 16);
            this.label_page.TabIndex = 5;
            this.label_page.Text = "1 페이지";
            this.label_page.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_next
            // 
            this.btn_next.Location = new System.Drawing.Point(464, 6);
            this.btn_next.Name = "btn_next";
            this.btn_next.Size = new System.Drawing.Size(36, 28);
            this.btn_next.TabIndex = 6;
            this.btn_next.Text = "▶";
            this.btn_next.UseVisualStyleBackColor = true;
            this.btn_next.Click += new System.EventHandler(this.btn_next_Click);
            // 
            // btn_close
            // 
            this.btn_close.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_close.Location = new System.Drawing.Point(516, 6);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 28);
            this.btn_close.TabIndex = 7;
            this.btn_close.Text = "닫기";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // preview
            // 
            this.preview.AutoZoom = true;
            this.preview.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.preview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.preview.Location = new System.Drawing.Point(0, 40);
            this.preview.Name = "preview";
            this.preview.Size = new System.Drawing.Size(884, 621);
            this.preview.TabIndex = 1;
            this.preview.StartPageChanged += new System.EventHandler(this.preview_StartPageChanged);
            // 
            // CoolPrintPreviewDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 661);
            this.Controls.Add(this.preview);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.Name = "CoolPrintPreviewDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "인쇄 미리보기";
            this.Resize += new System.EventHandler(this.CoolPrintPreviewDialog_Resize);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_print;
        private System.Windows.Forms.Button btn_setup;
        private System.Windows.Forms.ComboBox combo_zoom;
        private System.Windows.Forms.Button btn_first;
        private System.Windows.Forms.Button btn_prev;
        private System.Windows.Forms.Label label_page;
        private System.Windows.Forms.Button btn_next;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.PrintPreviewControl preview;
    }
}
