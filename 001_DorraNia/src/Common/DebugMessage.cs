/*
 * Dialog that shows a passed-in text read-only in a scrolling box, with one button that copies it
 * to the clipboard and one that closes it.
 */
using System;
using System.Windows.Forms;

namespace DorraNia.Common
{
    /// <summary>
    /// 오류가 난 SQL 문 같은 긴 글을 복사할 수 있게 보여준다.
    /// </summary>
    public partial class DebugMessage : Form
    {
        public DebugMessage()
        {
            InitializeComponent();
        }

        public DebugMessage(string msg)
        {
            InitializeComponent();
            txt_message.Text = msg;
        }

        private void btn_copy_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on an empty string, so an empty box copies nothing.
            if (txt_message.Text != string.Empty)
                Clipboard.SetText(txt_message.Text);
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
