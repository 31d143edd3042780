/*
 * Contract to change the level stored under a string code, or to delete that code.
 */
using System.Windows.Forms;

namespace DorraNia.Common
{
    public interface OptionInterface
    {
        void ChangeUserLevel(string Code, string uLevel);
        void DeleteUserLevel(string Code);

    }
}
