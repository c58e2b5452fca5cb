// Stand-in for Telerik UI for WinForms (Telerik.WinControls.UI grid rows and cells): GridViewRowInfo,
// GridViewDataRowInfo, GridViewRowCollection, GridViewCellInfo with its collection and style. Each
// wraps the DataGridViewRow or DataGridViewCell of RadGridView's hosted grid (kept in its Tag, so a
// row or cell keeps one wrapper); a row made with `new GridViewDataRowInfo(view)` holds its cells
// until it is inserted.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class GridViewRowInfo
    {
        internal readonly RadGridView Owner;
        internal readonly DataGridViewRow Row;

        internal GridViewRowInfo(RadGridView owner, DataGridViewRow row)
        {
            Owner = owner;
            Row = row;
            row.Tag = this;
            Cells = new GridViewCellInfoCollection(this);
        }

        /// <summary>The row's position in the grid; -1 while it is not in the grid.</summary>
        public int Index => Row.Index;

        public GridViewCellInfoCollection Cells { get; }

        internal static GridViewRowInfo Of(RadGridView owner, DataGridViewRow row)
        {
            if (row == null) return null;
            return row.Tag as GridViewRowInfo ?? new GridViewDataRowInfo(owner, row);
        }
    }

    public partial class GridViewDataRowInfo : GridViewRowInfo
    {
        internal GridViewDataRowInfo(RadGridView owner, DataGridViewRow row) : base(owner, row)
        {
        }

        /// <summary>A new row, not yet in the grid, with one cell for each column of the view.</summary>
        public GridViewDataRowInfo(GridViewInfo viewInfo) : base(viewInfo.ViewTemplate.Owner, NewRow(viewInfo.ViewTemplate.Owner))
        {
        }

        private static DataGridViewRow NewRow(RadGridView owner)
        {
            var row = new DataGridViewRow();
            row.CreateCells(owner.Grid);
            return row;
        }
    }

    public partial class GridViewRowCollection : IEnumerable<GridViewRowInfo>
    {
        private readonly RadGridView owner;

        internal GridViewRowCollection(RadGridView owner)
        {
            this.owner = owner;
        }

        /// <summary>Data rows only: the grid's new-row line is not counted.</summary>
        public int Count => owner.Grid.NewRowIndex >= 0 ? owner.Grid.Rows.Count - 1 : owner.Grid.Rows.Count;

        public GridViewRowInfo this[int index]
        {
            get
            {
                if (index < 0 || index >= Count) throw new System.ArgumentOutOfRangeException(nameof(index));
                return GridViewRowInfo.Of(owner, owner.Grid.Rows[index]);
            }
        }

        /// <summary>Adds a row holding the values in column order.</summary>
        public GridViewRowInfo Add(params object[] values)
        {
            return this[owner.Grid.Rows.Add(values)];
        }

        public void Insert(int index, GridViewRowInfo row)
        {
            owner.Grid.Rows.Insert(index, row.Row);
        }

        public void RemoveAt(int index)
        {
            owner.Grid.Rows.RemoveAt(index);
        }

        public void Clear()
        {
            owner.Grid.Rows.Clear();
        }

        public IEnumerator<GridViewRowInfo> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class GridViewCellInfoCollection
    {
        private readonly GridViewRowInfo row;

        internal GridViewCellInfoCollection(GridViewRowInfo row)
        {
            this.row = row;
        }

        public GridViewCellInfo this[int index] => GridViewCellInfo.Of(row, row.Row.Cells[index]);

        /// <summary>The cell under the column of that name (looked up in the grid, so it also serves a row not yet inserted).</summary>
        public GridViewCellInfo this[string name]
        {
            get
            {
                DataGridViewColumn column = row.Owner.Grid.Columns[name];
                if (column == null) throw new System.ArgumentException("No column named " + name, nameof(name));
                return this[column.Index];
            }
        }
    }

    public partial class GridViewCellInfo
    {
        internal readonly DataGridViewCell Cell;
        private GridViewCellStyle style;

        private GridViewCellInfo(GridViewRowInfo row, DataGridViewCell cell)
        {
            RowInfo = row;
            Cell = cell;
            cell.Tag = this;
        }

        internal static GridViewCellInfo Of(GridViewRowInfo row, DataGridViewCell cell)
        {
            return cell.Tag as GridViewCellInfo ?? new GridViewCellInfo(row, cell);
        }

        internal GridViewRowInfo RowInfo { get; }

        public GridViewColumn ColumnInfo => RowInfo.Owner.Columns[Cell.ColumnIndex];

        public int RowIndex => RowInfo.Index;

        public int ColumnIndex => Cell.ColumnIndex;

        /// <summary>Setting the value it already holds changes nothing and raises no event.</summary>
        public object Value
        {
            get => Cell.Value;
            set
            {
                if (Equals(Cell.Value, value)) return;
                Cell.Value = value;
            }
        }

        public bool ReadOnly
        {
            get => Cell.ReadOnly;
            set => Cell.ReadOnly = value;
        }

        /// <summary>
        /// With whole rows selected, the cell the user is on; with single cells selected, whether
        /// this cell is among them.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                DataGridView grid = RowInfo.Owner.Grid;
                if (grid.SelectionMode == DataGridViewSelectionMode.FullRowSelect) return grid.CurrentCell == Cell;
                return Cell.Selected;
            }
        }

        public GridViewCellStyle Style => style ?? (style = new GridViewCellStyle(Cell));
    }

    /// <summary>A cell's own fill: BackColor is drawn when both CustomizeFill and DrawFill are set.</summary>
    public partial class GridViewCellStyle
    {
        private readonly DataGridViewCell cell;
        private Color backColor = Color.Empty;
        private bool drawFill;
        private bool customizeFill;

        internal GridViewCellStyle(DataGridViewCell cell)
        {
            this.cell = cell;
        }

        public Color BackColor
        {
            get => backColor;
            set { backColor = value; Apply(); }
        }

        public bool DrawFill
        {
            get => drawFill;
            set { drawFill = value; Apply(); }
        }

        public bool CustomizeFill
        {
            get => customizeFill;
            set { customizeFill = value; Apply(); }
        }

        private void Apply()
        {
            cell.Style.BackColor = customizeFill && drawFill ? backColor : Color.Empty;
        }
    }
}
