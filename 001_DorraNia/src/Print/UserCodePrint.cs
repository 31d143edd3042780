/*
 * Prints Code 128 barcodes for the checked members on a 3 x 8 label sheet with 64 x 34 mm cells,
 * and each label shows the name, the barcode image and the member number. BeginPrint reads the
 * list size and the checked count from the member screen and also reads the start cell. PrintPage
 * walks the member list by row index, draws only the checked rows, and counts print_num down to
 * decide whether another page follows. index and startSlot carry the position from one page to the
 * next, and EndPrint resets index.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DorraNia.Common;
using GenCode128;

namespace DorraNia.Print
{
    /// <summary>
    /// 회원바코드 출력: 회원관리 목록에서 체크한 회원의 회원번호 바코드(Code 128)를
    /// 3열 8단 라벨지(한 칸 64 x 34 mm)에 인쇄한다. 여백과 시작 칸은 mm/칸 번호로 입력한다.
    /// </summary>
    public partial class UserCodePrint : Form
    {
        /// <summary>
        /// One sheet holds 24 cells, numbered row by row from 0; numeric_start is capped at 24 to
        /// match.
        /// </summary>
        private const int COLS = 3, ROWS = 8;
        private const int LABEL_WIDTH = 64, LABEL_HEIGHT = 34;

        FormInterface2 frm = null;
        int totalCnt = 0;
        int chkCnt = 0;
        int print_num = 0;
        int index = 0;
        int startSlot = 0;

        StringFormat strFormat;

        public UserCodePrint()
        {
            InitializeComponent();
        }

        public UserCodePrint(Users _frm)
        {
            InitializeComponent();

            this.frm = _frm;
        }

        private void btn_print_Click(object sender, EventArgs e)
        {
            // The empty list and the empty selection get separate messages. BeginPrint reads both
            // counts again, so printing uses the list as it stands at that moment.
            totalCnt = frm.GetUserTotalCount();

            if (totalCnt <= 0)
            {
                MessageBox.Show("회원 목록이 비어있습니다.");
                return;
            }

            chkCnt = frm.GetCheckUserList();

            if (chkCnt <= 0)
            {
                MessageBox.Show("선택된 회원이 없습니다.");
                return;
            }

            this.TopMost = false;
            CoolPrintPreviewDialog frmprint = new CoolPrintPreviewDialog();
            frmprint.Document = printDocument1;
            frmprint.ShowDialog();
            // TopMost is turned off while the preview dialog is open and turned back on when it
            // closes.
            this.TopMost = true;
        }

        private void btn_cancle_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != '\b')
                e.Handled = true;
        }

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;
            strFormat.Trimming = StringTrimming.EllipsisCharacter;

            totalCnt = frm.GetUserTotalCount();
            chkCnt = frm.GetCheckUserList();
            // print_num counts the checked members still to print. Each drawn label lowers it by
            // one, and it alone decides HasMorePages.
            print_num = chkCnt;
            index = 0;
            // 시작 칸은 1부터 세며, 첫 장에만 적용된다.
            startSlot = Convert.ToInt32(numeric_start.Value) - 1;
        }

        private void printDocument1_EndPrint(object sender, PrintEventArgs e)
        {
            index = 0;
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font codeFont = new Font("고딕", 10, FontStyle.Bold);
            Font nameFont = new Font("고딕", 8, FontStyle.Regular);

            int nLeft = txt_leftmargin.Text.Trim() == "" ? 0 : Convert.ToInt32(txt_leftmargin.Text.Trim());
            int nTop = txt_topmargin.Text.Trim() == "" ? 0 : Convert.ToInt32(txt_topmargin.Text.Trim());

            // All coordinates below are whole millimetres. Nearest-neighbour scaling keeps the
            // barcode bars as hard edges when the small bitmap is stretched.
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;

            Pen p = new Pen(Color.Black, 0.2f);
            int slot = startSlot;

            // index moves past unchecked rows as well, but slot moves only when a label is
            // printed, so a page ends after 24 labels or at the end of the list.
            while (index < totalCnt && slot < COLS * ROWS)
            {
                if (frm.GetCheckUser(index))
                {
                    // With the default margins of 9 and 12, slot 4 is column 1, row 1, which gives
                    // x = 9 + 64 = 73 and y = 12 + 34 = 46.
                    int x = nLeft + (slot % COLS) * LABEL_WIDTH;
                    int y = nTop + (slot / COLS) * LABEL_HEIGHT;
                    string code = frm.GetUserlistInfo("CODE", index).Trim();

                    if (radio_Outline1.Checked)
                        e.Graphics.DrawRectangle(p, new Rectangle(x, y, LABEL_WIDTH, LABEL_HEIGHT));

                    e.Graphics.DrawString(frm.GetUserlistInfo("NAME", index), nameFont, Brushes.Black, new Rectangle(x, y + 3, LABEL_WIDTH, 5), strFormat);

                    Bitmap bmpBarcode = Barcode128.DrawBarcode(code);
                    // The barcode is stretched into a 50 x 14 mm box with 7 mm on each side,
                    // placed between the name band at 3 mm and the number band at 25 mm.
                    e.Graphics.DrawImage(bmpBarcode, x + 7, y + 10, LABEL_WIDTH - 14, 14);

                    e.Graphics.DrawString(code, codeFont, Brushes.Black, new Rectangle(x, y + 25, LABEL_WIDTH, 6), strFormat);

                    print_num--;
                    slot++;
                }
                index++;
            }

            // Only the first page uses the chosen start cell.
            startSlot = 0;
            e.HasMorePages = print_num > 0;
        }
    }
}
