using System;
using System.Windows.Forms;

namespace DorraNia.Book
{
    /// <summary>
    /// 중복도서 확인 (일괄저장): the registration number is already saved. The buttons answer
    /// OK = save this one, No = skip this one, Yes = save this and every later duplicate,
    /// Ignore = skip this and every later duplicate.
    /// </summary>
    public partial class OverlapMsg : Form
    {
        public OverlapMsg(string msg)
        {
            InitializeComponent();
            lbl_msg.Text = "등록번호 : " + msg;
        }
    }
}
