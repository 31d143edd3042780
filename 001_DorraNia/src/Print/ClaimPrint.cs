/*
 * Prints the call-number labels of the books checked in the book list onto a 5 x 8 label sheet
 * with 38 x 34 mm cells. BeginPrint asks the list owner for one label string per checked book,
 * resets the print cursor and reads the start cell. PrintPage fills cells from that cell onward
 * and asks for another page while strings remain, and EndPrint resets the cursor. index and
 * startSlot carry the position from one page to the next, so every preview or print pass starts
 * again from BeginPrint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DorraNia.Common;

namespace DorraNia.Print
{
    /// <summary>
    /// 청구기호출력: 도서관리 목록에서 체크한 도서의 청구기호 라벨(등표)을 5열 8단 라벨지
    /// (한 칸 38 x 34 mm)에 인쇄한다. 라벨 한 장은 별치기호, 분류기호, 저자기호, 권차, 복본,
    /// 등록번호 여섯 줄이다 (BookManage.CheckClaim). 권차/복본 앞의 v./c. 와 대문자를 고른다.
    /// </summary>
    public partial class ClaimPrint : Form
    {
        /// <summary>
        /// Cells are numbered row by row from 0, so one sheet holds 40 labels; cell 7 is column 2,
        /// row 1.
        /// </summary>
        private const int COLS = 5, ROWS = 8;
        private const int LABEL_WIDTH = 38, LABEL_HEIGHT = 34;

        FormInterface frm = null;
        List<string> claims = new List<string>();
        int index = 0;
        int startSlot = 0;

        StringFormat strFormat;

        /// <summary>mm 를 인쇄 단위(1/100 인치)로 바꾼다.</summary>
        private static float MM(float mm)
        {
            // There are 25.4 mm per inch, so 38 mm becomes about 149.6 hundredths of an inch.
            return mm * 100f / 25.4f;
        }

        public ClaimPrint()
        {
            InitializeComponent();
        }

        public ClaimPrint(BookManage _frm)
        {
            InitializeComponent();
            this.frm = _frm;
        }

        private void btn_print_Click(object sender, EventArgs e)
        {
            // This only checks how many books are checked; the label text itself is built later,
            // in BeginPrint.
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
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != '\b')
                e.Handled = true;
        }

        private void chk_v_CheckedChanged(object sender, EventArgs e)
        {
            chk_vupper.Enabled = chk_v.Checked;
            chk_cupper.Enabled = chk_c.Checked;
        }

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;
            strFormat.Trimming = StringTrimming.EllipsisCharacter;

            // Each string holds the lines of one label, separated by carriage returns; the four
            // flags choose the volume and copy prefixes and their letter case.
            claims = frm.CheckClaim(chk_v.Checked, chk_c.Checked, chk_vupper.Checked, chk_cupper.Checked);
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
            Font claimFont = new Font("고딕", 10, FontStyle.Bold);
            Font codeFont = new Font("고딕", 7, FontStyle.Regular);

            // An empty box counts as 0 mm, and the KeyPress filter keeps the text to digits.
            int nLeft = txt_leftmargin.Text.Trim() == "" ? 0 : Convert.ToInt32(txt_leftmargin.Text.Trim());
            int nTop = txt_topmargin.Text.Trim() == "" ? 0 : Convert.ToInt32(txt_topmargin.Text.Trim());

            // 인쇄 단위(1/100 인치)로 그린다. mm 단위(PageUnit Millimeter)로 글자를 칸 안에 그리면
            // Mono 의 libgdiplus 가 글자를 그리지 않는다.

            Pen p = new Pen(Color.Black, MM(0.2f));
            int slot = startSlot;

            // The loop stops at the end of the list or after the last cell, whichever comes first,
            // and any labels left over go to the next page.
            while (index < claims.Count && slot < COLS * ROWS)
            {
                // Positions stay in whole millimetres until MM converts them; with both margins at
                // 0, slot 7 gives x = 2 * 38 = 76 and y = 1 * 34 = 34.
                int x = nLeft + (slot % COLS) * LABEL_WIDTH;
                int y = nTop + (slot / COLS) * LABEL_HEIGHT;

                if (chk_outline.Checked)
                    e.Graphics.DrawRectangle(p, MM(x), MM(y), MM(LABEL_WIDTH), MM(LABEL_HEIGHT));

                // 다섯 줄의 청구기호와 맨 아래 등록번호
                string[] lines = claims[index].Split('\r');
                // Only the first six lines are drawn, each in a 5 mm band starting 2 mm below the
                // cell top. The sixth line, the registration number, uses the smaller font, and a
                // label with fewer lines leaves its lower bands empty.
                for (int i = 0; i < lines.Length && i < 6; i++)
                {
                    Font font = i == 5 ? codeFont : claimFont;
                    e.Graphics.DrawString(lines[i].Trim(), font, Brushes.Black, new RectangleF(MM(x), MM(y + 2 + i * 5f), MM(LABEL_WIDTH), MM(5f)), strFormat);
                }

                slot++;
                index++;
            }

            // Every page after the first starts at cell 0.
            startSlot = 0;
            e.HasMorePages = index < claims.Count;
        }
    }
}
