/*
 * Declares the same List<string> getter as CheckISBNInterface, but as a separate type.
 */
using System.Collections.Generic;
using DorraNia.Common;
using System.Windows.Forms;

namespace DorraNia.Book.CheckOverlap
{
    public interface ChkClaimInterface
    {
        List<string> GetCheckBarcode();

    }

}
