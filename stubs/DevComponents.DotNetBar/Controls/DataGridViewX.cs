// Stand-in for DevComponents DotNetBar's DataGridViewX (DevComponents.DotNetBar.Controls): the Windows Forms
// DataGridView, which shows and edits its rows.
using System;
using System.Reflection;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public partial class DataGridViewX : DataGridView
    {
        public DataGridViewX()
        {
        }

        /// <summary>
        /// Mono focuses a clicked grid only while the form holds the focus: clicked while another grid's
        /// cell is being edited, that grid, left first, removes its focused editor, and after a message
        /// box with no window manager nothing holds it; the grid then takes none and the keys typed next
        /// reach no control. A click gives it the focus, as .NET's grid takes it.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!ContainsFocus) Focus();
            base.OnMouseDown(e);
        }

        /// <summary>
        /// On .NET a cell set to the value it holds is not repainted, so screens may set cells while they are
        /// formatted (the invoices number their rows so). Mono's grid repaints every cell that is set, which
        /// paints again without end; a paint that left every shown value as it was leaves nothing to repaint.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Type hwnd = typeof(Control).Assembly.GetType("System.Windows.Forms.Hwnd");
            int first = Math.Max(FirstDisplayedScrollingRowIndex, 0), count = Math.Min(DisplayedRowCount(true) + 1, RowCount - first);
            var shown = new object[Math.Max(count, 0), ColumnCount];
            for (int row = 0; hwnd != null && row < count; row++)
                for (int column = 0; column < ColumnCount; column++) shown[row, column] = Rows[first + row].Cells[column].Value;
            base.OnPaint(e);
            if (hwnd == null || RowCount < first + count) return;
            for (int row = 0; row < count; row++)
                for (int column = 0; column < ColumnCount; column++)
                    if (!Equals(shown[row, column], Rows[first + row].Cells[column].Value)) return;
            object window = hwnd.GetMethod("ObjectFromHandle", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, new object[] { Handle });
            hwnd.GetMethod("ClearInvalidArea", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(window, null);
        }
    }
}
