using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorraNia
{
    /// <summary>
    /// The vendor's daily notice ("text,width,height" from Notice.txt). Closing with
    /// "오늘 하루 열지 않기" checked returns OK, which keeps the notice away for the rest of the day.
    /// </summary>
    public partial class Notice : Form
    {
        public Notice()
        {
            InitializeComponent();
        }

        public Notice(string text, int width, int height)
        {
            InitializeComponent();

            this.txt_notice.Text = text;

            if (width > 0 && height > 0)
                this.ClientSize = new Size(width, height);
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            if (check_today.Checked)
                this.DialogResult = DialogResult.OK;
            else
                this.DialogResult = DialogResult.Cancel;
        }
    }
}
