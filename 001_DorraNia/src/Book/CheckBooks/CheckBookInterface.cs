/*
 * Contract for a form whose list is grown row by row, filled by row and column index, counted by a
 * string key and cleared. It also exposes a filename and a boolean flag.
 */
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using DorraNia.Common;


namespace DorraNia.Book.CheckBooks
{
    public interface CheckBookInterface
    {
        void RunCheckBook();
        void AddBookList();
        void InsertBookList(int row, int col, string data);
        int GetBookListCount(string index);
        void ClearBookList();
        string GetFilename();
        bool GetChecked();
        void MainFrmListAdd();
        void MainFrmListInsertData(int col, string Data);
    }
}
