/*
 * Contract for filling a user grid by row and column, counting its rows and setting fields by
 * name. Saving uses the same signature as FormInterface2.SaveUsers.
 */
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Drawing.Text;

namespace DorraNia.User.Batch
{
    public interface UserBatchInputInterface
    {
        string SaveUsers(bool bBatch, bool bOverlap);
        void AddUserList();
        void InsertUserListValue(int row, int col, string value);
        int GetUserListRowCount();
        void SetUserInfo(string name, string text);

    }
}
