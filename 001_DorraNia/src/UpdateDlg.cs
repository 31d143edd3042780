/*
 * Shows the running and newest versions and returns the user's choice through DialogResult, which
 * closes the dialog when it is shown modally. Both "later" and "skip" return Cancel, so the caller
 * can tell them apart only by reading SKIPUPDATE. The three-argument constructor fills the labels
 * and decides whether the notes link is shown.
 */
using System;
using System.Windows.Forms;

namespace DorraNia
{
    /// <summary>
    /// Offers the newer version found by StartPage's version check. OK starts the update;
    /// "이 버전 건너뛰기" stores the version in Settings.SKIPUPDATE so it is not offered again.
    /// </summary>
    public partial class UpdateDlg : Form
    {
        private string latestVer;
        private string latestUrl;

        public UpdateDlg()
        {
            InitializeComponent();
        }

        public UpdateDlg(string exeVer, string latestVer, string latestUrl)
        {
            InitializeComponent();

            // Both strings are trimmed once here, so the stored skip value and the link test use
            // the cleaned text. A null argument throws at this point.
            this.latestVer = latestVer.Trim();
            this.latestUrl = latestUrl.Trim();

            this.label_current.Text = "현재 버전 : " + exeVer;
            this.label_latest.Text = "최신 버전 : " + this.latestVer;
            // A URL of only spaces becomes "" after Trim, so the link stays hidden.
            this.link_info.Visible = this.latestUrl != "";
        }

        private void btn_update_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void btn_later_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btn_skip_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.SKIPUPDATE = this.latestVer;
            // Save writes the setting to the user settings so it persists after the program exits.
            Properties.Settings.Default.Save();

            this.DialogResult = DialogResult.Cancel;
        }

        private void link_info_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The URL goes to the shell's default handler. Any failure is shown as a message
                // instead of escaping the click handler.
                System.Diagnostics.Process.Start(this.latestUrl);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
