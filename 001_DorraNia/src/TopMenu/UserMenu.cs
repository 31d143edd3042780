/*
 * Turns clicks on the member strip's nine buttons into calls on the main window, each passing its
 * fixed index to SelectUserMenu, so the main window decides what opens. The form keeps no state
 * except the reference to that window, and it only works when built through the constructor that
 * receives one.
 */
using System;
using System.Windows.Forms;

namespace DorraNia.TopMenu
{
    /// <summary>
    /// The members strip of the main window (toolbar "회원관리"), built like its siblings.
    /// </summary>
    public partial class UserMenu : Form
    {
        /// <summary>
        /// Set only by the constructor that takes interface_Main. Every click handler dereferences
        /// it, so a form made with the parameterless constructor has nowhere to forward clicks.
        /// </summary>
        private interface_Main frm;

        public UserMenu()
        {
            InitializeComponent();
        }

        public UserMenu(interface_Main _frm)
        {
            InitializeComponent();

            this.frm = _frm;
        }

        // Indexes 0 to 8 follow the button order and must match SelectUserMenu.
        private void btn_user_Click(object sender, EventArgs e)
        {
            frm.SelectUserMenu(0);
        }

        private void btn_card_Click(object sender, EventArgs e)
        {
            frm.SelectUserMenu(1);
        }

        private void btn_state_Click(object sender, EventArgs e)
        {
            frm.SelectUserMenu(2);
        }

        private void btn_level_Click(object sender, EventArgs e)
        {
            frm.SelectUserMenu(3);
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            frm.SelectUserMenu(4);
        }

        private void btn_code_Click(object sender, EventArgs e)
        {
            frm.SelectUserMenu(5);
        }

        private void btn_delete_Click(object sender, EventArgs e)
        {
            frm.SelectUserMenu(6);
        }

        private void btn_useropt_Click(object sender, EventArgs e)
        {
            frm.SelectUserMenu(7);
        }

        private void btn_option_Click(object sender, EventArgs e)
        {
            frm.SelectUserMenu(8);
        }
    }
}
