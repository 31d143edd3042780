using System;
using System.Windows.Forms;

namespace DorraNia
{
    /// <summary>
    /// 특별대출: 대출일과 반납예정일을 직접 정한다.
    /// OK 로 닫히면 LentDate 는 "yyyy-MM-dd HH:mm:ss" (대출 기록에 그대로 쓰임), ReturnDate 는 "yyyy-MM-dd".
    /// </summary>
    public partial class ExLentDlg : Form
    {
        public string LentDate = string.Empty;
        public string ReturnDate = string.Empty;

        public ExLentDlg()
        {
            InitializeComponent();
            dt_lent.Value = DateTime.Now;
            dt_return.Value = DateTime.Now;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (dt_return.Value.Date < dt_lent.Value.Date)
            {
                MessageBox.Show("반납예정일이 대출일보다 빠릅니다.");
                return;
            }

            // 대출일에는 지금 시각을 붙여 일반 대출과 같은 형식으로 저장한다.
            LentDate = dt_lent.Value.ToString("yyyy-MM-dd") + " " + DateTime.Now.ToString("HH:mm:ss");
            ReturnDate = dt_return.Value.ToString("yyyy-MM-dd");

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_cancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
