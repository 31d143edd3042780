/*
 * Borderless toolbar form whose three buttons each call SelectStatsMenu on the main window with a
 * fixed index: btn_stats sends 0, btn_bookstats 1, btn_userstats 2.
 */
using System;
using System.Windows.Forms;
 
namespace DorraNia.TopMenu
{
    public partial class StatsMenu : Form
    {
        private interface_Main frm;

        /// <summary>
        /// Leaves frm null, so any click throws unless the interface_Main overload was used.
        /// </summary>
        public StatsMenu()
        {
            InitializeComponent();
        }

        public StatsMenu(interface_Main _frm)
        {
            InitializeComponent();

            this.frm = _frm;
        }

        private void btn_stats_Click(object sender, EventArgs e)
        {
            frm.SelectStatsMenu(0);
        }

        private void btn_bookstats_Click(object sender, EventArgs e)
        {
            frm.SelectStatsMenu(1);
        }

        private void btn_userstats_Click(object sender, EventArgs e)
        {
            frm.SelectStatsMenu(2);
        }
    }
}
