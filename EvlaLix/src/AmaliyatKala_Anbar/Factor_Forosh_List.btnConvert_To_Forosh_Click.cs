/*
 * Turns each ticked row of the dgPForosh grid into a sales invoice, one pre-invoice at a time, and
 * commits each before moving to the next. For every row it loads the pre-invoice lines and header
 * (dt11) and runs the row check. It then asks about the credit limit and checks that the needed
 * accounts are set. After that it inserts the invoice and its stock lines with cost figures, moves
 * the attachments and creates a voucher with its debit and credit lines. Finally it copies the
 * extra charges, marks the pre-invoice as converted, writes a log entry and commits. Form-level
 * objects such as dtSearch, s1_class, s2_class, Aglam_Factor_class, files_Factor_class,
 * Pish_Factor_Forosh and log_class are shared and refilled field by field before each insert, so
 * the order of assignments matters. A thrown exception rolls back only the row in progress, and
 * finally always closes the connection.
 */
using System;
using System.Data;
using System.Diagnostics.Eventing.Reader;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Win32.SafeHandles;
using Microsoft.Win32;
using DataLayer;
using ClassLayer;
using static ClassLayer.GlobalVars;
using ClassLayer.Factor;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Security.Permissions;
using System.Linq;
using System.Security.Cryptography;
using Microsoft.Win32.TaskScheduler;
using System.Data.OleDb;
using CrystalDecisions.CrystalReports.Engine;
using EvlaLix.AmaliyatKala_Anbar;
using ClassLayer.Amaliyat_Paye;
using System.Web;
using ClassLayer.Tolid;


namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class Factor_Forosh_List : Form
    {
        #region Event Handler
        /// <summary>
        /// Converts every ticked pre-invoice row in dgPForosh into a sales invoice with its stock
        /// lines, attachments, extra charges and one accounting voucher. Each row is committed on
        /// its own near the end of the loop, so rows converted before a later stop or error stay
        /// converted.
        /// </summary>
        private void btnConvert_To_Forosh_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor stays on for the whole batch. It goes back to Default only where
                // a branch below sets it explicitly, or in the catch.
                Cursor = Cursors.WaitCursor;
                // sum_vam_manade is a scratch total reused for several unrelated sums: the
                // credit-limit amount, the customer debit, the goods tax credit and each
                // warehouse's cost. Every use assigns it a fresh value before adding to it, so a
                // figure left from an earlier step or an earlier row is never carried into the
                // next sum.
                double sum_vam_manade = 0;
                bool Is_Con_Pf_to_Ff = false;
                DataTable dt_Settings = new DataTable();
                // Settings are read once, before the loop, and reused for every row. Changes made
                // to the settings while the loop runs are not seen.
                dt_Settings = Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett_F", 1, Global_ID_tbl_SalMaly, "", "frmSettings");

                // j indexes the grid cells read by column name (Selectt and ID_tbl_PF). It is also
                // the row number shown in prompts as j + 1, so the first grid row is reported as
                // row 1.
                for (int j = 0; j < dgPForosh.Rows.Count; j++)
                {
                    // Rows whose tick cell is null, blank or false are skipped. Any other text in
                    // the cell makes Convert.ToBoolean throw, and the catch stops the batch.
                    if (dgPForosh["Selectt", j].Value == null) { continue; }
                    if (dgPForosh["Selectt", j].Value.ToString().Trim() == string.Empty)
                    {
                        continue;
                    }
                    // Convert.ToBoolean accepts the text True or False in any letter case. Only a
                    // value that parses to true lets the row continue.
                    if (!Convert.ToBoolean(dgPForosh["Selectt", j].Value.ToString()))
                    {
                        continue;
                    }
                    DataTable dt11 = new DataTable();
                    DataTable dt22 = new DataTable();
                    // A single charge object serves the whole pre-invoice. Its fields are
                    // overwritten for each charge copied near the end of the row. Its party ID is
                    // reset to 0 every time, so a charge with an empty party never inherits the
                    // previous charge's party.
                    ClassLayer.Factor.tbl_Haz_Forosh_Class tblHzF = new ClassLayer.Factor.tbl_Haz_Forosh_Class();

                    // dt11 has one row per pre-invoice line, and the header columns repeat on
                    // every row. Header values are always read from Rows[0] and line values from
                    // Rows[i]. If the table comes back empty, reading Rows[0] for the
                    // converted-invoice check throws, and the catch ends the batch.
                    dt11 = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Load_PF", long.Parse(dgPForosh["ID_tbl_PF", j].Value.ToString()), Global_ID_tbl_SalMaly, "", "Factor_Forosh_List");
                    // dt22 is used here only as an argument to Check_TextBoxs, together with the
                    // grid row index and dt11.
                    dt22 = Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", long.Parse(dgPForosh["ID_tbl_PF", j].Value.ToString()), Global_ID_tbl_SalMaly, "tbl_PF", "Factor_Forosh_List");
                    // A failed check on any ticked row stops the whole batch, not just that row.
                    // Rows before it have already been committed.
                    if (!Check_TextBoxs(j, dt11, dt22))
                    {
                        Cursor = Cursors.Default;
                        return;
                    }

                    // A pre-invoice whose ID_tbl_FF is already non-zero has been converted before
                    // and is skipped. Without this check, running the button twice would create a
                    // second invoice and a second voucher for the same pre-invoice.
                    if (long.Parse(dt11.Rows[0]["ID_tbl_FF"].ToString()) != 0) { continue; }
                
                    // dtSearch is one form-level table reused for many different queries in this
                    // method. Each read refers to whatever was loaded into it last, so moving a
                    // query changes what the following lines see. Here it holds the customer's
                    // balance row: limit, balance type, balance amount and blocking flag, all read
                    // from Rows[0].
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "ALL_Mnd1", long.Parse(dt11.Rows[0]["ID_tbl_TarafHesab"].ToString()), Global_ID_tbl_SalMaly, "", "frmPish_Factor_Forosh");
                    // The credit-limit check runs only when the customer has a positive cash
                    // credit limit. A limit of 0 means the check is skipped entirely.
                    if (double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString()) > 0)
                    {
                        // The balance type is compared with exact text values. A type that matches
                        // neither this pair nor the debtor text below skips the credit comparison
                        // entirely, even when a limit is set.
                        if (dtSearch.Rows[0]["Type_Mnd"].ToString() == "بستانکار" || dtSearch.Rows[0]["Type_Mnd"].ToString() == "بی حساب")
                        {
                            // For a creditor or settled balance, the amount compared with the
                            // limit is the invoice total minus the balance, at least 0. A 1000
                            // invoice with a 300 balance gives 700. With a 1500 balance it gives
                            // -500, which counts as 0.
                            sum_vam_manade = double.Parse(dt11.Rows[0]["J_PF"].ToString());

                            sum_vam_manade -= double.Parse(dtSearch.Rows[0]["Mnd"].ToString());
                            if (sum_vam_manade < 0) { sum_vam_manade = 0; }

                            //بابت سقف اعتبار نقدی طرف حساب موجود در حساب
                            if (sum_vam_manade > double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString()))
                            {
                                // The question names the customer and the 1-based grid row, so the
                                // user can tell which ticked pre-invoice went over its limit.
                                DialogResult dr = FarsiMessageBox.MsgBox.ShowMessage(0, " مبلغ فاکتور از سقف اعتبار نقدی طرفحساب  " + dt11.Rows[0]["Name_TarafHesab"].ToString() + " بیشتر می باشد در ردیف شماره " + (j + 1).ToString() + " آیا مایل به ثبت فاکتور می باشید ", "پرســـش؟",
                                 "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                // The "بله" button answers No here. Confirming proceeds unless the
                                // customer's blocking flag is set; declining ("خیر", Yes) ends the
                                // whole batch at this row, before anything of this row is written.
                                if (dr == DialogResult.No)
                                {
                                    // When the blocking flag is false, confirming lets this row go
                                    // on to the settings checks with no further prompt. When it is
                                    // true, a warning is shown and the batch ends. Rows committed
                                    // earlier stay committed.
                                    if (Convert.ToBoolean(dtSearch.Rows[0]["Jelogiri_Had_Etebar_TarafHesab"].ToString()))
                                    {
                                        // This warning reuses the question text but offers only an
                                        // OK button, so the user has no way to continue from here.
                                        FarsiMessageBox.MsgBox.ShowMessage(0, " مبلغ فاکتور از سقف اعتبار نقدی طرفحساب  " + dt11.Rows[0]["Name_TarafHesab"].ToString() + " بیشتر می باشد در ردیف شماره " + (j + 1).ToString() + " آیا مایل به ثبت فاکتور می باشید ", "خطا",
"تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                                        Cursor = Cursors.Default;
                                        return;
                                    }
                                }
                                else if (dr == DialogResult.Yes)
                                {
                                    // Ending here leaves the success message unshown, even if
                                    // earlier rows were converted and committed, because that
                                    // message is shown only after the loop finishes normally.
                                    Cursor = Cursors.Default;
                                    return;
                                }
                            }
                        }
                        else if (dtSearch.Rows[0]["Type_Mnd"].ToString() == "بدهکار")
                        {
                            // For a debtor balance, the invoice total is added to the existing
                            // debt. A 1000 invoice on a 400 debt gives 1400, which is compared
                            // with the limit. The next check is true whenever the invoice total is
                            // positive.
                            sum_vam_manade = double.Parse(dt11.Rows[0]["J_PF"].ToString());
                            sum_vam_manade += double.Parse(dtSearch.Rows[0]["Mnd"].ToString());
                            if (sum_vam_manade > double.Parse(dtSearch.Rows[0]["Mnd"].ToString()))
                            {
                                // With a limit of 1200, a 400 debt and a 1000 invoice, the total
                                // of 1400 exceeds the limit and the prompt appears. A 700 invoice
                                // gives 1100 and passes without a prompt.
                                if (sum_vam_manade > double.Parse(dtSearch.Rows[0]["Sagf_Eteb_Ngd_TarafHesab"].ToString()))
                                {
                                    //بابت سقف اعتبار نقدی طرف حساب موجود در حساب
                                    DialogResult dr = FarsiMessageBox.MsgBox.ShowMessage(0, " مبلغ فاکتور از سقف اعتبار نقدی طرفحساب  " + dt11.Rows[0]["Name_TarafHesab"].ToString() + " بیشتر می باشد در ردیف شماره " + (j + 1).ToString() + " آیا مایل به ثبت فاکتور می باشید ", "پرســـش؟",
                                  "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                    // The buttons are handled as in the creditor branch above:
                                    // "بله" comes back as No and goes on to the blocking-flag
                                    // check, while "خیر" comes back as Yes and ends the batch.
                                    if (dr == DialogResult.No)
                                    {
                                        if (Convert.ToBoolean(dtSearch.Rows[0]["Jelogiri_Had_Etebar_TarafHesab"].ToString()))
                                        {
                                            FarsiMessageBox.MsgBox.ShowMessage(0, " مبلغ فاکتور از سقف اعتبار نقدی طرفحساب  " + dt11.Rows[0]["Name_TarafHesab"].ToString() + " بیشتر می باشد در ردیف شماره " + (j + 1).ToString() + " آیا مایل به ثبت فاکتور می باشید ", "خطا",
"تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                                            Cursor = Cursors.Default;
                                            return;
                                        }
                                    }
                                    else if (dr == DialogResult.Yes)
                                    {
                                        Cursor = Cursors.Default;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    // A domestic sale needs the sales, tax, duty, discount and cost-of-goods
                    // accounts all set in the settings. An empty value or "0" in any of them stops
                    // the batch before anything is written.
                    if (dt11.Rows[0]["Type_Forosh"].ToString() == "Forosh_Dakheli")
                    {
                        if (dt_Settings.Rows[0]["ID_tbl_Hesab_F_D"].ToString() == "" || dt_Settings.Rows[0]["ID_tbl_Hesab_F_D"].ToString() == "0" || dt_Settings.Rows[0]["ID_tbl_Hesab_Mal_F_D"].ToString() == "" || dt_Settings.Rows[0]["ID_tbl_Hesab_Mal_F_D"].ToString() == "0" || dt_Settings.Rows[0]["ID_tbl_Hesab_AV_F_D"].ToString() == "" || dt_Settings.Rows[0]["ID_tbl_Hesab_AV_F_D"].ToString() == "0" || dt_Settings.Rows[0]["ID_tbl_Hesab_Tkh_F_D"].ToString() == "" || dt_Settings.Rows[0]["ID_tbl_Hesab_Tkh_F_D"].ToString() == "0" || dt_Settings.Rows[0]["ID_tbl_Hesab_Bah_F_D"].ToString() == "" || dt_Settings.Rows[0]["ID_tbl_Hesab_Bah_F_D"].ToString() == "0")
                        {
                            // This message and the early return come before any insert for this
                            // row, so nothing of the row has been written yet.
                            FarsiMessageBox.MsgBox.ShowMessage(0, "ثبت فاکتور فروش داخلی امکانپذیر نمی باشد، حساب های فروش داخلی را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            Cursor = Cursors.Default;
                            return;
                        }
                    }
                    // A foreign sale also requires the domestic cost-of-goods account (Bah_F_D)
                    // besides its own five accounts.
                    if (dt11.Rows[0]["Type_Forosh"].ToString() == "Forosh_Khareji")
                    {
                        if (dt_Settings.Rows[0]["ID_tbl_Hesab_F_V"].ToString() == "" || dt_Settings.Rows[0]["ID_tbl_Hesab_F_V"].ToString() == "0" || dt_Settings.Rows[0]["ID_tbl_Hesab_Mal_F_V"].ToString() == "" || dt_Settings.Rows[0]["ID_tbl_Hesab_Mal_F_V"].ToString() == "0" || dt_Settings.Rows[0]["ID_tbl_Hesab_AV_F_V"].ToString() == "" || dt_Settings.Rows[0]["ID_tbl_Hesab_AV_F_V"].ToString() == "0" || dt_Settings.Rows[0]["ID_tbl_Hesab_Tkh_F_V"].ToString() == "" || dt_Settings.Rows[0]["ID_tbl_Hesab_Tkh_F_V"].ToString() == "0" || dt_Settings.Rows[0]["ID_tbl_Hesab_Bah_F_V"].ToString() == "" || dt_Settings.Rows[0]["ID_tbl_Hesab_Bah_F_V"].ToString() == "0" || dt_Settings.Rows[0]["ID_tbl_Hesab_Bah_F_D"].ToString() == "" || dt_Settings.Rows[0]["ID_tbl_Hesab_Bah_F_D"].ToString() == "0")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "ثبت فاکتور فروش وارداتی امکانپذیر نمی باشد، حساب های فروش وارداتی را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            Cursor = Cursors.Default;
                            return;
                        }
                    }
                    DataTable dt1 = new DataTable();
                    // dt1 holds the charges marked P_Sh for this pre-invoice. Its
                    // Jam_Mbg_Maliyat_DarAmad total is subtracted from the goods tax line. When it
                    // has no rows, nothing is subtracted.
                    dt1 = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Haz_F", long.Parse(dgPForosh["ID_tbl_PF", j].Value.ToString()), Global_ID_tbl_SalMaly, "and P_Sh=N'True' and Type_tbl_F=N'tbl_PF' and ID_tbl_F=" + long.Parse(dgPForosh["ID_tbl_PF", j].Value.ToString()), "Factor_Forosh_List");

                    long last_f = 0;

                    // The next invoice number is the last number plus one, or 1 when the fiscal
                    // year has no invoices yet.
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "N_F", 0, Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");
                    // The number is read before the invoice is inserted. The same last_f is later
                    // used to find the new row, and it appears in the voucher descriptions, the
                    // pre-invoice link and the log.
                    if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_N_F"].ToString() != "") last_f = long.Parse(dtSearch.Rows[0]["Last_N_F"].ToString()) + 1;
                    else last_f = 1;


                    // A new invoice object is made for each pre-invoice. It is reused later in the
                    // row for the profit update and the voucher link, which need its ID set first.
                    ClassLayer.Factor.tbl_FF_Class tbl_FF = new ClassLayer.Factor.tbl_FF_Class();

                    // Set_Arz_Fields is called before any field is assigned, so every assignment
                    // below comes after it.
                    tbl_FF.Set_Arz_Fields();
                    tbl_FF._Type_tbl_F = "tbl_FF";
                    // The sale type defaults to domestic. Only the exact value Forosh_Khareji
                    // switches it to foreign.
                    tbl_FF._Type_Forosh = "Forosh_Dakheli";

                    if (dt11.Rows[0]["Type_Forosh"].ToString() == "Forosh_Khareji")
                        tbl_FF._Type_Forosh = "Forosh_Khareji";
                    // The invoice number chosen above becomes N_F. Later steps tie the voucher
                    // text, the pre-invoice link and the log to this number.
                    tbl_FF._N_F = last_f;
                    tbl_FF._ID_tbl_TarafHesab = long.Parse(dt11.Rows[0]["ID_tbl_TarafHesab"].ToString());
                    tbl_FF._ID_tbl_Partner_Branch = long.Parse(dt11.Rows[0]["ID_tbl_Partner_Branch"].ToString());
                    tbl_FF._ID_tbl_Bzy = long.Parse(dt11.Rows[0]["ID_tbl_Bzy"].ToString());
                    // Header amounts are copied across from the pre-invoice columns ending in _PF.
                    // double.Parse throws on an empty or non-numeric cell, and the catch then ends
                    // the batch.
                    tbl_FF._Tkh_N_F = double.Parse(dt11.Rows[0]["Tkh_N_PF"].ToString());
                    tbl_FF._Tkh_K_F = double.Parse(dt11.Rows[0]["Tkh_K_PF"].ToString());
                    tbl_FF._Tkh_A_F = double.Parse(dt11.Rows[0]["Tkh_A_PF"].ToString());
                    tbl_FF._JM_F = double.Parse(dt11.Rows[0]["JM_PF"].ToString());
                    tbl_FF._JAv_F = double.Parse(dt11.Rows[0]["JAv_PF"].ToString());
                    tbl_FF._J_Hz_F = double.Parse(dt11.Rows[0]["J_Hz_PF"].ToString());
                    tbl_FF._Typ_Haz = int.Parse(dt11.Rows[0]["Typ_Haz"].ToString());
                    tbl_FF._J_F = double.Parse(dt11.Rows[0]["J_PF"].ToString());
                    // The payable amount BG_F starts equal to the invoice total J_PF.
                    tbl_FF._BG_F = double.Parse(dt11.Rows[0]["J_PF"].ToString());
                    tbl_FF._J_Tedad_Asl_F = double.Parse(dt11.Rows[0]["J_Tedad_Asl_PF"].ToString());
                    tbl_FF._J_Tedad_Fare_F = double.Parse(dt11.Rows[0]["J_Tedad_Fare_PF"].ToString());
                    tbl_FF._Dc_F = dt11.Rows[0]["Dc_PF"].ToString();
                    // Pf_F starts as the pre-invoice value. It is replaced by the rounded margin
                    // total later only when the cost-posting setting is on.
                    tbl_FF._Pf_F = double.Parse(dt11.Rows[0]["Pf_F"].ToString());
                    tbl_FF._Prsnt_Bzy = double.Parse(dt11.Rows[0]["Prsnt_Bzy"].ToString());
                    tbl_FF._Pdsh_Bzy = double.Parse(dt11.Rows[0]["Pdsh_Bzy"].ToString());
                    tbl_FF._Sh_Sofa = dt11.Rows[0]["Sh_Sofa"].ToString();
                    tbl_FF._Sh_R_Anb = dt11.Rows[0]["Sh_R_Anb"].ToString();

                    tbl_FF._Sh_F_Taraf = dt11.Rows[0]["Sh_F_Taraf"].ToString();
                    tbl_FF._Dt_Sar_F = dt11.Rows[0]["Dt_Sar_PF"].ToString();
                    tbl_FF._Dt_F = dt11.Rows[0]["Dt_PF"].ToString();
                    // The creation date is taken from the pre-invoice date, the same as the
                    // invoice date, not from the current clock.
                    tbl_FF._Dt_C_F = dt11.Rows[0]["Dt_PF"].ToString();
                    tbl_FF._Tm_C_F = dt11.Rows[0]["Tm_C_PF"].ToString();
                    tbl_FF._Conred_F = Convert.ToBoolean(dt11.Rows[0]["Conred_PF"].ToString());
                    tbl_FF._Haz_Shekan = Convert.ToBoolean(dt11.Rows[0]["Haz_Shekan"].ToString());
                    tbl_FF._Spnd_F = false;
                    // These links start at 0. The voucher ID is filled in by a separate update
                    // once the voucher header exists.
                    tbl_FF._ID_tbl_DA = 0;
                    tbl_FF._ID_tbl_G1 = 0;
                    tbl_FF._ID_tbl_S1 = 0;
                    tbl_FF._ID_tbl_Ers = 0;
                    // Every new invoice starts with the not-printed status text.
                    tbl_FF._IS_PR = "چاپ نشده";
                    tbl_FF._N_PF = long.Parse(dt11.Rows[0]["N_PF"].ToString());
                    // The current user's ID comes from the first row of dtPermissionUser, and the
                    // voucher header below uses the same value.
                    tbl_FF._ID_tbl_Users = int.Parse(dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    // Every invoice made here is flagged _IsHavale = true.
                    tbl_FF._IsHavale = true;
                    // A false result is turned into a plain exception. The catch shows that
                    // exception's default message and rolls back the open transaction, so no
                    // partial invoice remains.
                    if (!tbl_FF.Insert_Taransaction())
                        throw new Exception();


                    // The new invoice row is found again by its number and fiscal year. This
                    // assumes N_F is unique within a fiscal year. If two rows share the number,
                    // Rows[0] may be a different invoice.
                    dtSearch = tbl_FF.select_Taransaction(@"select ID_tbl_FF from tbl_FF where N_F=" + last_f.ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                    // ID_tbl_FF links everything created for this row: the stock lines, the moved
                    // attachments, every voucher line's source ID, the copied charges and the
                    // converted pre-invoice.
                    long ID_tbl_FF = long.Parse(dtSearch.Rows[0]["ID_tbl_FF"].ToString());


                    // mbg_sadr collects cost for the cost-of-goods debit, mbg_davr collects line
                    // margins for the profit figure, and mbg_bagi collects quantity times
                    // Fi_Bed_Haz for the sales credit and the customer debit. All three start at 0
                    // for each pre-invoice.
                    double mbg_sadr = 0;
                    double mbg_davr = 0;
                    double mbg_bagi = 0;
                    // There is one cost slot for each pre-invoice line.
                    double[] Calculation_Factor_Sadereh_Buy = new double[dt11.Rows.Count];

                    // Each pass writes one stock line. The line's slot in
                    // Calculation_Factor_Sadereh_Buy and its share of the three totals are filled
                    // in the same pass.
                    for (int i = 0; i < dt11.Rows.Count; i++)
                    {
                        //تعیین مابه التفاوت حساب سند هزینه پیش فاکتور با حساب قیمت خرید کالا یا آخرین قیمت کالای فاکتور
                        sum_vam_manade = 0;
                        // Aglam_Factor_class is one shared object reused for every line. Each
                        // field assigned in this loop is assigned on every pass, in one branch or
                        // the other, before the insert.
                        Aglam_Factor_class.Set_Arz_Fields();
                        Aglam_Factor_class._ID_tbl_Kala = long.Parse(dt11.Rows[i]["ID_tbl_Kala"].ToString());
                        Aglam_Factor_class._ID_tbl_Anbar = int.Parse(dt11.Rows[i]["ID_tbl_Anbar"].ToString());
                        Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(dt11.Rows[i]["ID_tblVahede_Kala"].ToString());
                        Aglam_Factor_class._Tedad = double.Parse(dt11.Rows[i]["Tedad"].ToString());
                        Aglam_Factor_class._V_Asl = double.Parse(dt11.Rows[i]["V_Asl"].ToString());
                        Aglam_Factor_class._V_Fare = double.Parse(dt11.Rows[i]["V_Fare"].ToString());
                        // These amounts are rounded to whole units before they are stored on the
                        // line.
                        Aglam_Factor_class._Fi_Bed_Haz = Math.Round(double.Parse(dt11.Rows[i]["Fi_Bed_Haz"].ToString()));
                        Aglam_Factor_class._Fi_Ba_Takh = double.Parse(dt11.Rows[i]["Fi_Ba_Takh"].ToString());
                        Aglam_Factor_class._Fi_Ba_Haz = double.Parse(dt11.Rows[i]["Fi_Ba_Haz"].ToString());
                        Aglam_Factor_class._D_T_Radf_K = double.Parse(dt11.Rows[i]["D_T_Radf_K"].ToString());
                        Aglam_Factor_class._M_T_Radf_K = Math.Round(double.Parse(dt11.Rows[i]["M_T_Radf_K"].ToString()));
                        // The second pair of line amounts is always 0 for lines made here.
                        Aglam_Factor_class._D_T_Radf_K2 = 0;
                        Aglam_Factor_class._M_T_Radf_K2 = 0;
                        Aglam_Factor_class._MA_Radf_K = Math.Round(double.Parse(dt11.Rows[i]["MA_Radf_K"].ToString()));
                        Aglam_Factor_class._AV_Radf_K = Math.Round(double.Parse(dt11.Rows[i]["AV_Radf_K"].ToString()));
                        Aglam_Factor_class._M_AV_Radf_K = Math.Round(double.Parse(dt11.Rows[i]["M_AV_Radf_K"].ToString()));
                        Aglam_Factor_class._M_KHLS = Math.Round(double.Parse(dt11.Rows[i]["M_KHLS"].ToString()));
                        // The issued quantity is the full quantity of the pre-invoice line.
                        Aglam_Factor_class._Tedad_Sadere = double.Parse(dt11.Rows[i]["Tedad"].ToString());
                        // mbg_bagi sums quantity times the unrounded Fi_Bed_Haz. For 3 at 1000.4
                        // it adds 3001.2, so it can differ slightly from the rounded values stored
                        // on the line.
                        mbg_bagi += double.Parse(dt11.Rows[i]["Tedad"].ToString()) * double.Parse(dt11.Rows[i]["Fi_Bed_Haz"].ToString());

                        // Both cost lookups run for every line, even when the first one returns
                        // data. Which one is used is decided just below.
                        dtSearch = Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala", Global_ID_tbl_SalMaly, long.Parse(dt11.Rows[i]["ID_tbl_Kala"].ToString()), 0, "", "frmFactor_Forosh");
                        dtSearch1 = Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", Global_ID_tbl_SalMaly, long.Parse(dt11.Rows[i]["ID_tbl_Kala"].ToString()), 0, "", "frmFactor_Forosh");
                        // The unit cost comes from the first of three sources that has data. The
                        // first is the last cost record of the item. The second is the
                        // opening-stock cost. If neither exists, the selling price after charges
                        // (Fi_Ba_Haz) is used and the remaining quantity is recorded as the
                        // negative of the quantity sold. With no cost history and 5 units sold at
                        // 2000, the remaining quantity is -5 and the remaining amount is -10000.
                        if (dtSearch.Rows.Count <= 0 && !(dtSearch1.Rows.Count > 0))
                        {
                            Aglam_Factor_class._Fi_Sadere = double.Parse(dt11.Rows[i]["Fi_Ba_Haz"].ToString());
                            Aglam_Factor_class._Mablagh_Sadere = Math.Round(double.Parse(dt11.Rows[i]["Fi_Ba_Haz"].ToString()) * double.Parse(dt11.Rows[i]["Tedad"].ToString()));
                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dt11.Rows[i]["Tedad"].ToString()) * -1;
                            Aglam_Factor_class._Mnd_Fi = double.Parse(dt11.Rows[i]["Fi_Ba_Haz"].ToString());
                            Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dt11.Rows[i]["Tedad"].ToString()) * double.Parse(dt11.Rows[i]["Fi_Ba_Haz"].ToString()) * -1);
                            Calculation_Factor_Sadereh_Buy[i] = double.Parse(dt11.Rows[i]["Tedad"].ToString()) * double.Parse(dt11.Rows[i]["Fi_Ba_Haz"].ToString());
                            mbg_sadr += double.Parse(dt11.Rows[i]["Tedad"].ToString()) * double.Parse(dt11.Rows[i]["Fi_Ba_Haz"].ToString());
                            // With no cost history, the cost equals the sale amount of the line,
                            // so the line adds no margin to mbg_davr.
                            mbg_davr += double.Parse(dt11.Rows[i]["Fi_Ba_Haz"].ToString()) * double.Parse(dt11.Rows[i]["Tedad"].ToString()) - Calculation_Factor_Sadereh_Buy[i];
                        }
                        else
                        {
                            // Last cost record case. Take stock of 10 with a value of 12000, a
                            // unit cost of 1200 and 3 sold. The issued amount is 3600, the
                            // remaining quantity 7 and the remaining value 12000 - 3600 = 8400.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                Aglam_Factor_class._Mablagh_Sadere = Math.Round(double.Parse(dt11.Rows[i]["Tedad"].ToString()) * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                                Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) - double.Parse(dt11.Rows[i]["Tedad"].ToString());
                                Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - double.Parse(dt11.Rows[i]["Tedad"].ToString()) * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());

                                // When _jj is set, the line's cost is kept out of mbg_sadr, so it
                                // is missing from the cost-of-goods debit. It still goes into
                                // Calculation_Factor_Sadereh_Buy, so the warehouse credit lines
                                // include it.
                                if (!Aglam_Factor_class._jj)
                                    mbg_sadr += double.Parse(dt11.Rows[i]["Tedad"].ToString()) * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());

                                Calculation_Factor_Sadereh_Buy[i] = double.Parse(dt11.Rows[i]["Tedad"].ToString()) * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                double maab = 0;
                                // maab is the line margin: quantity times selling price minus
                                // quantity times unit cost. For 2 units sold at 1500 with a cost
                                // of 1200, maab = 3000 - 2400 = 600. The sum of maab over all
                                // lines becomes the invoice profit when the cost-posting setting
                                // is on.
                                maab = double.Parse(dt11.Rows[i]["Tedad"].ToString()) * double.Parse(dt11.Rows[i]["Fi_Ba_Haz"].ToString()) - double.Parse(dt11.Rows[i]["Tedad"].ToString()) * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                mbg_davr += maab;
                            }
                            else if (dtSearch1.Rows.Count > 0)
                            {
                                // Opening-stock case. Avl_Td_Kala gives the quantity on hand and
                                // Last_Bah_Tam_Kala the unit cost. With 8 on hand, a unit cost of
                                // 900, a value of 7200 and 2 sold, the remaining quantity is 6,
                                // the remaining value 5400 and the issued amount 1800.
                                Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                Aglam_Factor_class._Mablagh_Sadere = Math.Round(double.Parse(dt11.Rows[i]["Tedad"].ToString()) * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                                Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) - double.Parse(dt11.Rows[i]["Tedad"].ToString());
                                Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) - double.Parse(dt11.Rows[i]["Tedad"].ToString()) * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());

                                if (!Aglam_Factor_class._jj)
                                    mbg_sadr += double.Parse(dt11.Rows[i]["Tedad"].ToString()) * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());

                                // Per-line cost is stored by row index. The warehouse grouping
                                // further down sums these values, so this array must stay the same
                                // length and order as dt11.
                                Calculation_Factor_Sadereh_Buy[i] = double.Parse(dt11.Rows[i]["Tedad"].ToString()) * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                double maab = 0;
                                maab = double.Parse(dt11.Rows[i]["Tedad"].ToString()) * double.Parse(dt11.Rows[i]["Fi_Ba_Haz"].ToString()) - double.Parse(dt11.Rows[i]["Tedad"].ToString()) * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                mbg_davr += maab;
                            }
                        }
                        // The line is tied to the new invoice only after its cost fields are set,
                        // because the insert writes them all at once.
                        Aglam_Factor_class._ID_tbl_F = ID_tbl_FF;
                        Aglam_Factor_class._Type_tbl_F = "tbl_FF";
                        // A failed line insert rolls back the invoice header and every line
                        // inserted so far for this row.
                        if (!Aglam_Factor_class.Insert_Taransaction())
                            throw new Exception();
                    }



                    // This flag is read from dtSettings, not from the dt_Settings table loaded at
                    // the top. The two are separate objects. When the flag is false, no profit
                    // update, no cost-of-goods debit and no warehouse credit lines are posted.
                    if (Convert.ToBoolean(dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                    {
                        // The profit update runs on the same invoice object, so its ID is set
                        // here. Only the profit value is changed for this call.
                        tbl_FF._ID_tbl_FF = ID_tbl_FF;
                        // Profit is the rounded total of the margins gathered in mbg_davr.
                        tbl_FF._Pf_F = Math.Round(mbg_davr);
                        // With margins of 600 and 250.4, mbg_davr is 850.4, and the stored profit
                        // is 850.
                        if (!tbl_FF.Update_Profit_Factor_Taransaction())
                            throw new Exception();
                    }

                    // Attachments of the pre-invoice are moved to the new invoice by changing
                    // their owner ID and type, not copied.
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Files_PF", long.Parse(dt11.Rows[0]["ID_tbl_PF"].ToString()), Global_ID_tbl_SalMaly, "", "frmPish_Factor_Forosh");
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        // Each attachment keeps its own ID. Only its owner ID and owner type are
                        // changed to point at the new invoice.
                        files_Factor_class._ID_tbl_Files_F = long.Parse(dtSearch.Rows[i]["ID_tbl_Files_F"].ToString());
                        files_Factor_class._ID_tbl_F = ID_tbl_FF;
                        files_Factor_class._Type_tbl_F = "tbl_FF";
                        if (!files_Factor_class.update_ID_tbl_F_And_Type_tbl_F_Taransaction())
                            throw new Exception();
                    }


                    // h is a loop flag. It stays 1 while the number or ID just produced is already
                    // in use, and becomes 0 once a free one is found.
                    long Last_Number_S1 = 0, ID_tbl_S1 = 0;
                    int h = 1;

                    // The voucher number starts at the highest existing number plus one, or 2 when
                    // the year has no vouchers. The loop repeats while that number is already
                    // taken.
                    while (h == 1)
                    {
                        // Because the number is the year's highest plus one, the existence check
                        // below can only find it taken when another voucher with that number
                        // appeared between the two queries. In that case the highest number is
                        // read again.
                        dtSearch = s1_class.select_Taransaction(@"select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "") Last_Number_S1 = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                        else Last_Number_S1 = 2;

                        dtSearch = s1_class.select_Taransaction(@"select Number_S1 from tbl_S1 where Number_S1=" + Last_Number_S1.ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0)
                            h = 1;

                        else h = 0;


                    }

                    // h is set back to 1 so that the ID loop below runs at least once.
                    h = 1;
                    // The voucher ID comes from a sequence named per fiscal year, such as
                    // Seq_ID_tbl_S1_ followed by the year ID. A value that already exists in
                    // tbl_S1 is thrown away and the next one is drawn.
                    while (h == 1)
                    {
                        string Seq1 = "Seq_ID_tbl_S1_" + Global_ID_tbl_SalMaly.ToString();
                        dtSearch = s1_class.select_Taransaction(@"SELECT NEXT VALUE FOR " + Seq1 + " AS Last_ID_tbl_S1");
                        if (dtSearch.Rows.Count > 0)
                        {
                            ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                            // An ID drawn from the sequence that already exists in tbl_S1 for this
                            // year is cleared to 0 and the loop draws again. Only an unused ID
                            // leaves the loop.
                            dtSearch = s1_class.select_Taransaction(@"select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + ID_tbl_S1.ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                h = 1;
                                ID_tbl_S1 = 0;
                            }
                            else
                            {
                                h = 0;
                            }
                        }
                        else
                        {
                            // If the sequence returns no row, the method shows the message and
                            // returns from here without going through the error path.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا",
                            "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }

                    s1_class._ID_tbl_S1 = ID_tbl_S1;
                    s1_class._Number_S1 = Last_Number_S1;
                    // The voucher date and time come from the pre-invoice, the same values given
                    // to the invoice.
                    s1_class._Date_S1 = dt11.Rows[0]["Dt_PF"].ToString();
                    s1_class._Time_S1 = dt11.Rows[0]["Tm_C_PF"].ToString();
                    // The generic description stays only when Type_Forosh is neither of the two
                    // known sale types. Otherwise it is replaced just below by the domestic or
                    // foreign wording.
                    s1_class._Desc_S1 = "فاکتور فروش به شماره " + last_f.ToString() + " - طرف حساب " + dt11.Rows[0]["Name_TarafHesab"].ToString();
                    if (dt11.Rows[0]["Type_Forosh"].ToString() == "Forosh_Dakheli")
                        s1_class._Desc_S1 = " بابت فاکتور فروش داخلی به شماره " + last_f.ToString() + " - طرف حساب " + dt11.Rows[0]["Name_TarafHesab"].ToString();
                    else if (dt11.Rows[0]["Type_Forosh"].ToString() == "Forosh_Khareji")
                        s1_class._Desc_S1 = " بابت فاکتور فروش خارجی به شماره " + last_f.ToString() + " - طرف حساب " + dt11.Rows[0]["Name_TarafHesab"].ToString();
                    s1_class._Type_S1 = "سایر سیستم ها";
                    s1_class._Type_ES1 = "Sayer";
                    s1_class._Type_ES1 = "Sayer";
                    // The voucher is created in the temporary state.
                    s1_class._Vazyat_S1 = "موقت";
                    // The voucher total J_S1 is the pre-invoice total J_PF, the same figure used
                    // as the invoice total and the payable amount.
                    s1_class._J_S1 = double.Parse(dt11.Rows[0]["J_PF"].ToString());
                    s1_class._Date_C_S1 = dt11.Rows[0]["Dt_PF"].ToString();
                    s1_class._Time_C_S1 = dt11.Rows[0]["Tm_C_PF"].ToString();
                    s1_class._ID_tbl_Users = int.Parse(dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    // The voucher header must exist before any voucher line is inserted, because
                    // every line below carries ID_tbl_S1.
                    if (!s1_class.Insert_Taransaction())
                        throw new Exception();


                    // Both IDs are set on the invoice object before the update, so that the update
                    // links this invoice to its voucher.
                    tbl_FF._ID_tbl_FF = ID_tbl_FF;
                    tbl_FF._ID_tbl_S1 = ID_tbl_S1;
                    if (!tbl_FF.Update_ID_tbl_S1_Taransaction())
                        throw new Exception();



                    // The customer debit equals goods amount JM_PF plus duty JAv_PF plus mbg_bagi,
                    // minus the two discounts Tkh_K_PF and Tkh_N_PF. With JM 900, JAv 100,
                    // mbg_bagi 10000, Tkh_K 200 and Tkh_N 300, it is 10500 before rounding.
                    sum_vam_manade = double.Parse(dt11.Rows[0]["JM_PF"].ToString()) + double.Parse(dt11.Rows[0]["JAv_PF"].ToString()) + mbg_bagi - double.Parse(dt11.Rows[0]["Tkh_K_PF"].ToString()) - double.Parse(dt11.Rows[0]["Tkh_N_PF"].ToString());


                    // The customer line uses the fixed ledger code 110301. The Koll and Group
                    // codes below are its first four and first two digits. This query expects the
                    // code to exist, because Rows[0] is read directly.
                    dtSearch = s1_class.select_Taransaction(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'");
                    // At the detail level, the customer line names the customer itself by name and
                    // code. The ledger level is the fixed 110301 account, whose name comes from
                    // the lookup above.
                    s2_class._Name_Hst_S2 = dt11.Rows[0]["Name_TarafHesab"].ToString();
                    s2_class._Code_Hst_S2 = dt11.Rows[0]["Code_TarafHesab"].ToString();
                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    s2_class._Code_HsMt_S2 = "110301";
                    s2_class._Code_HsKt_S2 = "1103";
                    s2_class._Code_HsGt_S2 = "11";
                    // The self-account pair points the line at the customer's row in
                    // tbl_TarafHesab.
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dt11.Rows[0]["ID_tbl_TarafHesab"].ToString());
                    if (dt11.Rows[0]["Type_Forosh"].ToString() == "Forosh_Dakheli")
                        s2_class._Desc_S2 = " بابت فاکتور فروش داخلی به شماره " + last_f.ToString() + " - طرف حساب " + dt11.Rows[0]["Name_TarafHesab"].ToString();
                    else if (dt11.Rows[0]["Type_Forosh"].ToString() == "Forosh_Khareji")
                        s2_class._Desc_S2 = " بابت فاکتور فروش خارجی به شماره " + last_f.ToString() + " - طرف حساب " + dt11.Rows[0]["Name_TarafHesab"].ToString();

                    // Set_Arz_Fields is called before the amounts are set. Amounts assigned before
                    // this call, as in some of the blocks below, are assigned again after it.
                    s2_class.Set_Arz_Fields();
                    // The customer debit is rounded to whole units, while several of the credit
                    // lines below are posted unrounded.
                    s2_class._Bedehkar_S2 = Math.Round(sum_vam_manade);
                    s2_class._Bestankar_S2 = 0;
                    // These four fields are set before every line insert in this method. They tie
                    // each voucher line to the voucher, the form and the new invoice.
                    s2_class._ID_tbl_S1 = ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FF;
                    if (!s2_class.Insert_Taransaction())
                        throw new Exception();


                    //ثبت درصد فروش بازاریاب
                    if (long.Parse(dt11.Rows[0]["ID_tbl_Bzy"].ToString()) != 0)
                        if (!Sabat_Darsad_Forosh_Bazaryab(ID_tbl_S1, last_f.ToString(), ID_tbl_FF, mbg_bagi, dt11, dt_Settings))
                            throw new Exception();



                    // Domestic lines: the sales credit first, then tax, duty, cash discount and
                    // cost of goods, each built from the _F_D accounts in the settings.
                    if (dt11.Rows[0]["Type_Forosh"].ToString() == "Forosh_Dakheli")
                    {
                        s2_class._Name_Hst_S2 = dt_Settings.Rows[0]["Nam_Tafsl_F_D"].ToString();
                        s2_class._Code_Hst_S2 = dt_Settings.Rows[0]["Cd_Tafsl_F_D"].ToString();
                        s2_class._Name_HsMt_S2 = dt_Settings.Rows[0]["Nam_Moen_F_D"].ToString();
                        s2_class._Code_HsMt_S2 = dt_Settings.Rows[0]["Cd_Moen_F_D"].ToString();
                        // Ledger codes from the settings are cut to 4 and 2 characters for the
                        // Koll and Group levels. A code shorter than 4 characters makes Substring
                        // throw, and the catch rolls back the invoice.
                        s2_class._Code_HsKt_S2 = dt_Settings.Rows[0]["Cd_Moen_F_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dt_Settings.Rows[0]["Cd_Moen_F_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dt_Settings.Rows[0]["Name_tbl_Hesab_F_D"].ToString();
                        // long.Parse on the account ID from the settings cannot see an empty or
                        // "0" value here, because the settings check above already stopped the
                        // batch for those.
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dt_Settings.Rows[0]["ID_tbl_Hesab_F_D"].ToString());
                        s2_class._Desc_S2 = " بابت فاکتور فروش داخلی به شماره " + last_f.ToString() + " - طرف حساب " + dt11.Rows[0]["Name_TarafHesab"].ToString();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = mbg_bagi;
                        s2_class.Set_Arz_Fields();
                        // When Haz_Shekan is true, the charge total J_Hz_PF is taken off the sales
                        // credit. When it is false, the full mbg_bagi is credited.
                        if (!Convert.ToBoolean(dt11.Rows[0]["Haz_Shekan"].ToString()))
                            s2_class._Bestankar_S2 = mbg_bagi;
                        else if (Convert.ToBoolean(dt11.Rows[0]["Haz_Shekan"].ToString()))
                            s2_class._Bestankar_S2 = mbg_bagi - double.Parse(dt11.Rows[0]["J_Hz_PF"].ToString());
                        // At this point the sales credit is settled. With Haz_Shekan true,
                        // mbg_bagi 10000 and J_Hz_PF 400 give a credit of 9600. With Haz_Shekan
                        // false, the credit is the full 10000.
                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FF;
                        if (!s2_class.Insert_Taransaction())
                            throw new Exception();

                        // The tax credit is goods tax JM_PF minus the tax on extra charges from
                        // dt1. That part is posted on its own further down. If the difference is 0
                        // or less, no line is posted.
                        sum_vam_manade = double.Parse(dt11.Rows[0]["JM_PF"].ToString());
                        // With JM_PF 900 and a charge tax total of 150, the goods tax credit here
                        // is 750. The 150 is credited separately to the same tax account in the
                        // charge-tax block further down.
                        if (dt1.Rows.Count > 0)
                            sum_vam_manade -= double.Parse(dt1.Rows[0]["Jam_Mbg_Maliyat_DarAmad"].ToString());
                        if (sum_vam_manade > 0)
                        {
                            s2_class._Name_Hst_S2 = dt_Settings.Rows[0]["Nam_Tafsl_Mal_F_D"].ToString();
                            s2_class._Code_Hst_S2 = dt_Settings.Rows[0]["Cd_Tafsl_Mal_F_D"].ToString();
                            s2_class._Name_HsMt_S2 = dt_Settings.Rows[0]["Nam_Moen_Mal_F_D"].ToString();
                            s2_class._Code_HsMt_S2 = dt_Settings.Rows[0]["Cd_Moen_Mal_F_D"].ToString();
                            s2_class._Code_HsKt_S2 = dt_Settings.Rows[0]["Cd_Moen_Mal_F_D"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dt_Settings.Rows[0]["Cd_Moen_Mal_F_D"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dt_Settings.Rows[0]["Name_tbl_Hesab_Mal_F_D"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dt_Settings.Rows[0]["ID_tbl_Hesab_Mal_F_D"].ToString());
                            s2_class._Desc_S2 = " مالیات بابت فاکتور فروش داخلی به شماره " + last_f.ToString() + " - طرف حساب " + dt11.Rows[0]["Name_TarafHesab"].ToString();
                            // The amounts are assigned after Set_Arz_Fields, so the credit posted
                            // is the one computed just above.
                            s2_class.Set_Arz_Fields();
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = sum_vam_manade;
                            s2_class._ID_tbl_S1 = ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_FF;
                            if (!s2_class.Insert_Taransaction())
                                throw new Exception();
                        }

                        // The duty line is posted only for a positive JAv_PF.
                        if (double.Parse(dt11.Rows[0]["JAv_PF"].ToString()) > 0)
                        {
                            s2_class._Name_Hst_S2 = dt_Settings.Rows[0]["Nam_Tafsl_AV_F_D"].ToString();
                            s2_class._Code_Hst_S2 = dt_Settings.Rows[0]["Cd_Tafsl_AV_F_D"].ToString();
                            s2_class._Name_HsMt_S2 = dt_Settings.Rows[0]["Nam_Moen_AV_F_D"].ToString();
                            s2_class._Code_HsMt_S2 = dt_Settings.Rows[0]["Cd_Moen_AV_F_D"].ToString();
                            s2_class._Code_HsKt_S2 = dt_Settings.Rows[0]["Cd_Moen_AV_F_D"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dt_Settings.Rows[0]["Cd_Moen_AV_F_D"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dt_Settings.Rows[0]["Name_tbl_Hesab_AV_F_D"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dt_Settings.Rows[0]["ID_tbl_Hesab_AV_F_D"].ToString());
                            s2_class._Desc_S2 = " عوارض بابت فاکتور فروش داخلی به شماره " + last_f.ToString() + " - طرف حساب " + dt11.Rows[0]["Name_TarafHesab"].ToString();
                            s2_class.Set_Arz_Fields();
                            s2_class._Bedehkar_S2 = 0;
                            // The duty credit is the full JAv_PF, unrounded.
                            s2_class._Bestankar_S2 = double.Parse(dt11.Rows[0]["JAv_PF"].ToString());
                            s2_class._ID_tbl_S1 = ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_FF;
                            if (!s2_class.Insert_Taransaction())
                                throw new Exception();
                        }

                        //ثبت سطر سند مربوط به تخفیف نقدی پیش فاکتور
                        if (double.Parse(dt11.Rows[0]["Tkh_N_PF"].ToString()) > 0)
                        {
                            s2_class._Name_Hst_S2 = dt_Settings.Rows[0]["Nam_Tafsl_Tkh_F_D"].ToString();
                            s2_class._Code_Hst_S2 = dt_Settings.Rows[0]["Cd_Tafsl_Tkh_F_D"].ToString();
                            s2_class._Name_HsMt_S2 = dt_Settings.Rows[0]["Nam_Moen_Tkh_F_D"].ToString();
                            s2_class._Code_HsMt_S2 = dt_Settings.Rows[0]["Cd_Moen_Tkh_F_D"].ToString();
                            s2_class._Code_HsKt_S2 = dt_Settings.Rows[0]["Cd_Moen_Tkh_F_D"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dt_Settings.Rows[0]["Cd_Moen_Tkh_F_D"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dt_Settings.Rows[0]["Name_tbl_Hesab_Tkh_F_D"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dt_Settings.Rows[0]["ID_tbl_Hesab_Tkh_F_D"].ToString());
                            s2_class._Desc_S2 = " تخفيف نقدی بابت فاکتور فروش داخلی به شماره " + last_f.ToString() + " - طرف حساب " + dt11.Rows[0]["Name_TarafHesab"].ToString();
                            s2_class.Set_Arz_Fields();
                            // The cash discount is posted as a debit. It balances the Tkh_N_PF
                            // that was taken off the customer debit above.
                            s2_class._Bedehkar_S2 = double.Parse(dt11.Rows[0]["Tkh_N_PF"].ToString());
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_FF;
                            if (!s2_class.Insert_Taransaction())
                                throw new Exception();
                        }
                        // The cost-of-goods debit is rounded mbg_sadr. Its matching credits are
                        // the per-warehouse lines further down.
                        if (Convert.ToBoolean(dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                        {
                            // The cost-of-goods line uses the Bah_F_D accounts from the settings,
                            // which the settings check above required for both sale types.
                            s2_class._Name_Hst_S2 = dt_Settings.Rows[0]["Nam_Tafsl_Bah_F_D"].ToString();
                            s2_class._Code_Hst_S2 = dt_Settings.Rows[0]["Cd_Tafsl_Bah_F_D"].ToString();
                            s2_class._Name_HsMt_S2 = dt_Settings.Rows[0]["Nam_Moen_Bah_F_D"].ToString();
                            s2_class._Code_HsMt_S2 = dt_Settings.Rows[0]["Cd_Moen_Bah_F_D"].ToString();
                            s2_class._Code_HsKt_S2 = dt_Settings.Rows[0]["Cd_Moen_Bah_F_D"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dt_Settings.Rows[0]["Cd_Moen_Bah_F_D"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dt_Settings.Rows[0]["Name_tbl_Hesab_Bah_F_D"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dt_Settings.Rows[0]["ID_tbl_Hesab_Bah_F_D"].ToString());
                            s2_class._Desc_S2 = " بهای تمام شده کالای فروش رفته داخلی به شماره فاکتور " + last_f.ToString() + " - طرف حساب " + dt11.Rows[0]["Name_TarafHesab"].ToString();
                            s2_class._Bedehkar_S2 = Math.Round(mbg_sadr);
                            s2_class._Bestankar_S2 = 0;
                            s2_class.Set_Arz_Fields();
                            s2_class._ID_tbl_S1 = ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_FF;
                            if (!s2_class.Insert_Taransaction())
                                throw new Exception();

                        }
                    }
                    // This block mirrors the domestic block using the _F_V accounts. The sales
                    // line sets only the credit amount here, so any debit value set before
                    // Set_Arz_Fields is whatever that call leaves.
                    if (dt11.Rows[0]["Type_Forosh"].ToString() == "Forosh_Khareji")
                    {
                        // Foreign lines use the _F_V accounts and follow the same order as the
                        // domestic block: sales, tax, duty, cash discount, cost of goods.
                        s2_class._Name_Hst_S2 = dt_Settings.Rows[0]["Nam_Tafsl_F_V"].ToString();
                        s2_class._Code_Hst_S2 = dt_Settings.Rows[0]["Cd_Tafsl_F_V"].ToString();
                        s2_class._Name_HsMt_S2 = dt_Settings.Rows[0]["Nam_Moen_F_V"].ToString();
                        s2_class._Code_HsMt_S2 = dt_Settings.Rows[0]["Cd_Moen_F_V"].ToString();
                        s2_class._Code_HsKt_S2 = dt_Settings.Rows[0]["Cd_Moen_F_V"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dt_Settings.Rows[0]["Cd_Moen_F_V"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dt_Settings.Rows[0]["Name_tbl_Hesab_F_V"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dt_Settings.Rows[0]["ID_tbl_Hesab_F_V"].ToString());
                        s2_class._Desc_S2 = " بابت فاکتور فروش خارجی به شماره " + last_f.ToString() + " - طرف حساب " + dt11.Rows[0]["Name_TarafHesab"].ToString();
                        s2_class.Set_Arz_Fields();

                        // The foreign sales credit follows the same Haz_Shekan rule as the
                        // domestic one: the full mbg_bagi, or mbg_bagi minus J_Hz_PF.
                        if (!Convert.ToBoolean(dt11.Rows[0]["Haz_Shekan"].ToString()))
                            s2_class._Bestankar_S2 = mbg_bagi;
                        else if (Convert.ToBoolean(dt11.Rows[0]["Haz_Shekan"].ToString()))
                            s2_class._Bestankar_S2 = mbg_bagi - double.Parse(dt11.Rows[0]["J_Hz_PF"].ToString());

                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FF;
                        if (!s2_class.Insert_Taransaction())
                            throw new Exception();

                        // The foreign tax credit is computed the same way as the domestic one and
                        // is skipped when the result is 0 or less.
                        sum_vam_manade = double.Parse(dt11.Rows[0]["JM_PF"].ToString());
                        if (dt1.Rows.Count > 0)
                            sum_vam_manade -= double.Parse(dt1.Rows[0]["Jam_Mbg_Maliyat_DarAmad"].ToString());
                        if (sum_vam_manade > 0)
                        {
                            s2_class._Name_Hst_S2 = dt_Settings.Rows[0]["Nam_Tafsl_Mal_F_V"].ToString();
                            s2_class._Code_Hst_S2 = dt_Settings.Rows[0]["Cd_Tafsl_Mal_F_V"].ToString();
                            s2_class._Name_HsMt_S2 = dt_Settings.Rows[0]["Nam_Moen_Mal_F_V"].ToString();
                            s2_class._Code_HsMt_S2 = dt_Settings.Rows[0]["Cd_Moen_Mal_F_V"].ToString();
                            s2_class._Code_HsKt_S2 = dt_Settings.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dt_Settings.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dt_Settings.Rows[0]["Name_tbl_Hesab_Mal_F_V"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dt_Settings.Rows[0]["ID_tbl_Hesab_Mal_F_V"].ToString());
                            s2_class._Desc_S2 = " مالیات بابت فاکتور فروش خارجی به شماره " + last_f.ToString() + " - طرف حساب " + dt11.Rows[0]["Name_TarafHesab"].ToString();
                            s2_class.Set_Arz_Fields();
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = sum_vam_manade;
                            s2_class._ID_tbl_S1 = ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_FF;
                            if (!s2_class.Insert_Taransaction())
                                throw new Exception();
                        }

                        // The foreign duty line is posted only for a positive JAv_PF, the same as
                        // in the domestic block.
                        if (double.Parse(dt11.Rows[0]["JAv_PF"].ToString()) > 0)
                        {
                            s2_class._Name_Hst_S2 = dt_Settings.Rows[0]["Nam_Tafsl_AV_F_V"].ToString();
                            s2_class._Code_Hst_S2 = dt_Settings.Rows[0]["Cd_Tafsl_AV_F_V"].ToString();
                            s2_class._Name_HsMt_S2 = dt_Settings.Rows[0]["Nam_Moen_AV_F_V"].ToString();
                            s2_class._Code_HsMt_S2 = dt_Settings.Rows[0]["Cd_Moen_AV_F_V"].ToString();
                            s2_class._Code_HsKt_S2 = dt_Settings.Rows[0]["Cd_Moen_AV_F_V"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dt_Settings.Rows[0]["Cd_Moen_AV_F_V"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dt_Settings.Rows[0]["Name_tbl_Hesab_AV_F_V"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dt_Settings.Rows[0]["ID_tbl_Hesab_AV_F_V"].ToString());
                            s2_class._Desc_S2 = " عوارض بابت فاکتور فروش خارجی به شماره " + last_f.ToString() + " - طرف حساب " + dt11.Rows[0]["Name_TarafHesab"].ToString();
                            s2_class.Set_Arz_Fields();
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = double.Parse(dt11.Rows[0]["JAv_PF"].ToString());
                            s2_class._ID_tbl_S1 = ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_FF;
                            if (!s2_class.Insert_Taransaction())
                                throw new Exception();
                        }

                        //ثبت سطر سند مربوط به تخفیف نقدی پیش فاکتور
                        if (double.Parse(dt11.Rows[0]["Tkh_N_PF"].ToString()) > 0)
                        {
                            s2_class._Name_Hst_S2 = dt_Settings.Rows[0]["Nam_Tafsl_Tkh_F_V"].ToString();
                            s2_class._Code_Hst_S2 = dt_Settings.Rows[0]["Cd_Tafsl_Tkh_F_V"].ToString();
                            s2_class._Name_HsMt_S2 = dt_Settings.Rows[0]["Nam_Moen_Tkh_F_V"].ToString();
                            s2_class._Code_HsMt_S2 = dt_Settings.Rows[0]["Cd_Moen_Tkh_F_V"].ToString();
                            s2_class._Code_HsKt_S2 = dt_Settings.Rows[0]["Cd_Moen_Tkh_F_V"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dt_Settings.Rows[0]["Cd_Moen_Tkh_F_V"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dt_Settings.Rows[0]["Name_tbl_Hesab_Tkh_F_V"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dt_Settings.Rows[0]["ID_tbl_Hesab_Tkh_F_V"].ToString());
                            s2_class._Desc_S2 = " تخفيف نقدی بابت فاکتور فروش خارجی به شماره " + last_f.ToString() + " - طرف حساب " + dt11.Rows[0]["Name_TarafHesab"].ToString();
                            s2_class.Set_Arz_Fields();
                            // As in the domestic block, the cash discount is a debit equal to
                            // Tkh_N_PF.
                            s2_class._Bedehkar_S2 = double.Parse(dt11.Rows[0]["Tkh_N_PF"].ToString());
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_FF;
                            if (!s2_class.Insert_Taransaction())
                                throw new Exception();
                        }
                        if (Convert.ToBoolean(dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                        {
                            s2_class._Name_Hst_S2 = dt_Settings.Rows[0]["Nam_Tafsl_Bah_F_V"].ToString();
                            s2_class._Code_Hst_S2 = dt_Settings.Rows[0]["Cd_Tafsl_Bah_F_V"].ToString();
                            s2_class._Name_HsMt_S2 = dt_Settings.Rows[0]["Nam_Moen_Bah_F_V"].ToString();
                            s2_class._Code_HsMt_S2 = dt_Settings.Rows[0]["Cd_Moen_Bah_F_V"].ToString();
                            s2_class._Code_HsKt_S2 = dt_Settings.Rows[0]["Cd_Moen_Bah_F_V"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dt_Settings.Rows[0]["Cd_Moen_Bah_F_V"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dt_Settings.Rows[0]["Name_tbl_Hesab_Bah_F_V"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dt_Settings.Rows[0]["ID_tbl_Hesab_Bah_F_V"].ToString());
                            s2_class._Desc_S2 = " بهای تمام شده کالای فروش رفته خارجی به شماره فاکتور " + last_f.ToString() + " - طرف حساب " + dt11.Rows[0]["Name_TarafHesab"].ToString();
                            // The foreign cost-of-goods debit is also the rounded mbg_sadr. It is
                            // matched by the same per-warehouse credit lines below.
                            s2_class._Bedehkar_S2 = Math.Round(mbg_sadr);
                            s2_class._Bestankar_S2 = 0;
                            s2_class.Set_Arz_Fields();
                            s2_class._ID_tbl_S1 = ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_FF;
                            if (!s2_class.Insert_Taransaction())
                                throw new Exception();
                        }
                    }

                    // Cost of goods is credited per warehouse, one voucher line for each distinct
                    // ID_tbl_Anbar. Or_redh marks rows already counted. Example: rows in
                    // warehouses A, B, A with costs 100, 200, 50 give two lines, A = 150 and B =
                    // 200.
                    if (Convert.ToBoolean(dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                    {
                        // Or_redh holds one text flag per line. "False" means the line has not yet
                        // been added to a warehouse total.
                        string[] Or_redh = new string[dt11.Rows.Count];
                        bool jgf = false;
                        for (int i = 0; i < dt11.Rows.Count; i++)
                            Or_redh[i] = "False";

                        jgf = false;
                        for (int i = 0; i < dt11.Rows.Count; i++)
                        {
                            sum_vam_manade = 0;
                            jgf = false;
                            // The inner scan starts at i. Any matching row before i has already
                            // been marked, so it is never counted twice.
                            for (int k = i; k < dt11.Rows.Count; k++)
                            {
                                // A row k joins the current group only if it is in the same
                                // warehouse as row i and has not been counted yet. This keeps each
                                // line in exactly one warehouse total.
                                if (int.Parse(dt11.Rows[i]["ID_tbl_Anbar"].ToString()) == int.Parse(dt11.Rows[k]["ID_tbl_Anbar"].ToString()) && Or_redh[k] == "False")
                                {
                                    jgf = true;
                                    Or_redh[k] = "True";
                                    sum_vam_manade += Calculation_Factor_Sadereh_Buy[k];
                                }
                            }
                            // When row i was already counted by an earlier group, jgf stays false
                            // and the sum stays 0, so no line is posted. A group whose cost rounds
                            // to 0 is still posted, because jgf is true.
                            if (Math.Round(sum_vam_manade) != 0 || jgf)
                            {
                                // The warehouse must have a ledger code present in tbl_Sarfasl. If
                                // the inner join returns no row, reading Rows[0] throws, and the
                                // catch rolls back this invoice.
                                dtSearch = s1_class.select_Taransaction(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                              where ID_tbl_Anbar=" + int.Parse(dt11.Rows[i]["ID_tbl_Anbar"].ToString()).ToString());
                                // At the detail level, the warehouse line names the warehouse by
                                // name and code. Its ledger level comes from the warehouse's own
                                // ledger code, which is cut to 4 and 2 characters for the higher
                                // levels.
                                s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                                s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                                s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                                // The description follows the sale type of the whole pre-invoice,
                                // not of the individual line.
                                if (dt11.Rows[0]["Type_Forosh"].ToString() == "Forosh_Dakheli")
                                    s2_class._Desc_S2 = " بابت فاکتور فروش داخلی به شماره " + last_f.ToString() + "- طرف حساب " + dt11.Rows[0]["Name_TarafHesab"].ToString();
                                else if (dt11.Rows[0]["Type_Forosh"].ToString() == "Forosh_Khareji")
                                    s2_class._Desc_S2 = " بابت فاکتور فروش خارجی به شماره " + last_f.ToString() + "- طرف حساب " + dt11.Rows[0]["Name_TarafHesab"].ToString();

                                s2_class._Bedehkar_S2 = 0;
                                // Each warehouse credit is rounded on its own. The sum of the
                                // rounded warehouse credits can therefore differ slightly from the
                                // rounded cost-of-goods debit: 100.4 and 200.4 give credits of 100
                                // and 200, while the total of 300.8 rounds to 301.
                                s2_class._Bestankar_S2 = Math.Round(sum_vam_manade);
                                s2_class.Set_Arz_Fields();
                                s2_class._ID_tbl_S1 = ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                                s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                                s2_class._Created_By_Tb_I_S2 = ID_tbl_FF;
                                if (!s2_class.Insert_Taransaction())
                                    throw new Exception();
                            }
                        }

                    }

                    // The charges are loaded again with the same filter as dt1 above. Only charges
                    // marked P_Sh for this pre-invoice are posted as voucher lines.
                    dt1 = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Haz_F", long.Parse(dt11.Rows[0]["ID_tbl_PF"].ToString()), Global_ID_tbl_SalMaly, "and P_Sh=N'True' and Type_tbl_F=N'tbl_PF' and ID_tbl_F=" + long.Parse(dt11.Rows[0]["ID_tbl_PF"].ToString()).ToString(), "frmFactor_Forosh");
                    // When Haz_Shekan is false, each positive charge is debited to the customer
                    // and credited to its income account. Its cost, if positive, is debited to the
                    // charge's cost account and credited to the supplier party under 210101
                    // together with its tax.
                    if (!Convert.ToBoolean(dt11.Rows[0]["Haz_Shekan"].ToString()))
                    {
                        // Income and cost lines for each charge are posted here only when
                        // Haz_Shekan is false.
                        for (int i = 0; i < dt1.Rows.Count; i++)
                        {
                            // The cost lines are nested inside this check. A charge with no
                            // positive income posts nothing in this branch, even if its cost is
                            // positive.
                            if (double.Parse(dt1.Rows[i]["Mbg_DarAmad"].ToString()) > 0)
                            {
                                // Fixed customer ledger code 110301, the same as the main customer
                                // line.
                                dtSearch = s1_class.select_Taransaction(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'");
                                s2_class._Name_Hst_S2 = dt11.Rows[0]["Name_TarafHesab"].ToString();
                                s2_class._Code_Hst_S2 = dt11.Rows[0]["Code_TarafHesab"].ToString();
                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                s2_class._Code_HsMt_S2 = "110301";
                                s2_class._Code_HsKt_S2 = "1103";
                                s2_class._Code_HsGt_S2 = "11";
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dt11.Rows[0]["ID_tbl_TarafHesab"].ToString());


                                if (dt11.Rows[0]["Type_Forosh"].ToString() == "Forosh_Dakheli")
                                    s2_class._Desc_S2 = " اضافات و درآمد بابت فاکتور فروش داخلی به شماره " + last_f.ToString() + " - طرف حساب " + dt11.Rows[0]["Name_TarafHesab"].ToString();
                                else if (dt11.Rows[0]["Type_Forosh"].ToString() == "Forosh_Khareji")
                                    s2_class._Desc_S2 = " اضافات و درآمد بابت فاکتور فروش خارجی به شماره " + last_f.ToString() + " - طرف حساب " + dt11.Rows[0]["Name_TarafHesab"].ToString();

                                // The debit is assigned both before and after Set_Arz_Fields, so
                                // the value posted is the charge's income amount.
                                s2_class._Bedehkar_S2 = double.Parse(dt1.Rows[i]["Mbg_DarAmad"].ToString());
                                s2_class._Bestankar_S2 = 0;
                                s2_class.Set_Arz_Fields();
                                s2_class._Bedehkar_S2 = double.Parse(dt1.Rows[i]["Mbg_DarAmad"].ToString());
                                s2_class._Bestankar_S2 = 0;
                                s2_class._ID_tbl_S1 = ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                                s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                                s2_class._Created_By_Tb_I_S2 = ID_tbl_FF;
                                if (!s2_class.Insert_Taransaction())
                                    throw new Exception();

                                // The income credit goes to the account stored on the charge row
                                // itself, not to an account from the settings.
                                s2_class._Name_Hst_S2 = dt1.Rows[i]["Nam_Tafsl_DarAmad"].ToString();
                                s2_class._Code_Hst_S2 = dt1.Rows[i]["Cd_Tafsl_DarAmad"].ToString();
                                s2_class._Name_HsMt_S2 = dt1.Rows[i]["Nam_Moen_DarAmad"].ToString();
                                s2_class._Code_HsMt_S2 = dt1.Rows[i]["Cd_Moen_DarAmad"].ToString();
                                // The charge's income ledger code is cut to 4 and 2 characters, so
                                // a code shorter than 4 characters throws and rolls back the row.
                                s2_class._Code_HsKt_S2 = dt1.Rows[i]["Cd_Moen_DarAmad"].ToString().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = dt1.Rows[i]["Cd_Moen_DarAmad"].ToString().Substring(0, 2);
                                s2_class._Name_tbl_Self_Hesab_S2 = dt1.Rows[i]["Name_tbl_Hesab_DarAmad"].ToString();
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dt1.Rows[i]["ID_tbl_Hesab_DarAmad"].ToString());

                                if (dt11.Rows[0]["Type_Forosh"].ToString() == "Forosh_Dakheli")
                                    s2_class._Desc_S2 = " اضافات و درآمد بابت فاکتور فروش داخلی به شماره " + last_f.ToString() + " - طرف حساب " + dt11.Rows[0]["Name_TarafHesab"].ToString();
                                else if (dt11.Rows[0]["Type_Forosh"].ToString() == "Forosh_Khareji")
                                    s2_class._Desc_S2 = " اضافات و درآمد بابت فاکتور فروش خارجی به شماره " + last_f.ToString() + " - طرف حساب " + dt11.Rows[0]["Name_TarafHesab"].ToString();

                                s2_class.Set_Arz_Fields();
                                s2_class._Bedehkar_S2 = 0;
                                // The customer debit and the income credit for a charge are equal,
                                // so each charge adds a balanced pair of lines.
                                s2_class._Bestankar_S2 = double.Parse(dt1.Rows[i]["Mbg_DarAmad"].ToString());
                                s2_class._ID_tbl_S1 = ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                                s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                                s2_class._Created_By_Tb_I_S2 = ID_tbl_FF;
                                if (!s2_class.Insert_Taransaction())
                                    throw new Exception();

                                if (double.Parse(dt1.Rows[i]["Mbg_Bahaye_DarAmad"].ToString()) > 0)
                                {
                                    // The cost debit goes to the cost account stored on the charge
                                    // row.
                                    s2_class._Name_Hst_S2 = dt1.Rows[i]["Nam_Tafsl_Bahaye_DarAmad"].ToString();
                                    s2_class._Code_Hst_S2 = dt1.Rows[i]["Cd_Tafsl_Bahaye_DarAmad"].ToString();
                                    s2_class._Name_HsMt_S2 = dt1.Rows[i]["Nam_Moen_Bahaye_DarAmad"].ToString();
                                    s2_class._Code_HsMt_S2 = dt1.Rows[i]["Cd_Moen_Bahaye_DarAmad"].ToString();
                                    s2_class._Code_HsKt_S2 = dt1.Rows[i]["Cd_Moen_Bahaye_DarAmad"].ToString().Substring(0, 4);
                                    s2_class._Code_HsGt_S2 = dt1.Rows[i]["Cd_Moen_Bahaye_DarAmad"].ToString().Substring(0, 2);
                                    s2_class._Name_tbl_Self_Hesab_S2 = dt1.Rows[i]["Name_tbl_Hesab_Bahaye_DarAmad"].ToString();
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dt1.Rows[i]["ID_tbl_Hesab_Bahaye_DarAmad"].ToString());

                                    // Unlike the income lines, the cost descriptions leave out the
                                    // customer name.
                                    if (dt11.Rows[0]["Type_Forosh"].ToString() == "Forosh_Dakheli")
                                        s2_class._Desc_S2 = " هزینه(مبلغ بهای تمام شده اضافات و درآمد) بابت فاکتور فروش داخلی به شماره " + last_f.ToString();
                                    else if (dt11.Rows[0]["Type_Forosh"].ToString() == "Forosh_Khareji")
                                        s2_class._Desc_S2 = " هزینه(مبلغ بهای تمام شده اضافات و درآمد) بابت فاکتور فروش خارجی به شماره " + last_f.ToString();

                                    s2_class.Set_Arz_Fields();
                                    s2_class._Bedehkar_S2 = double.Parse(dt1.Rows[i]["Mbg_Bahaye_DarAmad"].ToString());
                                    s2_class._Bestankar_S2 = 0;
                                    s2_class._ID_tbl_S1 = ID_tbl_S1;
                                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FF;
                                    if (!s2_class.Insert_Taransaction())
                                        throw new Exception();


                                    // The supplier line names the charge's own party, which is not
                                    // the invoice customer.
                                    s2_class._Name_Hst_S2 = dt1.Rows[i]["Name_TarafHesab"].ToString();
                                    s2_class._Code_Hst_S2 = dt1.Rows[i]["Code_TarafHesab"].ToString();

                                    // The supplier line uses the fixed ledger code 210101 with
                                    // fixed higher levels 2101 and 21. Its name is read from
                                    // tbl_Sarfasl, and Rows[0] is read directly.
                                    s2_class._Code_HsMt_S2 = "210101";
                                    s2_class._Code_HsKt_S2 = "2101";
                                    s2_class._Code_HsGt_S2 = "21";
                                    dtSearch = s1_class.select_Taransaction(@"select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                    // long.Parse throws on an empty party ID here. This rolls back
                                    // the row, even though the charge copy further down would
                                    // store such a party as 0.
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dt1.Rows[i]["ID_tbl_TarafHesab"].ToString());

                                    if (dt11.Rows[0]["Type_Forosh"].ToString() == "Forosh_Dakheli")
                                        s2_class._Desc_S2 = " طرف حساب بستانکار هزینه(مبلغ بهای تمام شده اضافات و درآمد) بابت فاکتور فروش داخلی به شماره " + last_f.ToString();
                                    else if (dt11.Rows[0]["Type_Forosh"].ToString() == "Forosh_Khareji")
                                        s2_class._Desc_S2 = " طرف حساب بستانکار هزینه(مبلغ بهای تمام شده اضافات و درآمد) بابت فاکتور فروش خارجی به شماره " + last_f.ToString();

                                    s2_class.Set_Arz_Fields();
                                    s2_class._Bedehkar_S2 = 0;
                                    // The supplier credit includes the tax on the cost. For a cost
                                    // of 500 with tax 45, the credit is 545, while the cost debit
                                    // above is 500. The tax is debited separately below.
                                    s2_class._Bestankar_S2 = double.Parse(dt1.Rows[i]["Mbg_Bahaye_DarAmad"].ToString()) + double.Parse(dt1.Rows[i]["Mbg_Maliyat_Bahaye_DarAmad"].ToString());
                                    s2_class._ID_tbl_S1 = ID_tbl_S1;
                                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FF;
                                    if (!s2_class.Insert_Taransaction())
                                        throw new Exception();

                                }
                            }

                        }
                    }
                    else if (Convert.ToBoolean(dt11.Rows[0]["Haz_Shekan"].ToString()))
                    {
                        // When Haz_Shekan is true, no income lines and no cost debit are posted
                        // for charges. Only the supplier credit is posted, for each charge with a
                        // positive cost.
                        for (int i = 0; i < dt1.Rows.Count; i++)
                        {
                            if (double.Parse(dt1.Rows[i]["Mbg_Bahaye_DarAmad"].ToString()) > 0)
                            {
                                s2_class._Name_Hst_S2 = dt1.Rows[i]["Name_TarafHesab"].ToString();
                                s2_class._Code_Hst_S2 = dt1.Rows[i]["Code_TarafHesab"].ToString();

                                s2_class._Code_HsMt_S2 = "210101";
                                s2_class._Code_HsKt_S2 = "2101";
                                s2_class._Code_HsGt_S2 = "21";
                                dtSearch = s1_class.select_Taransaction(@"select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dt1.Rows[i]["ID_tbl_TarafHesab"].ToString());

                                if (dt11.Rows[0]["Type_Forosh"].ToString() == "Forosh_Dakheli")
                                    s2_class._Desc_S2 = " طرف حساب بستانکار هزینه(مبلغ بهای تمام شده اضافات و درآمد) در فاکتور فروش داخلی به شماره " + last_f.ToString();
                                else if (dt11.Rows[0]["Type_Forosh"].ToString() == "Forosh_Khareji")
                                    s2_class._Desc_S2 = " طرف حساب بستانکار هزینه(مبلغ بهای تمام شده اضافات و درآمد) در فاکتور فروش خارجی به شماره " + last_f.ToString();

                                s2_class.Set_Arz_Fields();
                                s2_class._Bedehkar_S2 = 0;
                                // The credit is cost plus tax on the cost. A cost of 500 with tax
                                // 45 gives 545, and the tax part is matched by the charge-cost tax
                                // debit below.
                                s2_class._Bestankar_S2 = double.Parse(dt1.Rows[i]["Mbg_Bahaye_DarAmad"].ToString()) + double.Parse(dt1.Rows[i]["Mbg_Maliyat_Bahaye_DarAmad"].ToString());
                                s2_class._ID_tbl_S1 = ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                                s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                                s2_class._Created_By_Tb_I_S2 = ID_tbl_FF;
                                if (!s2_class.Insert_Taransaction())
                                    throw new Exception();

                            }
                        }
                    }

                    // The totals are read from the first row of dt1 only. These columns are totals
                    // for the whole pre-invoice, not per charge.
                    if (dt1.Rows.Count > 0)
                    {
                        // The charge tax total goes to the same tax account as the goods tax line.
                        // Continuing the earlier figures, 750 plus this 150 puts the full JM_PF of
                        // 900 on the tax account.
                        if (double.Parse(dt1.Rows[0]["Jam_Mbg_Maliyat_DarAmad"].ToString()) > 0)
                        {
                            if (dt11.Rows[0]["Type_Forosh"].ToString() == "Forosh_Dakheli")
                            {
                                s2_class._Name_Hst_S2 = dt_Settings.Rows[0]["Nam_Tafsl_Mal_F_D"].ToString();
                                s2_class._Code_Hst_S2 = dt_Settings.Rows[0]["Cd_Tafsl_Mal_F_D"].ToString();
                                s2_class._Name_HsMt_S2 = dt_Settings.Rows[0]["Nam_Moen_Mal_F_D"].ToString();
                                s2_class._Code_HsMt_S2 = dt_Settings.Rows[0]["Cd_Moen_Mal_F_D"].ToString();
                                s2_class._Code_HsKt_S2 = dt_Settings.Rows[0]["Cd_Moen_Mal_F_D"].ToString().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = dt_Settings.Rows[0]["Cd_Moen_Mal_F_D"].ToString().Substring(0, 2);
                                s2_class._Name_tbl_Self_Hesab_S2 = dt_Settings.Rows[0]["Name_tbl_Hesab_Mal_F_D"].ToString();
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dt_Settings.Rows[0]["ID_tbl_Hesab_Mal_F_D"].ToString());
                                s2_class._Desc_S2 = " مالیات اضافات و درآمد فاکتور فروش داخلی به شماره " + last_f.ToString();
                                s2_class.Set_Arz_Fields();
                                s2_class._Bedehkar_S2 = 0;
                                // The amount is the pre-invoice's charge tax total from the first
                                // row of dt1, posted unrounded.
                                s2_class._Bestankar_S2 = double.Parse(dt1.Rows[0]["Jam_Mbg_Maliyat_DarAmad"].ToString());
                                s2_class._ID_tbl_S1 = ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                                s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                                s2_class._Created_By_Tb_I_S2 = ID_tbl_FF;
                                if (!s2_class.Insert_Taransaction())
                                    throw new Exception();
                            }
                            else if (dt11.Rows[0]["Type_Forosh"].ToString() == "Forosh_Khareji")
                            {
                                s2_class._Name_Hst_S2 = dt_Settings.Rows[0]["Nam_Tafsl_Mal_F_V"].ToString();
                                s2_class._Code_Hst_S2 = dt_Settings.Rows[0]["Cd_Tafsl_Mal_F_V"].ToString();
                                s2_class._Name_HsMt_S2 = dt_Settings.Rows[0]["Nam_Moen_Mal_F_V"].ToString();
                                s2_class._Code_HsMt_S2 = dt_Settings.Rows[0]["Cd_Moen_Mal_F_V"].ToString();
                                s2_class._Code_HsKt_S2 = dt_Settings.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = dt_Settings.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 2);
                                s2_class._Name_tbl_Self_Hesab_S2 = dt_Settings.Rows[0]["Name_tbl_Hesab_Mal_F_V"].ToString();
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dt_Settings.Rows[0]["ID_tbl_Hesab_Mal_F_V"].ToString());
                                s2_class._Desc_S2 = " مالیات اضافات و درآمد فاکتور فروش خارجی به شماره " + last_f.ToString();
                                s2_class.Set_Arz_Fields();
                                s2_class._Bedehkar_S2 = 0;
                                s2_class._Bestankar_S2 = double.Parse(dt1.Rows[0]["Jam_Mbg_Maliyat_DarAmad"].ToString());
                                s2_class._ID_tbl_S1 = ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                                s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                                s2_class._Created_By_Tb_I_S2 = ID_tbl_FF;
                                if (!s2_class.Insert_Taransaction())
                                    throw new Exception();
                            }
                        }
                        // This total is the tax on the charge costs, not on charge income. It is
                        // debited once for the whole pre-invoice.
                        if (double.Parse(dt1.Rows[0]["Jam_Mbg_Maliyat_Bahaye_DarAmad"].ToString()) > 0)
                        {
                            if (dt11.Rows[0]["Type_Forosh"].ToString() == "Forosh_Dakheli")
                            {
                                // The debit for tax on charge costs goes to the fixed ledger code
                                // 110403001, looked up through the stored procedure.
                                dtSearch = Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, Global_ID_tbl_SalMaly, "110403001", "frmFactor_Kharid");
                                // The detail and ledger levels both come from the row the lookup
                                // returns for the fixed code. Here Koll and Group are read from
                                // that row rather than cut from the code.
                                s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                                s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                                s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                s2_class._Desc_S2 = " مالیات هزینه(مبلغ بهای تمام شده اضافات و درآمد) فاکتور فروش داخلی به شماره " + last_f.ToString();
                                // The debit equals the summed cost tax, so it matches the tax
                                // parts included in the supplier credits above.
                                s2_class._Bedehkar_S2 = double.Parse(dt1.Rows[0]["Jam_Mbg_Maliyat_Bahaye_DarAmad"].ToString());
                                s2_class._Bestankar_S2 = 0;
                                s2_class._ID_tbl_S1 = ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                                s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                                s2_class._Created_By_Tb_I_S2 = ID_tbl_FF;
                                if (!s2_class.Insert_Taransaction())
                                    throw new Exception();
                            }
                            else if (dt11.Rows[0]["Type_Forosh"].ToString() == "Forosh_Khareji")
                            {
                                // The foreign case uses the same fixed-code lookup, and Rows[0] is
                                // read directly.
                                dtSearch = Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, Global_ID_tbl_SalMaly, "110403001", "frmFactor_Kharid");
                                s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                                s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                                s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                                s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                // Only the foreign description adds the customer name to this
                                // line.
                                s2_class._Desc_S2 = " مالیات هزینه(مبلغ بهای تمام شده اضافات و درآمد) فاکتور فروش خارجی به شماره " + last_f.ToString() + " - طرف حساب " + dt11.Rows[0]["Name_TarafHesab"].ToString();
                                s2_class._Bedehkar_S2 = double.Parse(dt1.Rows[0]["Jam_Mbg_Maliyat_Bahaye_DarAmad"].ToString());
                                s2_class._Bestankar_S2 = 0;
                                s2_class._ID_tbl_S1 = ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                                s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                                s2_class._Created_By_Tb_I_S2 = ID_tbl_FF;
                                if (!s2_class.Insert_Taransaction())
                                    throw new Exception();
                            }
                        }

                    }

                    // Every charge of the pre-invoice is copied to the new invoice, including ones
                    // not marked P_Sh. Only the posted subset used the P_Sh filter.
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Haz_F", long.Parse(dt11.Rows[0]["ID_tbl_PF"].ToString()), Global_ID_tbl_SalMaly, "and Type_tbl_F=N'tbl_PF' and ID_tbl_F=" + long.Parse(dt11.Rows[0]["ID_tbl_PF"].ToString()).ToString(), "frmPish_Factor_Forosh");
                    // Each charge keeps its amounts, accounts, flags and tax percentages. Only its
                    // owner is changed to the new invoice, and it is inserted as a new charge row.
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        tblHzF._Cd_Moen_DarAmad = dtSearch.Rows[i]["Cd_Moen_DarAmad"].ToString();
                        tblHzF._Cd_Tafsl_DarAmad = dtSearch.Rows[i]["Cd_Tafsl_DarAmad"].ToString();
                        tblHzF._Name_tbl_Hesab_DarAmad = dtSearch.Rows[i]["Name_tbl_Hesab_DarAmad"].ToString();
                        // The income and cost account IDs are parsed with long.Parse, so an empty
                        // value throws and rolls back the row, unlike the party ID below.
                        tblHzF._ID_tbl_Hesab_DarAmad = long.Parse(dtSearch.Rows[i]["ID_tbl_Hesab_DarAmad"].ToString());
                        tblHzF._Mbg_DarAmad = double.Parse(dtSearch.Rows[i]["Mbg_DarAmad"].ToString());
                        tblHzF._Mbg_DarAmad_Az = double.Parse(dtSearch.Rows[i]["Mbg_DarAmad_Az"].ToString());
                        tblHzF._Mbg_Maliyat_DarAmad = double.Parse(dtSearch.Rows[i]["Mbg_Maliyat_DarAmad"].ToString());
                        tblHzF._Mbg_Maliyat_DarAmad_Az = double.Parse(dtSearch.Rows[i]["Mbg_Maliyat_DarAmad_Az"].ToString());
                        tblHzF._Darsad_Maliyat_DarAmad = double.Parse(dtSearch.Rows[i]["Darsad_Maliyat_DarAmad"].ToString());
                        // The P_User and P_Sh flags are copied unchanged, so a charge keeps its
                        // posted or unposted marking on the invoice.
                        tblHzF._P_User = Convert.ToBoolean(dtSearch.Rows[i]["P_User"].ToString());
                        tblHzF._P_Sh = Convert.ToBoolean(dtSearch.Rows[i]["P_Sh"].ToString());

                        tblHzF._Cd_Moen_Bahaye_DarAmad = dtSearch.Rows[i]["Cd_Moen_Bahaye_DarAmad"].ToString();
                        tblHzF._Cd_Tafsl_Bahaye_DarAmad = dtSearch.Rows[i]["Cd_Tafsl_Bahaye_DarAmad"].ToString();
                        tblHzF._Name_tbl_Hesab_Bahaye_DarAmad = dtSearch.Rows[i]["Name_tbl_Hesab_Bahaye_DarAmad"].ToString();
                        tblHzF._ID_tbl_Hesab_Bahaye_DarAmad = long.Parse(dtSearch.Rows[i]["ID_tbl_Hesab_Bahaye_DarAmad"].ToString());
                        tblHzF._Mbg_Bahaye_DarAmad = double.Parse(dtSearch.Rows[i]["Mbg_Bahaye_DarAmad"].ToString());
                        tblHzF._Mbg_Bahaye_DarAmad_Az = double.Parse(dtSearch.Rows[i]["Mbg_Bahaye_DarAmad_Az"].ToString());
                        tblHzF._Mbg_Maliyat_Bahaye_DarAmad = double.Parse(dtSearch.Rows[i]["Mbg_Maliyat_Bahaye_DarAmad"].ToString());
                        tblHzF._Mbg_Maliyat_Bahaye_DarAmad_Az = double.Parse(dtSearch.Rows[i]["Mbg_Maliyat_Bahaye_DarAmad_Az"].ToString());
                        tblHzF._Darsad_Maliyat_Bahaye_DarAmad = double.Parse(dtSearch.Rows[i]["Darsad_Maliyat_Bahaye_DarAmad"].ToString());
                        // An empty party ID on a charge is stored as 0.
                        tblHzF._ID_tbl_TarafHesab = 0;
                        if (dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString() != "")
                            tblHzF._ID_tbl_TarafHesab = long.Parse(dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString());
                        tblHzF._ID_tbl_F = ID_tbl_FF;
                        tblHzF._Type_tbl_F = "tbl_FF";
                        if (!tblHzF.Insert_Taransaction())
                            throw new Exception();
                    }


                    // The pre-invoice is identified by the ID from dt11, not by the grid cell,
                    // although both come from the same row.
                    Pish_Factor_Forosh._ID_tbl_PF = long.Parse(dt11.Rows[0]["ID_tbl_PF"].ToString());
                    Pish_Factor_Forosh._ID_tbl_FF = ID_tbl_FF;
                    Pish_Factor_Forosh._N_F = last_f;
                    Pish_Factor_Forosh._C_To_F_P = "تبديل شده";
                    // The pre-invoice is marked converted and linked to the new invoice ID and
                    // number. Because of this, the check near the top skips it next time.
                    if (!Pish_Factor_Forosh.Convert_PishFactor_To_Factor_Forosh_Taransaction())
                        throw new Exception();

                    // The log description is rebuilt for each invoice, starting empty.
                    log_class._Log_Description = "";
                    // The log text lists the pre-invoice number, the new invoice number and the
                    // customer, each on its own line.
                    log_class._Log_Description += "*تبدیل پیش فاکتور فروش به فاکتور فروش*" + Environment.NewLine;
                    log_class._Log_Description += "شماره پیش فاکتور : " + dt11.Rows[0]["N_PF"].ToString() + Environment.NewLine;
                    log_class._Log_Description += "شماره فاکتور فروش : " + last_f.ToString() + Environment.NewLine;
                    log_class._Log_Description += "طرفحساب : " + dt11.Rows[0]["Name_TarafHesab"].ToString() + Environment.NewLine;
                    String ss = "";
                    for (int i = 0; i < dt11.Rows.Count; i++)
                    {
                        // Each line adds one segment: item name, a space, the warehouse name, the
                        // word for warehouse, the quantity, the word for count, Fi_Ba_Haz, the
                        // word for amount, then "_ ". The segments run together on one line.
                        ss += dt11.Rows[i]["Name_Kala"].ToString() + " " + dt11.Rows[i]["Name_Anbar"].ToString() +
                        "انبار " + dt11.Rows[i]["Tedad"].ToString() + "عدد " + dt11.Rows[i]["Fi_Ba_Haz"].ToString() + "مبلغ " + "_ ";
                    }
                    log_class._Log_Description += ss;
                    // The log names the list form as its source, while the voucher lines above
                    // name the invoice form.
                    log_class._Form_Name = "فرم لیست پیش فاکتور فروش";
                    // If writing the log fails, an exception is thrown and the invoice rolls back,
                    // because the log is written before the commit.
                    if (!log_class.insert1())
                        throw new Exception();

                    // Each pre-invoice is committed here, inside the loop. A later row that stops
                    // the loop or throws does not undo the invoices already committed for earlier
                    // rows.
                    DataAccessLayer.objTrans.Commit();
                    // objTrans is disposed and set to null right after the commit. The null tells
                    // the catch that this row needs no rollback.
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;

                    // This is set only after a commit, so the success message appears when at
                    // least one row was converted.
                    Is_Con_Pf_to_Ff = true;
                }
                // The success message appears once, after the loop, and only when the loop ends
                // normally. A return inside the loop skips it, even when earlier rows were
                // committed.
                if (Is_Con_Pf_to_Ff)
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".پیش فاکتورهای انتخاب شده با موفقیت به فاکتور فروش تبدیل شدند", "ثبت", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                // On the normal path the cursor is reset before finally closes the connection.
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // For the plain exceptions thrown after a false insert or update, ex.Message is
                // the default exception text, not a specific reason.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Rollback runs only while a transaction is still open. This covers the current
                // row only, because rows committed before it are already final.
                if (DataAccessLayer.objTrans != null)
                {
                    // The rollback undoes everything written for the current row since the last
                    // commit: invoice, lines, attachment moves, voucher and charges.
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
                // Returning from the catch still runs finally, so the connection is closed after
                // an error too.
                return;
            }
            finally
            {
                // The connection is closed on every exit path: success, early return from a prompt
                // or settings check, and the error path.
                DataAccessLayer.con1.Close();
            }
        }
        #endregion
    }
}
