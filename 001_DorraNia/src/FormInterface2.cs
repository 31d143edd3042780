/*
 * Contract for a user form. Rows arrive as ListViewItem objects and are selected, checked and read
 * by index. Field values are set and read by a string name, and three save methods return strings.
 */
using System.Windows.Forms;

namespace DorraNia
{
    public interface FormInterface2
    {
        void InsertList(ListViewItem item);
        int GetCheckUserList();
        string GetCheckUserCode(int index);
        int GetUserTotalCount();
        string SaveUsers(bool bBatch, bool bOverlap);
        void SelectUser(int index);
        void SetUserCheck(int index, bool bCheck);
        void SetUserLevel(int code);
        void SetUserState(int code);
        void DeleteUserList(int index, long num);
        bool GetCheckUser(int index);
        string GetUserlistInfo(string NAME, int index);
        string GetUserPicture();
        void SetUserInfo(string NAME, string text);
        string SaveOverlapUser(bool bBatch);
        string SaveDeleteUser(bool bBatch);
    }
}
