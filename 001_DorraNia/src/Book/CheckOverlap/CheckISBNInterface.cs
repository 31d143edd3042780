/*
 * A single-member contract returning a list of strings, shaped like ChkClaimInterface.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace DorraNia.Book.CheckOverlap
{
    public interface CheckISBNInterface
    {

        List<string> GetCheckBarcode();
    }
}
