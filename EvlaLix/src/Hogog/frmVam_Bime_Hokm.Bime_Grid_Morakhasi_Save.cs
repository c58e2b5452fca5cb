/*
 * Manages two kinds of records on the frmVam_Bime_Hokm form: tbl_Bime rows shown in dgBime, and
 * tbl_Morakhasi rows shown in dgMorakhasi. Clicking a dgBime row either deletes it or loads it
 * into the edit controls. The Morakhasi half follows a fixed cycle: Load_dgMorakhasi resets the
 * form into insert mode, a grid selection (handled elsewhere in the class) moves it into edit
 * mode, and btnSave_Morakhasi_Click validates, then inserts or updates, logs and reloads. The
 * handlers share state through the form fields dtSearch, dtBime, dtMorakhasi, ID_tbl_Bime1 and
 * ID_tbl_Morakhasi1. ID_tbl_Morakhasi1 being 0 or not 0 is what separates insert from update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public partial class frmVam_Bime_Hokm : Form
    {
        #region Bime Methods
        /// <summary>
        /// Handles a click on a dgBime cell. A click in the clmDel2 column runs the delete path,
        /// and a click on any other cell loads that row into the edit controls. Every failure, such
        /// as a parse error or an empty result row, ends in the catch block and is shown as a
        /// message box.
        /// </summary>
        void dgBime_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The RowIndex check skips clicks on the header row (-1), and the Count check
                // skips an empty grid. Either case would otherwise fail when dgBime.CurrentRow is
                // read.
                if (dgBime.Rows.Count > 0 && e.RowIndex >= 0)
                {
                    // Checks again that the key still exists in tbl_Bime before deleting or
                    // loading. The grid can be stale if the table changed after it was bound.
                    dtSearch = Bime_Class.select("select ID_tbl_Bime from tbl_Bime where ID_tbl_Bime=" + dgBime["ID_tbl_Bime", dgBime.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".بیمه توسط فرم دیگری حذف شده است", "خطا", "تایید",
                                                           "بله", "انصراف", MessageBoxButtons.OK,
                                                           MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                                                           MessageBoxOptions.RightAlign);

                        return;
                    }
                    // Deletion is chosen by whether the clmDel2 cell of the current row is
                    // selected. Any other selected cell falls through to the load branch.
                    if (dgBime["clmDel2", dgBime.CurrentRow.Index].Selected)
                    {
                        DialogResult R = FarsiMessageBox.MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // Only a DialogResult.No return goes on to the delete path. Any other
                        // answer leaves the row untouched.
                        if (R == DialogResult.No)
                        {
                            // Looks for tbl_Sdr_Hkm rows that still reference this Bime, joined to
                            // tbl_TarafHesab for a readable name. Any match blocks the delete.
                            dtSearch = Bime_Class.select(@"select N_Sdr_Hkm,Name_TarafHesab from tbl_Sdr_Hkm
                                                       inner join tbl_TarafHesab on tbl_Sdr_Hkm.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                       where ID_tbl_Bime=" + dgBime["ID_tbl_Bime", dgBime.CurrentRow.Index].Value.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Only the first referencing row is reported, even when several
                                // exist.
                                string MText = " بیمه انتخاب شده " + Environment.NewLine;
                                MText += " در شماره حکم " + dtSearch.Rows[0]["N_Sdr_Hkm"].ToString() + Environment.NewLine;
                                MText += " برای طرفحساب " + dtSearch.Rows[0]["Name_TarafHesab"].ToString() + Environment.NewLine;
                                MText += " استفاده شده است. امکان حذف وجود ندارد " + Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, MText, "!خطا", "تایید", "بله", "انصراف",
                                                                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                                   MessageBoxDefaultButton.Button1,
                                                                   MessageBoxOptions.RightAlign);
                                return;
                            }

                            // Bime_Class takes its key through a field, so _ID_tbl_Bime has to be
                            // set before Delete is called. Morakhasi_Class below uses the same
                            // set-fields-then-call pattern.
                            Bime_Class._ID_tbl_Bime = int.Parse(dgBime["ID_tbl_Bime", dgBime.CurrentRow.Index].Value.ToString());
                            Bime_Class.Delete();

                            //حذف سطر جاری از جدول 
                            DataGridViewRow DeletedRow = dgBime.Rows[dgBime.CurrentRow.Index];
                            // The grid row is removed locally instead of reloading the grid, so
                            // the other rows and the search filter stay as they were.
                            dgBime.Rows.Remove(DeletedRow);
                        }
                    }
                    else
                    {
                        // Fetches the full record through Proc_tbl_Bime with the "Load" action and
                        // the current fiscal-year ID. Rows[0] is then read directly, so an empty
                        // result raises an exception that the catch block reports.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Bime", "Load",
                                                                                          long.Parse(
                                                                                              dgBime["ID_tbl_Bime",
                                                                                                     dgBime.CurrentRow.
                                                                                                         Index].Value.
                                                                                                  ToString()),
                                                                                          ClassLayer.GlobalVars.
                                                                                              Global_ID_tbl_SalMaly, "",
                                                                                          "frm_Hesab_Sarfasl_Vahed_Sazemany");
                        // ID_tbl_Bime1 records which tbl_Bime row the edit controls now belong to.
                        ID_tbl_Bime1 = int.Parse(dtSearch.Rows[0]["ID_tbl_Bime"].ToString());
                        txtNam_Bime.Text = dtSearch.Rows[0]["Nam_Bime"].ToString();
                        txtCod_Bime.Text = dtSearch.Rows[0]["Cod_Bime"].ToString();

                        // Row 0 of each small grid gets six columns for one account: Moen code and
                        // name, Tafsl code and name, and Hesab name and ID. dg6, dg2, dg3, dg4 and
                        // dg5 below repeat this pattern, each reading its own suffixed set of
                        // result columns.
                        dg1["Cd_Moen_Saz_Bime", 0].Value = dtSearch.Rows[0]["Cd_Moen_Saz_Bime"].ToString();
                        dg1["Nam_Moen_Saz_Bime", 0].Value = dtSearch.Rows[0]["Nam_Moen_Saz_Bime"].ToString();
                        dg1["Cd_Tafsl_Saz_Bime", 0].Value = dtSearch.Rows[0]["Cd_Tafsl_Saz_Bime"].ToString();
                        dg1["Nam_Tafsl_Saz_Bime", 0].Value = dtSearch.Rows[0]["Nam_Tafsl_Saz_Bime"].ToString();
                        dg1["Name_tbl_Hesab_Saz_Bime", 0].Value = dtSearch.Rows[0]["Name_tbl_Hesab_Saz_Bime"].ToString();
                        dg1["ID_tbl_Hesab_Saz_Bime", 0].Value = dtSearch.Rows[0]["ID_tbl_Hesab_Saz_Bime"].ToString();

                        dg6["Cd_Moen_Saz_Bime_Karkon", 0].Value = dtSearch.Rows[0]["Cd_Moen_Saz_Bime_Karkon"].ToString();
                        dg6["Nam_Moen_Saz_Bime_Karkon", 0].Value = dtSearch.Rows[0]["Nam_Moen_Saz_Bime_Karkon"].ToString();
                        dg6["Cd_Tafsl_Saz_Bime_Karkon", 0].Value =
                            dtSearch.Rows[0]["Cd_Tafsl_Saz_Bime_Karkon"].ToString();
                        dg6["Nam_Tafsl_Saz_Bime_Karkon", 0].Value =
                            dtSearch.Rows[0]["Nam_Tafsl_Saz_Bime_Karkon"].ToString();
                        dg6["Name_tbl_Hesab_Saz_Bime_Karkon", 0].Value =
                            dtSearch.Rows[0]["Name_tbl_Hesab_Saz_Bime_Karkon"].ToString();
                        dg6["ID_tbl_Hesab_Saz_Bime_Karkon", 0].Value =
                            dtSearch.Rows[0]["ID_tbl_Hesab_Saz_Bime_Karkon"].ToString();

                        dg2["Cd_Moen_Bim_Bime", 0].Value = dtSearch.Rows[0]["Cd_Moen_Bim_Bime"].ToString();
                        dg2["Nam_Moen_Bim_Bime", 0].Value = dtSearch.Rows[0]["Nam_Moen_Bim_Bime"].ToString();
                        dg2["Cd_Tafsl_Bim_Bime", 0].Value = dtSearch.Rows[0]["Cd_Tafsl_Bim_Bime"].ToString();
                        dg2["Nam_Tafsl_Bim_Bime", 0].Value = dtSearch.Rows[0]["Nam_Tafsl_Bim_Bime"].ToString();
                        dg2["Name_tbl_Hesab_Bim_Bime", 0].Value = dtSearch.Rows[0]["Name_tbl_Hesab_Bim_Bime"].ToString();
                        dg2["ID_tbl_Hesab_Bim_Bime", 0].Value = dtSearch.Rows[0]["ID_tbl_Hesab_Bim_Bime"].ToString();

                        dg3["Cd_Moen_Mal_Bime", 0].Value = dtSearch.Rows[0]["Cd_Moen_Mal_Bime"].ToString();
                        dg3["Nam_Moen_Mal_Bime", 0].Value = dtSearch.Rows[0]["Nam_Moen_Mal_Bime"].ToString();
                        dg3["Cd_Tafsl_Mal_Bime", 0].Value = dtSearch.Rows[0]["Cd_Tafsl_Mal_Bime"].ToString();
                        dg3["Nam_Tafsl_Mal_Bime", 0].Value = dtSearch.Rows[0]["Nam_Tafsl_Mal_Bime"].ToString();
                        dg3["Name_tbl_Hesab_Mal_Bime", 0].Value = dtSearch.Rows[0]["Name_tbl_Hesab_Mal_Bime"].ToString();
                        dg3["ID_tbl_Hesab_Mal_Bime", 0].Value = dtSearch.Rows[0]["ID_tbl_Hesab_Mal_Bime"].ToString();

                        dg4["Cd_Moen_Dar_Bime", 0].Value = dtSearch.Rows[0]["Cd_Moen_Dar_Bime"].ToString();
                        dg4["Nam_Moen_Dar_Bime", 0].Value = dtSearch.Rows[0]["Nam_Moen_Dar_Bime"].ToString();
                        dg4["Cd_Tafsl_Dar_Bime", 0].Value = dtSearch.Rows[0]["Cd_Tafsl_Dar_Bime"].ToString();
                        dg4["Nam_Tafsl_Dar_Bime", 0].Value = dtSearch.Rows[0]["Nam_Tafsl_Dar_Bime"].ToString();
                        dg4["Name_tbl_Hesab_Dar_Bime", 0].Value = dtSearch.Rows[0]["Name_tbl_Hesab_Dar_Bime"].ToString();
                        dg4["ID_tbl_Hesab_Dar_Bime", 0].Value = dtSearch.Rows[0]["ID_tbl_Hesab_Dar_Bime"].ToString();

                        dg5["Cd_Moen_Mash_Bime", 0].Value = dtSearch.Rows[0]["Cd_Moen_Mash_Bime"].ToString();
                        dg5["Nam_Moen_Mash_Bime", 0].Value = dtSearch.Rows[0]["Nam_Moen_Mash_Bime"].ToString();
                        dg5["Cd_Tafsl_Mash_Bime", 0].Value = dtSearch.Rows[0]["Cd_Tafsl_Mash_Bime"].ToString();
                        dg5["Nam_Tafsl_Mash_Bime", 0].Value = dtSearch.Rows[0]["Nam_Tafsl_Mash_Bime"].ToString();
                        dg5["Name_tbl_Hesab_Mash_Bime", 0].Value = dtSearch.Rows[0]["Name_tbl_Hesab_Mash_Bime"].ToString();
                        dg5["ID_tbl_Hesab_Mash_Bime", 0].Value = dtSearch.Rows[0]["ID_tbl_Hesab_Mash_Bime"].ToString();

                        // The percentage, ceiling and count fields are copied as text. A DBNull
                        // value becomes an empty string through ToString, so the boxes end up
                        // blank rather than showing 0.
                        txtDrsd_Karfrma.Text = dtSearch.Rows[0]["Drsd_Karfrma"].ToString();
                        txtDrsd_Sahm_Bimeshode.Text = dtSearch.Rows[0]["Drsd_Sahm_Bimeshode"].ToString();
                        txtDrsd_Bime_Bikary.Text = dtSearch.Rows[0]["Drsd_Bime_Bikary"].ToString();
                        txtDrsd_Bime_Darman.Text = dtSearch.Rows[0]["Drsd_Bime_Darman"].ToString();
                        txtDrsd_Mashagel.Text = dtSearch.Rows[0]["Drsd_Mashagel"].ToString();
                        txtSagf_Bime.Text = dtSearch.Rows[0]["Sagf_Bime"].ToString();
                        txtNum_Bime_Shodegan.Text = dtSearch.Rows[0]["Num_Bime_Shodegan"].ToString();

                        // Locks the grid and the search box while a record is loaded for editing.
                        // This keeps ID_tbl_Bime1 and the filled controls from being separated by
                        // a new selection or a rebind.
                        dgBime.Enabled = false;
                        txtSearch_Bime.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                                                   "بله", "انصراف", MessageBoxButtons.OK,
                                                   MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                                                   MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Filters dgBime while the search text changes. Non-empty text does a substring LIKE match
        /// on Nam_Bime, with single quotes doubled so the SQL literal stays intact. Empty text
        /// falls back to Load_dgBime.
        /// </summary>
        private void txtSearch_Bime_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSearch_Bime.Text.Trim() != "")
                    dtBime = Bime_Class.select("select * from tbl_Bime where Nam_Bime like N'%" + txtSearch_Bime.Text.Trim().Replace("'", "''") + "%'");
                else
                    Load_dgBime();
                // Binds dtBime after either branch, so the grid shows whatever dtBime holds once
                // the branch has run.
                dgBime.DataSource = dtBime;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید",
                                                   "بله", "انصراف", MessageBoxButtons.OK,
                                                   MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                                                   MessageBoxOptions.RightAlign);
            }
        }

        #endregion

        #region Morakhasi Methods
        /// <summary>
        /// Resets the Morakhasi section to insert mode. It proposes the next code, rebinds the
        /// list, clears the inputs and re-enables selection.
        /// </summary>
        void Load_dgMorakhasi()
        {
            // The next code is max(Cod_Morakhasi) + 1. For example, a maximum of 112 gives 113. An
            // empty table returns one row whose Last_Cod is NULL, which ToString turns into "", so
            // the code starts at "100".
            dtSearch = Bime_Class.select("select max(Cod_Morakhasi) as Last_Cod from tbl_Morakhasi");
            if (dtSearch.Rows.Count <= 0 || dtSearch.Rows[0]["Last_Cod"].ToString() == "")
                txtCod_Morakhasi.Text = "100";
            else
                txtCod_Morakhasi.Text = (long.Parse(dtSearch.Rows[0]["Last_Cod"].ToString()) + 1).ToString();

            // Fetches the grid contents through Proc_tbl_Morakhasi with the "list" action. The ID
            // argument is 0 because no single record is being asked for.
            dtMorakhasi = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Morakhasi", "list", 0,
                                                                                 ClassLayer.GlobalVars.
                                                                                     Global_ID_tbl_SalMaly, "",
                                                                                 "frmSabt_Karkard");
            dgMorakhasi.DataSource = dtMorakhasi;

            // A value of 0 is the insert-mode marker. btnSave_Morakhasi_Click and
            // Check_Valid_Values3 both branch on it.
            ID_tbl_Morakhasi1 = 0;
            txtNam_Morakhasi.Text = "";
            txtNam_Morakhasi.Focus();
            txtSearch_Morakhasi.Text = "";
            // New records default to rdoMorkhs_Ba_Hog and the first type. The SelectedIndex stored
            // here is later saved directly as _Type_Morakhasi.
            rdoMorkhs_Ba_Hog.Checked = true;
            rdoMorkhs_Bed_Hog.Checked = false;
            cmbType_Morkhs.SelectedIndex = 0;

            // Undoes the lock placed on dgMorakhasi and the search box while a record was being
            // edited.
            dgMorakhasi.Enabled = true;
            txtSearch_Morakhasi.Enabled = true;
        }

        /// <summary>
        /// Validates the Morakhasi inputs before saving. It returns false after showing a message,
        /// and puts focus on the offending box where there is one. The code and name are always
        /// checked. Existence, name uniqueness against other records and type-change rules are
        /// checked only in edit mode (ID_tbl_Morakhasi1 != 0).
        /// </summary>
        bool Check_Valid_Values3()
        {
            try
            {
                if (txtCod_Morakhasi.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کد مرخصی وارد نشده است", "هشدار", "تایید",
                                                       "بله", "انصراف", MessageBoxButtons.OK,
                                                       MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                                                       MessageBoxOptions.RightAlign);
                    txtCod_Morakhasi.Focus();
                    return false;
                }
                if (txtNam_Morakhasi.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام مرخصی وارد نشده است", "هشدار", "تایید",
                                                       "بله", "انصراف", MessageBoxButtons.OK,
                                                       MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                                                       MessageBoxOptions.RightAlign);
                    txtNam_Morakhasi.Focus();
                    return false;
                }
                // Insert mode skips the rest. Its duplicate-name check is done in
                // btnSave_Morakhasi_Click instead.
                if (ID_tbl_Morakhasi1 != 0)
                {
                    // The record is looked up by the grid's current row ID, not by
                    // ID_tbl_Morakhasi1. The current row must therefore still be the record being
                    // edited.
                    dtSearch =
                        Morakhasi_Class.select("select ID_tbl_Morakhasi from tbl_Morakhasi where ID_tbl_Morakhasi=" +
                                               dgMorakhasi["ID_tbl_Morakhasi", dgMorakhasi.CurrentRow.Index].Value.
                                                   ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".مرخصی توسط فرم دیگری حذف شده است", "خطا", "تایید",
                                                           "بله", "انصراف", MessageBoxButtons.OK,
                                                           MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                                                           MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // Uniqueness is checked only when the trimmed name differs from the grid
                    // value. Saving an unchanged name never runs the query.
                    if (dgMorakhasi["Nam_Morakhasi", dgMorakhasi.CurrentRow.Index].Value.ToString() != txtNam_Morakhasi.Text.Trim())
                    {
                        dtSearch = Morakhasi_Class.select("select * from tbl_Morakhasi where Nam_Morakhasi=N'" +
                                                          txtNam_Morakhasi.Text.Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // More than one match is always a duplicate. With exactly one match,
                            // the next check allows it only when it is the same record. For
                            // example, a match with ID 7 while editing ID 7 passes, but a match
                            // with ID 9 fails.
                            if (dtSearch.Rows.Count > 1)
                            {
                                dtSearch.Dispose();
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".نام مرخصی تکراری می باشد", "هشدار", "تایید",
                                                                   "بله", "انصراف", MessageBoxButtons.OK,
                                                                   MessageBoxIcon.Exclamation,
                                                                   MessageBoxDefaultButton.Button1,
                                                                   MessageBoxOptions.RightAlign);
                                return false;
                            }
                            if (
                                !(int.Parse(dtSearch.Rows[0]["ID_tbl_Morakhasi"].ToString()) ==
                                  int.Parse(
                                      dgMorakhasi["ID_tbl_Morakhasi", dgMorakhasi.CurrentRow.Index].Value.ToString())))
                            {
                                dtSearch.Dispose();
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".نام مرخصی تکراری می باشد", "هشدار", "تایید",
                                                                   "بله", "انصراف", MessageBoxButtons.OK,
                                                                   MessageBoxIcon.Exclamation,
                                                                   MessageBoxDefaultButton.Button1,
                                                                   MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }

                    // The "when_change_type" action returns rows when this Morakhasi is already in
                    // use. One or more rows means the type and the pay flag are frozen.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Morakhasi",
                                                                                      "when_change_type",
                                                                                      ID_tbl_Morakhasi1,
                                                                                      ClassLayer.GlobalVars.
                                                                                          Global_ID_tbl_SalMaly, "",
                                                                                      "frmSabt_Karkard");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Compares the saved Type_Morakhasi in the first row of dtOld_Morakhasi
                        // with the combo's SelectedIndex. The index is treated as the stored type
                        // value itself.
                        if (int.Parse(dtOld_Morakhasi.Rows[0]["Type_Morakhasi"].ToString()) != cmbType_Morkhs.SelectedIndex)
                        {
                            // The message names the record and the first usage found: its fiscal
                            // year, month and counterparty.
                            string MsgBody = dgMorakhasi["Nam_Morakhasi", dgMorakhasi.CurrentRow.Index].Value.ToString().Trim() + Environment.NewLine;
                            MsgBody += " در سال مالی : " + dtSearch.Rows[0]["Title_SalMaly"] + Environment.NewLine;
                            MsgBody += " در ماه : " + dtSearch.Rows[0]["Mh"] + Environment.NewLine;
                            MsgBody += " برای طرفحساب : " + dtSearch.Rows[0]["Name_TarafHesab"] + Environment.NewLine;
                            MsgBody += "در قسمت ثبت کارکرد پرسنل" + Environment.NewLine;
                            MsgBody += ".استفاده شده است بنابراین مجاز به تغییر 'نوع مرخصی' نمی باشید" + Environment.NewLine;

                            FarsiMessageBox.MsgBox.ShowMessage(0, MsgBody, "!خطا", "تایید",
                                                                   "بله", "انصراف", MessageBoxButtons.OK,
                                                                   MessageBoxIcon.Exclamation,
                                                                   MessageBoxDefaultButton.Button1,
                                                                   MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else if (Convert.ToBoolean(dtOld_Morakhasi.Rows[0]["Morkhs_Ba_Hog"].ToString()) != rdoMorkhs_Ba_Hog.Checked)
                        {
                            string MsgBody = dgMorakhasi["Nam_Morakhasi", dgMorakhasi.CurrentRow.Index].Value.ToString().Trim() + Environment.NewLine;
                            MsgBody += " در سال مالی : " + dtSearch.Rows[0]["Title_SalMaly"] + Environment.NewLine;
                            MsgBody += " در ماه : " + dtSearch.Rows[0]["Mh"] + Environment.NewLine;
                            MsgBody += " برای طرفحساب : " + dtSearch.Rows[0]["Name_TarafHesab"] + Environment.NewLine;
                            MsgBody += "در قسمت ثبت کارکرد پرسنل" + Environment.NewLine;
                            MsgBody += ".استفاده شده است بنابراین مجاز به تغییر 'نوع حقوق مرخصی' نمی باشید" +
                                       Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, MsgBody, "!خطا", "تایید",
                                                               "بله", "انصراف", MessageBoxButtons.OK,
                                                               MessageBoxIcon.Exclamation,
                                                               MessageBoxDefaultButton.Button1,
                                                               MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                // Reached in insert mode once the code and name are present, or in edit mode once
                // every check has passed.
                return true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                                                   "بله", "انصراف", MessageBoxButtons.OK,
                                                   MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                                                   MessageBoxOptions.RightAlign);
                // An exception, for example a non-numeric ID in int.Parse, counts as invalid
                // input, so no save happens.
                return false;
            }
        }
        /// <summary>
        /// Saves the Morakhasi form. It inserts when ID_tbl_Morakhasi1 is 0 and updates otherwise,
        /// writes a log entry, and then reloads, which returns the form to insert mode.
        /// </summary>
        private void btnSave_Morakhasi_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation must come first, because the update branch assumes the edit-mode
                // checks have already passed.
                if (!Check_Valid_Values3())
                    return;

                if (ID_tbl_Morakhasi1 == 0)
                {
                    // Checks for a duplicate name on insert only. Any existing row with this exact
                    // name blocks the save.
                    dtSearch =
                        Morakhasi_Class.select("select Cod_Morakhasi from tbl_Morakhasi where Nam_Morakhasi=N'" +
                                               txtNam_Morakhasi.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".نام مرخصی تکراری می باشد", "هشدار", "تایید",
                                                           "بله", "انصراف", MessageBoxButtons.OK,
                                                           MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                                                           MessageBoxOptions.RightAlign);
                        dtSearch.Dispose();
                        return;
                    }
                    // Moves the proposed code forward until it no longer exists in tbl_Morakhasi.
                    // For example, if "105" is taken it becomes "106" and is checked again. This
                    // covers codes added after Load_dgMorakhasi proposed one.
                    int T = 1;
                    while (T == 1)
                    {
                        dtSearch =
                           Morakhasi_Class.select("select Cod_Morakhasi from tbl_Morakhasi where Cod_Morakhasi=N'" +
                                                  txtCod_Morakhasi.Text.Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            T = 1;
                            // The max query only decides whether the table is empty. When it is
                            // not, the next candidate is the current text plus one, not the
                            // maximum plus one. A non-numeric code makes long.Parse throw, and the
                            // outer catch reports it.
                            dtSearch = Bime_Class.select("select max(Cod_Morakhasi) as Last_Cod from tbl_Morakhasi");
                            if (dtSearch.Rows.Count <= 0 || dtSearch.Rows[0]["Last_Cod"].ToString() == "")
                                txtCod_Morakhasi.Text = "100";
                            else
                                txtCod_Morakhasi.Text = (long.Parse(txtCod_Morakhasi.Text) + 1).ToString();
                        }
                        else
                            T = 0;
                    }

                    // Morakhasi_Class takes its values through fields that must all be set before
                    // Insert is called.
                    Morakhasi_Class._Nam_Morakhasi = txtNam_Morakhasi.Text.Trim();
                    Morakhasi_Class._Cod_Morakhasi = txtCod_Morakhasi.Text.Trim();
                    // Setting true and then clearing it leaves _Morkhs_Ba_Hog equal to
                    // rdoMorkhs_Ba_Hog.Checked.
                    Morakhasi_Class._Morkhs_Ba_Hog = true;
                    if (!rdoMorkhs_Ba_Hog.Checked)
                        Morakhasi_Class._Morkhs_Ba_Hog = false;
                    Morakhasi_Class._Type_Morakhasi = cmbType_Morkhs.SelectedIndex;

                    Morakhasi_Class.Insert();

                    // The description is reset first because log_class is shared and would
                    // otherwise still hold the text of the previous entry.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*تعریف مرخصی*" + Environment.NewLine;
                    log_class._Log_Description += "نام مرخصی : " + txtNam_Morakhasi.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "کد : " + txtCod_Morakhasi.Text.Trim();
                    log_class._Form_Name = "فرم تعریف مرخصی";
                    log_class.insert();

                    // Reloading refreshes the grid, proposes the next free code and clears the
                    // inputs for another insert.
                    Load_dgMorakhasi();
                }
                else if (ID_tbl_Morakhasi1 != 0)
                {

                    // As in validation, the key comes from the grid's current row, so that row
                    // must still be the record that was loaded for editing.
                    Morakhasi_Class._ID_tbl_Morakhasi =
                        int.Parse(dgMorakhasi["ID_tbl_Morakhasi", dgMorakhasi.CurrentRow.Index].Value.ToString());
                    Morakhasi_Class._Nam_Morakhasi = txtNam_Morakhasi.Text.Trim();
                    Morakhasi_Class._Cod_Morakhasi = txtCod_Morakhasi.Text.Trim();
                    Morakhasi_Class._Morkhs_Ba_Hog = true;
                    if (!rdoMorkhs_Ba_Hog.Checked)
                        Morakhasi_Class._Morkhs_Ba_Hog = false;
                    Morakhasi_Class._Type_Morakhasi = cmbType_Morkhs.SelectedIndex;

                    // The code is written on update too, but it is not checked against other
                    // records here.
                    Morakhasi_Class.Update();

                    // The edit log records only the name, while the insert log also records the
                    // code.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*ویرایش اطلاعات مرخصی*" + Environment.NewLine;
                    log_class._Log_Description += "نام مرخصی : " + txtNam_Morakhasi.Text.Trim() + Environment.NewLine;
                    log_class._Form_Name = "فرم تعریف مرخصی";
                    log_class.insert();

                    Load_dgMorakhasi();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                                                   "بله", "انصراف", MessageBoxButtons.OK,
                                                   MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                                                   MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Cancelling is simply a reload. Unsaved edits are discarded, and the section returns to
        /// insert mode with a fresh code.
        /// </summary>
        private void btnCancel_Morakhasi_Click(object sender, EventArgs e)
        {
            Load_dgMorakhasi();
        }

        /// <summary>
        /// Replaces column 0 with a 1-based row number, so row index 0 shows 1. It is computed
        /// while formatting for display, so it stays in order after rows are sorted or filtered.
        /// </summary>
        private void dgMorakhasi_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        { 
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
                e.Value = e.RowIndex + 1;
        }

        
        #endregion
    }
}
