/*
 * Validates the sales invoice form before saving and returns true only if no check fails. The
 * checks run in a fixed order: the on-screen fields first, then database lookups for the branch,
 * goods, party, Bzy and currency. After those come the period locks (last inventory count, cost
 * calculation and year closing), the posting-account settings, the user's permission and finally
 * the party's cash credit limit. A failed check shows a warning, usually focuses the control at
 * fault and returns false; some also regenerate the invoice number or close the form after setting
 * Close_This_Page_Without_Update. Along the way it overwrites the shared form fields dtSearch,
 * dtSetting_Hesab, Mablagh and i, and it may create a party through Save_TarafHesab.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Win32;
using ClassLayer;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Forosh_Pro : Form
    {
        /// <summary>
        /// Returns false at the first failing check, so the order of the blocks decides which
        /// message the user sees. Several blocks go beyond checking: they uncheck chkHaz_Shekan,
        /// set txtID_tbl_TarafHesab, regenerate the invoice number or close the form.
        /// </summary>
        private bool Check_TextBoxs()
        {
            // Every parse and data-row access below can throw, for example on non-numeric text, a
            // missing row or a database error. The catch shows the exception message and returns
            // false, so any such failure blocks the save.
            try
            {
                // An invoice needs a party name; a name made only of spaces counts as empty
                // because of Trim.
                if (cmbTarafHesab_Factor.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".طرف حساب فاکتور را مشخص نمایید", "!خطا", "تایید", "بله", "انصراف",
                                                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    return false;
                }
                // The branch is checked only when the combo has a ValueMember, a selected value
                // and non-blank text, so leaving the branch empty is allowed. When one is chosen,
                // its id must still exist in tbl_Partner_Branch; int.Parse on SelectedValue throws
                // for a non-integer value, and the catch reports it.
                if (cmbtbl_Partner_Branch.ValueMember != null && cmbtbl_Partner_Branch.SelectedValue != null && cmbtbl_Partner_Branch.Text.Trim() != "")
                {
                    dtSearch = Barname_Class.select("select ID_tbl_Partner_Branch from tbl_Partner_Branch where ID_tbl_Partner_Branch=" + int.Parse(cmbtbl_Partner_Branch.SelectedValue.ToString()).ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".شعبه طرفحساب انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف",
                                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbtbl_Partner_Branch.Focus();
                        return false;
                    }
                }
                // One of the two invoice-type radio buttons, rdoForosh_Dakheli or
                // rdoForosh_Khareji, must be checked. Later blocks choose the account settings by
                // which one is checked.
                if (!rdoForosh_Dakheli.Checked && !rdoForosh_Khareji.Checked)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نوع فاکتور را مشخص نمایید", "!خطا", "تایید", "بله", "انصراف",
                                                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Rejects the invoice number if any character is not a digit, and this runs before
                // any trimming, so a leading or trailing space fails here. For example "12a" fails
                // when i reaches 2. The loop uses the form field i, not a local, so its value
                // after this method reflects this loop or the grid loop.
                for (i = 0; i < cmbNumber_Factor.Text.Length; i++)
                {
                    if (char.IsDigit(cmbNumber_Factor.Text[i]) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".شماره فاکتور وارد شده نامعتبر است", "!خطا", "تایید", "بله", "انصراف",
                                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbNumber_Factor.Focus();
                        cmbNumber_Factor.SelectAll();
                        return false;
                    }
                }
                // An empty number or one that parses to zero, such as "000", is rejected. The
                // short-circuit || stops long.Parse from running on an empty string.
                if (cmbNumber_Factor.Text.Trim() == "" || long.Parse(cmbNumber_Factor.Text.Trim()) <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".شماره فاکتور وارد نشده است", "!خطا", "تایید", "بله", "انصراف",
                                                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbNumber_Factor.Focus();
                    cmbNumber_Factor.SelectAll();
                    return false;
                }
                // With Global_ID_tbl_S1 equal to 0 the cap is twelve nines. For example,
                // "1000000000000" (13 digits) triggers Create_Number_Factor and returns false with
                // no message, so the user must save again with the new number.
                if (long.Parse(cmbNumber_Factor.Text.Trim()) > 999999999999 && GlobalVars.Global_ID_tbl_S1 == 0)
                {
                    Create_Number_Factor();
                    return false;
                }
                // With a non-zero Global_ID_tbl_S1 the cap rises to eighteen nines; exceeding it
                // shows a message, then regenerates the number and returns false. A number beyond
                // the range of long, such as any 20-digit value, makes long.Parse throw; the catch
                // reports this instead of either branch running.
                if (long.Parse(cmbNumber_Factor.Text.Trim()) > 999999999999999999 && GlobalVars.Global_ID_tbl_S1 != 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".شماره فاکتور تولید شده به حداکثر مقدار خودش رسیده است", "خطا", "تایید", "بله", "انصراف",
                                                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Create_Number_Factor();
                    return false;
                }
                // The date must first be a valid Shamsi date and then, in the next block, fall
                // inside the system's fiscal year. Both failures focus and select txtDate_Factor.
                if (Tarikh_Shamsi.Check_Date(txtDate_Factor.Text) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ فاکتور نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف",
                                                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDate_Factor.Focus();
                    txtDate_Factor.SelectAll();
                    return false;
                }
                if (Tarikh_Shamsi.Check_Date_With_SalMaly(txtDate_Factor.Text) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "!تاریخ فاکتور در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف",
                                                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDate_Factor.Focus();
                    txtDate_Factor.SelectAll();
                    return false;
                }
                // The limit counts trimmed length, so surrounding spaces do not count toward the
                // 1500 characters.
                if (txtDesc_Factor.Text.Trim().Length > 1500)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".توضیحات فاکتور بیشتر از 1500 کاراکتر وارد شده است", "خطا", "تایید", "بله", "انصراف",
                                                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDesc_Factor.Focus();
                    return false;
                }
                // Only grid rows whose ID_tbl_F_Aglm is zero or negative are checked against
                // tbl_Kala; rows with a positive ID_tbl_F_Aglm are skipped. The message shows a
                // 1-based row number: the third row (i = 2) is reported as 3. An empty cell value
                // makes long.Parse throw, and the catch reports it.
                for (i = 0; i < DgFactor.Rows.Count; i++)
                {
                    if (long.Parse(DgFactor["ID_tbl_F_Aglm", i].Value.ToString()) <= 0)
                    {
                        dtSearch = kala_class.select("select ID_tbl_Kala from tbl_Kala where ID_tbl_Kala=" + long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString()).ToString());
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".کالای وارد شده در ردیف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف",
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                // This block never fails validation. When chkHaz_Shekan is checked but
                // txtHazine_Factor is zero or less after removing thousands separators, it
                // unchecks the box and reruns DgFactor_CellEndEdit with null arguments.
                if (chkHaz_Shekan.Checked && double.Parse(txtHazine_Factor.Text.Trim().Replace(",", "")) <= 0)
                {
                    chkHaz_Shekan.Checked = false;
                    DgFactor_CellEndEdit(null, null);
                }
                // An empty or "0" party id means the typed party has no stored id yet. It is set
                // to "0" and Save_TarafHesab is called; if that returns false, the method stops.
                // The lookup after this block parses txtID_tbl_TarafHesab again, so it checks
                // whatever id that box holds after Save_TarafHesab.
                if (txtID_tbl_TarafHesab.Text.Trim() == "" || txtID_tbl_TarafHesab.Text.Trim() == "0")
                {
                    // When ID_tbl_DA or ID_tbl_G1 is non-zero, the current party id must match
                    // ID_tbl_TarafHesab in the first row of dtOld_Factor. Otherwise the message
                    // says payments or installments exist and the party cannot change, and the
                    // method returns false.
                    if (ID_tbl_DA != 0 || ID_tbl_G1 != 0)
                    {
                        if (long.Parse(txtID_tbl_TarafHesab.Text.Trim()) != long.Parse(dtOld_Factor.Rows[0]["ID_tbl_TarafHesab"].ToString()))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "پرداختی و یا قسطی برای فاکتور جاری صورت گرفته است، امکان تغییر طرفحساب وجود ندارد", "خطا", "تایید", "بله", "انصراف",
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            cmbTarafHesab_Factor.Focus();
                            cmbTarafHesab_Factor.SelectAll();
                            return false;
                        }
                    }
                    txtID_tbl_TarafHesab.Text = "0";
                    if (Save_TarafHesab() == false)
                        return false;
                }
                // Confirms the party id, whether existing or just saved, is present in
                // tbl_TarafHesab before any account or credit checks use it.
                dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(txtID_tbl_TarafHesab.Text.Trim()).ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف",
                                                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // A Bzy is optional. Blank or non-positive ids skip the lookup, and the
                // positive-id test runs before the text is used in the query.
                if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()) > 0)
                {
                    dtSearch = Tarafhesab_class.select("select ID_tbl_Bzy from tbl_Bzy where ID_tbl_Bzy=" + txtID_tbl_TarafHesab_Bzy.Text.Trim());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".بازاریاب انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف",
                                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                // Runs only when editing (ID_FF1 not 0). When Chek_AllReady_Updated returns false
                // for dt_Old_Update and ID_FF1, the form sets Close_This_Page_Without_Update to
                // "Close_Without_Update", closes itself and returns false.
                if (ID_FF1 != 0 && factor_Forosh_class.Chek_AllReady_Updated(dt_Old_Update, ID_FF1) == false)
                {
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    Close();
                    return false;
                }

                // Reads the date of the most recent tbl_Anb_G row with a non-zero ID_tbl_S1_Kasr
                // or ID_tbl_S1_Ezafi. The comparison applies only to new invoices (ID_FF1 <= 0)
                // and only if such a row exists; the message says the invoice date must not be
                // earlier than the last inventory count.
                dtSearch = kala_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                if (dtSearch.Rows.Count > 0 && ID_FF1 <= 0)
                {
                    if (Tarikh_Shamsi.Check_Date_IS_LowerEqual_Or_No(txtDate_Factor.Text, dtSearch.Rows[0]["Dt"].ToString()) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "!تاریخ فاکتور نباید از تاریخ آخرین انبارگردانی کوچکتر باشد", "خطا", "تایید", "بله", "انصراف",
                                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtDate_Factor.Focus();
                        txtDate_Factor.SelectAll();
                        return false;
                    }
                }
                // Takes the End_Date of the latest tbl_ReC_Bah row for the current fiscal year. If
                // Check_Date_IS_LowerEqual_Or_No returns false for the invoice date and that
                // End_Date, saving is refused. An invoice being edited also closes the form with
                // "Close_With_Update", and a new one just returns false.
                dtSearch = s1_class.select("select End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_ReC_Bah desc");
                if (dtSearch.Rows.Count > 0)
                {
                    if (Tarikh_Shamsi.Check_Date_IS_LowerEqual_Or_No(txtDate_Factor.Text, dtSearch.Rows[0]["End_Date"].ToString()) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ فاکتور قبل از محاسبه بهای تمام شده می باشد، امکان ثبت وجود ندارد", "خطا", "تایید", "بله", "انصراف",
                                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        if (ID_FF1 > 0)
                        {
                            Close_This_Page_Without_Update = "Close_With_Update";
                            Close();
                            return false;
                        }
                        return false;
                    }
                }
                // The filter is the single string indexed out of a one-element array, so Factors
                // receives that string as is. Any row returned for Type_ES1 Ekhtetamye means the
                // fiscal year is closed; the outcome matches the cost-calculation block, closing
                // the form only when editing.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly,
                                                                                new string[] { "AND(Type_ES1=N'Ekhtetamye')" }[0],
                                                                                "frmDaryaft_Tld");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف",
                                                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (ID_FF1 > 0)
                    {
                        Close_This_Page_Without_Update = "Close_With_Update";
                        Close();
                        return false;
                    }
                    return false;
                }
                // The same lookup with Type_ES1 Bastan_HesabHaye_Sod_Zyany blocks saving once that
                // closing entry exists, with the same close-or-return rule by ID_FF1.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly,
                                                                                new string[] { "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')" }[0],
                                                                                "frmDaryaft_Tld");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف",
                                                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (ID_FF1 > 0)
                    {
                        Close_This_Page_Without_Update = "Close_With_Update";
                        Close();
                        return false;
                    }
                    return false;
                }
                // Currency checks run only with chkArz checked: the rate must be positive after
                // removing commas, a currency id must be chosen, and that id must still exist in
                // tbl_Arz.
                if (chkArz.Checked)
                {
                    if (double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")) <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".نرخ ارز وارد نشده است", "خطا", "تایید", "بله", "انصراف",
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    if (double.Parse(txtID_tbl_Arz.Text) <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".ارز انتخاب نشده است", "خطا", "تایید", "بله", "انصراف",
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    dtSearch = Tarafhesab_class.select("select ID_tbl_Arz from tbl_Arz where ID_tbl_Arz=" + long.Parse(txtID_tbl_Arz.Text.Trim()).ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".ارز انتخاب شده از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف",
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                // Loads the account settings for the fiscal year into the shared dtSetting_Hesab
                // and reads only its first row, so an empty result makes the indexer throw and the
                // catch report it.
                dtSetting_Hesab = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett_F", 1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmSettings");
                // Domestic invoices need six _F_D account ids; each one must be non-blank and not
                // "0", and any single missing id blocks the save.
                if (rdoForosh_Dakheli.Checked)
                {
                    if (dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_F_D"].ToString() == "" ||
                                                    dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_F_D"].ToString() == "0" ||
                                                    dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_D"].ToString() == "" ||
                                                    dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_D"].ToString() == "0" ||
                                                    dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_F_D"].ToString() == "" ||
                                                    dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_F_D"].ToString() == "0" ||
                                                    dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_F_D"].ToString() == "" ||
                                                    dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_F_D"].ToString() == "0" ||
                                                    dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_D"].ToString() == "" ||
                                                    dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_D"].ToString() == "0" ||
                                                    dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Jayeze_F_D"].ToString() == "" ||
                                                    dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Jayeze_F_D"].ToString() == "0")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "ثبت فاکتور فروش داخلی امکانپذیر نمی باشد، حساب های فروش داخلی را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف",
                                                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // The commission account is required only with a Bzy id, a positive
                    // txtPorsant_Bzy and, for that Bzy's party, State_Pors true and
                    // Type_Mohasebe_Porsant_Bzy equal to 0. Then ID_tbl_Hesab_Pors_F_D must be
                    // set. The lookup reads row 0 without checking the count, relying on the
                    // earlier Bzy existence check.
                    if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && txtID_tbl_TarafHesab_Bzy.Text.Trim() != "0" && double.Parse(txtPorsant_Bzy.Text.Trim().Replace(",", "")) > 0)
                    {
                        dtSearch = s1_class.select(@"select State_Pors,Type_Mohasebe_Porsant_Bzy from tbl_Bzy 
                                                            inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                            where ID_tbl_Bzy=" + long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()).ToString());
                        if (Convert.ToBoolean(dtSearch.Rows[0]["State_Pors"].ToString()) == true && int.Parse(dtSearch.Rows[0]["Type_Mohasebe_Porsant_Bzy"].ToString()) == 0)
                        {
                            if (dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Pors_F_D"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Pors_F_D"].ToString() == "0")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "ثبت فاکتور فروش داخلی امکانپذیر نمی باشد، حساب پورسانت بازاریاب را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف",
                                                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                }
                // Mirrors the domestic block for the other invoice type, using the _F_V account
                // ids and ID_tbl_Hesab_Pors_F_V under the same commission conditions.
                if (rdoForosh_Khareji.Checked)
                {
                    if (dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_F_V"].ToString() == "" ||
                                                    dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_F_V"].ToString() == "0" ||
                                                    dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_V"].ToString() == "" ||
                                                    dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_V"].ToString() == "0" ||
                                                    dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_F_V"].ToString() == "" ||
                                                    dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_F_V"].ToString() == "0" ||
                                                    dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_F_V"].ToString() == "" ||
                                                    dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_F_V"].ToString() == "0" ||
                                                    dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_V"].ToString() == "" ||
                                                    dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_V"].ToString() == "0" ||
                                                    dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Jayeze_F_V"].ToString() == "" ||
                                                    dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Jayeze_F_V"].ToString() == "0")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "ثبت فاکتور فروش وارداتی امکانپذیر نمی باشد، حساب های فروش وارداتی را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف",
                                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && txtID_tbl_TarafHesab_Bzy.Text.Trim() != "0" && double.Parse(txtPorsant_Bzy.Text.Trim().Replace(",", "")) > 0)
                    {
                        dtSearch = s1_class.select(@"select State_Pors,Type_Mohasebe_Porsant_Bzy from tbl_Bzy 
                                                            inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                            where ID_tbl_Bzy=" + long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()).ToString());
                        if (Convert.ToBoolean(dtSearch.Rows[0]["State_Pors"].ToString()) == true && int.Parse(dtSearch.Rows[0]["Type_Mohasebe_Porsant_Bzy"].ToString()) == 0)
                        {
                            if (dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Pors_F_V"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Pors_F_V"].ToString() == "0")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "ثبت فاکتور فروش خارجی امکانپذیر نمی باشد، حساب پورسانت بازاریاب را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف",
                                                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                }
                // A null permission row for itmFactor_Havale_Forosh blocks saving only with
                // chkIsHavale checked. This failure writes to LState instead of showing a message
                // box.
                DataRow dr_User = GlobalVars.userr_class.GetUserPermission("itmFactor_Havale_Forosh");
                if (dr_User == null && chkIsHavale.Checked)
                {
                    LState.Text = "کاربر مجوز ثبت حواله خروج را ندارد.";
                    return false;
                }

                // The credit check runs only when the party's Sagf_Eteb_Ngd_TarafHesab is
                // positive, and new and edited invoices follow separate paths. In both paths a
                // prompt result of No returns true, unless Jelogiri_Had_Etebar_TarafHesab is true,
                // in which case a further message is shown and the result is false. A prompt
                // result of Yes returns false.
                if (ID_FF1 == 0)
                {
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "ALL_Mnd1", long.Parse(txtID_tbl_TarafHesab.Text), GlobalVars.Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");
                    if (double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString()) > 0)
                    {
                        if (dtSearch.Rows[0]["Type_Mnd"].ToString() == "بستانکار" || dtSearch.Rows[0]["Type_Mnd"].ToString() == "بی حساب")
                        {
                            // For a creditor or zero balance, the exposure is the distance between
                            // this invoice's remaining amount and the balance Mnd. For example,
                            // remaining 5,000,000 and Mnd 2,000,000 give 3,000,000, which is then
                            // compared with the limit. A negative result is treated as zero by
                            // the next lines.
                            Mablagh = double.Parse(TBagimande.Text.Trim().Replace(",", ""));
                            Mablagh -= double.Parse(dtSearch.Rows[0]["Mnd"].ToString());
                            if (Mablagh < 0) Mablagh = 0;
                            if (Mablagh > double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString()))
                            {
                                var result1 = FarsiMessageBox.MsgBox.ShowMessage(0, "مبلغ فاکتور از سقف اعتبار نقدی طرفحساب بیشتر می باشد، آیا مایل به ثبت فاکتور می باشید"
                                                                                , "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                if (result1 == DialogResult.No)
                                {
                                    if (Convert.ToBoolean(dtSearch.Rows[0]["Jelogiri_Had_Etebar_TarafHesab"].ToString()))
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, " امکان ثبت عملیات در صورت بیشتر شدن مانده از اعتبار برای طرفحساب " + cmbTarafHesab_Factor.Text + " وجود ندارد "
                                                                                , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    return true;
                                }
                                else if (result1 == DialogResult.Yes)
                                    return false;
                            }
                        }
                        else if (dtSearch.Rows[0]["Type_Mnd"].ToString() == "بدهکار")
                        {
                            // For a debtor party the remaining amount adds to Mnd. For example,
                            // 1,000,000 remaining plus Mnd 4,000,000 gives 5,000,000; with a limit
                            // of 4,500,000 the prompt appears, while a limit of 6,000,000 lets the
                            // method finish with true.
                            Mablagh = double.Parse(TBagimande.Text.Trim().Replace(",", ""));
                            Mablagh += double.Parse(dtSearch.Rows[0]["Mnd"].ToString());
                            // This comparison only passes when the remaining amount is positive,
                            // so a zero or negative TBagimande skips the limit test.
                            if (Mablagh > double.Parse(dtSearch.Rows[0]["Mnd"].ToString()))
                            {
                                if (Mablagh > double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString()))
                                {
                                    var result1 = FarsiMessageBox.MsgBox.ShowMessage(0, "مبلغ فاکتور از سقف اعتبار نقدی طرفحساب بیشتر می باشد، آیا مایل به ثبت فاکتور می باشید"
                                                                                    , "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                    if (result1 == DialogResult.No)
                                    {
                                        if (Convert.ToBoolean(dtSearch.Rows[0]["Jelogiri_Had_Etebar_TarafHesab"].ToString()))
                                        {
                                            FarsiMessageBox.MsgBox.ShowMessage(0, " امکان ثبت عملیات در صورت بیشتر شدن مانده از اعتبار برای طرفحساب " + cmbTarafHesab_Factor.Text + " وجود ندارد "
                                                                                    , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                        return true;
                                    }
                                    else if (result1 == DialogResult.Yes)
                                        return false;
                                }
                            }
                        }
                    }
                }
                else if (ID_FF1 != 0)
                {
                    // On edit the check first compares the stored BG_F with the new remaining
                    // amount. If the old amount is at least as large, for example 3,000,000
                    // against 2,500,000, the method returns true at once and skips the limit test.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "ALL_Mnd1", long.Parse(txtID_tbl_TarafHesab.Text), GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht");
                    if (double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString()) > 0)
                    {
                        if (dtSearch.Rows[0]["Type_Mnd"].ToString() == "بستانکار" || dtSearch.Rows[0]["Type_Mnd"].ToString() == "بی حساب")
                        {
                            Mablagh = double.Parse(TBagimande.Text.Trim().Replace(",", ""));
                            if (double.Parse(dtOld_Factor.Rows[0]["BG_F"].ToString()) >= Mablagh)
                                return true;
                            // When the amount has grown, the sum is computed as for a new invoice.
                            // For example, remaining 6,000,000 less Mnd 2,000,000 gives 4,000,000,
                            // which is compared with the limit.
                            Mablagh -= double.Parse(dtSearch.Rows[0]["Mnd"].ToString());
                            if (Mablagh < 0) Mablagh = 0;
                            if (Mablagh > double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString()))
                            {
                                var result1 = FarsiMessageBox.MsgBox.ShowMessage(0, "مبلغ فاکتور از سقف اعتبار نقدی طرفحساب بیشتر می باشد، آیا مایل به ثبت فاکتور می باشید"
                                                                                , "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                if (result1 == DialogResult.No)
                                {
                                    if (Convert.ToBoolean(dtSearch.Rows[0]["Jelogiri_Had_Etebar_TarafHesab"].ToString()))
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, " امکان ثبت عملیات در صورت بیشتر شدن مانده از اعتبار برای طرفحساب " + cmbTarafHesab_Factor.Text + " وجود ندارد "
                                                                                , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    return true;
                                }
                                else if (result1 == DialogResult.Yes)
                                    return false;
                            }
                        }
                        else if (dtSearch.Rows[0]["Type_Mnd"].ToString() == "بدهکار")
                        {
                            // A debtor party being edited is checked the same way as a new one,
                            // after the same early return when BG_F is at least the remaining
                            // amount.
                            Mablagh = double.Parse(TBagimande.Text.Trim().Replace(",", ""));
                            if (double.Parse(dtOld_Factor.Rows[0]["BG_F"].ToString()) >= Mablagh)
                                return true;
                            Mablagh += double.Parse(dtSearch.Rows[0]["Mnd"].ToString());
                            if (Mablagh > double.Parse(dtSearch.Rows[0]["Mnd"].ToString()))
                            {
                                if (Mablagh > double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString()))
                                {
                                    var result1 = FarsiMessageBox.MsgBox.ShowMessage(0, "مبلغ فاکتور از سقف اعتبار نقدی طرفحساب بیشتر می باشد، آیا مایل به فاکتور می باشید"
                                                                                    , "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                    if (result1 == DialogResult.No)
                                    {
                                        if (Convert.ToBoolean(dtSearch.Rows[0]["Jelogiri_Had_Etebar_TarafHesab"].ToString()))
                                        {
                                            FarsiMessageBox.MsgBox.ShowMessage(0, " امکان ثبت عملیات در صورت بیشتر شدن مانده از اعتبار برای طرفحساب " + cmbTarafHesab_Factor.Text + " وجود ندارد "
                                                                                    , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                        return true;
                                    }
                                    else if (result1 == DialogResult.Yes)
                                        return false;
                                }
                            }
                        }
                    }
                }

                // Reached when every check passed or the credit block ended without a prompt, for
                // example when the limit is zero or the total stays within it.
                return true;
            }
            catch (Exception ex)
            {
                // Errors from any step, whether parsing, a missing row, a database call or a
                // closed form, show the exception text and return false so that nothing is saved.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                                                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
