// Stand-in for Telerik UI for WinForms (Telerik.WinControls.UI grid columns): GridViewColumn,
// GridViewDataColumn, GridViewTextBoxColumn, GridViewDecimalColumn, GridViewCheckBoxColumn and the
// column collection. Each column wraps the DataGridViewColumn that RadGridView's hosted grid shows.
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public abstract partial class GridViewColumn
    {
        internal readonly DataGridViewColumn Column;

        internal GridViewColumn(DataGridViewColumn column)
        {
            Column = column;
            column.Tag = this;
        }

        public string Name
        {
            get => Column.Name;
            set => Column.Name = value;
        }

        public string HeaderText
        {
            get => Column.HeaderText;
            set => Column.HeaderText = value;
        }

        public bool IsVisible
        {
            get => Column.Visible;
            set => Column.Visible = value;
        }

        public bool ReadOnly
        {
            get => Column.ReadOnly;
            set => Column.ReadOnly = value;
        }

        public int Width
        {
            get => Column.Width;
            set => Column.Width = value;
        }

        public int MinWidth
        {
            get => Column.MinimumWidth;
            set => Column.MinimumWidth = value;
        }

        public bool AllowSort
        {
            get => Column.SortMode != DataGridViewColumnSortMode.NotSortable;
            set => Column.SortMode = value ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
        }

        /// <summary>The hosted grid has no expression editor; the setting is kept only.</summary>
        public bool EnableExpressionEditor { get; set; }

        public ContentAlignment TextAlignment
        {
            get => (ContentAlignment)Column.DefaultCellStyle.Alignment;
            set => Column.DefaultCellStyle.Alignment = (DataGridViewContentAlignment)value;
        }

        public int Index => Column.Index;

        internal static GridViewDataColumn Of(DataGridViewColumn column)
        {
            if (column == null) return null;
            if (column.Tag is GridViewDataColumn wrapped) return wrapped;
            if (column is DataGridViewCheckBoxColumn checkBoxColumn) return new GridViewCheckBoxColumn(checkBoxColumn);
            if (column is DataGridViewTextBoxColumn textBoxColumn) return new GridViewTextBoxColumn(textBoxColumn);
            return new GridViewDataColumn(column);
        }
    }

    public partial class GridViewDataColumn : GridViewColumn
    {
        private string formatString = "";

        internal GridViewDataColumn(DataGridViewColumn column) : base(column)
        {
        }

        /// <summary>A composite format such as "{0:N0}"; the hosted grid formats with the part after the colon.</summary>
        public string FormatString
        {
            get => formatString;
            set
            {
                formatString = value ?? "";
                // Telerik passes FormatString to string.Format, so text around the placeholder, as
                // in "{0:N2} kg", shows. This stub keeps a format only when the whole string is
                // "{0:...}", so any other value leaves the column unformatted.
                Column.DefaultCellStyle.Format = formatString.StartsWith("{0:") && formatString.EndsWith("}")
                    ? formatString.Substring(3, formatString.Length - 4)
                    : "";
            }
        }
    }

    public partial class GridViewTextBoxColumn : GridViewDataColumn
    {
        public GridViewTextBoxColumn() : this(new DataGridViewTextBoxColumn())
        {
        }

        internal GridViewTextBoxColumn(DataGridViewTextBoxColumn column) : base(column)
        {
        }

        public int MaxLength
        {
            get => ((DataGridViewTextBoxColumn)Column).MaxInputLength;
            set => ((DataGridViewTextBoxColumn)Column).MaxInputLength = value;
        }
    }

    public partial class GridViewDecimalColumn : GridViewDataColumn
    {
        public GridViewDecimalColumn() : base(new DataGridViewTextBoxColumn())
        {
        }

        /// <summary>Places an edited value is rounded to.</summary>
        public int DecimalPlaces { get; set; } = 2;

        public decimal Minimum { get; set; } = decimal.MinValue;

        /// <summary>Whether group separators are accepted in typed values.</summary>
        public bool ThousandsSeparator { get; set; }
    }

    public partial class GridViewCheckBoxColumn : GridViewDataColumn
    {
        public GridViewCheckBoxColumn() : this(new DataGridViewCheckBoxColumn())
        {
        }

        internal GridViewCheckBoxColumn(DataGridViewCheckBoxColumn column) : base(column)
        {
        }
    }

    public partial class GridViewColumnCollection
    {
        private readonly DataGridView grid;

        internal GridViewColumnCollection(DataGridView grid)
        {
            this.grid = grid;
        }

        public int Count => grid.Columns.Count;

        public GridViewDataColumn this[int index] => GridViewColumn.Of(grid.Columns[index]);

        public GridViewDataColumn this[string name] => GridViewColumn.Of(grid.Columns[name]);

        public void Add(GridViewDataColumn column)
        {
            grid.Columns.Add(column.Column);
        }
    }
}
