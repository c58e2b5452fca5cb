/*
 * Manages the field-of-study grid on this form. A click on a row either deletes that record after
 * confirmation or loads it into the edit boxes. The search box filters the grid by name. A
 * form-level key handler maps Escape, Ctrl+S and Ctrl+N to the close, save and cancel actions of
 * whichever tab is selected. The click and search handlers share the form fields dtSearch and
 * dtReshte_Tahsily, both filled through Rsht_Class.select. Loading a row disables the grid and the
 * search box, and they stay disabled until other code enables them again.
 */
using ClassLayer.Hogog;
using DataLayer;
using FarsiMessageBox;
using System;
using System.Windows.Forms;
using DorlaRex;
using System.Collections.Generic;


namespace EvlaLix.Hogog
{
    public partial class frmMahale_Sazeman : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles a cell click by first checking that the clicked record still exists, then either
        /// deleting it or loading it for editing.
        /// </summary>
        private void dgReshte_Tahsily_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks arrive with RowIndex -1, so they and clicks on an empty grid
                // return at once.
                if (dgReshte_Tahsily.Rows.Count <= 0 || e.RowIndex < 0 ) return;
                // The id is read from the current row, not from e.RowIndex, and this query checks
                // that the record still exists in tbl_Rsht.
                dtSearch = Rsht_Class.select("select ID_tbl_Rsht from tbl_Rsht where ID_tbl_Rsht=" + dgReshte_Tahsily["ID_tbl_Rsht" , dgReshte_Tahsily.CurrentRow.Index].Value.ToString());
                if (dtSearch.Rows.Count == 0)
                {
                    MsgBox.ShowMessage(0, (".رشته تحصیلی توسط فرم دیگری حذف شده است"), "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // A selected clmDel4 cell on the current row means a delete request, and every
                // other cell means an edit.
                if (dgReshte_Tahsily["clmDel4" , dgReshte_Tahsily.CurrentRow.Index].Selected)
                {
                    DialogResult dr = MsgBox.ShowMessage(0, ("اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟"), ("پرســـش؟"), ("خیر"), ("بله"), ("انصراف"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // The delete branch runs only when the dialog returns DialogResult.No.
                    if (dr == DialogResult.No)
                    {
                        // Delete takes no argument and acts on _ID_tbl_Rsht, so this id must be
                        // set before the call.
                        Rsht_Class._ID_tbl_Rsht = int.Parse(dgReshte_Tahsily["ID_tbl_Rsht", dgReshte_Tahsily.CurrentRow.Index].Value.ToString());
                        Rsht_Class.Delete();
                        // The row is removed from the grid directly and the table is not queried
                        // again.
                        DataGridViewRow dgr = dgReshte_Tahsily.Rows[dgReshte_Tahsily.CurrentRow.Index];
                        dgReshte_Tahsily.Rows.Remove(dgr);
                    }
                }
                else
                {
                    // Row 0 exists here because the check above found the record.
                    dtSearch = Rsht_Class.select("select * from tbl_Rsht where ID_tbl_Rsht=" + dgReshte_Tahsily["ID_tbl_Rsht" , dgReshte_Tahsily.CurrentRow.Index].Value.ToString());
                    ID_tbl_Rsht1 = int.Parse(dtSearch.Rows[0]["ID_tbl_Rsht"].ToString());
                    txtNam_Rsht.Text = dtSearch.Rows[0]["Nam_Rsht"].ToString();
                    txtCod_Rsht.Text = dtSearch.Rows[0]["Cod_Rsht"].ToString();
                    // The grid and search box are locked so the selection cannot change while the
                    // loaded record is being edited.
                    dgReshte_Tahsily.Enabled = false;
                    txtSearch_Reshte_Tahsily.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including an id that int.Parse cannot read, ends up in this message
                // box.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void txtSearch_Reshte_Tahsily_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Whitespace-only text counts as empty and reloads the full list.
                if (txtSearch_Reshte_Tahsily.Text.Trim() != "")
                {
                    // Single quotes are doubled, so O'Neil becomes O''Neil inside the N'...'
                    // literal, and the surrounding % signs match the text anywhere in Nam_Rsht.
                    dtReshte_Tahsily = Rsht_Class.select("select * from tbl_Rsht where Nam_Rsht like N'%" + txtSearch_Reshte_Tahsily.Text.Trim().Replace("'", "''") + "%'");
                }
                else
                    Load_dgReshte_Tahsily();
                // The grid is bound after both branches, so it shows whatever dtReshte_Tahsily
                // holds after either the search or Load_dgReshte_Tahsily.
                dgReshte_Tahsily.DataSource = dtReshte_Tahsily;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Calls the button handlers directly with null sender and arguments. Tab indices other
        /// than 0 to 3 do nothing.
        /// </summary>
        private void frmMahale_Sazeman_KeyDown(object sender, KeyEventArgs e)
        {
            // ModifierKeys must equal Control exactly, so Ctrl+Shift+S does not save. Saving is
            // gated on the button being enabled, but Ctrl+N is not.
            if (tabControl1.SelectedIndex == 0)
            {
                if (e.KeyCode == Keys.Escape)
                    this.Close();
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave_MahaleKhedmat.Enabled == true)
                    btnSave_MahaleKhedmat_Click(null, null);
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                    btnCancel_MahaleKhedmat_Click(null, null);
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                if (e.KeyCode == Keys.Escape)
                    this.Close();
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave_Vahedhaye_Sazemany.Enabled == true)
                    btnSave_Vahedhaye_Sazemany_Click(null, null);
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                    btnCancel_Vahedhaye_Sazemany_Click(null, null);
            }
            else if (tabControl1.SelectedIndex == 2)
            {
                if (e.KeyCode == Keys.Escape)
                    this.Close();
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave_Mashagel_Sazemany.Enabled == true)
                    btnSave_Mashagel_Sazemany_Click(null, null);
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                    btnCancel_Mashagel_Sazemany_Click(null, null);
            }
            else if (tabControl1.SelectedIndex == 3)
            {
                if (e.KeyCode == Keys.Escape)
                    this.Close();
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave_Reshte_Tahsily.Enabled == true)
                    btnSave_Reshte_Tahsily_Click(null, null);
                else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                    btnCancel_Reshte_Tahsily_Click(null, null);
            }
        }

        /// <summary>
        /// Disposes the designer component container, if there is one, before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
