// Stand-in for Telerik UI for WinForms (Telerik.WinControls.UI.GridViewTemplate, GridViewInfo,
// GridNavigator): RadGridView's MasterTemplate, MasterView and GridNavigator, each set onto the
// DataGridView that RadGridView hosts.
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class GridViewTemplate : ISupportInitialize
    {
        internal readonly RadGridView Owner;

        internal GridViewTemplate(RadGridView owner)
        {
            Owner = owner;
            Columns = new GridViewColumnCollection(owner.Grid);
            Rows = new GridViewRowCollection(owner);
        }

        public GridViewColumnCollection Columns { get; }

        public GridViewRowCollection Rows { get; }

        public bool AllowAddNewRow
        {
            get => Owner.Grid.AllowUserToAddRows;
            set => Owner.Grid.AllowUserToAddRows = value;
        }

        public bool AllowDeleteRow
        {
            get => Owner.Grid.AllowUserToDeleteRows;
            set => Owner.Grid.AllowUserToDeleteRows = value;
        }

        public bool AutoGenerateColumns
        {
            get => Owner.Grid.AutoGenerateColumns;
            set => Owner.Grid.AutoGenerateColumns = value;
        }

        /// <summary>The hosted grid has no group panel; the setting is kept only.</summary>
        public bool EnableGrouping { get; set; } = true;

        public GridViewSelectionMode SelectionMode
        {
            get => Owner.Grid.SelectionMode == DataGridViewSelectionMode.FullRowSelect ? GridViewSelectionMode.FullRowSelect : GridViewSelectionMode.CellSelect;
            set => Owner.Grid.SelectionMode = value == GridViewSelectionMode.FullRowSelect ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
        }

        public bool ShowRowHeaderColumn
        {
            get => Owner.Grid.RowHeadersVisible;
            set => Owner.Grid.RowHeadersVisible = value;
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public partial class GridViewInfo
    {
        internal GridViewInfo(GridViewTemplate template)
        {
            ViewTemplate = template;
        }

        internal GridViewTemplate ViewTemplate { get; }
    }

    public partial class GridNavigator
    {
        private readonly RadGridView owner;

        internal GridNavigator(RadGridView owner)
        {
            this.owner = owner;
        }

        /// <summary>Makes the cell of that row and column current; false when it cannot be shown (hidden column, row not in the grid).</summary>
        public bool Select(GridViewRowInfo row, GridViewColumn column)
        {
            if (row == null || column == null || row.Index < 0 || !column.IsVisible) return false;
            owner.Grid.CurrentCell = owner.Grid.Rows[row.Index].Cells[column.Index];
            return true;
        }
    }
}
