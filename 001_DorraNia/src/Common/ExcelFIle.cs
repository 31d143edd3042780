/*
 * Writes every table of a DataSet into a new Excel workbook through Office interop, one sheet per
 * table, and returns true on success or when an existing file is kept, or false after showing the
 * error in a message box. Row 1 of each sheet holds the column names, and data follows from row 2
 * as text. The file format follows the extension and the OldExcel flag, and the Excel instance is
 * quit after the save.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using Excel = Microsoft.Office.Interop.Excel;

namespace DorraNia.Common
{
    /// <summary>
    /// DataSet 을 엑셀 파일로 저장한다. 테이블마다 시트 하나, 첫 행은 컬럼명.
    /// (도서목록 저장, 장서점검 결과 저장, 회원목록 저장)
    /// </summary>
    public static class ExcelFIle
    {
        /// <summary>
        /// ExistDel: 같은 이름의 파일이 있으면 지우고 새로 쓴다 (false 면 그대로 둔다).
        /// OldExcel: 확장자와 관계없이 Excel 97-2003 (.xls) 형식으로 쓴다.
        /// </summary>
        public static bool SaveExcel(string FileName, DataSet DS, bool ExistDel, bool OldExcel)
        {
            // An existing file is either deleted first or left untouched; when it is left
            // untouched, nothing is written and the call still reports success.
            if (File.Exists(FileName))
            {
                if (ExistDel)
                    File.Delete(FileName);
                else
                    return true;
            }

            object missing = Type.Missing;
            Excel.Application application = null;
            Excel.Workbooks workbooks = null;
            Excel._Workbook workbook = null;
            try
            {
                application = new Excel.Application();
                workbooks = application.Workbooks;
                workbook = workbooks.Add(Missing.Value);

                for (int t = 0; t < DS.Tables.Count; t++)
                {
                    DataTable table = DS.Tables[t];
                    Excel._Worksheet worksheet;
                    // Sheet 1 of the new workbook takes the first table, and each later sheet is
                    // added after Worksheets[t], the one just filled, so sheet order matches table
                    // order.
                    if (t == 0)
                        worksheet = (Excel._Worksheet)workbook.Worksheets[1];
                    else
                        worksheet = (Excel._Worksheet)workbook.Worksheets.Add(missing, workbook.Worksheets[t], missing, missing);
                    // An empty TableName keeps Excel's default sheet name.
                    if (table.TableName != string.Empty)
                        worksheet.Name = table.TableName;

                    for (int col = 0; col < table.Columns.Count; col++)
                    {
                        Excel.Range range = (Excel.Range)worksheet.Cells[1, col + 1];
                        range.set_Value(Missing.Value, table.Columns[col].ColumnName);
                        range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    }

                    for (int row = 0; row < table.Rows.Count; row++)
                    {
                        for (int col = 0; col < table.Columns.Count; col++)
                        {
                            object value = table.Rows[row][col];
                            // row + 2 steps past the header row and converts to Excel's 1-based
                            // rows, so DataRow 0 lands in row 2.
                            Excel.Range range = (Excel.Range)worksheet.Cells[row + 2, col + 1];
                            // 등록번호, ISBN 의 앞자리 0 이 없어지지 않도록 글자로 넣는다.
                            range.set_Value(Missing.Value, "'" + Convert.ToString(value));
                            range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                            range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                        }
                    }
                }

                Excel.XlFileFormat format = Excel.XlFileFormat.xlWorkbookNormal;
                // Example: "list.XLSX" with OldExcel false lowers to .xlsx and saves as Open XML,
                // while "list.xls", or any name when OldExcel is true, stays in the 97-2003
                // format.
                if (!OldExcel && Path.GetExtension(FileName).ToLower() == ".xlsx")
                    format = Excel.XlFileFormat.xlOpenXMLWorkbook;

                application.Visible = false;
                application.UserControl = false;
                workbook.SaveAs(FileName, format, missing, missing, missing, missing, Excel.XlSaveAsAccessMode.xlExclusive, missing, missing, missing, missing, missing);
                // Close(false) discards without a save prompt, because SaveAs has already written
                // the file.
                workbook.Close(false, missing, missing);
                workbooks.Close();
                application.Quit();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("엑셀파일 저장 오류 : " + ex.Message);
                return false;
            }
            finally
            {
                workbook = null;
                workbooks = null;
                application = null;
            }
            return true;
        }
    }
}
