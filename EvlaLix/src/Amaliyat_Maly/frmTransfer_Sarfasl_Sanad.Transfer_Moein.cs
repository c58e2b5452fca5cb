/*
 * Validates, previews and carries out moving the rows whose Code_HsMt_S2 matches one Moein account
 * onto another account inside the current fiscal year, and also toggles two sets of Tafsil input
 * boxes. Both button handlers call Check_Values_To_Transfer_Moein first. It checks the optional
 * date and document-number ranges and refuses the work when a tbl_ReC_Bah row, an Ekhtetamye
 * document or a Bastan_HesabHaye_Sod_Zyany document blocks it. It also confirms that both accounts
 * exist, differ and agree on Tafsir_Pazir. btnRefresh_Moein_Click and btnTransfer_Moein_Click then
 * build identical filter strings for Gardesh: the first binds the result to dg, and the second
 * sends each returned row through s2_class.Transfer_Moein_Taransaction, writes a log entry and
 * commits the shared DataLayer.DataAccessLayer.objTrans, rolling it back on failure. The form
 * fields dtSearch, dtSearch1, dt and Query are shared scratch state that each step overwrites.
 */
using System;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Amaliyat_Maly
{
    partial class frmTransfer_Sarfasl_Sanad
    {
        #region [ *** بررسی صحت مقاد_حسابداریر ورودی در قسمت انتقال معین *** ]
        /// <summary>
        ///     بررسی صحت مقادیر ورودی در قسمت انتقال معین
        /// </summary>
        /// <returns>
        ///     True: بدون خطا
        ///     False: خطا
        /// </returns>
        private bool Check_Values_To_Transfer_Moein()
        {
            // Every failing check shows a warning, moves focus to the offending control where
            // there is one, and returns false at once, so each later check can assume the earlier
            // ones passed. Any exception, such as long.Parse on empty or non-numeric text, lands
            // in the catch below and also yields false.
            try
            {
                // The date range is checked only while chkDate_Moein is ticked. Each date must
                // pass Check_Date and then Check_Date_With_SalMaly, and the two dates are compared
                // with each other only after both have passed.
                if (chkDate_Moein.Checked == true)
                {
                    if (Shamsi_Date.Check_Date(TDate1_Moein.Text) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "!تاریخ در قسمت انتقال معین نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); TDate1_Moein.Focus(); TDate1_Moein.SelectAll();
                        return false;
                    }
                    if (Shamsi_Date.Check_Date_With_SalMaly(TDate1_Moein.Text) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "تاریخ در قسمت انتقال معین در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); TDate1_Moein.Focus(); TDate1_Moein.SelectAll();
                        return false;
                    }
                    if (Shamsi_Date.Check_Date(TDate2_Moein.Text) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "تاریخ در قسمت انتقال معین نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); TDate2_Moein.Focus(); TDate2_Moein.SelectAll();
                        return false;
                    }
                    if (Shamsi_Date.Check_Date_With_SalMaly(TDate2_Moein.Text) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "تاریخ در قسمت انتقال معین در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); TDate2_Moein.Focus(); TDate2_Moein.SelectAll();
                        return false;
                    }
                    // Arguments go in as (TDate2, TDate1), and a false result puts focus on the
                    // second date box.
                    if (Shamsi_Date.Check_Date_IS_Lower_Or_No(TDate2_Moein.Text, TDate1_Moein.Text) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "!تاریخ در قسمت انتقال معین نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); TDate2_Moein.Focus(); TDate2_Moein.SelectAll();
                        return false;
                    }
                }
                // Document numbers are checked only while chkSanad_Moein is ticked. Both must be
                // above zero and the first may not exceed the second: 5 and 3 fails at the third
                // test with focus on the second box, while 3 and 3 passes.
                if (chkSanad_Moein.Checked == true)
                {
                    if (long.Parse(txtNumber_Sanad1_Moein.Text) <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "!شماره سند در قسمت انتقال معین نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); txtNumber_Sanad1_Moein.Focus(); txtNumber_Sanad1_Moein.SelectAll();
                        return false;
                    }

                    if (long.Parse(txtNumber_Sanad2_Moein.Text) <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "!شماره سند در قسمت انتقال معین نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); txtNumber_Sanad2_Moein.Focus(); txtNumber_Sanad2_Moein.SelectAll();
                        return false;
                    }

                    if (long.Parse(txtNumber_Sanad1_Moein.Text) > long.Parse(txtNumber_Sanad2_Moein.Text))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "!شماره سند در قسمت انتقال معین نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); txtNumber_Sanad2_Moein.Focus(); txtNumber_Sanad2_Moein.SelectAll();
                        return false;
                    }
                }
                #region [*** سال مالی باز است؟ ***]
                // Reads End_Date from tbl_ReC_Bah for the current fiscal year, ordered by
                // descending ID_tbl_ReC_Bah, so Rows[0] below is the row with the highest ID.
                dtSearch = s1_class.select("select End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_ReC_Bah desc");
                if (dtSearch.Rows.Count > 0)
                {
                    // When such a row exists, an unticked date filter fails this test by
                    // short-circuit. The transfer then needs a ticked date range whose first date
                    // passes Check_Date_IS_Lower_Or_No against that End_Date. With no row, this
                    // block is skipped entirely.
                    if (chkDate_Moein.Checked == false || Shamsi_Date.Check_Date_IS_Lower_Or_No(TDate1_Moein.Text, dtSearch.Rows[0]["End_Date"].ToString()) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "تاریخ انتقال معین قبل از محاسبه بهای تمام شده می باشد، امکان انتقال وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); TDate1_Moein.Focus(); TDate1_Moein.SelectAll();
                        return false;
                    }
                }
                // Any document of type Ekhtetamye in this fiscal year, as returned by
                // Call_Sanad_By_Type1, blocks the transfer whatever ranges were entered.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmSanad");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Same lookup for Bastan_HesabHaye_Sod_Zyany documents. Either kind being present
                // stops validation before the accounts are examined.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmSanad");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                #endregion [*** سال مالی باز است؟ ***] پایان
                #region [*** بررسی کد حسابداری بین بازه های خالی بودن ***]
                // The single | evaluates both sides, so long.Parse always runs even when the name
                // box is blank. An ID of zero or below, or a blank name, is rejected.
                if (long.Parse(txtAz_ID_Hesab_Sarfasl_Moein.Text) <= 0 | cmbAz_Name_Hesab_Sarfasl_Moein.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "حساب معین از، در قسمت انتقال معین نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); cmbAz_Name_Hesab_Sarfasl_Moein.Focus(); cmbAz_Name_Hesab_Sarfasl_Moein.SelectAll();
                    return false;
                }
                // Runs only after the From ID text parsed as a positive long above. The row stays
                // in dtSearch and is read again by the Tafsir_Pazir checks, so dtSearch must not
                // be reused before them.
                dtSearch = s1_class.select("select Tafsir_Pazir,Name_Hesab_Sarfasl from tbl_Sarfasl where ID_tbl_Sarfasl=" + txtAz_ID_Hesab_Sarfasl_Moein.Text);
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "حساب معین از، در قسمت انتقال معین نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); cmbAz_Name_Hesab_Sarfasl_Moein.Focus(); cmbAz_Name_Hesab_Sarfasl_Moein.SelectAll();
                    return false;
                }
                // Overwrites the typed name with the stored Name_Hesab_Sarfasl so the combo
                // matches the ID. btnTransfer_Moein_Click later writes these combo texts into the
                // log and copies the To text into s2_class._Name_HsMt_S2.
                cmbAz_Name_Hesab_Sarfasl_Moein.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                if (long.Parse(txtTo_ID_Hesab_Sarfasl_Moein.Text) <= 0 | cmbTo_Name_Hesab_Sarfasl_Moein.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "!حساب معین به، در قسمت انتقال معین نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); cmbTo_Name_Hesab_Sarfasl_Moein.Focus(); cmbTo_Name_Hesab_Sarfasl_Moein.SelectAll();
                    return false;
                }
                // Uses dtSearch1 rather than dtSearch so the From account row survives for the
                // Tafsir_Pazir comparison.
                dtSearch1 = s1_class.select("select Tafsir_Pazir,Name_Hesab_Sarfasl from tbl_Sarfasl where ID_tbl_Sarfasl=" + txtTo_ID_Hesab_Sarfasl_Moein.Text);
                if (dtSearch1.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "حساب معین به، در قسمت انتقال معین نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); cmbTo_Name_Hesab_Sarfasl_Moein.Focus(); cmbTo_Name_Hesab_Sarfasl_Moein.SelectAll();
                    return false;
                }
                cmbTo_Name_Hesab_Sarfasl_Moein.Text = dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                // Moving an account onto itself is refused. The IDs are compared as numbers, so
                // text such as 007 and 7 counts as the same account.
                if (long.Parse(txtAz_ID_Hesab_Sarfasl_Moein.Text) == long.Parse(txtTo_ID_Hesab_Sarfasl_Moein.Text))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "!حساب معین از، با حساب معین به، یکی می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); cmbAz_Name_Hesab_Sarfasl_Moein.Focus(); cmbAz_Name_Hesab_Sarfasl_Moein.SelectAll();
                    return false;
                }
                // Tafsir_Pazir is read as text and converted with Convert.ToBoolean, which accepts
                // True or False in any letter case and throws on anything else. Together with the
                // next test this rejects any mismatch, so only true/true and false/false pairs
                // pass.
                if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true & Convert.ToBoolean(dtSearch1.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "حساب معین از 'تفصیل پذیر می باشد'، ولی حساب معین به 'تفصیل پذیر نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); cmbAz_Name_Hesab_Sarfasl_Moein.Focus(); cmbAz_Name_Hesab_Sarfasl_Moein.SelectAll();
                    return false;
                }
                if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false & Convert.ToBoolean(dtSearch1.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "حساب معین از 'تفصیل پذیر نمی باشد'، ولی حساب معین به 'تفصیل پذیر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); cmbAz_Name_Hesab_Sarfasl_Moein.Focus(); cmbAz_Name_Hesab_Sarfasl_Moein.SelectAll();
                    return false;
                }
                #endregion [*** بررسی کد حسابداری بین بازه های خالی بودن ***] پایان
                return true;
            }
            catch (Exception ex)
            {
                // The exception text is shown as it is and treated as a validation failure, so
                // callers only ever receive true or false.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        #endregion  [ *** بررسی صحت مقاد_حسابداریر ورودی در قسمت انتقال معین *** ] پایان
        #region [ *** دکمه نمایش در قسمت انتقال معین  *** ]
        /// <summary>
        /// Preview step that shows the rows a transfer would move. It uses the same validation and
        /// filter strings as btnTransfer_Moein_Click, so the two must be changed together.
        /// </summary>
        private void btnRefresh_Moein_Click(object sender, EventArgs e)
        {
            try
            {
                // dg is unbound before its rows are cleared, and it stays empty if validation
                // fails below.
                dg.DataSource = null;
                dg.Rows.Clear();
                Cursor = Cursors.WaitCursor;
                #region [*** بررسی صحت مقاد_حسابداریر ورودی در قسمت انتقال معین ***]
                // Validation shows its own message. The cursor has to be reset by hand here
                // because this handler has no finally block.
                if (Check_Values_To_Transfer_Moein() == false) { Cursor = Cursors.Default; return; }
                #endregion [*** بررسی صحت مقاد_حسابداریر ورودی در قسمت انتقال معین ***] پایان
                // Two column names joined by @, passed to Gardesh as its Order argument.
                string Order = "Code_HsMt_S2@ID_tbl_S2";
                #region [*** بازه های جستجو ***]
                // The shared filter keeps rows whose Created_By_Tb_N_S2 is tbl_S1 and whose
                // Code_HsMt_S2 equals the From account code. Single quotes in typed text are
                // doubled so they stay inside the N'...' literals.
                Query = "AND(Created_By_Tb_N_S2=N'tbl_S1')";
                Query = Query + "AND(Code_HsMt_S2=N'" + txtAz_Code_Hesab_Sarfasl_Moein.Text.Trim().Replace("'", "''") + "')";
                if (chkDate_Moein.Checked == true)
                {
                    // BETWEEN is inclusive at both ends and compares the two dates as N'' text.
                    Query = Query + "AND(tbl_S1.Date_S1 BETWEEN N'" + TDate1_Moein.Text.Trim().Replace("'", "''") + "' AND N'" + TDate2_Moein.Text.Trim().Replace("'", "''") + "')";
                }
                if (chkSanad_Moein.Checked == true)
                {
                    Query = Query + "AND(tbl_S1.Number_S1 BETWEEN N'" + txtNumber_Sanad1_Moein.Text.Trim() + "' AND N'" + txtNumber_Sanad2_Moein.Text.Trim() + "')";
                }
                // The three variants are built identically: each excludes Eftetahye,
                // Bastan_HesabHaye_Sod_Zyany and Ekhtetamye documents and then appends the shared
                // filter. Query itself is passed without those exclusions.
                string Query_Expense = "AND(tbl_S1.Type_ES1!=N'Eftetahye')AND(tbl_S1.Type_ES1!=N'Bastan_HesabHaye_Sod_Zyany')AND(tbl_S1.Type_ES1!=N'Ekhtetamye')" + Query;
                string Query_Earning = "AND(tbl_S1.Type_ES1!=N'Eftetahye')AND(tbl_S1.Type_ES1!=N'Bastan_HesabHaye_Sod_Zyany')AND(tbl_S1.Type_ES1!=N'Ekhtetamye')" + Query;
                string Query_Today = "AND(tbl_S1.Type_ES1!=N'Eftetahye')AND(tbl_S1.Type_ES1!=N'Bastan_HesabHaye_Sod_Zyany')AND(tbl_S1.Type_ES1!=N'Ekhtetamye')" + Query;
                #endregion [*** بازه های جستجو ***] پایان
                #region [*** پرس و جوی اصلی ***]
                // The result is kept in the form field dt and bound to dg. The cursor is reset
                // only here on success or in the catch.
                dt = GlobalVars.Exec_Proc_Func_Sql_class.Gardesh("Proc_Gardesh", "G", Query, Order, Query_Expense, Query_Earning, Query_Today, GlobalVars.Global_ID_tbl_SalMaly, "frmTransfer_Sarfasl_Sanad");
                dg.DataSource = dt;
                #endregion [*** پرس و جوی اصلی ***] پایان
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion [ *** دکمه نمایش در قسمت انتقال معین *** ] پایان
        #region [ *** دکمه انتقال در قسمت انتقال معین *** ]
        /// <summary>
        /// Revalidates, reloads the same rows the preview shows, and rewrites each one through
        /// s2_class.Transfer_Moein_Taransaction. DataLayer.DataAccessLayer.objTrans is committed
        /// only after every row and the log entry succeed.
        /// </summary>
        private void btnTransfer_Moein_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                #region [*** بررسی صحت مقاد_حسابداریر ورودی در قسمت انتقال معین ***]
                // Returning here still runs the finally block, which closes
                // DataLayer.DataAccessLayer.con1.
                if (Check_Values_To_Transfer_Moein() == false) { Cursor = Cursors.Default; return; }
                #endregion [*** بررسی صحت مقاد_حسابداریر ورودی در قسمت انتقال معین ***] پایان
                string Order = "Code_HsMt_S2@ID_tbl_S2";
                #region [*** بازه های جستجو ***]
                // This filter must match btnRefresh_Moein_Click exactly, so that the rows moved
                // are the rows that were previewed.
                Query = "AND(Created_By_Tb_N_S2=N'tbl_S1')";
                Query = Query + "AND(Code_HsMt_S2=N'" + txtAz_Code_Hesab_Sarfasl_Moein.Text.Trim().Replace("'", "''") + "')";
                if (chkDate_Moein.Checked == true)
                {
                    Query = Query + "AND(tbl_S1.Date_S1 BETWEEN N'" + TDate1_Moein.Text.Trim().Replace("'", "''") + "' AND N'" + TDate2_Moein.Text.Trim().Replace("'", "''") + "')";
                }
                if (chkSanad_Moein.Checked == true)
                {
                    Query = Query + "AND(tbl_S1.Number_S1 BETWEEN N'" + txtNumber_Sanad1_Moein.Text.Trim() + "' AND N'" + txtNumber_Sanad2_Moein.Text.Trim() + "')";
                }
                string Query_Expense = "AND(tbl_S1.Type_ES1!=N'Eftetahye')AND(tbl_S1.Type_ES1!=N'Bastan_HesabHaye_Sod_Zyany')AND(tbl_S1.Type_ES1!=N'Ekhtetamye')" + Query;
                string Query_Earning = "AND(tbl_S1.Type_ES1!=N'Eftetahye')AND(tbl_S1.Type_ES1!=N'Bastan_HesabHaye_Sod_Zyany')AND(tbl_S1.Type_ES1!=N'Ekhtetamye')" + Query;
                string Query_Today = "AND(tbl_S1.Type_ES1!=N'Eftetahye')AND(tbl_S1.Type_ES1!=N'Bastan_HesabHaye_Sod_Zyany')AND(tbl_S1.Type_ES1!=N'Ekhtetamye')" + Query;
                #endregion [*** بازه های جستجو ***] پایان
                #region [*** پرس و جوی اصلی ***]
                // Rows go into dtSearch, overwriting what validation left there.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Gardesh("Proc_Gardesh", "G", Query, Order, Query_Expense, Query_Earning, Query_Today, GlobalVars.Global_ID_tbl_SalMaly, "frmTransfer_Sarfasl_Sanad");
                #endregion [*** پرس و جوی اصلی ***] پایان
                // With no matching rows the handler returns quietly, with no message and no
                // commit, and the finally block still closes the connection.
                if (dtSearch.Rows.Count <= 0)
                {
                    Cursor = Cursors.Default;
                    return;
                }
                #region [*** نوار پیشرفت و مقدار  دهی به فیلد های کلاس***]
                // PBar.Maximum equals the row count. Inside the loop Value is set to the
                // zero-based index, so it stops at Count - 1 until the success path sets it to
                // Maximum.
                PBar.Maximum = dtSearch.Rows.Count;
                PBar.Visible = true;
                // Fields set here apply to every row: the To account's name, codes and ID, with
                // _Name_tbl_Self_Hesab_S2 and _Code_Hst_S2 emptied first.
                s2_class._Name_tbl_Self_Hesab_S2 = "";
                s2_class._Code_Hst_S2 = "";
                s2_class._Name_HsMt_S2 = cmbTo_Name_Hesab_Sarfasl_Moein.Text.Trim();
                s2_class._Code_HsMt_S2 = txtTo_Code_Hesab_Sarfasl_Moein.Text.Trim();
                // Substring takes the first 4 and the first 2 characters of the To code, so 10203
                // gives 1020 and 10. A code shorter than 4 characters throws, and the catch takes
                // over.
                s2_class._Code_HsKt_S2 = txtTo_Code_Hesab_Sarfasl_Moein.Text.Trim().Substring(0, 4);
                s2_class._Code_HsGt_S2 = txtTo_Code_Hesab_Sarfasl_Moein.Text.Trim().Substring(0, 2);
                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtTo_ID_Hesab_Sarfasl_Moein.Text.Trim());
                #endregion [*** نوار پیشرفت و مقدار  دهی به فیلد های کلاس***] پایان
                // Each pass changes only _Code_Hst_S2 and _ID_tbl_S2, so every row is sent with
                // the same To account fields set above.
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    s2_class._Code_Hst_S2 = dtSearch.Rows[i]["Code_Hst_S2"].ToString();
                    s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_S2"].ToString());
                    // A false result becomes an exception, so control goes to the catch, which
                    // rolls back objTrans, instead of reaching the Commit below.
                    if (s2_class.Transfer_Moein_Taransaction() == false) { throw new Exception(); }
                    PBar.Value = i;
                }
                #region [*** ذخیره سازی گزارش ***]
                // The log text names both accounts as name _ code. It adds the date and document
                // ranges, one per line, only when their boxes are ticked.
                log_class._Log_Description = "*انتقال معین*" + Environment.NewLine;
                log_class._Log_Description = log_class._Log_Description + "از معین : " + cmbAz_Name_Hesab_Sarfasl_Moein.Text + " _ " + txtAz_Code_Hesab_Sarfasl_Moein.Text + Environment.NewLine;
                log_class._Log_Description = log_class._Log_Description + "به معین : " + cmbTo_Name_Hesab_Sarfasl_Moein.Text + " _ " + txtTo_Code_Hesab_Sarfasl_Moein.Text + Environment.NewLine;
                if (chkDate_Moein.Checked == true)
                {
                    log_class._Log_Description = log_class._Log_Description + "بازه تاریخ : " + TDate1_Moein.Text + " _ " + TDate2_Moein.Text + Environment.NewLine;
                }
                if (chkSanad_Moein.Checked == true)
                {
                    log_class._Log_Description = log_class._Log_Description + "بازه سند : " + txtNumber_Sanad1_Moein.Text + " _ " + txtNumber_Sanad2_Moein.Text + Environment.NewLine;
                }
                // A failed log insert also becomes an exception, so the Commit never runs without
                // the log entry.
                if (log_class.insert1() == false) { throw new Exception(); }
                #endregion [*** ذخیره سازی گزارش ***] پایان
                // Commit, Dispose and setting objTrans to null happen together. The catch tests
                // for null before rolling back, so the field must be cleared once committed.
                DataLayer.DataAccessLayer.objTrans.Commit();
                DataLayer.DataAccessLayer.objTrans.Dispose();
                DataLayer.DataAccessLayer.objTrans = null;
                Cursor = Cursors.Default;
                // Fills the bar before the success message. The bar is hidden only after
                // ShowMessage returns.
                PBar.Value = PBar.Maximum;
                FarsiMessageBox.MsgBox.ShowMessage(0, ".انتقال حساب معین با موفقیت انجام پذیرفت", "انتقال", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                PBar.Visible = false;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Rolls back only while objTrans is still set; after a successful commit it is
                // already null.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                Cursor = Cursors.Default;
                // Runs on every path, including the early returns, so
                // DataLayer.DataAccessLayer.con1 is closed after each attempt.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }
        #endregion [ *** دکمه انتقال در قسمت انتقال معین *** ] پایان
        /// <summary>
        /// Enables the Tafsil date boxes only while chkDate_Tafsil is ticked.
        /// </summary>
        private void chkDate_Tafsil_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDate_Tafsil.Checked == true)
            {
                TDate1_Tafsil.Enabled = true;
                TDate2_Tafsil.Enabled = true;
            }
            else
            {
                TDate1_Tafsil.Enabled = false;
                TDate2_Tafsil.Enabled = false;
            }
        }
        /// <summary>
        /// Same toggle for the Tafsil document-number boxes, driven by chkSanad_Tafsil.
        /// </summary>
        private void chkSanad_Tafsil_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSanad_Tafsil.Checked == true)
            {
                txtNumber_Sanad1_Tafsil.Enabled = true;
                txtNumber_Sanad2_Tafsil.Enabled = true;
            }
            else
            {
                txtNumber_Sanad1_Tafsil.Enabled = false;
                txtNumber_Sanad2_Tafsil.Enabled = false;
            }
        }
    }
}
