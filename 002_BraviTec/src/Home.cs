/*
 * First screen inside the main window's panel: three picture buttons forward a left click to the
 * MainForm passed to the constructor, which swaps in the lend, return or search form.
 * Home_SizeChanged lays out the icons and the title banner from the current size, so the screen
 * fills whatever area the docked form gets.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BraviTec
{
    public partial class Home : Form
    {
        //폼 원본 크기
        private int org_width;
        private int org_height;

        //메인폼 포인터 변수
        private MainForm frm;

        //기본생성자
        public Home()
        {
            InitializeComponent();
            // These match the designer's ClientSize of 680 x 380; with no border, Width equals the
            // client width, so W in Home_SizeChanged is 0 at design size.
            org_height = 380;  //폼높이 상수
            org_width = 680;  //폼넓이 상수
        }

        public Home(MainForm _frm)
        {
            InitializeComponent();
            org_height = 380;  //폼높이 상수
            org_width = 680;  //폼넓이 상수

            //transparent 만들기
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // SupportsTransparentBackColor must be set before a Transparent BackColor is accepted,
            // and UpdateStyles applies the style.
            this.BackColor = System.Drawing.Color.Transparent;
            this.UpdateStyles();

            // Stored so the click handlers can call the main window's navigation methods.
            frm = _frm;
        }

        //크기변경시 컨트롤 비율조정
        private void Home_SizeChanged(object sender, EventArgs e)
        {
            // 폼 넓이 변경 비율
            int W = this.Width - org_width;

            #region "아이콘들 조정"
            // Icons are square, one fifth of the form width: at width 1000 each is 200 x 200.
            pic_search.Width = this.Width / 5;
            pic_search.Height = pic_search.Width;

            pic_lent.Width = pic_return.Width = pic_search.Width;
            pic_lent.Height = pic_return.Height = pic_search.Height;

            // n1 splits the width left over by three icons into four equal gaps, n2 centres an
            // icon, n3 centres it vertically. At 1000 x 600: n1 = 100, n2 = 400, n3 = 200, so lend
            // sits at x 100, return at 400, search at 1000 - 300 = 700, all at y 200 + 66 = 266.
            int n1 = (this.Width - (pic_return.Width * 3)) / 4;
            int n2 = (this.Width / 2) - (pic_search.Width / 2);
            int n3 = (this.Height / 2) - (pic_search.Height / 2);

            pic_return.Location = new Point(n2, n3 + pic_search.Height / 3);
            pic_lent.Location = new Point(n1, n3 + pic_search.Height / 3);
            pic_search.Location = new Point(this.Width - (n1 + pic_return.Width), n3 + pic_search.Height / 3);
            #endregion


            #region "뱅크바 조정"
            // The title is its design width (600) plus W, and its height keeps a 9:1 ratio.
            pic_title.Width = 600 + W;
            // At width 1000, W is 320, so the title is 920 wide and 102 high, centred 50 pixels
            // from the top.
            pic_title.Height = pic_title.Width / 9;
            pic_title.Location = new Point(this.Width / 2 - pic_title.Width / 2, 50);

            // The subtitle keeps its designer size and is only centred 20 pixels below the title.
            pic_subtitle.Location = new Point(this.Width / 2 - pic_subtitle.Width / 2, pic_title.Location.Y + pic_title.Height + 20);
            #endregion
        }

        //폼 로드시 이벤트 처리
        private void Home_Load(object sender, EventArgs e)
        {

            //Transparent 만들기
            pic_lent.BackColor = System.Drawing.Color.Transparent;
            pic_lent.Parent = this;

            pic_search.BackColor = System.Drawing.Color.Transparent;
            pic_search.Parent = this;

            pic_return.BackColor = System.Drawing.Color.Transparent;
            pic_return.Parent = this;

            pic_title.BackColor = System.Drawing.Color.Transparent;
            pic_title.Parent = this;

            pic_subtitle.BackColor = System.Drawing.Color.Transparent;
            pic_subtitle.Parent = this;
        }

        //대출 버튼
        private void pic_lent_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button navigates; other buttons are ignored.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                frm.LentBook();
            }
        }

        //반납버튼
        private void pic_return_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                frm.ReturnBook();
            }
        }

        //도서검색폼
        private void pic_search_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                //메인폼에 도서검색폼 띄우기
                frm.SearchBook();
            }
        }
    }
}
