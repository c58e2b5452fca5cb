// Stand-in for DevComponents DotNetBar's DataGridViewX (DevComponents.DotNetBar.Controls): the Windows Forms
// DataGridView, which shows and edits its rows.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public partial class DataGridViewX : DataGridView
    {
        public DataGridViewX()
        {
        }
    }
}
