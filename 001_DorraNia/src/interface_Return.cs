/*
 * Same two ListViewItem insert members as Interface_Lent and Interface_Reserve.
 */
using System.Windows.Forms;


namespace DorraNia
{
    public interface Interface_Return
    {
        void InsertUserList(ListViewItem item);
        void InsertBookList(ListViewItem item);
    }
}
