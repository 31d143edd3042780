using System;
using System.Windows.Forms;

namespace DorraNia.Book
{
    /// <summary>
    /// 파일입력: the registration number prefix (cat) and the first number as typed (number) for
    /// the books read from an ISBN file; the width of number sets the zero padding.
    /// </summary>
    public partial class InputIsbnFile : Form
    {
        public string cat = "";
        public string number = "";

        public InputIsbnFile()
        {
            InitializeComponent();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            long value;
            if (txt_number.Text.Trim() == "" || !long.TryParse(txt_number.Text.Trim(), out value))
            {
                MessageBox.Show("시작번호를 숫자로 입력해주세요.");
                return;
            }
            cat = txt_cat.Text.Trim().ToUpper();
            number = txt_number.Text.Trim();
            DialogResult = DialogResult.OK;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
