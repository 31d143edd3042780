/*
 * Collects the settings for a batch change of classification numbers; the caller reads the public
 * fields after the dialog closes with OK, and OK is set only once the input passes the check in
 * btn_ok_Click.
 */
using System;
using System.Windows.Forms;

namespace DorraNia.Book.Batch
{
    /// <summary>
    /// 분류기호 일괄수정. SelectCombo 0: 입력한 분류기호(Category)로 바꾸기,
    /// 1: 소수점 아래를 number 자리로 맞추기. bCheck: 분류기호가 빈 도서만 바꾸기.
    /// </summary>
    public partial class ModifyCategory : Form
    {
        public int SelectCombo = 0;
        public string Category = string.Empty;
        public bool bCheck = false;
        public int number = 0;

        public ModifyCategory()
        {
            InitializeComponent();
            // Starting at index 0 makes replacing with the entered value the default mode.
            combo_mode.SelectedIndex = 0;
        }

        private void combo_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            txt_category.Enabled = combo_mode.SelectedIndex == 0;
            num_digit.Enabled = combo_mode.SelectedIndex == 1;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            SelectCombo = combo_mode.SelectedIndex;
            Category = txt_category.Text.Trim();
            bCheck = chk_empty.Checked;
            number = (int)num_digit.Value;
            // All four fields are copied before this check. Only mode 0 needs text, so input of
            // just spaces trims to "" and is refused while the dialog stays open.
            if (SelectCombo == 0 && Category == string.Empty)
            {
                MessageBox.Show("분류기호를 입력해주세요.");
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
