using System;
using System.Windows.Forms;

namespace DorraNia.Common
{
    /// <summary>
    /// 조회하는 동안 화면(회원관리 등) 위를 덮는 "잠시 기다려주세요" 창.
    /// 호출하는 쪽이 크기와 위치를 정하고 Show() 한 뒤, 작업이 끝나면 Close() 한다.
    /// </summary>
    public partial class MessageFrm : Form
    {
        public MessageFrm()
        {
            InitializeComponent();
        }

        public MessageFrm(string message)
        {
            InitializeComponent();

            this.label_message.Text = message;
        }
    }
}
