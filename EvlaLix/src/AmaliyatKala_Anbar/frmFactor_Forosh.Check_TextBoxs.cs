/*
 * Checks a sales invoice form before it is saved, returning false at the first failed rule,
 * usually after a right-aligned message box that puts focus back on the control at fault. The
 * checks run in order, first on the form's own fields (counterparty, invoice type, number, date),
 * then on database lookups for goods rows, the counterparty, the marketer and the currency, then
 * on period-closing records, and then on the account settings that the chosen invoice type needs.
 * ID_FF1 decides whether the invoice is handled as new or existing, and that choice changes the
 * stale-edit check, the inventory-count date rule, what happens on closing-rule failures and the
 * credit-limit test that ends the method. Some failures set Close_This_Page_Without_Update and
 * close the form, and the empty-counterparty path writes to a text box and calls Save_TarafHesab,
 * so a call can do more than read state. Any exception from parsing or queries is caught, its
 * message is shown, and false is returned.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Forosh : Form
    {
        /// <summary>
        /// A call shows at most one failure message, except in the credit-limit test, where a
        /// question can be followed by an error. A return of true comes either from the last line
        /// or from an early exit in that final credit test.
        /// </summary>
        private bool Check_TextBoxs()
        {
            // Every check sits inside this try, so a FormatException or OverflowException from the
            // many Parse calls, or an error from a query or stored procedure, ends in the catch at
            // the bottom, which reports it and returns false.
            try
            {
                // The text is trimmed, so a counterparty name made only of spaces counts as empty.
                // Focus and SelectAll put the cursor back in the combo with its text selected.
                if (cmbTarafHesab_Factor.Text.Trim() == "")
                {
                    MsgBox.ShowMessage(0, ".طرف حساب فاکتور را مشخص نمایید", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus();
                    cmbTarafHesab_Factor.SelectAll();
                    return false;
                }
                // The account-setting blocks further down test these same two radio buttons, so
                // this guard makes sure at least one of those blocks runs. This failure does not
                // move focus.
                if (rdoForosh_Dakheli.Checked == false && rdoForosh_Khareji.Checked == false)
                {
                    MsgBox.ShowMessage(0, ".نوع فاکتور را مشخص نمایید", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // The loop scans the untrimmed text, so a space, sign, comma or letter anywhere
                // fails here. Empty text skips the loop and is caught by the next check.
                // char.IsDigit also accepts non-ASCII decimal digits, which long.Parse below does
                // not, so such input ends in the catch block.
                for (int i = 0; i < cmbNumber_Factor.Text.Length; i++)
                {
                    if (char.IsDigit(cmbNumber_Factor.Text[i]) == false)
                    {
                        MsgBox.ShowMessage(0, ".شماره فاکتور وارد شده نامعتبر است", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbNumber_Factor.Focus();
                        cmbNumber_Factor.SelectAll();
                        return false;
                    }
                }



                // The || short-circuits, so long.Parse runs only on non-empty text. A string of
                // zeros such as "000" parses to 0 and is rejected here. A digit string larger than
                // long.MaxValue throws OverflowException and goes to the catch.
                if (cmbNumber_Factor.Text.Trim() == "" || long.Parse(cmbNumber_Factor.Text.Trim()) <= 0)
                {
                    MsgBox.ShowMessage(0, ".شماره فاکتور وارد نشده است", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbNumber_Factor.Focus();
                    cmbNumber_Factor.SelectAll();
                    return false;
                }

                // When Global_ID_tbl_S1 is 0, the number may have at most 12 digits. For example,
                // 1000000000000 (13 digits) exceeds 999999999999, so Create_Number_Factor is
                // called and the method returns false without showing any message.
                if (long.Parse(cmbNumber_Factor.Text.Trim()) > 999999999999L && GlobalVars.Global_ID_tbl_S1 == 0)
                {
                    Create_Number_Factor();
                    return false;
                }

                // With a nonzero Global_ID_tbl_S1 the limit is 18 digits. A value above
                // 999999999999999999 that still fits in a long shows a message, calls
                // Create_Number_Factor and fails. A 13 to 18 digit number therefore passes only
                // when Global_ID_tbl_S1 is nonzero.
                if (long.Parse(cmbNumber_Factor.Text.Trim()) > 999999999999999999L && GlobalVars.Global_ID_tbl_S1 != 0)
                {
                    MsgBox.ShowMessage(0, ".شماره فاکتور تولید شده به حداکثر مقدار خودش رسیده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Create_Number_Factor();
                    return false;
                }

                // Check_Date tests the date text on its own, and Check_Date_With_SalMaly below
                // tests it against the financial year. A well-formed date outside the year gets
                // the second message rather than the first.
                if (Tarikh_Shamsi.Check_Date(txtDate_Factor.Text) == false)
                {
                    MsgBox.ShowMessage(0, ".تاریخ فاکتور نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDate_Factor.Focus();
                    txtDate_Factor.SelectAll();
                    return false;
                }

                if (Tarikh_Shamsi.Check_Date_With_SalMaly(txtDate_Factor.Text) == false)
                {
                    MsgBox.ShowMessage(0, "!تاریخ فاکتور در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDate_Factor.Focus();
                    txtDate_Factor.SelectAll();
                    return false;
                }

                // Only grid rows whose ID_tbl_F_Aglm is zero or negative are looked up, and rows
                // with a positive value are skipped. The message numbers the row as i + 1, so the
                // first grid row is reported as row 1.
                for (int i = 0; i < DG.Rows.Count; i++)
                {
                    if (long.Parse(DG["ID_tbl_F_Aglm", i].Value.ToString()) <= 0)
                    {
                        // The ID_tbl_Kala cell is parsed to long before it goes into the SQL text,
                        // so a non-numeric cell throws and is reported by the catch without the
                        // query running.
                        dtSearch = kala_class.select("select ID_tbl_Kala from tbl_Kala where ID_tbl_Kala=" + long.Parse(DG["ID_tbl_Kala", i].Value.ToString()));
                        if (dtSearch.Rows.Count <= 0)
                        {
                            MsgBox.ShowMessage(0, ".کالای وارد شده در ردیف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }


                // This block runs when the counterparty id box is "" or "0" after trimming. When
                // ID_tbl_DA or ID_tbl_G1 is nonzero, the id is compared with ID_tbl_TarafHesab in
                // the first row of dtOld_Factor. A mismatch blocks saving and sends focus back to
                // the counterparty combo.
                if (txtID_tbl_TarafHesab.Text.Trim() == "" || txtID_tbl_TarafHesab.Text.Trim() == "0")
                {
                    if (ID_tbl_DA != 0 || ID_tbl_G1 != 0)
                    {
                        if (long.Parse(txtID_tbl_TarafHesab.Text.Trim()) != long.Parse(dtOld_Factor.Rows[0]["ID_tbl_TarafHesab"].ToString()))
                        {
                            MsgBox.ShowMessage(0, "پرداختی و یا قسطی برای فاکتور جاری صورت گرفته است، امکان تغییر طرفحساب وجود ندارد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            cmbTarafHesab_Factor.Focus();
                            cmbTarafHesab_Factor.SelectAll();
                            return false;
                        }
                    }

                    // The box is set to "0" before Save_TarafHesab runs. If Save_TarafHesab
                    // returns false, validation stops. Otherwise the lookup below uses whatever
                    // value the box holds afterwards.
                    txtID_tbl_TarafHesab.Text = "0";
                    if (Save_TarafHesab() == false)
                        return false;
                }

                // Every path reaches this lookup, so the id in txtID_tbl_TarafHesab must match a
                // row of tbl_TarafHesab. Text that is not a number throws and ends in the catch.
                dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(txtID_tbl_TarafHesab.Text.Trim()));
                if (dtSearch.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".طرفحساب در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // The marketer is optional: an empty id, or one that parses to zero or less, skips
                // this check. The second test runs only after the first passes, so the trimmed
                // text placed in the query has already parsed as a positive long.
                if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()) > 0)
                {
                    dtSearch = Tarafhesab_class.select("select ID_tbl_Bzy from tbl_Bzy where ID_tbl_Bzy=" + txtID_tbl_TarafHesab_Bzy.Text.Trim());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".بازاریاب انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }


                // Only an invoice with a nonzero ID_FF1 is checked against the snapshot in
                // dt_Old_Update. On a false result the flag is set before Close() runs, so it
                // already holds "Close_Without_Update" while the form closes, and the method
                // returns false.
                if (ID_FF1 != 0)
                {
                    if (factor_Forosh_class.Chek_AllReady_Updated(dt_Old_Update, ID_FF1) == false)
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        Close();
                        return false;
                    }

                }

                // This takes the newest tbl_Anb_G row, by highest ID_tbl_Anb_G, where
                // ID_tbl_S1_Kasr or ID_tbl_S1_Ezafi is nonzero. If no such row exists, the date
                // rule is skipped.
                dtSearch = kala_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                if (dtSearch.Rows.Count > 0)
                {
                    // The rule applies only when ID_FF1 is zero or negative, so an invoice with a
                    // positive ID_FF1 is not held to it. Check_Date_IS_LowerEqual_Or_No receives
                    // the invoice date first and Dt second, and a false result blocks saving with
                    // focus on the date box.
                    if (ID_FF1 <= 0)
                    {
                        if (Tarikh_Shamsi.Check_Date_IS_LowerEqual_Or_No(txtDate_Factor.Text, dtSearch.Rows[0]["Dt"].ToString()) == false)
                        {
                            MsgBox.ShowMessage(0, "!تاریخ فاکتور نباید از تاریخ آخرین انبارگردانی کوچکتر باشد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            txtDate_Factor.Focus();
                            txtDate_Factor.SelectAll();
                            return false;
                        }
                    }
                }


                // This reads End_Date from the tbl_ReC_Bah row with the highest ID_tbl_ReC_Bah for
                // the current Global_ID_tbl_SalMaly. If there is no row, the check is skipped. The
                // date test uses the same argument order as the one above.
                dtSearch = s1_class.select("select End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_ReC_Bah desc");
                if (dtSearch.Rows.Count > 0)
                {
                    if (Tarikh_Shamsi.Check_Date_IS_LowerEqual_Or_No(txtDate_Factor.Text, dtSearch.Rows[0]["End_Date"].ToString()) == false)
                    {
                        MsgBox.ShowMessage(0, ".تاریخ فاکتور قبل از محاسبه بهای تمام شده می باشد، امکان ثبت وجود ندارد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // When ID_FF1 is positive, a failure here sets
                        // Close_This_Page_Without_Update to "Close_With_Update" and closes the
                        // form. Otherwise the method only returns false and the form stays open.
                        // The two checks below follow the same pattern.
                        if (ID_FF1 > 0)
                        {
                            Close_This_Page_Without_Update = "Close_With_Update";
                            Close();
                            return false;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }


                // Factors is called with Proc_Asnad, Call_Sanad_By_Type1, the current
                // Global_ID_tbl_SalMaly and a filter on Type_ES1. Any returned row blocks saving.
                // The call at 193 repeats this with a different Type_ES1 value.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmDaryaft_Tld");
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (ID_FF1 > 0)
                    {
                        Close_This_Page_Without_Update = "Close_With_Update";
                        Close();
                        return false;
                    }
                    else
                    {
                        return false;
                    }
                }


                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmDaryaft_Tld");
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (ID_FF1 > 0)
                    {
                        Close_This_Page_Without_Update = "Close_With_Update";
                        Close();
                        return false;
                    }
                    else
                    {
                        return false;
                    }
                }



                // The currency fields are checked only when chkArz is ticked. Commas are stripped
                // from txtMbg_Arz before parsing, so "12,500" reads as 12500. An empty box throws
                // FormatException and ends in the catch.
                if (chkArz.Checked == true)
                {
                    if (double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")) <= 0)
                    {
                        MsgBox.ShowMessage(0, ".نرخ ارز وارد نشده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // txtID_tbl_Arz is parsed as it stands, with no Trim or comma removal. Its
                    // trimmed text then goes into the tbl_Arz query, so an id with no row in
                    // tbl_Arz fails here.
                    if (double.Parse(txtID_tbl_Arz.Text) <= 0)
                    {
                        MsgBox.ShowMessage(0, ".ارز انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    dtSearch = Tarafhesab_class.select("select ID_tbl_Arz from tbl_Arz where ID_tbl_Arz=" + txtID_tbl_Arz.Text.Trim());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".ارز انتخاب شده از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }

                // dtSetting_Hesab is reloaded on every call, and only its first row is read below.
                // Each required column must be neither empty nor "0", and a DBNull value reads as
                // "" through ToString.
                dtSetting_Hesab = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett_F", 1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmSettings");
                // The internal branch requires the six account columns ending in _F_D, and the
                // external branch at 265 requires the matching _F_V columns. Because of the radio
                // check at 23, at least one of the two blocks runs.
                if (rdoForosh_Dakheli.Checked == true)
                {
                    if (dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_F_D"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_F_D"].ToString() == "0" ||
                         dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_D"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_D"].ToString() == "0" ||
                          dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_F_D"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_F_D"].ToString() == "0" ||
                          dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_F_D"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_F_D"].ToString() == "0" ||
                           dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_D"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_D"].ToString() == "0" ||
                            dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Jayeze_F_D"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Jayeze_F_D"].ToString() == "0"
                        )
                    {
                        // One message covers all six columns and does not say which one is
                        // missing.
                        MsgBox.ShowMessage(0, "ثبت فاکتور فروش داخلی امکانپذیر نمی باشد، حساب های فروش داخلی را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // The commission account is required only when four things hold: a marketer id
                    // is set, txtPorsant_Bzy (with commas removed) is above zero, the marketer's
                    // State_Pors is true, and Type_Mohasebe_Porsant_Bzy equals 0. In any other
                    // case the ID_tbl_Hesab_Pors_F_D test is skipped. The query joins tbl_Bzy to
                    // tbl_TarafHesab on ID_tbl_TarafHesab.
                    if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && txtID_tbl_TarafHesab_Bzy.Text.Trim() != "0" && double.Parse(txtPorsant_Bzy.Text.Trim().Replace(",", "")) > 0)
                    {
                        dtSearch = s1_class.select(@"select State_Pors,Type_Mohasebe_Porsant_Bzy from tbl_Bzy 
                                                            inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                            where ID_tbl_Bzy=" + long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()));
                        if (Convert.ToBoolean(dtSearch.Rows[0]["State_Pors"].ToString()) == true &&
                            int.Parse(dtSearch.Rows[0]["Type_Mohasebe_Porsant_Bzy"].ToString()) == 0)
                        {
                            if (dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Pors_F_D"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Pors_F_D"].ToString() == "0")
                            {
                                MsgBox.ShowMessage(0, "ثبت فاکتور فروش داخلی امکانپذیر نمی باشد، حساب پورسانت بازاریاب را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                }

                // These are the same checks as in the internal branch, using the _F_V account
                // columns and ID_tbl_Hesab_Pors_F_V for the commission account.
                if (rdoForosh_Khareji.Checked == true)
                {
                    if (dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_F_V"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_F_V"].ToString() == "0" ||
                        dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_V"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_V"].ToString() == "0" ||
                         dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_F_V"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_F_V"].ToString() == "0" ||
                         dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_F_V"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_F_V"].ToString() == "0" ||
                          dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_V"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_V"].ToString() == "0" ||
                           dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Jayeze_F_V"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Jayeze_F_V"].ToString() == "0")
                    {
                        MsgBox.ShowMessage(0, "ثبت فاکتور فروش وارداتی امکانپذیر نمی باشد، حساب های فروش وارداتی را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && txtID_tbl_TarafHesab_Bzy.Text.Trim() != "0" && double.Parse(txtPorsant_Bzy.Text.Trim().Replace(",", "")) > 0)
                    {
                        dtSearch = s1_class.select(@"select State_Pors,Type_Mohasebe_Porsant_Bzy from tbl_Bzy 
                                                            inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                            where ID_tbl_Bzy=" + long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()));
                        if (Convert.ToBoolean(dtSearch.Rows[0]["State_Pors"].ToString()) == true &&
                           int.Parse(dtSearch.Rows[0]["Type_Mohasebe_Porsant_Bzy"].ToString()) == 0)
                        {
                            if (dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Pors_F_V"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Pors_F_V"].ToString() == "0")
                            {
                                MsgBox.ShowMessage(0, "ثبت فاکتور فروش خارجی امکانپذیر نمی باشد، حساب پورسانت بازاریاب را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                }



                // Saving is refused when GetUserPermission returns a null DataRow for this item
                // and the chkGenerate_And_Sanad_Baha_Kala setting in the first row of
                // GlobalVars.dtSettings is true. A null row with that setting false passes.
                DataRow Old = GlobalVars.userr_class.GetUserPermission("itmFactor_Havale_Forosh");
                if (Old == null && Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()) == true)
                {
                    // This failure writes its text to LState instead of opening a message box, and
                    // it does not move focus.
                    LState.Text = "کاربر مجوز ثبت حواله خروج را ندارد.";
                    return false;
                }

                // This is the credit test for a new invoice (ID_FF1 == 0). Proc_Mnd_TarafHesab
                // with ALL_Mnd1 returns a row whose Mnd, Type_Mnd, Sagf_Eteb_Ngd_TarafHesab and
                // Jelogiri_Had_Etebar_TarafHesab columns drive the test. A
                // Sagf_Eteb_Ngd_TarafHesab of zero or less skips it, and so does a Type_Mnd that
                // matches none of the three compared values.
                if (ID_FF1 == 0)
                {
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "ALL_Mnd1", long.Parse(txtID_tbl_TarafHesab.Text), GlobalVars.Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");
                    if (double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString()) > 0)
                    {
                        if (dtSearch.Rows[0]["Type_Mnd"].ToString() == "بستانکار" || dtSearch.Rows[0]["Type_Mnd"].ToString() == "بی حساب")
                        {
                            Mablagh = double.Parse(TBagimande.Text.Trim().Replace(",", ""));
                            Mablagh -= double.Parse(dtSearch.Rows[0]["Mnd"].ToString());
                            if (Mablagh < 0)
                                Mablagh = 0;

                            // Example for a customer whose balance type is creditor or settled:
                            // the invoice is 500 and Mnd is 200, so 500 − 200 = 300, which is
                            // then compared with the credit limit. A result below zero counts as 0.
                            if (Mablagh > double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString()))
                            {
                                // The answer decides the result. Yes returns false. No returns
                                // false when Jelogiri_Had_Etebar_TarafHesab is true and true when
                                // it is false. Any other result falls through to the final return
                                // true. These early true returns skip nothing, because the credit
                                // test is the last check in the method.
                                System.Windows.Forms.DialogResult P = MsgBox.ShowMessage(0, "مبلغ فاکتور از سقف اعتبار نقدی طرفحساب بیشتر می باشد، آیا مایل به ثبت فاکتور می باشید", "پرســـش؟", "خیر", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                if (P == System.Windows.Forms.DialogResult.No)
                                {
                                    if (Convert.ToBoolean(dtSearch.Rows[0]["Jelogiri_Had_Etebar_TarafHesab"].ToString()) == true)
                                    {
                                        MsgBox.ShowMessage(0, " امکان ثبت عملیات در صورت بیشتر شدن مانده از اعتبار برای طرفحساب " + cmbTarafHesab_Factor.Text + " وجود ندارد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    else
                                    {
                                        return true;
                                    }
                                }
                                else if (P == System.Windows.Forms.DialogResult.Yes)
                                {
                                    return false;
                                }
                            }
                        }
                        else if (dtSearch.Rows[0]["Type_Mnd"].ToString() == "بدهکار")
                        {
                            // For the debtor value, Mnd is added to the amount instead of
                            // subtracted. Example: TBagimande 500 and Mnd 200 give 700, which
                            // exceeds 200. With Sagf_Eteb_Ngd_TarafHesab at 600 the prompt
                            // appears, and at 800 it does not.
                            Mablagh = double.Parse(TBagimande.Text.Trim().Replace(",", ""));
                            Mablagh += double.Parse(dtSearch.Rows[0]["Mnd"].ToString());
                            // Mablagh is TBagimande plus Mnd, so this test passes exactly when
                            // TBagimande is above zero. A zero-amount invoice skips the prompt.
                            if (Mablagh > double.Parse(dtSearch.Rows[0]["Mnd"].ToString()))
                            {
                                if (Mablagh > double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString()))
                                {
                                    // The answer is handled the same way as the prompt at 321.
                                    System.Windows.Forms.DialogResult P = MsgBox.ShowMessage(0, "مبلغ فاکتور از سقف اعتبار نقدی طرفحساب بیشتر می باشد، آیا مایل به ثبت فاکتور می باشید", "پرســـش؟", "خیر", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                    if (P == System.Windows.Forms.DialogResult.No)
                                    {
                                        if (Convert.ToBoolean(dtSearch.Rows[0]["Jelogiri_Had_Etebar_TarafHesab"].ToString()) == true)
                                        {
                                            MsgBox.ShowMessage(0, " امکان ثبت عملیات در صورت بیشتر شدن مانده از اعتبار برای طرفحساب " + cmbTarafHesab_Factor.Text + " وجود ندارد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                        else
                                        {
                                            return true;
                                        }
                                    }
                                    else if (P == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }

                // This is the credit test for an existing invoice. It matches the new-invoice test
                // except for an early exit that compares BG_F from dtOld_Factor with the current
                // amount.
                if (ID_FF1 != 0)
                {
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "ALL_Mnd1", long.Parse(txtID_tbl_TarafHesab.Text), GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht");
                    if (double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString()) > 0)
                    {
                        if (dtSearch.Rows[0]["Type_Mnd"].ToString() == "بستانکار" || dtSearch.Rows[0]["Type_Mnd"].ToString() == "بی حساب")
                        {
                            Mablagh = double.Parse(TBagimande.Text.Trim().Replace(",", ""));
                            // If BG_F in the first row of dtOld_Factor is at least the current
                            // TBagimande, the method returns true without the limit test. Example:
                            // BG_F 800 with a current amount of 700 returns true. With 900, Mnd is
                            // subtracted and the limit test runs as in the new-invoice case.
                            if (double.Parse(dtOld_Factor.Rows[0]["BG_F"].ToString()) >= Mablagh)
                                return true;

                            Mablagh -= double.Parse(dtSearch.Rows[0]["Mnd"].ToString());
                            if (Mablagh < 0)
                                Mablagh = 0;

                            if (Mablagh > double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString()))
                            {
                                // Yes fails, No fails only when Jelogiri_Had_Etebar_TarafHesab is
                                // true, and any other answer reaches the final return true.
                                System.Windows.Forms.DialogResult P = MsgBox.ShowMessage(0, "مبلغ فاکتور از سقف اعتبار نقدی طرفحساب بیشتر می باشد، آیا مایل به ثبت فاکتور می باشید", "پرســـش؟", "خیر", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                if (P == System.Windows.Forms.DialogResult.No)
                                {
                                    if (Convert.ToBoolean(dtSearch.Rows[0]["Jelogiri_Had_Etebar_TarafHesab"].ToString()) == true)
                                    {
                                        MsgBox.ShowMessage(0, " امکان ثبت عملیات در صورت بیشتر شدن مانده از اعتبار برای طرفحساب " + cmbTarafHesab_Factor.Text + " وجود ندارد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    else
                                    {
                                        return true;
                                    }
                                }
                                else if (P == System.Windows.Forms.DialogResult.Yes)
                                {
                                    return false;
                                }
                            }
                        }
                        else if (dtSearch.Rows[0]["Type_Mnd"].ToString() == "بدهکار")
                        {
                            Mablagh = double.Parse(TBagimande.Text.Trim().Replace(",", ""));
                            // This is the same early exit as at 379, applied to the debtor value.
                            // Past it, Mnd is added and the tests mirror those at 344 and 346.
                            if (double.Parse(dtOld_Factor.Rows[0]["BG_F"].ToString()) >= Mablagh)
                                return true;

                            Mablagh += double.Parse(dtSearch.Rows[0]["Mnd"].ToString());
                            if (Mablagh > double.Parse(dtSearch.Rows[0]["Mnd"].ToString()))
                            {
                                if (Mablagh > double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString()))
                                {
                                    System.Windows.Forms.DialogResult P = MsgBox.ShowMessage(0, "مبلغ فاکتور از سقف اعتبار نقدی طرفحساب بیشتر می باشد، آیا مایل به فاکتور می باشید", "پرســـش؟", "خیر", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                    if (P == System.Windows.Forms.DialogResult.No)
                                    {
                                        if (Convert.ToBoolean(dtSearch.Rows[0]["Jelogiri_Had_Etebar_TarafHesab"].ToString()) == true)
                                        {
                                            MsgBox.ShowMessage(0, " امکان ثبت عملیات در صورت بیشتر شدن مانده از اعتبار برای طرفحساب " + cmbTarafHesab_Factor.Text + " وجود ندارد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                        else
                                        {
                                            return true;
                                        }
                                    }
                                    else if (P == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }

                // This line is reached when every check passed, or when a credit prompt gave a
                // result other than Yes or No.
                return true;
            }
            catch (Exception EX)
            {
                // The exception's own Message text is shown as it stands, focus is not moved, and
                // the method reports failure.
                MsgBox.ShowMessage(0, EX.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
