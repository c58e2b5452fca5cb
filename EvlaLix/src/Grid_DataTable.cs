using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix
{
    /// <summary>
    /// The grid of the screens that edit a DataTable in place (DataSource the table, new lines typed
    /// into the new row). Mono's DataGridView adds the list's new item (AddNew) as soon as its new row
    /// is entered and then removes the new row under the current cell, which cancels that edit and adds
    /// again: the typed cells land in other lines and an empty line is kept. Here the new row adds
    /// nothing when entered; the first edit of one of its cells adds a line to the table, which shows
    /// above the new row, and edits that line's cell instead, as .NET's grid turns its new row into a
    /// line of the list.
    /// </summary>
    public class Grid_DataTable : DevComponents.DotNetBar.Controls.DataGridViewX
    {
        bool entering_new_row;

        /// <summary>
        /// Mono's grid, entering its new row, sets the list's position to the new row's index, which the
        /// list (with no line there) takes as its last line; when that is not the current line, the
        /// position change moves the current cell into the last line and the typed cells land in it.
        /// That move is refused until the new row is entered (OnRowEnter).
        /// </summary>
        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            if (entering_new_row) return false;
            entering_new_row = rowIndex == NewRowIndex && CurrentCellAddress.Y != rowIndex && DataSource is DataTable;
            try
            {
                return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
            }
            finally
            {
                entering_new_row = false;
            }
        }

        protected override void OnRowEnter(DataGridViewCellEventArgs e)
        {
            entering_new_row = false;
            base.OnRowEnter(e);
        }

        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
            if (!(DataSource is DataTable)) base.OnUserAddedRow(e);
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            if (e.RowIndex != NewRowIndex || !(DataSource is DataTable table))
            {
                base.OnCellBeginEdit(e);
                return;
            }
            e.Cancel = true;
            table.Rows.Add(table.NewRow());
            CurrentCell = this[e.ColumnIndex, e.RowIndex];
            BeginEdit(true);
        }

        /// <summary>
        /// The cell of a combo column that holds an id of the table and lists its items from a
        /// DataTable (DataSource, ValueMember, DisplayMember). Mono's combo cell shows the id itself and
        /// reads the chosen item's text back as the id, which fails; this one shows the DisplayMember of
        /// the item whose ValueMember is the cell's value and reads the chosen text back as that item's
        /// ValueMember, as .NET's does.
        /// </summary>
        public class Combo_Cell : DataGridViewComboBoxCell
        {
            object Find(string from, string to, object value)
            {
                if (DataSource is DataTable items && value != null)
                    foreach (DataRow item in items.Rows)
                        if (item[from].ToString() == value.ToString()) return item[to];
                return null;
            }

            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
            {
                return Find(ValueMember, DisplayMember, value) ?? base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            }

            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
            {
                return Find(DisplayMember, ValueMember, formattedValue) ?? base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            }
        }
    }
}
