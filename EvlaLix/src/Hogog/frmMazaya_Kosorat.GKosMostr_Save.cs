/*
 * Validates and saves one non-continuous deduction record (tbl_GKosMostr) from the form's name,
 * code, checkbox and expense-account fields. The save button first runs Check_Valid_Values3 and
 * then Check_Hesabs3, which looks up every account code in the single expense-grid row, fills in
 * the matching names, and stops the save with a warning on the first code it can't resolve. The
 * save then inserts when ID_tbl_GKosMostr1 is zero and updates otherwise, copying values into
 * GKosMostr_Class before calling Insert or Update. It writes a log entry and calls
 * Load_dgKosorat_GMostr, which is the same call the cancel button makes. The shared dtSearch table
 * is overwritten by every lookup, so each result is read right after its query.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FarsiMessageBox;

namespace EvlaLix.Hogog
{
    public partial class frmMazaya_Kosorat : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns true when the expense row's ledger (moen) code and detail (tafsil) code resolve
        /// in the database, and false after showing a warning otherwise. As a side effect it writes
        /// the looked-up names back into the grid's name columns. For a detail-capable ledger with
        /// no detail entered, it also fills the table-name and ID columns. Any exception, such as a
        /// missing grid cell or a non-numeric ID, is caught and reported, and the method returns
        /// false.
        /// </summary>
        private bool Check_Hesabs3()
        {
            try
            {
                int i = 0;
                // The loop bound is 1, so only grid row 0 is examined. Callers and the save code
                // below read row 0 directly.
                while (i < 1)
                {
                    // A row whose ledger code or ledger name is blank is skipped without any
                    // check, so an empty expense row passes validation and the method returns
                    // true.
                    if (dgHaz_GKosMostr["Cd_Moen_Haz_GKosMostr", i].Value.ToString().Trim() == ""
                        || dgHaz_GKosMostr["Nam_Moen_Haz_GKosMostr", i].Value.ToString().Trim() == "")
                    {
                    }
                    else
                    {
                        // Quotes in the typed code are doubled before the code is placed in the
                        // N'...' literal. The lookup matches on the account code, not the
                        // displayed name.
                        dtSearch = GKosMostr_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaz_GKosMostr["Cd_Moen_Haz_GKosMostr", i].Value.ToString().Trim().Replace("'", "''") + "'");
                        // No matching ledger account falls through to the final else, which warns
                        // and rejects the save.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The name in the grid is overwritten with the stored name, so a name
                            // the user typed by hand is replaced by the database value.
                            dgHaz_GKosMostr["Nam_Moen_Haz_GKosMostr", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            // Tafsir_Pazir decides whether a detail account applies to this
                            // ledger. When it is false, the detail columns are not checked at all.
                            // Convert.ToBoolean throws on any text other than "True" or "False",
                            // and the catch block turns that into a failed check.
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                // Both detail code and detail name blank: the ledger account
                                // itself becomes the posting target. The table-name column is set
                                // to tbl_Sarfasl and the ID column to the ledger's ID_tbl_Sarfasl,
                                // which the save handler later parses with long.Parse.
                                if (dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", i].Value.ToString().Trim() == ""
                                && dgHaz_GKosMostr["Nam_Tafsl_Haz_GKosMostr", i].Value.ToString().Trim() == "")
                                {
                                    dgHaz_GKosMostr["Name_tbl_Hesab_Haz_GKosMostr", i].Value = "tbl_Sarfasl";
                                    dgHaz_GKosMostr["ID_tbl_Hesab_Haz_GKosMostr", i].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                                else if ((dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", i].Value.ToString().Trim() != ""
                                        && dgHaz_GKosMostr["Nam_Tafsl_Haz_GKosMostr", i].Value.ToString().Trim() == "")
                                        || (dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", i].Value.ToString().Trim() == ""
                                        && dgHaz_GKosMostr["Nam_Tafsl_Haz_GKosMostr", i].Value.ToString().Trim() != ""))
                                {
                                    // Exactly one of detail code or detail name filled counts as
                                    // an inconsistent entry and rejects the save.
                                    MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای هزینه کسورات غیر مستمر نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                else
                                {
                                    // Both detail fields are filled here. Which table holds the
                                    // detail account comes from the Name_tbl_Hesab column already
                                    // in the grid row, because this branch does not set it.
                                    if (dgHaz_GKosMostr["Name_tbl_Hesab_Haz_GKosMostr", i].Value.ToString().Trim() == "tbl_Sarfasl")
                                    {
                                        // For a chart-of-accounts detail, the code is matched
                                        // against Code_Hesab_Sarfasl, just like the ledger lookup
                                        // above.
                                        dtSearch = GKosMostr_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                        if (dtSearch.Rows.Count > 0)
                                            dgHaz_GKosMostr["Nam_Tafsl_Haz_GKosMostr", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                        else
                                        {
                                            MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای هزینه کسورات غیر مستمر در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                    }
                                    else if (dgHaz_GKosMostr["Name_tbl_Hesab_Haz_GKosMostr", i].Value.ToString().Trim() == "tbl_Anbar")
                                    {
                                        // A warehouse detail is found by Code_Anbar, and its
                                        // Name_Anbar becomes the displayed detail name.
                                        dtSearch = GKosMostr_Class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                        if (dtSearch.Rows.Count > 0)
                                            dgHaz_GKosMostr["Nam_Tafsl_Haz_GKosMostr", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                                        else
                                        {
                                            MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای هزینه کسورات غیر مستمر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                    }
                                    else if (dgHaz_GKosMostr["Name_tbl_Hesab_Haz_GKosMostr", i].Value.ToString().Trim() == "tbl_Sandog")
                                    {
                                        // A cash-box detail is matched on the cash box's linked
                                        // detail-account code, not on a cash-box code of its own.
                                        dtSearch = GKosMostr_Class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                        if (dtSearch.Rows.Count > 0)
                                            dgHaz_GKosMostr["Nam_Tafsl_Haz_GKosMostr", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                                        else
                                        {
                                            MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای هزینه کسورات غیر مستمر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                    }
                                    else if (dgHaz_GKosMostr["Name_tbl_Hesab_Haz_GKosMostr", i].Value.ToString().Trim() == "tbl_Hesab")
                                    {
                                        // For a bank-account detail, the displayed "name" is the
                                        // account number (Number_Hesab).
                                        dtSearch = GKosMostr_Class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                        if (dtSearch.Rows.Count > 0)
                                            dgHaz_GKosMostr["Nam_Tafsl_Haz_GKosMostr", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                        else
                                        {
                                            MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای هزینه کسورات غیر مستمر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                    }
                                    else if (dgHaz_GKosMostr["Name_tbl_Hesab_Haz_GKosMostr", i].Value.ToString().Trim() == "tbl_SA")
                                    {
                                        // For a tbl_SA detail, the name shown is N_Taraf_SA,
                                        // matched through its linked detail-account code.
                                        dtSearch = GKosMostr_Class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                        if (dtSearch.Rows.Count > 0)
                                            dgHaz_GKosMostr["Nam_Tafsl_Haz_GKosMostr", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                                        else
                                        {
                                            MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای هزینه کسورات غیر مستمر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                    }
                                    else if (dgHaz_GKosMostr["Name_tbl_Hesab_Haz_GKosMostr", i].Value.ToString().Trim() == "tbl_Tankhah")
                                    {
                                        // A petty-cash (tankhah) detail has no name column of its
                                        // own. The join to tbl_TarafHesab supplies the holder's
                                        // Name_TarafHesab for display.
                                        dtSearch = GKosMostr_Class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                        if (dtSearch.Rows.Count > 0)
                                            dgHaz_GKosMostr["Nam_Tafsl_Haz_GKosMostr", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                        else
                                        {
                                            MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای هزینه کسورات غیر مستمر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }

                                    }
                                    else if (dgHaz_GKosMostr["Name_tbl_Hesab_Haz_GKosMostr", i].Value.ToString().Trim() == "tbl_TarafHesab")
                                    {
                                        // Unlike the code-based branches, this one looks up by the
                                        // numeric ID column, not by the typed detail code.
                                        // long.Parse throws on a blank or non-numeric ID, and the
                                        // outer catch then rejects the save. Because the parsed
                                        // value is rendered back with ToString, only digits reach
                                        // the SQL text.
                                        dtSearch = GKosMostr_Class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dgHaz_GKosMostr["ID_tbl_Hesab_Haz_GKosMostr", i].Value.ToString().Trim()).ToString() + "");
                                        if (dtSearch.Rows.Count > 0)
                                            dgHaz_GKosMostr["Nam_Tafsl_Haz_GKosMostr", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                        else
                                        {
                                            MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای هزینه کسورات غیر مستمر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                    }
                                    else if (dgHaz_GKosMostr["Name_tbl_Hesab_Haz_GKosMostr", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                                    {
                                        // Same ID-based lookup as the tbl_TarafHesab branch,
                                        // against tbl_SayerTafsil.
                                        dtSearch = GKosMostr_Class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + long.Parse(dgHaz_GKosMostr["ID_tbl_Hesab_Haz_GKosMostr", i].Value.ToString().Trim()).ToString() + "");
                                        if (dtSearch.Rows.Count > 0)
                                            dgHaz_GKosMostr["Nam_Tafsl_Haz_GKosMostr", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                                        else
                                        {
                                            MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای هزینه کسورات غیر مستمر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        {
                                            // Any other table name in the row is rejected as an
                                            // invalid detail type.
                                            MsgBox.ShowMessage(0, ".تفصیل وارد شده برای هزینه کسورات غیر مستمر نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Reached when the ledger code from the first lookup has no row in
                            // tbl_Sarfasl.
                            MsgBox.ShowMessage(0, ".حساب معین وارد شده برای هزینه کسورات غیر مستمر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    i = i + 1;
                }
                // Reached only if row 0 was skipped or passed every check that applies to it.
                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Saves the form in one of two modes, chosen by ID_tbl_GKosMostr1: zero inserts a new
        /// record and nonzero updates the record selected in dgKosorat_GMostr. Both validation
        /// methods must pass first, and either one returning false ends the handler with nothing
        /// saved. Any exception resets the cursor and shows its message.
        /// </summary>
        private void btnSave_GKosMostr_Click(object sender, EventArgs e)
        {
            try
            {
                // Check_Valid_Values3 runs before the account lookups, so the database is not
                // queried for rows it rejects.
                if (Check_Valid_Values3() == false)
                    return;

                // This call also fills the grid's name, table-name and ID columns that are read
                // further down.
                if (Check_Hesabs3() == false)
                    return;

                if (ID_tbl_GKosMostr1 == 0)
                {
                    // Insert mode only: a name already present in tbl_GKosMostr blocks the insert.
                    // Edit mode does no duplicate check on name or code.
                    dtSearch = GKosMostr_Class.select("select Cod_GKosMostr from tbl_GKosMostr where Nam_GKosMostr=N'" + txtNam_GKosMostr.Text.Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, ".نام کسورات مستمر تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        dtSearch.Dispose();
                        return;
                    }

                    // Loops until the code in txtCod_GKosMostr is unused, raising the text by one
                    // on each clash. The max query only tests whether any code exists; its value
                    // is not used. Example: the text holds 105 and codes 105 and 106 are taken, so
                    // the loop tries 106 and then 107, and saves 107. The code written back to the
                    // text box is what gets saved and logged.
                    int Cod_Tekrari = 1;
                    while (Cod_Tekrari == 1)
                    {
                        dtSearch = GKosMostr_Class.select("select Cod_GKosMostr from tbl_GKosMostr where Cod_GKosMostr=N'" + txtCod_GKosMostr.Text.Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            Cod_Tekrari = 1;
                            dtSearch = KosMostr_Class.select("select max(Cod_GKosMostr) as Last_Cod_GKosMostr from tbl_GKosMostr");
                            // When the max comes back empty the code restarts at "100".
                            // Int64.Parse throws on non-numeric text, which the catch reports.
                            if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Cod_GKosMostr"].ToString() != "")
                                txtCod_GKosMostr.Text = (Int64.Parse(txtCod_GKosMostr.Text) + 1).ToString();
                            else
                                txtCod_GKosMostr.Text = "100";
                        }
                        else
                            Cod_Tekrari = 0;
                    }
                    this.Cursor = Cursors.WaitCursor;
                    GKosMostr_Class._Nam_GKosMostr = txtNam_GKosMostr.Text.Trim();
                    // Int32.Parse limits the saved code to the int range, even though the clash
                    // loop above uses Int64.
                    GKosMostr_Class._Cod_GKosMostr = Int32.Parse(txtCod_GKosMostr.Text.Trim());

                    // With no ledger code in row 0, the expense-account properties are not
                    // assigned here and keep whatever GKosMostr_Class already holds.
                    if (dgHaz_GKosMostr["Cd_Moen_Haz_GKosMostr", 0].Value.ToString().Trim() != "")
                    {
                        GKosMostr_Class._Cd_Moen_Haz_GKosMostr = dgHaz_GKosMostr["Cd_Moen_Haz_GKosMostr", 0].Value.ToString();
                        GKosMostr_Class._Cd_Tafsl_Haz_GKosMostr = dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", 0].Value.ToString();
                        // Rows[0] is read without a count check. This depends on Check_Hesabs3
                        // having already confirmed the ledger code exists.
                        dtSearch = GKosMostr_Class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaz_GKosMostr["Cd_Moen_Haz_GKosMostr", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                        // A ledger without details always posts to itself: any detail code is
                        // cleared and the target becomes tbl_Sarfasl with the ledger's ID. This
                        // matches what Check_Hesabs3 writes for the blank-detail case.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            GKosMostr_Class._Cd_Tafsl_Haz_GKosMostr = "";
                            GKosMostr_Class._Name_tbl_Hesab_Haz_GKosMostr = "tbl_Sarfasl";
                            GKosMostr_Class._ID_tbl_Hesab_Haz_GKosMostr = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            // A detail-capable ledger takes its target table and ID from the grid.
                            // long.Parse requires the ID column to hold a number at this point.
                            GKosMostr_Class._Name_tbl_Hesab_Haz_GKosMostr = dgHaz_GKosMostr["Name_tbl_Hesab_Haz_GKosMostr", 0].Value.ToString();
                            GKosMostr_Class._ID_tbl_Hesab_Haz_GKosMostr = long.Parse(dgHaz_GKosMostr["ID_tbl_Hesab_Haz_GKosMostr", 0].Value.ToString());
                        }
                    }
                    GKosMostr_Class._chkMalyat_GKosMostr = chkMalyat_GKosMostr.Checked;
                    GKosMostr_Class._chkBime_GKosMostr = chkBime_GKosMostr.Checked;

                    GKosMostr_Class.Insert();

                    // The new record's ID is taken as the largest ID_tbl_GKosMostr right after
                    // Insert. It is then passed, with the current fiscal year ID and the action
                    // "Sbt_Al_Ghyr_Kos", to the Proc_tbl_Sabt_Karkard stored procedure.
                    dtSearch = GMzyMostr_Class.select("select max(ID_tbl_GKosMostr) as ID_tbl_GKosMostr from tbl_GKosMostr");
                    bool yyh = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Exec_Procedure("Proc_tbl_Sabt_Karkard", Int32.Parse(dtSearch.Rows[0]["ID_tbl_GKosMostr"].ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "Sbt_Al_Ghyr_Kos");

                    // The cursor was set to wait before the insert. The catch block also resets
                    // it, so a failure part way through does not leave the wait cursor on screen.
                    this.Cursor = Cursors.Default;

                    // The log text is rebuilt from empty, so nothing from an earlier entry carries
                    // over. It holds a title line, the name, and the saved code.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*تعریف کسورات غیر مستمر*" + Environment.NewLine;
                    log_class._Log_Description += "نام کسورات غیر مستمر : " + txtNam_GKosMostr.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "کد : " + txtCod_GKosMostr.Text.Trim();
                    log_class._Form_Name = "فرم تعریف کسورات غیر مستمر";
                    log_class.insert();
                    Load_dgKosorat_GMostr();
                }
                else if (ID_tbl_GKosMostr1 != 0)
                {
                    // In edit mode the record ID comes from the current row of dgKosorat_GMostr,
                    // not from ID_tbl_GKosMostr1. If nothing is selected, CurrentRow is null and
                    // the catch reports the error.
                    GKosMostr_Class._ID_tbl_GKosMostr = Int32.Parse(dgKosorat_GMostr["ID_tbl_GKosMostr", dgKosorat_GMostr.CurrentRow.Index].Value.ToString());
                    GKosMostr_Class._Nam_GKosMostr = txtNam_GKosMostr.Text.Trim();
                    GKosMostr_Class._Cod_GKosMostr = Int32.Parse(txtCod_GKosMostr.Text.Trim());

                    // Same expense-account mapping as the insert branch, including the assumption
                    // that the ledger lookup returns a row.
                    if (dgHaz_GKosMostr["Cd_Moen_Haz_GKosMostr", 0].Value.ToString().Trim() != "")
                    {
                        GKosMostr_Class._Cd_Moen_Haz_GKosMostr = dgHaz_GKosMostr["Cd_Moen_Haz_GKosMostr", 0].Value.ToString();
                        GKosMostr_Class._Cd_Tafsl_Haz_GKosMostr = dgHaz_GKosMostr["Cd_Tafsl_Haz_GKosMostr", 0].Value.ToString();
                        dtSearch = GKosMostr_Class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaz_GKosMostr["Cd_Moen_Haz_GKosMostr", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            GKosMostr_Class._Cd_Tafsl_Haz_GKosMostr = "";
                            GKosMostr_Class._Name_tbl_Hesab_Haz_GKosMostr = "tbl_Sarfasl";
                            GKosMostr_Class._ID_tbl_Hesab_Haz_GKosMostr = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            GKosMostr_Class._Name_tbl_Hesab_Haz_GKosMostr = dgHaz_GKosMostr["Name_tbl_Hesab_Haz_GKosMostr", 0].Value.ToString();
                            GKosMostr_Class._ID_tbl_Hesab_Haz_GKosMostr = long.Parse(dgHaz_GKosMostr["ID_tbl_Hesab_Haz_GKosMostr", 0].Value.ToString());
                        }
                    }
                    GKosMostr_Class._chkMalyat_GKosMostr = chkMalyat_GKosMostr.Checked;
                    GKosMostr_Class._chkBime_GKosMostr = chkBime_GKosMostr.Checked;

                    GKosMostr_Class.Update();

                    // The edit log records the name only, without the code.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*ویرایش اطلاعات کسورات غیر مستمر*" + Environment.NewLine;
                    log_class._Log_Description += "نام کسورات غیر مستمر : " + txtNam_GKosMostr.Text.Trim() + Environment.NewLine;
                    log_class._Form_Name = "فرم تعریف کسورات غیر مستمر";
                    log_class.insert();
                    Load_dgKosorat_GMostr();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Cancel discards the edits by making the same Load_dgKosorat_GMostr call that follows a
        /// successful save.
        /// </summary>
        private void btnCancel_GKosMostr_Click(object sender, EventArgs e)
        {
            Load_dgKosorat_GMostr();
        }

        /// <summary>
        /// Column 0 of dgKosorat_GMostr always shows a 1-based row number instead of its bound
        /// value. For example, the row at index 4 shows "5". Header cells (RowIndex -1) are left
        /// alone.
        /// </summary>
        private void dgKosorat_GMostr_CellFormatting(object sender,DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                e.Value = (e.RowIndex + 1).ToString();
                e.FormattingApplied = true;
            }
        }
    }
	
}
