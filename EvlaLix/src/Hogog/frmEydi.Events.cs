using System;
using System.Windows.Forms;
using FarsiMessageBox;

namespace EvlaLix.Hogog
{
    /// <summary>
    /// Grid, key and row handlers of the bonus form that its designer part hooks up.
    /// </summary>
    public partial class frmEydi : Form
    {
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
                if (!(dg.Rows.Count > 0) || dg.CurrentCell == null) return;
                if (e.KeyData == Keys.Return)
                {
                    e.Handled = true;
                    int icl = dg.CurrentCell.ColumnIndex;
                    int irw = dg.CurrentCell.RowIndex;
                    for (int c = icl + 1; c < dg.Columns.Count; c++)
                    {
                        if (dg.Columns[c].Visible)
                        {
                            dg.CurrentCell = dg[c, irw];
                            return;
                        }
                    }
                    if (irw + 1 < dg.Rows.Count)
                        dg.CurrentCell = dg[1, irw + 1];
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void frmEydi_KeyDown(object sender, KeyEventArgs e)
        {
            // Shortcuts act only while the matching button is enabled.
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled)
                btnSave_Click(null, null);
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.D && btnDel.Enabled)
                btnDel_Click(null, null);
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// Removes the current staff row. A row already stored (ID_tbl_Aglm_Eyd above zero) is deleted from
        /// the database at once; the record must then be saved again, so it is no longer final.
        /// </summary>
        private void btnDel_Row_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(dg.Rows.Count > 0) || dg.CurrentRow == null) return;
                DialogResult r = MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                if (r != DialogResult.No) return;
                long ID_Row = long.Parse(dg["ID_tbl_Aglm_Eyd", dg.CurrentRow.Index].Value.ToString());
                if (ID_Row > 0)
                {
                    Aglm_Eydi_Class._ID_tbl_Aglm_Eyd = ID_Row;
                    if (!Aglm_Eydi_Class.Delete_Taransaction()) throw new Exception();
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
                dg.Rows.RemoveAt(dg.CurrentRow.Index);
                if (ID_tbl_Eyd1 > 0) is_Save_Final = false;
                Re_Mohasebe();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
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
