/*
 * Edits the automatic backup settings kept in Properties.Settings. The constructor copies the
 * stored values into the controls, the check box turns the other inputs on or off, and OK checks
 * the folder, writes every value back and saves. Cancel closes without writing anything, so the
 * stored settings change only through btn_ok_Click.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace DorraNia.BakcupOption
{
    /// <summary>
    /// Automatic backup settings: AUTOBACKUP, BACKUPRUN (0 start and exit, 1 start, 2 exit),
    /// BACKUPDATE (days between backups) and BACKUPPATH, kept in Properties.Settings where the
    /// main window's start, exit and AutoBackup read them.
    /// </summary>
    public partial class Set_Backup : Form
    {
        public Set_Backup()
        {
            InitializeComponent();

            check_auto.Checked = Properties.Settings.Default.AUTOBACKUP;

            // Any stored value other than 1 or 2 is shown as start-and-exit, and pressing OK then
            // stores it as 0.
            int run = Properties.Settings.Default.BACKUPRUN;
            if (run == 1)
                radio_start.Checked = true;
            else if (run == 2)
                radio_exit.Checked = true;
            else
                radio_both.Checked = true;

            // Clamped into num_day's range of 1 to 365 because setting Value outside
            // Minimum/Maximum throws. For example, a stored 0 shows as 1 and a stored 400 shows as
            // 365.
            int days = Properties.Settings.Default.BACKUPDATE;
            if (days < num_day.Minimum)
                days = (int)num_day.Minimum;
            if (days > num_day.Maximum)
                days = (int)num_day.Maximum;
            num_day.Value = days;

            txt_path.Text = Properties.Settings.Default.BACKUPPATH;
            // A blank stored path is replaced by the default backup folder.
            if (txt_path.Text.Trim() == "")
                txt_path.Text = "C:\\DRABEZO\\Backup";

            // Runs after loading so the first enabled state matches the stored flag.
            EnableControls(check_auto.Checked);
        }

        private void EnableControls(bool enable)
        {
            group_run.Enabled = enable;
            num_day.Enabled = enable;
            txt_path.Enabled = enable;
            btn_path.Enabled = enable;
        }

        private void check_auto_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls(check_auto.Checked);
        }

        private void btn_path_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = "자동백업 폴더를 선택해주세요.";

            if (dlg.ShowDialog() == DialogResult.OK)
                txt_path.Text = dlg.SelectedPath;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            string path = txt_path.Text.Trim();

            // The folder must exist only when auto backup is on and the path differs from the
            // default folder. The default folder is accepted even if it is missing, and with auto
            // backup off any path, even an empty one, is saved.
            if (check_auto.Checked && path != "C:\\DRABEZO\\Backup" && !Directory.Exists(path))
            {
                MessageBox.Show("자동백업 폴더가 존재하지 않습니다.\r\n자동백업 폴더를 확인해주세요.");
                return;
            }

            Properties.Settings.Default.AUTOBACKUP = check_auto.Checked;

            if (radio_start.Checked)
                Properties.Settings.Default.BACKUPRUN = 1;
            else if (radio_exit.Checked)
                Properties.Settings.Default.BACKUPRUN = 2;
            else
                Properties.Settings.Default.BACKUPRUN = 0;

            Properties.Settings.Default.BACKUPDATE = (int)num_day.Value;
            Properties.Settings.Default.BACKUPPATH = path;

            // Without Save the new values would last only for the current run.
            Properties.Settings.Default.Save();

            this.DialogResult = DialogResult.OK;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
