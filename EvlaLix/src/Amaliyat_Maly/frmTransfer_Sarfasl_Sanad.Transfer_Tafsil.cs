/*
 * Moves journal rows (tbl_S2 lines created by tbl_S1 documents) from a source account, given by
 * the Moen and optional Tafsl cells in the first row of dg1, to the destination in the first row
 * of dg2. It can also preview the rows that would move. Both button handlers build the same filter
 * into the shared Query field and pass it to Gardesh. The refresh handler binds the result to dg,
 * while the transfer handler loops over the returned IDs and rewrites each row through s2_class.
 * The transfer then writes a Persian description through log_class and commits the transaction
 * held in DataLayer.DataAccessLayer.objTrans, or rolls it back in the catch.
 */
using System;
using System.Windows.Forms;
using ClassLayer.Amaliyat_Maly_Class;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmTransfer_Sarfasl_Sanad : Form
    {
        #region --> CheckBox Tafsili

        /// <summary>
        /// Runs the same search as the transfer button and only shows the matching rows in dg;
        /// nothing is written.
        /// </summary>
        private void btnRefresh_Tafsil_Click(object sender, EventArgs e)
        {
            try
            {
                // Clear Grid
                dg.DataSource = null;
                // The DataSource is unbound first because Rows.Clear throws on a data-bound
                // DataGridView.
                dg.Rows.Clear();

                Cursor = Cursors.WaitCursor;

                //--------------- Error
                if (!Check_Values_To_Transfer_Tafsil())
                {
                    // This method has no finally, so the cursor must be reset here before the
                    // early return.
                    Cursor = Cursors.Default;
                    return;
                }

                // Column spec passed to Gardesh unchanged. When a source Tafsl code is given,
                // Code_Hst_S2 and Name_tbl_Self_Hesab_S2 replace Code_HsMt_S2, and both forms keep
                // the "@ID_tbl_S2" tail.
                string Str_Query_Select_Tb_N_S1 = "Code_HsMt_S2@ID_tbl_S2";
                if (dg1["Cd_Tafsl_Az_Tafsil", 0].Value.ToString() != "") Str_Query_Select_Tb_N_S1 = "Code_Hst_S2,Name_tbl_Self_Hesab_S2@ID_tbl_S2";

                //Query
                Query = "AND(Created_By_Tb_N_S2=N'tbl_S1')";
                // Each user value goes inside an N'...' literal with its single quotes doubled, so
                // a code typed as 12'3 becomes N'12''3' and cannot end the literal early.
                // Fragments are joined with no spaces, each starting with AND, so Query is a run
                // of AND(...) terms.
                Query += "AND(Code_HsMt_S2=N'" + dg1["Cd_Moen_Az_Tafsil", 0].Value.ToString().Replace("'", "''") + "')";
                // An empty source Tafsl cell matches every row of the Moen account; otherwise only
                // rows with that Code_Hst_S2 match.
                if (dg1["Cd_Tafsl_Az_Tafsil", 0].Value.ToString() != "") Query += "AND(Code_Hst_S2=N'" + dg1["Cd_Tafsl_Az_Tafsil", 0].Value.ToString().Replace("'", "''") + "')";

                //BDate_Tafsil
                if (chkDate_Tafsil.Checked)
                {
                    // The bounds are trimmed and sent as string literals. BETWEEN includes both
                    // ends, and with the box unchecked no date limit applies.
                    Query += "AND(tbl_S1.Date_S1 BETWEEN N'" + this.TDate1_Tafsil.Text.Trim().Replace("'", "''") + "' AND N'" + this.TDate2_Tafsil.Text.Trim().Replace("'", "''") + "')";
                }

                //Sanad_Tafsil
                if (chkSanad_Tafsil.Checked)
                {
                    // Inclusive document-number range, sent as trimmed string literals; it is left
                    // out entirely when the box is unchecked.
                    Query += "AND(tbl_S1.Number_S1 BETWEEN N'" + this.txtNumber_Sanad1_Tafsil.Text.Trim().Replace("'", "''") + "' AND N'" + this.txtNumber_Sanad2_Tafsil.Text.Trim().Replace("'", "''") + "')";
                }

                // To Sarfasl Sanad

                string Query_T_Af = "AND(tbl_S1.Type_ES1!=N'Eftetahye')AND(tbl_S1.Type_ES1!=N'Bastan_HesabHaye_Sod_Zyany')AND(tbl_S1.Type_ES1!=N'Ekhtetamye')" + Query;
                // All three filter strings passed to Gardesh carry the same prefix, which drops
                // documents whose Type_ES1 is Eftetahye, Bastan_HesabHaye_Sod_Zyany or Ekhtetamye,
                // followed by the full Query. Query itself is also passed separately, without that
                // prefix.
                string Query_T_S_F = "AND(tbl_S1.Type_ES1!=N'Eftetahye')AND(tbl_S1.Type_ES1!=N'Bastan_HesabHaye_Sod_Zyany')AND(tbl_S1.Type_ES1!=N'Ekhtetamye')" + Query;
                string Query_T_I_F = "AND(tbl_S1.Type_ES1!=N'Eftetahye')AND(tbl_S1.Type_ES1!=N'Bastan_HesabHaye_Sod_Zyany')AND(tbl_S1.Type_ES1!=N'Ekhtetamye')" + Query;


                //Show Data
                dt = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Gardesh("Proc_Gardesh", "G",
                    Query, Str_Query_Select_Tb_N_S1, Query_T_Af, Query_T_S_F, Query_T_I_F, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly
                    , "frmTransfer_Sarfasl_Sanad");

                // dt is a form field, so the result stays referenced after the handler ends. Any
                // exception above goes to the catch, which only restores the cursor and shows the
                // message.
                dg.DataSource = dt;

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0,
                    ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Repeats the preview search, then moves each found row to the dg2 destination within the
        /// shared transaction and logs the move. With zero matches nothing is written and no
        /// message appears.
        /// </summary>
        private void btnTransfer_Tafsil_Click(object sender, EventArgs e)
        {
            try
            {
                //Start

                // Clear Grid
                dg.DataSource = null;
                // The grid is emptied here and never refilled by this handler, so dg stays blank
                // after a transfer.
                dg.Rows.Clear();

                Cursor = Cursors.WaitCursor;

                //--------------- Error
                if (!this.Check_Values_To_Transfer_Tafsil())
                {
                    Cursor = Cursors.Default;
                    return;
                }

                string Str_Query_Select_Tb_N_S1 = "Code_HsMt_S2@ID_tbl_S2";
                if (dg1["Cd_Tafsl_Az_Tafsil", 0].Value.ToString() != "") Str_Query_Select_Tb_N_S1 = "Code_Hst_S2,Name_tbl_Self_Hesab_S2@ID_tbl_S2";

                //Query
                this.Query = "AND(Created_By_Tb_N_S2=N'tbl_S1')";
                Query += "AND(Code_HsMt_S2=N'" + dg1["Cd_Moen_Az_Tafsil", 0].Value.ToString().Replace("'", "''") + "')";
                if (dg1["Cd_Tafsl_Az_Tafsil", 0].Value.ToString() != "") Query += "AND(Code_Hst_S2=N'" + dg1["Cd_Tafsl_Az_Tafsil", 0].Value.ToString().Replace("'", "''") + "')";

                //BDate_Tafsil
                if (chkDate_Tafsil.Checked)
                {
                    Query += "AND(tbl_S1.Date_S1 BETWEEN N'" + this.TDate1_Tafsil.Text.Trim().Replace("'", "''") + "' AND N'" + this.TDate2_Tafsil.Text.Trim().Replace("'", "''") + "')";
                }
                //Sanad_Tafsil
                if (chkSanad_Tafsil.Checked)
                {
                    Query += "AND(tbl_S1.Number_S1 BETWEEN N'" + this.txtNumber_Sanad1_Tafsil.Text.Trim().Replace("'", "''") + "' AND N'" + this.txtNumber_Sanad2_Tafsil.Text.Trim().Replace("'", "''") + "')";
                }

                // To Sarfasl Sanad

                string Query_T_Af = "AND(tbl_S1.Type_ES1!=N'Eftetahye')AND(tbl_S1.Type_ES1!=N'Bastan_HesabHaye_Sod_Zyany')AND(tbl_S1.Type_ES1!=N'Ekhtetamye')" + Query;
                string Query_T_S_F = "AND(tbl_S1.Type_ES1!=N'Eftetahye')AND(tbl_S1.Type_ES1!=N'Bastan_HesabHaye_Sod_Zyany')AND(tbl_S1.Type_ES1!=N'Ekhtetamye')" + Query;
                string Query_T_I_F = "AND(tbl_S1.Type_ES1!=N'Eftetahye')AND(tbl_S1.Type_ES1!=N'Bastan_HesabHaye_Sod_Zyany')AND(tbl_S1.Type_ES1!=N'Ekhtetamye')" + Query;


                //Show Data
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Gardesh("Proc_Gardesh", "G",
                    Query, Str_Query_Select_Tb_N_S1, Query_T_Af, Query_T_S_F, Query_T_I_F, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly
                    , "frmTransfer_Sarfasl_Sanad");

                // With no matching rows there is no progress bar, no commit and no message; the
                // finally block still closes con1.
                if (dtSearch.Rows.Count > 0)
                {
                    //Progress Bar
                    PBar.Maximum = dtSearch.Rows.Count;
                    // Maximum is the row count while the loops set Value to i, from 0 to count-1.
                    // The bar therefore reaches Maximum only through the explicit assignment after
                    // the commit.
                    PBar.Visible = true;

                    // First case: neither side has a Tafsl code, so Moen moves to Moen through
                    // Transfer_Moein_Taransaction. This branch logs, commits and returns on its
                    // own; every other combination falls through to the
                    // Transfer_Moein1_Taransaction paths below.
                    if (dg1["Cd_Tafsl_Az_Tafsil", 0].Value.ToString() == "" && dg2["Cd_Tafsl_To_Tafsil", 0].Value.ToString() == "")
                    {
                        // Add s1

                        s2_class._Code_Hst_S2 = "";
                        // Destination fields are set once on the shared s2_class before the loop.
                        // Only _ID_tbl_S2 changes per row, so every call sees the same
                        // destination.
                        s2_class._Name_HsMt_S2 = dg2["Nam_Moen_To_Tafsil", 0].Value.ToString();
                        s2_class._Code_HsMt_S2 = dg2["Cd_Moen_To_Tafsil", 0].Value.ToString();

                        // The two higher-level codes are the first four and first two characters
                        // of the destination Moen code; for example, "11010005" gives "1101" and
                        // "11". A code shorter than four characters makes Substring throw, and the
                        // catch then rolls back.
                        s2_class._Code_HsKt_S2 = dg2["Cd_Moen_To_Tafsil", 0].Value.ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dg2["Cd_Moen_To_Tafsil", 0].Value.ToString().Substring(0, 2);
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dg2["ID_tbl_Hesab_To_Tafsil", 0].Value.ToString());

                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            // IDs come from the ID_tbl_S2 column of the search result. A
                            // non-numeric value makes long.Parse throw into the catch.
                            s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_S2"].ToString());

                            // A false return is turned into an exception, so the catch rolls back
                            // every row already moved under the same transaction. The message then
                            // shown is the default Exception text.
                            if (!s2_class.Transfer_Moein_Taransaction()) throw new Exception();
                            PBar.Value = i;
                        }

                        // The log starts with a header line. It then has "from" and "to" lines
                        // with Moen name and code, with Tafsl name and code appended only when
                        // present, followed by the optional date and document ranges, each line
                        // ending with Environment.NewLine.
                        log_class._Log_Description = "*انتقال حساب*" + Environment.NewLine;
                        if (dg1["Cd_Tafsl_Az_Tafsil", 0].Value.ToString() == "")
                        {
                            log_class._Log_Description += "از حساب : " + dg1["Nam_Moen_Az_Tafsil", 0].Value.ToString() + " _ " + dg1["Cd_Moen_Az_Tafsil", 0].Value.ToString() + Environment.NewLine;
                        }
                        else
                        {
                            log_class._Log_Description += "از حساب : " + dg1["Nam_Moen_Az_Tafsil", 0].Value.ToString() + " _ " + dg1["Cd_Moen_Az_Tafsil", 0].Value.ToString()
                                + " _ " + dg1["Nam_Tafsl_Az_Tafsil", 0].Value.ToString() + " _ " + dg1["Cd_Tafsl_Az_Tafsil", 0].Value.ToString() + Environment.NewLine;
                        }

                        if (dg2["Cd_Tafsl_To_Tafsil", 0].Value.ToString() == "")
                        {
                            log_class._Log_Description += "به حساب : " + dg2["Nam_Moen_To_Tafsil", 0].Value.ToString() + " _ " + dg2["Cd_Moen_To_Tafsil", 0].Value.ToString() + Environment.NewLine;
                        }
                        else
                        {
                            log_class._Log_Description += "به حساب : " + dg2["Nam_Moen_To_Tafsil", 0].Value.ToString() + " _ " + dg2["Cd_Moen_To_Tafsil", 0].Value.ToString()
                                + " _ " + dg2["Nam_Tafsl_To_Tafsil", 0].Value.ToString() + " _ " + dg2["Cd_Tafsl_To_Tafsil", 0].Value.ToString() + Environment.NewLine;
                        }

                        if (chkDate_Tafsil.Checked)
                        {
                            // The log records the raw box text, not the trimmed values used in the
                            // query.
                            log_class._Log_Description += "بازه تاریخ : " + this.TDate1_Tafsil.Text + " _ " + this.TDate2_Tafsil.Text + Environment.NewLine;
                        }

                        //Sanad_Tafsil
                        if (chkSanad_Tafsil.Checked)
                        {
                            log_class._Log_Description += "بازه سند : " + this.txtNumber_Sanad1_Tafsil.Text + " _ " + this.txtNumber_Sanad2_Tafsil.Text + Environment.NewLine;
                        }

                        // The log insert runs before Commit, so a failed insert also rolls back
                        // the moved rows.
                        if (!log_class.insert1()) throw new Exception();

                        //End
                        DataLayer.DataAccessLayer.objTrans.Commit();
                        // Disposing and nulling the shared transaction after Commit keeps the
                        // catch from rolling back a finished one, since the catch acts only on a
                        // non-null objTrans.
                        DataLayer.DataAccessLayer.objTrans.Dispose();
                        DataLayer.DataAccessLayer.objTrans = null;

                        Cursor = Cursors.Default;

                        PBar.Value = PBar.Maximum;
                        FarsiMessageBox.MsgBox.ShowMessage(0
                    , ".انتقال حساب با موفقیت انجام پذیرفت", "انتقال", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        PBar.Visible = false;
                        // Returning still runs the finally block, which closes con1.
                        return;
                    }

                    // Add tbl_S1
                    if (dg2["Cd_Tafsl_To_Tafsil", 0].Value.ToString() == "")
                    {
                        // Second case, reached only when the source has a Tafsl code and the
                        // destination does not, because the both-empty case returned above. The
                        // Tafsl name and code are blanked so the rows take only the destination
                        // Moen and Hesab values.
                        s2_class._Name_Hst_S2 = "";
                        s2_class._Code_Hst_S2 = "";

                        s2_class._Name_HsMt_S2 = dg2["Nam_Moen_To_Tafsil", 0].Value.ToString();
                        s2_class._Code_HsMt_S2 = dg2["Cd_Moen_To_Tafsil", 0].Value.ToString();

                        s2_class._Code_HsKt_S2 = dg2["Cd_Moen_To_Tafsil", 0].Value.ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dg2["Cd_Moen_To_Tafsil", 0].Value.ToString().Substring(0, 2);
                        // Unlike the first case, this path also sets _Name_tbl_Self_Hesab_S2 from
                        // the destination grid.
                        s2_class._Name_tbl_Self_Hesab_S2 = dg2["Name_tbl_Hesab_To_Tafsil", 0].Value.ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dg2["ID_tbl_Hesab_To_Tafsil", 0].Value.ToString());

                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_S2"].ToString());

                            if (!s2_class.Transfer_Moein1_Taransaction()) throw new Exception();
                            PBar.Value = i;
                        }
                    }

                    // Third case: the destination has a Tafsl code, so its name and code are
                    // copied in and the rest is set as in the second case. The two conditions are
                    // opposites, so exactly one of these loops runs.
                    if (dg2["Cd_Tafsl_To_Tafsil", 0].Value.ToString() != "")
                    {
                        s2_class._Name_Hst_S2 = dg2["Nam_Tafsl_To_Tafsil", 0].Value.ToString();
                        s2_class._Code_Hst_S2 = dg2["Cd_Tafsl_To_Tafsil", 0].Value.ToString();

                        s2_class._Name_HsMt_S2 = dg2["Nam_Moen_To_Tafsil", 0].Value.ToString();
                        s2_class._Code_HsMt_S2 = dg2["Cd_Moen_To_Tafsil", 0].Value.ToString();

                        s2_class._Code_HsKt_S2 = dg2["Cd_Moen_To_Tafsil", 0].Value.ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dg2["Cd_Moen_To_Tafsil", 0].Value.ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dg2["Name_tbl_Hesab_To_Tafsil", 0].Value.ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dg2["ID_tbl_Hesab_To_Tafsil", 0].Value.ToString());

                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_S2"].ToString());

                            if (!s2_class.Transfer_Moein1_Taransaction()) throw new Exception();
                            PBar.Value = i;
                        }

                    }



                    // From here the steps mirror the first case: build the description, insert the
                    // log, commit, clear objTrans and show the success message.
                    log_class._Log_Description = "*انتقال حساب*" + Environment.NewLine;
                    if (dg1["Cd_Tafsl_Az_Tafsil", 0].Value.ToString() == "")
                    {
                        log_class._Log_Description += "از حساب : " + dg1["Nam_Moen_Az_Tafsil", 0].Value.ToString() + " _ " + dg1["Cd_Moen_Az_Tafsil", 0].Value.ToString() + Environment.NewLine;
                    }
                    else
                    {
                        log_class._Log_Description += "از حساب : " + dg1["Nam_Moen_Az_Tafsil", 0].Value.ToString() + " _ " + dg1["Cd_Moen_Az_Tafsil", 0].Value.ToString()
                            + " _ " + dg1["Nam_Tafsl_Az_Tafsil", 0].Value.ToString() + " _ " + dg1["Cd_Tafsl_Az_Tafsil", 0].Value.ToString() + Environment.NewLine;
                    }

                    if (dg2["Cd_Tafsl_To_Tafsil", 0].Value.ToString() == "")
                    {
                        log_class._Log_Description += "به حساب : " + dg2["Nam_Moen_To_Tafsil", 0].Value.ToString() + " _ " + dg2["Cd_Moen_To_Tafsil", 0].Value.ToString() + Environment.NewLine;
                    }
                    else
                    {
                        log_class._Log_Description += "به حساب : " + dg2["Nam_Moen_To_Tafsil", 0].Value.ToString() + " _ " + dg2["Cd_Moen_To_Tafsil", 0].Value.ToString()
                            + " _ " + dg2["Nam_Tafsl_To_Tafsil", 0].Value.ToString() + " _ " + dg2["Cd_Tafsl_To_Tafsil", 0].Value.ToString() + Environment.NewLine;
                    }

                    if (chkDate_Tafsil.Checked)
                    {
                        log_class._Log_Description += "بازه تاریخ : " + this.TDate1_Tafsil.Text + " _ " + this.TDate2_Tafsil.Text + Environment.NewLine;
                    }

                    //Sanad_Tafsil
                    if (chkSanad_Tafsil.Checked)
                    {
                        log_class._Log_Description += "بازه سند : " + this.txtNumber_Sanad1_Tafsil.Text + " _ " + this.txtNumber_Sanad2_Tafsil.Text + Environment.NewLine;
                    }
                    if (!log_class.insert1()) throw new Exception();

                    //End
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;

                    Cursor = Cursors.Default;

                    PBar.Value = PBar.Maximum;
                    FarsiMessageBox.MsgBox.ShowMessage(0
                , ".انتقال حساب با موفقیت انجام پذیرفت", "انتقال", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    PBar.Visible = false;
                }
                // End Search!=0
            }
            catch (Exception ex)
            {
                // On any failure the cursor is restored and the message shown before the rollback.
                Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0,
                    ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                // A rollback happens only while a transaction is still held; after a successful
                // commit the field is already null.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // con1 is closed on every exit, including the failed-validation return and the
                // zero-row case.
                Cursor = Cursors.Default;
                DataLayer.DataAccessLayer.con1.Close();
            }
        }

        #endregion

        #region Event Raise

        /// <summary>
        /// Escape closes the form. Keys pressed in child controls reach this handler only when the
        /// form's KeyPreview is set.
        /// </summary>
        private void frmTransfer_Sarfasl_Sanad_KeyDown(object sender, KeyEventArgs e)
        {
            //Esc
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Column 0 gets a one-based row number each time a cell in that row is formatted;
                // for example, row index 4 shows 5.
                this.dg.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

                // The two amount columns are found by name in the current row and compared with
                // e.ColumnIndex; only Bedehkar_S2 and Bestankar_S2 are reformatted.
                if (e.ColumnIndex == dg["Bedehkar_S2", e.RowIndex].ColumnIndex
                    || e.ColumnIndex == dg["Bestankar_S2", e.RowIndex].ColumnIndex)
                {
                    // Non-empty amounts are parsed as double and shown with "N0", meaning rounded
                    // with group separators and no decimals. For example, 1234567.6 shows as
                    // 1,234,568 under a culture that uses commas, while null or empty cells are
                    // left as they are.
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("N0");
                }
            }
            catch (Exception ex)
            {
                // A parse failure or a missing column is reported in a message box instead of
                // escaping from the formatting event.
                FarsiMessageBox.MsgBox.ShowMessage(0
                    , ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        /// <summary>
        /// Frees the components container only on explicit disposal, then hands off to the base
        /// Form disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
