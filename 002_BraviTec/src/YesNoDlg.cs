using System.Windows.Forms;

namespace BraviTec
{
    /// <summary>
    /// 대출/반납 확인 (예: Yes, 아니오: No)
    /// </summary>
    public partial class YesNoDlg : Form
    {
        // 대출/반납할 도서 확인 (mode 0: 대출, 1: 반납)
        public YesNoDlg(string userCode, string userName, string bookCode, string bookName, string lentDate, string returnDate, int mode)
        {
            InitializeComponent();

            label_msg.Text = (mode == 0) ? "이 도서를 대출하시겠습니까?" : "이 도서를 반납하시겠습니까?";
            label_info.Text = "회원 : " + userName + " (" + userCode + ")\r\n"
                            + "도서 : " + bookName + " (" + bookCode + ")\r\n"
                            + "대출일 : " + lentDate + "\r\n"
                            + "반납예정일 : " + returnDate;
        }

        // 계속 진행 여부 확인 (mode 0: 대출, 1: 반납)
        public YesNoDlg(int mode)
        {
            InitializeComponent();

            label_msg.Text = (mode == 0) ? "계속 대출하시겠습니까?" : "계속 반납하시겠습니까?";
            label_info.Visible = false;
        }
    }
}
