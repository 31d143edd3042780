/*
 * One method taking a book number, a UID string and a delete flag.
 */
using System.Windows.Forms;

namespace DorraNia
{
    public interface TaggingInterface
    {
        void InsertTaggingData(string BookNo, string UID, bool bDelete);
    }
}
