/*
 * Asks whether the batch author-code change should generate codes automatically or use one typed
 * code, and hands the choice back in public fields that the caller reads after an OK result.
 */
using System;
using System.Windows.Forms;

namespace DorraNia.Book.Batch
{
    /// <summary>
    /// 저자기호 일괄수정: 저자기호를 자동으로 만들지(bCheck), 입력한 저자기호(AUTHOR)로 바꿀지 고른다.
    /// </summary>
    public partial class ModifyAuthorCode : Form
    {
        public string AUTHOR = string.Empty;
        public bool bCheck = true;

        public ModifyAuthorCode()
        {
            InitializeComponent();
        }

        private void radio_input_CheckedChanged(object sender, EventArgs e)
        {
            // The text box only matters for direct input, so it is enabled only while that radio
            // button is checked.
            txt_author.Enabled = radio_input.Checked;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            bCheck = radio_auto.Checked;
            AUTHOR = txt_author.Text.Trim();
            // Only direct input needs text; on an empty entry the dialog stays open and returns no
            // result.
            if (!bCheck && AUTHOR == string.Empty)
            {
                MessageBox.Show("저자기호를 입력해주세요.");
                return;
            }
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
