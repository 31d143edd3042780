/*
 * Reads the executable's configuration file into an editable copy, fills the controls from its
 * appSettings keys, and writes them back when the dialog is saved. Missing, blank or non-numeric
 * values fall back to per-key defaults, and out-of-range numbers or combo indexes are pulled into
 * range. Saving adds any key that is not yet in the file, writes the file, and refreshes the
 * cached appSettings section.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace DorraNia
{
    /// <summary>
    /// [환경설정] 프로그램 설정 파일(appSettings)의 RFID 리더기, ISBN 검색, 저자기호 설정을 고친다.
    /// 저장하면 OK 를 돌려주어 주 화면이 RFID 연결과 각 화면 설정을 다시 읽게 한다.
    /// 판 구분(TYPE)은 보여주기만 하며, RFID 설정은 RFID 를 쓰는 판(TYPE 1, 2)에서만 고칠 수 있다.
    /// </summary>
    public partial class OptionDlg : Form
    {
        /// <summary>
        /// Opened by LoadConfig in the constructor; GetValue, SetValue and the save in btn_ok_Click
        /// all depend on it, so LoadConfig must run before any of them.
        /// </summary>
        private Configuration config;

        public OptionDlg()
        {
            InitializeComponent();
            LoadConfig();
        }

        /// <summary>
        /// A missing key, null value or whitespace-only value yields defaultValue; any other value
        /// is returned trimmed.
        /// </summary>
        private string GetValue(string key, string defaultValue)
        {
            KeyValueConfigurationElement element = config.AppSettings.Settings[key];
            if (element == null || element.Value == null || element.Value.Trim() == "") return defaultValue;
            return element.Value.Trim();
        }

        /// <summary>
        /// Text that does not parse as an int gives the default, so "abc" becomes 0.
        /// </summary>
        private static int ToInt(string value, int defaultValue)
        {
            int result;
            return int.TryParse(value, out result) ? result : defaultValue;
        }

        /// <summary>
        /// An out-of-range index selects the first item, so READER "5" on the three-item reader
        /// list selects index 0.
        /// </summary>
        private static void SetCombo(ComboBox combo, int index)
        {
            combo.SelectedIndex = (index >= 0 && index < combo.Items.Count) ? index : 0;
        }

        private void LoadConfig()
        {
            config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            // TYPE 0 is Free and 2 is network; every other value, including 1 and unknown ones
            // such as 3, shows the plain name.
            int type = ToInt(GetValue("TYPE", "0"), 0);
            if (type == 0) txt_type.Text = "DRABEZO Free";
            else if (type == 2) txt_type.Text = "DRABEZO (네트워크)";
            else txt_type.Text = "DRABEZO";
            group_rfid.Enabled = (type == 1 || type == 2);

            chk_enable.Checked = ToInt(GetValue("ENABLE", "0"), 0) != 0;
            SetCombo(combo_reader, ToInt(GetValue("READER", "0"), 0));
            // Values are clamped to the control's limits, so PORT "150" becomes 99 and "0" becomes
            // 1.
            num_port.Value = Math.Max(num_port.Minimum, Math.Min(num_port.Maximum, ToInt(GetValue("PORT", "1"), 1)));
            num_speed.Value = Math.Max(num_speed.Minimum, Math.Min(num_speed.Maximum, ToInt(GetValue("SPEED", "200"), 200)));
            chk_rfidauto.Checked = ToInt(GetValue("RFID_AUTO", "0"), 0) != 0;

            // Any nonzero value selects direct entry.
            if (ToInt(GetValue("ISBN_SEARCH", "0"), 0) == 0) radio_isbn_dlg.Checked = true;
            else radio_isbn_direct.Checked = true;

            SetCombo(combo_authorcode, ToInt(GetValue("AUTHORCODE", "1"), 1));
            SetCombo(combo_author, ToInt(GetValue("AUTHOR", "0"), 0));
            SetCombo(combo_book, ToInt(GetValue("BOOK", "0"), 0));
            SetCombo(combo_moum, ToInt(GetValue("MOUM", "0"), 0));
            SetCombo(combo_total, ToInt(GetValue("TOTAL", "0"), 0));
            chk_publish.Checked = ToInt(GetValue("PUBLISH", "0"), 0) != 0;
        }

        private void SetValue(string key, string value)
        {
            if (config.AppSettings.Settings[key] == null)
                config.AppSettings.Settings.Add(key, value);
            else
                config.AppSettings.Settings[key].Value = value;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // When the RFID group is disabled, the RFID keys in the file are left as they are.
            if (group_rfid.Enabled)
            {
                SetValue("ENABLE", chk_enable.Checked ? "1" : "0");
                SetValue("READER", combo_reader.SelectedIndex.ToString());
                SetValue("PORT", ((int)num_port.Value).ToString());
                SetValue("SPEED", ((int)num_speed.Value).ToString());
                SetValue("RFID_AUTO", chk_rfidauto.Checked ? "1" : "0");
            }
            SetValue("ISBN_SEARCH", radio_isbn_direct.Checked ? "1" : "0");
            SetValue("AUTHORCODE", combo_authorcode.SelectedIndex.ToString());
            SetValue("AUTHOR", combo_author.SelectedIndex.ToString());
            SetValue("BOOK", combo_book.SelectedIndex.ToString());
            SetValue("MOUM", combo_moum.SelectedIndex.ToString());
            SetValue("TOTAL", combo_total.SelectedIndex.ToString());
            SetValue("PUBLISH", chk_publish.Checked ? "1" : "0");

            try
            {
                // Modified mode writes only the settings that have changed.
                config.Save(ConfigurationSaveMode.Modified);
                // ConfigurationManager.AppSettings 로 읽는 곳(RFID_AUTO, ISBN_SEARCH)도 새 값을 보도록 한다.
                ConfigurationManager.RefreshSection("appSettings");
            }
            catch (ConfigurationErrorsException err)
            {
                // On failure the dialog stays open and does not return OK, so the caller does not
                // reload.
                MessageBox.Show(err.Message);
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_cancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
