/*
 * Handles the events of the dg2 grid on the conflict form. Deleting a row asks for confirmation
 * and refuses linked rows. Rows with a stored ID are also deleted from the database, and the
 * parent conflict record goes too once dg1 and dg2 are both empty. Editing a cell cleans up the
 * Bed2 and Bes2 values and recomputes the totals and the remaining balance. The Down, Enter and
 * Delete keys reuse btnAdd_Row2_Click and btnDel_Row2_Click, and a combo box filters which rows
 * are visible. ID_tbl_Conflict1 and dt_Old_Update link the grid to its saved record: dt_Old_Update
 * is checked before a stored delete and read again after it.
 */
using ClassLayer;
using static ClassLayer.GlobalVars;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Amaliyat_Paye;
using DataLayer;
using System;
using System.Drawing;
using System.Windows.Forms;


namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmMoghayerat : Form
    {
        /// <summary>
        /// Deletes the current dg2 row. Unsaved rows are only removed from the grid, while stored
        /// rows also go through logging, database deletion and a last-update stamp.
        /// </summary>
        private void btnDel_Row2_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty grid has no CurrentRow to read, so the handler stops here.
                if (dg2.Rows.Count <= 0)
                    return;
                DialogResult mg = FarsiMessageBox.MsgBox.ShowMessage(0,
                                                                     "ردیف مورد نظر حذف می شود آیا مطمئن هستید؟",
                                                                     "پرســـش؟",
                                                                     "خیر",
                                                                     "بله",
                                                                     "انصراف",
                                                                     MessageBoxButtons.YesNo,
                                                                     MessageBoxIcon.Question,
                                                                     MessageBoxDefaultButton.Button2,
                                                                     MessageBoxOptions.RightAlign);
                // Deletion continues only when the dialog returns DialogResult.No; any other
                // result leaves the row untouched.
                if (mg == DialogResult.No)
                {
                    // A non-empty Link2 cell blocks deletion with a warning. A null Link2 value
                    // throws at ToString and ends in the catch block's message instead.
                    if (dg2["Link2", dg2.CurrentRow.Index].Value.ToString() != "")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0,
                                                           "ردیف انتخاب شده لینک داده شده است. قبل از حذف از لینک بودن خارج نمایید",
                                                           "خطا",
                                                           "تایید",
                                                           "بله",
                                                           "انصراف",
                                                           MessageBoxButtons.OK,
                                                           MessageBoxIcon.Warning,
                                                           MessageBoxDefaultButton.Button1,
                                                           MessageBoxOptions.RightAlign);
                        return;
                    }
                    // A positive ID_tbl_Aglm_Conflict2 marks a row that already exists in the
                    // database. Zero or less means the row exists only in the grid and is handled
                    // by the else branch.
                    if (Int64.Parse(dg2["ID_tbl_Aglm_Conflict2", dg2.CurrentRow.Index].Value.ToString()) > 0)
                    {
                        // When the conflict is already saved and
                        // Conflict_Class.Chek_AllReady_Updated returns false for dt_Old_Update,
                        // the form is cleared and nothing is deleted. Later deletes can then only
                        // compare against a freshly re-read dt_Old_Update.
                        if (ID_tbl_Conflict1 > 0 && !Conflict_Class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Conflict1))
                        {
                            Clears();
                            return;
                        }
                        // The log entry is written before the database delete, so a failing Delete
                        // still leaves a log record behind.
                        log_class._Log_Description = "*حذف مغایرت بانکی*" + Environment.NewLine;
                        log_class._Log_Description += "شماره: " + CmbN_Conflict.Text;
                        log_class._Log_Description += "تاریخ: " + txtDt_Conflict.Text + Environment.NewLine;
                        log_class._Form_Name = "فرم ثبت مغایرت بانکی";
                        log_class.insert();
                        // The row's stored ID is set on the static-style Aglm_Conflict_Class
                        // property before Delete is called, so this assignment must come first.
                        Aglm_Conflict_Class._ID_tbl_Aglm_Conflict = Int64.Parse(dg2["ID_tbl_Aglm_Conflict2", dg2.CurrentRow.Index].Value.ToString());
                        Aglm_Conflict_Class.Delete();
                        DataGridViewRow row = dg2.Rows[dg2.CurrentRow.Index];
                        dg2.Rows.Remove(row);
                        // Once neither grid has rows left, every detail row of the conflict and
                        // then the conflict itself are deleted. ID_tbl_Conflict1, dt and
                        // dt_Old_Update are reset so the form starts fresh with btnDel disabled.
                        if (dg1.RowCount <= 0 && dg2.Rows.Count <= 0)
                        {
                            Aglm_Conflict_Class._ID_tbl_Conflict = ID_tbl_Conflict1;
                            Aglm_Conflict_Class.Delete_BY_ID_tbl_Conflict();
                            Conflict_Class._ID_tbl_Conflict = ID_tbl_Conflict1;
                            Conflict_Class.Delete();
                            ID_tbl_Conflict1 = 0;
                            dt = null;
                            dt_Old_Update = null;
                            btnDel.Enabled = false;
                            Clears();
                            return;
                        }
                        // If rows remain, the conflict's last-update stamp is refreshed. The date
                        // comes from tarikh_shamsi.miladi_to_shamsi and the time uses HH:mm:ss,
                        // for example 14:05:09.
                        Conflict_Class._ID_tbl_Conflict = ID_tbl_Conflict1;
                        Conflict_Class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        Conflict_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        Conflict_Class.Update_LastUp();
                        // dt_Old_Update is read again after the stamp so the next
                        // Chek_AllReady_Updated compares against this update and not the earlier
                        // one.
                        dt_Old_Update = Exec_Proc_Func_Sql_class.Factors("Proc_Public",
                                                                         "Select_Last_Up",
                                                                         ID_tbl_Conflict1,
                                                                         Global_ID_tbl_SalMaly,
                                                                         "tbl_Conflict",
                                                                         "frmMoghayerat.cs");
                    }
                    else
                    {
                        DataGridViewRow row = dg2.Rows[dg2.CurrentRow.Index];
                        dg2.Rows.Remove(row);
                    }
                }
            }
            catch (Exception Error)
            {
                // Any exception in the delete path, including parse failures of the ID cell, is
                // shown to the user as its message and leaves the grid as it was at that point.
                FarsiMessageBox.MsgBox.ShowMessage(0,
                                                   Error.Message,
                                                   "خطا",
                                                   "تایید",
                                                   "بله",
                                                   "انصراف",
                                                   MessageBoxButtons.OK,
                                                   MessageBoxIcon.Warning,
                                                   MessageBoxDefaultButton.Button1,
                                                   MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Runs after a dg2 cell edit. It keeps every row's Bed2 and Bes2 parseable as numbers and
        /// then recomputes the column totals and their difference.
        /// </summary>
        private void dg2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A null, blank or unparseable Bed2 or Bes2 becomes "0". For example, "abc" fails
                // double.TryParse and is replaced, so the summing loop below can parse every row.
                if (dg2["Bed2", e.RowIndex].Value == null || dg2["Bed2", e.RowIndex].Value.ToString().Trim() == "")
                    dg2["Bed2", e.RowIndex].Value = "0";
                if (!double.TryParse(dg2["Bed2", e.RowIndex].Value.ToString().Trim(), out m))
                    dg2["Bed2", e.RowIndex].Value = "0";
                if (dg2["Bes2", e.RowIndex].Value == null || dg2["Bes2", e.RowIndex].Value.ToString().Trim() == "")
                    dg2["Bes2", e.RowIndex].Value = "0";
                if (!double.TryParse(dg2["Bes2", e.RowIndex].Value.ToString().Trim(), out m))
                    dg2["Bes2", e.RowIndex].Value = "0";


                // A row may not hold both values: when Bed2 and Bes2 are both positive, Bes2 is
                // zeroed. For example, Bed2 500 with Bes2 200 ends as 500 and 0. Commas are
                // stripped first because displayed values carry thousands separators.
                if (double.Parse(dg2["Bed2", e.RowIndex].Value.ToString().Replace(",", "")) > 0
                    && double.Parse(dg2["Bes2", e.RowIndex].Value.ToString().Replace(",", "")) > 0)
                {
                    dg2["Bes2", e.RowIndex].Value = 0;
                }

                // Null text cells become empty strings so later code that calls ToString on them
                // does not fail.
                if (dg2["N_Barge2", e.RowIndex].Value == null)
                    dg2["N_Barge2", e.RowIndex].Value = "";
                if (dg2["Nsd2", e.RowIndex].Value == null)
                    dg2["Nsd2", e.RowIndex].Value = "";
                if (dg2["Dc2", e.RowIndex].Value == null)
                    dg2["Dc2", e.RowIndex].Value = "";

                Cursor = Cursors.WaitCursor;
                Temp_Bed = 0;
                Temp_Bes = 0;
                // The totals cover every row, including rows hidden by the combo-box filter.
                for (i = 0; i < dg2.Rows.Count; i++)
                {
                    Temp_Bed = Temp_Bed + double.Parse(dg2["Bed2", i].Value.ToString().Replace(",", ""));
                    Temp_Bes = Temp_Bes + double.Parse(dg2["Bes2", i].Value.ToString().Replace(",", ""));


                }

                txtSum_Bed2.Text = Temp_Bed.ToString();
                txtSum_Bes2.Text = Temp_Bes.ToString();
                // LblMnd2 shows the absolute difference, black when Bed2 is larger or equal and
                // red otherwise. For example, totals of 1,500 and 2,000 give 500 in red, and "#,0"
                // renders 1234567 as 1,234,567.
                if (Temp_Bed >= Temp_Bes)
                {
                    LblMnd2.Text = (Temp_Bed - Temp_Bes).ToString("#,0");
                    LblMnd2.ForeColor = Color.Black;
                }

                else if (Temp_Bed < Temp_Bes)
                {
                    LblMnd2.Text = (Temp_Bes - Temp_Bed).ToString("#,0");
                    LblMnd2.ForeColor = Color.Red;
                }


                Cursor = Cursors.Default;
            }
            catch (Exception)
            {
                // On any failure the cursor and label colour are restored and only the edited
                // row's Bed2 and Bes2 are reset to "0". The totals are not recomputed here.
                LblMnd2.ForeColor = Color.Black;
                Cursor = Cursors.Default;

                dg2["Bed2", e.RowIndex].Value = "0";
                dg2["Bes2", e.RowIndex].Value = "0";
            }
        }

        /// <summary>
        /// Formats dg2 cells for display and writes the row number into column 0 on every
        /// formatting pass.
        /// </summary>
        private void dg2_CellFormatting(object sender,
           DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Column 0 always shows the one-based position, so numbering stays in step after
                // rows are removed.
                dg2.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
                if (e.ColumnIndex == dg2["Bed2", e.RowIndex].ColumnIndex ||
                    e.ColumnIndex == dg2["Bes2", e.RowIndex].ColumnIndex)
                {
                    // Only the displayed e.Value of Bed2 and Bes2 is formatted with "#,##0", while
                    // the stored cell value is unchanged. For example, 1234.6 is shown as 1,235.
                    if (e.Value != null)
                        if (e.Value.ToString() != string.Empty)
                            e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }
            }
            catch (Exception)
            {
                // A value that double.Parse cannot read causes both numeric cells of that row to
                // be set to "0".
                dg2["Bed2", e.RowIndex].Value = "0";
                dg2["Bes2", e.RowIndex].Value = "0";
            }
        }


        /// <summary>
        /// Keyboard handling for dg2. Down and Enter move the cursor and can append rows through
        /// btnAdd_Row2_Click, and Delete reuses btnDel_Row2_Click.
        /// </summary>
        private void dg2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (dg2.Rows.Count <= 0)
                    return;
                switch (e.KeyData)
                {
                    case Keys.Down:
                        // Pressing Down on the last row appends a new row through
                        // btnAdd_Row2_Click.
                        if (dg2.CurrentRow.Index == dg2.Rows.Count - 1)
                            btnAdd_Row2_Click(null, null);
                        if (!(dg2.Rows.Count > 0 && dg2.Rows.Count >= dg2.CurrentRow.Index + 1))
                            return;
                        break;
                    case Keys.Return:
                        // indx1 is the current column and indx2 the current row; both are captured
                        // before any row is added.
                        int indx1 = dg2.CurrentCell.ColumnIndex;
                        int indx2 = dg2.CurrentCell.RowIndex;
                        // Enter on the last column appends a row and moves to column 0 of the row
                        // below.
                        if (indx1 == dg2.Columns.Count - 1)
                        {
                            btnAdd_Row2_Click(null, null);
                            dg2.CurrentCell = dg2[0, indx2 + 1];
                        }
                        else
                        {
                            // The loop searches rightward for the next visible column. When it
                            // finds one, the target row is one above the current row unless
                            // already on row 0. For example, Enter at column 2, row 3 with column
                            // 3 visible lands on column 3, row 2.
                            bool vorud = false;
                            for (int i = indx1; i < dg2.Columns.Count - 1; i++)
                            {
                                if (dg2.Columns[i + 1].Visible)
                                {
                                    vorud = true;
                                    if (indx2 - 1 >= 0)
                                        indx2 -= 1;
                                    dg2.CurrentCell = dg2[i + 1, indx2];
                                    break;
                                }
                            }
                            // If no visible column lies to the right, a row is appended and the
                            // cursor moves to column 1 of the then-current row.
                            if (!vorud)
                            {
                                btnAdd_Row2_Click(null, null);
                                dg2.CurrentCell = dg2[1, dg2.CurrentRow.Index];
                            }
                        }
                        break;
                    case Keys.Delete:
                        // The Delete key is routed to btnDel_Row2_Click.
                        btnDel_Row2_Click(null, null);
                        break;
                }
            }
            catch (Exception exc)
            {
                // Exceptions from navigation or row addition are shown as messages and are not
                // rethrown.
                FarsiMessageBox.MsgBox.ShowMessage(0,
                                                   exc.Message,
                                                   "خطا",
                                                   "تایید",
                                                   "بله",
                                                   "انصراف",
                                                   MessageBoxButtons.OK,
                                                   MessageBoxIcon.Warning,
                                                   MessageBoxDefaultButton.Button1,
                                                   MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Filters dg2 rows by the combo selection. Index 0 shows all rows, 1 shows only rows whose
        /// Bed2 is above zero, and 2 shows only rows whose Bes2 is above zero. Any other index
        /// changes nothing.
        /// </summary>
        private void cmbType_Nomayesh_dg2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbType_Nomayesh_dg2.SelectedIndex == 0)
                {
                    for (i = 0; i < dg2.Rows.Count; i++)
                    {
                        dg2.Rows[i].Visible = true;
                    }
                }
                //بدهکار
                if (cmbType_Nomayesh_dg2.SelectedIndex == 1)
                {
                    for (i = 0; i < dg2.Rows.Count; i++)
                    {
                        if (Convert.ToDouble(dg2["Bed2", i].Value.ToString().Replace(",", "")) > 0)
                            dg2.Rows[i].Visible = true;
                        else
                            dg2.Rows[i].Visible = false;
                    }
                }
                //بستانکار
                if (cmbType_Nomayesh_dg2.SelectedIndex == 2)
                {
                    for (i = 0; i < dg2.Rows.Count; i++)
                    {
                        if (Convert.ToDouble(dg2["Bes2", i].Value.ToString().Replace(",", "")) > 0)
                            dg2.Rows[i].Visible = true;
                        else
                            dg2.Rows[i].Visible = false;
                    }
                }
            }
            catch (Exception exc)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0,
                                                   exc.Message,
                                                   "خطا",
                                                   "تایید",
                                                   "بله",
                                                   "انصراف",
                                                   MessageBoxButtons.OK,
                                                   MessageBoxIcon.Warning,
                                                   MessageBoxDefaultButton.Button1,
                                                   MessageBoxOptions.RightAlign);
            }
        }
    }
}
