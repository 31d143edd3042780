/*
 * Prints the grid's visible columns after the first as a ruled table, either for every row or only
 * for rows whose first cell is true. The preview button validates the choice and hands
 * printDocument1 to a preview dialog. BeginPrint snapshots the column and row indexes to print and
 * resets the page state. Each PrintPage then draws the title, a header row, as many body rows as
 * fit and a page number, advancing the shared index so the next page continues where this one
 * stopped.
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
    /// 도서목록 인쇄: 도서관리 목록의 보이는 칸(체크 칸 제외)을 표로 인쇄한다.
    /// 체크된 도서만 또는 전체를 고를 수 있고, 쪽마다 제목과 쪽 번호를 넣는다.
    /// </summary>
    public partial class BookListPrint : Form
    {
        /// <summary>
        /// The grid is read directly, so column widths, header texts and cell values come from it
        /// at print time.
        /// </summary>
        FormInterface frm = null;
        DataGridView grid = null;
        /// <summary>
        /// These hold indexes into grid.Columns and grid.Rows chosen by BeginPrint; index is the
        /// next entry of rows to draw, and page counts pages in the current run.
        /// </summary>
        List<int> columns = new List<int>();
        List<int> rows = new List<int>();
        int index = 0;
        int page = 0;

        public BookListPrint()
        {
            InitializeComponent();
        }

        public BookListPrint(BookManage _frm, DataGridView _grid)
        {
            InitializeComponent();
            frm = _frm;
            grid = _grid;
        }

        private void btn_print_Click(object sender, EventArgs e)
        {
            // The checked count matters only in checked-only mode; printing all rows needs just a
            // non-empty grid.
            if (radio_check.Checked && frm.CheckBookList() <= 0)
            {
                MessageBox.Show("선택된 도서가 없습니다.");
                return;
            }
            if (grid.Rows.Count <= 0)
            {
                MessageBox.Show("도서 목록이 비어있습니다.");
                return;
            }

            CoolPrintPreviewDialog frmprint = new CoolPrintPreviewDialog();
            frmprint.Document = printDocument1;
            frmprint.ShowDialog();
        }

        private void btn_cancle_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            columns.Clear();
            // 0 번 칸은 체크 칸이고, 숨은 칸(마크 등)은 인쇄하지 않는다.
            for (int c = 1; c < grid.Columns.Count; c++)
            {
                if (grid.Columns[c].Visible)
                    columns.Add(c);
            }

            rows.Clear();
            for (int r = 0; r < grid.Rows.Count; r++)
            {
                if (grid.Rows[r].IsNewRow) continue;
                // Convert.ToBoolean turns a null check cell into false, so rows with an unset cell
                // are left out in checked-only mode.
                if (radio_check.Checked && !Convert.ToBoolean(grid.Rows[r].Cells[0].Value)) continue;
                rows.Add(r);
            }
            // Reset here so a repeated preview, or a print from the preview, starts at the first
            // row and page one.
            index = 0;
            page = 0;
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font titleFont = new Font("고딕", 14, FontStyle.Bold);
            Font headFont = new Font("고딕", 8, FontStyle.Bold);
            Font cellFont = new Font("고딕", 8, FontStyle.Regular);
            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;
            sf.Trimming = StringTrimming.EllipsisCharacter;
            sf.FormatFlags = StringFormatFlags.NoWrap;

            Rectangle m = e.MarginBounds;
            float y = m.Top;
            page++;

            // The title and header row are drawn on every page, so each page's table stands on its
            // own.
            e.Graphics.DrawString(txt_title.Text, titleFont, Brushes.Black, m.Left, y);
            y += titleFont.GetHeight(e.Graphics) + 10;

            // 칸 너비는 화면의 칸 너비 비율대로 나눈다.
            float total = 0;
            foreach (int c in columns) total += grid.Columns[c].Width;
            float[] widths = new float[columns.Count];
            for (int i = 0; i < columns.Count; i++)
                widths[i] = total > 0 ? m.Width * grid.Columns[columns[i]].Width / total : 0;

            // Row height is the cell font height plus 6 units of padding, and it is shared by the
            // header and the body rows.
            float rowH = cellFont.GetHeight(e.Graphics) + 6;
            float x = m.Left;
            for (int i = 0; i < columns.Count; i++)
            {
                RectangleF rc = new RectangleF(x, y, widths[i], rowH);
                e.Graphics.FillRectangle(Brushes.LightGray, rc);
                e.Graphics.DrawRectangle(Pens.Black, rc.X, rc.Y, rc.Width, rc.Height);
                e.Graphics.DrawString(grid.Columns[columns[i]].HeaderText, headFont, Brushes.Black, rc, sf);
                x += widths[i];
            }
            y += rowH;

            // A row is drawn only if its bottom stays at least one row height above the bottom
            // margin edge.
            while (index < rows.Count && y + rowH <= m.Bottom - rowH)
            {
                x = m.Left;
                for (int i = 0; i < columns.Count; i++)
                {
                    // A null cell value prints as an empty string.
                    object v = grid.Rows[rows[index]].Cells[columns[i]].Value;
                    RectangleF rc = new RectangleF(x, y, widths[i], rowH);
                    e.Graphics.DrawRectangle(Pens.Black, rc.X, rc.Y, rc.Width, rc.Height);
                    e.Graphics.DrawString(v == null ? "" : v.ToString(), cellFont, Brushes.Black, rc, sf);
                    x += widths[i];
                }
                y += rowH;
                index++;
            }

            // The page number sits at the bottom margin edge, shifted 10 units left of centre.
            e.Graphics.DrawString("- " + page.ToString() + " -", cellFont, Brushes.Black, m.Left + m.Width / 2 - 10, m.Bottom);
            // Pages continue while snapshotted rows remain.
            e.HasMorePages = index < rows.Count;
        }
    }
}
