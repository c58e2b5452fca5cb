// Stand-in for the Excel object model (Microsoft.Office.Interop.Excel: _Worksheet, Worksheet,
// Range): a sheet's name and its cell values, set and read through Cells[row, column], and the
// range its used cells span.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public partial interface _Worksheet
    {
        string Name { get; set; }
        Range Cells { get; }
        Range UsedRange { get; }
    }

    public partial class Worksheet : _Worksheet
    {
        /// <summary>Cell values by row, then by column; both 1-based.</summary>
        internal readonly SortedDictionary<int, SortedDictionary<int, object>> Rows = new SortedDictionary<int, SortedDictionary<int, object>>();

        internal Worksheet(string name)
        {
            Name = name;
            Cells = new Range(this, 1, 1, 1048576, 16384);
        }

        public string Name { get; set; }

        /// <summary>Every cell of the sheet; Cells[row, column] is one cell.</summary>
        public Range Cells { get; }

        /// <summary>From the first used row and column to the last; A1 alone on an empty sheet.</summary>
        public Range UsedRange
        {
            get
            {
                int firstRow = int.MaxValue, lastRow = 1, firstColumn = int.MaxValue, lastColumn = 1;
                foreach (KeyValuePair<int, SortedDictionary<int, object>> row in Rows)
                    foreach (KeyValuePair<int, object> cell in row.Value)
                        if (cell.Value != null)
                        {
                            firstRow = Math.Min(firstRow, row.Key);
                            lastRow = Math.Max(lastRow, row.Key);
                            firstColumn = Math.Min(firstColumn, cell.Key);
                            lastColumn = Math.Max(lastColumn, cell.Key);
                        }
                if (firstRow == int.MaxValue)
                    firstRow = firstColumn = 1;
                return new Range(this, firstRow, firstColumn, lastRow - firstRow + 1, lastColumn - firstColumn + 1);
            }
        }

        internal void SetValue(int row, int column, object value)
        {
            SortedDictionary<int, object> cells;
            if (!Rows.TryGetValue(row, out cells))
                Rows[row] = cells = new SortedDictionary<int, object>();
            cells[column] = value;
        }

        internal object GetValue(int row, int column)
        {
            SortedDictionary<int, object> cells;
            object value;
            return Rows.TryGetValue(row, out cells) && cells.TryGetValue(column, out value) ? value : null;
        }
    }

    /// <summary>
    /// Cells from a top-left cell, so many rows by so many columns. Range[row, column] is the cell
    /// that many rows and columns from it, counted from 1: reading it gives that cell as a Range,
    /// setting it sets that cell's value. Rows.Count and Columns.Count are the range's rows and columns.
    /// </summary>
    public partial class Range
    {
        private readonly Worksheet sheet;
        private readonly int row, column, rowCount, columnCount;
        private readonly long count;

        internal Range(Worksheet sheet, int row, int column, int rowCount, int columnCount)
            : this(sheet, row, column, rowCount, columnCount, (long)rowCount * columnCount)
        {
        }

        private Range(Worksheet sheet, int row, int column, int rowCount, int columnCount, long count)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
            this.rowCount = rowCount;
            this.columnCount = columnCount;
            this.count = count;
        }

        public object this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(sheet, row + Convert.ToInt32(RowIndex) - 1, column + Convert.ToInt32(ColumnIndex) - 1, 1, 1); }
            set { sheet.SetValue(row + Convert.ToInt32(RowIndex) - 1, column + Convert.ToInt32(ColumnIndex) - 1, value); }
        }

        /// <summary>The range counted by rows.</summary>
        public Range Rows => new Range(sheet, row, column, rowCount, columnCount, rowCount);

        /// <summary>The range counted by columns.</summary>
        public Range Columns => new Range(sheet, row, column, rowCount, columnCount, columnCount);

        public int Count => checked((int)count);

        /// <summary>The value of the range's top-left cell; null when it is empty.</summary>
        public object Value2 => sheet.GetValue(row, column);
    }
}
