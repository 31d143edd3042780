/*
 * Repeats the first four members of BookStatsInterface, without the row-index and grid accessors.
 */
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using DorraNia.Common;

namespace DorraNia.STATS
{
    public interface UserStatsInterface
    {
        void AddDetailNewRow();
        void InsertDetailList(int row, int col, string value);
        void ClearDetailList();
        string GetListValue(int col);

    }
}
