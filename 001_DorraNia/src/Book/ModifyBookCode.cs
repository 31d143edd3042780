using System;
using System.Windows.Forms;

namespace DorraNia.Book
{
    /// <summary>
    /// 등록번호 변경 확인: asks before a saved book's registration number is changed. OK (변경)
    /// lets BookManage rename the number in every table; Cancel keeps the stored number.
    /// </summary>
    public partial class ModifyBookCode : Form
    {
        public ModifyBookCode(string oldCode, string newCode)
        {
            InitializeComponent();
            lbl_oldCode.Text = oldCode;
            lbl_newCode.Text = newCode;
        }
    }
}
