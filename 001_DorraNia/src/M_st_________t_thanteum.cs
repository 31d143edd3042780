using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;

namespace DorraNia
{
}
