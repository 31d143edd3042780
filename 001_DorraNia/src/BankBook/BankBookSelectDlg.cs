using System;
using System.Windows.Forms;

namespace DorraNia.BankBook
{
    /// <summary>
    /// 독서통장출력: 회원을 찾을 방법 선택 (mode 0: 이름, 1: 회원번호 — BankBookIssue.SearchUser와 같은 구분)
    /// </summary>
    public partial class BankBookSelectDlg : Form
    {
        public int mode = 1;

        public BankBookSelectDlg()
        {
            InitializeComponent();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            mode = radio_username.Checked ? 0 : 1;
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
