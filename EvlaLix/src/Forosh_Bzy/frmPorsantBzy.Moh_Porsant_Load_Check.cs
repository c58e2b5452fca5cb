/*
 * Lists saved commission periods, loads a chosen one into the form, proposes the next period
 * number and validates a period before it is used. Load_cmbOld_Moh_Porsant fills the period combo
 * while Load_Moh_Porsant_Flag is lowered, so the combo's SelectedIndexChanged handler ignores the
 * events that binding raises. Picking a period fetches its rows through stored procedures, fills
 * the header fields and the per-Bzy grid, sums four amount columns into labels, and switches the
 * buttons to a view-and-delete state. Check_Moh_Porsant_Values runs the date, setting and overlap
 * checks, and adds year-closing and account checks when called with "sabt".
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Forosh_Bzy;
using DevComponents.DotNetBar;
using FarsiMessageBox;
using DorlaRex;
using static ClassLayer.GlobalVars;
using DataLayer;
namespace EvlaLix.Forosh_Bzy
{
    public partial class frmPorsantBzy : Form
    {
        #region Load
        #region Load_cmbOld_Moh_Porsant
        /// <summary>
        /// Rebuilds the combo's source from tbl_Moh_Porsant. The row ID is the value, and a built
        /// text is what the user sees.
        /// </summary>
        private void Load_cmbOld_Moh_Porsant()
        {
            try
            {
                // Assigning DataSource, DisplayMember or ValueMember can raise
                // SelectedIndexChanged, so the flag is lowered first to make that handler return
                // at once.
                Load_Moh_Porsant_Flag = false;
                // CONVERT is needed because Nu is joined to nvarchar text. A row with Nu 7 shows
                // its number, then Dt1 and Dt2 behind their Persian labels. No WHERE clause is
                // used, so periods from every year are listed.
                dt_cmbOld_Moh_Porsant = Porsant_Class.select(@"select N'شماره : ' +CONVERT(nvarchar(20),Nu)+ '       ' + N'از تاریخ : '+Dt1+ '      ' + N'تا تاریخ : '+Dt2 as Number_MohPorsant,
                                                                     ID_tbl_Moh_Porsant
                                                            from tbl_Moh_Porsant");
                cmbOld_Moh_Porsant.DataSource = dt_cmbOld_Moh_Porsant;
                cmbOld_Moh_Porsant.DisplayMember = "Number_MohPorsant";
                cmbOld_Moh_Porsant.ValueMember = "ID_tbl_Moh_Porsant";
                // No row is left selected here, so picking any period, the first included, changes
                // the index. Loading waits for the user to pick a period.
                if (dt_cmbOld_Moh_Porsant.Rows.Count > 0) cmbOld_Moh_Porsant.SelectedIndex = -1;
                // The flag is raised only after the selection is cleared. If an exception is
                // thrown earlier, it stays false and selections are ignored until a later load
                // succeeds.
                Load_Moh_Porsant_Flag = true;
            }
            catch (Exception ex)
            {
                // The error is only shown, not rethrown, so the combo may be left partly bound.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion
        /// <summary>
        /// Runs only when the flag is up and the combo shows text. The selected ID is used to load
        /// that saved period and to lock the form for viewing.
        /// </summary>
        private void cmbOld_Moh_Porsant_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!Load_Moh_Porsant_Flag) return;
                // Skips the state where the combo has no item text, such as right after loading
                // clears the selection.
                if (cmbOld_Moh_Porsant.ValueMember != null && cmbOld_Moh_Porsant.ValueMember != "" && cmbOld_Moh_Porsant.Text.Trim() != "")
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Both procedure calls take the same parsed period ID and
                    // Global_ID_tbl_SalMaly. The second result is kept in
                    // dt_Old_Update_Moh_Porsant for later use.
                    dt_Old_Moh_Porsant = Exec_Proc_Func_Sql_class.Porsant_Bzy("Proc_tbl_Moh_Porsant", "Print_Moh_Porsant", long.Parse(cmbOld_Moh_Porsant.SelectedValue.ToString()), Global_ID_tbl_SalMaly, "", "", "", "", "frmPorsantBzy");
                    dt_Old_Update_Moh_Porsant = Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", long.Parse(cmbOld_Moh_Porsant.SelectedValue.ToString()), Global_ID_tbl_SalMaly, "tbl_Moh_Porsant", "frmPorsantBzy");
                    // Period IDs, text fields, total labels and all three grids are cleared before
                    // refilling, so nothing from a previously shown period remains.
                    Variable_ID_tbl_S1 = 0;
                    ID_tbl_Moh_Porsant1 = 0;
                    NuSetMoh_Porsant_Bazaryab1 = 0;
                    ((Control)txtNu_Moh_Porsant).Text = "";
                    ((Control)txtDc_Moh_Porsant).Text = "";
                    txtDt1_Moh_Porsant.Text = "";
                    txtDt2_Moh_Porsant.Text = "";
                    Lbl_Mbg_Porsant_tbl_FF.Text = "0";
                    Lbl_Mbg_Porsant_tbl_FBB.Text = "0";
                    Lbl_Mbg_Porsant_tbl_FF_KHed.Text = "0";
                    Lbl_Mbg_Porsant_tbl_FFB_KHed.Text = "0";
                    ((DataGridView)dgFactors).DataSource = null;
                    ((DataGridView)dgFactors).Rows.Clear();
                    ((DataGridView)dgAglam_Factors).DataSource = null;
                    ((DataGridView)dgAglam_Factors).Rows.Clear();
                    ((DataGridView)dgBazaryab_Aglm_Moh_Porsant).DataSource = null;
                    ((DataGridView)dgBazaryab_Aglm_Moh_Porsant).Rows.Clear();
                    // Header values come only from row 0, so every row is expected to carry the
                    // same period data. An empty result throws on Rows[0], and the catch then
                    // resets the form.
                    ID_tbl_Moh_Porsant1 = long.Parse(dt_Old_Moh_Porsant.Rows[0]["ID_tbl_Moh_Porsant"].ToString());
                    Variable_ID_tbl_S1 = long.Parse(dt_Old_Moh_Porsant.Rows[0]["ID_tbl_S1"].ToString());
                    // Selects the matching setting entry by its number, parsed as int, in the
                    // setting combo.
                    cmd_SetMoh_Porsant_Bazaryab.SelectedValue = int.Parse(dt_Old_Moh_Porsant.Rows[0]["NuSetMoh_Porsant_Bazaryab"].ToString());
                    ((Control)txtNu_Moh_Porsant).Text = dt_Old_Moh_Porsant.Rows[0]["Nu"].ToString();
                    txtDt1_Moh_Porsant.Text = dt_Old_Moh_Porsant.Rows[0]["Dt1"].ToString();
                    txtDt2_Moh_Porsant.Text = dt_Old_Moh_Porsant.Rows[0]["Dt2"].ToString();
                    ((Control)txtDc_Moh_Porsant).Text = dt_Old_Moh_Porsant.Rows[0]["Dc"].ToString();
                    for (i = 0; i < dt_Old_Moh_Porsant.Rows.Count; ++i)
                    {
                        // Rows.Add fills cells by position, so these six values must stay in the
                        // grid's column order: name, ID, then the four amounts.
                        dgBazaryab_Aglm_Moh_Porsant.Rows.Add(new object[6]
            {
              dt_Old_Moh_Porsant.Rows[i]["Name_Bzy"].ToString(),
              dt_Old_Moh_Porsant.Rows[i]["ID_tbl_Bzy"].ToString(),
              dt_Old_Moh_Porsant.Rows[i]["Mbg_Porsant_tbl_FF"].ToString(),
              dt_Old_Moh_Porsant.Rows[i]["Mbg_Porsant_tbl_FBB"].ToString(),
              dt_Old_Moh_Porsant.Rows[i]["Mbg_Porsant_tbl_FF_KHed"].ToString(),
              dt_Old_Moh_Porsant.Rows[i]["Mbg_Porsant_tbl_FFB_KHed"].ToString()
            });
                    }
                    // Each label gets the sum of one grid column. For example, two rows with
                    // Mbg_Porsant_tbl_FF values 1000 and 2500 put "3500" in
                    // Lbl_Mbg_Porsant_tbl_FF. An empty or non-numeric cell makes double.Parse
                    // throw, and the catch resets the form.
                    if (dgBazaryab_Aglm_Moh_Porsant.Rows.Count > 0)
                    {
                        Lbl_Mbg_Porsant_tbl_FF.Text = (from DataGridViewRow t in dgBazaryab_Aglm_Moh_Porsant.Rows
                                                       select t).Sum((DataGridViewRow t) => double.Parse(t.Cells["Mbg_Porsant_tbl_FF"].Value.ToString())).ToString();
                        Lbl_Mbg_Porsant_tbl_FBB.Text = (from DataGridViewRow t in dgBazaryab_Aglm_Moh_Porsant.Rows
                                                        select t).Sum((DataGridViewRow t) => double.Parse(t.Cells["Mbg_Porsant_tbl_FBB"].Value.ToString())).ToString();
                        Lbl_Mbg_Porsant_tbl_FF_KHed.Text = (from DataGridViewRow t in dgBazaryab_Aglm_Moh_Porsant.Rows
                                                            select t).Sum((DataGridViewRow t) => double.Parse(t.Cells["Mbg_Porsant_tbl_FF_KHed"].Value.ToString())).ToString();
                        Lbl_Mbg_Porsant_tbl_FFB_KHed.Text = (from DataGridViewRow t in dgBazaryab_Aglm_Moh_Porsant.Rows
                                                             select t).Sum((DataGridViewRow t) => double.Parse(t.Cells["Mbg_Porsant_tbl_FFB_KHed"].Value.ToString())).ToString();
                    }
                    // A loaded period is read-only here: choosing another period, changing the
                    // setting, creating and saving are disabled, while delete, document view and
                    // payment are enabled.
                    cmbOld_Moh_Porsant.Enabled = false;
                    cmd_SetMoh_Porsant_Bazaryab.Enabled = false;
                    btnMoh_Porsant.Enabled = false;
                    btnSave_Moh_Porsant.Enabled = false;
                    btnDel_Moh_Porsant.Enabled = true;
                    btnView_Sanad.Enabled = true;
                    btnPardakht.Enabled = true;
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                // On any failure the cursor is restored, btnDel_Porsant is disabled and
                // btnNew_Moh_Porsant_Click is called with null arguments to reset the form before
                // the message is shown.
                this.Cursor = Cursors.Default;
                btnDel_Porsant.Enabled = false;
                btnNew_Moh_Porsant_Click(null, null);
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion
        #region Create
        #region Create_Number_Moh_Porsant
        /// <summary>
        /// Proposes max(Nu)+1 over the whole table, not per year. If the largest Nu is 41, the box
        /// gets "42". With no rows, MAX returns NULL, which reads as "", so the number becomes "1".
        /// The description is then prefilled with that number.
        /// </summary>
        private void Create_Number_Moh_Porsant()
        {
            try
            {
                dtSearch = Porsant_Class.select("select max(Nu) as Nu from tbl_Moh_Porsant");
                if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Nu"].ToString() != "")
                    ((Control)txtNu_Moh_Porsant).Text = (long.Parse(dtSearch.Rows[0]["Nu"].ToString()) + 1L).ToString();
                else
                    ((Control)txtNu_Moh_Porsant).Text = "1";
                ((Control)txtNu_Moh_Porsant).Focus();
                ((Control)txtDc_Moh_Porsant).Text = " محاسبه پورسانت به شماره " + ((Control)txtNu_Moh_Porsant).Text + " برای بازاریاب ";
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion
        #endregion
        #region Check
        /// <summary>
        /// Returns false at the first failed check, after showing a message and focusing the
        /// offending control. Any type_Check other than "sabt" runs only the common checks that
        /// come before the sabt block.
        /// </summary>
        private bool Check_Moh_Porsant_Values(string type_Check)
        {
            try
            {
                // Each date is checked for form first, then against the range of
                // Global_ID_tbl_SalMaly, Dt1 before Dt2.
                if (!tarikh_shamsi.Check_Date(txtDt1_Moh_Porsant.Text))
                {
                    MsgBox.ShowMessage(0, ".تاریخ نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt1_Moh_Porsant.Focus();
                    txtDt1_Moh_Porsant.SelectAll();
                    return false;
                }

                if (!tarikh_shamsi.Check_Date_With_SalMaly(txtDt1_Moh_Porsant.Text))
                {
                    MsgBox.ShowMessage(0, ".تاریخ در محدوده سال مالی نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt1_Moh_Porsant.Focus();
                    txtDt1_Moh_Porsant.SelectAll();
                    return false;
                }

                if (!tarikh_shamsi.Check_Date(txtDt2_Moh_Porsant.Text))
                {
                    MsgBox.ShowMessage(0, ".تاریخ نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt2_Moh_Porsant.Focus();
                    txtDt2_Moh_Porsant.SelectAll();
                    return false;
                }

                if (!tarikh_shamsi.Check_Date_With_SalMaly(txtDt2_Moh_Porsant.Text))
                {
                    MsgBox.ShowMessage(0, ".تاریخ در محدوده سال مالی نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt2_Moh_Porsant.Focus();
                    txtDt2_Moh_Porsant.SelectAll();
                    return false;
                }

                // Dt2 is passed first and Dt1 second. On failure the generic invalid-date message
                // is shown and focus goes to Dt2.
                if (!tarikh_shamsi.Check_Date_IS_Lower_Or_No(txtDt2_Moh_Porsant.Text, txtDt1_Moh_Porsant.Text))
                {
                    MsgBox.ShowMessage(0, ".تاریخ نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt2_Moh_Porsant.Focus();
                    txtDt2_Moh_Porsant.SelectAll();
                    return false;
                }

                // Demands a bound, non-empty setting selection. The else branch then checks that
                // the chosen row still exists in tbl_SetMoh_Porsant_Bazaryab.
                if (cmd_SetMoh_Porsant_Bazaryab.ValueMember == null || !(cmd_SetMoh_Porsant_Bazaryab.ValueMember != "") || cmd_SetMoh_Porsant_Bazaryab.Text.Trim() == "")
                {
                    MsgBox.ShowMessage(0, ".ست کردن پورسانت به بازاریاب انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmd_SetMoh_Porsant_Bazaryab.Focus();
                    cmd_SetMoh_Porsant_Bazaryab.SelectAll();
                    return false;
                }
                else
                {
                    // The selected value goes through long.Parse before it is joined into the SQL,
                    // so a non-numeric value throws instead of reaching the query.
                    dtSearch = Porsant_Class.select("select NuSetMoh_Porsant_Bazaryab NuSetMoh_Porsant_Bazaryab from tbl_SetMoh_Porsant_Bazaryab where NuSetMoh_Porsant_Bazaryab=" + long.Parse(cmd_SetMoh_Porsant_Bazaryab.SelectedValue.ToString()).ToString());
                    if (dtSearch.Rows.Count == 0)
                    {
                        MsgBox.ShowMessage(0, ".ست کردن پورسانت به بازاریاب انتخاب شده توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmd_SetMoh_Porsant_Bazaryab.Focus();
                        cmd_SetMoh_Porsant_Bazaryab.SelectAll();
                        return false;
                    }
                }

                // Loads every period of the current year, newest first. The new Dt2 must pass the
                // same comparison against each stored Dt2. The first period that fails is reported
                // by its Nu.
                dtSearch = Porsant_Class.select("select Dt2,Nu from tbl_Moh_Porsant where ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_Moh_Porsant desc");
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    if (!tarikh_shamsi.Check_Date_IS_Lower_Or_No(txtDt2_Moh_Porsant.Text, dtSearch.Rows[i]["Dt2"].ToString()))
                    {
                        string mAg = "تاریخ وارد شده قبلا در " + Environment.NewLine;
                        mAg = mAg + " محاسبه پورسانت به شماره " + dtSearch.Rows[i]["Nu"].ToString() + " وارد شده است " + Environment.NewLine;
                        MsgBox.ShowMessage(0, mAg, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtDt2_Moh_Porsant.Focus();
                        txtDt2_Moh_Porsant.SelectAll();
                        return false;
                    }
                }

                #region  type_Check=="sabt"
                // Checks used only before saving: year state, a non-zero total, and configured
                // accounts for each kind of amount present.
                if (type_Check == "sabt")
                {
                    // Any document of type Ekhtetamye in the year blocks saving. The message says
                    // the year is closed. btnSave_Porsant and btnView_Sanad are re-enabled before
                    // returning.
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmPorsantBzy");
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        btnSave_Porsant.Enabled = true;
                        btnView_Sanad.Enabled = true;
                        return false;
                    }
                    // Same pattern for Bastan_HesabHaye_Sod_Zyany documents. The message says the
                    // profit-and-loss accounts have been closed.
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmPorsantBzy");
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, "عملیات بستن حساب های سود و زیانی صورت گرفته است.", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        btnSave_Porsant.Enabled = true;
                        btnView_Sanad.Enabled = true;
                        return false;
                    }
                    // Commas are stripped before parsing, so a label like "1,250,000" reads as
                    // 1250000. Saving stops only when all four totals are zero or less.
                    if (double.Parse(Lbl_Mbg_Porsant_tbl_FF.Text.Replace(",", "").ToString()) <= 0.0
                        && double.Parse(Lbl_Mbg_Porsant_tbl_FBB.Text.Replace(",", "").ToString()) <= 0.0
                        && double.Parse(Lbl_Mbg_Porsant_tbl_FF_KHed.Text.Replace(",", "").ToString()) <= 0.0
                        && double.Parse(Lbl_Mbg_Porsant_tbl_FFB_KHed.Text.Replace(",", "").ToString()) <= 0.0
                        )
                    {
                        MsgBox.ShowMessage(0, "هیچ پورسانتی جهت ثبت وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // A positive FF or FBB total needs ID_tbl_Hesab_Pors_F_D from the Sett_F
                    // settings row to be neither empty nor "0". Row 0 is assumed to exist, and an
                    // empty result is caught as an exception.
                    if (Lbl_Mbg_Porsant_tbl_FF.Text != null && double.Parse(Lbl_Mbg_Porsant_tbl_FF.Text.Replace(",", "").ToString()) > 0.0
                        || Lbl_Mbg_Porsant_tbl_FBB.Text != null && double.Parse(Lbl_Mbg_Porsant_tbl_FBB.Text.Replace(",", "").ToString()) > 0.0)
                    {
                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett_F", 1, Global_ID_tbl_SalMaly, "", "frmSettings");
                        if (dtSearch.Rows[0]["ID_tbl_Hesab_Pors_F_D"].ToString() == "" || dtSearch.Rows[0]["ID_tbl_Hesab_Pors_F_D"].ToString() == "0")
                        {
                            MsgBox.ShowMessage(0, "ثبت سند پورسانت بازاریاب امکانپذیر نمی باشد، حساب پورسانت فروش داخلی را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    // The same rule for the KHed pair of totals, using ID_tbl_Hesab_PorsBzy_Khed
                    // from Sett_F_khed.
                    if (Lbl_Mbg_Porsant_tbl_FF_KHed.Text != null && double.Parse(Lbl_Mbg_Porsant_tbl_FF_KHed.Text.Replace(",", "").ToString()) > 0.0
                        || Lbl_Mbg_Porsant_tbl_FFB_KHed.Text != null && double.Parse(Lbl_Mbg_Porsant_tbl_FFB_KHed.Text.Replace(",", "").ToString()) > 0.0)
                    {
                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett_F_khed", 1, Global_ID_tbl_SalMaly, "", "frmSettings");
                        if (dtSearch.Rows[0]["ID_tbl_Hesab_PorsBzy_Khed"].ToString() == "" || dtSearch.Rows[0]["ID_tbl_Hesab_PorsBzy_Khed"].ToString() == "0")
                        {
                            MsgBox.ShowMessage(0, "ثبت سند پورسانت بازاریاب امکانپذیر نمی باشد، حساب پورسانت فروش خدمات  را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                #endregion
                // Reached only after every applicable check has passed.
                return true;
            }
            catch (Exception ex)
            {
                // Parse errors and database failures are shown and treated as failed validation.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        #endregion
    }
}
