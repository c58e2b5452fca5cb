/*
 * Handles the end-of-service form's closing prompts, month choice, whole-column check boxes, grid
 * navigation, shortcuts and staff-row deletion. The twelve rdo handlers write the shared
 * Current_Index_Mah and Current_Text_Mah, while the check-box handlers and cell edits both end in
 * Re_Mohasebe, which recomputes the rows. The is_Save_Final flag is cleared by type changes and
 * row deletions on a stored record (ID_tbl_Pyk1 above zero), and the closing handler reads it to
 * decide whether to ask before closing. Row deletion uses the shared DataAccessLayer.objTrans and
 * sets it back to null after committing or rolling it back.
 */
using System;
using System.Windows.Forms;
using FarsiMessageBox;

namespace EvlaLix.Hogog
{
    /// <summary>
    /// Grid, key and row handlers of the end-of-service form that its designer part hooks up.
    /// </summary>
    public partial class frmPayanKar : Form
    {
        private void frmPayanKar_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The string flag set to this value skips every prompt below, so the form closes with
            // no questions asked.
            if (Close_This_Page_Without_Update == "Close_Without_Update") return;
            // This block runs only when the grid has rows and ID_tbl_Pyk1 is zero or less. The
            // next block needs ID_tbl_Pyk1 above zero, so at most one prompt is shown per close.
            if (dg.Rows.Count > 0 && !(ID_tbl_Pyk1 > 0))  //اگر ردیف دارد
            {
                DialogResult r = MsgBox.ShowMessage(0, "برای خروج از صفحه مطمئن هستید؟", "پرســـش؟", "انصراف", "خیر", "بله",
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);

                // Only DialogResult.Cancel leaves e.Cancel unset and lets the close go ahead; Yes
                // and No both keep the form open.
                if (r == DialogResult.Cancel)
                {
                }
                else if (r == DialogResult.Yes)
                    e.Cancel = true;
                else if (r == DialogResult.No)
                    e.Cancel = true;
            }
            // Reached for a stored record that has changed since its last save, whether or not the
            // grid has rows.
            if (ID_tbl_Pyk1 > 0 && !is_Save_Final)   //اگر ذخیره نشده
            {
                DialogResult r = MsgBox.ShowMessage(0, "برای خروج از صفحه مطمئن هستید؟", "پرســـش؟", "انصراف", "خیر", "بله",
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);

                if (r == DialogResult.Cancel)
                {
                    // After Cancel, a second message is shown and the close is stopped, so in this
                    // block every answer keeps the form open.
                    MsgBox.ShowMessage(0, "اطلاعات را ثبت مجدد کنید", "!خطا", "تایید", "بله", "انصراف",
                             MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                             MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    e.Cancel = true;
                }
                else if (r == DialogResult.Yes)
                    e.Cancel = true;
                else if (r == DialogResult.No)
                    e.Cancel = true;
            }
        }

        private void rdo1_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button being cleared as well as the one being set, so
            // only the checked one writes the month; moving from rdo3 to rdo5 leaves
            // Current_Index_Mah at 5.
            if (rdo1.Checked)
            {
                Current_Index_Mah = 1;
                Current_Text_Mah = rdo1.Text;
            }
        }

        private void rdo2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo2.Checked)
            {
                Current_Index_Mah = 2;
                Current_Text_Mah = rdo2.Text;
            }
        }

        private void rdo3_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo3.Checked)
            {
                Current_Index_Mah = 3;
                Current_Text_Mah = rdo3.Text;
            }
        }

        private void rdo4_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo4.Checked)
            {
                Current_Index_Mah = 4;
                Current_Text_Mah = rdo4.Text;
            }
        }

        private void rdo5_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo5.Checked)
            {
                Current_Index_Mah = 5;
                Current_Text_Mah = rdo5.Text;
            }
        }

        private void rdo6_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo6.Checked)
            {
                Current_Index_Mah = 6;
                Current_Text_Mah = rdo6.Text;
            }
        }

        private void rdo7_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo7.Checked)
            {
                Current_Index_Mah = 7;
                Current_Text_Mah = rdo7.Text;
            }
        }

        private void rdo8_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo8.Checked)
            {
                Current_Index_Mah = 8;
                Current_Text_Mah = rdo8.Text;
            }
        }

        private void rdo9_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo9.Checked)
            {
                Current_Index_Mah = 9;
                Current_Text_Mah = rdo9.Text;
            }
        }

        private void rdo10_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo10.Checked)
            {
                Current_Index_Mah = 10;
                Current_Text_Mah = rdo10.Text;
            }
        }

        private void rdo11_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo11.Checked)
            {
                Current_Index_Mah = 11;
                Current_Text_Mah = rdo11.Text;
            }
        }

        private void rdo12_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo12.Checked)
            {
                Current_Index_Mah = 12;
                Current_Text_Mah = rdo12.Text;
            }
        }

        private void chkKsr_Ghyb_CheckedChanged(object sender, EventArgs e)
        {
            if (chkKsr_Ghyb.Checked)
            {
                // The loop counter i is a class member, not a local, so its value changes for any
                // other code that reads it.
                for (i = 0; i < dg.Rows.Count; i++)
                    dg["Ksr_Ghyb", i].Value = true;
            }
            else
            {
                for (i = 0; i < dg.Rows.Count; i++)
                    dg["Ksr_Ghyb", i].Value = false;
            }
            // Recomputing once, after every row of the column has been set, replaces a separate
            // recompute for each cell.
            dg_CellEndEdit(null, null);
        }

        private void chkKsr_Mkhs_Bed_Hog_CheckedChanged(object sender, EventArgs e)
        {
            if (chkKsr_Mkhs_Bed_Hog.Checked)
            {
                for (i = 0; i < dg.Rows.Count; i++)
                    dg["Ksr_Mkhs_Bed_Hog", i].Value = true;
            }
            else
            {
                for (i = 0; i < dg.Rows.Count; i++)
                    dg["Ksr_Mkhs_Bed_Hog", i].Value = false;
            }
            // Same single recompute after the whole Ksr_Mkhs_Bed_Hog column is updated.
            dg_CellEndEdit(null, null);
        }

        private void chkKsr_Sat_CheckedChanged(object sender, EventArgs e)
        {
            if (chkKsr_Sat.Checked)
            {
                for (i = 0; i < dg.Rows.Count; i++)
                    dg["Ksr_Sat", i].Value = true;
            }
            else
            {
                for (i = 0; i < dg.Rows.Count; i++)
                    dg["Ksr_Sat", i].Value = false;
            }
            // Same single recompute after the whole Ksr_Sat column is updated.
            dg_CellEndEdit(null, null);
        }

        /// <summary>
        /// The credit side of the voucher follows the chosen type (reserve or payable), so a
        /// stored record whose type changes has to be saved again.
        /// </summary>
        private void rdoPA_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoPA.Checked && ID_tbl_Pyk1 > 0) is_Save_Final = false;
        }

        private void rdoZkh_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoZkh.Checked && ID_tbl_Pyk1 > 0) is_Save_Final = false;
        }

        /// <summary>
        /// An edited cell recomputes every row through Re_Mohasebe; the check-box handlers call
        /// this with null arguments after they change a whole column.
        /// </summary>
        private void dg_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Re_Mohasebe();
        }

        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 0 shows the 1-based row number.
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
                e.Value = e.RowIndex + 1;
        }

        private void dg_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) { }

        /// <summary>
        /// Enter moves to the next visible cell of the row instead of the next row.
        /// </summary>
        private void dg_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // An empty grid or no current cell leaves the key to its default handling, because
                // e.Handled is not set.
                if (!(dg.Rows.Count > 0) || dg.CurrentCell == null) return;
                if (e.KeyData == Keys.Return)
                {
                    // Marking the key as handled stops the grid's default Enter behaviour of
                    // moving down one row.
                    e.Handled = true;
                    int icl = dg.CurrentCell.ColumnIndex;
                    int irw = dg.CurrentCell.RowIndex;
                    // Hidden columns are skipped: from column 2, with column 3 hidden and column 4
                    // visible, the cursor lands on column 4.
                    for (int c = icl + 1; c < dg.Columns.Count; c++)
                    {
                        if (dg.Columns[c].Visible)
                        {
                            dg.CurrentCell = dg[c, irw];
                            return;
                        }
                    }
                    // Past the last visible column the cursor wraps to column 1 of the next row,
                    // whether or not that column is visible; on the last row it stays put.
                    if (irw + 1 < dg.Rows.Count)
                        dg.CurrentCell = dg[1, irw + 1];
                }
            }
            catch (Exception ex)
            {
                // Any error in navigation is shown in a message box and is not passed on to the
                // caller.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void frmPayanKar_KeyDown(object sender, KeyEventArgs e)
        {
            // Shortcuts act only while the matching button is enabled.
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled)
                btnSave_Click(null, null);
            // The Control check is an exact match, so Ctrl+Shift+D or Ctrl+Alt+S does not trigger
            // the shortcut.
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.D && btnDel.Enabled)
                btnDel_Click(null, null);
            // Close raises FormClosing, so the usual unsaved-data prompts still apply to Escape.
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// Removes the current staff row. A row already stored (ID_tbl_Aglm_Pyk above zero) is deleted from
        /// the database at once; the record must then be saved again, so it is no longer final.
        /// </summary>
        private void btnDel_Row_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(dg.Rows.Count > 0) || dg.CurrentRow == null) return;
                DialogResult r = MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                // The delete goes on only when the dialog returns DialogResult.No; any other
                // result leaves the grid and the database untouched.
                if (r != DialogResult.No) return;
                // A null cell value or non-numeric text throws here and goes to the catch block.
                // An ID of zero or less means the row was never stored, so it is only removed from
                // the grid.
                long ID_Row = long.Parse(dg["ID_tbl_Aglm_Pyk", dg.CurrentRow.Index].Value.ToString());
                if (ID_Row > 0)
                {
                    Aglm_PayanKar_Class._ID_tbl_Aglm_Pyk = ID_Row;
                    // A false result is turned into an exception so that the catch block rolls
                    // back the shared transaction.
                    if (!Aglm_PayanKar_Class.Delete_Taransaction()) throw new Exception();
                    // Committing, disposing and nulling objTrans closes the shared transaction,
                    // and the null check in the catch block depends on it being null.
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
                // The grid row is removed only after the database commit, so a failed delete
                // leaves the row visible.
                dg.Rows.RemoveAt(dg.CurrentRow.Index);
                // A record with no ID has nothing stored yet, so its save flag is not changed.
                if (ID_tbl_Pyk1 > 0) is_Save_Final = false;
                // Totals are recomputed so that they no longer include the removed row.
                Re_Mohasebe();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // The rollback runs only when a transaction is still open, so a failure before one
                // is started, or after the commit, does not touch the database.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
        }
    }
}
