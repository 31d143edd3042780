/*
 * A borderless toolbar form with one button that forwards its click as index 0 to SelectBoardMenu
 * on the given interface_Main.
 */
using System;
using System.Windows.Forms;

namespace DorraNia.TopMenu
{
    public partial class BoardMenu : Form
    {
        /// <summary>
        /// Null unless the interface_Main constructor was used.
        /// </summary>
        interface_Main frm;
        
        #region Main Members
        
        
        public BoardMenu():base()
        {
	        InitializeComponent();
        }
        public BoardMenu(interface_Main _frm):base()
        {
        	InitializeComponent();
        	frm = _frm;
        }
        
        #endregion

        private void btn_board_Click(object sender, EventArgs e)
        {
        	frm.SelectBoardMenu(0);
        }
    }
}
