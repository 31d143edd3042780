/*
 * Reads a book list from a CSV file or from the first worksheet of an Excel file into rows of
 * strings. It maps each column to a book field by its header and shows the data rows in a grid,
 * all of them ticked. On 불러오기, each ticked row becomes a new record in the owning form: NewMarc,
 * then SetBookInfo for every mapped non-empty cell, then ModifyMarc. RunFileOpen must succeed
 * first, because it fills fieldOfColumn and builds the grid columns that btn_load_Click maps back
 * to fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace DorraNia.Book
{
    /// <summary>
    /// 엑셀(.xls, .xlsx) 또는 CSV 도서목록을 읽어 보여주고, 불러오기를 누르면 한 줄마다 새 마크를
    /// 만들어 도서관리 목록에 넣는다. 첫 줄은 머리글이며 "엑셀파일 저장"과 같은 머리글
    /// (번호, 등록번호, 서명, 저자, ...)을 쓴다. 머리글을 알 수 없으면 그 순서대로 읽는다.
    /// </summary>
    public partial class ExcelOpenDlg : Form
    {
        /// <summary>
        /// 엑셀파일 저장(SaveFileProcess)의 머리글과 같은 순서. 각 머리글이 채울 항목 (GetBookInfo/SetBookInfo 이름).
        /// "번호", "등록일"은 읽지 않는다.
        /// </summary>
        private static readonly string[] CHEADER = { "번호", "등록번호", "서명", "저자", "서명권차", "총서명", "저자기호", "별치기호", "분류기호",
                                     "청구권차", "복본기호", "ISBN", "딸림자료", "출판사", "출판년도", "발행지", "페이지", "크기", "가격", "등록일"};
        /// <summary>
        /// Parallel to CHEADER: the same index gives the field, so "서명" at index 2 maps to
        /// "BOOKNAME". Both arrays must keep the same length and order.
        /// </summary>
        private static readonly string[] CDATANAME = { "", "BARCODE", "BOOKNAME", "AUTHOR", "BOOKNAMENUM", "TOTALNAME",
                                      "AUTHORCODE", "EX_CATE", "CATEGORY", "BOOKNUM", "COPY", "ISBN", "ATTACH", "PUBLISH", "YEAR", "LOCATION", "PAGE", "SIZE", "PRICE", "" };

        /// <summary>
        /// Null when the parameterless constructor is used, and btn_load_Click calls it without a
        /// check.
        /// </summary>
        private FormInterface frm;
        /// <summary>파일의 열 번호마다 채울 항목 이름 ("" 이면 읽지 않음).</summary>
        private List<string> fieldOfColumn = new List<string>();

        public ExcelOpenDlg()
        {
            InitializeComponent();
        }

        public ExcelOpenDlg(BookManage _frm)
        {
            InitializeComponent();
            frm = _frm;
        }

        /// <summary>
        /// 파일을 읽어 목록에 보여준다. 읽을 도서가 있으면 true.
        /// </summary>
        public bool RunFileOpen(string fileName)
        {
            List<string[]> rows;
            try
            {
                // 확장자가 소문자 csv 인 파일만 CSV 로 읽는다 (저장할 때와 같은 규칙).
                if (fileName.Substring(fileName.Length - 3, 3) == "csv")
                    rows = ReadCSV(fileName);
                else
                    rows = ReadExcel(fileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show("파일을 열 수 없습니다.\r\n" + ex.Message);
                return false;
            }

            // Row 0 is the header, so fewer than two rows means there is no book to load; this
            // covers an empty file too.
            if (rows.Count < 2)
            {
                MessageBox.Show("파일에 도서가 없습니다.");
                return false;
            }

            // 머리글로 열마다 항목을 정한다.
            string[] header = rows[0];
            bool known = false;
            fieldOfColumn.Clear();
            for (int c = 0; c < header.Length; c++)
            {
                int k = Array.IndexOf(CHEADER, header[c].Trim());
                fieldOfColumn.Add(k < 0 ? "" : CDATANAME[k]);
                // Uses k > 0 so that a file whose only recognised header is 번호 is not treated as
                // known. For example, the headers "번호,Title,Writer" fall back to position: column
                // 1 becomes BARCODE and column 2 becomes BOOKNAME.
                if (k > 0) known = true;
            }
            if (!known)
            {
                fieldOfColumn.Clear();
                // Positional fallback: file columns past the twentieth get "" and are not read.
                for (int c = 0; c < header.Length; c++)
                    fieldOfColumn.Add(c < CDATANAME.Length ? CDATANAME[c] : "");
            }

            booklist.Rows.Clear();
            booklist.Columns.Clear();
            DataGridViewCheckBoxColumn chk = new DataGridViewCheckBoxColumn();
            chk.HeaderText = "";
            chk.Width = 30;
            // The checkbox takes grid column 0, so file column c sits at grid column c+1, an
            // offset that btn_load_Click relies on.
            booklist.Columns.Add(chk);
            for (int c = 0; c < header.Length; c++)
            {
                int col = booklist.Columns.Add("col" + c.ToString(), known ? header[c] : (c < CHEADER.Length ? CHEADER[c] : ""));
                booklist.Columns[col].ReadOnly = true;
                // Unmapped columns are hidden, not removed, so grid indexes stay in line with
                // fieldOfColumn.
                if (fieldOfColumn[c] == "") booklist.Columns[col].Visible = false;
            }

            for (int r = 1; r < rows.Count; r++)
            {
                // Each row is cut or padded to the header width: short rows get "" cells and extra
                // cells are dropped. values[0] ticks the row by default.
                object[] values = new object[header.Length + 1];
                values[0] = true;
                for (int c = 0; c < header.Length; c++)
                    values[c + 1] = c < rows[r].Length ? rows[r][c] : "";
                booklist.Rows.Add(values);
            }

            label_count.Text = "총 " + (rows.Count - 1).ToString() + "건";
            return true;
        }

        private List<string[]> ReadExcel(string fileName)
        {
            List<string[]> rows = new List<string[]>();
            object missing = Type.Missing;
            // Starts an Excel instance through Interop. The finally block closes the workbook
            // without saving and quits Excel, even if reading throws.
            Excel.Application application = new Excel.Application();
            Excel.Workbooks workbooks = application.Workbooks;
            Excel._Workbook workbook = workbooks.Open(fileName);
            try
            {
                Excel._Worksheet worksheet = (Excel._Worksheet)workbook.Worksheets[1];
                Excel.Range used = worksheet.UsedRange;
                int nRow = used.Rows.Count;
                int nCol = used.Columns.Count;
                object value = used.Value2;
                // For a multi-cell range, Value2 is a 1-based 2-D array. For a single cell it is a
                // scalar, so cells is null and value is used directly.
                object[,] cells = value as object[,];
                for (int r = 1; r <= nRow; r++)
                {
                    string[] line = new string[nCol];
                    for (int c = 1; c <= nCol; c++)
                    {
                        object v = cells != null ? cells[r, c] : value;
                        line[c - 1] = v == null ? "" : Convert.ToString(v).Trim();
                    }
                    // 빈 줄은 건너뛴다.
                    if (string.Join("", line).Trim() != "")
                        rows.Add(line);
                }
            }
            finally
            {
                workbook.Close(false, missing, missing);
                workbooks.Close();
                application.Quit();
            }
            return rows;
        }

        private List<string[]> ReadCSV(string fileName)
        {
            List<string[]> rows = new List<string[]>();
            // Reads with Encoding.Default, the system ANSI code page. Lines are split one at a
            // time, and blank lines are skipped.
            StreamReader sr = new StreamReader(fileName, Encoding.Default);
            string line;
            while ((line = sr.ReadLine()) != null)
            {
                if (line.Trim() == "") continue;
                rows.Add(SplitCSV(line));
            }
            sr.Close();
            return rows;
        }

        /// <summary>쉼표로 나누되 큰따옴표로 싼 값 안의 쉼표는 그대로 둔다.</summary>
        private static string[] SplitCSV(string line)
        {
            List<string> fields = new List<string>();
            StringBuilder sb = new StringBuilder();
            // Tracks whether the scan is inside quotes. A doubled quote inside quotes yields one
            // quote, so a,"b,""c""",d gives a | b,"c" | d.
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char ch = line[i];
                if (ch == '"')
                {
                    if (quoted && i + 1 < line.Length && line[i + 1] == '"') { sb.Append('"'); i++; }
                    else quoted = !quoted;
                }
                else if (ch == ',' && !quoted)
                {
                    fields.Add(sb.ToString().Trim());
                    sb.Length = 0;
                }
                else
                    sb.Append(ch);
            }
            // Adds the last field after the loop, so n unquoted commas give n+1 fields and a
            // trailing comma gives an empty last field.
            fields.Add(sb.ToString().Trim());
            return fields.ToArray();
        }

        /// <summary>
        /// 체크된 줄마다 도서관리에 새 마크를 만들고 항목을 넣은 뒤 마크를 다시 만든다.
        /// </summary>
        private void btn_load_Click(object sender, EventArgs e)
        {
            int count = 0;
            for (int r = 0; r < booklist.Rows.Count; r++)
            {
                if (!Convert.ToBoolean(booklist.Rows[r].Cells[0].Value))
                    continue;

                frm.NewMarc();
                // Takes the new record's index as the list count minus one, read after NewMarc.
                int index = frm.GetBookListCount() - 1;
                for (int c = 0; c < fieldOfColumn.Count; c++)
                {
                    if (fieldOfColumn[c] == "") continue;
                    object v = booklist.Rows[r].Cells[c + 1].Value;
                    string text = v == null ? "" : v.ToString().Trim();
                    // Empty cells are never passed to SetBookInfo.
                    if (text != "")
                        frm.SetBookInfo(fieldOfColumn[c], text);
                }
                // Called once per row, after all of the row's fields are set.
                frm.ModifyMarc(index, true);
                count++;
            }

            // Returns OK even when no row was ticked.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_allcheck_Click(object sender, EventArgs e)
        {
            // If every row is ticked, all are unticked; otherwise all are ticked.
            bool all = true;
            foreach (DataGridViewRow row in booklist.Rows)
                all &= Convert.ToBoolean(row.Cells[0].Value);
            foreach (DataGridViewRow row in booklist.Rows)
                row.Cells[0].Value = !all;
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
