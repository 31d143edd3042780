using System;
using System.Windows.Forms;

namespace DorraNia.Board
{
    /// <summary>
    /// Asks for the password of a post or comment before it is edited or deleted; the caller
    /// compares PassWord with the stored one.
    /// </summary>
    public partial class BoardPassword : Form
    {
        public string PassWord;

        public BoardPassword()
        {
            InitializeComponent();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            PassWord = txt_password.Text;
            this.DialogResult = DialogResult.OK;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void txt_password_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btn_ok_Click(sender, e);
        }
    }
}
