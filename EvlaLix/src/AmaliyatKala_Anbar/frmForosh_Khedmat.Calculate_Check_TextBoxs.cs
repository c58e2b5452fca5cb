/*
 * Recomputes a service sales invoice's totals from the DG_F grid and validates its header before
 * it is saved, for both the sales form and the sales-return form, told apart by
 * Type_Call_This_Page. Calculate_Factor clears the summary text boxes and sums the grid columns
 * into them. It then adds company costs and taxes, applies the cash discount as a percentage or an
 * amount, and writes the net total, the remaining balance and the total in words. Check_TextBoxs
 * runs an ordered chain of UI checks, database lookups and accounting checks, and stops at the
 * first failure with a message and false. Both methods share form fields such as Mablagh,
 * Takhfif_Nagdi_Megdar, Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar, dtSearch and dtSetting_Hesab.
 */
using FarsiMessageBox;
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using System;
using System.Windows.Forms;
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Factor;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmForosh_Khedmat : Form
    {
        #region Calculate_Factor
        /// <summary>
        /// Recomputes every total from scratch on each call, so it can run after any grid or
        /// discount edit; it returns nothing and reports problems only through message boxes.
        /// </summary>
        private void Calculate_Factor()
        {
            // Any parse failure or missing cell value in the grid or text boxes lands in the catch
            // below, and the summary boxes may then hold partial sums.
            try
            {
                // Any recalculation changes the totals, so the invoice is marked unsaved until it
                // is saved again.
                Save_Final_Factor = "Not_Saved";
                //------------------------------
                double Mablagh_Kol_Khales = 0;
                //------------------------------
                Mablagh = 0;
                // The loop below uses these text boxes as accumulators: it parses their current
                // text and writes the new sum back, so each one must start at "0" before the first
                // row.
                txtJam_Porsant.Text = "0";
                txtKol_Tedad.Text = "0";
                txtMablagh_Takhfif_RadifHaye_KalaHa.Text = "0";
                txtMablagh_Koll.Text = "0";
                txtJam_Takhfifat.Text = "0";
                txtMablagh_Maliyat.Text = "0";
                txtMablagh_Avarez.Text = "0";
                // Holds the floored sum of the row net amounts once the loop finishes.
                txtMablagh_Khales_Radif.Text = "0";
                // Receives the final net payable after the discount; it stays "0" when the grid is
                // empty.
                txtCount_Kol_Mablagh2.Text = "0";
                // Receives the net payable minus the amount already received; it stays "0" for an
                // empty grid.
                txtBagimande.Text = "0";
                // Cleared to empty rather than "0" because it holds the total written in words,
                // not a number.
                txtCount_Kol_Mablagh3.Text = "";
                //------------------------------------------
                if (DG_F.Rows.Count > 0)
                {
                    // Each row adds its commission, quantity, tax, levy, row discount and gross
                    // amount to its text box. Each row net amount is floored before it is added,
                    // so rows of 10.6 and 20.7 give 30, not 31. A null cell Value throws and is
                    // handled by the catch.
                    for (int i = 0; i < DG_F.Rows.Count; i++)
                    {
                        // Commas are not stripped on this line, so these cells and the box are
                        // parsed exactly as stored.
                        txtJam_Porsant.Text = (double.Parse(txtJam_Porsant.Text) + double.Parse(DG_F.Rows[i].Cells["Pors_Mbg_Rdf"].Value.ToString())).ToString();
                        //---------
                        txtKol_Tedad.Text = (double.Parse(txtKol_Tedad.Text) + double.Parse(DG_F.Rows[i].Cells["Tedad"].Value.ToString())).ToString();
                        //---------
                        txtMablagh_Maliyat.Text = (double.Parse(txtMablagh_Maliyat.Text) + double.Parse(DG_F.Rows[i].Cells["Mbg_MA_Radf_K"].Value.ToString())).ToString();
                        //---------
                        txtMablagh_Avarez.Text = (double.Parse(txtMablagh_Avarez.Text) + double.Parse(DG_F.Rows[i].Cells["Mbg_AV_Radf_K"].Value.ToString())).ToString();
                        //---------
                        txtMablagh_Takhfif_RadifHaye_KalaHa.Text = (double.Parse(txtMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + double.Parse(DG_F.Rows[i].Cells["Takhfif_Radif_Megdar_Khedmat"].Value.ToString().Replace(",", "").Trim()))
                                                                  .ToString();
                        //---------
                        txtMablagh_Koll.Text = (double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) + double.Parse(DG_F.Rows[i].Cells["Mablagh_Kol_Radif"].Value.ToString().Replace(",", "").Trim())).ToString();
                        //---------
                        Mablagh_Kol_Khales =
                            Mablagh_Kol_Khales + (double)(Math.Floor(double.Parse(DG_F.Rows[i].Cells["Mablagh_Khales_Radif"].Value.ToString().Replace(",", "").Trim())));
                    }
                    //------------------------------------------
                    txtMablagh_Khales_Radif.Text = Math.Floor(Mablagh_Kol_Khales).ToString();
                    //------------------------------------------
                    Mablagh_Kol_Khales += double.Parse(txtHazine_Factor_By_Company.Text.Trim().Replace(",", ""));
                    //------------------------------------------
                    if (dthazine_By_Company.Rows.Count > 0)
                    {
                        // For a sales invoice, the income-tax total from the first row of
                        // dthazine_By_Company is added on top of the rows plus the company cost.
                        if (Type_Call_This_Page == "frmForosh_Khedmat")
                        {
                            // Only the first row of the company-cost table is read, even if it
                            // holds more rows.
                            Mablagh_Kol_Khales +=
                                (double.Parse(dthazine_By_Company.Rows[0]["Jam_Mbg_Maliyat_DarAmad"].ToString()));
                        }
                        // For a sales return, the tax and levy totals from the company-cost table
                        // are added instead. If Type_Call_This_Page matches neither value, nothing
                        // is added.
                        if (Type_Call_This_Page == "frmBargashtAz_Forosh_Khedmat")
                        {
                            // Tax and levy are added as two separate amounts.
                            Mablagh_Kol_Khales += (double.Parse(dthazine_By_Company.Rows[0]["Jam_M_Maliyat_Radif"].ToString()));
                            Mablagh_Kol_Khales += (double.Parse(dthazine_By_Company.Rows[0]["Jam_M_Avarez_Radif"].ToString()));
                        }
                    }
                    //------------------------------------------
                    txtJam_Takhfifat.Text = (double.Parse(txtMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""))).ToString();
                    //------------------------------------------
                    if (Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar == "Darsad" && Takhfif_Nagdi_Megdar > 0)
                    {
                        // In percentage mode Takhfif_Nagdi_Megdar holds a percent on entry and is
                        // turned into an amount. For example, a total of 2,000,000 with 5 gives
                        // 100,000.
                        Mablagh = Mablagh_Kol_Khales * Takhfif_Nagdi_Megdar / 100;
                        // The field now holds the amount instead of the percent; together with the
                        // mode being set to "Megdar" below, a later call treats it as an amount.
                        // Math.Round's default rounds halves to even, so 2.5 becomes 2.
                        Takhfif_Nagdi_Megdar = Math.Round(Mablagh);
                        //---------
                        txtTakhfif_Nagdi_Megdar_Factor.Text = (Math.Round(Mablagh)).ToString();
                        //---------
                        Old_Takhfif_Nagdi_Megdar = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                    }
                    //------------------------------------------
                    if (Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar == "Megdar")
                    {
                        // A discount larger than the whole invoice is rejected: both discount
                        // boxes and the field are zeroed and the user is warned. A discount
                        // exactly equal to the total matches neither branch, so it is kept and the
                        // percentage box is left unchanged.
                        if (Takhfif_Nagdi_Megdar > Mablagh_Kol_Khales)
                        {
                            txtTakhfif_Nagdi_Darsad_Factor.Text = "0";
                            txtTakhfif_Nagdi_Megdar_Factor.Text = "0";
                            Takhfif_Nagdi_Megdar = 0;
                            // The mode is cleared here but is set back to "Megdar" right after
                            // this block.
                            Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar = "";
                            // Only a warning is shown; the calculation goes on with a zero cash
                            // discount.
                            MsgBox.ShowMessage(0, ".تخفیف نقدی اعمال شده نباید بیشتر از مبلغ فاکتور باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                        else if (Takhfif_Nagdi_Megdar > 0 && Takhfif_Nagdi_Megdar < Mablagh_Kol_Khales)
                        {
                            // Derives the percentage from the amount, for example 100,000 * 100 /
                            // 2,000,000 = 5.
                            Mablagh = Takhfif_Nagdi_Megdar * 100 / Mablagh_Kol_Khales;
                            // The string is split on '/', so a fractional part is found only when
                            // the number's text uses '/' as its decimal separator; otherwise there
                            // is one piece and the whole text is shown.
                            string[] formatNumber = Mablagh.ToString().Split('/');

                            // The integer part is always shown; the fraction is appended below
                            // only if there is one.
                            txtTakhfif_Nagdi_Darsad_Factor.Text = formatNumber[0];

                            // When there is a fractional part, it is cut to at most two digits
                            // without rounding, so 3/456 is shown as 3/45.
                            if (formatNumber.Length > 1)
                            {
                                // Inputs with a one-digit fraction, such as 3/4, are appended as
                                // they are.
                                if (formatNumber[1].Length >= 2) txtTakhfif_Nagdi_Darsad_Factor.Text += "/" + formatNumber[1].Substring(0, 2);
                                else txtTakhfif_Nagdi_Darsad_Factor.Text += "/" + formatNumber[1];

                                // The stored old percentage is updated only when the percentage
                                // has a fraction; a whole-number result leaves
                                // Old_Takhfif_Nagdi_Darsad as it was.
                                Old_Takhfif_Nagdi_Darsad = double.Parse(txtTakhfif_Nagdi_Darsad_Factor.Text.Trim().Replace(",", ""));
                            }
                        }
                    }
                    // After either mode is handled, the discount field holds an amount, so the
                    // mode is forced to amount for the next recalculation.
                    Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar = "Megdar";
                    // Recomputes total discounts with the final cash-discount amount, replacing
                    // the earlier sum taken from the text box, which could still hold a percentage
                    // or a rejected value.
                    txtJam_Takhfifat.Text = (double.Parse(txtMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + Takhfif_Nagdi_Megdar).ToString();
                    //------------------------------------------
                    Mablagh_Kol_Khales -= Takhfif_Nagdi_Megdar;
                    // Net payable is the floored row nets plus the company cost and taxes, minus
                    // the cash discount.
                    txtCount_Kol_Mablagh2.Text = Mablagh_Kol_Khales.ToString();
                    // The remaining balance subtracts what was already received; it can go
                    // negative if more was received than the new net.
                    txtBagimande.Text = (Mablagh_Kol_Khales - Old_Mablagh_Daryaft_Factor).ToString();
                    //------------------------------------------
                    txtCount_Kol_Mablagh3.Text = Number_To_Harf_class.num2str(double.Parse(txtCount_Kol_Mablagh2.Text.Replace(",", "").Trim()).ToString());
                    // The currency word is appended after the number is converted to Persian
                    // words.
                    txtCount_Kol_Mablagh3.Text += " ریال";
                }
            }
            catch (Exception ex)
            {
                // Mablagh is reset so no partial discount result survives a failed calculation.
                Mablagh = 0;
                // The exception text is shown as is; the summary boxes keep whatever values they
                // reached before the failure.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        /// <summary>
        /// Returns true only if every check passes, in order: counterparty and invoice number,
        /// date, grid services, counterparty rules, executor, staleness, account settings, marketer
        /// commission, then year-end closings. Some failures have side effects: a new counterparty
        /// may be saved, the invoice number regenerated, or the form closed.
        /// </summary>
        private bool Check_TextBoxs()
        {
            try
            {
                if (cmbTarafHesab_Factor.Text.Trim() == "")
                {
                    MsgBox.ShowMessage(0, ".طرف حساب فاکتور را مشخص نمایید", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus(); cmbTarafHesab_Factor.SelectAll();
                    return false;
                }
                //-------------------------- Check Number Factor
                for (int i = 0; i < cmbNumber_Factor.Text.Length; i++)
                {
                    // Every character must be a digit, so signs, spaces and separators are
                    // rejected. An empty text passes this loop and is caught by the next check.
                    if (char.IsDigit(cmbNumber_Factor.Text[i]) == false)
                    {
                        MsgBox.ShowMessage(0, ".شماره فاکتور وارد شده نامعتبر است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbNumber_Factor.Focus(); cmbNumber_Factor.SelectAll();
                        return false;
                    }
                }
                // A digit string too long for a long makes long.Parse throw, and the catch reports
                // it.
                if (cmbNumber_Factor.Text.Trim() == "" || long.Parse(cmbNumber_Factor.Text.Trim()) <= 0)
                {
                    MsgBox.ShowMessage(0, ".شماره فاکتور وارد نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbNumber_Factor.Focus(); cmbNumber_Factor.SelectAll();
                    return false;
                }
                // When Global_ID_tbl_S1 is 0 the number may have at most twelve digits; a longer
                // one is silently regenerated and the save is blocked.
                if ((long.Parse(cmbNumber_Factor.Text.Trim()) > 999999999999) && (GlobalVars.Global_ID_tbl_S1 == 0))
                {
                    Create_Number_Factor();
                    return false;
                }
                // When Global_ID_tbl_S1 is not 0 the limit is eighteen digits, and the user is
                // told before the number is regenerated.
                if ((long.Parse(cmbNumber_Factor.Text.Trim()) > 999999999999999999) && (GlobalVars.Global_ID_tbl_S1 != 0))
                {
                    MsgBox.ShowMessage(0, ".شماره فاکتور تولید شده به حداکثر مقدار خودش رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // The regenerated number is not checked again here; the caller has to run this
                    // validation a second time.
                    Create_Number_Factor();
                    return false;
                }
                //-------------------------- 
                if (Tarikh_Shamsi.Check_Date(txtDate_Factor.Text) == false)
                {
                    // Format is checked first, so the fiscal-year range check below only sees a
                    // valid date.
                    MsgBox.ShowMessage(0, ".تاریخ فاکتور نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDate_Factor.Focus(); txtDate_Factor.SelectAll();
                    return false;
                }
                if (Tarikh_Shamsi.Check_Date_With_SalMaly(txtDate_Factor.Text) == false)
                {
                    // A valid date outside the current fiscal year is rejected.
                    MsgBox.ShowMessage(0, "!تاریخ فاکتور در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDate_Factor.Focus(); txtDate_Factor.SelectAll();
                    return false;
                }
                //--------------------
                for (int i = 0; i < DG_F.Rows.Count; i++)
                {
                    // Only rows whose ID_tbl_F_Aglm_Khed is zero or negative are checked for their
                    // service still existing in tbl_Khedmat; rows with a positive id skip the
                    // lookup.
                    if (long.Parse(DG_F.Rows[i].Cells["ID_tbl_F_Aglm_Khed"].Value.ToString()) <= 0)
                    {
                        // The id is parsed to a long before it is joined into the SQL text, so a
                        // non-numeric cell throws instead of reaching the query.
                        dtSearch = khedmat_class.select("select ID_tbl_Khedmat from tbl_Khedmat where ID_tbl_Khedmat=" + long.Parse(DG_F.Rows[i].Cells["ID_tbl_Khedmat"].Value.ToString()).ToString());
                        if (dtSearch.Rows.Count <= 0)
                        {
                            // The row number in the message is counted from one (i + 1).
                            MsgBox.ShowMessage(0, ".خدمت وارد شده در ردیف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ",
                                "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // Focus is not moved here because the problem is in a grid row, not a
                            // single text box.
                            return false;
                        }
                    }
                }
                //--------------------
                if (ID_tbl_DA != 0)
                {
                    // Once a receipt exists (ID_tbl_DA not 0), the counterparty cannot change: the
                    // current id, with an empty box counted as 0, must equal the one in the first
                    // row of dtOld_Factor_Khedmat.
                    if ((tID_tbl_TarafHesab.Text.Trim() == "" ? 0 : long.Parse(tID_tbl_TarafHesab.Text.Trim())) != long.Parse(dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab"].ToString()))
                    {
                        MsgBox.ShowMessage(0, "دریافتی برای فاکتور جاری صورت گرفته است، امکان تغییر طرفحساب وجود ندارد", "خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbTarafHesab_Factor.Focus(); cmbTarafHesab_Factor.SelectAll();
                        return false;
                    }
                }
                // An empty or zero counterparty id means it must first be saved through
                // Save_TarafHesab; if that fails, validation stops.
                if (tID_tbl_TarafHesab.Text.Trim() == "" || tID_tbl_TarafHesab.Text.Trim() == "0")
                {
                    //-----------------------
                    tID_tbl_TarafHesab.Text = "0";
                    if (Save_TarafHesab() == false) return false;
                }
                // The id is read from the text box again, so whatever Save_TarafHesab left there
                // is what gets checked in tbl_TarafHesab.
                dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(tID_tbl_TarafHesab.Text.Trim()));
                if (dtSearch.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".طرفحساب در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                //-----------------------
                if (txtID_tbl_TarafHesab_Moj.Text.Trim() != "" && txtID_tbl_TarafHesab_Moj.Text.Trim() != "0")
                {
                    // A chosen overall executor must still exist, still be marked as an employee
                    // (Karmand_TarafHesab), and have State true; these three are checked in that
                    // order.
                    dtSearch = s1_class.select("select ID_tbl_TarafHesab,Karmand_TarafHesab,State from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(txtID_tbl_TarafHesab_Moj.Text.Trim()).ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, " مجری کلی خدمت وارد شده از سیستم حذف شده است ",
                            "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Karmand_TarafHesab"].ToString()) == false)
                    {
                        MsgBox.ShowMessage(0, " مجری کلی خدمت وارد شده از لیست کارمندان سیستم خارج شده است ",
                            "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    if (Convert.ToBoolean(dtSearch.Rows[0]["State"].ToString()) == false)
                    {
                        MsgBox.ShowMessage(0, " مجری کلی خدمت وارد شده به لیست سیاه رفته است ",
                            "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                //------------------------------------------

                if (Type_Call_This_Page == "frmForosh_Khedmat")
                {
                    // When editing an existing sales invoice, Chek_AllReady_Updated compares it
                    // with the snapshot in dt_Old_Update. If that fails, the form closes without
                    // updating and validation fails.
                    if (ID_tbl_FF_KHed1 != 0)
                    {
                        if (Forosh_Khedmat_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_FF_KHed1) == false)
                        {
                            // This flag is set before Close so that code run during closing can
                            // read why the form is closing.
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            Close();
                            return false;
                        }
                    }
                }
                else if (Type_Call_This_Page == "frmBargashtAz_Forosh_Khedmat")
                {
                    if (ID_tbl_FF_KHed1 != 0)
                    {
                        // The same staleness check for returns, using the returns class.
                        if (BargashtAz_Forosh_Khedmat_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_FF_KHed1) == false)
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            Close();
                            return false;
                        }
                    }
                }
                //---------------------------------------------------------
                dtSetting_Hesab = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett_F_khed", 1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmSettings");
                //--Check_Sales
                if (dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_DrAmad_Khed"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_DrAmad_Khed"].ToString() == "0" ||
                    dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bargasht_Khed"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bargasht_Khed"].ToString() == "0" ||
                    dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_Khed"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_Khed"].ToString() == "0" ||
                    dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Av_Khed"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Av_Khed"].ToString() == "0" ||
                    dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkhf_Khed"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkhf_Khed"].ToString() == "0" ||
                    dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_PorsMoj_Khed"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_PorsMoj_Khed"].ToString() == "0")
                {
                    // All six service accounts (income, return, tax, levy, discount, executor
                    // commission) in the first settings row must be non-empty and nonzero before
                    // any service invoice is saved.
                    MsgBox.ShowMessage(0, "ثبت فاکتور خدمت امکانپذیر نمی باشد، حساب های خدمات را از صفحه تنظیمات سیستم تنظیم نمایید",
                        "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                //-------------Porsant Bzy               
                if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && txtID_tbl_TarafHesab_Bzy.Text.Trim() != "0" && double.Parse(txtPorsant_Bzy.Text.Trim().Replace(",", "")) > 0)
                {
                    // Runs only when a marketer is set and the commission entered is above zero;
                    // the marketer row is joined to its counterparty to read State_Pors and the
                    // calculation type.
                    dtSearch = s1_class.select(@"select State_Pors,Type_Mohasebe_Porsant_Bzy from tbl_Bzy 
                                                            inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                            where ID_tbl_Bzy=" + long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()));
                    //------------If have Porsant
                    if (Convert.ToBoolean(dtSearch.Rows[0]["State_Pors"].ToString()) == true && int.Parse(dtSearch.Rows[0]["Type_Mohasebe_Porsant_Bzy"].ToString()) == 0)
                    {
                        // The marketer-commission account is required only when commission is
                        // enabled and the calculation type is 0.
                        if (dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_PorsBzy_Khed"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_PorsBzy_Khed"].ToString() == "0")
                        {
                            MsgBox.ShowMessage(0, "ثبت فاکتور خدمت امکانپذیر نمی باشد، حساب پورسانت بازاریاب را از صفحه تنظیمات سیستم تنظیم نمایید",
                                "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                //-------
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly,
                    "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmForosh_Khedmat");
                // Any closing entry for the profit-and-loss accounts in this fiscal year blocks
                // saving.
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    //-------
                    if (ID_tbl_FF_KHed1 > 0)
                    {
                        // An existing invoice closes the form with the "Close_With_Update" flag,
                        // unlike the staleness case; a new invoice only returns false and leaves
                        // the form open.
                        Close_This_Page_Without_Update = "Close_With_Update";
                        Close();
                        return false;
                    }
                    else return false;
                }
                //-------
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly,
                    "AND(Type_ES1=N'Ekhtetamye')", "frmForosh_Khedmat");
                // A year-end closing entry means the fiscal year is closed, which blocks saving
                // the same way.
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    //-------
                    if (ID_tbl_FF_KHed1 > 0)
                    {
                        // Same exit rule as the profit-and-loss check: an existing invoice closes
                        // the form, a new one only fails.
                        Close_This_Page_Without_Update = "Close_With_Update";
                        Close();
                        return false;
                    }
                    else return false;
                }


                // Reached only after every check passes, including the database lookups.
                return true;
            }
            catch (Exception ex)
            {
                // Any parse, missing-row or database exception is reported, and the invoice is
                // treated as not valid.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
