/*
 * Handles the events of the account-balance form: five print buttons, toolbar tooltips, form-level
 * shortcut keys, checkboxes that enable filter inputs, a four-level drill-down over dgGroup,
 * dgKoll, dgMoein and dgTafsil, a context menu on dgSanad, and two amount text boxes. The
 * drill-down levels share the Selected_Code_Hesab_* strings and the dg*_Index integers. An empty
 * string means no selection at that level, and -1 means no remembered row. Double-clicking a row
 * stores its Code_Hesab_Sarfasl value, colours the row LightCoral, remembers its index and moves
 * tabControl2 to the next tab. Double-clicking the same row again clears that selection. Every
 * grid's CellFormatting handler writes a 1-based row number into column 0 and adds thousands
 * separators to its amount columns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSoldalin : Form
    {
        #region __ Eventها __

        // (۳) ClickهایPrint
        private void p1_Click(object sender, EventArgs e)
        {
            // The five print buttons differ only in the number they pass to Printt, 1 through 5.
            // That number is the only thing that tells Printt which button was pressed.
            Printt(1);
        }
        private void p2_Click(object sender, EventArgs e)
        {
            Printt(2);
        }
        private void p3_Click(object sender, EventArgs e)
        {
            Printt(3); ;
        }
        private void p4_Click(object sender, EventArgs e)
        {
            Printt(4); ;
        }
        private void p5_Click(object sender, EventArgs e)
        {
            Printt(5);
        }

        // (۴) Hoverهای ToolTip
        private void btnClean_MouseHover(object sender, EventArgs e) => toolTip1.Show("پاک کردن تمام فیلترهای جستجو", btnClean);
        /// <summary>
        /// These tooltip texts name the F5 and Ctrl+E shortcuts that frmSoldalin_KeyDown handles,
        /// so change the text and the key handling together.
        /// </summary>
        private void btnExport_Excel_MouseHover(object sender, EventArgs e) => toolTip1.Show("خروجی اکسل لیست Ctrl+E", btnExport_Excel);
        private void btnRefresh_MouseHover(object sender, EventArgs e) => toolTip1.Show("بروز رسانی جستجو F5", btnRefresh);

        // (۶)کلیدهای میانبر در سطح فرم
        private void frmSoldalin_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form. F5 and Ctrl+E call the click handlers directly with null
            // sender and args, so those handlers must not rely on their parameters. ModifierKeys
            // must equal exactly Keys.Control, so Ctrl+Shift+E does not export. Export runs only
            // while btnExport_Excel is enabled, which keeps the shortcut from doing what the
            // disabled button cannot.
            if (e.KeyCode == Keys.Escape) Close();

            else if (e.KeyCode == Keys.F5) btnRefresh_Click(null, null);

            else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel.Enabled) btnExport_Excel_Click(null, null);
        }

        // (۷) قبل از Close کردن فرم؛ رویداد
        private void frmSoldalin_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        // (۹) CheckedChangedهای CheckBoxها
        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            // Either way cmbUser.Enabled ends up equal to chkUser.Checked, so the user filter
            // combo can be edited only while its checkbox is ticked.
            if (chkUser.Checked)
            {
                cmbUser.Enabled = true;
            }
            else if (!chkUser.Checked)
            {
                cmbUser.Enabled = false;
            }
        }

        private void chkSanad_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSanad.Checked)
            {
                // The from and to document-number boxes are enabled and disabled together, so the
                // range is always editable as a pair.
                txtFrom_Number_Sanad.Enabled = true;
                txtTo_Number_Sanad.Enabled = true;
            }
            else if (!chkSanad.Checked)
            {
                txtFrom_Number_Sanad.Enabled = false;
                txtTo_Number_Sanad.Enabled = false;
            }
        }

        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDate.Checked)
            {
                // Both date boxes follow chkDate together, in the same way as the number range
                // above.
                txtDate1.Enabled = true;
                txtDate2.Enabled = true;
            }
            else if (!chkDate.Checked)
            {
                txtDate1.Enabled = false;
                txtDate2.Enabled = false;
            }
        }

        #endregion

        #region __ Functionهای Event برای DataGridView __

        // Fill قسمت DataGridView 'Grouptt'
        private void dgGroup_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // This writes the 1-based row number into column 0 on every formatting pass. For
                // example, row index 0 shows 1 and row index 4 shows 5.
                dgGroup.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

                // Each amount column's index is looked up by name through the grid indexer at the
                // current row. Only cells in these eight columns are reformatted, and every other
                // column keeps its value.
                if (e.ColumnIndex == dgGroup["Bed_Aval_dgGroup", e.RowIndex].ColumnIndex ||
                    e.ColumnIndex == dgGroup["Bes_Aval_dgGroup", e.RowIndex].ColumnIndex ||
                    e.ColumnIndex == dgGroup["Bed_Tey_Dore_dgGroup", e.RowIndex].ColumnIndex ||
                    e.ColumnIndex == dgGroup["Bes_Tey_Dore_dgGroup", e.RowIndex].ColumnIndex ||
                    e.ColumnIndex == dgGroup["Bed_Ta_Konon_dgGroup", e.RowIndex].ColumnIndex ||
                    e.ColumnIndex == dgGroup["Bes_Ta_Konon_dgGroup", e.RowIndex].ColumnIndex ||
                    e.ColumnIndex == dgGroup["Bed_Mnd_dgGroup", e.RowIndex].ColumnIndex ||
                    e.ColumnIndex == dgGroup["Bes_Mnd_dgGroup", e.RowIndex].ColumnIndex)
                {
                    // Null or empty values are left alone. Anything else is parsed with
                    // double.Parse and rewritten with "#,##0", which adds group separators and
                    // rounds away fractions: 1234567.8 becomes "1,234,568". Text that cannot be
                    // parsed throws, and the catch below handles it.
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }
            }
            catch (Exception ex)
            {
                // Any failure in this handler, including a parse error, is reported through
                // FarsiMessageBox with the exception text, and the cell keeps its unformatted
                // value.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // Fill قسمت DataGridView 'Groupt'
        private void dgGroup_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // This returns early for an empty grid or a header double-click, where RowIndex is
                // -1.
                if (dgGroup.Rows.Count <= 0 || e.RowIndex < 0) return;

                // The wait cursor is set back to Default both at the end of the try and in the
                // catch, so it does not stay stuck after an error.
                Cursor = Cursors.WaitCursor;

                // An empty Selected_Code_Hesab_Group means no group is chosen yet, so this
                // double-click selects the row. The code is read from dgGroup.CurrentRow rather
                // than e.RowIndex, so it relies on the double-click having made the clicked row
                // current.
                if (Selected_Code_Hesab_Group == "")
                {
                    // A null cell value makes ToString throw. Control then jumps to the catch
                    // before any highlighting or index bookkeeping happens.
                    Selected_Code_Hesab_Group = dgGroup["Code_Hesab_Sarfasl_dgGroup", dgGroup.CurrentRow.Index].Value.ToString();

                    DataGridViewRow dgr1 = dgGroup.Rows[dgGroup.CurrentRow.Index];
                    // The LightCoral background marks the chosen row. Deselecting or choosing
                    // another row sets it back to Color.Empty, which restores the grid's default
                    // colour.
                    dgr1.DefaultCellStyle.BackColor = Color.LightCoral;
                    dgr1.DefaultCellStyle.SelectionForeColor = Color.BlueViolet;

                    #region تنظیم Index های قبل از ورود با عمق به کد انتخاب شده گروه تفصیلی

                    // The remembered row index is how a later double-click tells the same row
                    // (toggle off) from a different row (switch).
                    dgGroup_Index = dgGroup.CurrentRow.Index;

                    // Choosing a group clears every deeper selection and sets its index to -1.
                    // Codes picked earlier under another group therefore cannot carry over.
                    Selected_Code_Hesab_Koll = "";
                    Selected_Code_Hesab_Moein = "";
                    Selected_Code_Hesab_Tafsil = "";

                    Selected_Code_Hesab_Moein11111111 = "";
                    dgKoll_Index = -1;
                    dgMoein_Index = -1;
                    dgTafsil_Index = -1;

                    #endregion

                    // After a group is selected, tabControl2 moves to tab index 1.
                    tabControl2.SelectedIndex = 1;
                }
                else if (Selected_Code_Hesab_Group != "")
                {
                    // Double-clicking the row that is already selected toggles the group off and
                    // clears all deeper levels as well.
                    if (dgGroup_Index == dgGroup.CurrentRow.Index)
                    {
                        Selected_Code_Hesab_Group = "";
                        Selected_Code_Hesab_Koll = "";
                        Selected_Code_Hesab_Moein = "";
                        Selected_Code_Hesab_Tafsil = "";

                        DataGridViewRow dgr1 = dgGroup.Rows[dgGroup_Index];
                        // Color.Empty returns the row to the grid's default background, and the
                        // selection text colour is reset to black.
                        dgr1.DefaultCellStyle.BackColor = Color.Empty;
                        dgr1.DefaultCellStyle.SelectionForeColor = Color.Black;

                        #region تنظیم Index های قبل از ورود با عمق به کد انتخاب شده گروه تفصیلی

                        Selected_Code_Hesab_Koll = "";
                        Selected_Code_Hesab_Moein = "";
                        Selected_Code_Hesab_Tafsil = "";

                        Selected_Code_Hesab_Moein11111111 = "";
                        // Setting dgGroup_Index to -1 marks that no group row is remembered. After
                        // this, the next double-click takes the first branch again.
                        dgGroup_Index = -1;
                        dgKoll_Index = -1;
                        dgMoein_Index = -1;
                        dgTafsil_Index = -1;

                        #endregion

                        // Only this group deselect path calls Set_lblFilter, and it leaves the tab
                        // where it is.
                        Set_lblFilter();
                    }
                    else if (dgGroup_Index != dgGroup.CurrentRow.Index)
                    {
                        // A different row was double-clicked. The old highlight is removed by the
                        // stored dgGroup_Index. If the grid has since been reloaded with fewer
                        // rows, that index throws and control goes to the catch.
                        Selected_Code_Hesab_Group = "";

                        DataGridViewRow dgr1 = dgGroup.Rows[dgGroup_Index];
                        dgr1.DefaultCellStyle.BackColor = Color.Empty;

                        // In dgKoll and dgMoein, this clears the background of whichever row is
                        // current, not the row at the stored index, and it blanks their codes.
                        // Both grids are checked for rows and a current row first, because
                        // CurrentRow can be null.
                        if (dgKoll.Rows.Count > 0 && dgKoll.CurrentRow != null)
                        {
                            Selected_Code_Hesab_Koll = "";
                            DataGridViewRow dgr2 = dgKoll.Rows[dgKoll.CurrentRow.Index];
                            dgr2.DefaultCellStyle.BackColor = Color.Empty;
                        }
                        if (dgMoein.Rows.Count > 0 && dgMoein.CurrentRow != null)
                        {
                            Selected_Code_Hesab_Moein = "";
                            DataGridViewRow dgr3 = dgMoein.Rows[dgMoein.CurrentRow.Index];
                            dgr3.DefaultCellStyle.BackColor = Color.Empty;
                        }

                        #region تنظیم Index های قبل از ورود با عمق به کد انتخاب شده گروه تفصیلی

                        // From here the code repeats the first-selection path. Unlike that path,
                        // it sets only BackColor, and SelectionForeColor keeps its previous value.
                        // Example: with group row 2 selected, double-clicking row 5 resets row 2,
                        // colours row 5, sets dgGroup_Index to 5 and moves to tab 1.
                        Selected_Code_Hesab_Group = dgGroup["Code_Hesab_Sarfasl_dgGroup", dgGroup.CurrentRow.Index].Value.ToString();

                        DataGridViewRow dgr = dgGroup.Rows[dgGroup.CurrentRow.Index];
                        dgr.DefaultCellStyle.BackColor = Color.LightCoral;

                        dgGroup_Index = dgGroup.CurrentRow.Index;

                        Selected_Code_Hesab_Koll = "";
                        Selected_Code_Hesab_Moein = "";
                        Selected_Code_Hesab_Tafsil = "";

                        Selected_Code_Hesab_Moein11111111 = "";
                        dgKoll_Index = -1;
                        dgMoein_Index = -1;
                        dgTafsil_Index = -1;

                        #endregion

                        tabControl2.SelectedIndex = 1;
                    }
                }

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // Fill قسمت DataGridView 'Kollt'
        private void dgKoll_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                dgKoll.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

                if (e.ColumnIndex == dgKoll["Bed_Aval_dgKoll", e.RowIndex].ColumnIndex ||
                    e.ColumnIndex == dgKoll["Bes_Aval_dgKoll", e.RowIndex].ColumnIndex ||
                    e.ColumnIndex == dgKoll["Bed_Tey_Dore_dgKoll", e.RowIndex].ColumnIndex ||
                    e.ColumnIndex == dgKoll["Bes_Tey_Dore_dgKoll", e.RowIndex].ColumnIndex ||
                    e.ColumnIndex == dgKoll["Bed_Ta_Konon_dgKoll", e.RowIndex].ColumnIndex ||
                    e.ColumnIndex == dgKoll["Bes_Ta_Konon_dgKoll", e.RowIndex].ColumnIndex ||
                    e.ColumnIndex == dgKoll["Bed_Mnd_dgKoll", e.RowIndex].ColumnIndex ||
                    e.ColumnIndex == dgKoll["Bes_Mnd_dgKoll", e.RowIndex].ColumnIndex)
                {
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // Fill قسمت DataGridView 'Koll'
        private void dgKoll_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The same guard as for dgGroup applies: an empty grid or a header row does
                // nothing.
                if (dgKoll.Rows.Count <= 0 || e.RowIndex < 0) return;

                Cursor = Cursors.WaitCursor;

                // Selecting a Koll row for the first time does not clear the Moein or Tafsil
                // selections, unlike selecting a group.
                if (Selected_Code_Hesab_Koll == "")
                {
                    Selected_Code_Hesab_Koll = dgKoll["Code_Hesab_Sarfasl_dgKoll", dgKoll.CurrentRow.Index].Value.ToString();

                    DataGridViewRow dgr1 = dgKoll.Rows[dgKoll.CurrentRow.Index];
                    dgr1.DefaultCellStyle.BackColor = Color.LightCoral;
                    dgr1.DefaultCellStyle.SelectionForeColor = Color.BlueViolet;

                    #region تنظیم Index های قبل از ورود با عمق به کد انتخاب شده گروه تفصیلی

                    dgKoll_Index = dgKoll.CurrentRow.Index;

                    #endregion

                    // After a Koll row is selected, tabControl2 moves to tab index 2.
                    tabControl2.SelectedIndex = 2;
                }
                else if (Selected_Code_Hesab_Koll != "")
                {
                    // Toggling the same Koll row off clears only the Koll code and dgKoll_Index.
                    // Any deeper Moein or Tafsil selection stays in place.
                    if (dgKoll_Index == dgKoll.CurrentRow.Index)
                    {
                        Selected_Code_Hesab_Koll = "";

                        DataGridViewRow dgr1 = dgKoll.Rows[dgKoll_Index];
                        dgr1.DefaultCellStyle.BackColor = Color.Empty;
                        dgr1.DefaultCellStyle.SelectionForeColor = Color.Black;

                        #region تنظیم Index های قبل از ورود با عمق به کد انتخاب شده گروه تفصیلی
                        dgKoll_Index = -1;
                        #endregion
                    }
                    else if (dgKoll_Index != dgKoll.CurrentRow.Index)
                    {
                        // Switching to a different Koll row clears the Moein and Tafsil levels,
                        // including Selected_Code_Hesab_Moein11111111 and their indices. The Koll
                        // code is blanked here and then set again from the new row below.
                        Selected_Code_Hesab_Koll = "";
                        Selected_Code_Hesab_Moein = "";
                        Selected_Code_Hesab_Tafsil = "";

                        Selected_Code_Hesab_Moein11111111 = "";
                        dgMoein_Index = -1;
                        dgTafsil_Index = -1;

                        DataGridViewRow dgr1 = dgKoll.Rows[dgKoll_Index];
                        dgr1.DefaultCellStyle.BackColor = Color.Empty;

                        // Only the current dgMoein row loses its highlight. dgTafsil rows are not
                        // recoloured here.
                        if (dgMoein.Rows.Count > 0 && dgMoein.CurrentRow != null)
                        {
                            DataGridViewRow dgr2 = dgMoein.Rows[dgMoein.CurrentRow.Index];
                            dgr2.DefaultCellStyle.BackColor = Color.Empty;
                        }

                        #region تنظیم Index های قبل از ورود با عمق به کد انتخاب شده گروه تفصیلی
                        Selected_Code_Hesab_Koll = dgKoll["Code_Hesab_Sarfasl_dgKoll", dgKoll.CurrentRow.Index].Value.ToString();

                        DataGridViewRow dgr = dgKoll.Rows[dgKoll.CurrentRow.Index];
                        dgr.DefaultCellStyle.BackColor = Color.LightCoral;

                        dgKoll_Index = dgKoll.CurrentRow.Index;
                        #endregion

                        tabControl2.SelectedIndex = 2;
                    }
                }

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // Fill قسمت DataGridView 'Moeint'
        private void dgMoein_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                dgMoein.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

                if (e.ColumnIndex == dgMoein["Bed_Aval_dgMoein", e.RowIndex].ColumnIndex ||
                        e.ColumnIndex == dgMoein["Bes_Aval_dgMoein", e.RowIndex].ColumnIndex ||
                        e.ColumnIndex == dgMoein["Bed_Tey_Dore_dgMoein", e.RowIndex].ColumnIndex ||
                        e.ColumnIndex == dgMoein["Bes_Tey_Dore_dgMoein", e.RowIndex].ColumnIndex ||
                        e.ColumnIndex == dgMoein["Bed_Ta_Konon_dgMoein", e.RowIndex].ColumnIndex ||
                        e.ColumnIndex == dgMoein["Bes_Ta_Konon_dgMoein", e.RowIndex].ColumnIndex ||
                        e.ColumnIndex == dgMoein["Bed_Mnd_dgMoein", e.RowIndex].ColumnIndex ||
                        e.ColumnIndex == dgMoein["Bes_Mnd_dgMoein", e.RowIndex].ColumnIndex)
                {
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // Fill قسمت DataGridView 'Moeint'
        private void dgMoein_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The same guard as the other drill-down grids applies.
                if (dgMoein.Rows.Count <= 0 || e.RowIndex < 0) return;

                Cursor = Cursors.WaitCursor;

                // Selecting a Moein row stores its code in two fields: Selected_Code_Hesab_Moein
                // and Selected_Code_Hesab_Moein11111111.
                if (Selected_Code_Hesab_Moein == "")
                {
                    Selected_Code_Hesab_Moein = dgMoein["Code_Hesab_Sarfasl_dgMoein", dgMoein.CurrentRow.Index].Value.ToString();

                    DataGridViewRow dgr1 = dgMoein.Rows[dgMoein.CurrentRow.Index];
                    dgr1.DefaultCellStyle.BackColor = Color.LightCoral;
                    dgr1.DefaultCellStyle.SelectionForeColor = Color.BlueViolet;

                    #region تنظیم Index های قبل از ورود با عمق به کد انتخاب شده گروه تفصیلی

                    dgMoein_Index = dgMoein.CurrentRow.Index;

                    #endregion

                    tabControl2.SelectedIndex = 3;
                    // This assignment runs after tabControl2.SelectedIndex changes. Any handler
                    // that runs synchronously on the tab change still sees the previous value of
                    // Selected_Code_Hesab_Moein11111111.
                    Selected_Code_Hesab_Moein11111111 = dgMoein["Code_Hesab_Sarfasl_dgMoein", dgMoein.CurrentRow.Index].Value.ToString();
                }
                else if (Selected_Code_Hesab_Moein != "")
                {
                    // Toggling the same Moein row off clears both Moein fields and dgMoein_Index.
                    // The Tafsil selection is left as it is.
                    if (dgMoein_Index == dgMoein.CurrentRow.Index)
                    {
                        Selected_Code_Hesab_Moein = "";

                        DataGridViewRow dgr1 = dgMoein.Rows[dgMoein_Index];
                        dgr1.DefaultCellStyle.BackColor = Color.Empty;
                        dgr1.DefaultCellStyle.SelectionForeColor = Color.Black;

                        #region تنظیم Index های قبل از ورود با عمق به کد انتخاب شده گروه تفصیلی
                        dgMoein_Index = -1;
                        Selected_Code_Hesab_Moein11111111 = "";
                        #endregion
                    }
                    else if (dgMoein_Index != dgMoein.CurrentRow.Index)
                    {
                        // Switching to a different Moein row blanks the Tafsil code but leaves
                        // dgTafsil_Index unchanged.
                        Selected_Code_Hesab_Moein = "";
                        Selected_Code_Hesab_Tafsil = "";

                        DataGridViewRow dgr1 = dgMoein.Rows[dgMoein_Index];
                        dgr1.DefaultCellStyle.BackColor = Color.Empty;

                        #region تنظیم Index های قبل از ورود با عمق به کد انتخاب شده گروه تفصیلی

                        Selected_Code_Hesab_Moein = dgMoein["Code_Hesab_Sarfasl_dgMoein", dgMoein.CurrentRow.Index].Value.ToString();

                        DataGridViewRow dgr = dgMoein.Rows[dgMoein.CurrentRow.Index];
                        dgr.DefaultCellStyle.BackColor = Color.LightCoral;

                        dgMoein_Index = dgMoein.CurrentRow.Index;
                        // Here Selected_Code_Hesab_Moein11111111 is set before the tab switch,
                        // unlike in the first-selection branch.
                        Selected_Code_Hesab_Moein11111111 = dgMoein["Code_Hesab_Sarfasl_dgMoein", dgMoein.CurrentRow.Index].Value.ToString();

                        #endregion

                        tabControl2.SelectedIndex = 3;
                    }
                }

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // Fill قسمت DataGridView 'Tafsilt'
        private void dgTafsil_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                dgTafsil.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

                if (e.ColumnIndex == dgTafsil["Bed_Aval_dgTafsil", e.RowIndex].ColumnIndex ||
                        e.ColumnIndex == dgTafsil["Bes_Aval_dgTafsil", e.RowIndex].ColumnIndex ||
                        e.ColumnIndex == dgTafsil["Bed_Tey_Dore_dgTafsil", e.RowIndex].ColumnIndex ||
                        e.ColumnIndex == dgTafsil["Bes_Tey_Dore_dgTafsil", e.RowIndex].ColumnIndex ||
                        e.ColumnIndex == dgTafsil["Bed_Ta_Konon_dgTafsil", e.RowIndex].ColumnIndex ||
                        e.ColumnIndex == dgTafsil["Bes_Ta_Konon_dgTafsil", e.RowIndex].ColumnIndex ||
                        e.ColumnIndex == dgTafsil["Bed_Mnd_dgTafsil", e.RowIndex].ColumnIndex ||
                        e.ColumnIndex == dgTafsil["Bes_Mnd_dgTafsil", e.RowIndex].ColumnIndex)
                {
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // Fill قسمت DataGridView 'Tafsilt'
        private void dgTafsil_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The same guard as the other drill-down grids applies.
                if (dgTafsil.Rows.Count <= 0 || e.RowIndex < 0) return;

                Cursor = Cursors.WaitCursor;

                if (Selected_Code_Hesab_Tafsil == "")
                {
                    Selected_Code_Hesab_Tafsil = dgTafsil["Code_Hesab_Sarfasl_dgTafsil", dgTafsil.CurrentRow.Index].Value.ToString();
                    // Selecting a Tafsil row overwrites Selected_Code_Hesab_Moein11111111 with the
                    // row's Code_HsMt_S2 column. The field therefore holds the value from
                    // whichever of dgMoein or dgTafsil was selected last.
                    Selected_Code_Hesab_Moein11111111 = dgTafsil["Code_HsMt_S2", dgTafsil.CurrentRow.Index].Value.ToString();

                    DataGridViewRow dgr1 = dgTafsil.Rows[dgTafsil.CurrentRow.Index];
                    dgr1.DefaultCellStyle.BackColor = Color.LightCoral;
                    dgr1.DefaultCellStyle.SelectionForeColor = Color.BlueViolet;

                    #region تنظیم Index های قبل از ورود با عمق به کد انتخاب شده گروه تفصیلی

                    dgTafsil_Index = dgTafsil.CurrentRow.Index;

                    #endregion

                    // After a Tafsil row is selected, tabControl2 moves to tab index 4.
                    tabControl2.SelectedIndex = 4;
                }
                else if (Selected_Code_Hesab_Tafsil != "")
                {
                    if (dgTafsil_Index == dgTafsil.CurrentRow.Index)
                    {
                        Selected_Code_Hesab_Tafsil = "";
                        // Deselecting the Tafsil row empties Selected_Code_Hesab_Moein11111111
                        // entirely, even if a Moein row is still highlighted.
                        Selected_Code_Hesab_Moein11111111 = "";
                        DataGridViewRow dgr1 = dgTafsil.Rows[dgTafsil_Index];
                        dgr1.DefaultCellStyle.BackColor = Color.Empty;
                        dgr1.DefaultCellStyle.SelectionForeColor = Color.Black;

                        #region تنظیم Index های قبل از ورود با عمق به کد انتخاب شده گروه تفصیلی
                        dgTafsil_Index = -1;
                        #endregion
                    }
                    else if (dgTafsil_Index != dgTafsil.CurrentRow.Index)
                    {
                        // Switching Tafsil rows clears and then re-reads both the Tafsil code and
                        // the Code_HsMt_S2 value from the new current row.
                        Selected_Code_Hesab_Tafsil = "";
                        Selected_Code_Hesab_Moein11111111 = "";
                        DataGridViewRow dgr1 = dgTafsil.Rows[dgTafsil_Index];
                        dgr1.DefaultCellStyle.BackColor = Color.Empty;

                        #region تنظیم Index های قبل از ورود با عمق به کد انتخاب شده گروه تفصیلی

                        Selected_Code_Hesab_Tafsil = dgTafsil["Code_Hesab_Sarfasl_dgTafsil", dgTafsil.CurrentRow.Index].Value.ToString();
                        Selected_Code_Hesab_Moein11111111 = dgTafsil["Code_HsMt_S2", dgTafsil.CurrentRow.Index].Value.ToString();
                        ;
                        DataGridViewRow dgr = dgTafsil.Rows[dgTafsil.CurrentRow.Index];
                        dgr.DefaultCellStyle.BackColor = Color.LightCoral;

                        dgTafsil_Index = dgTafsil.CurrentRow.Index;

                        #endregion

                        tabControl2.SelectedIndex = 4;
                    }
                }

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // Fill قسمت DataGridView 'Sanadt'
        private void dgSanad_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Like the other grids, this numbers rows from 1 in column 0. Unlike them, this
            // handler has no try/catch, so an exception from double.Parse propagates out of the
            // event.
            dgSanad.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

            // Only the two amount columns are reformatted with thousands separators, using the
            // same rounding "#,##0" pattern.
            if (e.ColumnIndex == dgSanad["Bedehkar_S2", e.RowIndex].ColumnIndex ||
                e.ColumnIndex == dgSanad["Bestankar_S2", e.RowIndex].ColumnIndex)
            {
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
            }
        }

        // Fill قسمت DataGridView 'Sanadt'
        private void dgSanad_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The guard sits before the try, so an empty grid or a header double-click returns
            // before the menu can open.
            if (dgSanad.Rows.Count <= 0 || e.RowIndex < 0) return;
            try
            {
                if (dgSanad.Rows.Count > 0)
                {
                    // MousePosition is in screen coordinates, which is what
                    // ContextMenuStrip.Show(Point) expects, so the menu opens at the cursor.
                    contextMenuStrip1.Show(MousePosition);
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion

        #region __ Functionهای TextChanged __

        // para quraar gereftan txtBed_Aval_Group
        private void txtBed_Aval_Group_TextChanged(object sender, EventArgs e)
        {
            // On each edit, commas are stripped, the text is parsed and it is rewritten with
            // "#,0". For example, typing 12345 shows "12,345", and "1234.6" becomes "1,235"
            // because the format drops fractions. Non-numeric text makes double.Parse throw, and
            // this handler has no catch.
            if (txtBed_Aval_Group.Text != string.Empty)
            {
                txtBed_Aval_Group.Text = double.Parse(txtBed_Aval_Group.Text.Replace(",", "")).ToString("#,0");
                // Replacing Text puts the caret back at the start, so it is moved to the end to
                // let typing continue naturally.
                txtBed_Aval_Group.Select(txtBed_Aval_Group.TextLength, 0);
            }
            else txtBed_Aval_Group.Text = "0";
        }

        // para quraar gereftan txtBes_Aval_Group
        private void txtBes_Aval_Group_TextChanged(object sender, EventArgs e)
        {
            // Clearing the box writes "0". That assignment raises TextChanged again, which parses
            // "0" and leaves it as "0", so the box is never left empty.
            if (txtBes_Aval_Group.Text != string.Empty)
            {
                // This uses the same strip, parse and regroup steps as txtBed_Aval_Group, with the
                // caret moved to the end afterwards.
                txtBes_Aval_Group.Text = double.Parse(txtBes_Aval_Group.Text.Replace(",", "")).ToString("#,0");
                txtBes_Aval_Group.Select(txtBes_Aval_Group.TextLength, 0);
            }
            else txtBes_Aval_Group.Text = "0";
        }

        #endregion
    }
}
