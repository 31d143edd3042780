/*
 * Writes the visible columns of a DataGridView into sheet 1 of a new Excel workbook through Office
 * interop and saves it in the Excel 97-2003 format whatever the extension. A separate counter col
 * advances only for visible columns, so they pack leftwards from column A, and row moves down one
 * per written line. Errors are not caught here; they reach the caller after the finally block
 * runs.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace DorraNia.Common
{
    /// <summary>
    /// DataGridView 의 내용을 엑셀 파일로 저장한다. (보이는 컬럼만, 첫 행은 머리글)
    /// 반납예정도서 저장(ReturnSearch.SaveFile)과 같은 Excel 호출을 쓴다.
    /// </summary>
    public static class SaveExcelFile
    {
        public static void SaveDataGrid(DataGridView dgGrid, string FileName, bool bHeader)
        {
            object missing = Type.Missing;
            Excel.Application application = null;
            Excel.Workbooks workbooks = null;
            Excel._Workbook workbook = null;
            Excel._Worksheet worksheet = null;
            try
            {
                application = new Excel.Application();
                workbooks = application.Workbooks;
                workbook = workbooks.Add(Missing.Value);
                worksheet = (Excel._Worksheet)workbook.Worksheets[1];

                // row is the 1-based Excel row for the next line, so with a header the first grid
                // row goes to row 2 and without one to row 1.
                int row = 1;
                int col;
                if (bHeader)
                {
                    col = 0;
                    for (int i = 0; i < dgGrid.Columns.Count; i++)
                    {
                        if (!dgGrid.Columns[i].Visible) continue;
                        // Cells are addressed by A1-style text, so col 2 and row 5 give "C5".
                        Excel.Range range = worksheet.get_Range(ColumnName(col) + row.ToString(), Missing.Value);
                        range.set_Value(Missing.Value, dgGrid.Columns[i].HeaderText);
                        range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        range.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        col++;
                    }
                    row++;
                }

                for (int r = 0; r < dgGrid.Rows.Count; r++)
                {
                    // Skips the grid's placeholder row for new entries.
                    if (dgGrid.Rows[r].IsNewRow) continue;
                    col = 0;
                    for (int i = 0; i < dgGrid.Columns.Count; i++)
                    {
                        if (!dgGrid.Columns[i].Visible) continue;
                        object value = dgGrid.Rows[r].Cells[i].Value;
                        Excel.Range range = worksheet.get_Range(ColumnName(col) + row.ToString(), Missing.Value);
                        // 등록번호, 전화번호의 앞자리 0 이 없어지지 않도록 글자로 넣는다.
                        range.set_Value(Missing.Value, "'" + (value == null ? "" : value.ToString()));
                        range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        range.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        col++;
                    }
                    row++;
                }

                application.Visible = false;
                application.UserControl = false;
                // The format is fixed to xlWorkbookNormal, so a name ending in .xlsx still gets a
                // 97-2003 workbook.
                workbook.SaveAs(FileName, Excel.XlFileFormat.xlWorkbookNormal, missing, missing, missing, missing, Excel.XlSaveAsAccessMode.xlExclusive, missing, missing, missing, missing, missing);
                workbook.Close(false, missing, missing);
                workbooks.Close();
                application.Quit();
            }
            finally
            {
                worksheet = null;
                workbook = null;
                workbooks = null;
                application = null;
            }
        }

        // 0 → A, 25 → Z, 26 → AA
        private static string ColumnName(int index)
        {
            // Converts the 0-based index to 1-based and peels off base-26 letters right to left
            // with no zero digit: 27 becomes 28, (28-1)%26 = 1 gives 'B', then 27/26 = 1 gives
            // 'A', so the result is "AB".
            string name = string.Empty;
            index++;
            while (index > 0)
            {
                int mod = (index - 1) % 26;
                name = (char)('A' + mod) + name;
                index = (index - 1) / 26;
            }
            return name;
        }
    }
}
