/*
 * Contract for a detail grid: add and fill rows by row and column, clear them, read a column and
 * the current row index, or get the DataGridView itself.
 */
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using DorraNia.Common;

namespace DorraNia.STATS
{
    public interface BookStatsInterface
    {
        void AddDetailNewRow();
        void InsertDetailList(int row, int col, string value);
        void ClearDetailList();
        string GetListValue(int col);
        int GetListRowIndex();
        DataGridView GetDetailList();

    }
}
