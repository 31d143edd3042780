using System;
using System.Windows.Forms;

namespace DorraNia
{
    /// <summary>
    /// The "please wait" box shown while a backup, search or batch job runs. The caller places it
    /// (Location) and closes it when its worker has finished.
    /// </summary>
    public partial class MessageDlg : Form
    {
        public MessageDlg()
        {
            InitializeComponent();
        }

        public MessageDlg(string message)
        {
            InitializeComponent();

            this.label_message.Text = message;
        }
    }
}
