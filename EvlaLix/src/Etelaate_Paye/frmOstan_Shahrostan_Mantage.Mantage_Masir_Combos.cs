/*
 * Maintains Mantage records and browses Masir records on one partial form. On the Mantage side,
 * btnSave_Mantage_Click inserts or updates depending on the Action_Mantage string.
 * dgMantage_CellClick either deletes the clicked row or loads it and switches Action_Mantage to
 * "edit", so a row click must come before a save can update. txtName_Search_Mantage filters the
 * grid by name. On the Masir side, the ostan, shahrostan and Mantage combos cascade: each
 * selection reloads the next combo's list, and the last one filters dgMasir.
 * Check_Buttons_Enable_Masir resets that side to "new" mode and applies the permission check. All
 * handlers share the dtSearch scratch table for their lookup queries.
 */
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using FarsiMessageBox;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmOstan_Shahrostan_Mantage : Form
    {
        #region Mantage
        /// <summary>
        /// Validates the inputs, then takes one of two paths chosen by Action_Mantage. In "new"
        /// mode it inserts through mantage_class; in "edit" mode it updates the row currently
        /// selected in dgMantage. Any other value of Action_Mantage does nothing after the first
        /// validation. Parse errors and database errors fall into the catch block and are shown as
        /// a message.
        /// </summary>
        private void btnSave_Mantage_Click(object sender, EventArgs e)
        {
            try
            {
                #region Checking fill combobox and textbox
                // A combo needs both a SelectedValue and visible text, because typed text that
                // matches no list item leaves SelectedValue null. The int.Parse calls below depend
                // on this check.
                if (txtName_Mantage.Text.Trim() == "" || cmbShahrostan.SelectedValue == null || cmbShahrostan.Text.Trim() == "" || cmbostan_Mantge.SelectedValue==null || cmbostan_Mantge.Text.Trim()=="")
                {
                    // Focus goes back to the name box even when the missing input is one of the
                    // combos.
                    txtName_Mantage.Focus();
                    txtName_Mantage.SelectAll();
                    MsgBox.ShowMessage(0, ".نام استان و شهرستان و منطقه را وارد نمایید", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                #endregion

                #region new
                if (Action_Mantage == "new")
                {
                    #region checking convert id
            
                    // An ostan or shahrostan whose ID is 1 is refused here, so no new record can
                    // be attached to it. This refusal happens only in "new" mode.
                    if ( int.Parse(cmbostan_Mantge.SelectedValue.ToString()) == 1)
                    {
                        MsgBox.ShowMessage(0, "!امکان تعریف منطقه برای استان انتخاب شده وجود ندارد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    if ( int.Parse(cmbShahrostan.SelectedValue.ToString()) == 1)
                    {
                        MsgBox.ShowMessage(0, "!امکان تعریف منطقه برای شهرستان انتخاب شده وجود ندارد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    #endregion

                    #region checking Name
                    // Single quotes are doubled so the name stays inside the N'...' literal; for
                    // example, O'Neil is sent as O''Neil. The uniqueness rule is name plus
                    // shahrostan, so the same name is allowed under different shahrostans.
                    dtSearch = mantage_class.select("select * from tbl_Mant where Name_Mant=N'" + txtName_Mantage.Text.Trim().Replace("'", "''") + "' and ID_tbl_SharOstan=" + int.Parse(cmbShahrostan.SelectedValue.ToString()));
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, "!نام منطقه قبلا برای این شهرستان تعریف شده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    #endregion

                    #region checking ostan
                    // Confirms that the selected ostan still exists in the database, because the
                    // combo list may have been loaded before another form removed it. An ID that
                    // does not parse as a long throws, and the outer catch reports it.
                    dtSearch =ostan_class.select("select ID_tbl_Ostan from tbl_Ostan where ID_tbl_Ostan=" + long.Parse(cmbostan_Mantge.SelectedValue.ToString()));
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".استان انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbostan_Mantge.Focus();
                        return;
                    }
                    #endregion

                    #region checking shahrostan
                    // Does the same existence check for the shahrostan. It reuses ostan_class to
                    // run the query.
                    dtSearch = ostan_class.select("select ID_tbl_SharOstan from tbl_SharOstan where ID_tbl_SharOstan=" + long.Parse(cmbShahrostan.SelectedValue.ToString()));
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".شهرستان انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbShahrostan.Focus();
                        return;
                    }
                    #endregion
                    #region save
                    // The ostan, shahrostan and name are copied into mantage_class fields, and
                    // only then is Insert called. Insert reads these fields.
                    mantage_class._Name_Mant = txtName_Mantage.Text.Trim();
                    mantage_class._ID_tbl_Ostan =int.Parse (cmbostan_Mantge.SelectedValue.ToString());
                    mantage_class._ID_tbl_SharOstan = int.Parse(cmbShahrostan.SelectedValue.ToString());
                    mantage_class.Insert();
                    // Resets the form to "new" mode through Check_Buttons_Enable_Mantage before
                    // the grid is rebound to dtMantage.
                    Check_Buttons_Enable_Mantage();
                    dgMantage.DataSource = dtMantage;  //Bind Data To DataGridView
                    // Moves the highlight from the first grid row to the last row. Both lines
                    // index into Rows, so they assume the grid holds at least one row.
                    dgMantage.Rows[0].Selected = false;
                    dgMantage.Rows[dgMantage.Rows.Count - 1].Selected = true;
                    #endregion
                }
                #endregion

                #region edit
                else if (Action_Mantage == "edit")
                {
                    #region checking found
                    // Uses the ID from the grid's current row to make sure the record was not
                    // deleted from elsewhere since it was loaded for editing.
                    dtSearch = mantage_class.select("select ID_tbl_Mant from tbl_Mant where ID_tbl_Mant=" + dgMantage["ID_tbl_Mant_dgMantage", dgMantage.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".منطقه توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    #endregion
                    #region checking exist Name Mantage

                    // Runs the same name-plus-shahrostan lookup as in "new" mode, but here a
                    // single match is allowed when it is the record being edited.
                    dtSearch = mantage_class.select("select * from tbl_Mant where Name_Mant=N'" + txtName_Mantage.Text.Trim().Replace("'", "''") + "' and ID_tbl_SharOstan=" + int.Parse(cmbShahrostan.SelectedValue.ToString()));
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Two or more matches always mean a conflict. With exactly one match, the
                        // next branch compares its ID with the edited row's ID. For example, if
                        // record 7 keeps its own name, the query returns only ID 7 and the save
                        // passes. If the name already belongs to record 9, the IDs differ and the
                        // save is rejected.
                        if (dtSearch.Rows.Count > 1)
                        {
                            MsgBox.ShowMessage(0, "!نام منطقه قبلا برای این شهرستان تعریف شده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        else if (int.Parse(dtSearch.Rows[0]["ID_tbl_Mant"].ToString()) != int.Parse(dgMantage["ID_tbl_Mant_dgMantage", dgMantage.CurrentRow.Index].Value.ToString()))
                        {
                            MsgBox.ShowMessage(0, "!نام منطقه قبلا برای این شهرستان تعریف شده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    #endregion

                    #region edit
                    // The grid cells are updated in place before the database call, so the row
                    // shows the new name and shahrostan without reloading dtMantage.
                    dgMantage["Name_Mant_dgMantage", dgMantage.CurrentRow.Index].Value = txtName_Mantage.Text.Trim();
                    dgMantage["Name_SharOstan_dgMantage", dgMantage.CurrentRow.Index].Value = cmbShahrostan.Text;
                    dgMantage["ID_tbl_SharOstan_dgMantage", dgMantage.CurrentRow.Index].Value = cmbShahrostan.SelectedValue.ToString();
                    // Only the ID, name and shahrostan are set before Update. _ID_tbl_Ostan keeps
                    // whatever value mantage_class already held.
                    mantage_class._ID_tbl_Mant = int.Parse(dgMantage["ID_tbl_Mant_dgMantage", dgMantage.CurrentRow.Index].Value.ToString());
                    mantage_class._Name_Mant = txtName_Mantage.Text.Trim();
                    mantage_class._ID_tbl_SharOstan = int.Parse(cmbShahrostan.SelectedValue.ToString());
                    mantage_class.Update();              
                    Check_Buttons_Enable_Mantage();
                    // Clicking a row for editing disabled the ostan combo. It is turned back on
                    // here after Check_Buttons_Enable_Mantage has run.
                    cmbostan_Mantge.Enabled = true;
                    #endregion

                }
                #endregion
            }
            catch (Exception cc)
            {
                // Every exception from validation, parsing or the data classes ends up here and is
                // shown only as a message. Any grid cells already changed keep their new values.
                MsgBox.ShowMessage(0, cc.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }

        /// <summary>
        /// Cancelling just calls the reset routine, which drops edit mode and any half-filled
        /// inputs.
        /// </summary>
        private void btnCancel_Mantage_Click(object sender, EventArgs e)
        {
            Check_Buttons_Enable_Mantage();
        }

        private void btnBack_Mantage_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// A click on a row either deletes it, when the delete column's cell is selected, or loads
        /// it for editing. Both branches first confirm that the record still exists in tbl_Mant.
        /// </summary>
        private void dgMantage_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Returns for an empty grid or a click on the header row (RowIndex -1). After
                // this, the code reads CurrentRow instead of e.RowIndex.
                if (dgMantage.Rows.Count <= 0) return;
                if (e.RowIndex < 0) return;
                #region checking found
                // If the record has been removed from the database, the method stops with a
                // message, and the stale grid row is left in place.
                dtSearch = mantage_class.select("select ID_tbl_Mant from tbl_Mant where ID_tbl_Mant=" + dgMantage["ID_tbl_Mant_dgMantage", dgMantage.CurrentRow.Index].Value.ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".منطقه توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                #endregion
                // Decides between deleting and editing by whether the clmDel cell of the current
                // row is selected.
                if (dgMantage["clmDel_dgMantage", dgMantage.CurrentRow.Index].Selected == true)
                {
                    //-------- delete
                    DialogResult dr = MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    // Deletion goes ahead only when the confirmation dialog returns
                    // DialogResult.No; any other result leaves the row untouched.
                    if (dr == DialogResult.No)
                    {
                        #region check Masir in Mantage
                        // A Mantage that still has tbl_MSR rows pointing to it is not deleted, so
                        // Masir records never lose their parent.
                        dtSearch = ostan_class.select("select * from tbl_MSR where ID_tbl_Mant=" + int.Parse(dgMantage["ID_tbl_Mant_dgMantage", dgMantage.CurrentRow.Index].Value.ToString()));
                        if (dtSearch.Rows.Count > 0)
                        {
                            MsgBox.ShowMessage(0, "امکان حذف منطقه انتخاب شده وجود ندارد، مسیری در زیر مجموعه این منطقه تعریف شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        #endregion

                        #region delete
                        // The row reference is captured before Delete, so the same grid row is
                        // removed afterwards whatever Delete does.
                        DataGridViewRow dgRow;
                        dgRow = dgMantage.Rows[dgMantage.CurrentRow.Index];
                        mantage_class._ID_tbl_Mant = int.Parse(dgMantage["ID_tbl_Mant_dgMantage", dgMantage.CurrentRow.Index].Value.ToString());
                        // The database row is deleted first, and only then is the grid row
                        // removed. If Delete throws, the row stays visible.
                        mantage_class.Delete();
                        dgMantage.Rows.Remove(dgRow);
                        Check_Buttons_Enable_Mantage();
                        #endregion
                    }
                }
                else
                {
                    #region edit
                    // Edit mode is set here; btnSave_Mantage_Click reads it on the next save.
                    Action_Mantage = "edit";
                    txtName_Mantage.Text = dgMantage["Name_Mant_dgMantage", dgMantage.CurrentRow.Index].Value.ToString();
                    cmbostan_Mantge.SelectedValue = long.Parse( dgMantage["ID_tbl_Ostan_dgMantage", dgMantage.CurrentRow.Index].Value.ToString());
                    cmbShahrostan.SelectedValue = long.Parse(dgMantage["ID_tbl_SharOstan_dgMantage", dgMantage.CurrentRow.Index].Value.ToString());
                    txtName_Mantage.Focus();
                    txtName_Mantage.SelectAll();
                    // The combos, grid and search box are disabled, so only the name can be
                    // changed until Save or Cancel is pressed. Save re-enables cmbostan_Mantge
                    // itself.
                    cmbostan_Mantge.Enabled = false;
                    cmbShahrostan.Enabled = false;
                    dgMantage.Enabled = false;
                    txtName_Search_Mantage.Enabled = false;
                    #endregion
                }
            }
            catch (Exception aa)
            {
                MsgBox.ShowMessage(0, aa.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Writes a running row number into column 0 every time a cell is formatted, so row index 0
        /// shows 1 and row index 4 shows 5. The numbers follow the current sort and filter.
        /// </summary>
        private void dgMantage_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dgMantage.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }

        /// <summary>
        /// Text in the box binds the grid to a fresh joined query filtered with LIKE '%text%'.
        /// Clearing the box resets the form and rebinds dtMantage. The inner joins drop Mantage
        /// rows that have no matching shahrostan or ostan.
        /// </summary>
        private void txtName_Search_Mantage_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtName_Search_Mantage.Text.Trim() != "")
                {
                    dtSearch = sahrostan_class.select(@"select *
                                                          from tbl_Mant 
                                                          INNER JOIN tbl_SharOstan ON
                                                          tbl_Mant.ID_tbl_SharOstan=tbl_SharOstan.ID_tbl_SharOstan
                                                          INNER JOIN tbl_Ostan ON
                                                          tbl_Mant.ID_tbl_Ostan=tbl_Ostan.ID_tbl_Ostan
                                                          where Name_Mant like N'%" + txtName_Search_Mantage.Text.Trim().Replace("'", "''") + "%'");
                    dgMantage.DataSource = dtSearch;  //Bind Data To DataGridView
                }
                else if (txtName_Search_Mantage.Text.Trim()=="")
                {
                    // Clearing the search also calls Check_Buttons_Enable_Mantage, so any Mantage
                    // edit in progress is dropped.
                    Check_Buttons_Enable_Mantage();
                    dgMantage.DataSource = dtMantage;  //Bind Data To DataGridView
                }
            }
            catch (Exception hh)
            {
                MsgBox.ShowMessage(0, hh.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        #region Masir
        /// <summary>
        /// Resets the Masir side. It reloads dtMasir from a three-way inner join, returns the mode
        /// to "new", clears the name and enables the inputs again. The method does not bind dtMasir
        /// to dgMasir.
        /// </summary>
        private void Check_Buttons_Enable_Masir()
        {
            try
            {
                // Because of the inner joins, a Masir row that lacks any one of its shahrostan,
                // ostan or Mantage parents is left out of dtMasir.
                dtMasir = Masir_class.select(@"select *
                                                  from tbl_MSR 
                                                  INNER JOIN tbl_SharOstan ON tbl_MSR.ID_tbl_SharOstan=tbl_SharOstan.ID_tbl_SharOstan
                                                  INNER JOIN tbl_Ostan ON tbl_MSR.ID_tbl_Ostan=tbl_Ostan.ID_tbl_Ostan
                                                  INNER JOIN tbl_Mant ON tbl_MSR.ID_tbl_Mant=tbl_Mant.ID_tbl_Mant");
                // The controls are enabled first; the permission check below may then disable save
                // and the grid again.
                Action_Masir = "new";
                txtName_Masir.Text = "";
                txtName_Masir.Focus();
                cmbostan_Masir.Enabled = true;
                cmbShahrostan_Masir.Enabled = true;
                cmbMantage_Masir.Enabled = true;
                cmbMantage_Masir.Enabled = true;
                dgMasir.Enabled = true;
                txtName_Search_Masir.Enabled = true;
                #region checking permission
                // When GetUserPermission returns null for this menu key, btnSave_Masir and dgMasir
                // are disabled. The controls enabled above stay enabled.
                DataRow dr = GlobalVars.userr_class.GetUserPermission("itmSharostan_Manage");
                if (dr == null)
                {
                    btnSave_Masir.Enabled = false;
                    dgMasir.Enabled = false;
                    return;
                }
                #endregion
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Together with the other KeyDown handlers, pressing Enter moves focus along ostan,
        /// shahrostan, Mantage, name and finally the save button.
        /// </summary>
        private void cmbostan_Masir_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbShahrostan_Masir.Focus();
            }
        }

        /// <summary>
        /// Loads the shahrostan combo with the rows of the selected ostan. Setting its DataSource
        /// can raise the shahrostan combo's own SelectedIndexChanged, which then loads the Mantage
        /// combo in the same way.
        /// </summary>
        private void cmbostan_Masir_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The ValueMember guard skips the event while this combo is being bound, because
                // SelectedValue is not a plain ID until ValueMember has been set. Empty text is
                // skipped too.
                if (cmbostan_Masir.ValueMember != null && cmbostan_Masir.ValueMember != "" && cmbostan_Masir.Text.Trim() != "")
                {
                    // Any SelectedValue that is not numeric throws in int.Parse, and the catch
                    // below shows the error.
                    dtcmb_Shahrostan_Masir = sahrostan_class.select("select * from tbl_SharOstan where ID_tbl_Ostan=" + int.Parse(cmbostan_Masir.SelectedValue.ToString()));
                    cmbShahrostan_Masir.DataSource = dtcmb_Shahrostan_Masir;
                    cmbShahrostan_Masir.DisplayMember = "Name_SharOstan";
                    cmbShahrostan_Masir.ValueMember = "ID_tbl_SharOstan";
                }
            }
            catch (Exception hh)
            {
                MsgBox.ShowMessage(0, hh.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void cmbShahrostan_Masir_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbMantage_Masir.Focus();
            }
        }

        /// <summary>
        /// This is the second step of the cascade. It fills the Mantage combo with the rows of
        /// tbl_Mant that belong to the chosen shahrostan, with the same guard against events raised
        /// during binding.
        /// </summary>
        private void cmbShahrostan_Masir_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbShahrostan_Masir.ValueMember != null && cmbShahrostan_Masir.ValueMember != "" && cmbShahrostan_Masir.Text.Trim() != "")
                {
                    // The query goes through sahrostan_class even though it reads tbl_Mant.
                    dtcmb_Mantage_Masir = sahrostan_class.select("select * from tbl_Mant where ID_tbl_SharOstan=" + int.Parse(cmbShahrostan_Masir.SelectedValue.ToString()));
                    cmbMantage_Masir.DataSource = dtcmb_Mantage_Masir;
                    cmbMantage_Masir.DisplayMember = "Name_Mant";
                    cmbMantage_Masir.ValueMember = "ID_tbl_Mant";
                }
            }
            catch (Exception hh)
            {
                MsgBox.ShowMessage(0, hh.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Refills dgMasir whenever the Mantage selection changes.
        /// </summary>
        private void cmbMantage_Masir_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // In "edit" mode the grid is not refiltered, so the rows on screen stay as they
                // were while Masir values are being changed.
                if (Action_Masir == "edit") return;
                if (cmbMantage_Masir.ValueMember != null && cmbMantage_Masir.ValueMember != "" && cmbMantage_Masir.Text.Trim() != "")
                {
                    // Mantage ID 1 loads every Masir row with no filter. Any other ID limits the
                    // join to Masir rows whose ID_tbl_Mant equals that ID; for example, ID 5 shows
                    // only rows where tbl_MSR.ID_tbl_Mant = 5.
                    if (int.Parse(cmbMantage_Masir.SelectedValue.ToString()) == 1)
                    {
                        dtMasir = Masir_class.select(@"select *
                                                  from tbl_MSR 
                                                  INNER JOIN tbl_SharOstan ON tbl_MSR.ID_tbl_SharOstan=tbl_SharOstan.ID_tbl_SharOstan
                                                  INNER JOIN tbl_Ostan ON tbl_MSR.ID_tbl_Ostan=tbl_Ostan.ID_tbl_Ostan
                                                  INNER JOIN tbl_Mant ON tbl_MSR.ID_tbl_Mant=tbl_Mant.ID_tbl_Mant");
                        dgMasir.DataSource = dtMasir;
                    }
                    else if (int.Parse(cmbMantage_Masir.SelectedValue.ToString()) != 1)
                    {
                        // Uses the same joins as the unfiltered query, so rows with missing
                        // parents are left out here as well.
                        dtMasir = Masir_class.select(@"select *
                                                  from tbl_MSR 
                                                  INNER JOIN tbl_SharOstan ON tbl_MSR.ID_tbl_SharOstan=tbl_SharOstan.ID_tbl_SharOstan
                                                  INNER JOIN tbl_Ostan ON tbl_MSR.ID_tbl_Ostan=tbl_Ostan.ID_tbl_Ostan
                                                  INNER JOIN tbl_Mant ON tbl_MSR.ID_tbl_Mant=tbl_Mant.ID_tbl_Mant
                                                  where tbl_MSR.ID_tbl_Mant=" + int.Parse(cmbMantage_Masir.SelectedValue.ToString()));
                        dgMasir.DataSource = dtMasir;
                    }
                }
            }
            catch (Exception hh)
            {
                MsgBox.ShowMessage(0, hh.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Enter on the Mantage combo moves focus on to the Masir name box.
        /// </summary>
        private void cmbMantage_Masir_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtName_Masir.Focus();
            }
        }

        /// <summary>
        /// Enter in the name box moves focus to the save button but does not press it, so the user
        /// still has to confirm the save.
        /// </summary>
        private void txtName_Masir_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSave_Masir.Focus();
            }
        }

        #endregion

    }
}
