/*
 * Borderless toolbar form that passes each button click to the main window as a fixed index
 * through SelectDataMenu: btn_backup sends 0, btn_restore 1, btn_auto 2.
 */
using System;
using System.Windows.Forms;

namespace DorraNia.TopMenu
{
    public partial class DataMenu : Form
    {
        private interface_Main frm;

        /// <summary>
        /// Leaves frm null, and the click handlers dereference it, so working buttons need the
        /// interface_Main constructor.
        /// </summary>
        public DataMenu()
        {
            InitializeComponent();
        }

        public DataMenu(interface_Main _frm)
        {
            InitializeComponent();

            this.frm = _frm;
        }

        private void btn_backup_Click(object sender, EventArgs e)
        {
            frm.SelectDataMenu(0);
        }

        private void btn_restore_Click(object sender, EventArgs e)
        {
            frm.SelectDataMenu(1);
        }

        private void btn_auto_Click(object sender, EventArgs e)
        {
            frm.SelectDataMenu(2);
        }
    }
}
