/*
 * Converts the quote loaded in the form into a sales invoice, all within one click handler.
 * Control first passes a chain of checks: grid recalculation, quote refresh, cut-off dates,
 * closed-year vouchers, account settings, stock, price and credit limit. A failing check returns
 * before the invoice header is inserted. The writes then run in a fixed order, because each needs
 * an ID made by an earlier one: header, lines with running balances, profit, attachments, voucher
 * header, voucher rows, charge copies, quote update and log. State passes through form fields
 * (ID_FF1, ID_tbl_S1_Factor_Forosh, Mablagh, dtSearch, dthazine, the reused s2_class and
 * Aglam_Factor_class) rather than locals.
 */
using ClassLayer.Amaliyat_Paye;
using FarsiMessageBox;
using System;
using System.Data.SqlTypes;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmPish_Factor_Forosh : Form
    {
        /// <summary>
        /// Converts the loaded sales quote (ID_PF1) into a final sales invoice in tbl_FF, writes
        /// its lines, posts one voucher (tbl_S1 header, tbl_S2 rows) and writes a log entry. Any
        /// failure after the first transactional write is raised as an exception, so the catch
        /// block can roll back the shared transaction in DataAccessLayer.objTrans. The early
        /// returns before that point leave no rows behind.
        /// </summary>
        private void btnConvert_To_Factor_Forosh_Click(object sender, EventArgs e)
        {
            // Holds the new invoice number. It is declared outside the try because the voucher
            // descriptions, the quote update and the log all reuse it after numbering.
            long count = 0;
            // The try covers the checks as well as the writes. A parse failure during a check also
            // lands in the catch, which then resets ID_FF1 and the invoice number box even though
            // no header exists yet; the finally always closes con1.
            try
            {

                // The cursor is restored on the success path, in the catch and on most check
                // failures; the finally block does not touch it.
                this.Cursor = Cursors.WaitCursor;

                // Called with null arguments so the grid's derived cells and totals are
                // recalculated before any of them are read. Without it, an edit still open in the
                // grid would not reach the saved amounts.
                DG_CellEndEdit(null, null);

                // A nonzero ID_PF1 means a saved quote is loaded. Its header and voucher are
                // refreshed first so the conversion reads current figures.
                if (ID_PF1 != 0)
                {
                    // For a saved quote, Update_Factor_And_Sanad_Function runs before everything
                    // else. On false the status becomes Not_Saved and the conversion stops before
                    // the date checks and numbering.
                    if (Update_Factor_And_Sanad_Function() == false)
                    {
                        // Setting Not_Saved here lets the flag show, to anything reading it later,
                        // that this attempt did not produce an invoice.
                        Save_Final_Factor = "Not_Saved";
                        this.Cursor = Cursors.Default;

                        return;
                    }

                    // Update_Factor_And_Sanad_Function can return true and still mark the save as
                    // failed through Save_Final_Factor, so the flag is checked again here.
                    if (Save_Final_Factor == "Not_Saved")
                        return;
                }

                // The latest tbl_Anb_G row that carries either voucher reference gives the cut-off
                // date. The invoice date may not fall before it.
                dtSearch = kala_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");

                // The tbl_Anb_G query has no fiscal-year filter and orders by ID. The newest
                // inserted row of any year with either reference set therefore decides the date;
                // if no such row exists, the check is skipped.
                if (dtSearch.Rows.Count > 0)
                {

                    // The check fails when the invoice date is earlier than the cut-off. The same
                    // date is accepted, as the method name's "LowerEqual" shows.
                    if (Tarikh_Shamsi.Check_Date_IS_LowerEqual_Or_No(txtDate_Factor.Text, dtSearch.Rows[0]["Dt"].ToString()) == false)
                    {
                        // SelectAll highlights the date so the user can retype it at once, and
                        // this return restores the cursor itself.
                        MsgBox.ShowMessage(0, "!تاریخ فاکتور نباید از تاریخ آخرین انبارگردانی کوچکتر باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtDate_Factor.SelectAll(); this.Cursor = Cursors.Default; return;
                    }

                }

                // The last tbl_ReC_Bah row of the current fiscal year gives a second cut-off date.
                // The invoice date may not fall before its End_Date.
                dtSearch = s1_class.select("select top(1) End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_ReC_Bah desc");

                // This query is limited to the current year and ordered by ID_tbl_ReC_Bah, so the
                // most recently inserted row decides whatever its End_Date is. No row means no
                // limit from this source.
                if (dtSearch.Rows.Count > 0)
                {

                    // Same helper and argument order as the first date check, so a date equal to
                    // End_Date passes and an earlier one stops the conversion.
                    if (Tarikh_Shamsi.Check_Date_IS_LowerEqual_Or_No(txtDate_Factor.Text, dtSearch.Rows[0]["End_Date"].ToString()) == false)
                    {
                        MsgBox.ShowMessage(0, "!تاریخ فاکتور کوچکتر از آخرین اصلاح بهای تمام شده وارد شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtDate_Factor.SelectAll(); this.Cursor = Cursors.Default; return;
                    }

                }

                // If a voucher of type Bastan_HesabHaye_Sod_Zyany already exists in this fiscal
                // year, new postings are refused.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmPish_Factor_Forosh");

                // Call_Sanad_By_Type1 gets the year and an extra SQL condition on Type_ES1; one
                // returned row is enough to refuse the conversion.
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    this.Cursor = Cursors.Default;

                    return;
                }

                // A voucher of type Ekhtetamye in this fiscal year also blocks posting.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmPish_Factor_Forosh");

                // The same query with another Type_ES1 value; it runs only when the first type was
                // not found.
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    this.Cursor = Cursors.Default;

                    return;
                }

                // Loads the per-year account settings. Every ledger row below takes its account
                // names, codes and IDs from row 0 of this table, so that row must exist.
                dtSetting_Hesab = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett_F", 1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmSettings");

                // Domestic sale: the revenue, tax, duty, cash-discount and cost-of-goods accounts
                // (the _F_D columns) must all be set. Blank or zero counts as unset.
                if (rdoForosh_Dakheli.Checked == true)
                {
                    // A DBNull value gives an empty string through ToString, so each ID column is
                    // tested for both empty and zero. Rows[0] throws if Sett_F returned no row,
                    // and the catch then shows that error.
                    if (dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_F_D"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_F_D"].ToString() == "0" ||
                      dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_D"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_D"].ToString() == "0" ||
                      dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_F_D"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_F_D"].ToString() == "0" ||
                      dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_F_D"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_F_D"].ToString() == "0" ||
                      dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_D"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_D"].ToString() == "0")
                    {
                        // Only the domestic accounts are reported here, and the user is sent to
                        // the settings screen; no invoice row has been inserted yet.
                        MsgBox.ShowMessage(0, "ثبت فاکتور فروش داخلی امکانپذیر نمی باشد، حساب های فروش داخلی را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // This return and the ones at 113, 131 and 143 leave the cursor as the
                        // wait cursor, unlike the date checks above.
                        return;

                    }

                    // The commission account is required only when a marketer is chosen and the
                    // commission text is above zero. double.Parse throws on an empty box.
                    if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && txtID_tbl_TarafHesab_Bzy.Text.Trim() != "0" && double.Parse(txtPorsant_Bzy.Text.Trim().Replace(",", "")) > 0)
                    {

                        // Assumes the marketer row exists. With no row, Rows[0] throws and the
                        // catch shows the message.
                        dtSearch = s1_class.select("select State_Pors,Type_Mohasebe_Porsant_Bzy from tbl_Bzy \r\n                                                            inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n                                                            where ID_tbl_Bzy=" + long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()).ToString());

                        // Only an active commission (State_Pors) with calculation type 0 needs the
                        // commission account. Other types post nothing from this check.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["State_Pors"].ToString()) && int.Parse(dtSearch.Rows[0]["Type_Mohasebe_Porsant_Bzy"].ToString()) == 0)
                        {
                            // The commission account is only checked here. Commission rows are
                            // handled later by Sabat_Darsad_Forosh_Bazaryab, which is called after
                            // the customer row.
                            if (dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Pors_F_D"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Pors_F_D"].ToString() == "0")
                            {
                                MsgBox.ShowMessage(0, "ثبت فاکتور فروش داخلی امکانپذیر نمی باشد، حساب پورسانت بازاریاب را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }

                    }

                }

                // Foreign sale: needs the _F_V accounts. It also requires the domestic
                // cost-of-goods account ID_tbl_Hesab_Bah_F_D, but the cost-of-goods posting below
                // uses the _F_V columns.
                if (rdoForosh_Khareji.Checked == true)
                {
                    // The two sale types are radio buttons, so at most one of the two settings
                    // blocks runs. Every per-type posting further down follows the same choice.
                    if (dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_F_V"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_F_V"].ToString() == "0" ||
                       dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_V"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_V"].ToString() == "0" ||
                       dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_F_V"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_F_V"].ToString() == "0" ||
                       dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_F_V"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_F_V"].ToString() == "0" ||
                       dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_V"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_V"].ToString() == "0" ||
                       dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_D"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_D"].ToString() == "0")
                    {
                        MsgBox.ShowMessage(0, "ثبت فاکتور فروش وارداتی امکانپذیر نمی باشد، حساب های فروش وارداتی را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Same marketer test as in the domestic block; only the account column checked
                    // afterwards, ID_tbl_Hesab_Pors_F_V, differs.
                    if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && txtID_tbl_TarafHesab_Bzy.Text.Trim() != "0" && double.Parse(txtPorsant_Bzy.Text.Trim().Replace(",", "")) > 0)
                    {

                        // long.Parse on the marketer ID throws for non-numeric text. Control then
                        // goes to the catch before the invoice header exists.
                        dtSearch = s1_class.select("select State_Pors,Type_Mohasebe_Porsant_Bzy from tbl_Bzy \r\n                                                            inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n                                                            where ID_tbl_Bzy=" + long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()).ToString());

                        // Convert.ToBoolean accepts the True and False text a bit column gives
                        // through ToString, and throws on an empty value. int.Parse likewise needs
                        // Type_Mohasebe_Porsant_Bzy to hold a number.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["State_Pors"].ToString()) && int.Parse(dtSearch.Rows[0]["Type_Mohasebe_Porsant_Bzy"].ToString()) == 0)
                        {
                            if (dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Pors_F_V"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Pors_F_V"].ToString() == "0")
                            {
                                MsgBox.ShowMessage(0, "ثبت فاکتور فروش خارجی امکانپذیر نمی باشد، حساب پورسانت بازاریاب را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }

                    }
                }

                // Picks the next invoice number for the year. It loops while the candidate already
                // exists in tbl_FF, but since each pass asks the procedure again, it only moves on
                // if the procedure's answer changes.
                int t = 1;

                while (t == 1)
                {
                    // Example: Last_N_F 41 gives a candidate of 42. If no tbl_FF row of the year
                    // has N_F 42, t becomes 0 and the loop ends with count at 42.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "N_F", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");

                    // An empty result or an empty Last_N_F means no invoice yet this year, so
                    // numbering starts at 1.
                    if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_N_F"].ToString() != "")
                        count = long.Parse(dtSearch.Rows[0]["Last_N_F"].ToString()) + 1;
                    else
                        count = 1;

                    // This read runs outside the transaction (select, not select_Taransaction).
                    // Two users converting at the same time can get the same number; the duplicate
                    // check after insert at 367 catches that case.
                    dtSearch = factor_Forosh_class.select("select N_F from tbl_FF where N_F=" + count.ToString() + "  AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                        t = 1;
                    else
                        t = 0;
                }

                // An empty counterparty ID means the customer was typed in rather than picked. It
                // is saved first, because the credit check and the ledger rows parse
                // txtID_tbl_TarafHesab.
                if (txtID_tbl_TarafHesab.Text.Trim() == "")
                {
                    // Runs only for a typed-in customer. If it returns false, the status is
                    // Not_Saved and the conversion stops before the invoice header is inserted.
                    if (Save_TarafHesab() == false)
                    {
                        Save_Final_Factor = "Not_Saved";
                        return;
                    }
                }

                // The stock checks run only when cost-of-goods posting is on. Which check runs
                // depends on whether stock is computed from receipts and issues
                // (chkMnd_Kala_From_Rasid_Havale).
                if (Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()) == true)
                {
                    // Both flags come from row 0 of dtSettings. Convert.ToBoolean throws if either
                    // is empty, which ends in the catch.
                    if (Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()) == false)
                    {
                        // With chkMnd_Kala_From_Rasid_Havale off, this warehouse stock check runs.
                        // A false result marks Not_Saved and stops the conversion.
                        if (Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber() == false)
                        {
                            Save_Final_Factor = "Not_Saved";
                            return;
                        }
                    }
                    else
                    {
                        // With that flag on, the variant whose name ends in 1 runs instead, so
                        // exactly one of the two stock checks is made.
                        if (Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber1() == false)
                        {
                            Save_Final_Factor = "Not_Saved";
                            return;
                        }
                    }
                }

                // A false result stops the save, so a warning that the quantity falls below the
                // reorder point can block the conversion.
                if (Alarm_Ke_Tedad_KamtarAz_Nogte_Sofaresh_Mibashad() == false)
                {
                    // Not_Saved is set on each check failure so the flag reflects this attempt,
                    // even though no invoice row was written.
                    Save_Final_Factor = "Not_Saved";
                    return;
                }

                // A false result here also stops the save; this check covers a sale price below
                // the purchase price.
                if (Check_Gimat_Forosh_Az_Kharid_Payin_Ast() == false)
                {
                    Save_Final_Factor = "Not_Saved";
                    return;
                }

                // The credit limit is checked only when no invoice ID exists yet (ID_FF1 is 0), so
                // a retry after a reset still runs the check.
                if (ID_FF1 == 0)
                {

                    // ALL_Mnd1 is called with the counterparty ID and the year. Its row 0 supplies
                    // Sagf_Eteb_Ngd_TarafHesab, Type_Mnd, Mnd and Jelogiri_Had_Etebar_TarafHesab,
                    // and a missing row makes Rows[0] throw.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "ALL_Mnd1", long.Parse(txtID_tbl_TarafHesab.Text), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmPish_Factor_Forosh");

                    // A limit of 0 or less means no limit is set, and the check is skipped.
                    if (double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString()) > 0)
                    {
                        // The counterparty is in credit or settled. The exposure is invoice
                        // balance - current balance, at least 0. Example: invoice 500, credit 200,
                        // limit 250 gives 500-200 = 300, which is over 250, so the user is asked.
                        if (dtSearch.Rows[0]["Type_Mnd"].ToString() == "بستانکار" || dtSearch.Rows[0]["Type_Mnd"].ToString() == "بی حساب")
                        {
                            // Mablagh is a form field shared with the rest of the method. Here it
                            // first holds TBagimande with commas removed, and then the balance is
                            // applied to it.
                            Mablagh = double.Parse(TBagimande.Text.Trim().Replace(",", ""));
                            Mablagh = Mablagh - double.Parse(dtSearch.Rows[0]["Mnd"].ToString());
                            if (Mablagh < 0)
                                Mablagh = 0;

                            // An amount equal to the limit passes; only an amount strictly above
                            // it asks the user.
                            if (Mablagh > double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString()))
                            {
                                DialogResult dr = MsgBox.ShowMessage(0, "مبلغ فاکتور از سقف اعتبار نقدی طرفحساب بیشتر می باشد، آیا مایل به ثبت فاکتور می باشید", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);

                                // The buttons are passed as ("خیر", "بله"), so "بله" answers No. With
                                // the hard-limit flag set the save is refused with a message whatever
                                // the answer; otherwise "بله" goes ahead past the limit and "خیر" cancels.
                                if (dr == DialogResult.Yes || Convert.ToBoolean(dtSearch.Rows[0]["Jelogiri_Had_Etebar_TarafHesab"].ToString()) == true)
                                {
                                    if (Convert.ToBoolean(dtSearch.Rows[0]["Jelogiri_Had_Etebar_TarafHesab"].ToString()) == true)
                                    {
                                        MsgBox.ShowMessage(0, " امکان ثبت عملیات در صورت بیشتر شدن مانده از اعتبار برای طرفحساب " + cmbTarafHesab_Factor.Text + " وجود ندارد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }

                                    return;
                                }
                            }

                        }
                        else if (dtSearch.Rows[0]["Type_Mnd"].ToString() == "بدهکار")
                        {
                            // A debit balance adds to the invoice. Example: invoice 300, balance
                            // 100 and limit 350 give 400, which is over 350, so the user is asked.
                            // Any Type_Mnd text other than the three handled skips the limit test.
                            Mablagh = double.Parse(TBagimande.Text.Trim().Replace(",", ""));
                            Mablagh = Mablagh + double.Parse(dtSearch.Rows[0]["Mnd"].ToString());
                            // Mablagh exceeds Mnd exactly when TBagimande is above zero, so an
                            // invoice with nothing owed skips the limit test.
                            if (Mablagh > double.Parse(dtSearch.Rows[0]["Mnd"].ToString()))
                            {
                                if (Mablagh > double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString()))
                                {
                                    DialogResult dr = MsgBox.ShowMessage(0, "مبلغ فاکتور از سقف اعتبار نقدی طرفحساب بیشتر می باشد، آیا مایل به ثبت فاکتور می باشید", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);

                                    // The answer is handled as in the creditor branch: the
                                    // hard-limit flag always refuses, and otherwise only one of
                                    // the two buttons lets the save go on.
                                    if (dr == DialogResult.Yes || Convert.ToBoolean(dtSearch.Rows[0]["Jelogiri_Had_Etebar_TarafHesab"].ToString()) == true)
                                    {
                                        if (Convert.ToBoolean(dtSearch.Rows[0]["Jelogiri_Had_Etebar_TarafHesab"].ToString()) == true)
                                        {
                                            MsgBox.ShowMessage(0, " امکان ثبت عملیات در صورت بیشتر شدن مانده از اعتبار برای طرفحساب " + cmbTarafHesab_Factor.Text + " وجود ندارد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return;
                                        }

                                        return;
                                    }
                                }

                            }

                        }

                    }

                }

                // Clears the currency fields on the shared header object. A value left over from
                // an earlier foreign-currency save would otherwise reach a local-currency invoice.
                factor_Forosh_class.Set_Arz_Fields();

                // Foreign currency: each total is stored twice. The _Az field holds the currency
                // amount and the plain field holds that amount times the rate (txtMbg_Arz),
                // rounded. Example: 12.5 at rate 40000 gives 500000 and 12.5.
                if (chkArz.Checked == true)
                {
                    // int.Parse needs a currency ID in txtID_tbl_Arz whenever chkArz is checked;
                    // an empty box throws into the catch.
                    factor_Forosh_class._ID_tbl_Arz = int.Parse(txtID_tbl_Arz.Text);
                    // The rate is parsed again from txtMbg_Arz for every conversion below, so all
                    // header, line and ledger amounts use the same rate text.
                    factor_Forosh_class._Mbg_Arz = double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));

                    factor_Forosh_class._Tkh_N_F = Math.Round(double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    factor_Forosh_class._Tkh_N_F_Az = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));

                    // The _Tkh_K_F discount field is always stored as zero.
                    factor_Forosh_class._Tkh_K_F = 0;

                    // The overall discount is the row discounts plus the invoice cash discount.
                    factor_Forosh_class._Tkh_A_F = Math.Round((double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""))) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    // The _Az total is the plain sum in currency, while _Tkh_A_F is rounded only
                    // after multiplying. Example: 2.5 + 1.25 at rate 1000 gives 3750 and 3.75.
                    factor_Forosh_class._Tkh_A_F_Az = double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));

                    // Tax and duty follow the same pattern: the _Az field holds the box value as
                    // typed, and the plain field holds the box value times the rate, rounded.
                    factor_Forosh_class._JM_F = Math.Round(double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    factor_Forosh_class._JM_F_Az = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));

                    factor_Forosh_class._JAv_F = Math.Round(double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    factor_Forosh_class._JAv_F_Az = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));

                    factor_Forosh_class._J_Hz_F = Math.Round(double.Parse(THazine_Factor.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    factor_Forosh_class._J_Hz_F_Az = double.Parse(THazine_Factor.Text.Trim().Replace(",", ""));

                    // _J_F comes from TCount_Kol_Mablagh2 and _BG_F from TBagimande, the same text
                    // the credit check read.
                    factor_Forosh_class._J_F = Math.Round(double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    factor_Forosh_class._J_F_Az = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));

                    factor_Forosh_class._BG_F = Math.Round(double.Parse(TBagimande.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    factor_Forosh_class._BG_F_Az = double.Parse(TBagimande.Text.Trim().Replace(",", ""));
                }
                else
                {
                    // Local currency: the amounts are stored as typed, with no rounding.
                    factor_Forosh_class._Tkh_N_F = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                    factor_Forosh_class._Tkh_K_F = 0;
                    // The local _Tkh_A_F adds the row discounts in
                    // TMablagh_Takhfif_RadifHaye_KalaHa to the cash discount box. Example: 120 +
                    // 30 = 150.
                    factor_Forosh_class._Tkh_A_F = double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                    factor_Forosh_class._JM_F = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));
                    factor_Forosh_class._JAv_F = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                    factor_Forosh_class._J_Hz_F = double.Parse(THazine_Factor.Text.Trim().Replace(",", ""));
                    factor_Forosh_class._J_F = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                    // _BG_F takes TBagimande unrounded, the same figure the credit check used.
                    factor_Forosh_class._BG_F = double.Parse(TBagimande.Text.Trim().Replace(",", ""));

                }

                // The tbl_FF tag is written again on every line, charge copy and attachment below,
                // always together with ID_FF1.
                factor_Forosh_class._Type_tbl_F = "tbl_FF";

                if (rdoForosh_Dakheli.Checked == true)
                {
                    factor_Forosh_class._Type_Forosh = "Forosh_Dakheli";
                }
                else if (rdoForosh_Khareji.Checked == true)
                {
                    factor_Forosh_class._Type_Forosh = "Forosh_Khareji";
                }

                // The insert stores this number, and the read-back query below finds the new row
                // by this number and the year.
                factor_Forosh_class._N_F = count;
                factor_Forosh_class._ID_tbl_TarafHesab = long.Parse(txtID_tbl_TarafHesab.Text.Trim());
                // _ID_tbl_Partner_Branch is 0 on every invoice made here.
                factor_Forosh_class._ID_tbl_Partner_Branch = 0;
                // Parsed without a check, so the marketer box must hold a number. Zero stands for
                // no marketer (see 677).
                factor_Forosh_class._ID_tbl_Bzy = long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim());
                // ComboBox.SelectedIndex is -1 when nothing is chosen in cmbTyp_Haz, and that
                // value is stored as it is.
                factor_Forosh_class._Typ_Haz = cmbTyp_Haz.SelectedIndex;
                // The quantity totals are parsed without removing commas, so these two boxes must
                // hold plain numbers or the parse throws.
                factor_Forosh_class._J_Tedad_Asl_F = double.Parse(txtKol_Tedad_Asli.Text.Trim());
                factor_Forosh_class._J_Tedad_Fare_F = double.Parse(txtKol_Tedad_Farei.Text.Trim());
                factor_Forosh_class._Dc_F = txtDesc_Factor.Text.Trim();
                factor_Forosh_class._Pf_F = 0;
                // double.Parse needs txtPorsant_Bzy to hold a number even when no marketer is
                // chosen.
                factor_Forosh_class._Prsnt_Bzy = double.Parse(txtPorsant_Bzy.Text.Trim().Replace(",", ""));

                factor_Forosh_class._Sh_Sofa = txtShomare_Sofaresh.Text.Trim();
                factor_Forosh_class._Sh_R_Anb = txtShomare_Rasid_Anbar.Text.Trim();
                // _Sh_F_Taraf and _Dt_Sar_F are stored empty on every converted invoice.
                factor_Forosh_class._Sh_F_Taraf = "";
                factor_Forosh_class._Dt_Sar_F = "";
                // _Dt_F is the same text that was compared with both cut-off dates, and it also
                // becomes the voucher date.
                factor_Forosh_class._Dt_F = txtDate_Factor.Text;
                // txtDate_Create holds the date and time joined by '_'. Text without '_' makes
                // S1[1] throw. The same parts are reused for the voucher at 621.
                string[] S1 = txtDate_Create.Text.Split('_');
                factor_Forosh_class._Dt_C_F = S1[0];
                factor_Forosh_class._Tm_C_F = S1[1];
                // Both check boxes are stored as they are. chkHaz_Shekan also changes how the
                // sales credit and the charge rows are posted further down.
                factor_Forosh_class._Conred_F = chkFactor_Controled.Checked;
                factor_Forosh_class._Haz_Shekan = chkHaz_Shekan.Checked;
                // Every link to a later document (voucher, shipment and the like) starts at zero.
                // The voucher ID is filled in at 631 once it exists.
                factor_Forosh_class._Spnd_F = false;
                factor_Forosh_class._ID_tbl_DA = 0;
                factor_Forosh_class._ID_tbl_G1 = 0;
                factor_Forosh_class._ID_tbl_S1 = 0;
                factor_Forosh_class._ID_tbl_Ers = 0;
                factor_Forosh_class._IS_PR = "چاپ نشده";
                // The quote number is recorded on the invoice, so cmbNumber_Factor must hold a
                // number.
                factor_Forosh_class._N_PF = long.Parse(cmbNumber_Factor.Text.Trim());
                factor_Forosh_class._IsHavale = true;

                // Row 0 of dtPermissionUser gives the user ID; the voucher header takes the same
                // value.
                factor_Forosh_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                // From here on all writes share one transaction. Each failure throws so the catch
                // rolls it all back; a plain return here would leave the transaction open.
                if (factor_Forosh_class.Insert_Taransaction() == false)
                    throw new Exception();

                // Reads the new invoice ID back by year and number. No row or more than one row
                // means the number was not unique, and the whole save is dropped.
                dtSearch = factor_Forosh_class.select_Taransaction("select ID_tbl_FF from tbl_FF where N_F=" + count.ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());

                // This read runs on the same transaction as the insert, so the uncommitted new row
                // is visible to it.
                if (dtSearch.Rows.Count <= 0)
                    throw new Exception();

                // ID_FF1 is the parent for every later write: lines, profit update, attachments,
                // the voucher link, tbl_S2 rows through _Created_By_Tb_I_S2, charge copies and the
                // quote link.
                if (dtSearch.Rows.Count == 1)
                    ID_FF1 = long.Parse(dtSearch.Rows[0]["ID_tbl_FF"].ToString());

                // Two rows with the same number and year throw, so the save is rolled back rather
                // than attaching lines to one of them.
                if (dtSearch.Rows.Count > 1)
                    throw new Exception();

                // The cost of goods and the profit add up over the lines below. They start at zero
                // so a retry in the same form does not carry old totals.
                Mablagh_Bahaye_Tamam_Shode = 0;
                Profit_Factor = 0;

                // One line is saved per grid row, quantities come from Tedad_Radif_Str, which is
                // index-aligned with the rows. Each row also gets its cost in Mablagh_Bah_Radif,
                // which the warehouse credit at 1112 adds up.
                for (int i = 0; i < DG.Rows.Count; i++)
                {
                    // Mablagh is reset for each row because the branches below use it first for
                    // the unit cost and then for the line profit.
                    Mablagh = 0;
                    // Clears the line object's currency fields, because the same object is reused
                    // for every row.
                    Aglam_Factor_class.Set_Arz_Fields();

                    if (chkArz.Checked == true)
                    {
                        // Each currency pair keeps the grid value in the _Az field and that value
                        // times the rate, unrounded, in its partner. Example: 2.5 at rate 40000
                        // gives 100000 and 2.5.
                        Aglam_Factor_class._Fi_Bed_Haz = double.Parse(DG["Fi_Bed_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._Fi_Bed_Haz_Az = double.Parse(DG["Fi_Bed_Haz", i].Value.ToString().Trim().Replace(",", ""));

                        Aglam_Factor_class._Fi_Ba_Takh = double.Parse(DG["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._Fi_Ba_Takh_Az = double.Parse(DG["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""));

                        Aglam_Factor_class._Fi_Ba_Haz = double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._Fi_Ba_Haz_Az = double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));

                        Aglam_Factor_class._M_T_Radf_K = double.Parse(DG["Takhfif_Radif_Megdar_Kala", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._M_T_Radf_K_Az = double.Parse(DG["Takhfif_Radif_Megdar_Kala", i].Value.ToString().Trim().Replace(",", ""));

                        Aglam_Factor_class._M_T_Radf_K2 = double.Parse(DG["Takhfif_Radif_Megdar_Kala2", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._M_T_Radf_K_Az2 = double.Parse(DG["Takhfif_Radif_Megdar_Kala2", i].Value.ToString().Trim().Replace(",", ""));

                        // These tax and duty cells are parsed without removing commas, unlike the
                        // price cells, so they must hold plain numbers.
                        Aglam_Factor_class._MA_Radf_K = double.Parse(DG["MA_Radf_K", i].Value.ToString().Trim()) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._MA_Radf_K_Az = double.Parse(DG["MA_Radf_K", i].Value.ToString().Trim());

                        Aglam_Factor_class._AV_Radf_K = double.Parse(DG["AV_Radf_K", i].Value.ToString().Trim()) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._AV_Radf_K_Az = double.Parse(DG["AV_Radf_K", i].Value.ToString().Trim());

                        Aglam_Factor_class._M_AV_Radf_K = double.Parse(DG["M_AV_Radf_K", i].Value.ToString().Trim()) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._M_AV_Radf_K_Az = double.Parse(DG["M_AV_Radf_K", i].Value.ToString().Trim());

                        Aglam_Factor_class._M_KHLS = double.Parse(DG["Mablagh_Khales_Radif", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._M_KHLS_Az = double.Parse(DG["Mablagh_Khales_Radif", i].Value.ToString().Trim().Replace(",", ""));

                        Aglam_Factor_class._Fi_Sadere = double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        // Foreign currency: the line issue value is quantity times the converted
                        // unit price, not rounded. The local-currency branch at 422 rounds it.
                        Aglam_Factor_class._Mablagh_Sadere = Tedad_Radif_Str[i] * (double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    }
                    else
                    {
                        // In local currency some fields are rounded (_Fi_Bed_Haz, discounts, tax,
                        // duty, net amount) while _Fi_Ba_Takh, _Fi_Ba_Haz and _Fi_Sadere keep
                        // their decimals. Example: a net cell of 1234.6 is stored as 1235.
                        Aglam_Factor_class._Fi_Bed_Haz = Math.Round(double.Parse(DG["Fi_Bed_Haz", i].Value.ToString().Trim().Replace(",", "")));
                        Aglam_Factor_class._Fi_Ba_Takh = double.Parse(DG["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._Fi_Ba_Haz = double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._M_T_Radf_K = Math.Round(double.Parse(DG["Takhfif_Radif_Megdar_Kala", i].Value.ToString().Trim().Replace(",", "")));
                        Aglam_Factor_class._M_T_Radf_K2 = Math.Round(double.Parse(DG["Takhfif_Radif_Megdar_Kala2", i].Value.ToString().Trim().Replace(",", "")));
                        Aglam_Factor_class._MA_Radf_K = Math.Round(double.Parse(DG["MA_Radf_K", i].Value.ToString().Trim()));
                        Aglam_Factor_class._AV_Radf_K = Math.Round(double.Parse(DG["AV_Radf_K", i].Value.ToString().Trim()));
                        Aglam_Factor_class._M_AV_Radf_K = Math.Round(double.Parse(DG["M_AV_Radf_K", i].Value.ToString().Trim()));
                        Aglam_Factor_class._M_KHLS = Math.Round(double.Parse(DG["Mablagh_Khales_Radif", i].Value.ToString().Trim().Replace(",", "")));
                        Aglam_Factor_class._Fi_Sadere = double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                        // Example: quantity 3 at 333.33 gives 999.99, stored as 1000.
                        Aglam_Factor_class._Mablagh_Sadere = Math.Round(Tedad_Radif_Str[i] * double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")));
                    }

                    // An empty or non-numeric ID_tbl_Kala, ID_tbl_Anbar or ID_tblVahede_Kala cell
                    // throws here, after the header insert, so the catch rolls the header back as
                    // well.
                    Aglam_Factor_class._ID_tbl_Kala = long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim());
                    // ID_tbl_Anbar is parsed as int here and compared as int again in the
                    // warehouse credit loop, so the cell must hold an integer.
                    Aglam_Factor_class._ID_tbl_Anbar = int.Parse(DG["ID_tbl_Anbar", i].Value.ToString().Trim());
                    Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(DG["ID_tblVahede_Kala", i].Value.ToString().Trim());
                    // Tedad_Radif_Str[i] feeds both _Tedad and _Tedad_Sadere. An array shorter
                    // than the row count throws an index error and rolls the save back.
                    Aglam_Factor_class._Tedad = Tedad_Radif_Str[i];
                    Aglam_Factor_class._D_T_Radf_K = double.Parse(DG["Takhfif_Radif_Darsad_Kala", i].Value.ToString().Trim());
                    Aglam_Factor_class._D_T_Radf_K2 = double.Parse(DG["Takhfif_Radif_Darsad_Kala2", i].Value.ToString().Trim());
                    // _V_Asl and _V_Fare are parsed without comma removal, like the percentage
                    // cells above them.
                    Aglam_Factor_class._V_Asl = double.Parse(DG["V_Asl", i].Value.ToString().Trim());
                    Aglam_Factor_class._V_Fare = double.Parse(DG["V_Fare", i].Value.ToString().Trim());
                    Aglam_Factor_class._Tedad_Sadere = Tedad_Radif_Str[i];

                    // The cost source for the item: first the last running balance in this year;
                    // if there is none, the opening balance. All reads run inside the transaction,
                    // so they see lines inserted earlier in this save.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim()), 0, "", "frmFactor_Forosh");

                    // Both results are fetched for every row, and the running balance wins when
                    // both exist. The opening-balance row is used only when the item has no
                    // running balance in the year.
                    dtSearch1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim()), 0, "", "frmFactor_Forosh");

                    // No cost history: the sale price is used as the unit cost and the balance
                    // goes negative by the quantity. Example: qty 3 at 1000 gives a balance of -3
                    // and -3000, a cost of 3000 and a profit of the net amount less 3000.
                    if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                    {
                        // The sale price stands in for the cost here. Mablagh_Bahaye_Tamam_Shode
                        // adds it unrounded, and rounding happens once when the cost row is
                        // posted.
                        if (chkArz.Checked == false)
                        {
                            Aglam_Factor_class._Mnd_Megdar = Tedad_Radif_Str[i] * -1;
                            Aglam_Factor_class._Mnd_Fi = double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                            Aglam_Factor_class._Mnd_Mablagh = Math.Round(Tedad_Radif_Str[i] * double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * -1);

                            Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + (Tedad_Radif_Str[i] * double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")));

                            DG["Mablagh_Bah_Radif", i].Value = Tedad_Radif_Str[i] * double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                            Profit_Factor = Profit_Factor + (double.Parse(DG["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) - double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * Tedad_Radif_Str[i]);
                        }
                        else
                        {
                            // In currency mode _Fi_Sadere and _Mablagh_Sadere are set again, this
                            // time with _Mablagh_Sadere rounded, replacing the unrounded value
                            // from the top of the loop. Example: 3 at 2.5 and rate 1000 gives
                            // 7500.
                            Aglam_Factor_class._Fi_Sadere = double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));

                            Aglam_Factor_class._Mablagh_Sadere = Math.Round(Tedad_Radif_Str[i] * (double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))));

                            // _Mnd_Mablagh here is the negative converted amount without rounding,
                            // unlike the local-currency branch.
                            Aglam_Factor_class._Mnd_Megdar = Tedad_Radif_Str[i] * -1;
                            Aglam_Factor_class._Mnd_Fi = double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            Aglam_Factor_class._Mnd_Mablagh = Tedad_Radif_Str[i] * (double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))) * -1;

                            // Lines with _jj set are left out of the cost-of-goods total, yet
                            // their row cost is still written to the grid and credited to the
                            // warehouse at 1112. _jj is read but never set in this method.
                            if (Aglam_Factor_class._jj == false)
                                Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + Tedad_Radif_Str[i] * (double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));

                            DG["Mablagh_Bah_Radif", i].Value = Tedad_Radif_Str[i] * (double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                            // Both the net amount and the unit price are converted at the same
                            // rate. Example: net 20, quantity 2 at 8 and rate 1000 give 20000 -
                            // 16000 = 4000.
                            Profit_Factor = Profit_Factor + (double.Parse(DG["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")) - double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")) * Tedad_Radif_Str[i]);
                        }
                    }
                    else
                    {
                        // When a running balance exists, dtSearch1 is not read for this row, even
                        // if it also returned rows.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Takes the last unit cost as a positive number, since a negative unit
                            // cost in the balance row would otherwise flip the signs below.
                            Mablagh = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()) < 0 ? double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()) * -1 : double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());

                            // Replaces the sale-price values set at the top of the loop. In this
                            // branch the line's issue price and amount become the cost figures, in
                            // both currency modes.
                            Aglam_Factor_class._Fi_Sadere = Mablagh;
                            // Not rounded, unlike the local-currency value it replaces. Example: 3
                            // at 333.33 gives 999.99.
                            Aglam_Factor_class._Mablagh_Sadere = Tedad_Radif_Str[i] * Mablagh;

                            // The new running balance is the previous quantity and amount, minus
                            // this line at the current unit cost. Example: balance 10 units and
                            // 50000, selling 2 at 5000 leaves 8 units and 40000.
                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) - Tedad_Radif_Str[i];
                            Aglam_Factor_class._Mnd_Fi = Mablagh;
                            // A negative prior amount becomes more negative, because the unit cost
                            // was made positive above.
                            Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - Tedad_Radif_Str[i] * Mablagh;

                            if (Aglam_Factor_class._jj == false)
                                Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + Tedad_Radif_Str[i] * Mablagh;

                            // The cost is written back into DG so that the warehouse loop after
                            // the voucher rows can sum it per warehouse.
                            DG["Mablagh_Bah_Radif", i].Value = Tedad_Radif_Str[i] * Mablagh;

                            if (chkArz.Checked == false)
                            {
                                // Line profit is the net line amount minus the cost. Example: net
                                // 14000, qty 2 at cost 5000 gives 4000. With foreign currency the
                                // net amount is converted first.
                                Mablagh = double.Parse(DG["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) - Tedad_Radif_Str[i] * Mablagh;
                            }
                            else
                            {
                                Mablagh = double.Parse(DG["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")) - Tedad_Radif_Str[i] * Mablagh;
                            }

                            // Profit_Factor is the running sum across rows; a row sold below cost
                            // lowers it.
                            Profit_Factor = Profit_Factor + Mablagh;

                        }
                        else if (dtSearch1.Rows.Count > 0)
                        {
                            // Opening balance path: Last_Bah_Tam_Kala is the unit cost and
                            // Avl_Td_Kala the opening quantity, both cut by this line.
                            Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                            // Not rounded; the issue amount is the quantity times the opening cost
                            // as read.
                            Aglam_Factor_class._Mablagh_Sadere = Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());

                            // Example: opening quantity 20, cost 300 and Mnd_Mablagh 6000; selling
                            // 5 leaves 15 and 4500.
                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) - Tedad_Radif_Str[i];
                            Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                            Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) - Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());

                            if (Aglam_Factor_class._jj == false)
                                Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());

                            DG["Mablagh_Bah_Radif", i].Value = Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());

                            if (chkArz.Checked == false)
                            {
                                // Unlike the running-balance branch, the opening cost is used as
                                // read, without being made positive.
                                Mablagh = double.Parse(DG["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) - Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                            }
                            else
                            {
                                Mablagh = double.Parse(DG["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")) - Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                            } 
                            Profit_Factor = Profit_Factor + Mablagh;
                        }
                    }

                    // Set on each pass although the object is reused, so every line points to the
                    // header read back above.
                    Aglam_Factor_class._ID_tbl_F = ID_FF1;
                    Aglam_Factor_class._Type_tbl_F = "tbl_FF";

                    // A false insert throws, and the rollback undoes the header and the lines
                    // already inserted.
                    if (Aglam_Factor_class.Insert_Taransaction() == false)
                        throw new Exception();

                }

                // Profit is stored only when cost-of-goods posting is on. Otherwise _Pf_F stays 0
                // from 332.
                if (Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()) == true)
                {
                    // The same rounded profit is shown in txtPf_F and stored through _Pf_F.
                    txtPf_F.Text = Math.Round(Profit_Factor).ToString();
                    // Update_Profit_Factor_Taransaction is given the header through _ID_tbl_FF, so
                    // this must hold the new ID.
                    factor_Forosh_class._ID_tbl_FF = ID_FF1;
                    factor_Forosh_class._Pf_F = Math.Round(Profit_Factor);

                    // A false result throws, so the profit is never left on a header whose other
                    // rows were rolled back.
                    if (factor_Forosh_class.Update_Profit_Factor_Taransaction() == false)
                        throw new Exception();
                }

                // Attachments gathered in a global table before the invoice existed are moved onto
                // the new invoice ID.
                if (ClassLayer.GlobalVars.dtPeyvast_Factors != null)
                {
                    // A null table means no attachments were gathered; otherwise each row is
                    // relinked by its ID_tbl_Files_F.
                    for (int i = 0; i < ClassLayer.GlobalVars.dtPeyvast_Factors.Rows.Count; i++)
                    {
                        // Attachment IDs must parse as long; a non-numeric value throws and rolls
                        // everything back.
                        files_F_class._ID_tbl_Files_F = long.Parse(ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i]["ID_tbl_Files_F"].ToString());
                        files_F_class._ID_tbl_F = ID_FF1;
                        files_F_class._Type_tbl_F = "tbl_FF";

                        // A false result throws, so the attachment links roll back with the rest.
                        if (files_F_class.update_ID_tbl_F_And_Type_tbl_F_Taransaction() == false)
                            throw new Exception();
                    }
                }

                long Last_Number_S1;

                // The voucher number is the year's highest plus one. With no voucher yet it starts
                // at 2, not 1.
                Last_Number_S1 = 0;

                // t was left at 0 by the invoice-number loop, so it must be set back to 1 or this
                // loop would never run.
                t = 1;

                while (t == 1)
                {
                    dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());

                    // With no voucher in the year, MAX gives NULL, whose text is empty, so the
                    // else branch is taken. Example: a highest number of 57 gives 58.
                    if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                        Last_Number_S1 = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                    else
                        Last_Number_S1 = 2;

                    // Read inside the transaction. The loop only ends when no voucher in the year
                    // has that number.
                    dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + Last_Number_S1.ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                        t = 1;
                    else
                        t = 0;

                }

                // Reset to 1 again for the ID loop, since the number loop ended with t at 0.
                t = 1;

                while (t == 1)
                {
                    // The voucher ID comes from a sequence per fiscal year, named from the year
                    // ID. Values already used in tbl_S1 are skipped by asking for the next one.
                    string Seq_Code = "Seq_ID_tbl_S1_" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString();
                    // NEXT VALUE FOR is SQL Server sequence syntax, so a sequence named for this
                    // year must exist for this query to return a value.
                    dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + Seq_Code + " AS Last_ID_tbl_S1");

                    if (dtSearch.Rows.Count > 0)
                    {
                        // The value is read from the Last_ID_tbl_S1 alias and then looked up in
                        // tbl_S1 for the same year.
                        ID_tbl_S1_Factor_Forosh = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());

                        // A sequence value already in tbl_S1 for this year is dropped, and the
                        // loop asks the sequence for the next one.
                        dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + ID_tbl_S1_Factor_Forosh.ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());

                        if (dtSearch.Rows.Count > 0)
                        {
                            t = 1;
                            ID_tbl_S1_Factor_Forosh = 0;
                        }
                        else
                            t = 0;
                    }
                    else
                    {
                        // This runs inside the open transaction, after the invoice and its lines
                        // were inserted, so it throws and the catch block rolls it back.
                        MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        throw new Exception();
                    }
                }

                // Both values come from the loops above, which ran inside the transaction.
                s1_class._ID_tbl_S1 = ID_tbl_S1_Factor_Forosh;
                s1_class._Number_S1 = Last_Number_S1;
                // The voucher date is the invoice date and its time is the current clock, while
                // its creation date and time reuse the parts of txtDate_Create.
                s1_class._Date_S1 = txtDate_Factor.Text;
                s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                s1_class._Desc_S1 = "فاکتور فروش به شماره " + count.ToString() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                // The desc set at 611 stays only when neither sale type is selected.
                if (rdoForosh_Dakheli.Checked == true)
                    s1_class._Desc_S1 = " بابت فاکتور فروش داخلی به شماره " + count.ToString() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                else if (rdoForosh_Khareji.Checked == true)
                    s1_class._Desc_S1 = " بابت فاکتور فروش خارجی به شماره " + count.ToString() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                // _Type_ES1 is Sayer here, while the closed-year checks above look only for other
                // Type_ES1 values, so this voucher does not trigger them.
                s1_class._Type_S1 = "سایر سیستم ها";
                s1_class._Type_ES1 = "Sayer";
                s1_class._Type_ES1 = "Sayer";
                // The voucher is saved as temporary (موقت). Its total is the invoice grand total
                // as shown.
                s1_class._Vazyat_S1 = "موقت";
                // _J_S1 takes TCount_Kol_Mablagh2 as shown, without applying txtMbg_Arz.
                s1_class._J_S1 = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                s1_class._Date_C_S1 = S1[0];
                s1_class._Time_C_S1 = S1[1];
                s1_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                // Every tbl_S2 row below carries this voucher's ID through _ID_tbl_S1.
                if (s1_class.Insert_Taransaction() == false)
                    throw new Exception();

                factor_Forosh_class._ID_tbl_FF = ID_FF1;
                // Links the invoice to its voucher. This can only happen after the header insert
                // at 625.
                factor_Forosh_class._ID_tbl_S1 = ID_tbl_S1_Factor_Forosh;

                // The header is found through _ID_tbl_FF, which the line above set.
                if (factor_Forosh_class.Update_ID_tbl_S1_Taransaction() == false)
                    throw new Exception();

                // Customer debit is gross amount plus tax plus duty minus cash discount. Example:
                // 1000 + 90 + 10 - 50 = 1050. Extra charges are posted separately from 1149 on.
                Mablagh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) + double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) + double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) - double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));

                // The customer row uses the fixed ledger code 110301 and its group codes. That
                // code must exist in tbl_Sarfasl or Rows[0] throws.
                dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'");
                // The detail name and code come from the counterparty combo and
                // txtDev_Code_TarafHesab; only the Moen name comes from the tbl_Sarfasl query.
                s2_class._Name_Hst_S2 = cmbTarafHesab_Factor.Text.Trim();
                s2_class._Code_Hst_S2 = txtDev_Code_TarafHesab.Text.Trim();
                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                s2_class._Code_HsMt_S2 = "110301";
                s2_class._Code_HsKt_S2 = "1103";
                s2_class._Code_HsGt_S2 = "11";
                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                // The self-account is tbl_TarafHesab with the parsed counterparty ID, so
                // txtID_tbl_TarafHesab must hold a number by this point.
                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                if (rdoForosh_Dakheli.Checked == true)
                    s2_class._Desc_S2 = " بابت فاکتور فروش داخلی به شماره " + count.ToString() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                else if (rdoForosh_Khareji.Checked == true)
                    s2_class._Desc_S2 = " بابت فاکتور فروش خارجی به شماره " + count.ToString() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                // Set_Arz_Fields clears the shared object's currency fields so a local-currency
                // row does not inherit values from an earlier row; the currency branch then fills
                // them again.
                s2_class.Set_Arz_Fields();

                if (chkArz.Checked == true)
                {
                    // Foreign currency: the debit is the rate times the currency amount, rounded.
                    // The currency amount goes in _Mbg_Arz1 and _Mbg_Arz_Mabna, at one-to-one
                    // (_Tmbg = 1).
                    s2_class._Bedehkar_S2 = Math.Round(Mablagh * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                    // Example: a currency amount of 105 at rate 40000 posts a debit of 4200000,
                    // while _Mbg_Arz1 and _Mbg_Arz_Mabna hold 105 and _Mbg_Arz_Riyal holds 40000.
                    s2_class._Mbg_Arz1 = Mablagh;
                    s2_class._Tmbg = 1;
                    s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                    s2_class._Mbg_Arz_Mabna = Mablagh;
                    s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                }
                else
                {
                    // In local currency the customer debit is rounded, while the sales, tax, duty
                    // and discount rows below post their amounts unrounded.
                    s2_class._Bedehkar_S2 = Math.Round(Mablagh);
                    s2_class._Bestankar_S2 = 0;
                }

                s2_class._ID_tbl_S1 = ID_tbl_S1_Factor_Forosh;
                // These three fields tie each row to the form, tbl_FF and ID_FF1. Every row sets
                // them again because s2_class is shared.
                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                s2_class._Created_By_Tb_I_S2 = ID_FF1;

                // The customer row is inserted before any sales row, so it is always the first
                // tbl_S2 row of the voucher.
                if (s2_class.Insert_Taransaction() == false)
                    throw new Exception();

                // Marketer commission rows are posted only when a nonzero marketer is chosen. A
                // false result rolls the whole conversion back.
                if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && txtID_tbl_TarafHesab_Bzy.Text.Trim() != "0" && long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()) != 0)
                    if (Sabat_Darsad_Forosh_Bazaryab(count.ToString()) == false)
                        throw new Exception();

                // Domestic postings take every account from the _F_D columns of dtSetting_Hesab
                // row 0, which the settings check above required to be set.
                if (rdoForosh_Dakheli.Checked == true)
                {
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_F_D"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_F_D"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_F_D"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_D"].ToString();
                    // The Kol and Group codes are the first 4 and 2 digits of the Moen code. A
                    // Moen code shorter than 4 characters throws.
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_D"].ToString().Substring(0, 4);
                    // Example: a Moen code 410101 gives a Kol code of 4101 and a Group code of 41.
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_D"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_F_D"].ToString();
                    // This ID passed the non-empty, non-zero check above, so the parse reads a
                    // value that is set.
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_F_D"].ToString());
                    s2_class._Desc_S2 = " بابت فاکتور فروش داخلی به شماره " + count.ToString() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0;
                    // The credit for gross sales; with _Haz_Shekan set, the invoice charges are
                    // taken out. Example: 1000 - 100 = 900. This value is replaced in both
                    // branches below.
                    s2_class._Bestankar_S2 = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));

                    s2_class.Set_Arz_Fields();

                    if (chkArz.Checked == true)
                    {
                        s2_class._Bedehkar_S2 = 0;

                        if (chkHaz_Shekan.Checked == false)
                        {
                            s2_class._Bestankar_S2 = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        }
                        else if (chkHaz_Shekan.Checked == true)
                        {
                            // Example: txtMablagh_Koll 1000 and THazine_Factor 100 at rate 50 give
                            // 50000 - 5000 = 45000.
                            s2_class._Bestankar_S2 = (double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""))) - (double.Parse(THazine_Factor.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                        }

                        s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                        // _Mbg_Arz1 and _Mbg_Arz_Mabna take txtMablagh_Koll without the
                        // chkHaz_Shekan deduction.
                        s2_class._Mbg_Arz1 = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                        s2_class._Tmbg = 1;
                        s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                        s2_class._Mbg_Arz_Mabna = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                        s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    }
                    else
                    {
                        if (chkHaz_Shekan.Checked == false)
                            s2_class._Bestankar_S2 = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                        else if (chkHaz_Shekan.Checked == true)
                            s2_class._Bestankar_S2 = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) - double.Parse(THazine_Factor.Text.Trim().Replace(",", ""));
                    }
                    s2_class._ID_tbl_S1 = ID_tbl_S1_Factor_Forosh;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;

                    // A false insert throws, rolling back the header, the lines and every voucher
                    // row written so far.
                    if (s2_class.Insert_Taransaction() == false)
                        throw new Exception();

                    // The tax credit leaves out tax on extra charges, which is posted on its own
                    // at 1375. With foreign currency the currency column is subtracted from the
                    // rate-converted text value. dthazine here holds whatever an earlier load left
                    // in it; it is reloaded only at 1149.
                    Mablagh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));

                    // Example: a tax text of 150 and a Jam_Mbg_Maliyat_DarAmad of 30 give a tax
                    // credit of 120; with no dthazine row the full 150 is posted.
                    if (dthazine.Rows.Count > 0)
                    {
                        if (chkArz.Checked == false)
                            Mablagh = Mablagh - double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_DarAmad"].ToString());
                        else
                            Mablagh = Mablagh - double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_DarAmad_Az"].ToString());
                    }

                    // Zero or negative tax adds no row, so a credit is never made with a
                    // non-positive amount.
                    if (Mablagh > 0)
                    {
                        // The tax account comes from the Mal_F_D columns, which the domestic
                        // settings check required.
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Mal_F_D"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Mal_F_D"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Mal_F_D"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_F_D"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_D"].ToString());
                        s2_class._Desc_S2 = " مالیات بابت فاکتور فروش داخلی به شماره " + count.ToString() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                        s2_class.Set_Arz_Fields();

                        if (chkArz.Checked == true)
                        {
                            s2_class._Bedehkar_S2 = 0;
                            // The currency tax credit is the remaining tax times the rate,
                            // unrounded, and the currency amount itself goes to _Mbg_Arz1.
                            s2_class._Bestankar_S2 = Mablagh * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                            s2_class._Mbg_Arz1 = Mablagh;
                            s2_class._Tmbg = 1;
                            s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                            s2_class._Mbg_Arz_Mabna = Mablagh;
                            s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        }
                        else
                        {
                            s2_class._Bedehkar_S2 = 0;
                            // In local currency the remaining tax is credited as computed,
                            // unrounded.
                            s2_class._Bestankar_S2 = Mablagh;
                        }
                        s2_class._ID_tbl_S1 = ID_tbl_S1_Factor_Forosh;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;

                        if (s2_class.Insert_Taransaction() == false)
                            throw new Exception();
                    }

                    // Duty is posted only when TMablagh_Avarez is above zero, and the text is
                    // parsed again for each field.
                    if (double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) > 0)
                    {
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_AV_F_D"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_AV_F_D"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_AV_F_D"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_F_D"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_F_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_F_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_AV_F_D"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_F_D"].ToString());
                        s2_class._Desc_S2 = " عوارض بابت فاکتور فروش داخلی به شماره " + count.ToString() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                        s2_class.Set_Arz_Fields();

                        if (chkArz.Checked == true)
                        {
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                            s2_class._Mbg_Arz1 = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                            s2_class._Tmbg = 1;
                            s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                            s2_class._Mbg_Arz_Mabna = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                            s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        }
                        else
                        {
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                        }
                        s2_class._ID_tbl_S1 = ID_tbl_S1_Factor_Forosh;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;

                        if (s2_class.Insert_Taransaction() == false)
                            throw new Exception();
                    }

                    // The cash discount is a debit, opposite to the sales, tax and duty credits,
                    // and it is written only when above zero.
                    if (double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) > 0)
                    {
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Tkh_F_D"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Tkh_F_D"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Tkh_F_D"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_D"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Tkh_F_D"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_F_D"].ToString());
                        s2_class._Desc_S2 = " تخفيف نقدی بابت فاکتور فروش داخلی به شماره " + count.ToString() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                        s2_class.Set_Arz_Fields();

                        if (chkArz.Checked == true)
                        {
                            s2_class._Bedehkar_S2 = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                            s2_class._Mbg_Arz1 = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                            s2_class._Tmbg = 1;
                            s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                            s2_class._Mbg_Arz_Mabna = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                            s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        }
                        else
                        {
                            // In local currency the discount debit is the box value, unrounded.
                            s2_class._Bedehkar_S2 = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                        }

                        s2_class._ID_tbl_S1 = ID_tbl_S1_Factor_Forosh;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;

                        if (s2_class.Insert_Taransaction() == false)
                            throw new Exception();
                    }


                    // Cost of goods is debited with the rounded total from the line loop. The
                    // matching warehouse credits are posted per warehouse at 1089.
                    if (Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()) == true)
                    {
                        // This row needs the Bah_F_D account, which the domestic settings check
                        // required.
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Bah_F_D"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Bah_F_D"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Bah_F_D"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_D"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Bah_F_D"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_D"].ToString());
                        s2_class._Desc_S2 = " بهای تمام شده کالای فروش رفته داخلی به شماره فاکتور " + count.ToString() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                        // The total was summed unrounded over all lines and is rounded once here.
                        // Example: 3000.8 is posted as 3001.
                        s2_class._Bedehkar_S2 = Math.Round(Mablagh_Bahaye_Tamam_Shode);
                        s2_class._Bestankar_S2 = 0;
                        // Set_Arz_Fields runs after the amounts are set. The cost-of-goods row
                        // carries no currency data, even on a foreign-currency invoice.
                        s2_class.Set_Arz_Fields();
                        s2_class._ID_tbl_S1 = ID_tbl_S1_Factor_Forosh;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;

                        if (s2_class.Insert_Taransaction() == false)
                            throw new Exception();
                    }
                }
                else if (rdoForosh_Khareji.Checked == true)
                {
                    // Foreign postings repeat the domestic steps with the _F_V columns and their
                    // own descriptions.
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_F_V"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_F_V"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_F_V"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_V"].ToString();
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_V"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_V"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_F_V"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_F_V"].ToString());
                    s2_class._Desc_S2 = " بابت فاکتور فروش خارجی به شماره " + count.ToString() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                    s2_class.Set_Arz_Fields();

                    if (chkArz.Checked == true)
                    {
                        s2_class._Bedehkar_S2 = 0;
                        if (chkHaz_Shekan.Checked == false)
                        {
                            s2_class._Bestankar_S2 = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        }
                        else if (chkHaz_Shekan.Checked == true)
                        {
                            // Same arithmetic as the domestic currency credit; only the account
                            // columns differ.
                            s2_class._Bestankar_S2 = (double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""))) - (double.Parse(THazine_Factor.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                        }

                        s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                        s2_class._Mbg_Arz1 = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                        s2_class._Tmbg = 1;
                        s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                        s2_class._Mbg_Arz_Mabna = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                        s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    }
                    else
                    {
                        if (chkHaz_Shekan.Checked == false)
                            s2_class._Bestankar_S2 = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                        else if (chkHaz_Shekan.Checked == true)
                            s2_class._Bestankar_S2 = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) - double.Parse(THazine_Factor.Text.Trim().Replace(",", ""));
                    }

                    s2_class._ID_tbl_S1 = ID_tbl_S1_Factor_Forosh;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;

                    if (s2_class.Insert_Taransaction() == false)
                        throw new Exception();

                    // The tax deduction works as in the domestic branch and reads the same
                    // dthazine contents.
                    Mablagh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));

                    if (dthazine.Rows.Count > 0)
                    {
                        if (chkArz.Checked == false)
                            Mablagh = Mablagh - double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_DarAmad"].ToString());
                        else
                            Mablagh = Mablagh - double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_DarAmad_Az"].ToString());
                    }

                    if (Mablagh > 0)
                    {
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Mal_F_V"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Mal_F_V"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Mal_F_V"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_F_V"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_V"].ToString());
                        s2_class._Desc_S2 = " مالیات بابت فاکتور فروش خارجی به شماره " + count.ToString() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                        s2_class.Set_Arz_Fields();

                        if (chkArz.Checked == true)
                        {
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = Mablagh * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                            s2_class._Mbg_Arz1 = Mablagh;
                            s2_class._Tmbg = 1;
                            s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                            s2_class._Mbg_Arz_Mabna = Mablagh;
                            s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        }
                        else
                        {
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = Mablagh;
                        }
                        s2_class._ID_tbl_S1 = ID_tbl_S1_Factor_Forosh;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;

                        if (s2_class.Insert_Taransaction() == false)
                            throw new Exception();
                    }

                    if (double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) > 0)
                    {
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_AV_F_V"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_AV_F_V"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_AV_F_V"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_F_V"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_F_V"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_F_V"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_AV_F_V"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_F_V"].ToString());
                        s2_class._Desc_S2 = " عوارض بابت فاکتور فروش خارجی به شماره " + count.ToString() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                        s2_class.Set_Arz_Fields();

                        if (chkArz.Checked == true)
                        {
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                            s2_class._Mbg_Arz1 = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                            s2_class._Tmbg = 1;
                            s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                            s2_class._Mbg_Arz_Mabna = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                            s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        }
                        else
                        {
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                        }
                        s2_class._ID_tbl_S1 = ID_tbl_S1_Factor_Forosh;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;

                        if (s2_class.Insert_Taransaction() == false)
                            throw new Exception();
                    }

                    if (double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) > 0)
                    {
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Tkh_F_V"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Tkh_F_V"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Tkh_F_V"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_V"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_V"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_V"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Tkh_F_V"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_F_V"].ToString());
                        s2_class._Desc_S2 = " تخفيف نقدی بابت فاکتور فروش خارجی به شماره " + count.ToString() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                        s2_class.Set_Arz_Fields();

                        if (chkArz.Checked == true)
                        {
                            s2_class._Bedehkar_S2 = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                            s2_class._Mbg_Arz1 = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                            s2_class._Tmbg = 1;
                            s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                            s2_class._Mbg_Arz_Mabna = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                            s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        }
                        else
                        {
                            s2_class._Bedehkar_S2 = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                        }

                        s2_class._ID_tbl_S1 = ID_tbl_S1_Factor_Forosh;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;

                        if (s2_class.Insert_Taransaction() == false)
                            throw new Exception();
                    }


                    // Cost of goods for a foreign sale is debited to the _F_V account. The
                    // warehouse credits after this block are shared by both sale types.
                    if (Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()) == true)
                    {
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Bah_F_V"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Bah_F_V"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Bah_F_V"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_V"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_V"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_V"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Bah_F_V"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_V"].ToString());
                        s2_class._Desc_S2 = " بهای تمام شده کالای فروش رفته خارجی به شماره فاکتور " + count.ToString() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                        // The same rounded line-loop total as in the domestic branch.
                        s2_class._Bedehkar_S2 = Math.Round(Mablagh_Bahaye_Tamam_Shode);
                        s2_class._Bestankar_S2 = 0;
                        s2_class.Set_Arz_Fields();
                        s2_class._ID_tbl_S1 = ID_tbl_S1_Factor_Forosh;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;

                        if (s2_class.Insert_Taransaction() == false)
                            throw new Exception();
                    }

                }

                // Credits each warehouse with the cost of its rows. Mogayese_Shode_Ast marks rows
                // already summed, so each row is counted once, under the first row of its
                // warehouse.
                if (Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()) == true)
                {
                    // State tells whether the inner loop claimed any row for the warehouse of row
                    // i.
                    bool State;

                    for (int i = 0; i < DG.Rows.Count; i++)
                    {
                        // The marker is set to False on every row first, so a repeat attempt on
                        // the same grid starts with nothing claimed.
                        DG["Mogayese_Shode_Ast", i].Value = "False";
                    }

                    State = false;

                    // A row that an earlier row's warehouse already claimed finds no unclaimed
                    // match from its own position onward, so its group is not counted twice.
                    for (int i = 0; i < DG.Rows.Count; i++)
                    {
                        // Both the sum and the flag are reset for each outer row, so each group's
                        // total starts at zero.
                        Mablagh = 0;
                        State = false;

                        // Starts at j = i, so a row's own warehouse group includes itself.
                        // Example: warehouses [A,B,A] with costs [10,20,30] give A 40 and B 20.
                        for (int j = i; j < DG.Rows.Count; j++)
                        {
                            // Warehouse IDs are compared as integers, so both cells must parse. A
                            // matching row is claimed by writing True into its marker.
                            if (int.Parse(DG["ID_tbl_Anbar", i].Value.ToString()) == int.Parse(DG["ID_tbl_Anbar", j].Value.ToString()) && DG["Mogayese_Shode_Ast", j].Value.ToString() == "False")
                            {
                                State = true;
                                DG["Mogayese_Shode_Ast", j].Value = "True";

                                // Mablagh_Bah_Radif was written for each row in the line loop;
                                // comma removal lets a formatted cell parse.
                                Mablagh = Mablagh + double.Parse(DG["Mablagh_Bah_Radif", j].Value.ToString().Trim().Replace(",", ""));
                            }
                        }

                        // State is true whenever a new group was found, so a group with zero cost
                        // still gets a zero credit row. Rows already summed find no match and add
                        // nothing.
                        if (Math.Round(Mablagh) != 0 || State == true)
                        {

                            // The warehouse's ledger account comes from its
                            // Code_Hesab_Sarfasl_Moein_Anbar, joined to tbl_Sarfasl. A warehouse
                            // with no matching chart row makes Rows[0] throw.
                            dtSearch = s1_class.select_Taransaction("select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar \r\n                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl\r\n                                              where ID_tbl_Anbar=" + DG["ID_tbl_Anbar", i].Value.ToString().Trim());

                            // The row uses the warehouse's name and code as the detail and its
                            // Code_Hesab_Sarfasl_Moein_Anbar as the Moen code; Substring needs
                            // that code to be at least 4 characters.
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                            if (rdoForosh_Dakheli.Checked == true)
                                s2_class._Desc_S2 = " بابت فاکتور فروش داخلی به شماره " + count.ToString() + "- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            else if (rdoForosh_Khareji.Checked == true)
                                s2_class._Desc_S2 = " بابت فاکتور فروش خارجی به شماره " + count.ToString() + "- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            s2_class._Bedehkar_S2 = 0;
                            // Each warehouse credit is rounded on its own.
                            s2_class._Bestankar_S2 = Math.Round(Mablagh);

                            s2_class.Set_Arz_Fields();

                            s2_class._ID_tbl_S1 = ID_tbl_S1_Factor_Forosh;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;

                            if (s2_class.Insert_Taransaction() == false)
                                throw new Exception();
                        }
                    }
                }

                // Reloads the quote's extra charges, filtered to P_Sh = True. In the
                // foreign-currency branches below these rows are used as already converted
                // amounts, and only the _Az columns take the currency value.
                dthazine = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Haz_F", ID_PF1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "and P_Sh=N'True' and Type_tbl_F=N'tbl_PF' and ID_tbl_F=" + ID_PF1.ToString(), "frmFactor_Forosh");

                // Without _Haz_Shekan, each extra charge is debited to the customer and credited
                // to its income account. Its cost, if any, is debited to expense and credited to
                // the supplier (code 210101) together with that cost's tax.
                if (chkHaz_Shekan.Checked == false)
                {
                    // Only the P_Sh rows loaded above are posted here; the copy step further down
                    // takes every charge row of the quote.
                    for (int i = 0; i < dthazine.Rows.Count; i++)
                    {
                        // A row with Mbg_DarAmad of zero or less posts nothing, not even its cost
                        // rows, because the cost check is nested inside this one.
                        if (double.Parse(dthazine.Rows[i]["Mbg_DarAmad"].ToString()) > 0)
                        {
                            // The 110301 lookup repeats for each charge row, and Rows[0] throws if
                            // that code is missing.
                            dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'");
                            s2_class._Name_Hst_S2 = cmbTarafHesab_Factor.Text.Trim();
                            s2_class._Code_Hst_S2 = txtDev_Code_TarafHesab.Text.Trim();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = "110301";
                            s2_class._Code_HsKt_S2 = "1103";
                            s2_class._Code_HsGt_S2 = "11";
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                            // These descriptions use the quote number from cmbNumber_Factor, not
                            // the new invoice number in count.
                            if (rdoForosh_Dakheli.Checked == true)
                                s2_class._Desc_S2 = " اضافات و درآمد بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            else if (rdoForosh_Khareji.Checked == true)
                                s2_class._Desc_S2 = " اضافات و درآمد بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            s2_class._Bedehkar_S2 = double.Parse(dthazine.Rows[i]["Mbg_DarAmad"].ToString());
                            s2_class._Bestankar_S2 = 0;

                            s2_class.Set_Arz_Fields();

                            if (chkArz.Checked == true)
                            {
                                s2_class._Bedehkar_S2 = double.Parse(dthazine.Rows[i]["Mbg_DarAmad"].ToString());
                                s2_class._Bestankar_S2 = 0;
                                s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz1 = double.Parse(dthazine.Rows[i]["Mbg_DarAmad_Az"].ToString());
                                s2_class._Tmbg = 1;
                                s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz_Mabna = double.Parse(dthazine.Rows[i]["Mbg_DarAmad_Az"].ToString());
                                s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            }
                            else
                            {
                                s2_class._Bedehkar_S2 = double.Parse(dthazine.Rows[i]["Mbg_DarAmad"].ToString());
                                s2_class._Bestankar_S2 = 0;
                            }
                            s2_class._ID_tbl_S1 = ID_tbl_S1_Factor_Forosh;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;

                            // The customer debit for the charge is inserted before the matching
                            // income credit, and s2_class is reused for both.
                            if (s2_class.Insert_Taransaction() == false)
                                throw new Exception();

                            // The same s2_class object is reused. Every field the earlier row set
                            // must be set again here, or the previous row's values carry over.
                            s2_class._Name_Hst_S2 =dthazine.Rows[i]["Nam_Tafsl_DarAmad"].ToString();
                            s2_class._Code_Hst_S2 = dthazine.Rows[i]["Cd_Tafsl_DarAmad"].ToString();
                            s2_class._Name_HsMt_S2 = dthazine.Rows[i]["Nam_Moen_DarAmad"].ToString();
                            s2_class._Code_HsMt_S2 =dthazine.Rows[i]["Cd_Moen_DarAmad"].ToString();
                            s2_class._Code_HsKt_S2 =dthazine.Rows[i]["Cd_Moen_DarAmad"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 =dthazine.Rows[i]["Cd_Moen_DarAmad"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 =dthazine.Rows[i]["Name_tbl_Hesab_DarAmad"].ToString();
                            // The income account's ID, names and codes come from the charge row
                            // itself, not from dtSetting_Hesab.
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dthazine.Rows[i]["ID_tbl_Hesab_DarAmad"].ToString());
                            if (rdoForosh_Dakheli.Checked == true)
                                s2_class._Desc_S2 = " اضافات و درآمد بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            else if (rdoForosh_Khareji.Checked == true)
                                s2_class._Desc_S2 = " اضافات و درآمد بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                            s2_class.Set_Arz_Fields();

                            if (chkArz.Checked == true)
                            {
                                s2_class._Bedehkar_S2 = 0;
                                s2_class._Bestankar_S2 = double.Parse(dthazine.Rows[i]["Mbg_DarAmad"].ToString());
                                s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz1 = double.Parse(dthazine.Rows[i]["Mbg_DarAmad_Az"].ToString());
                                s2_class._Tmbg = 1;
                                s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz_Mabna = double.Parse(dthazine.Rows[i]["Mbg_DarAmad_Az"].ToString());
                                s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            }
                            else
                            {
                                s2_class._Bedehkar_S2 = 0;
                                s2_class._Bestankar_S2 = double.Parse(dthazine.Rows[i]["Mbg_DarAmad"].ToString());
                            }
                            s2_class._ID_tbl_S1 = ID_tbl_S1_Factor_Forosh;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;

                            if (s2_class.Insert_Taransaction() == false)
                                throw new Exception();

                            // The cost rows for a charge are written only when Mbg_Bahaye_DarAmad
                            // is above zero, and only for charges whose income passed the check
                            // above.
                            if (double.Parse(dthazine.Rows[i]["Mbg_Bahaye_DarAmad"].ToString()) > 0)
                            {
                                s2_class._Name_Hst_S2 = dthazine.Rows[i]["Nam_Tafsl_Bahaye_DarAmad"].ToString();
                                s2_class._Code_Hst_S2 = dthazine.Rows[i]["Cd_Tafsl_Bahaye_DarAmad"].ToString();
                                s2_class._Name_HsMt_S2 = dthazine.Rows[i]["Nam_Moen_Bahaye_DarAmad"].ToString();
                                s2_class._Code_HsMt_S2 = dthazine.Rows[i]["Cd_Moen_Bahaye_DarAmad"].ToString();
                                s2_class._Code_HsKt_S2 = dthazine.Rows[i]["Cd_Moen_Bahaye_DarAmad"].ToString().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = dthazine.Rows[i]["Cd_Moen_Bahaye_DarAmad"].ToString().Substring(0, 2);
                                s2_class._Name_tbl_Self_Hesab_S2 = dthazine.Rows[i]["Name_tbl_Hesab_Bahaye_DarAmad"].ToString();
                                // The expense account also comes from the charge row; Substring
                                // needs its Moen code to have at least 4 characters.
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dthazine.Rows[i]["ID_tbl_Hesab_Bahaye_DarAmad"].ToString());
                                if (rdoForosh_Dakheli.Checked == true)
                                    s2_class._Desc_S2 = " هزینه(مبلغ بهای تمام شده اضافات و درآمد) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim();
                                else if (rdoForosh_Khareji.Checked == true)
                                    s2_class._Desc_S2 = " هزینه(مبلغ بهای تمام شده اضافات و درآمد) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim();

                                s2_class.Set_Arz_Fields();

                                if (chkArz.Checked == true)
                                {
                                    s2_class._Bedehkar_S2 = double.Parse(dthazine.Rows[i]["Mbg_Bahaye_DarAmad"].ToString());
                                    s2_class._Bestankar_S2 = 0;
                                    s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                                    s2_class._Mbg_Arz1 = double.Parse(dthazine.Rows[i]["Mbg_Bahaye_DarAmad_Az"].ToString());
                                    s2_class._Tmbg = 1;
                                    s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                                    s2_class._Mbg_Arz_Mabna = double.Parse(dthazine.Rows[i]["Mbg_Bahaye_DarAmad_Az"].ToString());
                                    s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                                }
                                else
                                {
                                    s2_class._Bedehkar_S2 = double.Parse(dthazine.Rows[i]["Mbg_Bahaye_DarAmad"].ToString());
                                    s2_class._Bestankar_S2 = 0;
                                }
                                s2_class._ID_tbl_S1 = ID_tbl_S1_Factor_Forosh;
                                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                                s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                                s2_class._Created_By_Tb_I_S2 = ID_FF1;

                                if (s2_class.Insert_Taransaction() == false)
                                    throw new Exception();

                                // The supplier is the charge row's own ID_tbl_TarafHesab.
                                // long.Parse throws here on an empty cell, while the copy step
                                // below stores an empty value as 0.
                                s2_class._Name_Hst_S2 = dthazine.Rows[i]["Name_TarafHesab"].ToString();
                                s2_class._Code_Hst_S2 = dthazine.Rows[i]["Code_TarafHesab"].ToString();
                                s2_class._Code_HsMt_S2 = "210101";
                                s2_class._Code_HsKt_S2 = "2101";
                                s2_class._Code_HsGt_S2 = "21";
                                // Only the Moen name is looked up; the codes 210101, 2101 and 21
                                // are written in directly.
                                dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dthazine.Rows[i]["ID_tbl_TarafHesab"].ToString());
                                if (rdoForosh_Dakheli.Checked == true)
                                    s2_class._Desc_S2 = " طرف حساب بستانکار هزینه(مبلغ بهای تمام شده اضافات و درآمد) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim();
                                else if (rdoForosh_Khareji.Checked == true)
                                    s2_class._Desc_S2 = " طرف حساب بستانکار هزینه(مبلغ بهای تمام شده اضافات و درآمد) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim();

                                s2_class.Set_Arz_Fields();

                                if (chkArz.Checked == true)
                                {
                                    s2_class._Bedehkar_S2 = 0;
                                    // Example: a cost of 500 with tax of 45 gives a supplier
                                    // credit of 545. The expense debit above posts 500, and the 45
                                    // is debited further down as part of a total.
                                    s2_class._Bestankar_S2 = double.Parse(dthazine.Rows[i]["Mbg_Bahaye_DarAmad"].ToString()) + double.Parse(dthazine.Rows[i]["Mbg_Maliyat_Bahaye_DarAmad"].ToString());
                                    s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                                    s2_class._Mbg_Arz1 = double.Parse(dthazine.Rows[i]["Mbg_Bahaye_DarAmad_Az"].ToString()) + double.Parse(dthazine.Rows[i]["Mbg_Maliyat_Bahaye_DarAmad_Az"].ToString());
                                    s2_class._Tmbg = 1;
                                    s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                                    s2_class._Mbg_Arz_Mabna = double.Parse(dthazine.Rows[i]["Mbg_Bahaye_DarAmad_Az"].ToString()) + double.Parse(dthazine.Rows[i]["Mbg_Maliyat_Bahaye_DarAmad_Az"].ToString());
                                    s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                                }
                                else
                                {
                                    s2_class._Bedehkar_S2 = 0;
                                    s2_class._Bestankar_S2 = double.Parse(dthazine.Rows[i]["Mbg_Bahaye_DarAmad"].ToString()) + double.Parse(dthazine.Rows[i]["Mbg_Maliyat_Bahaye_DarAmad"].ToString());
                                }
                                s2_class._ID_tbl_S1 = ID_tbl_S1_Factor_Forosh;
                                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                                s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                                s2_class._Created_By_Tb_I_S2 = ID_FF1;

                                if (s2_class.Insert_Taransaction() == false)
                                    throw new Exception();
                            }

                        }
                    }
                }
                else if (chkHaz_Shekan.Checked == true)
                {
                    // With chkHaz_Shekan set, the charges were already taken off the sales credit,
                    // so no customer or income rows are written. Only the supplier credit for each
                    // charge's cost and tax is posted.
                    for (int i = 0; i < dthazine.Rows.Count; i++)
                    {
                        // A charge with no positive cost writes nothing in this mode.
                        if (double.Parse(dthazine.Rows[i]["Mbg_Bahaye_DarAmad"].ToString()) > 0)
                        {
                            s2_class._Name_Hst_S2 = dthazine.Rows[i]["Name_TarafHesab"].ToString();
                            s2_class._Code_Hst_S2 = dthazine.Rows[i]["Code_TarafHesab"].ToString();
                            s2_class._Code_HsMt_S2 = "210101";
                            s2_class._Code_HsKt_S2 = "2101";
                            s2_class._Code_HsGt_S2 = "21";
                            dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dthazine.Rows[i]["ID_tbl_TarafHesab"].ToString());
                            if (rdoForosh_Dakheli.Checked == true)
                                s2_class._Desc_S2 = " طرف حساب بستانکار هزینه(مبلغ بهای تمام شده اضافات و درآمد) در فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim();
                            else if (rdoForosh_Khareji.Checked == true)
                                s2_class._Desc_S2 = " طرف حساب بستانکار هزینه(مبلغ بهای تمام شده اضافات و درآمد) در فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim();

                            s2_class.Set_Arz_Fields();

                            if (chkArz.Checked == true)
                            {
                                s2_class._Bedehkar_S2 = 0;
                                s2_class._Bestankar_S2 = double.Parse(dthazine.Rows[i]["Mbg_Bahaye_DarAmad"].ToString()) + double.Parse(dthazine.Rows[i]["Mbg_Maliyat_Bahaye_DarAmad"].ToString());
                                s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz1 = double.Parse(dthazine.Rows[i]["Mbg_Bahaye_DarAmad_Az"].ToString()) + double.Parse(dthazine.Rows[i]["Mbg_Maliyat_Bahaye_DarAmad_Az"].ToString());
                                s2_class._Tmbg = 1;
                                s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz_Mabna = double.Parse(dthazine.Rows[i]["Mbg_Bahaye_DarAmad_Az"].ToString()) + double.Parse(dthazine.Rows[i]["Mbg_Maliyat_Bahaye_DarAmad_Az"].ToString());
                                s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            }
                            else
                            {
                                s2_class._Bedehkar_S2 = 0;
                                s2_class._Bestankar_S2 = double.Parse(dthazine.Rows[i]["Mbg_Bahaye_DarAmad"].ToString()) + double.Parse(dthazine.Rows[i]["Mbg_Maliyat_Bahaye_DarAmad"].ToString());
                            }
                            s2_class._ID_tbl_S1 = ID_tbl_S1_Factor_Forosh;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;

                            if (s2_class.Insert_Taransaction() == false)
                                throw new Exception();
                        }
                    }
                }

                // Tax on extra charges is credited to the sale type's tax account. Tax on their
                // cost is debited to the fixed account 110403001, looked up through the procedure.
                if (dthazine.Rows.Count > 0)
                {

                    // The Jam_ totals are read from row 0 only, and a zero or negative total posts
                    // no row.
                    if (double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_DarAmad"].ToString()) > 0)
                    {
                        if (rdoForosh_Dakheli.Checked == true)
                        {
                            // The charge tax goes to the same tax account as the invoice tax for
                            // the chosen sale type.
                            s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Mal_F_D"].ToString();
                            s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Mal_F_D"].ToString();
                            s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Mal_F_D"].ToString();
                            s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString();
                            s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_F_D"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_D"].ToString());
                            s2_class._Desc_S2 = " مالیات اضافات و درآمد فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text;

                            s2_class.Set_Arz_Fields();

                            if (chkArz.Checked == true)
                            {
                                s2_class._Bedehkar_S2 = 0;
                                // In currency mode the credit is Jam_Mbg_Maliyat_DarAmad as
                                // stored, and the currency figure goes to _Mbg_Arz1.
                                s2_class._Bestankar_S2 = double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_DarAmad"].ToString());
                                s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz1 = double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_DarAmad_Az"].ToString());
                                s2_class._Tmbg = 1;
                                s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz_Mabna = double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_DarAmad_Az"].ToString());
                                s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            }
                            else
                            {
                                s2_class._Bedehkar_S2 = 0;
                                s2_class._Bestankar_S2 = double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_DarAmad"].ToString());
                            }

                            s2_class._ID_tbl_S1 = ID_tbl_S1_Factor_Forosh;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;

                            // A false insert throws and rolls back every row of the voucher.
                            if (s2_class.Insert_Taransaction() == false)
                                throw new Exception();
                        }
                        else if (rdoForosh_Khareji.Checked == true)
                        {
                            s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Mal_F_V"].ToString();
                            s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Mal_F_V"].ToString();
                            s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Mal_F_V"].ToString();
                            s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString();
                            s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_F_V"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_V"].ToString());
                            s2_class._Desc_S2 = " مالیات اضافات و درآمد فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text;

                            // Unlike the domestic branch, Set_Arz_Fields is not called before this
                            // block, so the local-currency path keeps currency fields from the
                            // previous row.
                            if (chkArz.Checked == true)
                            {
                                s2_class._Bedehkar_S2 = 0;
                                s2_class._Bestankar_S2 = double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_DarAmad"].ToString());
                                s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz1 = double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_DarAmad_Az"].ToString());
                                s2_class._Tmbg = 1;
                                s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz_Mabna = double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_DarAmad_Az"].ToString());
                                s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            }
                            else
                            {
                                s2_class._Bedehkar_S2 = 0;
                                s2_class._Bestankar_S2 = double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_DarAmad"].ToString());
                            }
                            s2_class._ID_tbl_S1 = ID_tbl_S1_Factor_Forosh;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;

                            if (s2_class.Insert_Taransaction() == false)
                                throw new Exception();
                        }
                    }

                    if (double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_Bahaye_DarAmad"].ToString()) > 0)
                    {
                        if (rdoForosh_Dakheli.Checked == true)
                        {
                            // Rows[0] expects the procedure to return the chart row for 110403001.
                            // Its Koll and Group codes are taken from the result instead of by
                            // Substring.
                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "110403001", "frmFactor_Kharid");
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            s2_class._Desc_S2 = " مالیات هزینه(مبلغ بهای تمام شده اضافات و درآمد) فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim();

                            if (chkArz.Checked == true)
                            {
                                s2_class._Bedehkar_S2 = double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_Bahaye_DarAmad"].ToString());
                                s2_class._Bestankar_S2 = 0;
                                s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz1 = double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_Bahaye_DarAmad_Az"].ToString());
                                s2_class._Tmbg = 1;
                                s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz_Mabna = double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_Bahaye_DarAmad_Az"].ToString());
                                s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            }
                            else
                            {
                                s2_class._Bedehkar_S2 = double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_Bahaye_DarAmad"].ToString());
                                s2_class._Bestankar_S2 = 0;
                            }

                            s2_class._ID_tbl_S1 = ID_tbl_S1_Factor_Forosh;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;

                            if (s2_class.Insert_Taransaction() == false)
                                throw new Exception();
                        }
                        else if (rdoForosh_Khareji.Checked == true)
                        {
                            // Same lookup as in the domestic branch; only this description also
                            // names the counterparty.
                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "110403001", "frmFactor_Kharid");
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            s2_class._Desc_S2 = " مالیات هزینه(مبلغ بهای تمام شده اضافات و درآمد) فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                            if (chkArz.Checked == true)
                            {
                                s2_class._Bedehkar_S2 = double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_Bahaye_DarAmad"].ToString());
                                s2_class._Bestankar_S2 = 0;
                                s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz1 = double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_Bahaye_DarAmad_Az"].ToString());
                                s2_class._Tmbg = 1;
                                s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                                s2_class._Mbg_Arz_Mabna = double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_Bahaye_DarAmad_Az"].ToString());
                                s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            }
                            else
                            {
                                s2_class._Bedehkar_S2 = double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_Bahaye_DarAmad"].ToString());
                                s2_class._Bestankar_S2 = 0;
                            }

                            s2_class._ID_tbl_S1 = ID_tbl_S1_Factor_Forosh;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;

                            if (s2_class.Insert_Taransaction() == false)
                                throw new Exception();

                        }
                    }
                }

                // Copies every extra-charge row of the quote, with no P_Sh filter, onto the new
                // invoice. The read goes through the non-transactional call.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Haz_F", ID_PF1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "and Type_tbl_F=N'tbl_PF' and ID_tbl_F=" + ID_PF1.ToString(), "frmPish_Factor_Forosh");

                // The copies include P_Sh false rows that were not posted above. Every amount and
                // account is copied as stored and relinked to tbl_FF and ID_FF1.
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    hazine_class._Cd_Moen_DarAmad = dtSearch.Rows[i]["Cd_Moen_DarAmad"].ToString();
                    hazine_class._Cd_Tafsl_DarAmad = dtSearch.Rows[i]["Cd_Tafsl_DarAmad"].ToString();
                    hazine_class._Name_tbl_Hesab_DarAmad = dtSearch.Rows[i]["Name_tbl_Hesab_DarAmad"].ToString();
                    hazine_class._ID_tbl_Hesab_DarAmad = long.Parse(dtSearch.Rows[i]["ID_tbl_Hesab_DarAmad"].ToString());
                    // Amounts are copied as stored, with no rate applied, in both currency modes.
                    hazine_class._Mbg_DarAmad = double.Parse(dtSearch.Rows[i]["Mbg_DarAmad"].ToString());
                    hazine_class._Mbg_DarAmad_Az = double.Parse(dtSearch.Rows[i]["Mbg_DarAmad_Az"].ToString());
                    hazine_class._Mbg_Maliyat_DarAmad = double.Parse(dtSearch.Rows[i]["Mbg_Maliyat_DarAmad"].ToString());
                    hazine_class._Mbg_Maliyat_DarAmad_Az = double.Parse(dtSearch.Rows[i]["Mbg_Maliyat_DarAmad_Az"].ToString());
                    hazine_class._Darsad_Maliyat_DarAmad = double.Parse(dtSearch.Rows[i]["Darsad_Maliyat_DarAmad"].ToString());
                    // Convert.ToBoolean throws on an empty P_User or P_Sh cell, which rolls the
                    // save back.
                    hazine_class._P_User = Convert.ToBoolean(dtSearch.Rows[i]["P_User"].ToString());
                    hazine_class._P_Sh = Convert.ToBoolean(dtSearch.Rows[i]["P_Sh"].ToString());
                    hazine_class._Cd_Moen_Bahaye_DarAmad = dtSearch.Rows[i]["Cd_Moen_Bahaye_DarAmad"].ToString();
                    hazine_class._Cd_Tafsl_Bahaye_DarAmad = dtSearch.Rows[i]["Cd_Tafsl_Bahaye_DarAmad"].ToString();
                    hazine_class._Name_tbl_Hesab_Bahaye_DarAmad = dtSearch.Rows[i]["Name_tbl_Hesab_Bahaye_DarAmad"].ToString();
                    hazine_class._ID_tbl_Hesab_Bahaye_DarAmad = long.Parse(dtSearch.Rows[i]["ID_tbl_Hesab_Bahaye_DarAmad"].ToString());
                    hazine_class._Mbg_Bahaye_DarAmad = double.Parse(dtSearch.Rows[i]["Mbg_Bahaye_DarAmad"].ToString());
                    hazine_class._Mbg_Bahaye_DarAmad_Az = double.Parse(dtSearch.Rows[i]["Mbg_Bahaye_DarAmad_Az"].ToString());
                    hazine_class._Mbg_Maliyat_Bahaye_DarAmad = double.Parse(dtSearch.Rows[i]["Mbg_Maliyat_Bahaye_DarAmad"].ToString());
                    hazine_class._Mbg_Maliyat_Bahaye_DarAmad_Az = double.Parse(dtSearch.Rows[i]["Mbg_Maliyat_Bahaye_DarAmad_Az"].ToString());
                    hazine_class._Darsad_Maliyat_Bahaye_DarAmad = double.Parse(dtSearch.Rows[i]["Darsad_Maliyat_Bahaye_DarAmad"].ToString());
                    // Reset to 0 for every row because hazine_class is reused and the next step
                    // sets it only for a non-empty cell.
                    hazine_class._ID_tbl_TarafHesab = 0;

                    // An empty counterparty on a charge row is stored as 0.
                    if (dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString() != "")
                        hazine_class._ID_tbl_TarafHesab = long.Parse(dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString());

                    // Each copy is linked to the new invoice with tbl_FF; the quote's own charge
                    // rows are not changed here.
                    hazine_class._ID_tbl_F = ID_FF1;
                    hazine_class._Type_tbl_F = "tbl_FF";
                    // A false insert throws, and the charge copies roll back with the rest.
                    if (hazine_class.Insert_Taransaction() == false)
                        throw new Exception();
                }

                // Marks the quote as converted and links it to the invoice ID and number. It runs
                // inside the same transaction, so a rollback leaves the quote open.
                Pish_factor_Forosh_class._ID_tbl_PF = ID_PF1;
                // These two fields record which invoice the quote became.
                Pish_factor_Forosh_class._ID_tbl_FF = ID_FF1;
                Pish_factor_Forosh_class._N_F = count;
                Pish_factor_Forosh_class._C_To_F_P = "تبديل شده";

                // A false result throws, and the rollback leaves the quote unconverted.
                if (Pish_factor_Forosh_class.Convert_PishFactor_To_Factor_Forosh_Taransaction() == false)
                    throw new Exception();

                // The description is rebuilt from empty each time, because log_class is a form
                // field and keeps its text between saves.
                log_class._Log_Description = "";
                log_class._Log_Description += "*تبدیل پیش فاکتور فروش به فاکتور فروش*" + Environment.NewLine;
                log_class._Log_Description += "شماره پیش فاکتور : " + cmbNumber_Factor.Text + Environment.NewLine;
                log_class._Log_Description += "شماره فاکتور فروش : " + count.ToString() + Environment.NewLine;
                log_class._Log_Description += "طرفحساب : " + cmbTarafHesab_Factor.Text + Environment.NewLine;

                // The log shows the amount as displayed. With foreign currency it is converted at
                // the entered rate, with no rounding and no thousands separators.
                if (chkArz.Checked == false)
                    log_class._Log_Description += "مبلغ فاکتور : " + TCount_Kol_Mablagh2.Text + Environment.NewLine;
                else
                    log_class._Log_Description += "مبلغ فاکتور : " + (Convert.ToDouble(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""))).ToString() + Environment.NewLine;

                // K collects one fragment per quote line, each ending with an underscore
                // separator.
                string K = "";

                // The line items come from dtOld_Factor, the quote's lines as loaded, not from the
                // grid as it was saved.
                for (int i = 0; i < dtOld_Factor.Rows.Count; i++)
                {
                    // Name_Kala, Name_Anbar, Tedad and Fi_Ba_Haz must be columns of dtOld_Factor;
                    // a missing column throws before the commit.
                    K += dtOld_Factor.Rows[i]["Name_Kala"].ToString() + " " + dtOld_Factor.Rows[i]["Name_Anbar"].ToString() + "انبار " + dtOld_Factor.Rows[i]["Tedad"].ToString() + "عدد " + dtOld_Factor.Rows[i]["Fi_Ba_Haz"].ToString() + "مبلغ _ ";
                }

                log_class._Log_Description = log_class._Log_Description + K;

                log_class._Form_Name = "فرم پیش فاکتور فروش";

                // The log is written with insert1 before the commit. A failure here rolls back the
                // whole conversion.
                if (log_class.insert1() == false)
                    throw new Exception();

                // Commit, dispose and null must all happen, because the next save starts a new
                // transaction only when objTrans is null. The same rule applies in the catch
                // block.
                DataLayer.DataAccessLayer.objTrans.Commit();
                DataLayer.DataAccessLayer.objTrans.Dispose();
                DataLayer.DataAccessLayer.objTrans = null;

                // The status text is set only after the commit has succeeded.
                LState.Text = "تبديل پيش فاکتور به فاکتور فروش انجام گرديد.";

                // Runs after the commit, outside the transaction; it shows its own errors and
                // throws none, so the saved invoice is kept.
                Update_Last_Price_Forosh_Kala();

                // After Change_Enable_tools(false), the print, counterparty detail, back and new
                // controls are enabled one by one.
                Change_Enable_tools(false);

                mnuPrint.Enabled = true;
                btnDetail_TarafHesab.Enabled = true;
                btnBack.Enabled = true;
                // Shows the committed invoice number; the catch writes 0 here instead.
                txtNumber_Factor_Forosh.Text = count.ToString();

                // Is_Saved is set last, after the commit and the price update.
                Save_Final_Factor = "Is_Saved";
                this.Cursor = Cursors.Default;

                LState.Enabled = true;
                btnNew.Enabled = true;
            }
            catch (Exception ex)
            {
                // The cursor is restored first, before the message box blocks.
                this.Cursor = Cursors.Default;
                // The reset forces a fresh insert and a fresh credit check (209) on retry. After a
                // failure past the commit these resets hide an invoice that was saved.
                txtNumber_Factor_Forosh.Text = "0";
                LState.Text = "خطا در تبدیل پیش فاکتور به فاکتور فروش.";
                Save_Final_Factor = "Not_Saved";
                // Both IDs go back to 0, so a retry takes a new voucher ID and inserts a new
                // header.
                ID_tbl_S1_Factor_Forosh = 0;
                ID_FF1 = 0;
                // A bare new Exception() carries the framework's default message for the Exception
                // type, and that is the text the user sees for the throws above.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                // A null objTrans means no transaction is open, so there is nothing to roll back.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    // Rollback undoes everything written through the _Taransaction calls in this
                    // save.
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Closes the shared connection on every path, including the early returns before
                // the try reached any transactional work.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }
    }
}
