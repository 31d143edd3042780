/*
 * Asks for one value to apply in a batch update and returns it through exCate when the dialog
 * closes with OK.
 */
using System;
using System.Windows.Forms;

namespace DorraNia.Book.Batch
{
    /// <summary>
    /// 별치기호 일괄수정: 체크된 도서에 넣을 별치기호를 입력받는다 (비우면 별치기호를 지운다).
    /// </summary>
    public partial class ModifyExCate : Form
    {
        public string exCate = string.Empty;

        public ModifyExCate()
        {
            InitializeComponent();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // The value is trimmed but not validated, so an empty string comes back as a valid
            // choice.
            exCate = txt_excate.Text.Trim();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
