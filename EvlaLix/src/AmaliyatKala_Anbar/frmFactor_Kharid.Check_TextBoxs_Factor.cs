/*
 * Checks a purchase invoice form before it is saved, in two passes that share the form's `i`
 * counter and `dtSearch` table. Check_TextBoxs covers the header: the counterparty, invoice type,
 * number and date. It then checks period locks such as stock counts, cost calculation and year-end
 * closing documents, then the configured purchase accounts and the currency. Check_Factor checks
 * each grid row's warehouse, quantity, unit price and discount cells. Each check stops at the
 * first problem, shows a warning and returns false; some problems also rewrite grid or form values
 * or close the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ClassLayer;
using DorlaRex;
using ClassLayer.Factor;
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Amaliyat_Maly_Class;
using FarsiMessageBox;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Kharid : Form
    {
        /// <summary>
        /// Runs the header checks in a fixed order and returns true only if every one passes.
        /// Besides validating, it can regenerate the invoice number, turn off chkHaz_Shekan and
        /// recalculate, save a new counterparty through Save_TarafHesab, or set
        /// Close_This_Page_Without_Update and close the form.
        /// </summary>
        bool Check_TextBoxs()
        {
            // Any parse or data-access exception below lands in the catch, which shows the
            // exception text and returns false. Examples are long.Parse on a non-numeric ID cell,
            // or Rows[0] on an empty settings table.
            try
            {
                if (cmbTarafHesab_Factor.Text.Trim() == "")
                {
                    MsgBox.ShowMessage(0, ".طرف حساب فاکتور را مشخص نمایید", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    return false;
                }

                // Exactly one purchase type is expected; with neither radio button checked there
                // is no control to focus, so only the warning is shown.
                if (!rdoKharid_Dakheli.Checked && !rdoKharid_Varedaty.Checked)
                {
                    MsgBox.ShowMessage(0, ".نوع فاکتور را مشخص نمایید", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                i = 0;
                // Scans the raw, untrimmed text, so any space, sign or separator is rejected here,
                // e.g. "12 3" fails at index 2. An empty string passes the loop and is caught by
                // the next check.
                for (i = 0; i < cmbNumber_Factor.Text.Length; i++)
                {
                    if (!char.IsDigit(cmbNumber_Factor.Text[i]))
                    {
                        MsgBox.ShowMessage(0, ".شماره فاکتور وارد شده نامعتبر است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbNumber_Factor.Focus();
                        cmbNumber_Factor.SelectAll();
                        return false;
                    }
                }

                // The empty test comes first so long.Parse is never called on "". All-zero input
                // such as "000" parses to 0 and is rejected. A digit string too large for a long
                // makes long.Parse throw, which ends in the catch.
                if (cmbNumber_Factor.Text.Trim() == "" || long.Parse(cmbNumber_Factor.Text.Trim()) <= 0)
                {
                    MsgBox.ShowMessage(0, ".شماره فاکتور وارد نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbNumber_Factor.Focus();
                    cmbNumber_Factor.SelectAll();
                    return false;
                }
                // When Global_ID_tbl_S1 is 0 the number may have at most 12 digits: 999999999999
                // passes, while 1000000000000 triggers a new number from Create_Number_Factor and
                // a silent false.
                if (long.Parse(cmbNumber_Factor.Text.Trim()) > 999999999999 && GlobalVars.Global_ID_tbl_S1 == 0)
                {
                    Create_Number_Factor();
                    return false;
                }

                // With a nonzero Global_ID_tbl_S1 the limit is 18 digits; going past it shows the
                // maximum-reached warning before regenerating the number.
                if (long.Parse(cmbNumber_Factor.Text.Trim()) > 999999999999999999 && GlobalVars.Global_ID_tbl_S1 != 0)
                {
                    MsgBox.ShowMessage(0, ".شماره فاکتور تولید شده به حداکثر مقدار خودش رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Create_Number_Factor();
                    return false;
                }

                // The format check runs before the fiscal-year range check, so the range check
                // only sees dates that Check_Date accepts.
                if (!Tarikh_Shamsi.Check_Date(txtDate_Factor.Text))
                {
                    MsgBox.ShowMessage(0, ".تاریخ فاکتور نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDate_Factor.Focus();
                    txtDate_Factor.SelectAll();
                    return false;
                }
                if (!Tarikh_Shamsi.Check_Date_With_SalMaly(txtDate_Factor.Text))
                {
                    MsgBox.ShowMessage(0, "!تاریخ فاکتور در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDate_Factor.Focus();
                    txtDate_Factor.SelectAll();
                    return false;
                }

                // Only rows whose ID_tbl_F_Aglm is zero or negative are looked up. For each such
                // row, the ID_tbl_Kala value is first round-tripped through long.Parse, which
                // keeps non-numeric text out of the query. The warning reports the 1-based row
                // number.
                for (i = 0; i < DgFactor.Rows.Count; i++)
                {
                    if (long.Parse(DgFactor["ID_tbl_F_Aglm", i].Value.ToString()) <= 0)
                    {
                        dtSearch = kala_class.select("select ID_tbl_Kala from tbl_Kala where ID_tbl_Kala=" + long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString()).ToString());

                        if (dtSearch.Rows.Count <= 0)
                        {
                            MsgBox.ShowMessage(0, ".کالای وارد شده در ردیف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }

                // A checked chkHaz_Shekan with a zero or negative txtHazine_Factor (commas
                // stripped) is not an error. The box is unchecked and DgFactor_CellEndEdit is run
                // with null arguments to recompute, then validation continues.
                if (chkHaz_Shekan.Checked && double.Parse(txtHazine_Factor.Text.Trim().Replace(",", "")) <= 0)
                {
                    chkHaz_Shekan.Checked = false;
                    DgFactor_CellEndEdit(null, null);
                }

                // When ID_tbl_PA or ID_tbl_G1 is set, the counterparty is frozen. The current ID
                // must be present and equal the ID_tbl_TarafHesab stored in the first row of
                // dtOld_Factor.
                if (ID_tbl_PA != 0 || ID_tbl_G1 != 0)
                {
                    if (txtID_tbl_TarafHesab.Text.Trim() == "" || !(long.Parse(txtID_tbl_TarafHesab.Text.Trim()) == long.Parse(dtOld_Factor.Rows[0]["ID_tbl_TarafHesab"].ToString())))
                    {
                        MsgBox.ShowMessage(0, "پرداختی و یا قسطی برای فاکتور جاری صورت گرفته است، امکان تغییر طرفحساب وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbTarafHesab_Factor.Focus();
                        cmbTarafHesab_Factor.SelectAll();
                        return false;
                    }
                }

                // An empty or "0" counterparty ID is normalised to "0", and Save_TarafHesab is
                // asked to create the party; its failure aborts validation.
                if (txtID_tbl_TarafHesab.Text.Trim() == "" || txtID_tbl_TarafHesab.Text.Trim() == "0")
                {
                    txtID_tbl_TarafHesab.Text = "0";
                    if (!Save_TarafHesab())
                        return false;
                }

                // The existence check reads the text box again after any Save_TarafHesab call, so
                // it tests whatever ID that call left behind.
                dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(txtID_tbl_TarafHesab.Text.Trim()).ToString());

                if (dtSearch.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".طرفحساب در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Only existing invoices (nonzero ID_tbl_F_Kh1) are compared against
                // dt_Old_Update. If Chek_AllReady_Updated reports a mismatch, the form records
                // "Close_Without_Update" and closes itself, and false is returned.
                if (ID_tbl_F_Kh1 != 0)
                {
                    if (!factor_Kharid_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_F_Kh1))
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return false;
                    }
                }

                // Fetches the Dt of the newest tbl_Anb_G row whose ID_tbl_S1_Kasr or
                // ID_tbl_S1_Ezafi is nonzero, taken by descending ID_tbl_Anb_G.
                dtSearch = kala_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");

                if (dtSearch.Rows.Count > 0)
                {
                    // The stock-count date limit is applied only to new invoices (ID_tbl_F_Kh1
                    // zero or below); edits of saved invoices skip it.
                    if (ID_tbl_F_Kh1 <= 0)
                    {
                        if (!Tarikh_Shamsi.Check_Date_IS_LowerEqual_Or_No(txtDate_Factor.Text, dtSearch.Rows[0]["Dt"].ToString()))
                        {
                            MsgBox.ShowMessage(0, "!تاریخ فاکتور نباید از تاریخ آخرین انبارگردانی کوچکتر باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            txtDate_Factor.Focus();
                            txtDate_Factor.SelectAll();
                            return false;
                        }
                    }
                }

                // Uses the End_Date of the newest tbl_ReC_Bah row for the current fiscal year.
                // Unlike the stock-count check, this applies to both new and existing invoices.
                dtSearch = s1_class.select("select End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_ReC_Bah desc");

                if (dtSearch.Rows.Count > 0)
                {
                    if (!Tarikh_Shamsi.Check_Date_IS_LowerEqual_Or_No(txtDate_Factor.Text, dtSearch.Rows[0]["End_Date"].ToString()))
                    {
                        MsgBox.ShowMessage(0, ".تاریخ فاکتور قبل از محاسبه بهای تمام شده می باشد، امکان ثبت وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // An existing invoice that fails here records "Close_With_Update" and
                        // closes the form; a new invoice just gets false.
                        if (ID_tbl_F_Kh1 > 0)
                        {
                            Close_This_Page_Without_Update = "Close_With_Update";
                            this.Close();
                            return false;
                        }
                        return false;
                    }
                }

                // Any document of type Ekhtetamye in the current fiscal year blocks saving, with
                // the same close-on-existing handling as the cost check above.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmFactor_Kharid");

                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (ID_tbl_F_Kh1 > 0)
                    {
                        Close_This_Page_Without_Update = "Close_With_Update";
                        this.Close();
                        return false;
                    }
                    return false;
                }

                // Same pattern for a Bastan_HesabHaye_Sod_Zyany document in the current fiscal
                // year.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmFactor_Kharid");

                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (ID_tbl_F_Kh1 > 0)
                    {
                        Close_This_Page_Without_Update = "Close_With_Update";
                        this.Close();
                        return false;
                    }
                    return false;
                }

                // The settings table is read through Rows[0] below, so a result with no rows
                // throws and ends in the catch.
                dtSetting_Hesab = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett_F_kh", 1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmSettings");

                if (rdoKharid_Dakheli.Checked)
                {
                    // Domestic purchases need three configured account IDs (Mal, AV and Tkh with
                    // the _D suffix). Each one counts as missing when its text is "" or "0".
                    if (dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_Kh_D"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_Kh_D"].ToString() == "0" ||
                        dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_Kh_D"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_Kh_D"].ToString() == "0" ||
                        dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_Kh_D"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_Kh_D"].ToString() == "0")
                    {
                        MsgBox.ShowMessage(0, "ثبت فاکتور خرید داخلی امکانپذیر نمی باشد، حساب های خرید داخلی را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }

                if (rdoKharid_Varedaty.Checked)
                {
                    // Import purchases need four accounts, the _V versions of those three plus
                    // ID_tbl_Hesab_MMa_Kh_V.
                    if (dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_Kh_V"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_Kh_V"].ToString() == "0" ||
                        dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_Kh_V"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_Kh_V"].ToString() == "0" ||
                        dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_Kh_V"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_Kh_V"].ToString() == "0" ||
                        dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_MMa_Kh_V"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_MMa_Kh_V"].ToString() == "0")
                    {
                        MsgBox.ShowMessage(0, "ثبت فاکتور خرید وارداتی امکانپذیر نمی باشد، حساب های خرید وارداتی را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }

                // Currency fields are checked only when chkArz is set. The rate has commas removed
                // before parsing, so "1,250" becomes 1250 and passes. A value of 0 or a negative
                // value is rejected.
                if (chkArz.Checked)
                {
                    if (double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")) <= 0)
                    {
                        MsgBox.ShowMessage(0, ".نرخ ارز وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // The currency ID must parse as a number above zero before it is put into the
                    // existence query below.
                    if (double.Parse(txtID_tbl_Arz.Text) <= 0)
                    {
                        MsgBox.ShowMessage(0, ".ارز انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return false;
                    }

                    dtSearch = Tarafhesab_class.select("select ID_tbl_Arz from tbl_Arz where ID_tbl_Arz=" + txtID_tbl_Arz.Text.Trim());

                    if (!(dtSearch.Rows.Count > 0))
                    {
                        MsgBox.ShowMessage(0, ".ارز انتخاب شده از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }

                // Reached only after every check above has passed.
                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Validates every grid row and fills in each row's ID_tbl_Anbar from its warehouse name.
        /// Returns false on the first bad row, naming its 1-based number.
        /// </summary>
        bool Check_Factor()
        {
            // Reset before the try so the catch handler can tell which row was being checked. If
            // the total parse at the top throws, i is still 0 and the first row's discounts get
            // zeroed.
            i = 0;
            try
            {
                // An empty grid or a net total of zero or less (commas stripped) clears the
                // summary boxes to "0". The one exception is TCount_Kol_Mablagh3, which is set to
                // an empty string.
                if (DgFactor.Rows.Count <= 0 || double.Parse(txtMablagh_Khales_Radif.Text.Trim().Replace(",", "")) <= 0)
                {
                    txtKol_Tedad_Farei.Text = "0";
                    TMablagh_Takhfif_RadifHaye_KalaHa.Text = "0";
                    TMablagh_Maliyat.Text = "0";
                    TMablagh_Avarez.Text = "0";
                    txtMablagh_Khales_Radif.Text = "0";
                    TCount_Kol_Mablagh2.Text = "0";
                    TCount_Kol_Mablagh3.Text = "";

                    MsgBox.ShowMessage(0, ".هیچ کالایی انتخاب نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                for (i = 0; i < DgFactor.Rows.Count; i++)
                {
                    // Each row's Mogayese_Shode_Ast flag is reset as the loop reaches it. Rows
                    // after a failing row keep their previous flag.
                    DgFactor["Mogayese_Shode_Ast", i].Value = "False";

                    // A null or "0" warehouse name is treated the same as a name not found. Single
                    // quotes in the name are doubled before it is placed in the N'...' literal.
                    if (DgFactor["Name_Anbar", i].Value != null && DgFactor["Name_Anbar", i].Value.ToString() != "0")
                    {
                        dtSearch = anbar_class.select("select ID_tbl_Anbar from tbl_Anbar where Name_Anbar=N'" + DgFactor["Name_Anbar", i].Value.ToString().Replace("'", "''") + "'");

                        if (!(dtSearch.Rows.Count > 0))
                        {
                            MsgBox.ShowMessage(0, ".انبار انتخاب شده در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }

                        // Writes the resolved warehouse ID back into the grid as text, so later
                        // code can read it from ID_tbl_Anbar.
                        DgFactor["ID_tbl_Anbar", i].Value = dtSearch.Rows[0]["ID_tbl_Anbar"].ToString();
                    }
                    else
                    {
                        MsgBox.ShowMessage(0, ".انبار انتخاب شده در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // A null Tedad cell throws on ToString and ends in the catch; blank text is
                    // reported here instead.
                    if (DgFactor["Tedad", i].Value.ToString().Trim() == String.Empty)
                    {
                        MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت تعداد در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // Quantities must be strictly positive: 0 and -1 fail, while 0.5 passes.
                    if (double.Parse(DgFactor["Tedad", i].Value.ToString().Trim()) <= 0)
                    {
                        MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت تعداد در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }


                    if (DgFactor["Fi_Bed_Haz", i].Value.ToString().Trim() != String.Empty)
                    {
                        if (double.Parse(DgFactor["Fi_Bed_Haz", i].Value.ToString().Trim()) <= 0)
                        {
                            MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت فی کالا در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    else
                    {
                        // A blank unit price is set to "0" before the warning, leaving the cell
                        // parseable for later edits.
                        DgFactor["Fi_Bed_Haz", i].Value = "0";
                        MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت فی کالا در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // If either cell of the first discount pair is null, both are set to "0" and
                    // the row is rejected, so the user sees zeros rather than empty cells.
                    if (DgFactor["Takhfif_Radif_Megdar_Kala", i].Value == null || DgFactor["Takhfif_Radif_Darsad_Kala", i].Value == null)
                    {
                        DgFactor["Takhfif_Radif_Megdar_Kala", i].Value = "0";
                        DgFactor["Takhfif_Radif_Darsad_Kala", i].Value = "0";

                        MsgBox.ShowMessage(0, ".مقدار وارد شده در تخفیف کالا در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // The second discount pair (the cells ending in 2) gets the same null
                    // handling.
                    if (DgFactor["Takhfif_Radif_Megdar_Kala2", i].Value == null || DgFactor["Takhfif_Radif_Darsad_Kala2", i].Value == null)
                    {
                        DgFactor["Takhfif_Radif_Megdar_Kala2", i].Value = "0";
                        DgFactor["Takhfif_Radif_Darsad_Kala2", i].Value = "0";

                        MsgBox.ShowMessage(0, ".مقدار وارد شده در تخفیف کالا در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // After a full loop i equals Rows.Count, so the guard only fires when a row was
                // being checked. In that case all four discount cells of that row are zeroed. For
                // example, an unparseable Tedad on the third row (i = 2) zeroes that row's
                // discounts before the message appears.
                if (i < DgFactor.Rows.Count)
                {
                    DgFactor["Takhfif_Radif_Megdar_Kala", i].Value = "0";
                    DgFactor["Takhfif_Radif_Darsad_Kala", i].Value = "0";
                    DgFactor["Takhfif_Radif_Megdar_Kala2", i].Value = "0";
                    DgFactor["Takhfif_Radif_Darsad_Kala2", i].Value = "0";
                }

                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
