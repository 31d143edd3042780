/*
 * Borderless white 954 by 636 form that adds no controls or behavior.
 */
using System.Windows.Forms;

namespace DorraNia.BankBook
{
    public partial class BankBookFrm : Form
    {
        public BankBookFrm()
        {
            InitializeComponent();
        }
    }
}
