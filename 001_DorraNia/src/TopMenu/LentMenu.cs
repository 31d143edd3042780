/*
 * Borderless toolbar form that passes each button click to the main window through SelectLentMenu
 * as a fixed index, 0 to 7 in the strip's left-to-right order from btn_lent to btn_option.
 * EnableRFID can hide btn_RFID without shifting the other indices.
 */
using System;
using System.Windows.Forms;

namespace DorraNia.TopMenu
{ 
    public partial class LentMenu : Form
    {
        private interface_Main frm;

        /// <summary>
        /// Leaves frm null, and every click handler dereferences it, so use the interface_Main
        /// overload for working buttons.
        /// </summary>
        public LentMenu()
        {
            InitializeComponent();
        }

        public LentMenu(interface_Main _frm)
        {
            InitializeComponent();

            this.frm = _frm;
        }

        private void btn_lent_Click(object sender, EventArgs e)
        {
            frm.SelectLentMenu(0);
        }

        private void btn_return_Click(object sender, EventArgs e)
        {
            frm.SelectLentMenu(1);
        }

        private void btn_reserve_Click(object sender, EventArgs e)
        {
            frm.SelectLentMenu(2);
        }

        private void btn_stats_Click(object sender, EventArgs e)
        {
            frm.SelectLentMenu(3);
        }

        private void btn_delay_Click(object sender, EventArgs e)
        {
            frm.SelectLentMenu(4);
        }

        private void btn_RFID_Click(object sender, EventArgs e)
        {
            frm.SelectLentMenu(5);
        }

        private void btn_lentopt_Click(object sender, EventArgs e)
        {
            frm.SelectLentMenu(6);
        }

        private void btn_option_Click(object sender, EventArgs e)
        {
            frm.SelectLentMenu(7);
        }

        public void EnableRFID(bool bEnable)
        {
            btn_RFID.Visible = bEnable;
            btn_RFID.Enabled = bEnable;
            // Only the separator after btn_RFID is hidden, while toolStripSeparator7 stays, so
            // exactly one divider remains between btn_delay and btn_lentopt.
            toolStripSeparator5.Visible = bEnable;
        }
    }
}
