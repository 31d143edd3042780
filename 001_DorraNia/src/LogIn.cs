/*
 * Compares the typed password with the one read from the database. The dialog closes with OK only
 * on a match; Cancel closes it otherwise.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;

namespace DorraNia
{
    /// <summary>
    /// The login shown after the start page. The password typed must match LIBRARY.PASSWORD; the
    /// program exits unless this dialog returns OK.
    /// </summary>
    public partial class LogIn : Form
    {
        public LogIn()
        {
            InitializeComponent();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // If DBOpen reports failure, the handler returns and the dialog stays open.
            if (!SQLDB.DBOpen())
                return;

            DbCommand cmd = SQLDB.GetCmd();
            cmd.CommandText = "SELECT PASSWORD FROM LIBRARY";

            string password = null;
            DbDataReader reader = cmd.ExecuteReader();
            // Only the first LIBRARY row is read. With no row, password stays null and nothing
            // typed matches, because TextBox.Text is never null.
            if (reader.Read())
                password = reader[0].ToString();
            reader.Close();

            // On a mismatch the box is cleared and refocused and DialogResult stays unset, so the
            // dialog remains open.
            if (password != txt_password.Text)
            {
                MessageBox.Show("비밀번호가 일치하지 않습니다.");
                txt_password.Text = "";
                txt_password.Focus();
                return;
            }

            // Setting DialogResult on a modally shown form closes it.
            this.DialogResult = DialogResult.OK;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void txt_password_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same check as the OK button.
            if (e.KeyCode == Keys.Enter)
                btn_ok_Click(sender, e);
        }
    }
}
