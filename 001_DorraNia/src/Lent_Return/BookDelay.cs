/*
 * Lists overdue loans: BOOK_LENT rows with STATS 1 or 3, not deleted, with a non-empty RETURN_DATE
 * earlier than today, joined to BOOK and USERS. The constructor picks the first search category,
 * which fills the second combo through its change event, and then loads every overdue loan.
 * SearchData rebuilds the grid and the count line. Printing keeps its position across pages in
 * iRow and bNewPage. Saving passes the grid and path to backgroundWorker1 while a modal
 * SaveProgress window waits for the worker to finish.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using DorraNia.Common;

namespace DorraNia.Lent_Return
{
    /// <summary>
    /// 연체관리: 반납예정일이 지난 대출(BOOK_LENT STATS 1, 3)을 연체일수와 함께 보여준다.
    /// 도서/회원으로 찾고, 인쇄 미리보기와 파일저장(CSV / 엑셀)을 한다.
    /// </summary>
    public partial class BookDelay : Form
    {
        /// <summary>
        /// Created anew for each save and closed when the worker completes.
        /// </summary>
        private SaveProgress processDlg;
        /// <summary>
        /// Next grid row to print; it carries over between PrintPage calls so each page continues
        /// where the last one stopped.
        /// </summary>
        private int iRow;
        /// <summary>
        /// True only for the first page of a print run, the only page that gets the title line.
        /// </summary>
        private bool bNewPage;

        public BookDelay()
        {
            InitializeComponent();
            // Setting SelectedIndex raises combo_index_SelectedIndexChanged, which fills
            // combo_index2 and selects its first entry.
            this.combo_index.SelectedIndex = 0;
            // An empty keyword adds no filter, so all overdue loans are listed.
            SearchData(0, 0, "");
        }

        /// <summary>
        /// index 0 은 도서(index2 0 등록번호, 그 밖은 서명), 그 밖은 회원(0 회원번호, 1 회원명, 그 밖은 연락처)으로 찾는다.
        /// </summary>
        public void SearchData(int index, int index2, string keyword)
        {
            DelayGrid.Rows.Clear();

            if (!SQLDB.DBOpen()) return;
            DbCommand cmd = SQLDB.GetCmd();

            // The dates are compared as yyyy-MM-dd strings, whose text order equals date order;
            // with a strict <, a loan due today is not listed.
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            SQLDB.AddParameter("@TODAY", 0);
            cmd.Parameters["@TODAY"].Value = today;

            string sql = "SELECT A.BARCODE, B.BOOKNAME, B.AUTHOR, C.USER_NAME, C.USER_CODE, C.PHONE_NUMBER, SUBSTRING(A.LENT_DATE,1,10), A.RETURN_DATE, B.BOOKNUM ";
            sql += "FROM BOOK_LENT AS A, BOOK AS B, USERS AS C WHERE A.SEQ=B.SEQ AND A.USERS=C.USER_CODE AND A.DELETE_YN='N' ";
            sql += "AND (A.STATS=1 OR A.STATS=3) AND A.RETURN_DATE != '' AND A.RETURN_DATE < @TODAY";

            if (keyword.Trim() != "")
            {
                SQLDB.AddParameter("@KEYWORD", 0);
                // Spaces are removed from the keyword and it is upper-cased, to match columns
                // treated the same way: "kim min" becomes "%KIMMIN%".
                cmd.Parameters["@KEYWORD"].Value = "%" + keyword.Replace(" ", "").ToUpper() + "%";
                if (index == 0)
                {
                    if (index2 == 0) sql += " AND REPLACE(UPPER(A.BARCODE),' ','') LIKE @KEYWORD";
                    else sql += " AND UPPER(REPLACE(B.BOOKNAME,' ','')) LIKE @KEYWORD";
                }
                else
                {
                    if (index2 == 0) sql += " AND REPLACE(UPPER(C.USER_CODE),' ','') LIKE @KEYWORD";
                    else if (index2 == 1) sql += " AND UPPER(REPLACE(C.USER_NAME,' ','')) LIKE @KEYWORD";
                    else sql += " AND UPPER(REPLACE(REPLACE(C.PHONE_NUMBER,' ',''),'-','')) LIKE @KEYWORD";
                }
            }
            // Earliest due date first, so the longest-overdue loans are at the top.
            cmd.CommandText = sql + " ORDER BY A.RETURN_DATE, C.USER_CODE";

            DbDataReader reader = cmd.ExecuteReader();
            // Today at midnight, so the subtraction below counts whole days and ignores the time
            // of day.
            DateTime dtToday = DateTime.Today;
            int i = 0;
            while (reader.Read())
            {
                DelayGrid.Rows.Add();
                DelayGrid.Rows[i].Cells[0].Value = (i + 1).ToString();
                // Reader columns 0 to 7 fill grid cells 1 to 8; cell 0 holds the running number
                // and cell 9 the overdue days.
                for (int j = 0; j < 8; j++)
                {
                    DelayGrid.Rows[i].Cells[j + 1].Value = reader[j].ToString();
                }
                // A non-empty BOOKNUM is appended to the title: title "A" with BOOKNUM "2" shows
                // as "A. 2".
                if (reader[8].ToString().Trim() != "")
                    DelayGrid.Rows[i].Cells[2].Value = DelayGrid.Rows[i].Cells[2].Value + ". " + reader[8].ToString().Trim();

                // 반납예정일은 yyyy-MM-dd 로 저장된다.
                string strReturn = reader[7].ToString().Trim();
                // Year is taken from characters 0 to 3, month from 5 and 6, day from 8 and 9.
                DateTime dtReturn = new DateTime(Convert.ToInt32(strReturn.Substring(0, 4)), Convert.ToInt32(strReturn.Substring(5, 2)), Convert.ToInt32(strReturn.Substring(8, 2)));
                // A loan due three days before today shows "3일".
                DelayGrid.Rows[i].Cells[9].Value = (dtToday - dtReturn).Days.ToString() + "일";
                i++;
            }
            reader.Close();

            label_count.Text = "연체도서 : " + i.ToString() + " 권";
        }

        public DataGridView GetDataGrid()
        {
            return this.DelayGrid;
        }

        private void combo_index_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.combo_index2.Items.Clear();
            if (this.combo_index.SelectedIndex == 0)
            {
                this.combo_index2.Items.Add("등록번호");
                this.combo_index2.Items.Add("도서명");
            }
            else
            {
                this.combo_index2.Items.Add("회원번호");
                this.combo_index2.Items.Add("회원명");
                this.combo_index2.Items.Add("연락처");
            }
            // Reset on every category change, so SearchData always gets a valid index2.
            this.combo_index2.SelectedIndex = 0;
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            SearchData(this.combo_index.SelectedIndex, this.combo_index2.SelectedIndex, this.txt_keyword.Text);
        }

        private void txt_keyword_KeyDown(object sender, KeyEventArgs e)
        {
            // The sender and event arguments are passed as null; btn_search_Click does not use
            // them.
            if (e.KeyData == Keys.Return)
                this.btn_search_Click(null, null);
        }

        private void btn_print_Click(object sender, EventArgs e)
        {
            // The preview drives printDocument1, so BeginPrint resets the page state each time it
            // renders.
            new CoolPrintPreviewDialog
            {
                Document = this.printDocument1
            }.ShowDialog();
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "엑셀 파일 (*.xls,*.xlsx)|*.xls;*.xlsx|csv 파일 (*.csv)|*.csv";
            if (saveFileDialog.ShowDialog() != DialogResult.OK) return;

            // 이용현황과 같이 {형식(0 CSV, 1 엑셀), 표, 파일명} 을 넘긴다.
            int format = saveFileDialog.FileName.EndsWith("csv", StringComparison.OrdinalIgnoreCase) ? 0 : 1;
            this.processDlg = new SaveProgress("저장중...");
            // The array order {format, grid, path} must match the casts in DoWork.
            this.backgroundWorker1.RunWorkerAsync(new object[] { format, this.DelayGrid, saveFileDialog.FileName });
            // The worker is started first; ShowDialog then blocks here until RunWorkerCompleted
            // closes the window.
            this.processDlg.ShowDialog();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; an exception thrown by either save call comes back as
            // e.Error in RunWorkerCompleted.
            object[] array = (object[])e.Argument;
            if ((int)array[0] == 0)
                SaveCSVFile.SaveDataGrid((DataGridView)array[1], (string)array[2], true);
            else
                SaveExcelFile.SaveDataGrid((DataGridView)array[1], (string)array[2], true);
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.processDlg != null)
                this.processDlg.Close();
            if (e.Error != null)
                MessageBox.Show(e.Error.Message, "파일저장");
            else
                MessageBox.Show("파일저장 완료");
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            this.iRow = 0;
            this.bNewPage = true;
            this.printDocument1.DefaultPageSettings.Landscape = true;
        }

        /// <summary>
        /// 보이는 컬럼을 여백 폭에 맞춰 나누어 한 쪽씩 인쇄한다. 쪽마다 머리글을 다시 그린다.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            Font font = new Font("굴림", 9f, FontStyle.Regular);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.Trimming = StringTrimming.EllipsisCharacter;

            int totalWidth = 0;
            foreach (DataGridViewColumn col in DelayGrid.Columns)
                if (col.Visible) totalWidth += col.Width;
            // With no visible width, nothing is drawn and HasMorePages stays at its default false,
            // which ends the print run.
            if (totalWidth == 0) return;

            int top = e.MarginBounds.Top;
            int rowHeight = 30;

            if (this.bNewPage)
            {
                e.Graphics.DrawString(this.Text + "  (" + DateTime.Now.ToString("yyyy-MM-dd") + ")", new Font("굴림", 12f, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left, top);
                top += 30;
            }

            int left = e.MarginBounds.Left;
            foreach (DataGridViewColumn col in DelayGrid.Columns)
            {
                if (!col.Visible) continue;
                // Widths are scaled to the margin: a column 100 wide, out of 1000 in total, on a
                // 900-wide margin becomes 90; flooring can leave a few pixels unused at the right.
                int w = (int)Math.Floor(col.Width * ((double)e.MarginBounds.Width / totalWidth));
                Rectangle rect = new Rectangle(left, top, w, rowHeight);
                e.Graphics.FillRectangle(Brushes.LightGray, rect);
                e.Graphics.DrawRectangle(Pens.Black, rect);
                e.Graphics.DrawString(col.HeaderText, font, Brushes.Black, rect, format);
                left += w;
            }
            top += rowHeight;
            this.bNewPage = false;

            while (this.iRow < DelayGrid.Rows.Count)
            {
                // If the row does not fit, iRow is left unchanged, so the next page starts with
                // this row under a fresh header.
                if (top + rowHeight > e.MarginBounds.Bottom)
                {
                    e.HasMorePages = true;
                    return;
                }
                left = e.MarginBounds.Left;
                foreach (DataGridViewColumn col in DelayGrid.Columns)
                {
                    if (!col.Visible) continue;
                    int w = (int)Math.Floor(col.Width * ((double)e.MarginBounds.Width / totalWidth));
                    Rectangle rect = new Rectangle(left, top, w, rowHeight);
                    object value = DelayGrid.Rows[this.iRow].Cells[col.Index].Value;
                    e.Graphics.DrawRectangle(Pens.Black, rect);
                    if (value != null)
                        e.Graphics.DrawString(value.ToString(), font, Brushes.Black, rect, format);
                    left += w;
                }
                top += rowHeight;
                this.iRow++;
            }
            // Every row has been drawn, so this is the last page.
            e.HasMorePages = false;
        }
    }
}
