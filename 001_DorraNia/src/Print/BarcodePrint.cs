/*
 * Prints Code 39 barcode labels for the checked rows of the book list onto a sheet of 3 by 8
 * labels, each 64 by 34 mm. The preview button checks that the list has rows and at least one
 * checked row, then hands printDocument1 to a preview dialog, which raises BeginPrint, then
 * PrintPage once per sheet, then EndPrint. BeginPrint snapshots the row count, the checked count
 * and the start slot. PrintPage then walks the list with the shared index, placing each checked
 * row in the next free slot, and pages continue until every checked row is placed.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DorraNia.Common;

namespace DorraNia.Print
{
    /// <summary>
    /// 바코드출력: 도서관리 목록에서 체크한 도서의 등록번호 바코드(Code 39, Barcode39)를
    /// 3열 8단 라벨지(한 칸 64 x 34 mm)에 인쇄한다. 라벨 위에 도서관명/서명을 넣을 수 있고
    /// 여백(mm)과 시작 칸을 정할 수 있다.
    /// </summary>
    public partial class BarcodePrint : Form
    {
        /// <summary>
        /// 24 slots per sheet, matching the 1 to 24 range of numeric_start; slots are numbered left
        /// to right, then top to bottom.
        /// </summary>
        private const int COLS = 3, ROWS = 8;
        private const int LABEL_WIDTH = 64, LABEL_HEIGHT = 34;

        FormInterface frm = null;
        /// <summary>
        /// State shared across PrintPage calls: index is the next list row to examine, print_num
        /// the checked rows not yet printed, startSlot the zero-based slot the next page begins at.
        /// </summary>
        int totalCnt = 0;
        int print_num = 0;
        int index = 0;
        int startSlot = 0;

        StringFormat strFormat;

        /// <summary>mm 를 인쇄 단위(1/100 인치)로 바꾼다.</summary>
        private static float MM(float mm)
        {
            // Positions are kept in whole mm and converted only when drawing: 25.4 mm gives 100,
            // and a 64 mm label width gives about 251.97 units.
            return mm * 100f / 25.4f;
        }

        public BarcodePrint()
        {
            InitializeComponent();
        }

        public BarcodePrint(BookManage _frm)
        {
            InitializeComponent();
            this.frm = _frm;
        }

        private void btn_print_Click(object sender, EventArgs e)
        {
            if (frm.GetBookListCount() <= 0)
            {
                MessageBox.Show("도서 목록이 비어있습니다.");
                return;
            }

            if (frm.CheckBookList() <= 0)
            {
                MessageBox.Show("선택된 도서가 없습니다.");
                return;
            }

            this.TopMost = false;
            CoolPrintPreviewDialog frmprint = new CoolPrintPreviewDialog();
            frmprint.Document = printDocument1;
            frmprint.ShowDialog();
        }

        private void btn_cancle_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace are accepted, so typed margins are non-negative integers
            // or empty, and PrintPage reads empty as 0.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != '\b')
                e.Handled = true;
        }

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;
            strFormat.Trimming = StringTrimming.EllipsisCharacter;

            // Recomputed on every print run, so a second preview or a print from the preview
            // starts again from the first row and the chosen slot.
            totalCnt = frm.GetBookListCount();
            print_num = frm.CheckBookList();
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

            // 인쇄 단위(1/100 인치)로 그린다. mm 단위(PageUnit Millimeter)로 글자를 칸 안에 그리면
            // Mono 의 libgdiplus 가 글자를 그리지 않는다.
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;

            Pen p = new Pen(Color.Black, MM(0.2f));
            int slot = startSlot;

            // Stops when the list ends or the 24th slot is filled; unchecked rows advance index
            // without using a slot.
            while (index < totalCnt && slot < COLS * ROWS)
            {
                if (frm.GetCheckBookList(index))
                {
                    // With the default margins 7 and 12, slot 7 is column 7 % 3 = 1 and row 7 / 3
                    // = 2, so x = 7 + 64 = 71 mm and y = 12 + 68 = 80 mm.
                    int x = nLeft + (slot % COLS) * LABEL_WIDTH;
                    int y = nTop + (slot / COLS) * LABEL_HEIGHT;
                    string code = frm.GetBookBarcode(index).Trim();

                    if (chk_outline.Checked)
                        e.Graphics.DrawRectangle(p, MM(x), MM(y), MM(LABEL_WIDTH), MM(LABEL_HEIGHT));

                    // A filled title box replaces each book's name on every label; this band runs
                    // from 3 to 8 mm below the label top.
                    string title = txt_title.Text.Trim() != "" ? txt_title.Text.Trim() : frm.GetBookName(index);
                    e.Graphics.DrawString(title, nameFont, Brushes.Black, new RectangleF(MM(x), MM(y + 3), MM(LABEL_WIDTH), MM(5)), strFormat);

                    // A blank code skips the barcode image, but the row still takes a slot and
                    // counts as printed.
                    if (code != "")
                    {
                        Bitmap bmpBarcode = Barcode39.DrawBarcode(code);
                        // The barcode is inset 7 mm on each side, making it 50 mm wide and 14 mm
                        // tall, from 10 to 24 mm down, which leaves 25 to 31 mm for the code text.
                        e.Graphics.DrawImage(bmpBarcode, MM(x + 7), MM(y + 10), MM(LABEL_WIDTH - 14), MM(14));
                    }

                    e.Graphics.DrawString(code, codeFont, Brushes.Black, new RectangleF(MM(x), MM(y + 25), MM(LABEL_WIDTH), MM(6)), strFormat);

                    print_num--;
                    slot++;
                }
                index++;
            }

            // Only the first sheet honours the chosen start slot; later sheets begin at slot 0.
            startSlot = 0;
            // Another page is requested while checked rows remain unprinted.
            e.HasMorePages = print_num > 0;
        }
    }
}
