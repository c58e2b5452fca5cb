/*
 * Validates an invoice form before it is saved and returns true only when every check passes.
 * Check_TextBoxs checks the header fields in order: the account party, the invoice type, the
 * invoice number and the date. It then runs database checks against stock-count, cost-calculation
 * and fiscal-year closing records, and finally checks the account settings for the chosen invoice
 * type. Check_Factor checks each grid row's warehouse, quantity, unit price and discount cells.
 * Each method stops at the first failure, shows a message box and returns false. Both methods
 * share the form fields dtSearch and i, and Check_TextBoxs may rewrite the party id, call
 * Save_TarafHesab or close the form.
 */
using System;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Factor;
using ClassLayer.Amaliyat_Maly_Class;
using DevComponents.DotNetBar;
using DorlaRex;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmBargasht_AZ_Forosh : Form
    {

        /// <summary>
        /// Runs the cheap checks on local controls first, then the database lookups, and the
        /// settings checks last. A false result can come from a failed check, from a
        /// Save_TarafHesab failure, or from the form closing itself.
        /// </summary>
        private bool Check_TextBoxs()
        {
            // Any parse or lookup exception raised below, such as a non-numeric grid cell or an
            // empty settings table, is caught at the end, shown as a message, and turned into
            // false.
            try
            {

                // Whitespace-only text counts as empty. The combo is focused and its text selected
                // so the user can retype it at once.
                if (cmbTarafHesab_Factor.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".طرف حساب فاکتور را مشخص نمایید", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    return false;

                }

                // Exactly this pair decides which settings block runs near the end. With neither
                // option checked, that stage would have nothing to validate, so the check stops
                // here without moving focus.
                if (rdoBargasht_Forosh_Dakheli.Checked == false && rdoBargasht_Forosh_Khareji.Checked == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نوع فاکتور را مشخص نمایید", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Uses the shared field i as the loop counter. Any non-digit character, including
                // a sign, space or separator, is rejected. Empty text passes this loop because
                // there is nothing to scan, and the next check handles it.
                for (i = 0; i < cmbNumber_Factor.Text.Length; i++)
                {
                    if (!char.IsDigit(cmbNumber_Factor.Text[i]))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".شماره فاکتور وارد شده نامعتبر است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbNumber_Factor.Focus();
                        cmbNumber_Factor.SelectAll();
                        return false;
                    }
                }

                // The || short-circuits, so long.Parse runs only on non-empty text. "0" or "000"
                // parse to 0 and are rejected. A digit string too long for a long throws
                // OverflowException, which ends in the catch.
                if (cmbNumber_Factor.Text.Trim() == "" || (long.Parse(cmbNumber_Factor.Text.Trim()) <= 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".شماره فاکتور وارد نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbNumber_Factor.Focus();
                    cmbNumber_Factor.SelectAll();
                    return false;
                }

                // The upper limit depends on Global_ID_tbl_S1. When it is 0, a number above
                // 999999999999 (for example 1000000000000) silently triggers Create_Number_Factor
                // and returns false. When it is non-zero, only numbers above 999999999999999999
                // fail, and they show a message before the number is regenerated.
                if (long.Parse(cmbNumber_Factor.Text.Trim()) > 999999999999 && Global_ID_tbl_S1 == 0)
                {
                    Create_Number_Factor();
                    return false;

                }
                if (long.Parse(cmbNumber_Factor.Text.Trim()) > 999999999999999999 && Global_ID_tbl_S1 != 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".شماره فاکتور تولید شده به حداکثر مقدار خودش رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Create_Number_Factor();
                    return false;
                }
                // The date's format is checked first, then its fit inside the current fiscal year.
                // Each failure focuses the date box.
                if (Tarikh_Shamsi.Check_Date(txtDate_Factor.Text) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ فاکتور نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDate_Factor.Focus();
                    txtDate_Factor.SelectAll();
                    return false;
                }
                if (Tarikh_Shamsi.Check_Date_With_SalMaly(txtDate_Factor.Text) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "!تاریخ فاکتور در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDate_Factor.Focus();
                    txtDate_Factor.SelectAll();
                    return false;
                }

                // Only rows whose ID_tbl_F_Aglm is 0 or less are looked up. Their ID_tbl_Kala must
                // exist in tbl_Kala, and the message reports a 1-based row number, so index 2
                // shows as row 3. Rows with a positive ID_tbl_F_Aglm are skipped.
                for (i = 0; i < DgFactor.Rows.Count; i++)
                {
                    if (long.Parse(DgFactor["ID_tbl_F_Aglm", i].Value.ToString()) <= 0)
                    {
                        dtSearch = kala_class.select("select ID_tbl_Kala from tbl_Kala where ID_tbl_Kala=" + (long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString())).ToString());
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کالای وارد شده در ردیف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }

                // Handles a party id that is blank or "0". If ID_tbl_PA or ID_tbl_G1 is non-zero,
                // the id must equal the party stored in dtOld_Factor's first row. Otherwise the
                // text becomes "0" and Save_TarafHesab must succeed before validation continues.
                if (txtID_tbl_TarafHesab.Text.Trim() == "" || txtID_tbl_TarafHesab.Text.Trim() == "0")
                {
                    if (ID_tbl_PA != 0 || ID_tbl_G1 != 0)
                    {
                        if (long.Parse(txtID_tbl_TarafHesab.Text.Trim()) != long.Parse(dtOld_Factor.Rows[0]["ID_tbl_TarafHesab"].ToString()))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "پرداختی و یا قسطی برای فاکتور جاری صورت گرفته است، امکان تغییر طرفحساب وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            cmbTarafHesab_Factor.Focus();
                            cmbTarafHesab_Factor.SelectAll();
                            return false;
                        }
                    }

                    txtID_tbl_TarafHesab.Text = "0";

                    if (Save_TarafHesab() == false)
                        return false;



                }
                // Runs after the block above, so it checks whatever id the text box holds at this
                // point. That id must match a row in tbl_TarafHesab.
                dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(txtID_tbl_TarafHesab.Text.Trim()).ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }


                // Only for a non-zero ID_tbl_FBB1. If Chek_AllReady_Updated rejects dt_Old_Update,
                // the form is flagged "Close_Without_Update" and closed before returning false.
                if (ID_tbl_FBB1 != 0)
                {
                    if (factor_Bargasht_AZ_Forosh_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_FBB1) == false)
                    {
                        this.Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return false;
                    }
                }

                // Fetches the Dt of the newest tbl_Anb_G row, by highest id, where either
                // ID_tbl_S1_Kasr or ID_tbl_S1_Ezafi is non-zero. The date rule applies only when
                // ID_tbl_FBB1 is 0 or less, and it uses Check_Date_IS_LowerEqual_Or_No against
                // that Dt.
                dtSearch = kala_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                if (dtSearch.Rows.Count > 0 && (ID_tbl_FBB1 <= 0))
                {
                    if (Tarikh_Shamsi.Check_Date_IS_LowerEqual_Or_No(txtDate_Factor.Text, dtSearch.Rows[0]["Dt"].ToString()) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "!تاریخ فاکتور نباید از تاریخ آخرین انبارگردانی کوچکتر باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtDate_Factor.Focus();
                        txtDate_Factor.SelectAll();
                        return false;
                    }


                }

                // Takes End_Date from the newest tbl_ReC_Bah row of the current
                // Global_ID_tbl_SalMaly and applies the same date comparison. With no rows the
                // check is skipped. On failure, when ID_tbl_FBB1 is positive, the form is flagged
                // "Close_With_Update" and closed; otherwise only false is returned.
                dtSearch = s1_class.select("select End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + " order by ID_tbl_ReC_Bah desc");
                if (dtSearch.Rows.Count > 0)
                {

                    if (Tarikh_Shamsi.Check_Date_IS_LowerEqual_Or_No(txtDate_Factor.Text, dtSearch.Rows[0]["End_Date"].ToString()) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ فاکتور قبل از محاسبه بهای تمام شده می باشد، امکان ثبت وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        if (ID_tbl_FBB1 > 0)
                        {
                            this.Close_This_Page_Without_Update = "Close_With_Update";
                            this.Close();
                            return false;
                        }
                        return false;
                    }
                }

                // Any document of type Ekhtetamye in the current fiscal year blocks saving. The
                // same close-or-return rule on ID_tbl_FBB1 applies.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmBargasht_AZ_Forosh");

                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (ID_tbl_FBB1 > 0)
                    {
                        this.Close_This_Page_Without_Update = "Close_With_Update";
                        this.Close();
                        return false;
                    }
                    return false;
                }
                // A document of type Bastan_HesabHaye_Sod_Zyany blocks saving in the same way as
                // the previous check.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmBargasht_AZ_Forosh");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (ID_tbl_FBB1 > 0)
                    {
                        this.Close_This_Page_Without_Update = "Close_With_Update";
                        this.Close();
                        return false;
                    }
                    return false;
                }

                // The settings row is read through Rows[0] without a count check. An empty result
                // throws, and the catch reports it as a failure.
                dtSetting_Hesab = Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett_F", 1L, Global_ID_tbl_SalMaly, "", "frmSettings");

                // Each of the five ID_tbl_Hesab_*_F_D setting columns must be neither empty nor
                // "0". One missing column blocks the whole save.
                if (rdoBargasht_Forosh_Dakheli.Checked == true)
                {

                    if (dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_BF_D"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_BF_D"].ToString() == "0" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_D"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_D"].ToString() == "0" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_F_D"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_F_D"].ToString() == "0" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_F_D"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_F_D"].ToString() == "0" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_D"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_D"].ToString() == "0")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "ثبت فاکتور برگشت از فروش داخلی امکانپذیر نمی باشد، حساب های برگشت از فروش داخلی را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // Commission settings matter only when a party id is set in
                    // txtID_tbl_TarafHesab_Bzy and txtPorsant_Bzy, with commas removed, is above
                    // zero; for example "1,250" becomes 1250. Short-circuiting means the amount is
                    // parsed only when the id is present.
                    if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && txtID_tbl_TarafHesab_Bzy.Text.Trim() != "0" && double.Parse(txtPorsant_Bzy.Text.Trim().Replace(",", "")) > 0)
                    {
                        // Joins tbl_Bzy to tbl_TarafHesab by party id. ID_tbl_Hesab_Pors_F_D is
                        // required only when State_Pors converts to true and
                        // Type_Mohasebe_Porsant_Bzy is 0. Convert.ToBoolean accepts "True" or
                        // "False" in any letter case.
                        dtSearch = s1_class.select(@"select State_Pors,Type_Mohasebe_Porsant_Bzy from tbl_Bzy 
                                                            inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                            where ID_tbl_Bzy=" + (long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim())).ToString());

                        if (Convert.ToBoolean(dtSearch.Rows[0]["State_Pors"].ToString()) == true && (int.Parse(dtSearch.Rows[0]["Type_Mohasebe_Porsant_Bzy"].ToString()) == 0))
                        {
                            if (dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Pors_F_D"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Pors_F_D"].ToString() == "0")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "ثبت فاکتور برگشت از فروش داخلی امکانپذیر نمی باشد، حساب پورسانت بازاریاب را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                }

                // Mirrors the block above with the _V setting columns and ID_tbl_Hesab_Pors_F_V.
                // The earlier radio check guarantees that at least one of the two blocks runs.
                if (rdoBargasht_Forosh_Khareji.Checked == true)
                {

                    if (dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_BF_V"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_BF_V"].ToString() == "0" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_V"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_V"].ToString() == "0" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_F_V"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_F_V"].ToString() == "0" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_F_V"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_F_V"].ToString() == "0" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_V"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_V"].ToString() == "0")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "ثبت فاکتور برگشت از فروش خارجی امکانپذیر نمی باشد، حساب های برگشت از فروش خارجی را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && txtID_tbl_TarafHesab_Bzy.Text.Trim() != "0" && double.Parse(txtPorsant_Bzy.Text.Trim().Replace(",", "")) > 0)
                    {
                        dtSearch = s1_class.select(@"select State_Pors,Type_Mohasebe_Porsant_Bzy from tbl_Bzy 
                                                            inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                            where ID_tbl_Bzy=" + (long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim())).ToString());

                        if (Convert.ToBoolean(dtSearch.Rows[0]["State_Pors"].ToString()) == true && (int.Parse(dtSearch.Rows[0]["Type_Mohasebe_Porsant_Bzy"].ToString()) == 0))
                        {
                            if (dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Pors_F_V"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Pors_F_V"].ToString() == "0")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "ثبت فاکتور برگشت از فروش خارجی امکانپذیر نمی باشد، حساب پورسانت بازاریاب را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                }

                // Reached only after every check above has passed.
                return true;
            }
            catch (Exception ex)
            {
                // Shows the raw exception text, so a parse failure in any earlier step appears as
                // one generic error.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;

            }

        }

        /// <summary>
        /// Checks the grid rows and writes some cells along the way. i is reset before the try, so
        /// the catch can address the row being processed when an exception occurs.
        /// </summary>
        private bool Check_Factor()
        {
            i = 0;
            try
            {
                // An empty grid, or a net amount of zero or less after removing commas, resets the
                // total boxes to "0" and TCount_Kol_Mablagh3 to an empty string before reporting
                // that no goods were chosen.
                if (DgFactor.Rows.Count <= 0 || double.Parse(txtMablagh_Khales_Radif.Text.Trim().Replace(",", "")) <= 0)
                {
                    txtKol_Tedad_Farei.Text = "0";
                    TMablagh_Takhfif_RadifHaye_KalaHa.Text = "0";
                    TMablagh_Maliyat.Text = "0";
                    TMablagh_Avarez.Text = "0";
                    txtMablagh_Khales_Radif.Text = "0";
                    TCount_Kol_Mablagh2.Text = "0";
                    TCount_Kol_Mablagh3.Text = "";

                    FarsiMessageBox.MsgBox.ShowMessage(0, ".هیچ کالایی انتخاب نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                for (; i < DgFactor.Rows.Count; i++)
                {
                    // Set on each row as it is reached, so rows after a failing row keep their
                    // earlier value.
                    DgFactor["Mogayese_Shode_Ast", i].Value = "False";
                    // The warehouse name is resolved to its id, with quotes doubled inside the N''
                    // literal, and the id is stored in ID_tbl_Anbar. That write stays even if a
                    // later row fails. A null or "0" name is rejected with the same message as an
                    // unknown one.
                    if (DgFactor["Name_Anbar", i].Value != null && DgFactor["Name_Anbar", i].Value.ToString() != "0")
                    {
                        dtSearch = anbar_class.select("select ID_tbl_Anbar from tbl_Anbar where Name_Anbar=N'" + DgFactor["Name_Anbar", i].Value.ToString().Replace("'", "''") + "'");

                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار انتخاب شده در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        DgFactor["ID_tbl_Anbar", i].Value = dtSearch.Rows[0]["ID_tbl_Anbar"].ToString();
                    }
                    else
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار انتخاب شده در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // The quantity must be non-empty and parse to a value above zero. Text that is
                    // not a number throws and lands in the catch.
                    if (DgFactor["Tedad", i].Value.ToString().Trim() == string.Empty)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت تعداد در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    if (double.Parse(DgFactor["Tedad", i].Value.ToString().Trim()) <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت تعداد در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // The unit price is checked the same way as the quantity. An empty price is
                    // first rewritten to "0" and then rejected.
                    if (DgFactor["Fi_Bed_Haz", i].Value.ToString().Trim() != string.Empty)
                    {
                        if (double.Parse(DgFactor["Fi_Bed_Haz", i].Value.ToString().Trim()) <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت فی کالا در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    else
                    {
                        DgFactor["Fi_Bed_Haz", i].Value = "0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت فی کالا در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // If either discount cell is null, both are set to "0" and the row is
                    // rejected. Non-null discount values are not parsed here.
                    if (DgFactor["Takhfif_Radif_Megdar_Kala", i].Value == null || DgFactor["Takhfif_Radif_Darsad_Kala", i].Value == null)
                    {
                        DgFactor["Takhfif_Radif_Megdar_Kala", i].Value = "0";
                        DgFactor["Takhfif_Radif_Darsad_Kala", i].Value = "0";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".مقدار وارد شده در تخفیف کالا در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                }


                return true;
            }
            catch (Exception ex)
            {
                // Clears both discount cells of row i, the row being checked when the exception
                // was thrown, before reporting the error.
                DgFactor["Takhfif_Radif_Megdar_Kala", i].Value = "0";
                DgFactor["Takhfif_Radif_Darsad_Kala", i].Value = "0";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
