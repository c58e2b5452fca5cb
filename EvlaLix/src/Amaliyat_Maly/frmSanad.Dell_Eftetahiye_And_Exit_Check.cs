/*
 * Deletes an opening-balance accounting document and checks, when leaving the form, that the
 * accounts a saved document points to still exist. Dell_Sanad_Eftetahiye first makes sure the
 * document still exists and is not in the "دائم" state. It then makes sure that removing the
 * opening stock quantities would not push any item's stock below zero. Only then does it delete
 * the per-item rows, the detail lines, the attached files and the header, write a log entry, and
 * commit DataAccessLayer.objTrans; any failure rolls it back.
 * Check_Values_To_Save_When_ExitFrom_This_Page resolves each line of dtOld_S1 to its current
 * ledger and detail account names, filling Arr_Moein_Rows and Arr_Tafsil_Rows by row index. Both
 * methods share the form fields dtSearch and dtOld_S1.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
public partial class frmSanad : Form
{
    /// <summary>
    /// Deletes the opening document _ID_tbl_S1 of the current fiscal year. The guard checks, each
    /// of which can end the method early, run before any delete call. After that, a failed step
    /// throws so that the catch can undo everything at once.
    /// </summary>
    private void Dell_Sanad_Eftetahiye()
    {
        try
        {


            // Re-reads the header within the current fiscal year, because another form may have
            // deleted it since this one loaded; if no row comes back, the form closes without
            // saving.
            dtSearch = s1_class.select("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + _ID_tbl_S1.ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
            if (!(dtSearch.Rows.Count > 0))
            {

                FarsiMessageBox.MsgBox.ShowMessage(0, ".سند توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // The flag is set before Close() so that the form's closing logic skips its
                // save-on-exit path for a record that is already gone.
                Close_This_Page_Without_Update = "Close_Without_Update";
                Close();
                return;
            }
            // Loads the header and line data into dtOld_S1 before anything is deleted; later steps
            // read row 0 of it for the status check and for the log text after the rows are gone.
            dtOld_S1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S1", _ID_tbl_S1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmSanad");
            // The double negation means the block runs only when Vazyat_S1 equals "دائم"; a
            // document in that state is refused and the form closes.
            if (!(dtOld_S1.Rows[0]["Vazyat_S1"].ToString() != "دائم"))
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ".سند افتتاحیه قطعی شده است. امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                Close_This_Page_Without_Update = "Close_Without_Update";
                Close();
                return;
            }


            // The chart-of-accounts class checks the document's lines before deletion and returns
            // false to stop here; no data has been changed yet, so the method can simply return.
            if(!sarfasl_class.Check_Mnd_And_Type_Mnd_Hesab_Sandog_When_Deleting(dtOld_S1)) { return; }

            DataTable dtKalaOff = new DataTable();
            // Fetches, for the current fiscal year, the items whose opening quantities this
            // deletion would remove, with item id, warehouse id, quantity and name; the two 0L
            // arguments and the form name are passed as given.
            dtKalaOff = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Kala("Proc_Kala", "Select_Kala_To_Del_S1_Eftetahye", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, 0L, 0L, "", "frmAmaliyat_AvalDore");


            // The first pass only validates, so a shortfall on any item stops the whole delete
            // before any item row has been touched.
            for (int j = 0; j <= dtKalaOff.Rows.Count - 1; j++)
            {
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dtKalaOff.Rows[j]["ID_tbl_Kala"].ToString()), int.Parse(dtKalaOff.Rows[j]["ID_tbl_Anbar"].ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "one", "@frmSanad");
                // Takes the item's current stock in its warehouse and subtracts the opening
                // quantity. Example: stock 5 and opening quantity 8 gives -3, so deletion is
                // refused; stock 8 and quantity 8 gives 0, which is allowed. Both values are
                // parsed from text, so a non-numeric value throws and lands in the catch.
                if (double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()) - double.Parse(dtKalaOff.Rows[j]["Avl_Tedad_Kala"].ToString()) < 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, " امکان حذف سند افتتاحیه وجود ندارد، زیرا موجودی کالا: " + dtKalaOff.Rows[j]["Name_Kala"].ToString() + "  برای انبار پیش فرض انتخاب شده، منفی می شود ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
            }

            // The second pass deletes the per-item quantity rows for each item in the current
            // fiscal year. From here on, a false result is turned into an exception so that the
            // catch rolls back the work done so far.
            for (int j = 0; j <= dtKalaOff.Rows.Count - 1; j++)
            {
                Tedad_Fi_Kala_class._ID_tbl_Kala = long.Parse(dtKalaOff.Rows[j]["ID_tbl_Kala"].ToString());
                Tedad_Fi_Kala_class._ID_tbl_SalMaly = ClassLayer.GlobalVars.Global_ID_tbl_SalMaly;
                if (!Tedad_Fi_Kala_class.Delete_Taransaction()) throw new Exception();
            }


            #region دریافت از آدرس های نام و کد قبلی - حساب های تفصیلی
            // Picks the detail lines in this fiscal year that were created from tbl_DA rows with
            // Use_AvalD=1, matching both tables on the same fiscal year. Each one is flagged
            // through _Trans_Frm_Old_V_Ch before the lines themselves are deleted below.
            dtSearch = s2_class.select_Taransaction("select ID_tbl_S2 FROM tbl_S2 \r\n" +
                "                                           inner join tbl_DA on tbl_S2.Created_By_Tb_I_S2=tbl_DA.ID_tbl_DA\r\n" +
                "                                           where Use_AvalD=1 AND Created_By_Tb_N_S2=N'tbl_DA' AND tbl_S2.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + "AND tbl_DA.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " ORDER BY ID_tbl_S2 ASC ");
            // Flags one line at a time. The flag and id are set on the shared s2_class object
            // before every update call, because that call reads them from the object.
            for (int j = 0; j <= dtSearch.Rows.Count - 1; j++)
            {
                s2_class._Trans_Frm_Old_V_Ch = true;
                s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[j]["ID_tbl_S2"].ToString());
                if (!s2_class.Update_Trans_Frm_Old_V_Ch_Taransaction()) throw new Exception();
            }
            // Does the same for lines created from tbl_PA rows. It reuses dtSearch, which replaces
            // the tbl_DA result that has already been processed.
            dtSearch = s2_class.select_Taransaction("select ID_tbl_S2 FROM tbl_S2 \r\n" +
                "                                           inner join tbl_PA on tbl_S2.Created_By_Tb_I_S2=tbl_PA.ID_tbl_PA\r\n" +
                "                                           where Use_AvalD=1 AND Created_By_Tb_N_S2=N'tbl_PA' AND tbl_S2.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + "AND tbl_PA.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " ORDER BY ID_tbl_S2 ASC ");
            for (int j = 0; j <= dtSearch.Rows.Count - 1; j++)
            {
                s2_class._Trans_Frm_Old_V_Ch = true;
                s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[j]["ID_tbl_S2"].ToString());
                if (!s2_class.Update_Trans_Frm_Old_V_Ch_Taransaction()) throw new Exception();
            }

            #endregion
            // Deletes children before the parent: all detail lines of the document, then the files
            // attached to it under type "tbl_S1", and the header last.
            s2_class._ID_tbl_S1 = _ID_tbl_S1;
            if (!s2_class.Delete_By_ID_tbl_S1_Taransaction()) { throw new Exception(); }
            files_S1_class._ID_tbl = _ID_tbl_S1;
            files_S1_class._Typ_Tbl = "tbl_S1";
            if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction()) { throw new Exception(); }
            s1_class._ID_tbl_S1 = _ID_tbl_S1;
            if (!s1_class.Delete_Taransaction()) { throw new Exception(); }

            #region log

            // Builds the audit text from the dtOld_S1 snapshot taken before the deletes, so the
            // number, date, type, status, description, total and creator of the removed document
            // are still available.
            log_class._Log_Description = "*حذف سند*" + Environment.NewLine;
            log_class._Log_Description += "شماره سند  : " + dtOld_S1.Rows[0]["Number_S1"].ToString() + Environment.NewLine;
            log_class._Log_Description += "شماره عطف سند  : " + _ID_tbl_S1.ToString() + Environment.NewLine;
            log_class._Log_Description += "تاریخ  : " + dtOld_S1.Rows[0]["Date_S1"].ToString() + Environment.NewLine;

            log_class._Log_Description += "نوع سند  : " + dtOld_S1.Rows[0]["Type_S1"].ToString() + Environment.NewLine;
            log_class._Log_Description += "وضعیت سند  : " + dtOld_S1.Rows[0]["Vazyat_S1"].ToString() + Environment.NewLine;

            log_class._Log_Description += "شرح سند  : " + dtOld_S1.Rows[0]["Desc_S1"].ToString() + Environment.NewLine;
            log_class._Log_Description += "جمع سند  : " + dtOld_S1.Rows[0]["J_S1"].ToString() + Environment.NewLine;
            log_class._Log_Description += "کاربر سیستم ایجاد کننده : " + dtOld_S1.Rows[0]["Username"].ToString() + Environment.NewLine;
            // The deleting user is read from row 0 of the current user's permission table, and the
            // creator from the document snapshot.
            log_class._Log_Description += "کاربر سیستم حذف کننده : " + ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString() + Environment.NewLine;
            

            // If the log insert fails, it throws like the deletes, so the document is not removed
            // without its log entry.
            if (!log_class.insert1()) { throw new Exception(); }
            #endregion



            // Commits the shared transaction, then disposes it and clears the field so that later
            // code does not reuse a finished transaction.
            DataLayer.DataAccessLayer.objTrans.Commit();
            DataLayer.DataAccessLayer.objTrans.Dispose();
            DataLayer.DataAccessLayer.objTrans = null;
            return;
        }
        catch (Exception f)
        {
            // Shows the exception text. For the bare exceptions thrown above, this is the
            // framework's default message rather than a specific reason.
            FarsiMessageBox.MsgBox.ShowMessage(0, f.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            // The null check covers failures that happen before any transactional call, when
            // objTrans may not exist; otherwise the transaction is rolled back, disposed and
            // cleared.
            if (DataLayer.DataAccessLayer.objTrans != null)
            {
                DataLayer.DataAccessLayer.objTrans.Rollback();
                DataLayer.DataAccessLayer.objTrans.Dispose();
                DataLayer.DataAccessLayer.objTrans = null;
            }

        }
        finally
        {
            // Runs on every exit, including the early returns after the guard checks, so con1 is
            // closed whether or not anything was deleted.
            DataLayer.DataAccessLayer.con1.Close();

        }

    }
    /// <summary>
    /// Returns true only when the document has not been changed elsewhere and every line's ledger
    /// account, detail account and currencies still resolve. Along the way it fills Arr_Moein_Rows
    /// and Arr_Tafsil_Rows with the current names, one slot per row of dtOld_S1.
    /// </summary>
    private bool Check_Values_To_Save_When_ExitFrom_This_Page()
    {
        try
        {

            // Compares the stored dt_Old_Update snapshot with the database. If the document was
            // changed by someone else, the form closes without saving and returns false.
            if (!s1_class.Chek_AllReady_Updated(dt_Old_Update, _ID_tbl_S1))
            {
                Close_This_Page_Without_Update = "Close_Without_Update";
                Close();
                return false;
            }

            // The arrays are sized to the number of rows in dtOld_S1 and filled with empty
            // strings, so a row without a detail account, or with an unrecognized source table,
            // keeps "" instead of null.
            Arr_Moein_Rows = new string[dtOld_S1.Rows.Count];
            Arr_Tafsil_Rows = new string[dtOld_S1.Rows.Count];
            for (int j = 0; j <= dtOld_S1.Rows.Count - 1; j++)
            {
                Arr_Moein_Rows[j] = "";
                Arr_Tafsil_Rows[j] = "";
            }
            for (int j = 0; j <= dtOld_S1.Rows.Count - 1; j++)
            {
                #region حساب معین قبلی
                // Looks up the ledger account by the code stored on the line. Single quotes are
                // doubled so the code can sit inside the N'...' literal. A missing code stops the
                // whole check at the first failing row.
                dtSearch = sarfasl_class.select("select ID_tbl_Sarfasl,Tafsir_Pazir,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dtOld_S1.Rows[j]["Code_HsMt_S2"].ToString().Replace("'", "''") + "'");
                if (!(dtSearch.Rows.Count > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین قبلی بنام " + dtOld_S1.Rows[j]["Name_HsMt_S2"].ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                else
                {
                    Arr_Moein_Rows[j] = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                }
                #endregion


                #region حساب تفصیل قبلی
                // Detail-account checks run only when both the stored name and the code are
                // non-blank after trimming. The currency checks further down are inside this block
                // too, so they are skipped for lines without a detail account.
                if (dtOld_S1.Rows[j]["Name_Hst_S2"].ToString().Trim() != "" && dtOld_S1.Rows[j]["Code_Hst_S2"].ToString().Trim() != "")
                {
                    // Name_tbl_Self_Hesab_S2 chooses the table to look in. Most branches match by
                    // the stored code, but tbl_TarafHesab, tbl_Bzy and tbl_SayerTafsil match by
                    // the stored ID_tbl_Self_Hesab_S2. A table name matching no branch passes
                    // without error.
                    if (dtOld_S1.Rows[j]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Sarfasl")
                    {
                        dtSearch = sarfasl_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dtOld_S1.Rows[j]["Code_Hst_S2"].ToString().Replace("'", "''") + "'");
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل قبلی بنام " + dtOld_S1.Rows[j]["Name_Hst_S2"].ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        Arr_Tafsil_Rows[j] = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    }
                    else if (dtOld_S1.Rows[j]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Anbar")
                    {
                        // For a warehouse, the code is matched against Code_Anbar and the
                        // warehouse's current name becomes the detail text.
                        dtSearch = sarfasl_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + dtOld_S1.Rows[j]["Code_Hst_S2"].ToString().Replace("'", "''") + "'");
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار قبلی بنام " + dtOld_S1.Rows[j]["Name_Anbar"].ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        Arr_Tafsil_Rows[j] = dtSearch.Rows[0]["Name_Anbar"].ToString();
                    }

                    else if (dtOld_S1.Rows[j]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Sandog")
                    {
                        dtSearch = sarfasl_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dtOld_S1.Rows[j]["Code_Hst_S2"].ToString().Replace("'", "''") + "'");
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".صندوق قبلی بنام " + dtOld_S1.Rows[j]["Name_Hst_S2"].ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        Arr_Tafsil_Rows[j] = dtSearch.Rows[0]["Name_Sandog"].ToString();
                    }

                    else if (dtOld_S1.Rows[j]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Hesab")
                    {
                        dtSearch = sarfasl_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dtOld_S1.Rows[j]["Code_Hst_S2"].ToString().Replace("'", "''") + "'");
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی قبلی بنام " + dtOld_S1.Rows[j]["Name_Hst_S2"].ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // For this branch, the stored detail text is the account number, not a
                        // name.
                        Arr_Tafsil_Rows[j] = dtSearch.Rows[0]["Number_Hesab"].ToString();
                    }
                    else if (dtOld_S1.Rows[j]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_SA")
                    {
                        dtSearch = sarfasl_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + dtOld_S1.Rows[j]["Code_Hst_S2"].ToString().Replace("'", "''") + "'");
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرمایه قبلی بنام " + dtOld_S1.Rows[j]["Name_Hst_S2"].ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        Arr_Tafsil_Rows[j] = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                    }

                    else if (dtOld_S1.Rows[j]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Tankhah")
                    {
                        // The name comes from the joined tbl_TarafHesab row, so the lookup finds
                        // nothing when the tbl_Tankhah row has no matching tbl_TarafHesab row.
                        dtSearch = sarfasl_class.select("select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah \r\n" +
                                                                  "                                                                  inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n" +
                                                                  "                                                                  where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dtOld_S1.Rows[j]["Code_Hst_S2"].ToString().Replace("'", "''") + "'");
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تنخواه گردان قبلی بنام " + dtOld_S1.Rows[j]["Name_Hst_S2"].ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        Arr_Tafsil_Rows[j] = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                    }

                    else if (dtOld_S1.Rows[j]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Tld_Prj")
                    {
                        dtSearch = sarfasl_class.select("select Name_Tld_Prj from tbl_Tld_Prj where Code_Tld_Prj=N'" + dtOld_S1.Rows[j]["Code_Hst_S2"].ToString().Replace("'", "''") + "'");
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".پروژه قبلی بنام " + dtOld_S1.Rows[j]["Name_Hst_S2"].ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        Arr_Tafsil_Rows[j] = dtSearch.Rows[0]["Name_Tld_Prj"].ToString();
                    }

                    else if (dtOld_S1.Rows[j]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_TarafHesab")
                    {
                        dtSearch = sarfasl_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + dtOld_S1.Rows[j]["ID_tbl_Self_Hesab_S2"].ToString());
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب قبلی بنام " + dtOld_S1.Rows[j]["Name_Hst_S2"].ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        Arr_Tafsil_Rows[j] = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                    }
                    else if (dtOld_S1.Rows[j]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_Bzy")
                    {
                        // Only existence is checked here; the detail text is taken from the name
                        // stored on the line, because no name column is selected.
                        dtSearch = sarfasl_class.select("select ID_tbl_Bzy from tbl_Bzy where ID_tbl_Bzy=" + dtOld_S1.Rows[j]["ID_tbl_Self_Hesab_S2"].ToString());
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".بازاریاب قبلی بنام " + dtOld_S1.Rows[j]["Name_Hst_S2"].ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        Arr_Tafsil_Rows[j] = dtOld_S1.Rows[j]["Name_Hst_S2"].ToString();
                    }
                    else if (dtOld_S1.Rows[j]["Name_tbl_Self_Hesab_S2"].ToString() == "tbl_SayerTafsil")
                    {
                        dtSearch = sarfasl_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + dtOld_S1.Rows[j]["ID_tbl_Self_Hesab_S2"].ToString());
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".سایر تفصیل قبلی بنام " + dtOld_S1.Rows[j]["Name_Hst_S2"].ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        Arr_Tafsil_Rows[j] = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                    }
                    // The value "0" in ID_tbl_Arz1 marks a line with no currency; any other id
                    // must still exist in tbl_Arz.
                    if (dtOld_S1.Rows[j]["ID_tbl_Arz1"].ToString() != "0")
                    {
                        dtSearch = s1_class.select("select Name_Arz from tbl_Arz where ID_tbl_Arz=" + dtOld_S1.Rows[j]["ID_tbl_Arz1"].ToString());
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".ارز وارد شده قبلی بنام " + dtSearch.Rows[0]["Name_Arz"].ToString() + " از سیستم حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    // The base currency follows the same rule as the first currency: "0" means
                    // none, and any other id must be found in tbl_Arz.
                    if (dtOld_S1.Rows[j]["ID_tbl_Arz_Mabna"].ToString() != "0")
                    {
                        dtSearch = s1_class.select("select Name_Arz from tbl_Arz where ID_tbl_Arz=" + dtOld_S1.Rows[j]["ID_tbl_Arz_Mabna"].ToString());
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".ارز مبنا وارد شده قبلی بنام " + dtSearch.Rows[0]["Name_Arz"].ToString() + " از سیستم حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                #endregion

            }
            // Reached only after every row has passed, so both arrays are fully filled for all
            // rows.
            return true;

        }
        catch (Exception f)
        {
            // Any exception, such as a missing column or a database error, is shown to the user
            // and treated as a failed check rather than being passed on to the caller.
            FarsiMessageBox.MsgBox.ShowMessage(0, f.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            return false;
        }
    }

}
}
