using System;
using System.Windows.Forms;

namespace DorraNia.Print
{
    /// <summary>
    /// 회원가입신청서 출력: 출력할 장수를 묻는다. 확인하면 num에 장수를 두고 OK로 닫히며,
    /// 회원관리(Users)가 그 장수만큼 신청서(Sample\Join.jpg + 도서관명)를 인쇄한다.
    /// </summary>
    public partial class JoinPrint : Form
    {
        public int num = 0;

        public JoinPrint()
        {
            InitializeComponent();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            num = Convert.ToInt32(numeric_count.Value);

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
