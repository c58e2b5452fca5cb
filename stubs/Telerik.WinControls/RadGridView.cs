// Stand-in for Telerik UI for WinForms (Telerik.WinControls.UI.RadGridView): a control that hosts a
// Windows Forms DataGridView filling it, with the Telerik object model the project calls
// (MasterTemplate, Columns, Rows, CurrentRow, CurrentCell, GridNavigator, DataSource) and the grid
// events its screens handle, each raised from the matching DataGridView event. Key presses in the
// hosted grid reach RadGridView's own KeyDown, PreviewKeyDown, KeyPress and KeyUp; Enter commits an
// open edit and goes to KeyDown only (the grid does not move on Enter: the screens move on).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class RadGridView : Control, ISupportInitialize
    {
        internal readonly DataGridView Grid;
        private GridViewRowInfo lastRow;

        public RadGridView()
        {
            Grid = new HostedGrid(this)
            {
                Dock = DockStyle.Fill,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false
            };
            MasterTemplate = new GridViewTemplate(this);
            MasterView = new GridViewInfo(MasterTemplate);
            GridNavigator = new GridNavigator(this);
            Controls.Add(Grid);

            Grid.CellClick += (s, e) => CellClick?.Invoke(this, new GridViewCellEventArgs(RowAt(e.RowIndex), ColumnAt(e.ColumnIndex)));
            Grid.CellDoubleClick += (s, e) => CellDoubleClick?.Invoke(this, new GridViewCellEventArgs(RowAt(e.RowIndex), ColumnAt(e.ColumnIndex)));
            Grid.CellBeginEdit += Grid_CellBeginEdit;
            Grid.CellEndEdit += Grid_CellEndEdit;
            Grid.CellValueChanged += (s, e) => CellValueChanged?.Invoke(this, new GridViewCellEventArgs(RowAt(e.RowIndex), ColumnAt(e.ColumnIndex)));
            Grid.CellValidating += Grid_CellValidating;
            Grid.CellValidated += (s, e) => CellValidated?.Invoke(this, new CellValidatedEventArgs(RowAt(e.RowIndex), ColumnAt(e.ColumnIndex)));
            Grid.CellFormatting += Grid_CellFormatting;
            Grid.CellValuePushed += (s, e) => CellValuePushed?.Invoke(this, new GridViewCellValueEventArgs());
            Grid.CellMouseMove += (s, e) => CellMouseMove?.Invoke(this, e);
            Grid.CurrentCellChanged += Grid_CurrentCellChanged;
            Grid.RowValidating += Grid_RowValidating;
            Grid.EditingControlShowing += Grid_EditingControlShowing;
            Grid.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (Grid.IsCurrentCellDirty && Grid.CurrentCell is DataGridViewCheckBoxCell) ValueChanged?.Invoke(this, EventArgs.Empty);
            };

            Grid.KeyDown += (s, e) => OnKeyDown(e);
            Grid.KeyUp += (s, e) => OnKeyUp(e);
            Grid.KeyPress += (s, e) => OnKeyPress(e);
            Grid.PreviewKeyDown += (s, e) => OnPreviewKeyDown(e);
        }

        public GridViewTemplate MasterTemplate { get; }

        public GridViewInfo MasterView { get; }

        public GridNavigator GridNavigator { get; }

        public GridViewColumnCollection Columns => MasterTemplate.Columns;

        public GridViewRowCollection Rows => MasterTemplate.Rows;

        public GridViewRowInfo CurrentRow => GridViewRowInfo.Of(this, Grid.CurrentRow);

        public GridViewCellInfo CurrentCell => Grid.CurrentCell == null ? null : CurrentRow.Cells[Grid.CurrentCell.ColumnIndex];

        public object DataSource
        {
            get => Grid.DataSource;
            set => Grid.DataSource = value;
        }

        public bool ReadOnly
        {
            get => Grid.ReadOnly;
            set => Grid.ReadOnly = value;
        }

        public bool AutoGenerateColumns
        {
            get => MasterTemplate.AutoGenerateColumns;
            set => MasterTemplate.AutoGenerateColumns = value;
        }

        public event GridViewCellEventHandler CellClick;
        public event GridViewCellEventHandler CellDoubleClick;
        public event GridViewCellCancelEventHandler CellBeginEdit;
        public event GridViewCellEventHandler CellEndEdit;
        public event GridViewCellEventHandler CellValueChanged;
        public event CellValidatingEventHandler CellValidating;
        public event CellValidatedEventHandler CellValidated;
        public event CellFormattingEventHandler ViewCellFormatting;
        public event GridViewCellValueEventHandler CellValuePushed;
        public event CellMouseMoveEventHandler CellMouseMove;
        public event CurrentCellChangedEventHandler CurrentCellChanged;
        public event CurrentRowChangingEventHandler CurrentRowChanging;
        public event CurrentRowChangedEventHandler CurrentRowChanged;

        /// <summary>Raised as the value in the open editor changes.</summary>
        public event EventHandler ValueChanged;

        private GridViewRowInfo RowAt(int index) => index < 0 || index >= Grid.Rows.Count ? null : GridViewRowInfo.Of(this, Grid.Rows[index]);

        private GridViewColumn ColumnAt(int index) => index < 0 ? null : Columns[index];

        private void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            var args = new GridViewCellCancelEventArgs(RowAt(e.RowIndex), ColumnAt(e.ColumnIndex));
            CellBeginEdit?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        private void Grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            var args = new CellValidatingEventArgs(RowAt(e.RowIndex), ColumnAt(e.ColumnIndex));
            CellValidating?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        /// <summary>A number typed into a decimal column (group separators allowed when the column shows them) is kept as a decimal, rounded to the column's places and not below its minimum.</summary>
        private void Grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && ColumnAt(e.ColumnIndex) is GridViewDecimalColumn column)
            {
                DataGridViewCell cell = Grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                NumberStyles styles = column.ThousandsSeparator ? NumberStyles.Number : NumberStyles.Float;
                if (cell.Value != null && decimal.TryParse(Convert.ToString(cell.Value, CultureInfo.CurrentCulture), styles, CultureInfo.CurrentCulture, out decimal value))
                {
                    value = Math.Max(Math.Round(value, column.DecimalPlaces), column.Minimum);
                    if (!Equals(cell.Value, value)) cell.Value = value;
                }
            }
            CellEndEdit?.Invoke(this, new GridViewCellEventArgs(RowAt(e.RowIndex), ColumnAt(e.ColumnIndex)));
        }

        /// <summary>A decimal column shows text that holds a number in its format, as it does a number.</summary>
        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (ColumnAt(e.ColumnIndex) is GridViewDecimalColumn && e.Value is string text && !string.IsNullOrEmpty(e.CellStyle.Format)
                && decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out decimal value))
            {
                e.Value = value.ToString(e.CellStyle.Format, CultureInfo.CurrentCulture);
                e.FormattingApplied = true;
            }
            // Telerik's formatting arguments expose the cell element, so a handler can restyle it.
            // These carry only the row and column, and come after the hosted grid has already
            // formatted the value.
            ViewCellFormatting?.Invoke(this, new CellFormattingEventArgs(RowAt(e.RowIndex), ColumnAt(e.ColumnIndex)));
        }

        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            CurrentCellChanged?.Invoke(this, new CurrentCellChangedEventArgs());
            GridViewRowInfo row = CurrentRow;
            if (row == lastRow) return;
            lastRow = row;
            CurrentRowChanged?.Invoke(this, new CurrentRowChangedEventArgs());
        }

        /// <summary>The grid validates a row as the user leaves it; stopping that keeps the row current.</summary>
        private void Grid_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The hosted grid also raises RowValidating when it loses focus, so CurrentRowChanging
            // is raised here with no row change too. Unlike Telerik's, its arguments hold neither
            // the current row nor the new one.
            var args = new CurrentRowChangingEventArgs();
            CurrentRowChanging?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        private void Grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.TextChanged -= EditingControl_TextChanged;
            e.Control.TextChanged += EditingControl_TextChanged;
        }

        private void EditingControl_TextChanged(object sender, EventArgs e)
        {
            if (Grid.EditingControl == sender) ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Grid.Focus();
        }

        protected override Size DefaultSize => new Size(240, 150);

        private sealed class HostedGrid : DataGridView
        {
            private readonly RadGridView owner;

            internal HostedGrid(RadGridView owner)
            {
                this.owner = owner;
            }

            protected override bool IsInputKey(Keys keyData) => (keyData & Keys.KeyCode) != Keys.Enter && base.IsInputKey(keyData);

            /// <summary>Mono focuses a clicked grid only while the form holds the focus; a click gives it the focus, as .NET's grid takes it.</summary>
            protected override void OnMouseDown(MouseEventArgs e)
            {
                if (!ContainsFocus) Focus();
                base.OnMouseDown(e);
            }

            protected override bool ProcessDialogKey(Keys keyData)
            {
                if ((keyData & Keys.KeyCode) != Keys.Enter) return base.ProcessDialogKey(keyData);
                if (IsCurrentCellInEditMode) EndEdit();
                owner.OnKeyDown(new KeyEventArgs(keyData));
                return true;
            }
        }

        void ISupportInitialize.BeginInit()
        {
            ((ISupportInitialize)Grid).BeginInit();
        }

        void ISupportInitialize.EndInit()
        {
            ((ISupportInitialize)Grid).EndInit();
        }
    }
}
