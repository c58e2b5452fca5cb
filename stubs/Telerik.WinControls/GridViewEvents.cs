// Stand-in for Telerik UI for WinForms (Telerik.WinControls.UI): the event arguments and handlers of
// RadGridView that the project's screens subscribe to, and GridViewSelectionMode. RadGridView raises
// each one from the matching event of the DataGridView it hosts.
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public enum GridViewSelectionMode
    {
        FullRowSelect,
        CellSelect
    }

    public partial class GridViewCellEventArgs : System.EventArgs
    {
        private readonly GridViewRowInfo row;

        public GridViewCellEventArgs(GridViewRowInfo row, GridViewColumn column)
        {
            this.row = row;
            Column = column;
        }

        public GridViewColumn Column { get; }

        /// <summary>-1 for a header.</summary>
        public int RowIndex => row == null ? -1 : row.Index;
    }

    public partial class GridViewCellCancelEventArgs : GridViewCellEventArgs
    {
        public GridViewCellCancelEventArgs(GridViewRowInfo row, GridViewColumn column) : base(row, column)
        {
        }

        public bool Cancel { get; set; }
    }

    public partial class CellValidatingEventArgs : GridViewCellCancelEventArgs
    {
        public CellValidatingEventArgs(GridViewRowInfo row, GridViewColumn column) : base(row, column)
        {
        }
    }

    public partial class CellValidatedEventArgs : GridViewCellEventArgs
    {
        public CellValidatedEventArgs(GridViewRowInfo row, GridViewColumn column) : base(row, column)
        {
        }
    }

    public partial class CellFormattingEventArgs : GridViewCellEventArgs
    {
        public CellFormattingEventArgs(GridViewRowInfo row, GridViewColumn column) : base(row, column)
        {
        }
    }

    public partial class GridViewCellValueEventArgs : System.EventArgs
    {
    }

    public partial class CurrentCellChangedEventArgs : System.EventArgs
    {
    }

    public partial class CurrentRowChangedEventArgs : System.EventArgs
    {
    }

    public partial class CurrentRowChangingEventArgs : CancelEventArgs
    {
    }

    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);

    public delegate void GridViewCellCancelEventHandler(object sender, GridViewCellCancelEventArgs e);

    public delegate void CellValidatingEventHandler(object sender, CellValidatingEventArgs e);

    public delegate void CellValidatedEventHandler(object sender, CellValidatedEventArgs e);

    public delegate void CellFormattingEventHandler(object sender, CellFormattingEventArgs e);

    /// <summary>
    /// Telerik's cell value arguments carry the row, column and value. These carry nothing, so a
    /// CellValuePushed handler cannot see what was pushed.
    /// </summary>
    public delegate void GridViewCellValueEventHandler(object sender, GridViewCellValueEventArgs e);

    public delegate void CurrentCellChangedEventHandler(object sender, CurrentCellChangedEventArgs e);

    /// <summary>
    /// Telerik's CurrentRowChanged arguments give the old and new rows. These give neither, so
    /// handlers must read CurrentRow.
    /// </summary>
    public delegate void CurrentRowChangedEventHandler(object sender, CurrentRowChangedEventArgs e);

    public delegate void CurrentRowChangingEventHandler(object sender, CurrentRowChangingEventArgs e);

    public delegate void CellMouseMoveEventHandler(object sender, MouseEventArgs e);
}
