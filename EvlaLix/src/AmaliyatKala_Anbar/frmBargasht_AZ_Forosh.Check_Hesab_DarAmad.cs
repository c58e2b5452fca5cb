/*
 * Checks the debit and credit ledger accounts typed into the first row of DGDarAmad by looking
 * each code up through s1_class and writing the names from the database back into the grid. The
 * debit side is checked completely before the credit side. Each side first checks its moen
 * account. When that account's Tafsir_Pazir is true, it either makes the moen account its own
 * target or checks the sub-ledger in the table named by its Name_tbl_Hesab cell. Every query
 * result lands in the shared dtSearch and is overwritten by the next one. Cells rewritten before a
 * failure keep their new values.
 */
using ClassLayer.Amaliyat_Maly_Class;
using DataLayer;
using DevComponents.DotNetBar.Controls;
using Microsoft.Win32;
using System;
using System.Data;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Security.Cryptography;
using DorlaRex;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.ListView;
using System.Runtime.Remoting.Metadata;
namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmBargasht_AZ_Forosh : Form
    {

        #region //SuperClasses

        /// <summary>
        /// Every lookup in Check_Hesab_DarAmad goes through this object's select. select takes
        /// complete SQL text and its result is assigned to a DataTable.
        /// </summary>
        tbl_S1_Class s1_class = new tbl_S1_Class();
        /// <summary>
        /// Shared result holder: each query replaces it, and later steps read columns from whatever
        /// query ran last. A new lookup placed between a query and the reads of its columns would
        /// change what those reads see. After the method returns, it still holds the rows of the
        /// last lookup made.
        /// </summary>
        DataTable dtSearch = new DataTable();





        #endregion




        #region //Functions  
        /// <summary>
        /// Validates the debit (Bed) and credit (Bes) ledger accounts in the first row of DGDarAmad
        /// and fills in their display names. Returns false at the first problem after one warning,
        /// so the user fixes one field at a time. Debit is checked before credit. Any exception,
        /// such as a null cell Value, a non-boolean Tafsir_Pazir or a non-numeric ID, is shown as
        /// its message and also returns false.
        /// </summary>
        private bool Check_Hesab_DarAmad()
        {
            // Every cell read and query below sits inside this try, so no failure leaves the
            // method. The catch turns it into a warning and a false result.
            try
            {
                // An empty grid has nothing to check and counts as valid.
                if (DGDarAmad.Rows.Count > 0)
                {
                    // The bound is 1, so only row 0 is visited whatever DGDarAmad.Rows.Count is.
                    for (int i = 0; i < 1; i++)
                    {
                        // The code and the name must both be present. A code without its name
                        // means the name was never filled in from a lookup, so the row is not
                        // accepted.
                        if (DGDarAmad["Cd_Moen_DarAmad_Bed", i].Value.ToString().Trim() == "" || DGDarAmad["Nam_Moen_DarAmad_Bed", i].Value.ToString().Trim() == "")
                        {
                            // Reached when either cell is blank after Trim. A DBNull cell also
                            // lands here because DBNull converts to an empty string, while a null
                            // Value throws instead. No grid cell has been changed yet.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای بدهکاری اضافات و درآمد انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // Returning here skips the credit side entirely, so the user sees only
                            // this one warning.
                            return false;
                        }
                        else
                        {
                            // Quotes are doubled so a code containing ' stays inside the N'...'
                            // Unicode literal. For example, 12'3 is sent as N'12''3'. The ID, name
                            // and Tafsir_Pazir columns are reused further down.
                            dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGDarAmad["Cd_Moen_DarAmad_Bed", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Codes are matched exactly after Trim. No match means the typed debit
                            // moen code is not in the chart of accounts.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                // The debit code was typed but no tbl_Sarfasl row carries it. As
                                // in the blank case, every cell is still as the user left it.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین وارد شده برای بدهکاری اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            else
                            {
                                // The chart-of-accounts name always replaces whatever name the
                                // cell held, so it follows the code.
                                DGDarAmad["Nam_Moen_DarAmad_Bed", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                // Tafsir_Pazir is read through its string form, so it must be
                                // "True" or "False". Any other text throws, and the catch below
                                // returns false. Sub-ledger checks run only when this flag is
                                // true.
                                if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                                {
                                    // No sub-ledger given, so the moen account itself becomes the
                                    // target: table "tbl_Sarfasl" with its own ID.
                                    if (DGDarAmad["Cd_Tafsl_DarAmad_Bed", i].Value.ToString().Trim() == "" && DGDarAmad["Nam_Tafsl_DarAmad_Bed", i].Value.ToString().Trim() == "")
                                    {
                                        // Only the table-name and ID cells are filled, and both
                                        // sub-ledger cells stay empty. For example, a moen code
                                        // 6101 with blank sub-ledger cells leaves tbl_Sarfasl here
                                        // and the ID of the 6101 row in the next cell.
                                        DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", i].Value = "tbl_Sarfasl";
                                        // The ID is read from the moen lookup still held in
                                        // dtSearch and stored as its string form, replacing any ID
                                        // the cell held before.
                                        DGDarAmad["ID_tbl_Hesab_DarAmad_Bed", i].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                        // The debit side is settled here, and the credit-side
                                        // checks below still run for row 0.
                                    }
                                    else if ((DGDarAmad["Cd_Tafsl_DarAmad_Bed", i].Value.ToString().Trim() != "" && DGDarAmad["Nam_Tafsl_DarAmad_Bed", i].Value.ToString().Trim() == "") || (DGDarAmad["Cd_Tafsl_DarAmad_Bed", i].Value.ToString().Trim() == "" && DGDarAmad["Nam_Tafsl_DarAmad_Bed", i].Value.ToString().Trim() != ""))
                                    {
                                        // Exactly one of code and name is filled. The sub-ledger
                                        // is treated as half-entered and rejected.
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای بدهکاری اضافات و درآمد نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        // The rejection comes before any sub-ledger lookup runs.
                                        // The debit moen name written above stays changed.
                                        return false;
                                    }
                                    else
                                    {
                                        // Both code and name are set. Name_tbl_Hesab_DarAmad_Bed
                                        // says which table the sub-ledger code belongs to, and
                                        // each branch looks it up there and refreshes the name.
                                        if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", i].Value.ToString().Trim() == "tbl_Sarfasl")
                                        {
                                            // The sub-ledger is another chart-of-accounts entry,
                                            // matched by its account code.
                                            dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGDarAmad["Cd_Tafsl_DarAmad_Bed", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                            // Zero rows rejects the code. With several matching
                                            // rows, only Rows[0] is read, so the first one's name
                                            // is used.
                                            if (dtSearch.Rows.Count <= 0)
                                            {
                                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای بدهکاری اضافات و درآمد در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                // This return leaves the refreshed debit moen name
                                                // in place, while the sub-ledger name cell keeps the
                                                // text the user typed.
                                                return false;
                                            }
                                            else
                                            {
                                                // Only the name cell follows the lookup. The ID cell
                                                // is not rewritten from this query's ID_tbl_Sarfasl,
                                                // so it keeps the value it already had.
                                                DGDarAmad["Nam_Tafsl_DarAmad_Bed", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                            }
                                        }
                                        else if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", i].Value.ToString().Trim() == "tbl_Anbar")
                                        {
                                            // Warehouse sub-ledger, matched by Code_Anbar rather
                                            // than by a chart-of-accounts code column.
                                            dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + DGDarAmad["Cd_Tafsl_DarAmad_Bed", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                            // Only Name_Anbar is selected, because this branch
                                            // updates the name alone and never reads an ID.
                                            if (dtSearch.Rows.Count <= 0)
                                            {
                                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای بدهکاری اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                return false;
                                            }
                                            else
                                            {
                                                // If several warehouses share the code, the first
                                                // row's name is the one shown.
                                                DGDarAmad["Nam_Tafsl_DarAmad_Bed", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                                            }
                                        }
                                        else if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", i].Value.ToString().Trim() == "tbl_Sandog")
                                        {
                                            // Cash box, matched by its linked chart-of-accounts
                                            // sub-ledger code.
                                            dtSearch = s1_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + DGDarAmad["Cd_Tafsl_DarAmad_Bed", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                            // The typed code is non-blank at this point, so a cash
                                            // box whose link column is empty or NULL is never
                                            // found.
                                            if (dtSearch.Rows.Count <= 0)
                                            {
                                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای بدهکاری اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                return false;
                                            }
                                            else
                                            {
                                                // ID_tbl_Sandog is selected but only the name is
                                                // copied. The ID cell keeps its earlier value.
                                                DGDarAmad["Nam_Tafsl_DarAmad_Bed", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                                            }
                                        }
                                        else if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", i].Value.ToString().Trim() == "tbl_Hesab")
                                        {
                                            // Bank account. The shown name is the account number,
                                            // not a title.
                                            dtSearch = s1_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + DGDarAmad["Cd_Tafsl_DarAmad_Bed", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                            // Bank accounts are found through
                                            // Code_Hesab_Sarfasl_Tafsil_Hesab, the same code-link
                                            // pattern used for the cash box.
                                            if (dtSearch.Rows.Count <= 0)
                                            {
                                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای بدهکاری اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                return false;
                                            }
                                            else
                                            {
                                                DGDarAmad["Nam_Tafsl_DarAmad_Bed", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                            }
                                        }
                                        else if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", i].Value.ToString().Trim() == "tbl_SA")
                                        {
                                            // Capital sub-ledger. The name shown comes from
                                            // N_Taraf_SA.
                                            dtSearch = s1_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + DGDarAmad["Cd_Tafsl_DarAmad_Bed", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                            // Capital rows are matched through
                                            // Code_Hesab_Sarfasl_Tafsil_SA. A zero-row result is
                                            // the only failure here other than an exception.
                                            if (dtSearch.Rows.Count <= 0)
                                            {
                                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای بدهکاری اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                return false;
                                            }
                                            else
                                            {
                                                DGDarAmad["Nam_Tafsl_DarAmad_Bed", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                                            }
                                        }
                                        else if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", i].Value.ToString().Trim() == "tbl_Tankhah")
                                        {
                                            // Petty cash has no name column of its own here, so
                                            // the holder's name is taken from tbl_TarafHesab
                                            // through the join.
                                            dtSearch = s1_class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + DGDarAmad["Cd_Tafsl_DarAmad_Bed", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                            // The inner join drops any petty-cash row whose
                                            // ID_tbl_TarafHesab has no matching party. Such a row
                                            // is reported as not found even when its code matches.
                                            if (dtSearch.Rows.Count <= 0)
                                            {
                                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای بدهکاری اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                return false;
                                            }
                                            else
                                            {
                                                // The party name taken from the join becomes the
                                                // sub-ledger name.
                                                DGDarAmad["Nam_Tafsl_DarAmad_Bed", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                            }
                                        }
                                        else if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", i].Value.ToString().Trim() == "tbl_TarafHesab")
                                        {
                                            // Parties are looked up by the stored ID column, not
                                            // by the typed code. Convert.ToInt64 throws on an
                                            // empty or non-numeric ID, and the catch turns that
                                            // into a false result.
                                            dtSearch = s1_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + Convert.ToInt64(DGDarAmad["ID_tbl_Hesab_DarAmad_Bed", i].Value.ToString().Trim()));
                                            // In this branch the typed Cd_Tafsl code is not
                                            // compared at all, and only the stored ID decides. For
                                            // example, an ID cell holding " 42 " trims to 42 and
                                            // the query ends in ID_tbl_TarafHesab=42. The value
                                            // passes through Int64 first, so only its digits reach
                                            // the SQL text and it is not quoted.
                                            if (dtSearch.Rows.Count <= 0)
                                            {
                                                // Reached when the ID parses but no party has it,
                                                // for example 0 when no row uses that ID.
                                                FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای بدهکاری اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                return false;
                                            }
                                            else
                                            {
                                                // The party name replaces the typed name, so a name
                                                // that did not belong to this ID is corrected
                                                // without a warning.
                                                DGDarAmad["Nam_Tafsl_DarAmad_Bed", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                            }
                                        }
                                        else if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                                        {
                                            // Other sub-ledgers are likewise keyed by stored ID,
                                            // with the same Int64 conversion rule.
                                            dtSearch = s1_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + Convert.ToInt64(DGDarAmad["ID_tbl_Hesab_DarAmad_Bed", i].Value.ToString().Trim()));
                                            // An ID outside the Int64 range, such as
                                            // 9223372036854775808, throws OverflowException and
                                            // ends in the catch, just like a non-numeric one.
                                            if (dtSearch.Rows.Count <= 0)
                                            {
                                                FarsiMessageBox.MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای بدهکاری اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                return false;
                                            }
                                            else
                                            {
                                                // The name shown is Name_SayerTafsil of the row with
                                                // that ID.
                                                DGDarAmad["Nam_Tafsl_DarAmad_Bed", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                                            }
                                        }
                                        else
                                        {
                                            // Any other table name. No lookup is made for it, so
                                            // dtSearch is emptied and the sub-ledger is rejected.
                                            dtSearch = new DataTable();
                                            // A newly created DataTable has no rows, so this
                                            // condition is always true. The moen result that
                                            // dtSearch held is discarded at this point.
                                            if (dtSearch.Rows.Count <= 0)
                                            {
                                                // An empty Name_tbl_Hesab_DarAmad_Bed cell ends here
                                                // too, because an empty string matches none of the
                                                // table names above.
                                                FarsiMessageBox.MsgBox.ShowMessage(0, ".تفصیل وارد شده برای بدهکاری اضافات و درآمد نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                // False is returned after the moen name was already
                                                // refreshed. The sub-ledger cells stay as typed.
                                                return false;
                                            }
                                        }
                                    }
                                }
                                // Credit side. It is reached only when the debit side passed.
                                // It follows the same steps as the debit side, against the _Bes
                                // columns.
                                if (DGDarAmad["Cd_Moen_DarAmad_Bes", i].Value.ToString().Trim() == "" || DGDarAmad["Nam_Moen_DarAmad_Bes", i].Value.ToString().Trim() == "")
                                {
                                    // Also reached when the debit moen account has Tafsir_Pazir
                                    // false. In that case the debit sub-ledger cells were neither
                                    // checked nor changed.
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای بستانکار اضافات و درآمد انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    // The debit names refreshed earlier remain in the grid after
                                    // this false result.
                                    return false;
                                }
                                else
                                {
                                    // Same quote doubling and the same three columns as the debit
                                    // moen lookup.
                                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGDarAmad["Cd_Moen_DarAmad_Bes", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    // dtSearch is overwritten here, so no debit-side lookup result
                                    // can be read after this line.
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        // The credit moen code was typed but has no tbl_Sarfasl
                                        // row. The credit cells are still as typed, while the
                                        // debit cells may already be refreshed.
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین وارد شده برای بستانکار اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    else
                                    {
                                        // The credit name is overwritten from the chart of
                                        // accounts, as on the debit side.
                                        DGDarAmad["Nam_Moen_DarAmad_Bes", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                        // Same string-to-boolean rule. A value other than "True"
                                        // or "False" throws and ends the method with false.
                                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                                        {
                                            // There is no continue here, so the loop simply ends
                                            // after these assignments.
                                            if (DGDarAmad["Cd_Tafsl_DarAmad_Bes", i].Value.ToString().Trim() == "" && DGDarAmad["Nam_Tafsl_DarAmad_Bes", i].Value.ToString().Trim() == "")
                                            {
                                                // For example, a credit moen row with ID 17 and
                                                // blank credit sub-ledger cells leaves tbl_Sarfasl
                                                // here and "17" in ID_tbl_Hesab_DarAmad_Bes.
                                                DGDarAmad["Name_tbl_Hesab_DarAmad_Bes", i].Value = "tbl_Sarfasl";
                                                // The ID comes from the credit moen lookup just
                                                // above, which dtSearch still holds at this point.
                                                DGDarAmad["ID_tbl_Hesab_DarAmad_Bes", i].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                            }
                                            else if ((DGDarAmad["Cd_Tafsl_DarAmad_Bes", i].Value.ToString().Trim() != "" && DGDarAmad["Nam_Tafsl_DarAmad_Bes", i].Value.ToString().Trim() == "") || (DGDarAmad["Cd_Tafsl_DarAmad_Bes", i].Value.ToString().Trim() == "" && DGDarAmad["Nam_Tafsl_DarAmad_Bes", i].Value.ToString().Trim() != ""))
                                            {
                                                // For example, code K1 with an empty name matches
                                                // the first half of the condition, and an empty code
                                                // with name X matches the second. Both cases end
                                                // here with a warning.
                                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای بستانکار اضافات و درآمد نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                return false;
                                            }
                                            else
                                            {
                                                // Dispatch on the stored table name, mirroring the
                                                // debit branches one for one.
                                                if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bes", i].Value.ToString().Trim() == "tbl_Sarfasl")
                                                {
                                                    // A credit sub-ledger in the chart of accounts is
                                                    // matched by Code_Hesab_Sarfasl against the typed
                                                    // credit code.
                                                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGDarAmad["Cd_Tafsl_DarAmad_Bes", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                                    if (dtSearch.Rows.Count <= 0)
                                                    {
                                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای بستانکار اضافات و درآمد در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                        return false;
                                                    }
                                                    else
                                                    {
                                                        // The ID cell is left as it was, and only the name
                                                        // follows the lookup.
                                                        DGDarAmad["Nam_Tafsl_DarAmad_Bes", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                                    }
                                                }
                                                else if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bes", i].Value.ToString().Trim() == "tbl_Anbar")
                                                {
                                                    // Warehouse is matched by Code_Anbar.
                                                    dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + DGDarAmad["Cd_Tafsl_DarAmad_Bes", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                                    // A credit warehouse code with no tbl_Anbar row
                                                    // leads to the warning below. Several matching rows
                                                    // use the first.
                                                    if (dtSearch.Rows.Count <= 0)
                                                    {
                                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای بستانکار اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                        return false;
                                                    }
                                                    else
                                                    {
                                                        DGDarAmad["Nam_Tafsl_DarAmad_Bes", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                                                    }
                                                }
                                                else if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bes", i].Value.ToString().Trim() == "tbl_Sandog")
                                                {
                                                    // Cash box is matched by its linked sub-ledger code.
                                                    dtSearch = s1_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + DGDarAmad["Cd_Tafsl_DarAmad_Bes", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                                    // An empty or NULL link column never matches the
                                                    // non-blank credit code typed here.
                                                    if (dtSearch.Rows.Count <= 0)
                                                    {
                                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای بستانکار اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                        return false;
                                                    }
                                                    else
                                                    {
                                                        // Only the cash box name is copied. The
                                                        // ID_tbl_Sandog read by the query is not used.
                                                        DGDarAmad["Nam_Tafsl_DarAmad_Bes", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                                                    }
                                                }
                                                else if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bes", i].Value.ToString().Trim() == "tbl_Hesab")
                                                {
                                                    // Bank. The name cell receives the account number.
                                                    dtSearch = s1_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + DGDarAmad["Cd_Tafsl_DarAmad_Bes", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                                    // No row means that no bank account is linked to
                                                    // this credit sub-ledger code.
                                                    if (dtSearch.Rows.Count <= 0)
                                                    {
                                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای بستانکار اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                        return false;
                                                    }
                                                    else
                                                    {
                                                        DGDarAmad["Nam_Tafsl_DarAmad_Bes", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                                    }
                                                }
                                                else if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bes", i].Value.ToString().Trim() == "tbl_SA")
                                                {
                                                    // Capital. The name comes from N_Taraf_SA.
                                                    dtSearch = s1_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + DGDarAmad["Cd_Tafsl_DarAmad_Bes", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                                    // Zero rows ends the method with false. With more
                                                    // than one row, the first is used.
                                                    if (dtSearch.Rows.Count <= 0)
                                                    {
                                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای بستانکار اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                        return false;
                                                    }
                                                    else
                                                    {
                                                        DGDarAmad["Nam_Tafsl_DarAmad_Bes", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                                                    }
                                                }
                                                else if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bes", i].Value.ToString().Trim() == "tbl_Tankhah")
                                                {
                                                    // Petty cash takes its name from the joined party
                                                    // record.
                                                    dtSearch = s1_class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + DGDarAmad["Cd_Tafsl_DarAmad_Bes", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                                    // A petty-cash row without a matching party is
                                                    // removed by the inner join and reported as missing.
                                                    if (dtSearch.Rows.Count <= 0)
                                                    {
                                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای بستانکار اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                        return false;
                                                    }
                                                    else
                                                    {
                                                        // The credit name cell receives the joined party
                                                        // name.
                                                        DGDarAmad["Nam_Tafsl_DarAmad_Bes", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                                    }
                                                }
                                                else if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bes", i].Value.ToString().Trim() == "tbl_TarafHesab")
                                                {
                                                    // Matched by stored ID. A non-numeric ID throws and
                                                    // is reported through the catch.
                                                    dtSearch = s1_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + Convert.ToInt64(DGDarAmad["ID_tbl_Hesab_DarAmad_Bes", i].Value.ToString().Trim()));
                                                    // The credit Cd_Tafsl code is ignored in this
                                                    // branch, and only ID_tbl_Hesab_DarAmad_Bes is used.
                                                    // An empty ID cell makes Convert.ToInt64 throw
                                                    // FormatException, which the catch reports.
                                                    if (dtSearch.Rows.Count <= 0)
                                                    {
                                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای بستانکار اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                        return false;
                                                    }
                                                    else
                                                    {
                                                        // The looked-up party name replaces whatever credit
                                                        // name was typed.
                                                        DGDarAmad["Nam_Tafsl_DarAmad_Bes", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                                    }
                                                }
                                                else if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bes", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                                                {
                                                    // Matched by stored ID, with the same Int64 rule.
                                                    dtSearch = s1_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + Convert.ToInt64(DGDarAmad["ID_tbl_Hesab_DarAmad_Bes", i].Value.ToString().Trim()));
                                                    // For example, an ID cell holding 12.5 fails the
                                                    // Int64 conversion. The catch then shows the
                                                    // exception text instead of this branch's warning.
                                                    if (dtSearch.Rows.Count <= 0)
                                                    {
                                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای بستانکار اضافات و درآمد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                        return false;
                                                    }
                                                    else
                                                    {
                                                        DGDarAmad["Nam_Tafsl_DarAmad_Bes", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                                                    }
                                                }
                                                else
                                                {
                                                    // Unknown table name. No lookup is made for it, so
                                                    // dtSearch is emptied and the sub-ledger is rejected.
                                                    dtSearch = new DataTable();
                                                    // This is always true, because the table was created
                                                    // on the line above and has no rows.
                                                    if (dtSearch.Rows.Count <= 0)
                                                    {
                                                        // An empty credit table-name cell ends here, since
                                                        // it matches none of the listed tables.
                                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تفصیل وارد شده برای بستانکار اضافات و درآمد نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                        // This is the last validation exit. After it, only
                                                        // the success return and the catch remain.
                                                        return false;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Reached when the grid is empty or every check on row 0 passed. The name cells
                // have by then been refreshed.
                return true;
            }
            catch (Exception s1)
            {
                // Shows the raw exception text in the same warning box used for validation
                // messages.
                FarsiMessageBox.MsgBox.ShowMessage(0, s1.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Cells refreshed before the exception keep their new values. For example, if the
                // credit ID cell is not numeric, the debit names and the credit moen name have
                // already been rewritten when this false is returned.
                return false;
            }
        }
        #endregion

    }
}
