/*
 * Runs the leave-type (Morakhasi) and work-shift (Nbt) tabs of the form, along with its keyboard
 * shortcuts and disposal. A click on a grid row either loads that record into the edit controls,
 * setting ID_tbl_Morakhasi1 or ID_tbl_Nbt1 and locking the grid and search box, or, on the delete
 * column, checks that work registration does not use the record before deleting it. Saving a shift
 * validates through Check_Valid_Values4, then inserts when ID_tbl_Nbt1 is 0 or updates otherwise,
 * logs the change and calls Load_dgNobatKary to go back to new-record mode. The handlers share the
 * form fields dtSearch, dtNobatKary and dtMorakhasi as scratch and grid tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using EvlaLix.Hogog;

namespace EvlaLix.Hogog
{
    public partial class frmVam_Bime_Hokm : Form
    {
        /// <summary>
        /// Acts on the grid's current row. When the delete column clmDel3 is the selected cell, it
        /// asks for confirmation, refuses if the leave type is used, then deletes it. Any other
        /// cell loads the record into the edit controls for editing.
        /// </summary>
        private void dgMorakhasi_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgMorakhasi.Rows.Count <= 0)
                    return;

                // A click on the header row has index -1 and is ignored here.
                if (e.RowIndex < 0)
                    return;

                // Queries the database again before acting, because another form may already have
                // deleted the row that the grid still shows. In that case a warning is shown and
                // nothing else happens.
                dtSearch = Morakhasi_Class.select("select ID_tbl_Morakhasi from tbl_Morakhasi where ID_tbl_Morakhasi=" + dgMorakhasi["ID_tbl_Morakhasi", dgMorakhasi.CurrentRow.Index].Value.ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مرخصی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }


                if (dgMorakhasi["clmDel3", dgMorakhasi.CurrentRow.Index].Selected)
                {
                    DialogResult q = FarsiMessageBox.MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // The usage check and the delete run only for the dialog result tested here.
                    // Any other answer leaves the record untouched.
                    if (q == DialogResult.No)
                    {
                        // The "when_change_type" action of Proc_tbl_Morakhasi returns rows when
                        // this leave type is referenced for the current fiscal year. The first row
                        // supplies the fiscal year title, month and party name for the refusal
                        // message.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Morakhasi", "when_change_type", long.Parse(dgMorakhasi["ID_tbl_Morakhasi", dgMorakhasi.CurrentRow.Index].Value.ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmSabt_Karkard");
                        if (dtSearch.Rows.Count > 0)
                        {
                            string msg = dgMorakhasi["Nam_Morakhasi", dgMorakhasi.CurrentRow.Index].Value.ToString().Trim() + Environment.NewLine;
                            msg += " در سال مالی : " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                            msg += " در ماه : " + dtSearch.Rows[0]["Mh"].ToString() + Environment.NewLine;
                            msg += " برای طرفحساب : " + dtSearch.Rows[0]["Name_TarafHesab"].ToString() + Environment.NewLine;
                            msg += "در قسمت ثبت کارکرد پرسنل" + Environment.NewLine;
                            msg += ".استفاده شده است بنابراین مجاز به حذف نمی باشید" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        Morakhasi_Class._ID_tbl_Morakhasi = int.Parse(dgMorakhasi["ID_tbl_Morakhasi", dgMorakhasi.CurrentRow.Index].Value.ToString());
                        Morakhasi_Class.Delete();

                        // Removing the row from the grid directly keeps the view in step with the
                        // delete without reloading the table.
                        DataGridViewRow row = dgMorakhasi.Rows[dgMorakhasi.CurrentRow.Index];
                        dgMorakhasi.Rows.Remove(row);
                    }
                }
                else
                {
                    // The full record is kept in dtOld_Morakhasi, and ID_tbl_Morakhasi1 becomes
                    // non-zero, which switches the form into edit mode for this leave type.
                    dtOld_Morakhasi = Morakhasi_Class.select("select * from tbl_Morakhasi where ID_tbl_Morakhasi=" + dgMorakhasi["ID_tbl_Morakhasi", dgMorakhasi.CurrentRow.Index].Value.ToString());
                    ID_tbl_Morakhasi1 = int.Parse(dtOld_Morakhasi.Rows[0]["ID_tbl_Morakhasi"].ToString());
                    txtNam_Morakhasi.Text = dtOld_Morakhasi.Rows[0]["Nam_Morakhasi"].ToString();
                    txtCod_Morakhasi.Text = dtOld_Morakhasi.Rows[0]["Cod_Morakhasi"].ToString();
                    // The two radio buttons default to the Bed_Hog option and switch over only
                    // when the stored Morkhs_Ba_Hog value parses as true.
                    rdoMorkhs_Ba_Hog.Checked = false;
                    rdoMorkhs_Bed_Hog.Checked = true;
                    if (Convert.ToBoolean(dtOld_Morakhasi.Rows[0]["Morkhs_Ba_Hog"].ToString()) == true)
                    {
                        rdoMorkhs_Ba_Hog.Checked = true;
                        rdoMorkhs_Bed_Hog.Checked = false;
                    }

                    // Type_Morakhasi is stored as the combo box's item index. A value outside the
                    // item range throws and ends up in the catch message.
                    cmbType_Morkhs.SelectedIndex = int.Parse(dtOld_Morakhasi.Rows[0]["Type_Morakhasi"].ToString());

                    // The grid and search box stay locked until a save or cancel reloads them, so
                    // the loaded record cannot change while it is being edited.
                    dgMorakhasi.Enabled = false;
                    txtSearch_Morakhasi.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Filters the leave grid by a substring match on Nam_Morakhasi. Single quotes are doubled
        /// so the text stays inside the N'...' literal. An empty search box calls Load_dgMorakhasi
        /// to restore the full list.
        /// </summary>
        private void txtSearch_Morakhasi_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSearch_Morakhasi.Text.Trim() != "")
                {
                    dtMorakhasi = Morakhasi_Class.select("select * from tbl_Morakhasi where Nam_Morakhasi like N'%" + txtSearch_Morakhasi.Text.Trim().Replace("'", "''") + "%'");
                }
                else
                    Load_dgMorakhasi();
                dgMorakhasi.DataSource = dtMorakhasi;

            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }


        /// <summary>
        /// Resets the shift tab to new-record mode. It proposes the next code, reloads the grid
        /// newest first, clears the inputs and sets ID_tbl_Nbt1 to 0, which Check_Valid_Values4 and
        /// btnSave_NobatKary_Click read as insert mode.
        /// </summary>
        private void Load_dgNobatKary()
        {
            dtSearch = Nbt_Class.select("select max(Cod_Nbt) as Last_Cod from tbl_Nbt");
            // The next code is the largest Cod_Nbt plus one, for example 107 gives 108. When the
            // table is empty, max returns NULL, which becomes an empty string, so the first code
            // is 100.
            if (dtSearch.Rows.Count <= 0 || dtSearch.Rows[0]["Last_Cod"].ToString() == "") txtCod_Nbt.Text = "100"; else txtCod_Nbt.Text = (long.Parse(dtSearch.Rows[0]["Last_Cod"].ToString()) + 1).ToString(); 

            dtNobatKary = Nbt_Class.select("select * from tbl_Nbt order by ID_tbl_Nbt desc");
            dgNobatKary.DataSource = dtNobatKary;

            ID_tbl_Nbt1 = 0;
            txtNam_Nbt.Text = "";
            txtNam_Nbt.Focus();
            txtDrsd_Nbt.Text = "0";
            chkBime_Nbt.Checked = false;
            chkLst_Bime_Nbt.Checked = false;
            chkMalyat_Nbt.Checked = false;
            chkLst_Malyat_Nbt.Checked = false;
            // Clearing a search box that held text raises txtSearch_NobatKary_TextChanged. With
            // the box now empty, that handler calls this method once more.
            txtSearch_NobatKary.Text = "";
            // Re-enables the grid and search box that dgNobatKary_CellClick disables when it loads
            // a record.
            dgNobatKary.Enabled = true;
            txtSearch_NobatKary.Enabled = true;
        }
        /// <summary>
        /// Validates the shift inputs before a save and returns false after showing a warning. Code
        /// and name must both be non-empty. In edit mode it also checks that the record still
        /// exists and that a changed name is not used by another shift. The duplicate-name check
        /// for new records happens in btnSave_NobatKary_Click instead.
        /// </summary>
        private bool Check_Valid_Values4()
        {
            try
            {
                if (txtCod_Nbt.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کد نوبت کاری وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtCod_Nbt.Focus();
                    return false;
                }
                if (txtNam_Nbt.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام نوبت کاری وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtNam_Nbt.Focus();
                    return false;
                }
                if (ID_tbl_Nbt1 != 0)
                {
                    dtSearch = Nbt_Class.select("select ID_tbl_Nbt from tbl_Nbt where ID_tbl_Nbt=" + dgNobatKary["ID_tbl_Nbt", dgNobatKary.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".نوبت کاری توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }


                    // The name is checked only if it differs from the grid's value, so saving an
                    // unchanged name never counts as a duplicate of itself.
                    if (dgNobatKary["Nam_Nbt", dgNobatKary.CurrentRow.Index].Value.ToString() != txtNam_Nbt.Text.Trim())
                    {
                        dtSearch = Nbt_Class.select("select * from tbl_Nbt where Nam_Nbt=N'" + txtNam_Nbt.Text.Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // More than one row with this name means a duplicate whatever the IDs
                            // are. A single row is a duplicate only when its ID differs from the
                            // record being edited.
                            if (dtSearch.Rows.Count > 1)
                            {
                                dtSearch.Dispose();
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".نام نوبت کاری تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            if (int.Parse(dtSearch.Rows[0]["ID_tbl_Nbt"].ToString()) != int.Parse(dgNobatKary["ID_tbl_Nbt", dgNobatKary.CurrentRow.Index].Value.ToString()))
                            {
                                dtSearch.Dispose();
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".نام نوبت کاری تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }

                }

                return true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        /// <summary>
        /// Saves the shift: an insert when ID_tbl_Nbt1 is 0, otherwise an update of the grid's
        /// current row. Both paths write a log entry and finish with Load_dgNobatKary.
        /// </summary>
        private void btnSave_NobatKary_Click(object sender, EventArgs e)
        {
            try
            {
                if (Check_Valid_Values4() == false)
                    return;
                                
                if (ID_tbl_Nbt1 == 0)
                {
                    dtSearch = Nbt_Class.select("select Cod_Nbt from tbl_Nbt where Nam_Nbt=N'" + txtNam_Nbt.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                       FarsiMessageBox.MsgBox.ShowMessage(0, ".نام نوبت کاری تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        dtSearch.Dispose();
                        return;
                    }

                    // Moves the proposed code up until it is unused, so two users adding at the
                    // same time do not collide. For example, if 108 now exists the loop tries 109,
                    // then 110, and so on until the lookup returns no rows.
                    int f = 1;
                    while (f == 1)
                    {
                        dtSearch = Nbt_Class.select("select Cod_Nbt from tbl_Nbt where Cod_Nbt=N'" + txtCod_Nbt.Text.Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            f = 1;
                           dtSearch = Nbt_Class.select("select max(Cod_Nbt) as Last_Cod from tbl_Nbt");
                           // When rows exist, the current code is increased by one, not
                           // recalculated from max. The reset to 100 applies only when max comes
                           // back empty.
                           if (dtSearch.Rows.Count <= 0 || dtSearch.Rows[0]["Last_Cod"].ToString() == "") txtCod_Nbt.Text = "100"; else txtCod_Nbt.Text = (long.Parse(txtCod_Nbt.Text)+ 1).ToString(); 
                        }
                        else
                            f = 0;
                    }

                    // The wait cursor is reset after the reload, and also in the catch block so
                    // that a failure does not leave it showing.
                    this.Cursor = Cursors.WaitCursor;

                    Nbt_Class._Nam_Nbt = txtNam_Nbt.Text.Trim();
                    Nbt_Class._Cod_Nbt = int.Parse(txtCod_Nbt.Text.Trim());
                    // Removes thousands separators before parsing, so "1,250" is read as 1250.
                    Nbt_Class._Drsd_Nbt = double.Parse(txtDrsd_Nbt.Text.Replace(",", ""));
                    Nbt_Class._chkBime_Nbt = chkBime_Nbt.Checked;
                    Nbt_Class._chkLst_Bime_Nbt = chkLst_Bime_Nbt.Checked;
                    Nbt_Class._chkMalyat_Nbt = chkMalyat_Nbt.Checked;
                    Nbt_Class._chkLst_Malyat_Nbt = chkLst_Malyat_Nbt.Checked;




                    Nbt_Class.Insert();
                    // Takes the largest ID_tbl_Nbt as the row just inserted and passes it to
                    // Proc_tbl_Sabt_Karkard with action "Sbt_Al_Nbt" for the current fiscal year.
                    dtSearch = Nbt_Class.select("select max(ID_tbl_Nbt) as ID_tbl_Nbt from tbl_Nbt");
                    bool exec_Result = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Exec_Procedure("Proc_tbl_Sabt_Karkard", int.Parse(dtSearch.Rows[0]["ID_tbl_Nbt"].ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "Sbt_Al_Nbt");



                    // The log text holds the operation title, the shift name and the percentage,
                    // each on its own line.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*تعریف نوبت کاری*" + Environment.NewLine;
                    log_class._Log_Description += "نام نوبت کاری: " + txtNam_Nbt.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "درصد: " + txtDrsd_Nbt.Text.Trim() + Environment.NewLine;
                    log_class._Form_Name = "فرم تعریف نوبت کاری";
                    log_class.insert();


                    Load_dgNobatKary();
                    this.Cursor = Cursors.Default;
                }
                else if (ID_tbl_Nbt1 != 0)
                {
                    // The ID comes from the grid's current row. The grid was locked when the
                    // record was loaded, so this is the same row that Check_Valid_Values4 just
                    // checked.
                    Nbt_Class._ID_tbl_Nbt = int.Parse(dgNobatKary["ID_tbl_Nbt", dgNobatKary.CurrentRow.Index].Value.ToString());
                    Nbt_Class._Nam_Nbt = txtNam_Nbt.Text.Trim();
                    Nbt_Class._Cod_Nbt = int.Parse(txtCod_Nbt.Text.Trim());
                    Nbt_Class._Drsd_Nbt = double.Parse(txtDrsd_Nbt.Text.Replace(",", ""));
                    Nbt_Class._chkBime_Nbt = chkBime_Nbt.Checked;
                    Nbt_Class._chkLst_Bime_Nbt = chkLst_Bime_Nbt.Checked;
                    Nbt_Class._chkMalyat_Nbt = chkMalyat_Nbt.Checked;
                    Nbt_Class._chkLst_Malyat_Nbt = chkLst_Malyat_Nbt.Checked;


                    Nbt_Class.Update();

                    log_class._Log_Description = "";
                    log_class._Log_Description += "*ویرایش اطلاعات نوبت کاری*" + Environment.NewLine;
                    log_class._Log_Description += "نام نوبت کاری: " + txtNam_Nbt.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "درصد: " + txtDrsd_Nbt.Text.Trim() + Environment.NewLine;
                    log_class._Form_Name = "فرم تعریف نوبت کاری";
                    log_class.insert();
                    Load_dgNobatKary();

                }



            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Abandons any edit and returns the tab to new-record mode.
        /// </summary>
        private void btnCancel_NobatKary_Click(object sender, EventArgs e)
        {
            Load_dgNobatKary();
        }

        /// <summary>
        /// Replaces the value in column 0 with a one-based row number: row index 0 shows 1 and row
        /// index 4 shows 5.
        /// </summary>
        private void dgNobatKary_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
                e.Value = e.RowIndex + 1;
        }
        /// <summary>
        /// Works like the leave grid handler. The delete column clmDel5 deletes the shift after a
        /// confirmation and a usage check, and any other cell loads the shift into the edit
        /// controls and sets ID_tbl_Nbt1.
        /// </summary>
        private void dgNobatKary_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgNobatKary.Rows.Count <= 0)
                    return;

                if (e.RowIndex < 0)
                    return;

                dtSearch = Nbt_Class.select("select ID_tbl_Nbt from tbl_Nbt where ID_tbl_Nbt=" + dgNobatKary["ID_tbl_Nbt", dgNobatKary.CurrentRow.Index].Value.ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نوبت کاری توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }


                if (dgNobatKary["clmDel5", dgNobatKary.CurrentRow.Index].Selected)
                {
                    DialogResult q = FarsiMessageBox.MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (q == DialogResult.No)
                    {
                        // The "Cal_Exst_Nbt" action returns rows when work registration in the
                        // current fiscal year uses this shift. Any such row blocks the delete.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sabt_Karkard", "Cal_Exst_Nbt", long.Parse(dgNobatKary["ID_tbl_Nbt", dgNobatKary.CurrentRow.Index].Value.ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmVam_Bime_Hokm");
                        if (dtSearch.Rows.Count > 0)
                        {
                            string msg = dgNobatKary["Nam_Nbt", dgNobatKary.CurrentRow.Index].Value.ToString().Trim() + Environment.NewLine;
                            msg += " در سال مالی : " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                            msg += " در ماه : " + dtSearch.Rows[0]["Mh"].ToString() + Environment.NewLine;
                            msg += " برای طرفحساب : " + dtSearch.Rows[0]["Name_TarafHesab"].ToString() + Environment.NewLine;
                            msg += "در قسمت ثبت کارکرد پرسنل" + Environment.NewLine;
                            msg += ".استفاده شده است بنابراین مجاز به حذف نمی باشید" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, msg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // The shift row is deleted first, then the NobatKar_Sabt_Karkard rows that
                        // refer to the same ID_tbl_Nbt.
                        Nbt_Class._ID_tbl_Nbt = int.Parse(dgNobatKary["ID_tbl_Nbt", dgNobatKary.CurrentRow.Index].Value.ToString());
                        Nbt_Class.Delete();

                        NobatKar_Sabt_Karkard_Class._ID_tbl_Nbt = int.Parse(dgNobatKary["ID_tbl_Nbt", dgNobatKary.CurrentRow.Index].Value.ToString());
                        NobatKar_Sabt_Karkard_Class.Delete_BY_ID_tbl_Nbt();

                        DataGridViewRow row = dgNobatKary.Rows[dgNobatKary.CurrentRow.Index];
                        dgNobatKary.Rows.Remove(row);
                    }
                }
                else
                {
                    dtSearch = Nbt_Class.select("select * from tbl_Nbt where ID_tbl_Nbt=" + dgNobatKary["ID_tbl_Nbt", dgNobatKary.CurrentRow.Index].Value.ToString());
                    ID_tbl_Nbt1 = int.Parse(dtSearch.Rows[0]["ID_tbl_Nbt"].ToString());
                    txtNam_Nbt.Text = dtSearch.Rows[0]["Nam_Nbt"].ToString();
                    txtCod_Nbt.Text = dtSearch.Rows[0]["Cod_Nbt"].ToString();
                    txtDrsd_Nbt.Text = dtSearch.Rows[0]["Drsd_Nbt"].ToString();
                    // The flag columns are read as text and parsed with Convert.ToBoolean, which
                    // accepts only "True" or "False" in any letter case. Any other text throws and
                    // ends up in the catch message.
                    chkBime_Nbt.Checked = Convert.ToBoolean(dtSearch.Rows[0]["chkBime_Nbt"].ToString());
                    chkLst_Bime_Nbt.Checked = Convert.ToBoolean(dtSearch.Rows[0]["chkLst_Bime_Nbt"].ToString());
                    chkMalyat_Nbt.Checked = Convert.ToBoolean(dtSearch.Rows[0]["chkMalyat_Nbt"].ToString());
                    chkLst_Malyat_Nbt.Checked = Convert.ToBoolean(dtSearch.Rows[0]["chkLst_Malyat_Nbt"].ToString());

                    dgNobatKary.Enabled = false;
                    txtSearch_NobatKary.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Filters the shift grid by a substring match on Nam_Nbt, with quotes doubled for the
        /// literal. An empty box reloads through Load_dgNobatKary, which already binds dtNobatKary
        /// before the assignment below.
        /// </summary>
        private void txtSearch_NobatKary_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSearch_NobatKary.Text.Trim() != "")
                {
                    dtNobatKary = Nbt_Class.select("select * from tbl_Nbt where Nam_Nbt like N'%" + txtSearch_NobatKary.Text.Trim().Replace("'", "''") + "%'");
                }
                else
                    Load_dgNobatKary();
                dgNobatKary.DataSource = dtNobatKary;

            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Keyboard shortcuts, chosen by the active tab index 0 to 3. Escape closes the form,
        /// Ctrl+S saves when that tab's save button is enabled, and Ctrl+N calls its cancel
        /// handler. Control.ModifierKeys must be exactly Control, so Ctrl+Shift+S does nothing. The
        /// handlers are called with null arguments, so they must not use sender or e.
        /// </summary>
        private void frmVam_Bime_Hokm_KeyDown(object sender, KeyEventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                if (e.KeyCode == Keys.Escape)
                { this.Close(); }
                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave_Vam.Enabled == true)
                {
                    btnSave_Vam_Click(null, null);
                }
                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                {
                    btnCancel_Vam_Click(null, null);
                }
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                if (e.KeyCode == Keys.Escape)
                { this.Close(); }
                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave_Bime.Enabled == true)
                {
                    btnSave_Bime_Click(null, null);
                }
                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                {
                    btnCancel_Bime_Click(null, null);
                }
            }
            else if (tabControl1.SelectedIndex == 2)
            {
                if (e.KeyCode == Keys.Escape)
                { this.Close(); }
                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave_Morakhasi.Enabled == true)
                {
                    btnSave_Morakhasi_Click(null, null);
                }
                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                {
                    btnCancel_Morakhasi_Click(null, null);
                }
            }
            else if (tabControl1.SelectedIndex == 3)
            {
                if (e.KeyCode == Keys.Escape)
                { this.Close(); }
                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave_NobatKary.Enabled == true)
                {
                    btnSave_NobatKary_Click(null, null);
                }
                else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                {
                    btnCancel_NobatKary_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container when called from Dispose(), then lets Form
        /// release everything else.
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
