/*
 * Validates the settings of the Tafsil transfer section of the form before the transfer runs, and
 * returns true only if every check passes. Each check reads form controls and the grids dg1
 * (source, "Az") and dg2 (destination, "To"), may query the database through s1_class or
 * Exec_Proc_Func_Sql_class, and stops at the first failure: it shows a Farsi error, usually
 * focuses the offending input, and returns false. The shared field dtSearch is overwritten by each
 * query, so every branch reads only the result of the query just before it. When a lookup
 * succeeds, the method also writes the resolved names and a "0"/"1" Tafsir_Pazir flag back into
 * the grids.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmTransfer_Sarfasl_Sanad : Form
    {
        /// <summary>
        /// Checks run in a fixed order: the optional date range, the optional document-number
        /// range, then database-wide locks (cost calculation, the two closing-document types), then
        /// the source and destination accounts. Cheap control checks therefore run before any
        /// query. A return of true means every active check passed. As a side effect, name and flag
        /// cells in row 0 of dg1 and dg2 may have been rewritten.
        /// </summary>
        private bool Check_Values_To_Transfer_Tafsil()
        {
            // Any exception raised inside is turned into an error message and a false result by
            // the catch at the end. Examples are long.Parse on empty or non-numeric text,
            // Convert.ToBoolean on a value that is not "True" or "False", or a null grid cell
            // value. So the caller never sees an exception from here, only false.
            try
            {
                //Check Date_1 & Date_2
                if (chkDate_Tafsil.Checked == true)
                {
                    // Both dates are checked only when chkDate_Tafsil is ticked. Each must first
                    // pass Shamsi_Date.Check_Date and then lie within the current financial year.
                    // On failure, focus and full selection go to the failing box so the user can
                    // retype it at once.
                    if (Shamsi_Date.Check_Date(TDate1_Tafsil.Text) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "!تاریخ در قسمت انتقال معین نامعتبر می باشد", "خطا");
                        TDate1_Tafsil.Focus();
                        TDate1_Tafsil.SelectAll();
                        return false;
                    }
                    // This runs only after the format check above has passed, so the range check
                    // never sees a malformed date.
                    if (Shamsi_Date.Check_Date_With_SalMaly(TDate1_Tafsil.Text) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "تاریخ در قسمت انتقال معین در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا");
                        TDate1_Tafsil.Focus();
                        TDate1_Tafsil.SelectAll();
                        return false;
                    }
                    // The second date goes through the same two checks as the first, and the error
                    // messages are identical. Only the focused box shows the user which date
                    // failed.
                    if (Shamsi_Date.Check_Date(TDate2_Tafsil.Text) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "!تاریخ در قسمت انتقال معین نامعتبر می باشد", "خطا");
                        TDate2_Tafsil.Focus();
                        TDate2_Tafsil.SelectAll();
                        return false;
                    }
                    if (Shamsi_Date.Check_Date_With_SalMaly(TDate2_Tafsil.Text) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "تاریخ در قسمت انتقال معین در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا");
                        TDate2_Tafsil.Focus();
                        TDate2_Tafsil.SelectAll();
                        return false;
                    }
                    // The arguments are passed as (second date, first date). A false result from
                    // Check_Date_IS_Lower_Or_No rejects the pair as an inverted range and puts the
                    // cursor on the second date.
                    if (Shamsi_Date.Check_Date_IS_Lower_Or_No(TDate2_Tafsil.Text, TDate1_Tafsil.Text) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "!تاریخ در قسمت انتقال معین نامعتبر می باشد", "خطا");
                        TDate2_Tafsil.Focus();
                        TDate2_Tafsil.SelectAll();
                        return false;
                    }
                }
                //Check Number_Sanad_1 & Number_Sanad_2
                if (chkSanad_Tafsil.Checked == true)
                {
                    // The document-number range is checked only when chkSanad_Tafsil is ticked.
                    // Each number must parse as a long and be at least 1. Text that is empty,
                    // non-numeric or beyond the long range throws inside long.Parse and ends in
                    // the catch block rather than in this message.
                    if (long.Parse(txtNumber_Sanad1_Tafsil.Text) <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "!شماره سند در قسمت انتقال معین نامعتبر می باشد", "خطا");
                        txtNumber_Sanad1_Tafsil.Focus();
                        txtNumber_Sanad1_Tafsil.SelectAll();
                        return false;
                    }
                    if (long.Parse(txtNumber_Sanad2_Tafsil.Text) <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "!شماره سند در قسمت انتقال معین نامعتبر می باشد", "خطا");
                        txtNumber_Sanad2_Tafsil.Focus();
                        txtNumber_Sanad2_Tafsil.SelectAll();
                        return false;
                    }
                    // Equal numbers are allowed and give a one-document range. For example, 5 and
                    // 12 pass, 7 and 7 pass, and 12 and 5 fail here with focus on the second box.
                    if (long.Parse(txtNumber_Sanad1_Tafsil.Text) > long.Parse(txtNumber_Sanad2_Tafsil.Text))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "!شماره سند در قسمت انتقال معین نامعتبر می باشد", "خطا");
                        txtNumber_Sanad2_Tafsil.Focus();
                        txtNumber_Sanad2_Tafsil.SelectAll();
                        return false;
                    }
                }
                //حسابداری صنعتی و تولیدی
                dtSearch = s1_class.select("select End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_ReC_Bah desc");
                // Only the first row matters: the latest tbl_ReC_Bah record for the current
                // financial year, since the query orders by ID descending. With no such record,
                // the cost-calculation check is skipped entirely.
                if (dtSearch.Rows.Count > 0)
                {
                    // With chkDate_Tafsil unchecked every date of the year is moved, so the
                    // transfer is refused. Otherwise the start date is compared with the latest
                    // cost-calculation end date.
                    if (chkDate_Tafsil.Checked == false || Shamsi_Date.Check_Date_IS_Lower_Or_No(TDate1_Tafsil.Text, dtSearch.Rows[0]["End_Date"].ToString()) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "تاریخ انتقال معین قبل از محاسبه بهای تمام شده می باشد، امکان انتقال وجود ندارد", "خطا");
                        TDate1_Tafsil.Focus();
                        TDate1_Tafsil.SelectAll();
                        return false;
                    }
                }
                // Any document of type 'Ekhtetamye' in the current financial year blocks the
                // transfer, whatever dates or numbers were chosen. This result overwrites dtSearch
                // from the previous step.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N" + "'Ekhtetamye'" + ")", "frmSanad");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا");
                    return false;
                }
                // A second, independent lock: any document of type 'Bastan_HesabHaye_Sod_Zyany' in
                // the year also refuses the transfer. Neither of these two checks moves focus,
                // because no single input is at fault.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N" + "'Bastan_HesabHaye_Sod_Zyany'" + ")", "frmSanad");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا");
                    return false;
                }
                // The loop bound is 1, so only row 0 of dg1 is examined. That row holds the source
                // Moen account and, where required, its Tafsil account.
                for (int cc = 0; cc < 1; cc++)
                {
                    //Moen_Az_Tafsil
                    if (dg1["Cd_Moen_Az_Tafsil", cc].Value.ToString().Trim() == "" || dg1["Nam_Moen_Az_Tafsil", cc].Value.ToString().Trim() == "")
                    {
                        // The Moen account counts as chosen only if both its code cell and its
                        // name cell are non-blank after trimming. A code without a name, or a name
                        // without a code, stops here.
                        FarsiMessageBox.MsgBox.ShowMessage(0, "حساب معین از، 'در قسمت انتقال حساب تفصیل' انتخاب نشده است", "خطا");
                        return false;
                    }
                    // The code is trimmed and each single quote is doubled, so the value stays
                    // inside the N'...' literal. The name typed or shown in the grid is not
                    // trusted; the account is looked up by code alone.
                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg1["Cd_Moen_Az_Tafsil", cc].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "حساب معین از، 'در قسمت انتقال حساب تفصیل' در سیستم موجود نمی باشد", "خطا");
                        return false;
                    }
                    // The name cell is replaced with the name stored in tbl_Sarfasl, so a stale or
                    // edited name in the grid is corrected to the database value.
                    dg1["Nam_Moen_Az_Tafsil", cc].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // The flag is reset to "0" first so that it reflects this lookup even if a
                    // previous validation left "1" in the cell.
                    dg1["Tafsir_Pazir_Az_Tafsil", cc].Value = "0";
                    // Tafsir_Pazir is read as text and parsed with Convert.ToBoolean, which
                    // accepts "True"/"False" in any case and throws on anything else, including an
                    // empty string from a NULL column. When it is false, no Tafsil account is
                    // needed and the source side is done.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                    {
                        dg1["Tafsir_Pazir_Az_Tafsil", cc].Value = "1";
                        // Both cells blank means no Tafsil account was picked, even though the
                        // Moen account requires one.
                        if (dg1["Cd_Tafsl_Az_Tafsil", cc].Value.ToString().Trim() == "" && dg1["Nam_Tafsl_Az_Tafsil", cc].Value.ToString().Trim() == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "حساب تفصیل از، 'در قسمت انتقال حساب تفصیل' انتخاب نشده است", "خطا");
                            return false;
                        }
                        // Exactly one of code and name being blank is treated as an invalid pick
                        // rather than a missing one. For example, code "1001" with an empty name
                        // fails here, while both filled passes on to the lookup.
                        if ((dg1["Cd_Tafsl_Az_Tafsil", cc].Value.ToString().Trim() != "" && dg1["Nam_Tafsl_Az_Tafsil", cc].Value.ToString().Trim() == "") || (dg1["Cd_Tafsl_Az_Tafsil", cc].Value.ToString().Trim() == "" && dg1["Nam_Tafsl_Az_Tafsil", cc].Value.ToString().Trim() != ""))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "حساب تفصیل از، 'در قسمت انتقال حساب تفصیل' نامعتبر می باشد", "خطا");
                            return false;
                        }
                        // Name_tbl_Hesab_Az_Tafsil names the table the Tafsil account belongs to,
                        // and it selects which lookup runs. Each branch confirms the account
                        // exists and rewrites the name cell from that table.
                        if (dg1["Name_tbl_Hesab_Az_Tafsil", cc].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg1["Cd_Tafsl_Az_Tafsil", cc].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "حساب تفصیل از، 'در قسمت انتقال حساب تفصیل' در سیستم موجود نمی باشد", "خطا");
                                return false;
                            }
                            dg1["Nam_Tafsl_Az_Tafsil", cc].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (dg1["Name_tbl_Hesab_Az_Tafsil", cc].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            // Stores are matched on Code_Anbar, and the store name becomes the
                            // displayed Tafsil name.
                            dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + dg1["Cd_Tafsl_Az_Tafsil", cc].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "حساب تفصیل انبار از، 'در قسمت انتقال حساب تفصیل' در سیستم موجود نمی باشد", "خطا");
                                return false;
                            }
                            dg1["Nam_Tafsl_Az_Tafsil", cc].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (dg1["Name_tbl_Hesab_Az_Tafsil", cc].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            // Cash boxes are matched on their own Tafsil code column, not on
                            // tbl_Sarfasl, and Name_Sandog is shown as the name.
                            dtSearch = s1_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dg1["Cd_Tafsl_Az_Tafsil", cc].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "حساب تفصیل صندوق از، 'در قسمت انتقال حساب تفصیل' در سیستم موجود نمی باشد", "خطا");
                                return false;
                            }
                            dg1["Nam_Tafsl_Az_Tafsil", cc].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (dg1["Name_tbl_Hesab_Az_Tafsil", cc].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            // Bank accounts are matched the same way, but the name cell receives
                            // Number_Hesab, the account number, instead of a name.
                            dtSearch = s1_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dg1["Cd_Tafsl_Az_Tafsil", cc].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "حساب تفصیل بانکی از، 'در قسمت انتقال حساب تفصیل' در سیستم موجود نمی باشد", "خطا");
                                return false;
                            }
                            // After this write the grid shows the account number in place of
                            // whatever name the user saw before validating.
                            dg1["Nam_Tafsl_Az_Tafsil", cc].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (dg1["Name_tbl_Hesab_Az_Tafsil", cc].Value.ToString().Trim() == "tbl_SA")
                        {
                            // For tbl_SA rows, N_Taraf_SA supplies the display name written back
                            // into the grid.
                            dtSearch = s1_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + dg1["Cd_Tafsl_Az_Tafsil", cc].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "حساب تفصیل سرمایه از، 'در قسمت انتقال حساب تفصیل' در سیستم موجود نمی باشد", "خطا");
                                return false;
                            }
                            dg1["Nam_Tafsl_Az_Tafsil", cc].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (dg1["Name_tbl_Hesab_Az_Tafsil", cc].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            // tbl_Tankhah has no name column of its own in this query, so it is
                            // joined to tbl_TarafHesab to fetch Name_TarafHesab for display. The
                            // row is matched on the Tankhah Tafsil code.
                            dtSearch = s1_class.select("select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah \r\n" +

                                                              "inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n" +

                                                              "where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dg1["Cd_Tafsl_Az_Tafsil", cc].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "حساب تفصیل تنخواه گردان از، 'در قسمت انتقال حساب تفصیل' در سیستم موجود نمی باشد", "خطا");
                                return false;
                            }
                            dg1["Nam_Tafsl_Az_Tafsil", cc].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dg1["Name_tbl_Hesab_Az_Tafsil", cc].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // Unlike the code-based branches above, tbl_TarafHesab is matched by
                            // ID, taken from the hidden ID_tbl_Hesab_Az_Tafsil cell and parsed as
                            // a long. A blank or non-numeric ID ends in the catch block.
                            dtSearch = s1_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dg1["ID_tbl_Hesab_Az_Tafsil", cc].Value.ToString().Trim()));
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "حساب تفصیل طرفحساب از، 'در قسمت انتقال حساب تفصیل' در سیستم موجود نمی باشد", "خطا");
                                return false;
                            }
                            dg1["Nam_Tafsl_Az_Tafsil", cc].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dg1["Name_tbl_Hesab_Az_Tafsil", cc].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            // tbl_SayerTafsil is also matched by the ID cell rather than by the
                            // visible code, so the typed code is not checked against this table.
                            dtSearch = s1_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + long.Parse(dg1["ID_tbl_Hesab_Az_Tafsil", cc].Value.ToString().Trim()));
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "حساب سایر تفصیل از، 'در قسمت انتقال حساب تفصیل' در سیستم موجود نمی باشد", "خطا");
                                return false;
                            }
                            dg1["Nam_Tafsl_Az_Tafsil", cc].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            // For a table name not listed above, no new query runs, and this test
                            // reads the row count that dtSearch still holds from the most recent
                            // lookup.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "حساب تفصیل از، 'در قسمت انتقال حساب تفصیل' نامعتبر می باشد", "خطا");
                                return false;
                            }
                        }
                    }
                }
                // The destination row 0 of dg2 goes through the same sequence as the source: Moen
                // presence, Moen lookup, flag, then the Tafsil pick and its table-specific lookup.
                // Messages differ only in the source or destination wording.
                for (int ayb = 0; ayb < 1; ayb++)
                {
                    //Moen_To_Tafsil
                    if (dg2["Cd_Moen_To_Tafsil", ayb].Value.ToString().Trim() == "" || dg2["Nam_Moen_To_Tafsil", ayb].Value.ToString().Trim() == "")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "حساب معین به، 'در قسمت انتقال حساب تفصیل' انتخاب نشده است", "خطا");
                        return false;
                    }
                    // The destination Moen code is looked up in tbl_Sarfasl exactly as the source
                    // code was. The same quote doubling is applied, and the destination also fails
                    // if the code is not found.
                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg2["Cd_Moen_To_Tafsil", ayb].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "حساب معین به، 'در قسمت انتقال حساب تفصیل' در سیستم موجود نمی باشد", "خطا");
                        return false;
                    }
                    dg2["Nam_Moen_To_Tafsil", ayb].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    dg2["Tafsir_Pazir_To_Tafsil", ayb].Value = "0";
                    // When Tafsir_Pazir is false, no Tafsil account is needed and the destination
                    // check finishes with the flag left at "0".
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                    {
                        dg2["Tafsir_Pazir_To_Tafsil", ayb].Value = "1";
                        if (dg2["Cd_Tafsl_To_Tafsil", ayb].Value.ToString().Trim() == "" && dg2["Nam_Tafsl_To_Tafsil", ayb].Value.ToString().Trim() == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "حساب تفصیل به، 'در قسمت انتقال حساب تفصیل' انتخاب نشده است", "خطا");
                            return false;
                        }
                        // This uses the same rule as the source side: code and name must be both
                        // filled or both blank, and the both-blank case was already rejected just
                        // above.
                        if ((dg2["Cd_Tafsl_To_Tafsil", ayb].Value.ToString().Trim() != "" && dg2["Nam_Tafsl_To_Tafsil", ayb].Value.ToString().Trim() == "") || (dg2["Cd_Tafsl_To_Tafsil", ayb].Value.ToString().Trim() == "" && dg2["Nam_Tafsl_To_Tafsil", ayb].Value.ToString().Trim() != ""))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "حساب تفصیل به، 'در قسمت انتقال حساب تفصیل' نامعتبر می باشد", "خطا");
                            return false;
                        }
                        // Branch selection again uses the table name stored in the grid, here from
                        // Name_tbl_Hesab_To_Tafsil. The branches mirror the source ones, including
                        // the account-number display for tbl_Hesab.
                        if (dg2["Name_tbl_Hesab_To_Tafsil", ayb].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg2["Cd_Tafsl_To_Tafsil", ayb].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "حساب تفصیل به، 'در قسمت انتقال حساب تفصیل' در سیستم موجود نمی باشد", "خطا");
                                return false;
                            }
                            dg2["Nam_Tafsl_To_Tafsil", ayb].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (dg2["Name_tbl_Hesab_To_Tafsil", ayb].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + dg2["Cd_Tafsl_To_Tafsil", ayb].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "حساب تفصیل انبار به، 'در قسمت انتقال حساب تفصیل' در سیستم موجود نمی باشد", "خطا");
                                return false;
                            }
                            dg2["Nam_Tafsl_To_Tafsil", ayb].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (dg2["Name_tbl_Hesab_To_Tafsil", ayb].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            dtSearch = s1_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dg2["Cd_Tafsl_To_Tafsil", ayb].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "حساب تفصیل صندوق به، 'در قسمت انتقال حساب تفصیل' در سیستم موجود نمی باشد", "خطا");
                                return false;
                            }
                            dg2["Nam_Tafsl_To_Tafsil", ayb].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (dg2["Name_tbl_Hesab_To_Tafsil", ayb].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            dtSearch = s1_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dg2["Cd_Tafsl_To_Tafsil", ayb].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "حساب تفصیل بانکی به، 'در قسمت انتقال حساب تفصیل' در سیستم موجود نمی باشد", "خطا");
                                return false;
                            }
                            dg2["Nam_Tafsl_To_Tafsil", ayb].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (dg2["Name_tbl_Hesab_To_Tafsil", ayb].Value.ToString().Trim() == "tbl_SA")
                        {
                            dtSearch = s1_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + dg2["Cd_Tafsl_To_Tafsil", ayb].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "حساب تفصیل سرمایه به، 'در قسمت انتقال حساب تفصیل' در سیستم موجود نمی باشد", "خطا");
                                return false;
                            }
                            dg2["Nam_Tafsl_To_Tafsil", ayb].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (dg2["Name_tbl_Hesab_To_Tafsil", ayb].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            dtSearch = s1_class.select("select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah \r\n" +

                                                              "inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n" +

                                                              "where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dg2["Cd_Tafsl_To_Tafsil", ayb].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "حساب تفصیل تنخواه گردان به، 'در قسمت انتقال حساب تفصیل' در سیستم موجود نمی باشد", "خطا");
                                return false;
                            }
                            dg2["Nam_Tafsl_To_Tafsil", ayb].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dg2["Name_tbl_Hesab_To_Tafsil", ayb].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // This matches by the hidden ID_tbl_Hesab_To_Tafsil cell, as on the
                            // source side, and a non-numeric value ends in the catch block.
                            dtSearch = s1_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dg2["ID_tbl_Hesab_To_Tafsil", ayb].Value.ToString().Trim()));
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "حساب تفصیل طرفحساب به، 'در قسمت انتقال حساب تفصیل' در سیستم موجود نمی باشد", "خطا");
                                return false;
                            }
                            dg2["Nam_Tafsl_To_Tafsil", ayb].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dg2["Name_tbl_Hesab_To_Tafsil", ayb].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            dtSearch = s1_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + long.Parse(dg2["ID_tbl_Hesab_To_Tafsil", ayb].Value.ToString().Trim()));
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "حساب سایر تفصیل به، 'در قسمت انتقال حساب تفصیل' در سیستم موجود نمی باشد", "خطا");
                                return false;
                            }
                            dg2["Nam_Tafsl_To_Tafsil", ayb].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "حساب تفصیل به، 'در قسمت انتقال حساب تفصیل' نامعتبر می باشد", "خطا");
                                return false;
                            }
                        }
                    }
                }
                // Reaching here means every active check passed, and row 0 of dg1 and dg2 now
                // holds database names and the Tafsir_Pazir flags.
                return true;
            }
            catch (Exception ex)
            {
                // Only the exception message is shown. The stack trace and exception type are
                // dropped, and focus is left where it was.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا");
                return false;
            }
        }
    }
}
