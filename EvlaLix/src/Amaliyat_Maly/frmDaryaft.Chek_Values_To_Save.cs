/*
 * Validates a receipt form before it is saved, running a fixed sequence of checks and stopping at
 * the first one that fails. The checks cover the cash amount, the check, card-reader, transfer and
 * cash grids, the dates, the counterparty for the chosen receipt type, the currency options, each
 * card and transfer row, the document the form was opened for, and whether the fiscal year has
 * been closed. A failure shows a FarsiMessageBox message or closes the form after setting
 * Close_This_Page_Without_Update, and returns false. Every query result is written into the shared
 * dtSearch field, and totals and snapshots such as J_DA, BAG_Factor, Mablagh_Gest, dt_Old_DA,
 * dt_Gest, dt_Factor and dt_Old_Update are read as they stand, so other form code must fill them
 * before this runs. Besides checking, the method changes the form: it zeroes the cash amount when
 * no box is chosen and replaces cmbMoein and cmbTarafHesab text with names read from the database.
 */
using ClassLayer;
using static ClassLayer.GlobalVars;
using DataLayer;
using Microsoft.Win32;
using EvlaLix.Amaliyat_Maly;
using System;
using System.Data.SqlClient;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmDaryaft : Form
    {
        /// <summary>
        /// Returns true only when all checks pass. Most failures show their own message before
        /// returning false. The Chek_AllReady_Updated branches only close the form and show no
        /// message here. The caller needs only to stop the save when the result is false.
        /// </summary>
        private bool Chek_Values_To_Save()
        {
            // The whole sequence runs inside one try. A FormatException from double.Parse,
            // int.Parse or long.Parse on bad text, a NullReferenceException from a grid cell whose
            // Value is null, or a database error all end in the catch at the bottom, which reports
            // the exception and returns false instead of letting it escape the form.
            try
            {
                // With no cash box selected, the cash amount is forced to zero in both the text
                // box and J_Mablag_to_S. The emptiness test below then treats the receipt as
                // having no cash part. The box existence check further down runs only when a box
                // is selected, so it is skipped in this case.
                if (cmbSandog.SelectedValue == null)
                {
                    T_Mablag_to_S.Text = "0";
                    J_Mablag_to_S = 0;
                }

                // When chkUse_AvalD is checked, the receipt must contain at least one row in
                // DGChek. Rows in the other grids or a cash amount do not satisfy this rule.
                if (chkUse_AvalD.Checked == true && DGChek.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "با انتخاب گزینه «استفاده در عملیات اول دوره» هیچ دریافتی در قسمت چک ها صورت نگرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Because && binds tighter than ||, this rejects two separate cases: all four
                // grids empty with a cash amount of zero or less, or a total in T_J_DA of zero or
                // less whatever the grids hold. Commas are stripped first, so "1,250,000" parses
                // as 1250000. An empty box throws here and lands in the catch.
                if (DGChek.Rows.Count <= 0 && DGKartkhan.Rows.Count <= 0 && DGHavale.Rows.Count <= 0 && dgS.Rows.Count <= 0 && double.Parse(T_Mablag_to_S.Text.Trim().Replace(",", "")) <= 0 || double.Parse(T_J_DA.Text.Trim().Replace(",", "")) <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".هیچ دریافتی صورت نگرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // The receipt date must pass Check_Date and then Check_Date_With_SalMaly. On
                // either failure the date text is focused and selected so the user can retype it
                // at once.
                if (tarikh_shamsi.Check_Date(txtDate_DA.Text) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ دریافت نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDate_DA.Focus();
                    txtDate_DA.SelectAll();
                    return false;
                }

                if (tarikh_shamsi.Check_Date_With_SalMaly(txtDate_DA.Text) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "!تاریخ دریافت در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDate_DA.Focus();
                    txtDate_DA.SelectAll();
                    return false;
                }

                // The box date in TDate_Daryaft_Be_Sandog is checked with Check_Date1 only. No
                // fiscal-year range test is applied to it here.
                if (tarikh_shamsi.Check_Date1(TDate_Daryaft_Be_Sandog.Text) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ دریافت مربوط به صندوق نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    TDate_Daryaft_Be_Sandog.Focus();
                    TDate_Daryaft_Be_Sandog.SelectAll();
                    return false;
                }

                // A counterparty is required for every receipt type except the one at
                // SelectedIndex 6. A blank name, an ID text of "0" or an empty ID text each reject
                // the receipt on its own.
                if (cmbType_Daryaft.SelectedIndex != 6 && ((cmbTarafHesab.Text.Trim() == "" || txtID_tbl_TarafHesab.Text == "0") || txtID_tbl_TarafHesab.Text == ""))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".طرف حساب را انتخاب نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab.Focus();
                    cmbTarafHesab.SelectAll();
                    return false;
                }

                // For these three receipt types, txtID_tbl_TarafHesab must match a row in
                // tbl_TarafHesab. The text goes through long.Parse and back to a string before it
                // enters the query, so "0042" is sent as 42. Text that is not a whole number
                // throws into the catch.
                if (Typ_DA_Str == "Typ_DA_MSH" || Typ_DA_Str == "Typ_DA_TA" || Typ_DA_Str == "Typ_DA_KA")
                {
                    dtSearch = da_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(txtID_tbl_TarafHesab.Text).ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".طرف حساب انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbTarafHesab.Focus();
                        cmbTarafHesab.SelectAll();
                        return false;
                    }
                }

                // For Typ_DA_TAN_Riy the same ID box is looked up in tbl_Tankhah instead. The
                // value in that box is therefore read against a different table depending on
                // Typ_DA_Str.
                if (Typ_DA_Str == "Typ_DA_TAN_Riy")
                {
                    dtSearch = da_class.select("select ID_tbl_Tankhah from tbl_Tankhah where ID_tbl_Tankhah=" + long.Parse(txtID_tbl_TarafHesab.Text).ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تنخواه گردان انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbTarafHesab.Focus();
                        cmbTarafHesab.SelectAll();
                        return false;
                    }
                }

                // Box and bank-account types are matched by code text rather than by ID. The code
                // is trimmed, and every single quote is doubled so it stays inside the N'...'
                // literal. The N prefix keeps Persian text as Unicode.
                if (Typ_DA_Str == "Typ_DA_Sandog")
                {
                    dtSearch = da_class.select("select ID_tbl_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + txtCode_TarafHesab.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".صندوق انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbTarafHesab.Focus();
                        cmbTarafHesab.SelectAll();
                        return false;
                    }
                }

                // Same code lookup as the box case, but against tbl_Hesab and its
                // Code_Hesab_Sarfasl_Tafsil_Hesab column.
                if (Typ_DA_Str == "Typ_DA_Hesab")
                {
                    dtSearch = da_class.select("select ID_tbl_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + txtCode_TarafHesab.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbTarafHesab.Focus();
                        cmbTarafHesab.SelectAll();
                        return false;
                    }
                }
                // For Typ_DA_Sarfasl the account code in txtCode_Moein is looked up without
                // trimming, unlike the box and bank lookups. The query fetches both the account
                // name and the Tafsir_Pazir flag used next.
                if (Typ_DA_Str == "Typ_DA_Sarfasl")
                {
                    dtSearch = da_class.select("select Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + txtCode_Moein.Text.Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbMoein.Focus();
                        cmbMoein.SelectAll();
                        return false;
                    }

                    // The name from the database replaces whatever cmbMoein showed. A successful
                    // check therefore also brings the displayed account name in line with the
                    // stored code.
                    cmbMoein.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                    // The flag comes back as text such as "True" or "False" and is turned into a
                    // bool by Convert.ToBoolean. A database null gives an empty string, which
                    // throws and ends in the catch. When the flag is false, any entered detail
                    // code is rejected and the user must clear it before saving.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false && txtCode_TarafHesab.Text != "")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده تفصیل پذیر نمی باشد، حساب تفصیل انتخاب شده را ریست(حذف) نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // The detail account is looked up only when both its code and its name are
                    // filled in. With either one empty, the whole switch is skipped and no detail
                    // lookup happens.
                    if (txtCode_TarafHesab.Text != "" && cmbTarafHesab.Text != "")
                    {
                        // txtType_Tafsir_In_Sayer names the table the detail code belongs to. Each
                        // case looks the code up in that table through s1_class and, on success,
                        // overwrites cmbTarafHesab with the stored value. A type that matches no
                        // case passes without any lookup.
                        switch (txtType_Tafsir_In_Sayer.Text)
                        {
                            case "tbl_Sarfasl":
                                // Here the detail code is itself a tbl_Sarfasl account code, so
                                // its name comes from Name_Hesab_Sarfasl just as for the main
                                // account above.
                                dtSearch = s1_class.select("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + txtCode_TarafHesab.Text.Replace("'", "''") + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".پرداخت کننده(حساب سرفصل) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                cmbTarafHesab.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                break;
                            case "tbl_Sandog":
                                dtSearch = s1_class.select("select Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + txtCode_TarafHesab.Text.Replace("'", "''") + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".پرداخت کننده(صندوق) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                cmbTarafHesab.Text = dtSearch.Rows[0]["Name_Sandog"].ToString();
                                break;
                            case "tbl_Hesab":
                                // For bank accounts the displayed text becomes Number_Hesab, so
                                // after a successful check cmbTarafHesab shows the account number
                                // rather than a name.
                                dtSearch = s1_class.select("select Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + txtCode_TarafHesab.Text.Replace("'", "''") + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".پرداخت کننده(حساب بانکی) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                cmbTarafHesab.Text = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                break;
                            // For tbl_SA the code column is Code_Hesab_Sarfasl_Tafsil_SA and the
                            // shown value is N_Taraf_SA.
                            case "tbl_SA":
                                dtSearch = s1_class.select("select N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + txtCode_TarafHesab.Text.Replace("'", "''") + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".پرداخت کننده(حساب صاحبان سرمایه) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                cmbTarafHesab.Text = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                                break;
                            case "tbl_Tankhah":
                                // The name is taken from tbl_TarafHesab through an inner join on
                                // ID_tbl_TarafHesab. A tbl_Tankhah row whose linked tbl_TarafHesab
                                // row is missing is therefore reported as not found.
                                dtSearch = s1_class.select(@"select Name_TarafHesab from tbl_Tankhah 
                                                        inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                        where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + txtCode_TarafHesab.Text.Replace("'", "''") + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".پرداخت کننده(تنخواه گردان ریالی) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                cmbTarafHesab.Text = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                break;
                            case "tbl_TarafHesab":
                                // This case matches on Code_TarafHesab, a code column. The
                                // Typ_DA_MSH, Typ_DA_TA and Typ_DA_KA check above matches
                                // tbl_TarafHesab by ID instead.
                                dtSearch = s1_class.select("select Name_TarafHesab from tbl_TarafHesab where Code_TarafHesab=N'" + txtCode_TarafHesab.Text.Replace("'", "''") + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".پرداخت کننده(طرفحساب) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                cmbTarafHesab.Text = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                break;
                            case "tbl_Anbar":
                                dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + txtCode_TarafHesab.Text.Replace("'", "''") + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".پرداخت کننده(انبار) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                cmbTarafHesab.Text = dtSearch.Rows[0]["Name_Anbar"].ToString();
                                break;
                            case "tbl_Tld_Prj":
                                dtSearch = s1_class.select("select Name_Tld_Prj from tbl_Tld_Prj where Code_Tld_Prj=N'" + txtCode_TarafHesab.Text.Replace("'", "''") + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".پرداخت کننده(پروژه ارسال به تولید) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                cmbTarafHesab.Text = dtSearch.Rows[0]["Name_Tld_Prj"].ToString();
                                break;
                            case "tbl_SayerTafsil":
                                dtSearch = s1_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where Code_SayerTafsil=N'" + txtCode_TarafHesab.Text.Replace("'", "''") + "'");
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".پرداخت کننده(سایر تفصیل) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                cmbTarafHesab.Text = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                                break;
                        }
                    }
                }

                // When a box is selected, its ID must still exist in tbl_Sandog. A missing box is
                // rejected only if the cash amount is above zero, so with zero cash it passes.
                // SelectedValue goes through int.Parse, and a non-numeric value throws into the
                // catch.
                if (cmbSandog.SelectedValue != null)
                {
                    dtSearch = da_class.select("select ID_tbl_Sandog from tbl_Sandog where ID_tbl_Sandog=" + int.Parse(cmbSandog.SelectedValue.ToString()));
                    if (dtSearch.Rows.Count <= 0 && double.Parse(T_Mablag_to_S.Text.Trim().Replace(",", "")) > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".صندوق انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        T_Mablag_to_S.Focus();
                        T_Mablag_to_S.SelectAll();
                        return false;
                    }
                }
                // Currency receipts need a positive rate in txtMbg_Arz and a positive ID in
                // txtID_tbl_Arz that still exists in tbl_Arz. They also may not include any check
                // or card-reader rows. Transfer and cash rows are not restricted by this block.
                if (chkArz.Checked == true)
                {
                    if (double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")) <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".نرخ ارز وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // The ID text is parsed as double for this range test but as long for the
                    // query below. Text like "3.5" therefore passes here and then throws at
                    // long.Parse into the catch.
                    if (double.Parse(txtID_tbl_Arz.Text) <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".ارز انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // The currency lookup runs through Tarafhesab_class. Trim before long.Parse
                    // lets " 5" be sent as 5.
                    dtSearch = Tarafhesab_class.select("select ID_tbl_Arz from tbl_Arz where ID_tbl_Arz=" + long.Parse(txtID_tbl_Arz.Text.Trim()).ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".ارز انتخاب شده از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // Check rows and card-reader rows are each refused in currency mode, with
                    // separate messages.
                    if (DGChek.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".در حالت دریافت ارزی هیچ دریافت چکی نباید وجود داشته باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    if (DGKartkhan.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".در حالت دریافت ارزی هیچ دریافت کارتخوانی نباید وجود داشته باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }

                // Card-reader rows are checked in order, and the first bad row stops the method.
                // The message numbers rows from one, so c = 0 is reported as row 1.
                for (int c = 0; c < DGKartkhan.Rows.Count; c++)
                {
                    // An empty amount cell whose Value is null throws at ToString and ends in the
                    // catch. A zero or negative amount is rejected with the row number.
                    if (double.Parse(DGKartkhan["Mablag_DA_K_DGKartkhan", c].Value.ToString()) <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".مبلغ کارتخوان در ردیف شماره " + (c + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // Row dates use Check_Date1, the same test as the box date, not the
                    // fiscal-year check applied to the receipt date.
                    if (tarikh_shamsi.Check_Date1(DGKartkhan["Dat_DA_K_DGKartkhan", c].Value.ToString()) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ کارتخوان در ردیف شماره " + (c + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // The bank combo cell is tested first for null and then for an empty string.
                    // Both an unset cell and one holding an empty string are rejected with the
                    // same message.
                    if (DGKartkhan["cmbHesab_DGKartkhan", c].Value == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی برای کارتخوان در ردیف شماره " + (c + 1) + " انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    if (DGKartkhan["cmbHesab_DGKartkhan", c].Value.ToString() == string.Empty)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی برای کارتخوان در ردیف شماره " + (c + 1) + " انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // Existence is checked with the ID_tbl_Hesab_DGKartkhan cell, parsed with
                    // int.Parse, rather than with the combo cell tested above. On failure, focus
                    // is moved to cmbTarafHesab, not to the grid.
                    dtSearch = da_class.select("select ID_tbl_Hesab from tbl_Hesab where ID_tbl_Hesab=" + int.Parse(DGKartkhan["ID_tbl_Hesab_DGKartkhan", c].Value.ToString()));
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی در قسمت کارتخوان انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbTarafHesab.Focus();
                        cmbTarafHesab.SelectAll();
                        return false;
                    }
                }

                // Transfer rows get the same sequence as card-reader rows: a positive amount, a
                // date that passes Check_Date1, a chosen bank combo, and an ID_tbl_Hesab_DGHavale
                // that exists in tbl_Hesab.
                for (int c = 0; c < DGHavale.Rows.Count; c++)
                {
                    if (double.Parse(DGHavale["Mablag_DA_H_DGHavale", c].Value.ToString()) <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".مبلغ حواله در ردیف شماره " + (c + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    if (tarikh_shamsi.Check_Date1(DGHavale["DateHavale_DGHavale", c].Value.ToString()) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ حواله در ردیف شماره " + (c + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    if (DGHavale["cmbHesab_DGHavale", c].Value == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی برای حواله در ردیف شماره " + (c + 1) + " انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    if (DGHavale["cmbHesab_DGHavale", c].Value.ToString() == string.Empty)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی برای حواله در ردیف شماره " + (c + 1) + " انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    dtSearch = da_class.select("select ID_tbl_Hesab from tbl_Hesab where ID_tbl_Hesab=" + int.Parse(DGHavale["ID_tbl_Hesab_DGHavale", c].Value.ToString()));
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی در قسمت حواله انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbTarafHesab.Focus();
                        cmbTarafHesab.SelectAll();
                        return false;
                    }
                }

                // For these two values of Call_This_Page_For1, ID_tbl_Called_This_Page1 is used as
                // an ID_tbl_G2 key. If that row has vanished, Close_This_Page_Without_Update is
                // set to "Close_Without_Update" before Close(), so the flag already holds that
                // value while the form closes. False is still returned so the save does not
                // continue.
                if (Call_This_Page_For1 == "Called_For_Daryaft_Vam_For_Karmand" || Call_This_Page_For1 == "tbl_Vam_TarafHesab")
                {
                    dtSearch = s1_class.select("select ID_tbl_G1 from tbl_G2 where ID_tbl_G2=" + ID_tbl_Called_This_Page1);
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".قسط مربوطه توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return false;
                    }
                    // The ID_tbl_G1 read from that row is passed, with the dt_Gest snapshot, to
                    // gest1_class.Chek_AllReady_Updated. A false result closes the form the same
                    // way and shows no message here.
                    if (gest1_class.Chek_AllReady_Updated(dt_Gest, long.Parse(dtSearch.Rows[0]["ID_tbl_G1"].ToString())) == false)
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return false;
                    }

                    // The receipt total J_DA must equal Mablagh_Gest exactly, so both a larger and
                    // a smaller total are rejected. For example, 500000 against 500000 passes
                    // while 499999 fails.
                    if (J_DA != Mablagh_Gest)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".جمع دریافت وجه باید برابر مبلغ قابل تسویه برای قسط باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }

                // For Called_For_Daryaft_Factor_Bargasht_AZ_Kharid, the tbl_BB row must still
                // exist and factor_Bargasht_AZ_Kharid_class.Chek_AllReady_Updated must accept the
                // dt_Factor snapshot. Either failure closes the form as in the block above.
                if (Call_This_Page_For1 == "Called_For_Daryaft_Factor_Bargasht_AZ_Kharid")
                {
                    dtSearch = s1_class.select("select ID_tbl_BB from tbl_BB where ID_tbl_BB=" + ID_tbl_Called_This_Page1);
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور برگشت از خرید توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return false;
                    }

                    if (factor_Bargasht_AZ_Kharid_class.Chek_AllReady_Updated(dt_Factor, ID_tbl_Called_This_Page1) == false)
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return false;
                    }

                    // A new receipt, with ID_tbl_DA1 of 0, may not exceed BAG_Factor. A total
                    // exactly equal to it is allowed.
                    if (ID_tbl_DA1 == 0)
                    {
                        if (J_DA > BAG_Factor)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".جمع دریافت وجه بیشتر از مبلغ باقیمانده فاکتور می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    else if (ID_tbl_DA1 != 0)
                    {
                        // When editing, the ceiling M is the J_DA stored for this receipt in
                        // dt_Old_DA plus BAG_Factor, so the amount the receipt already held counts
                        // toward the limit. For example, an old J_DA of 300000 and a BAG_Factor of
                        // 200000 give M = 500000: a new total of 450000 passes and 600000 fails.
                        // dt_Old_DA needs at least one row, or the access throws into the catch.
                        double M = double.Parse(dt_Old_DA.Rows[0]["J_DA"].ToString()) + BAG_Factor;
                        if (J_DA > M)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".جمع دریافت وجه بیشتر از مبلغ باقیمانده فاکتور برگشت از خرید می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }

                // Same tbl_G2 lookup, dt_Gest snapshot check and exact-total rule as the first
                // block, for this value of Call_This_Page_For1. Only the messages differ.
                if (Call_This_Page_For1 == "Called_For_Daryaft_Vam_For_Factor_Bargasht_AZ_Kharid")
                {
                    dtSearch = s1_class.select("select ID_tbl_G1 from tbl_G2 where ID_tbl_G2=" + ID_tbl_Called_This_Page1);
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "قسط مربوط به فاکتور برگشت از خرید توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return false;
                    }

                    if (gest1_class.Chek_AllReady_Updated(dt_Gest, long.Parse(dtSearch.Rows[0]["ID_tbl_G1"].ToString())) == false)
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return false;
                    }

                    if (J_DA != Mablagh_Gest)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".جمع دریافت وجه باید برابر مبلغ قابل تسویه برای وام فاکتور برگشت از خرید باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }

                if (Call_This_Page_For1 == "Called_For_Daryaft_Factor_Forosh")
                {
                    // Same structure as the tbl_BB block, here with tbl_FF and
                    // factor_Forosh_class.
                    dtSearch = s1_class.select("select ID_tbl_FF from tbl_FF where ID_tbl_FF=" + ID_tbl_Called_This_Page1);
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return false;
                    }

                    if (factor_Forosh_class.Chek_AllReady_Updated(dt_Factor, ID_tbl_Called_This_Page1) == false)
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return false;
                    }

                    if (ID_tbl_DA1 == 0)
                    {
                        if (J_DA > BAG_Factor)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".جمع دریافت وجه بیشتر از مبلغ باقیمانده فاکتور فروش می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    else if (ID_tbl_DA1 != 0)
                    {
                        // Same editing ceiling as before: the stored J_DA from dt_Old_DA plus
                        // BAG_Factor.
                        double M = double.Parse(dt_Old_DA.Rows[0]["J_DA"].ToString()) + BAG_Factor;
                        if (J_DA > M)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".جمع دریافت وجه بیشتر از مبلغ باقیمانده فاکتور فروش می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }

                if (Call_This_Page_For1 == "Called_For_Daryaft_Vam_For_Factor_Forosh")
                {
                    // Same tbl_G2 lookup, snapshot check and exact-total rule again, for
                    // Called_For_Daryaft_Vam_For_Factor_Forosh.
                    dtSearch = s1_class.select("select ID_tbl_G1 from tbl_G2 where ID_tbl_G2=" + ID_tbl_Called_This_Page1);
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "قسط مربوط به فاکتور فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return false;
                    }

                    if (gest1_class.Chek_AllReady_Updated(dt_Gest, long.Parse(dtSearch.Rows[0]["ID_tbl_G1"].ToString())) == false)
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return false;
                    }

                    if (J_DA != Mablagh_Gest)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".جمع دریافت وجه باید برابر مبلغ قابل تسویه برای وام فاکتور فروش باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }

                if (Call_This_Page_For1 == "Called_For_Daryaft_Factor_Zayeat")
                {
                    // Same pattern with tbl_Z and factor_Zayeat_class. The Forosh_Khedmat branch
                    // below is attached to this one with else. Both branches compare
                    // Call_This_Page_For1 with different strings, so at most one of them runs
                    // either way.
                    dtSearch = s1_class.select("select ID_tbl_Z from tbl_Z where ID_tbl_Z=" + ID_tbl_Called_This_Page1);
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور ضایعات توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return false;
                    }

                    if (factor_Zayeat_class.Chek_AllReady_Updated(dt_Factor, ID_tbl_Called_This_Page1) == false)
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return false;
                    }

                    if (ID_tbl_DA1 == 0)
                    {
                        if (J_DA > BAG_Factor)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".جمع دریافت وجه بیشتر از مبلغ باقیمانده فاکتور ضایعات می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    else if (ID_tbl_DA1 != 0)
                    {
                        double M = double.Parse(dt_Old_DA.Rows[0]["J_DA"].ToString()) + BAG_Factor;
                        if (J_DA > M)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".جمع دریافت وجه بیشتر از مبلغ باقیمانده فاکتور ضایعات می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                else if (Call_This_Page_For1 == "Called_For_Daryaft_Factor_Forosh_Khedmat")
                {
                    // For Called_For_Daryaft_Factor_Forosh_Khedmat, the tbl_FF_KHed row and the
                    // factor_Forosh_Khedmat_class snapshot check are done first. The same
                    // BAG_Factor ceilings then apply to new and edited receipts.
                    dtSearch = s1_class.select("select ID_tbl_FF_KHed from tbl_FF_KHed where ID_tbl_FF_KHed=" + ID_tbl_Called_This_Page1);
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "فاکتور فروش خدمت توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return false;
                    }

                    if (factor_Forosh_Khedmat_class.Chek_AllReady_Updated(dt_Factor, ID_tbl_Called_This_Page1) == false)
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return false;
                    }

                    if (ID_tbl_DA1 == 0)
                    {
                        if (J_DA > BAG_Factor)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".جمع دریافت وجه بیشتر از مبلغ باقیمانده فاکتور فروش خدمت می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    else if (ID_tbl_DA1 != 0)
                    {
                        double M = double.Parse(dt_Old_DA.Rows[0]["J_DA"].ToString()) + BAG_Factor;
                        if (J_DA > M)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".جمع دریافت وجه بیشتر از مبلغ باقیمانده فاکتور فروش خدمت می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }

                // An existing receipt, with ID_tbl_DA1 above zero, is compared with the
                // dt_Old_Update snapshot through da_class.Chek_AllReady_Updated. A false result
                // closes the form without saving. New receipts skip this check.
                if (ID_tbl_DA1 > 0)
                {
                    if (da_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_DA1) == false)
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return false;
                    }
                }

                // The fiscal-year checks run last, after every field check, so a field error is
                // reported before a closed year. Factors runs Proc_Asnad with Call_Sanad_By_Type1
                // for Global_ID_tbl_SalMaly and the extra filter Type_ES1=N'Ekhtetamye'. Any
                // returned row blocks the save.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmDaryaft");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // For an existing receipt the form is then closed with "Close_With_Update",
                    // not the "Close_Without_Update" used by the earlier closes. A new receipt
                    // stays open and only gets false.
                    if (ID_tbl_DA1 > 0)
                    {
                        Close_This_Page_Without_Update = "Close_With_Update";
                        this.Close();
                        return false;
                    }
                    return false;
                }

                // Second ledger check, with the filter Type_ES1=N'Bastan_HesabHaye_Sod_Zyany'. It
                // follows the same rule, including the "Close_With_Update" close for an existing
                // receipt.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmDaryaft");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (ID_tbl_DA1 > 0)
                    {
                        Close_This_Page_Without_Update = "Close_With_Update";
                        this.Close();
                        return false;
                    }
                    return false;
                }
                // Reached only when no check above returned early, so every rule in the sequence
                // has passed.
                return true;
            }
            catch (Exception ex)
            {
                // The exception message is shown as it is, with no field named, and false is
                // returned so the save does not go ahead.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
