using System.Windows.Forms;

namespace DorraNia
{
}
