/*
 * Offers a choice between printing a member card and a member barcode. Both print buttons set
 * bCard and DialogResult.OK, the cancel button sets Cancel and closes, and the caller reads bCard
 * after an OK result.
 */
using System;
using System.Windows.Forms;

namespace DorraNia.User
{
    public partial class SelectUserCard : Form
    {
        /// <summary>
        /// true after the card button, false after the barcode button; meaningful only when the
        /// result is OK.
        /// </summary>
        public bool bCard = false;
        public SelectUserCard()
        {
            InitializeComponent();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void SelectUserCard_Load(object sender, EventArgs e)
        {

        }

        private void SelectUserCard_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            bCard = true;
            DialogResult = DialogResult.OK;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            bCard = false;
            DialogResult = DialogResult.OK;
        }
    }
}
