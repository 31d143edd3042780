/*
 * Builds the whole CSV text in memory from the visible columns of a DataGridView and skips the
 * new-row placeholder. It then writes the text in one pass with CRLF line ends in the system
 * default encoding, replacing any existing file.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DorraNia.Common
{
    /// <summary>
    /// DataGridView 의 내용을 CSV 파일로 저장한다. (보이는 컬럼만, 쉼표가 든 값은 따옴표로 감싼다)
    /// </summary>
    public static class SaveCSVFile
    {
        public static void SaveDataGrid(DataGridView dgGrid, string FileName, bool bHeader)
        {
            StringBuilder sb = new StringBuilder();
            int columnCount = dgGrid.Columns.Count;

            if (bHeader)
            {
                string line = string.Empty;
                for (int i = 0; i < columnCount; i++)
                {
                    if (!dgGrid.Columns[i].Visible) continue;
                    if (line.Length > 0) line += ",";
                    line += CheckComma(dgGrid.Columns[i].HeaderText);
                }
                sb.Append(line + "\r\n");
            }

            for (int r = 0; r < dgGrid.Rows.Count; r++)
            {
                // The placeholder row for user entry is not data, so it is left out.
                if (dgGrid.Rows[r].IsNewRow) continue;
                string line = string.Empty;
                bool first = true;
                for (int i = 0; i < columnCount; i++)
                {
                    if (!dgGrid.Columns[i].Visible) continue;
                    if (!first) line += ",";
                    first = false;
                    object value = dgGrid.Rows[r].Cells[i].Value;
                    // A null cell becomes an empty field.
                    line += CheckComma(value == null ? "" : value.ToString());
                }
                sb.Append(line + "\r\n");
            }

            // 다른 저장 루틴과 같이 시스템 기본 인코딩으로 저장
            using (StreamWriter sw = new StreamWriter(new FileStream(FileName, FileMode.Create), Encoding.Default))
            {
                sw.Write(sb.ToString());
                sw.Flush();
            }
        }

        /// <summary>
        /// Quotes a field that holds a comma, quote or line feed and doubles its quotes, so a"b
        /// becomes "a""b"; other text passes through unchanged.
        /// </summary>
        private static string CheckComma(string data)
        {
            if (data.IndexOf(',') >= 0 || data.IndexOf('"') >= 0 || data.IndexOf('\n') >= 0)
                data = "\"" + data.Replace("\"", "\"\"") + "\"";
            return data;
        }
    }
}
