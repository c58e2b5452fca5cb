// Stand-in for the Excel object model (Microsoft.Office.Interop.Excel: _Worksheet, Worksheet,
// Range): a sheet's name and its cell values, set through Cells[row, column].
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public partial interface _Worksheet
    {
        string Name { get; set; }
        Range Cells { get; }
    }

    public partial class Worksheet : _Worksheet
    {
        /// <summary>Cell values by row, then by column; both 1-based.</summary>
        internal readonly SortedDictionary<int, SortedDictionary<int, object>> Rows = new SortedDictionary<int, SortedDictionary<int, object>>();

        internal Worksheet(string name)
        {
            Name = name;
            Cells = new Range(this, 1, 1);
        }

        public string Name { get; set; }

        /// <summary>Every cell of the sheet; Cells[row, column] is one cell.</summary>
        public Range Cells { get; }

        internal void SetValue(int row, int column, object value)
        {
            SortedDictionary<int, object> cells;
            if (!Rows.TryGetValue(row, out cells))
                Rows[row] = cells = new SortedDictionary<int, object>();
            cells[column] = value;
        }
    }

    /// <summary>
    /// Cells from a top-left cell. Range[row, column] is the cell that many rows and columns from
    /// it, counted from 1: setting it sets that cell's value.
    /// </summary>
    public partial class Range
    {
        private readonly Worksheet sheet;
        private readonly int row, column;

        internal Range(Worksheet sheet, int row, int column)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
        }

        public object this[object RowIndex, object ColumnIndex]
        {
            set { sheet.SetValue(row + Convert.ToInt32(RowIndex) - 1, column + Convert.ToInt32(ColumnIndex) - 1, value); }
        }
    }
}
