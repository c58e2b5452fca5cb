// Stand-in for DevComponents DotNetBar's DataGridViewMaskedTextBoxAdvColumn (DevComponents.DotNetBar.Controls):
// a DataGridView column whose cells are edited in a Windows Forms MaskedTextBox with the column's Mask.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public partial class DataGridViewMaskedTextBoxAdvColumn : DataGridViewColumn
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();

        public DataGridViewMaskedTextBoxAdvColumn()
            : base(new DataGridViewMaskedTextBoxAdvCell())
        {
        }

        /// <summary>Input mask of the editing box (MaskedTextBox syntax).</summary>
        public string Mask { get; set; } = "";

        public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;

        public char PasswordChar { get; set; }

        /// <summary>Whether the mask's prompt characters are hidden when the editing box loses focus.</summary>
        public bool HidePromptOnLeave { get; set; }

        /// <summary>Text shown in the editing box before anything is typed (kept).</summary>
        public string Text { get; set; } = "";

        public Color BackColor { get; set; } = SystemColors.Window;

        public Color ForeColor { get; set; } = SystemColors.ControlText;

        public ImeMode ImeMode { get; set; } = ImeMode.NoControl;

        public RightToLeft RightToLeft { get; set; } = RightToLeft.No;

        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }

        public override DataGridViewCell CellTemplate
        {
            get { return base.CellTemplate; }
            set
            {
                if (value != null && !(value is DataGridViewMaskedTextBoxAdvCell))
                    throw new InvalidCastException("The cell template must be a DataGridViewMaskedTextBoxAdvCell.");
                base.CellTemplate = value;
            }
        }

        public override object Clone()
        {
            DataGridViewMaskedTextBoxAdvColumn column = (DataGridViewMaskedTextBoxAdvColumn)base.Clone();
            column.Mask = Mask;
            column.Culture = Culture;
            column.PasswordChar = PasswordChar;
            column.HidePromptOnLeave = HidePromptOnLeave;
            column.Text = Text;
            column.BackColor = BackColor;
            column.ForeColor = ForeColor;
            column.ImeMode = ImeMode;
            column.RightToLeft = RightToLeft;
            return column;
        }
    }

    /// <summary>Text cell edited in a masked box.</summary>
    public partial class DataGridViewMaskedTextBoxAdvCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(DataGridViewMaskedTextBoxAdvEditingControl); }
        }

        private static readonly bool RunningOnMono = Type.GetType("Mono.Runtime") != null;

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Mono's text box cell puts its own shared text box in place of the editing control, so there the
            // masked box is set up here alone.
            if (!RunningOnMono)
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            DataGridViewMaskedTextBoxAdvEditingControl control = DataGridView.EditingControl as DataGridViewMaskedTextBoxAdvEditingControl;
            if (control == null)
                return;
            DataGridViewMaskedTextBoxAdvColumn column = OwningColumn as DataGridViewMaskedTextBoxAdvColumn;
            if (column != null)
            {
                control.Mask = column.Mask ?? "";
                control.Culture = column.Culture ?? CultureInfo.CurrentCulture;
                control.PasswordChar = column.PasswordChar;
                control.HidePromptOnLeave = column.HidePromptOnLeave;
                control.ImeMode = column.ImeMode;
                control.RightToLeft = column.RightToLeft;
            }
            control.Text = initialFormattedValue as string ?? "";
            control.ApplyCellStyleToEditingControl(dataGridViewCellStyle);
        }
    }

    /// <summary>MaskedTextBox that edits a grid cell.</summary>
    public partial class DataGridViewMaskedTextBoxAdvEditingControl : MaskedTextBox, IDataGridViewEditingControl
    {
        private bool valueChanged;

        public DataGridView EditingControlDataGridView { get; set; }

        public object EditingControlFormattedValue
        {
            get { return Text; }
            set { Text = value as string ?? ""; }
        }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlValueChanged
        {
            get { return valueChanged; }
            set { valueChanged = value; }
        }

        public Cursor EditingPanelCursor
        {
            get { return Cursors.IBeam; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            ForeColor = dataGridViewCellStyle.ForeColor;
            BackColor = dataGridViewCellStyle.BackColor;
            switch (dataGridViewCellStyle.Alignment)
            {
                case DataGridViewContentAlignment.TopCenter:
                case DataGridViewContentAlignment.MiddleCenter:
                case DataGridViewContentAlignment.BottomCenter:
                    TextAlign = HorizontalAlignment.Center;
                    break;
                case DataGridViewContentAlignment.TopRight:
                case DataGridViewContentAlignment.MiddleRight:
                case DataGridViewContentAlignment.BottomRight:
                    TextAlign = HorizontalAlignment.Right;
                    break;
                default:
                    TextAlign = HorizontalAlignment.Left;
                    break;
            }
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.Delete:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll)
                SelectAll();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            valueChanged = true;
            EditingControlDataGridView?.NotifyCurrentCellDirty(true);
        }
    }
}
