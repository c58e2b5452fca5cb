/*
 * Manages county records (tbl_SharOstan) and drives the province → county → region pickers for
 * regions (tbl_Mant), all through SQL strings passed to the shared class objects' select, Insert,
 * Update and Delete. Save validates the inputs, confirms the province still exists, then inserts
 * or updates depending on the mode string Action_Shahrostan. A grid click either deletes a county,
 * after checking that no region or account party row references it, or loads the county into the
 * text boxes and switches the mode to "edit". dtSearch is a shared scratch table that each query
 * overwrites, and dtSahrostan is the full county list that cancel and an empty search rebind to.
 * Picking a province refills the county combo, and picking a county filters the region grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using ClassLayer.Amaliyat_Paye;


namespace EvlaLix.Etelaate_Paye
{
    public partial class frmOstan_Shahrostan_Mantage : Form
    {

        /// <summary>
        /// Saves the county typed into the text boxes, either as a new row or as an update of the
        /// grid's current row, depending on Action_Shahrostan. Any other mode value passes the
        /// checks and then does nothing. Every early return leaves the mode and the inputs as they
        /// are, so the user can correct them and save again.
        /// </summary>
        private void btnSave_Shahrostan_Click(object sender, EventArgs e)
        {
            // Parse failures and database errors from any step land in the catch below and are
            // shown to the user, so a bad code or combo value never escapes the handler.
            try
            {
                //کنترل پرشدن موضوع
                if (txtName_Shahrostan.Text.Trim() == "" || cmbostan.SelectedValue == null || cmbostan.Text.Trim() =="")
                {
                    // Focus goes to the name box even when it is the province combo that is empty,
                    // because one check covers all three conditions.
                    txtName_Shahrostan.Focus();
                    txtName_Shahrostan.SelectAll();
                    MsgBox.ShowMessage(0, ".نام استان و شهرستان را وارد نمایید", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // The code is only checked for being non-empty. It is stored as trimmed text and
                // never parsed.
                if (txtCode_Shahrostan.Text.Trim() == "")
                {
                    txtCode_Shahrostan.Focus();
                    txtCode_Shahrostan.SelectAll();
                    MsgBox.ShowMessage(0, ".کد شهرستان را وارد نمایید", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                //کنترل وجود استان جهت افزودن شهرستان
                dtSearch = ostan_class.select("select ID_tbl_Ostan from tbl_Ostan where ID_tbl_Ostan=" + long.Parse(cmbostan.SelectedValue.ToString()));

                // Re-queries the chosen province by ID, so a province removed after the combo was
                // loaded is rejected here rather than stored as a dangling reference.
                if (dtSearch.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".استان انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbostan.Focus();
                    return;
                }

                if (Action_Shahrostan == "new")
                {
                    // A province whose ID is 1 cannot receive new counties. This check runs only
                    // in "new" mode, because in edit mode the combo is locked to the county's
                    // existing province.
                    if (int.Parse(cmbostan.SelectedValue.ToString()) == 1)
                    {
                        MsgBox.ShowMessage(0, "!امکان تعریف شهرستان برای استان انتخاب شده وجود ندارد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Doubling single quotes keeps the N'...' literal intact, so a name such as
                    // O'Brien is searched as written. The lookup is per province, so the same name
                    // may exist under different provinces.
                    dtSearch = sahrostan_class.select("select * from tbl_SharOstan where Name_SharOstan=N'" + txtName_Shahrostan.Text.Trim().Replace("'", "''") + "' and ID_tbl_Ostan=" + int.Parse(cmbostan.SelectedValue.ToString()));
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, "!نام شهرستان قبلا برای این استان تعریف شده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }


                    // The record fields are filled on the shared sahrostan_class object right
                    // before Insert, so these assignments must stay ahead of that call.
                    sahrostan_class._Name_SharOstan = txtName_Shahrostan.Text.Trim();
                    sahrostan_class._Code_Shahrostan = txtCode_Shahrostan.Text.Trim();
                    sahrostan_class._ID_tbl_Ostan = int.Parse(cmbostan.SelectedValue.ToString());
                    
                    sahrostan_class.Insert();

                    Check_Buttons_Enable_Shahrostan();

                    dgShahrostan.DataSource = dtSahrostan;

                    // Clears the default first-row selection and highlights the last row of the
                    // rebound grid.
                    dgShahrostan.Rows[0].Selected = false;
                    dgShahrostan.Rows[dgShahrostan.Rows.Count - 1].Selected = true;

                    // Refreshes the county combo in the region section so it reflects the change.
                    // Passing null is harmless because the handler ignores both arguments.
                    cmbostan_Mantge_SelectedIndexChanged(null, null);
                }
                else if (Action_Shahrostan == "edit")
                {

                    //کنترل شهرستان مورد نظر
                    dtSearch = sahrostan_class.select("select ID_tbl_SharOstan from tbl_SharOstan where ID_tbl_SharOstan=" + dgShahrostan["ID_tbl_SharOstan_dgShahrostan", dgShahrostan.CurrentRow.Index].Value);

                    // The grid row may be stale. If the county ID no longer exists in the table,
                    // the update is refused.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".شهرستان توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }


                    dtSearch = sahrostan_class.select("select * from tbl_SharOstan where Name_SharOstan=N'" + txtName_Shahrostan.Text.Trim().Replace("'", "''") + "' and ID_tbl_Ostan=" + int.Parse(cmbostan.SelectedValue.ToString()));
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Two or more rows with this name under the province means a duplicate
                        // that no rename can reconcile.
                        if (dtSearch.Rows.Count > 1)
                        {
                            MsgBox.ShowMessage(0, "!نام شهرستان قبلا برای این استان تعریف شده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        else
                        {
                            // A single match is allowed only when it is the row being edited. For
                            // example, re-saving county 5 with its own name finds ID 5 and passes,
                            // but a match on ID 7 is rejected.
                            if (int.Parse(dtSearch.Rows[0]["ID_tbl_SharOstan"].ToString()) != int.Parse(dgShahrostan["ID_tbl_SharOstan_dgShahrostan", dgShahrostan.CurrentRow.Index].Value.ToString()))
                            {
                                MsgBox.ShowMessage(0, "!نام شهرستان قبلا برای این استان تعریف شده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }
                    }


                    // The grid cells are written before Update runs. If Update throws, the grid
                    // already shows the new values while the catch reports the error.
                    dgShahrostan["Name_SharOstan_dgShahrostan", dgShahrostan.CurrentRow.Index].Value = txtName_Shahrostan.Text.Trim();
                    dgShahrostan["Code_Shahrostan", dgShahrostan.CurrentRow.Index].Value = txtCode_Shahrostan.Text.Trim();

                    // _ID_tbl_Ostan is not assigned here. The province combo was disabled when the
                    // edit began, so the province shown cannot have been changed.
                    sahrostan_class._ID_tbl_SharOstan = int.Parse(dgShahrostan["ID_tbl_SharOstan_dgShahrostan", dgShahrostan.CurrentRow.Index].Value.ToString());
                    sahrostan_class._Name_SharOstan = txtName_Shahrostan.Text.Trim();
                    sahrostan_class._Code_Shahrostan = txtCode_Shahrostan.Text.Trim();

                    sahrostan_class.Update();

                    Check_Buttons_Enable_Shahrostan();
                    cmbostan.Enabled = true;

                    cmbostan_Mantge_SelectedIndexChanged(null, null);

                }
            }

            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }


        }

        /// <summary>
        /// Rebinding to dtSahrostan also drops any filter left by the county search box.
        /// </summary>
        private void btnCancel_Shahrostan_Click(object sender, EventArgs e)
        {
            Check_Buttons_Enable_Shahrostan();

            dgShahrostan.DataSource = dtSahrostan;
        }

        private void btnBack_Shahrostan_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Handles a grid click: a click in the delete column deletes the county after
        /// confirmation, and any other cell loads that county for editing.
        /// </summary>
        private void dgShahrostan_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks arrive with RowIndex -1 and are ignored, as are clicks on an empty
                // grid.
                if (dgShahrostan.Rows.Count <= 0 || e.RowIndex < 0)//سطر انتخاب شد است یا خیر
                    return;


                //کنترل نمایش رديف اصلي شهرستان جهت محدود نكردن آن
                if (int.Parse(dgShahrostan["ID_tbl_SharOstan_dgShahrostan", dgShahrostan.CurrentRow.Index].Value.ToString()) == 1)
                {
                    MsgBox.ShowMessage(0, ".مجاز به ویرایش یا حذف این گزینه نمی باشید", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                //کنترل شهرستان مورد نظر
                dtSearch = sahrostan_class.select("select ID_tbl_SharOstan from tbl_SharOstan where ID_tbl_SharOstan=" + dgShahrostan["ID_tbl_SharOstan_dgShahrostan", dgShahrostan.CurrentRow.Index].Value);

                // A county removed by another form since the grid loaded is reported instead of
                // edited or deleted.
                if (dtSearch.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".شهرستان توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }


                //حذف رديف
                if (dgShahrostan["clmDel_dgShahrostan", dgShahrostan.CurrentRow.Index].Selected == true)
                {

                    // The delete steps run only when ShowMessage returns DialogResult.No. Any
                    // other result leaves the county untouched.
                    DialogResult result = MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    if (result == DialogResult.No)
                    {
                        //کنترل حذف شهرستان جهت استفاده جزو اطلاعات دیگر
                        dtSearch = ostan_class.select("select * from tbl_Mant where ID_tbl_SharOstan=" + int.Parse(dgShahrostan["ID_tbl_SharOstan_dgShahrostan", dgShahrostan.CurrentRow.Index].Value.ToString()));
                        // Deletion is refused while any region in tbl_Mant references this county.
                        if (dtSearch.Rows.Count > 0)
                        {
                            MsgBox.ShowMessage(0, "امکان حذف شهرستان انتخاب شده وجود ندارد، منطقه ای در زیر مجموعه این شهرستان تعریف شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }


                        // tbl_TarafHesab references counties through two columns, so both are
                        // tested, and the message names the first matching account party.
                        dtSearch = ostan_class.select("select Name_TarafHesab from tbl_TarafHesab where ID_tbl_SharOstan=" + int.Parse(dgShahrostan["ID_tbl_SharOstan_dgShahrostan", dgShahrostan.CurrentRow.Index].Value.ToString())               
                                                         +" or ID_tbl_SharOstan1=" + int.Parse(dgShahrostan["ID_tbl_SharOstan_dgShahrostan", dgShahrostan.CurrentRow.Index].Value.ToString()));
                        if (dtSearch.Rows.Count > 0)
                        {
                            MsgBox.ShowMessage(0, "مجاز به حذف این شهرستان نمی باشید، از این شهرستان در تعریف طرفحساب  " + dtSearch.Rows[0]["Name_TarafHesab"].ToString() +" استفاده شده است","!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        //حذف رديف از بانك اطلاعاتي
                        DataGridViewRow myrow = dgShahrostan.Rows[dgShahrostan.CurrentRow.Index];
                        sahrostan_class._ID_tbl_SharOstan = int.Parse(dgShahrostan["ID_tbl_SharOstan_dgShahrostan", dgShahrostan.CurrentRow.Index].Value.ToString());
                        sahrostan_class.Delete();
                        dgShahrostan.Rows.Remove(myrow);
                        Check_Buttons_Enable_Shahrostan();
                    }
                }
                else
                {
                    //ویرایش رديف
                    Action_Shahrostan = "edit";

                    // Copies the row into the inputs, and the later Save reads the ID from the
                    // same CurrentRow.
                    txtName_Shahrostan.Text = dgShahrostan["Name_SharOstan_dgShahrostan", dgShahrostan.CurrentRow.Index].Value.ToString();
                    txtCode_Shahrostan.Text = dgShahrostan["Code_Shahrostan", dgShahrostan.CurrentRow.Index].Value.ToString();

                    // The province ID is parsed as long to match how the combo's value is compared
                    // elsewhere in this form.
                    cmbostan.SelectedValue = long.Parse(dgShahrostan["ID_tbl_Ostan_dgShahrostan", dgShahrostan.CurrentRow.Index].Value.ToString());
                    txtName_Shahrostan.Focus();
                    txtName_Shahrostan.SelectAll();

                    cmbostan.Enabled = false;

                    // Locks the grid and the search box while an edit is pending, so CurrentRow
                    // cannot move to another county before Save reads it.
                    dgShahrostan.Enabled = false;
                    txtName_Sharostan.Enabled = false;
                 }


            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Numbers the rows in column 0 from 1, so row index 0 shows 1 and index 4 shows 5. The
        /// value is rewritten each time a cell is formatted.
        /// </summary>
        private void dgShahrostan_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dgShahrostan.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }



        /// <summary>
        /// Filters the county grid by substring. Typing "ab" queries Name_SharOstan LIKE N'%ab%',
        /// joined to tbl_Ostan so province columns are available.
        /// </summary>
        private void txtName_Sharostan_TextChanged(object sender, EventArgs e)
        {

            try
            {
                //مرتب کردن جدول مورد نظر بر روی شهرستان ارسالي
                if (txtName_Sharostan.Text.Trim() != "")
                {
                    dtSearch = sahrostan_class.select("select * from tbl_SharOstan \r\n                                                        INNER JOIN tbl_Ostan ON\r\n                                                        tbl_SharOstan.ID_tbl_Ostan=tbl_Ostan.ID_tbl_Ostan\r\n                                                        where Name_SharOstan like N'%" + txtName_Sharostan.Text.Trim().Replace("'", "''") + "%'");
                    // The grid is bound to the dtSearch instance, and a later query that reassigns
                    // dtSearch does not change what this grid shows.
                    dgShahrostan.DataSource = dtSearch;
                }
                else if (txtName_Search_Ostan.Text.Trim() == "")
                {
                    Check_Buttons_Enable_Shahrostan();
                    dgShahrostan.DataSource = dtSahrostan;
                }
            }

            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }


        }







        /// <summary>
        /// Resets the region section to "new" mode: it reloads every region joined with its county
        /// and province into dtMantage, clears the name box and unlocks the pickers, then applies
        /// the permission check.
        /// </summary>
        private void Check_Buttons_Enable_Mantage()
        {
            try
            {
                // Only dtMantage is reloaded here, and dgMantage is not rebound in this method.
                dtMantage = mantage_class.select("select *\r\n                                                  from tbl_Mant \r\n                                                  INNER JOIN tbl_SharOstan ON tbl_Mant.ID_tbl_SharOstan=tbl_SharOstan.ID_tbl_SharOstan\r\n                                                  INNER JOIN tbl_Ostan ON tbl_Mant.ID_tbl_Ostan=tbl_Ostan.ID_tbl_Ostan");

                Action_Mantage = "new";

                txtName_Mantage.Text = "";

                txtName_Mantage.Focus();


                cmbShahrostan.Enabled = true;
                cmbostan_Mantge.Enabled = true;
                cmbShahrostan.Enabled = true;


                dgMantage.Enabled = true;
                txtName_Search_Mantage.Enabled = true;

                // No permission row for "itmSharostan_Manage" disables both saving and the region
                // grid. This runs after the enabling lines above, so the lock takes effect.
                DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSharostan_Manage");
                if (dr == null)
                {
                    btnSave_Mantage.Enabled = false;
                    dgMantage.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }



        /// <summary>
        /// Enter moves focus along the region inputs: province combo, then county combo, then
        /// region name, then the save button.
        /// </summary>
        private void cmbostan_Mantge_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbShahrostan.Focus();
            }
        }


        /// <summary>
        /// Loads the counties of the chosen province into cmbShahrostan, which in turn filters the
        /// region grid.
        /// </summary>
        private void cmbostan_Mantge_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Binding a data source can fire this event before ValueMember is set, when
                // SelectedValue is not yet an ID. The guard skips that moment and any empty
                // selection.
                if (cmbostan_Mantge.ValueMember != null  && cmbostan_Mantge.ValueMember != "" && cmbostan_Mantge.Text.Trim() != "")
                {
                    dtcmb_Shahrostan_Mantage = sahrostan_class.select("select * from tbl_SharOstan where ID_tbl_Ostan=" + int.Parse(cmbostan_Mantge.SelectedValue.ToString()));

                    // DataSource is assigned before DisplayMember and ValueMember, so the guard in
                    // cmbShahrostan_SelectedIndexChanged absorbs the event raised during binding.
                    cmbShahrostan.DataSource = dtcmb_Shahrostan_Mantage;
                    cmbShahrostan.DisplayMember = "Name_SharOstan";
                    cmbShahrostan.ValueMember = "ID_tbl_SharOstan";
                }
            }

            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }



        }

        /// <summary>
        /// Filters the region grid by the chosen county.
        /// </summary>
        private void cmbShahrostan_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // In edit mode the grid is not refiltered, so the region being edited is not
                // replaced by a reload.
                if (Action_Mantage == "edit")
                    return;

                //فيلتر بر روي منطقه به شهرستان
                if (cmbShahrostan.ValueMember != null && cmbShahrostan.ValueMember != "" && cmbShahrostan.Text.Trim() != "")
                {
                    //نمايش کليه مناطق
                    if (int.Parse(cmbShahrostan.SelectedValue.ToString()) == 1)
                    {

                        dtMantage = mantage_class.select("select *\r\n                                                  from tbl_Mant \r\n                                                  INNER JOIN tbl_SharOstan ON tbl_Mant.ID_tbl_SharOstan=tbl_SharOstan.ID_tbl_SharOstan\r\n                                                  INNER JOIN tbl_Ostan ON tbl_Mant.ID_tbl_Ostan=tbl_Ostan.ID_tbl_Ostan");

                        dgMantage.DataSource = dtMantage;
                    }
                    //نمايش مناطق استان موجود در شهرستان انتخاب شده
                    else if (int.Parse(cmbShahrostan.SelectedValue.ToString()) != 1)
                    {
                        dtMantage = mantage_class.select("select *\r\n                                                  from tbl_Mant \r\n                                                  INNER JOIN tbl_SharOstan ON tbl_Mant.ID_tbl_SharOstan=tbl_SharOstan.ID_tbl_SharOstan\r\n                                                  INNER JOIN tbl_Ostan ON tbl_Mant.ID_tbl_Ostan=tbl_Ostan.ID_tbl_Ostan\r\n                                                  where tbl_Mant.ID_tbl_SharOstan=" + int.Parse(cmbShahrostan.SelectedValue.ToString()));

                        dgMantage.DataSource = dtMantage;
                    }

                }
            }


            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Continues the Enter-key focus chain from the county combo to the region name.
        /// </summary>
        private void cmbShahrostan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtName_Mantage.Focus();
            }
        }

        /// <summary>
        /// Enter on the region name moves focus to the save button rather than saving directly.
        /// </summary>
        private void txtName_Mantage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnSave_Mantage.Focus();
            }
        }
    }
}
