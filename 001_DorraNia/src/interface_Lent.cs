/*
 * Accepts ListViewItem rows into two lists, with members identical to Interface_Reserve and
 * Interface_Return.
 */
using System.Windows.Forms;


namespace DorraNia
{
    public interface Interface_Lent
    {
        void InsertUserList(ListViewItem item);
        void InsertBookList(ListViewItem item);
    }
}
