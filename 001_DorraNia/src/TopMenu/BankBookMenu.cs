/*
 * A borderless toolbar form whose buttons report clicks to the interface_Main it was given, each
 * passing a fixed index to SelectBankBookMenu.
 */
using System;
using System.Windows.Forms;

namespace DorraNia.TopMenu
{
    public partial class BankBookMenu : Form
    {
        /// <summary>
        /// Set only by the constructor taking interface_Main; the parameterless one leaves it null,
        /// so clicks need the other constructor.
        /// </summary>
        interface_Main frm;
        
        #region Main Members
        
        
        public BankBookMenu():base()
        {
	        InitializeComponent();
        }
        public BankBookMenu(interface_Main _frm):base()
        {
        	InitializeComponent();
        	frm = _frm;
        }
        
        #endregion

        /// <summary>
        /// Indexes 0 to 3 follow the buttons left to right, skipping the separator.
        /// </summary>
        private void btn_bankbook_Click(object sender, EventArgs e)
        {
        	frm.SelectBankBookMenu(0);
        }

        private void btn_bankbook_print_Click(object sender, EventArgs e)
        {
            frm.SelectBankBookMenu(1);
        }

        private void btn_bankbook_option_Click(object sender, EventArgs e)
        {
        	frm.SelectBankBookMenu(2);
        }

        private void btn_option_Click(object sender, EventArgs e)
        {
        	frm.SelectBankBookMenu(3);
        }
    }
}
