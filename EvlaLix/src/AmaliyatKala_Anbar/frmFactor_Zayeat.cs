/*
 * Validates the factor form before it is saved and returns true only when every check passes.
 * Checks run in a fixed order: header fields (counterparty, number, date, warehouse), then grid
 * rows against the warehouse, then database state (counterparty and marketer existence, concurrent
 * edits, locked periods), and last the counterparty's cash credit cap. Each query result goes into
 * the shared dtSearch field, which every step overwrites. A failing step usually shows a
 * right-aligned warning, may focus the offending control, and returns false at once. Some steps
 * also act on the form: they regenerate the number, recalculate the grid, save a new counterparty
 * or close the form.
 */
using FarsiMessageBox;
using System;
using System.Windows.Forms;
using ClassLayer;


namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Zayeat : Form
    {
        #region متد ها

        /// <summary>
        /// ID_tbl_Z1 decides the mode: zero means a new factor, above zero an edit. Several checks
        /// branch on it. Any exception thrown by parsing or a query reaches the catch at the
        /// bottom, which shows ex.Message and returns false.
        /// </summary>
        private bool Check_TextBoxs()
        {
            try
            {
                // The counterparty is checked by its typed text only. Whether that text matches a
                // stored counterparty is settled further down, through txtID_tbl_TarafHesab.
                if (cmbTarafHesab_Factor.Text.Trim() == "")
                {
                    MsgBox.ShowMessage(0, ".طرف حساب فاکتور را مشخص نمایید", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTarafHesab_Factor.Focus(); cmbTarafHesab_Factor.SelectAll(); return false;
                }
                // Every character of the untrimmed text must be a digit. For example, "12a" fails
                // at index 2, and " 12" fails at index 0 because a space is not a digit. An empty
                // string passes this loop and is caught by the next check.
                for (int i = 0; i < cmbNumber_Factor.Text.Length; i++)
                {
                    if (!Char.IsDigit(cmbNumber_Factor.Text[i]))
                    {
                        MsgBox.ShowMessage(0, ".شماره فاکتور وارد شده نامعتبر است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbNumber_Factor.Focus(); cmbNumber_Factor.SelectAll(); return false;
                    }
                }
                // Blank or zero numbers are refused. A digit string too long for a long, such as
                // 25 digits, makes long.Parse throw OverflowException, and the catch turns that
                // into a message and false.
                if (cmbNumber_Factor.Text.Trim() == "" || !(long.Parse(cmbNumber_Factor.Text.Trim()) > 0))
                {
                    MsgBox.ShowMessage(0, ".شماره فاکتور وارد نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbNumber_Factor.Focus(); cmbNumber_Factor.SelectAll(); return false;
                }
                // When Global_ID_tbl_S1 is zero and the number exceeds the twelve-digit bound, a
                // new number is generated silently and validation stops. For example,
                // 1000000000000 (13 digits) takes this path, and the user must press save again.
                if (long.Parse(cmbNumber_Factor.Text.Trim()) > 999999999999 && GlobalVars.Global_ID_tbl_S1 == 0)
                {
                    Create_Number_Factor(); return false;
                }
                // When Global_ID_tbl_S1 is nonzero, the larger eighteen-digit bound applies
                // instead. The user is warned, and a number is still regenerated before returning
                // false.
                if (long.Parse(cmbNumber_Factor.Text.Trim()) > 999999999999999999 && GlobalVars.Global_ID_tbl_S1 != 0)
                {
                    MsgBox.ShowMessage(0, ".شماره فاکتور تولید شده به حداکثر مقدار خودش رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Create_Number_Factor(); return false;
                }

                // The first call checks that the text is a valid Shamsi date. The second checks
                // that it falls inside the current fiscal year. Both failures focus and select the
                // date box.
                if (!Tarikh_Shamsi.Check_Date(txtDate_Factor.Text))
                {
                    MsgBox.ShowMessage(0, ".تاریخ فاکتور نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDate_Factor.Focus(); txtDate_Factor.SelectAll(); return false;
                }
                if (!Tarikh_Shamsi.Check_Date_With_SalMaly(txtDate_Factor.Text))
                {
                    MsgBox.ShowMessage(0, "!تاریخ فاکتور در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDate_Factor.Focus(); txtDate_Factor.SelectAll(); return false;
                }
                if (cmbAnbar.ValueMember == null && cmbAnbar.ValueMember == "" && cmbAnbar.Text.Trim() == "")
                {
                    MsgBox.ShowMessage(0, ".انبار انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // SelectedValue is parsed as a long and rebuilt as a string before it is put into
                // the SQL text. A non-numeric or null selection therefore throws and ends in the
                // catch rather than reaching the query.
                dtSearch = kala_class.select("select ID_tbl_Anbar from tbl_Anbar where ID_tbl_Anbar=" + long.Parse(cmbAnbar.SelectedValue.ToString()).ToString());
                if (!(dtSearch.Rows.Count > 0))
                {
                    MsgBox.ShowMessage(0, ".انبار وارد شده در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Reads the date of the latest tbl_Anb_G row in which either ID_tbl_S1_Kasr or
                // ID_tbl_S1_Ezafi is nonzero. Ordering is by descending id, so the newest row
                // wins.
                dtSearch = kala_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                if (dtSearch.Rows.Count > 0)
                {
                    // This date limit applies only to new factors. An edited factor keeps its date
                    // even when a later row of that kind exists.
                    if (ID_tbl_Z1 <= 0)
                    {
                        if (!Tarikh_Shamsi.Check_Date_IS_LowerEqual_Or_No(txtDate_Factor.Text, dtSearch.Rows[0]["Dt"].ToString()))
                        {
                            MsgBox.ShowMessage(0, "!تاریخ فاکتور نباید از تاریخ آخرین انبارگردانی کوچکتر باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            txtDate_Factor.Focus(); txtDate_Factor.SelectAll(); return false;
                        }
                    }
                }

                // Commas are stripped before parsing, so "1,250" becomes 1250. A checked box with
                // a zero or negative amount is not an error: the box is cleared and
                // DG_CellEndEdit(null, null) recomputes the grid, then validation continues.
                if (chkHaz_Shekan.Checked && double.Parse(THazine_Factor.Text.Trim().Replace(",", "")) <= 0)
                {
                    chkHaz_Shekan.Checked = false; DG_CellEndEdit(null, null);
                }

                // Each grid row is validated in order, and the first bad row stops the loop.
                // Messages use cc + 1, so grid row 0 is reported as row 1.
                for (int cc = 0; cc < DG.Rows.Count; cc++)
                {
                    // Only rows whose ID_tbl_F_Aglm is not above zero get the existence check for
                    // their item. Rows with a positive ID_tbl_F_Aglm skip it.
                    if (!(long.Parse(DG["ID_tbl_F_Aglm", cc].Value.ToString()) > 0))
                    {
                        dtSearch = kala_class.select("select ID_tbl_Kala from tbl_Kala where ID_tbl_Kala=" + long.Parse(DG["ID_tbl_Kala", cc].Value.ToString()).ToString());
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            MsgBox.ShowMessage(0, ".کالای وارد شده در ردیف شماره " + (cc + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    bool Is_Found_Anbar = false;
                    // This lookup runs for every row and reads Rows[0] directly. If it finds no
                    // row, the resulting exception is handled by the catch.
                    dtSearch = s1_class.select("select ID_tbl_AnbarHa from tbl_Kala where ID_tbl_Kala=" + long.Parse(DG["ID_tbl_Kala", cc].Value.ToString()).ToString());
                    // ID_tbl_AnbarHa holds warehouse ids separated by hyphens. For example,
                    // "3-7-12" splits into three pieces, and a selected warehouse of 7 matches the
                    // second piece and breaks the loop.
                    string[] TMP_Id_Tbl_Anbar1 = dtSearch.Rows[0]["ID_tbl_AnbarHa"].ToString().Split('-');
                    Is_Found_Anbar = false;
                    for (int i = 0; i < TMP_Id_Tbl_Anbar1.Length; i++)
                    {
                        if (int.Parse(cmbAnbar.SelectedValue.ToString()) == int.Parse(TMP_Id_Tbl_Anbar1[i]))
                        {
                            Is_Found_Anbar = true; break;
                        }
                    }
                    // The item is refused when none of its listed warehouses equals the selected
                    // warehouse.
                    if (!Is_Found_Anbar)
                    {
                        MsgBox.ShowMessage(0, " کالای وارد شده در ردیف " + (cc + 1).ToString() + " با انبار انتخاب شده، مرتبط نیست ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }


                // A blank or "0" id means the counterparty exists only as typed text. In that case
                // the id is set to "0" and Save_TarafHesab is called, which is expected to store
                // it and fill the id box. If the save fails, validation fails.
                if (txtID_tbl_TarafHesab.Text.Trim() == "" || txtID_tbl_TarafHesab.Text.Trim() == "0")
                {
                    // When ID_tbl_DA or ID_tbl_G1 is nonzero, the id in the box must equal the
                    // ID_tbl_TarafHesab stored in dtOld_Factor. If it differs, the change of
                    // counterparty is refused.
                    if (ID_tbl_DA != 0 || ID_tbl_G1 != 0)
                    {
                        if (!(long.Parse(txtID_tbl_TarafHesab.Text.Trim()) == long.Parse(dtOld_Factor.Rows[0]["ID_tbl_TarafHesab"].ToString())))
                        {
                            MsgBox.ShowMessage(0, "پرداختی و یا قسطی برای فاکتور جاری صورت گرفته است، امکان تغییر طرفحساب وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            cmbTarafHesab_Factor.Focus(); cmbTarafHesab_Factor.SelectAll(); return false;
                        }
                    }
                    txtID_tbl_TarafHesab.Text = "0";
                    if (!Save_TarafHesab()) return false;
                }

                // The id is looked up again at this point, so a counterparty that Save_TarafHesab
                // has just created is also verified.
                dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(txtID_tbl_TarafHesab.Text.Trim()).ToString());
                if (!(dtSearch.Rows.Count > 0))
                {
                    MsgBox.ShowMessage(0, ".طرفحساب در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The marketer is optional. Its id is looked up only when the box is non-blank and
                // holds a value above zero.
                if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()) > 0)
                {
                    dtSearch = Tarafhesab_class.select("select ID_tbl_Bzy from tbl_Bzy where ID_tbl_Bzy=" + long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()).ToString());
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        MsgBox.ShowMessage(0, ".بازاریاب انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }

                // For an edit, Chek_AllReady_Updated compares the row snapshot in dt_Old_Update
                // with the stored factor. When it returns false, the form closes with the
                // "Close_Without_Update" flag.
                if (ID_tbl_Z1 != 0)
                {
                    if (!factor_Zayeat_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Z1))
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update"; Close(); return false;
                    }
                }

                // Only the newest tbl_ReC_Bah row of the current fiscal year is used, because of
                // the descending order and Rows[0].
                dtSearch = s1_class.select("select End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_ReC_Bah desc");
                if (dtSearch.Rows.Count > 0)
                {
                    if (!Tarikh_Shamsi.Check_Date_IS_LowerEqual_Or_No(txtDate_Factor.Text, dtSearch.Rows[0]["End_Date"].ToString()))
                    {
                        MsgBox.ShowMessage(0, ".تاریخ فاکتور قبل از محاسبه بهای تمام شده می باشد، امکان ثبت وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // On an edit, a refusal also closes the form with the "Close_With_Update"
                        // flag. A new factor only returns false. The two checks on locked
                        // fiscal-year documents below follow the same pattern.
                        if (ID_tbl_Z1 > 0)
                        {
                            Close_This_Page_Without_Update = "Close_With_Update"; Close(); return false;
                        }
                        else { return false; }
                    }
                }

                // Proc_Asnad is queried with a Type_ES1 filter. Any returned row counts as a lock
                // on the fiscal year.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmFactor_Zayeat");
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (ID_tbl_Z1 > 0)
                    {
                        Close_This_Page_Without_Update = "Close_With_Update"; Close(); return false;
                    }
                    else { return false; }
                }
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmFactor_Zayeat");
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (ID_tbl_Z1 > 0)
                    {
                        Close_This_Page_Without_Update = "Close_With_Update"; Close(); return false;
                    }
                    else { return false; }
                }

                // The credit cap check for new factors. A Sagf_Eteb_Ngd_TarafHesab of zero or less
                // disables the whole check.
                if (ID_tbl_Z1 == 0)
                {
                    // ALL_Mnd1 returns the counterparty's balance (Mnd), its balance type
                    // (Type_Mnd), the cap, and the Jelogiri_Had_Etebar_TarafHesab flag, all read
                    // from Rows[0].
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "ALL_Mnd1", long.Parse(txtID_tbl_TarafHesab.Text), GlobalVars.Global_ID_tbl_SalMaly, "", "frmFactor_Zayeat");
                    if (double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString()) > 0)
                    {
                        if ((dtSearch.Rows[0]["Type_Mnd"].ToString() == "بستانکار") || (dtSearch.Rows[0]["Type_Mnd"].ToString() == "بی حساب"))
                        {
                            // For a creditor or settled balance, the figure is remaining −
                            // balance, at least 0. For example, 5,000,000 − 2,000,000 = 3,000,000, which is
                            // then compared with the cap.
                            Mablagh = double.Parse(TBagimande.Text.Trim().Replace(",", ""));
                            Mablagh -= double.Parse(dtSearch.Rows[0]["Mnd"].ToString()); if (Mablagh < 0) Mablagh = 0;
                            if (Mablagh > double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString()))
                            {
                                // The code branches on the returned result. No goes on to the
                                // Jelogiri_Had_Etebar_TarafHesab flag: true refuses the save, and
                                // false returns true at once, skipping the remaining checks. Yes
                                // returns false. Any other result falls through toward the final
                                // return true.
                                DialogResult DR = MsgBox.ShowMessage(0, "مبلغ فاکتور از سقف اعتبار نقدی طرفحساب بیشتر می باشد، آیا مایل به ثبت فاکتور می باشید", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                if (DR == DialogResult.No)
                                {
                                    if (Convert.ToBoolean(dtSearch.Rows[0]["Jelogiri_Had_Etebar_TarafHesab"].ToString()))
                                    {
                                        MsgBox.ShowMessage(0, " امکان ثبت عملیات در صورت بیشتر شدن مانده از اعتبار برای طرفحساب " + cmbTarafHesab_Factor.Text + " وجود ندارد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    else { return true; }
                                }
                                else if (DR == DialogResult.Yes) { return false; }
                            }
                        }
                        else if (dtSearch.Rows[0]["Type_Mnd"].ToString() == "بدهکار")
                        {
                            // For a debtor balance, the remaining amount is added to the balance.
                            // For example, 1,000,000 remaining plus a 4,000,000 balance gives
                            // 5,000,000.
                            Mablagh = double.Parse(TBagimande.Text.Trim().Replace(",", ""));
                            Mablagh += double.Parse(dtSearch.Rows[0]["Mnd"].ToString());
                            // The sum exceeds Mnd only when the remaining amount is positive, so a
                            // zero remaining amount skips the prompt. In the example, 5,000,000 is
                            // compared next with the cap. A cap of 4,500,000 triggers the prompt.
                            if (Mablagh > double.Parse(dtSearch.Rows[0]["Mnd"].ToString()))
                            {
                                if (Mablagh > double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString()))
                                {
                                    DialogResult DR = MsgBox.ShowMessage(0, "مبلغ فاکتور از سقف اعتبار نقدی طرفحساب بیشتر می باشد، آیا مایل به ثبت فاکتور می باشید", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                    if (DR == DialogResult.No)
                                    {
                                        if (Convert.ToBoolean(dtSearch.Rows[0]["Jelogiri_Had_Etebar_TarafHesab"].ToString()))
                                        {
                                            MsgBox.ShowMessage(0, " امکان ثبت عملیات در صورت بیشتر شدن مانده از اعتبار برای طرفحساب " + cmbTarafHesab_Factor.Text + " وجود ندارد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                        else { return true; }
                                    }
                                    else if (DR == DialogResult.Yes) { return false; }
                                }
                            }
                        }
                    }
                }
                // The same cap logic runs for an edited factor. The difference is that the amount
                // is first compared with the factor's previous BG_F.
                if (ID_tbl_Z1 != 0)
                {
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "ALL_Mnd1", long.Parse(txtID_tbl_TarafHesab.Text), GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht");
                    if (double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString()) > 0)
                    {
                        if ((dtSearch.Rows[0]["Type_Mnd"].ToString() == "بستانکار") || (dtSearch.Rows[0]["Type_Mnd"].ToString() == "بی حساب"))
                        {
                            Mablagh = double.Parse(TBagimande.Text.Trim().Replace(",", ""));
                            // When the stored BG_F is at least the new remaining amount,
                            // validation ends with true and the cap is not checked. For example,
                            // old 3,000,000 and new 2,500,000 is accepted immediately.
                            if (double.Parse(dtOld_Factor.Rows[0]["BG_F"].ToString()) >= Mablagh) return true;
                            // From here on, the creditor or settled case matches the new-factor
                            // branch: the balance is subtracted, the result is floored at zero,
                            // and it is compared with the cap.
                            Mablagh -= double.Parse(dtSearch.Rows[0]["Mnd"].ToString());
                            if (Mablagh < 0) Mablagh = 0;
                            if (Mablagh > double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString()))
                            {
                                DialogResult DR = MsgBox.ShowMessage(0, "مبلغ فاکتور از سقف اعتبار نقدی طرفحساب بیشتر می باشد، آیا مایل به ثبت فاکتور می باشید", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                if (DR == DialogResult.No)
                                {
                                    if (Convert.ToBoolean(dtSearch.Rows[0]["Jelogiri_Had_Etebar_TarafHesab"].ToString()))
                                    {
                                        MsgBox.ShowMessage(0, " امکان ثبت عملیات در صورت بیشتر شدن مانده از اعتبار برای طرفحساب " + cmbTarafHesab_Factor.Text + " وجود ندارد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    else { return true; }
                                }
                                else if (DR == DialogResult.Yes) { return false; }
                            }
                        }
                        else if (dtSearch.Rows[0]["Type_Mnd"].ToString() == "بدهکار")
                        {
                            // The debtor branch for edits uses the same early accept when BG_F is
                            // at least the new amount. Otherwise it adds the balance and prompts
                            // just as the new-factor debtor branch does.
                            Mablagh = double.Parse(TBagimande.Text.Trim().Replace(",", "")); if (double.Parse(dtOld_Factor.Rows[0]["BG_F"].ToString()) >= Mablagh) return true;
                            Mablagh += double.Parse(dtSearch.Rows[0]["Mnd"].ToString());
                            if (Mablagh > double.Parse(dtSearch.Rows[0]["Mnd"].ToString()))
                            {
                                if (Mablagh > double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString()))
                                {
                                    DialogResult DR = MsgBox.ShowMessage(0, "مبلغ فاکتور از سقف اعتبار نقدی طرفحساب بیشتر می باشد، آیا مایل به فاکتور می باشید", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                    if (DR == DialogResult.No)
                                    {
                                        if (Convert.ToBoolean(dtSearch.Rows[0]["Jelogiri_Had_Etebar_TarafHesab"].ToString()))
                                        {
                                            MsgBox.ShowMessage(0, " امکان ثبت عملیات در صورت بیشتر شدن مانده از اعتبار برای طرفحساب " + cmbTarafHesab_Factor.Text + " وجود ندارد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                        else { return true; }
                                    }
                                    else if (DR == DialogResult.Yes) { return false; }
                                }
                            }
                        }
                    }
                }

                // Reached when no step has returned earlier, including when the counterparty has
                // no positive cap.
                return true;
            }
            catch (Exception ex)
            {
                // Every exception inside the method ends here, including format, overflow, missing
                // rows and query errors. Its message is shown as a warning, and validation fails
                // without changing focus.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        #endregion
    }
}
