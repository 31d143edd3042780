using System;
using System.Windows.Forms;

namespace DorraNia
{
    /// <summary>
    /// 저자기호 생성 실패 시 저자명/서명 수정: shown when no author code could be made from the
    /// author and title; the corrected values are read back from author and bookname after OK.
    /// </summary>
    public partial class AuthorDlg : Form
    {
        public string author;
        public string bookname;

        public AuthorDlg(string author, string bookname)
        {
            InitializeComponent();
            this.author = author;
            this.bookname = bookname;
            txt_author.Text = author;
            txt_bookname.Text = bookname;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (txt_author.Text.Trim() == "")
            {
                MessageBox.Show("저자명을 입력해주세요.");
                return;
            }
            if (txt_bookname.Text.Trim() == "")
            {
                MessageBox.Show("서명을 입력해주세요.");
                return;
            }
            author = txt_author.Text.Trim();
            bookname = txt_bookname.Text.Trim();
            DialogResult = DialogResult.OK;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
