/*
 * Checks the form's inputs and the database state for the year identified by
 * GlobalVars.Global_ID_tbl_SalMaly, and reports whether the operation may go on. The checks run in
 * a fixed order: first the document date and description, then database conditions queried through
 * GlobalVars.Exec_Proc_Func_Sql_class.Factors and s1_class.select, then the row selection in dg.
 * Next comes the account in dg2 and, only when chkSabat_Sanad_Malyat_Amalkardi is checked, the
 * amounts and account in dg1. The first failing check shows one right-aligned message box and ends
 * the method with false. Account lookups also write the names found in the database back into the
 * grids.
 */
using System;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmBastan_Hesab_Sod_Zyan : Form
    {
        /// <summary>
        /// Returns true only when every check up to the end has passed. Each failure path shows
        /// exactly one message and returns immediately, so later checks and their queries never
        /// run. Each query overwrites the form field dtSearch, so afterwards it holds the result of
        /// the last query that ran. Successful lookups overwrite the name cells of dg2 and dg1, so
        /// a passing call can change what the grids show.
        /// </summary>
        private bool Check_Hesabs()
        {
            // Every exception raised inside this block goes to the single catch at the end and
            // becomes a false result with the exception's message. This covers a parse failure, an
            // invalid cast, a null cell Value, a missing column or a failed query.
            try
            {
                #region تاریخ معتبر
                // The format check runs first, so text that is not a valid date never reaches the
                // year-range check below.
                if (!Tarikh_Shamsi.Check_Date(txtDt.Text.Trim()))
                {
                    MsgBox.ShowMessage(0, ".تاریخ سند نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                #endregion

                #region تاریخ معتبر با سال مالی
                // Runs only for a date already accepted above. It rejects a date that is valid but
                // outside the range of the current year as judged by Tarikh_Shamsi.
                if (!Tarikh_Shamsi.Check_Date_With_SalMaly(txtDt.Text.Trim()))
                {
                    MsgBox.ShowMessage(0, ".تاریخ سند در محدوده سال مالی نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                #endregion

                #region شرح سند
                // The text is trimmed first, so a description made only of spaces is rejected the
                // same as an empty one.
                if (txtDesc_S1.Text.Trim() == "")
                {
                    MsgBox.ShowMessage(0, ".شرح سند را وارد نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                #endregion

                #region اینکه حسابی و جود دارد که بستانکار و بدهکار باشد

                // Asks the stored procedure named by the first two arguments for accounts of the
                // current year id. An empty result means there is nothing to process, and the
                // method stops here.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_HesabHaye_Sod_Zyany_Jahat_Bastan", 0, GlobalVars.Global_ID_tbl_SalMaly, "", "frmBastan_Hesab_Sod_Zyan");

                if (dtSearch.Rows.Count == 0)
                {
                    MsgBox.
                                 ShowMessage(0, ".حسابی جهت بستن و انتقال به سال بعد وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                #endregion
             
                #region تراز و عطف
                // A different procedure and operation name are queried here. Any returned row
                // blocks the operation. When several rows come back, only the first row's
                // ID_tbl_S1 appears in the message.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_S1", "Return_Sanad_Has_Diference", 0, GlobalVars.Global_ID_tbl_SalMaly, "", "frmSanad_List");

                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, " سند به شماره عطف " + dtSearch.Rows[0]["ID_tbl_S1"].ToString() + " تراز نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                #endregion

                #region تاریخ آخرین محاسبه بها تمام شده
                

                // Rows are ordered by ID_tbl_ReC_Bah descending, so Rows[0] below is the record
                // with the highest id for this year. The year id is concatenated as a bare number.
                dtSearch = s1_class.select("select Begin_Date,End_Date " +
                                           "from tbl_ReC_Bah " +
                                           "where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_ReC_Bah desc");


                // With no record for the year, the outcome depends on a setting. When that setting
                // is false, or when tbl_F_Aglm has no rows for the year other than the two
                // excluded Type_tbl_F values, this section passes with no message.
                if (dtSearch.Rows.Count == 0)
                {
                    // Reads the first row of GlobalVars.dtSettings, so that table must have at
                    // least one row. Convert.ToBoolean accepts "True" or "False" in any letter
                    // case. Any other text throws and ends in the catch.
                    if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                    {
                        dtSearch = s1_class.select("select Type_tbl_F from tbl_F_Aglm where Type_tbl_F!=N'tbl_PF' and Type_tbl_F!=N'tbl_P_Kh' and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);

                        if (dtSearch.Rows.Count > 0)
                        {
                            // Asks a Yes/No question with the second button as default. The label
                            // strings passed here are the ones the MsgBox helper receives for its
                            // buttons.
                            DialogResult res = MsgBox.ShowMessage(0, "محاسبه بهای تمام شده کالا صورت نگرفته است، آیا مطمئن به بستن حسابهای سود و زیانی هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            // A DialogResult.Yes answer ends the method with false. Any other
                            // result falls through, and validation goes on to the selection check.
                            if (res == DialogResult.Yes) return false;
                        }
                    }
                }
                else
                {
                    // Both dates are split on '/' and compared part by part as plain strings, not
                    // as numbers.
                    string[] d2 = dtSearch.Rows[0]["End_Date"].ToString().Split('/');
                    string[] d1 = GlobalVars.Global_EndDate_SalMaly.Split('/');

                    // Because the comparison is textual, parts such as "05" and "5" count as
                    // different and fail the check. A value with fewer than three parts throws
                    // IndexOutOfRangeException when d2[2] or d1[2] is read, and that ends in the
                    // catch.
                    if (d2[0] != d1[0] || d2[1] != d1[1] || d2[2] != d1[2])
                    {
                        MsgBox.
                                 ShowMessage(0, ".آخرین تاریخ محاسبه بهای تمام شده باید برابر با تاریخ پایانی سال مالی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // Runs only when the last End_Date matches the year's end date. It fails
                    // whenever Tarikh_Shamsi.Check_Date_IS_Lower_Or_No returns false for the
                    // document date and that End_Date.
                    if (!Tarikh_Shamsi.Check_Date_IS_Lower_Or_No(txtDt.Text, dtSearch.Rows[0]["End_Date"].ToString()))
                    {
                        MsgBox.
                                 ShowMessage(0, ".تاریخ سند باید از تاریخ محاسبه بهای تمام شده کالا بزرگتر و یا مساوی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                #endregion

                #region اینکه انتخاب برای بستن وجود دارد

                // Scans dg for at least one row whose E_B_S_Bd cell is true and stops at the first
                // one. A null cell counts as unchecked. A non-null value that is not a bool throws
                // InvalidCastException and ends in the catch. An empty grid always fails.
                bool fnd = false;
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    if (dg["E_B_S_Bd", i].Value != null && (bool)dg["E_B_S_Bd", i].Value)
                    {
                        fnd = true;
                        break;
                    }
                }

                if (!fnd)
                {
                    MsgBox.
                                 ShowMessage(0, ".حسابی جهت بستن و انتقال به سال بعد انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                #endregion
                #region ختم سال مالی

                // The last argument is a filter fragment. Any document of type Ekhtetamye in the
                // current year blocks the operation.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmBastan_Hesab_Sod_Zyan");


                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.
                                 ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                #endregion

                #region اینکه قبلا سند بسته شده یا نه

                // The same query is filtered on Bastan_HesabHaye_Sod_Zyany. An existing document
                // of that type for the year stops the operation, so it cannot be recorded a second
                // time for the same year.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmBastan_Hesab_Sod_Zyan");


                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.
                                 ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                #endregion

                // The loop body runs once, with i equal to 0, so only the first row of dg2 is
                // checked. That index gives the "1" shown in the message at the tafsil check.
                for (int i = 0; i < 1; i++)
                {
                    #region حسابهای سود و زیانی
                    // Both the code and the name cell of the moein account must be non-empty after
                    // trimming. A cell whose Value is null throws NullReferenceException on
                    // ToString and ends in the catch.
                    if (dg2["Code_Moein_Hesab_Sod", i].Value.ToString().Trim() == "" || dg2["Name_Moein_Hesab_Sod", i].Value.ToString().Trim() == "" )
                    {
                        MsgBox.ShowMessage(0, ".حساب معین برای بستن سود و زیانی انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // Single quotes in the typed code are doubled before the code goes inside the
                    // N'...' literal. For example, O'1 becomes N'O''1'. The lookup is by exact
                    // code in tbl_Sarfasl.
                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir" +
                                                                        " from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                                                        dg2["Code_Moein_Hesab_Sod", i].Value.ToString().Trim().Replace("'", "''") + "'");

                    // An empty result means no tbl_Sarfasl row has this code.
                    if (dtSearch.Rows.Count == 0)
                    {
                        MsgBox.ShowMessage(0, ".حساب معین وارد شده برای بستن سود و زیانی در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // The typed name is replaced by the database name of the first matching row,
                    // so a wrong name with a correct code is corrected rather than rejected.
                    dg2["Name_Moein_Hesab_Sod", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                    // Tafsir_Pazir decides whether a tafsil account is required. When it is false,
                    // the whole tafsil block is skipped and the dg2 row passes. Text other than
                    // "True" or "False" throws.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        // This and the next check together mean that only a row with both tafsil
                        // code and name filled reaches the table dispatch. Both empty is reported
                        // as missing, and exactly one filled is reported as invalid.
                        if (dg2["Code_Tafsil_Hesab_Sod", i].Value.ToString().Trim() == "" && dg2["Name_Tafsil_Hesab_Sod", i].Value.ToString().Trim() == "")
                        {
                            MsgBox.ShowMessage(0, ".حساب تفصیل در ردیف شماره " + (i+1).ToString() +" وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }

                        if (
                                 (dg2["Code_Tafsil_Hesab_Sod", i].Value.ToString().Trim() != "" && dg2["Name_Tafsil_Hesab_Sod", i].Value.ToString().Trim() == "")
                               ||
                                 (dg2["Code_Tafsil_Hesab_Sod", i].Value.ToString().Trim() == "" && dg2["Name_Tafsil_Hesab_Sod", i].Value.ToString().Trim() != "")
                               )
                        {
                            MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای بستن سود و زیانی نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }

                        // Name_tbl_Self_Hesab_Sod selects which table holds the tafsil account.
                        // Each branch looks the entry up and writes the found name into
                        // Name_Tafsil_Hesab_Sod. Any other table name falls to the final else and
                        // fails.
                        if (dg2["Name_tbl_Self_Hesab_Sod", i].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            // For tbl_Sarfasl the tafsil code is matched against
                            // Code_Hesab_Sarfasl, the same column used for the moein account.
                            dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_"
                                                     + "Sarfasl=N'" + dg2["Code_Tafsil_Hesab_Sod", i].Value.ToString().Trim().Replace("'", "''") + "'");

                            if (dtSearch.Rows.Count == 0)
                            {
                                MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای بستن سود و زیانی در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            dg2["Name_Tafsil_Hesab_Sod", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (dg2["Name_tbl_Self_Hesab_Sod", i].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            // tbl_Anbar is matched on Code_Anbar, and its Name_Anbar becomes the
                            // shown name.
                            dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" +
                                                                      dg2["Code_Tafsil_Hesab_Sod", i].Value.ToString().Trim().Replace("'", "''") + "'");

                            if (dtSearch.Rows.Count == 0)
                            {
                                MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای بستن سود و زیانی در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            dg2["Name_Tafsil_Hesab_Sod", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (dg2["Name_tbl_Self_Hesab_Sod", i].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            // tbl_Sandog is matched on its Code_Hesab_Sarfasl_Tafsil_Sandog column
                            // rather than on a chart-of-accounts row.
                            dtSearch = s1_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl"
                                                     + "_Tafsil_Sandog=N'" + dg2["Code_Tafsil_Hesab_Sod", i].Value.ToString().Trim().Replace("'", "''") + "'");

                            if (dtSearch.Rows.Count == 0)
                            {
                                MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای بستن سود و زیانی در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            dg2["Name_Tafsil_Hesab_Sod", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (dg2["Name_tbl_Self_Hesab_Sod", i].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            // For tbl_Hesab the name cell receives Number_Hesab rather than a name
                            // column.
                            dtSearch = s1_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_"
                                                     + "Tafsil_Hesab=N'" + dg2["Code_Tafsil_Hesab_Sod", i].Value.ToString().Trim().Replace("'", "''") + "'");

                            if (dtSearch.Rows.Count == 0)
                            {
                                MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای بستن سود و زیانی در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            dg2["Name_Tafsil_Hesab_Sod", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (dg2["Name_tbl_Self_Hesab_Sod", i].Value.ToString().Trim() == "tbl_SA")
                        {
                            dtSearch = s1_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil"
                                                     + "_SA=N'" + dg2["Code_Tafsil_Hesab_Sod", i].Value.ToString().Trim().Replace("'", "''") + "'");

                            if (dtSearch.Rows.Count == 0)
                            {
                                MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای بستن سود و زیانی در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            dg2["Name_Tafsil_Hesab_Sod", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (dg2["Name_tbl_Self_Hesab_Sod", i].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            // tbl_Tankhah has no name column of its own in this query. The inner
                            // join takes Name_TarafHesab from tbl_TarafHesab, so a tbl_Tankhah row
                            // without a matching tbl_TarafHesab row is not found.
                            dtSearch = s1_class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'"
                                                     + dg2["Code_Tafsil_Hesab_Sod", i].Value.ToString().Trim().Replace("'", "''") + "'");

                            if (dtSearch.Rows.Count == 0)
                            {
                                MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای بستن سود و زیانی در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            dg2["Name_Tafsil_Hesab_Sod", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dg2["Name_tbl_Self_Hesab_Sod", i].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // Unlike the code-based branches above, this one matches by
                            // ID_tbl_Self_Hesab_Sod, concatenated without quotes. An empty id cell
                            // leaves the where clause without a value, the query throws, and the
                            // catch shows the database error.
                            dtSearch = s1_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID"
                                                     + "_tbl_TarafHesab=" + dg2["ID_tbl_Self_Hesab_Sod", i].Value.ToString().Trim());

                            if (dtSearch.Rows.Count == 0)
                            {
                                MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای حساب بستن سود و زیانی در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            dg2["Name_Tafsil_Hesab_Sod", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dg2["Name_tbl_Self_Hesab_Sod", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            // Matched by ID_tbl_Self_Hesab_Sod in the same way as the
                            // tbl_TarafHesab branch. It fills the name from Name_SayerTafsil.
                            dtSearch = s1_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID"
                                                     + "_tbl_SayerTafsil=" + dg2["ID_tbl_Self_Hesab_Sod", i].Value.ToString().Trim());

                            if (dtSearch.Rows.Count == 0)
                            {
                                MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای حساب بستن سود و زیانی در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            dg2["Name_Tafsil_Hesab_Sod", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            {
                                // Reached when Name_tbl_Self_Hesab_Sod holds none of the eight
                                // table names handled above, including an empty value.
                                MsgBox.ShowMessage(0, ".تفصیل وارد شده برای حساب بستن سود و زیانی نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }

                    #endregion
                }

                #region مالیات عملکرد
                 

              

                // With the checkbox unchecked, the method returns true here and dg1 is never
                // examined, because every earlier check has already passed.
                if (!chkSabat_Sanad_Malyat_Amalkardi.Checked) return true;

                // Thousands separators are removed before parsing, so "1,250,000" parses as
                // 1250000. Zero or a negative value is rejected. Empty or non-numeric text makes
                // double.Parse throw FormatException, which ends in the catch and does not focus
                // the box.
                if (double.Parse(txtMbg_Sod_Zyan.Text.Trim().Replace(",", "")) <= 0)
                {
                    MsgBox.
                    ShowMessage(0, ".جهت ثبت سند مالیات بر عملکرد، مبلغ سود و زیان نامعتبر وارد شده است",
                            "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // Focus and SelectAll put the cursor on the rejected amount so the user can
                    // type over it directly.
                    txtMbg_Sod_Zyan.Focus();
                    txtMbg_Sod_Zyan.SelectAll();
                    return false;
                }

                // Uses the same parse rules as the amount above, applied to the second amount. It
                // is checked only after the first amount is positive.
                if (double.Parse(txtMablagh_Malyat_Amlakardi.Text.Trim().Replace(",", "")) <= 0)
                {
                    MsgBox.
                    ShowMessage(0, ".جهت ثبت سند مالیات بر عملکرد، مبلغ مالیات عملکرد نامعتبر وارد شده است",
                            "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtMablagh_Malyat_Amlakardi.Focus();
                    txtMablagh_Malyat_Amlakardi.SelectAll();
                    return false;
                }

                // Like the dg2 loop, this runs only for row 0 of dg1. It repeats the dg2 rules
                // with dg1's own column names.
                for (int i = 0; i < 1; i++)
                {
                    #region حساب مالیات عملکرد
                    // Both the moein code and the name must be non-empty. A null cell Value throws
                    // and ends in the catch.
                    if (dg1["Cd_Moen_maliyat_Amalkardi", i].Value.ToString().Trim() == "" || dg1["Nam_Moen_maliyat_Amalkardi", i].Value.ToString().Trim() == "")
                    {
                        MsgBox.ShowMessage(0, ".حساب معین برای بستانکاری مالیات عملکرد انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // Quotes are doubled exactly as in the dg2 moein lookup, and the row is found
                    // by exact Code_Hesab_Sarfasl.
                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir" +
                                                                        " from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                                                        dg1["Cd_Moen_maliyat_Amalkardi", i].Value.ToString().Trim().Replace("'", "''") + "'");

                    if (dtSearch.Rows.Count == 0)
                    {
                        MsgBox.ShowMessage(0, ".حساب معین وارد شده برای بستانکاری مالیات عملکرد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // The moein name in dg1 is overwritten with the database name, so the grid
                    // shows what was actually matched.
                    dg1["Nam_Moen_maliyat_Amalkardi", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                    // When the account is not Tafsir_Pazir, the dg1 row passes without any tafsil
                    // check and the method reaches the final return.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        // Both tafsil cells empty counts as not entered. The next check rejects
                        // the case where exactly one of them is filled.
                        if (dg1["Cd_Tafsl_maliyat_Amalkardi", i].Value.ToString().Trim() == "" && dg1["Nam_Tafsl_maliyat_Amalkardi", i].Value.ToString().Trim() == "")
                        {
                            MsgBox.ShowMessage(0, ".حساب تفصیل برای بستانکاری مالیات عملکرد انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }

                        if (
                                 (dg1["Cd_Tafsl_maliyat_Amalkardi", i].Value.ToString().Trim() != "" && dg1["Nam_Tafsl_maliyat_Amalkardi", i].Value.ToString().Trim() == "")
                               ||
                                 (dg1["Cd_Tafsl_maliyat_Amalkardi", i].Value.ToString().Trim() == "" && dg1["Nam_Tafsl_maliyat_Amalkardi", i].Value.ToString().Trim() != "")
                               )
                        {
                            MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای بستانکاری مالیات عملکرد نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }

                        // Name_tbl_Hesab_maliyat_Amalkardi selects the lookup table with the same
                        // eight cases as dg2. Each found name goes into
                        // Nam_Tafsl_maliyat_Amalkardi.
                        if (dg1["Name_tbl_Hesab_maliyat_Amalkardi", i].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_"
                                                     + "Sarfasl=N'" + dg1["Cd_Tafsl_maliyat_Amalkardi", i].Value.ToString().Trim().Replace("'", "''") + "'");

                            if (dtSearch.Rows.Count == 0)
                            {
                                MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای بستانکاری مالیات عملکرد در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            dg1["Nam_Tafsl_maliyat_Amalkardi", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (dg1["Name_tbl_Hesab_maliyat_Amalkardi", i].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            // Matched on Code_Anbar, as in the dg2 branch.
                            dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" +
                                                                      dg1["Cd_Tafsl_maliyat_Amalkardi", i].Value.ToString().Trim().Replace("'", "''") + "'");

                            if (dtSearch.Rows.Count == 0)
                            {
                                MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای بستانکاری مالیات عملکرد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            dg1["Nam_Tafsl_maliyat_Amalkardi", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (dg1["Name_tbl_Hesab_maliyat_Amalkardi", i].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            dtSearch = s1_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl"
                                                     + "_Tafsil_Sandog=N'" + dg1["Cd_Tafsl_maliyat_Amalkardi", i].Value.ToString().Trim().Replace("'", "''") + "'");

                            if (dtSearch.Rows.Count == 0)
                            {
                                MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای بستانکاری مالیات عملکرد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            dg1["Nam_Tafsl_maliyat_Amalkardi", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (dg1["Name_tbl_Hesab_maliyat_Amalkardi", i].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            // The bank-account branch writes Number_Hesab into the name cell.
                            dtSearch = s1_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_"
                                                     + "Tafsil_Hesab=N'" + dg1["Cd_Tafsl_maliyat_Amalkardi", i].Value.ToString().Trim().Replace("'", "''") + "'");

                            if (dtSearch.Rows.Count == 0)
                            {
                                MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای بستانکاری مالیات عملکرد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            dg1["Nam_Tafsl_maliyat_Amalkardi", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (dg1["Name_tbl_Hesab_maliyat_Amalkardi", i].Value.ToString().Trim() == "tbl_SA")
                        {
                            dtSearch = s1_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil"
                                                     + "_SA=N'" + dg1["Cd_Tafsl_maliyat_Amalkardi", i].Value.ToString().Trim().Replace("'", "''") + "'");

                            if (dtSearch.Rows.Count == 0)
                            {
                                MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای بستانکاری مالیات عملکرد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            dg1["Nam_Tafsl_maliyat_Amalkardi", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (dg1["Name_tbl_Hesab_maliyat_Amalkardi", i].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            // The join supplies Name_TarafHesab for a tbl_Tankhah row, which is
                            // missing when the linked tbl_TarafHesab row is absent.
                            dtSearch = s1_class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'"
                                                     + dg1["Cd_Tafsl_maliyat_Amalkardi", i].Value.ToString().Trim().Replace("'", "''") + "'");

                            if (dtSearch.Rows.Count == 0)
                            {
                                MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای بستانکاری مالیات عملکرد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            dg1["Nam_Tafsl_maliyat_Amalkardi", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dg1["Name_tbl_Hesab_maliyat_Amalkardi", i].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // Matched by the numeric ID_tbl_Hesab_maliyat_Amalkardi cell without
                            // quotes. An empty id makes the query fail and ends in the catch.
                            dtSearch = s1_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID"
                                                     + "_tbl_TarafHesab=" + dg1["ID_tbl_Hesab_maliyat_Amalkardi", i].Value.ToString().Trim());

                            if (dtSearch.Rows.Count == 0)
                            {
                                MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای بستانکاری مالیات عملکرد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            dg1["Nam_Tafsl_maliyat_Amalkardi", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dg1["Name_tbl_Hesab_maliyat_Amalkardi", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            // Matched by ID_tbl_Hesab_maliyat_Amalkardi like the previous branch,
                            // filling the name from Name_SayerTafsil.
                            dtSearch = s1_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID"
                                                     + "_tbl_SayerTafsil=" + dg1["ID_tbl_Hesab_maliyat_Amalkardi", i].Value.ToString().Trim());

                            if (dtSearch.Rows.Count == 0)
                            {
                                MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای بستانکاری مالیات عملکرد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            dg1["Nam_Tafsl_maliyat_Amalkardi", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            {
                                // Any table name not handled above, including an empty one, makes
                                // the tax account invalid.
                                MsgBox.ShowMessage(0, ".تفصیل وارد شده برای بستانکاری مالیات عملکرد نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                    #endregion
                }
                #endregion

                // Reached only with the tax option checked and both amounts positive. The dg1
                // account must also be valid, or not require a tafsil account.
                return true;
            }
            catch (Exception xx)
            {
                // The exception's own Message is shown in place of a specific validation message.
                // The caller still receives only false and cannot tell an exception apart from a
                // failed check.
                MsgBox.ShowMessage(0, xx.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
