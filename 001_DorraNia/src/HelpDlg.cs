using System;
using System.Configuration;
using System.Windows.Forms;

namespace DorraNia
{
    /// <summary>
    /// The "?" box of the main window: program name, edition and the installed version
    /// (appSettings VERSION, which StartPage keeps equal to the registry value VER).
    /// </summary>
    public partial class HelpDlg : Form
    {
        public HelpDlg()
        {
            InitializeComponent();

            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            if (config.AppSettings.Settings["TYPE"] != null && config.AppSettings.Settings["TYPE"].Value == "0")
                label_name.Text = "DRABEZO Free";

            if (config.AppSettings.Settings["VERSION"] != null)
                label_version.Text = "버전 : " + config.AppSettings.Settings["VERSION"].Value;
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
