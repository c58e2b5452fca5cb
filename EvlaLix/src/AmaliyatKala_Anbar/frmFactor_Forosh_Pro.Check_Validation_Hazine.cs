/*
 * Validates every row of the cost grid DGHazine and fills in account names from the database as it
 * goes. For each row with a positive amount, exactly one of the two payment flags must be set. The
 * debit and credit ledger codes must exist in tbl_Sarfasl. When a found ledger account's
 * Tafsir_Pazir flag is true, a detail code must also be given and must exist in the table the row
 * names. Rows with a zero or negative amount must carry no payment flag, and the first failed
 * check shows a warning with the row number and returns false.
 */
using DataLayer;
using System;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using System.Data.SqlClient;
using System.Management;
using DorlaRex;
using Microsoft.Win32.TaskScheduler;
using CrystalDecisions.CrystalReports.Engine;
using DevComponents.DotNetBar;
using Newtonsoft.Json;
using System.Data.SqlTypes;
using System.Runtime.Remoting.Messaging;
using System.Net.Http;
namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Forosh_Pro : Form
    {
        /// <summary>
        /// Returns true only when every row passes. Rows are checked in grid order and the method
        /// stops at the first failure. Names already written into earlier rows, and into the debit
        /// side of the failing row, stay changed even when false comes back. The caller learns
        /// nothing beyond the message box already shown, and sees no message at all when an
        /// exception ends the method.
        /// </summary>
        private bool Check_Validation_Hazine()
        {
            // Any exception in the loop ends in the catch below and becomes false with no message.
            // Examples are a non-numeric amount or ID, a flag cell whose text Convert.ToBoolean
            // cannot read, or a null cell reaching ToString.
            try
            {

                // i is not declared in this method but is a class-level member, so the loop writes
                // to state shared with the rest of the form. After a full pass it equals
                // DGHazine.Rows.Count. Messages show i + 1, so grid index 0 is reported to the
                // user as row 1.
                for (i = 0; i < DGHazine.Rows.Count; i++)
                {
                    // The amount cell may hold grouped digits. For example, "1,250,000" loses its
                    // commas, parses to 1250000 and, being above zero, triggers the payment and
                    // account checks. An empty or non-numeric cell makes double.Parse throw, which
                    // ends in the catch. Parsing follows the current culture.
                    if (double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", "")) > 0)
                    {

                        // For a positive amount, exactly one of P_User_Haz_Fact and P_Sh_Haz_Fact
                        // must be set. Both null fails here, both false fails in the next branch,
                        // and both true fails in the one after.
                        if (DGHazine["P_User_Haz_Fact", i].Value == null && DGHazine["P_Sh_Haz_Fact", i].Value == null)
                        {
                            // Warns that no payment option was chosen; the 1-based row number is
                            // concatenated into the message text.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".گزینه ای جهت پرداخت هزینه در ردیف شماره " + (i + 1).ToString() + " انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // Returning here skips every account lookup, so no names in this row
                            // are rewritten.
                            return false;
                        }
                        else if (!Convert.ToBoolean(DGHazine["P_User_Haz_Fact", i].Value.ToString()) && !Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", i].Value.ToString()))
                        {
                            // Both flags read as false gets the same warning as the null case.
                            // Convert.ToBoolean on a string accepts "True" or "False" in any
                            // letter case and throws on other text.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".گزینه ای جهت پرداخت هزینه در ردیف شماره " + (i + 1).ToString() + " انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else if (Convert.ToBoolean(DGHazine["P_User_Haz_Fact", i].Value.ToString()) && Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", i].Value.ToString()))
                        {
                            // Both flags true is rejected with a different message asking for a
                            // correct option, because the row allows only one of the two payment
                            // choices.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".گزینه درستی جهت پرداخت هزینه در ردیف شماره " + (i + 1).ToString() + " انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }


                        // Debit side: the debit ledger code is trimmed, passed through Sql_Text so
                        // an apostrophe stays inside the N'...' literal, and looked up in
                        // tbl_Sarfasl. dtSearch is overwritten by each lookup, so after any query
                        // it describes only that query.
                        dtSearch = hazine_Fact_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Sql_Text(DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim()) + "'");
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            // No ledger row matches the debit code, so the row is rejected before
                            // any detail check on either side.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب معین وارد شده برای بدهکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            // On a match, the grid's debit ledger name is replaced with the name
                            // stored in the database, so a typed or stale name is corrected as a
                            // side effect of validating. If several rows match the code, the first
                            // returned row is used.
                            DGHazine["Nam_Moen_Bed_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                            // Tafsir_Pazir decides whether a detail account is required. It is
                            // read as text and parsed with Convert.ToBoolean, so a DBNull value
                            // (which gives an empty string) throws and ends in the catch. When it
                            // is false, the debit detail columns are not examined at all.
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {



                                // Empty detail code and empty detail name together mean the detail
                                // was never entered.
                                if (DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim() == "" && DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim() == "")
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل برای بدهکار هزینه در ردیف " + (i + 1).ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                // Exactly one of code and name filled counts as an inconsistent
                                // entry. For example, code "1101" with an empty name fails here,
                                // as does a name with no code. The table lookup below starts only
                                // when both are present.
                                if ((DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim() != "" && DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim() == "") || (DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim() == "" && DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim() != ""))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای بدهکار هزینه در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }


                                // Name_tbl_Hesab_Bed_Haz_Fact names the table that holds the debit
                                // detail account and chooses which lookup runs. The comparison is
                                // exact and case-sensitive after trimming. Each branch writes the
                                // found value back into Nam_Tafsl_Bed_Haz_Fact.
                                if (DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() == "tbl_Sarfasl")
                                {
                                    // For tbl_Sarfasl, the detail code is itself a ledger code and
                                    // is searched the same way as the debit ledger account above.
                                    dtSearch = hazine_Fact_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Sql_Text(DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim()) + "'");
                                    if (!(dtSearch.Rows.Count > 0))
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای بدهکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    else
                                    {
                                        DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                    }
                                }
                                else if (DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() == "tbl_Anbar")
                                {
                                    // tbl_Anbar is matched on Code_Anbar, and only Name_Anbar is
                                    // fetched.
                                    dtSearch = hazine_Fact_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + Sql_Text(DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim()) + "'");
                                    if (!(dtSearch.Rows.Count > 0))
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب انبار وارد شده برای بدهکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    else
                                    {
                                        DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                                    }
                                }
                                else if (DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() == "tbl_Sandog")
                                {
                                    // tbl_Sandog, tbl_Hesab, tbl_SA and tbl_Tankhah each keep the
                                    // detail code in their own Code_Hesab_Sarfasl_Tafsil_ column,
                                    // so the same typed code is compared against a different
                                    // column depending on the table.
                                    dtSearch = hazine_Fact_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + Sql_Text(DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim()) + "'");
                                    if (!(dtSearch.Rows.Count > 0))
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب صندوق وارد شده برای بدهکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    else
                                    {
                                        DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                                    }
                                }
                                else if (DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() == "tbl_Hesab")
                                {
                                    dtSearch = hazine_Fact_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + Sql_Text(DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim()) + "'");
                                    if (!(dtSearch.Rows.Count > 0))
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب بانکی وارد شده برای بدهکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    else
                                    {
                                        // For tbl_Hesab, the value shown as the detail name is
                                        // Number_Hesab rather than a name column.
                                        DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                    }
                                }
                                else if (DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() == "tbl_SA")
                                {
                                    dtSearch = hazine_Fact_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + Sql_Text(DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim()) + "'");
                                    if (!(dtSearch.Rows.Count > 0))
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب سرمایه وارد شده برای بدهکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    else
                                    {
                                        DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                                    }
                                }
                                else if (DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() == "tbl_Tankhah")
                                {
                                    // tbl_Tankhah does not hold the displayed name itself. The
                                    // inner join on ID_tbl_TarafHesab fetches Name_TarafHesab, so
                                    // a tbl_Tankhah row with no matching tbl_TarafHesab row is
                                    // also reported as not found.
                                    dtSearch = hazine_Fact_class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + Sql_Text(DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim()) + "'");
                                    if (!(dtSearch.Rows.Count > 0))
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تنخواه گردان وارد شده برای بدهکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    else
                                    {
                                        DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                    }
                                }
                                else if (DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() == "tbl_TarafHesab")
                                {
                                    // tbl_TarafHesab is matched on the numeric ID in
                                    // ID_tbl_Hesab_Bed_Haz_Fact, not on the typed detail code.
                                    // Because of long.Parse followed by ToString, only digits and
                                    // a sign reach the query; an empty or non-numeric ID throws
                                    // and ends in the catch.
                                    dtSearch = hazine_Fact_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim()).ToString());
                                    if (!(dtSearch.Rows.Count > 0))
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, " طرفحساب وارد شده برای بدهکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    else
                                    {
                                        DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                    }
                                }
                                else if (DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                                {
                                    // Same ID-based lookup as the tbl_TarafHesab branch, against
                                    // tbl_SayerTafsil.
                                    dtSearch = hazine_Fact_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + long.Parse(DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim()).ToString());
                                    if (!(dtSearch.Rows.Count > 0))
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, " سایر تفصیل وارد شده برای بدهکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    else
                                    {
                                        DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                                    }
                                }
                                else
                                {
                                    // Any other table name lands here. Clone copies only the
                                    // columns of dtSearch, never its rows, so the count below is
                                    // zero and the row is rejected as an invalid detail each time.
                                    dtSearch = dtSearch.Clone();
                                    if (!(dtSearch.Rows.Count > 0))
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, " تفصیل وارد شده برای بدهکار هزینه در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                }
                            }

                        }

                        // Credit side: the same sequence as the debit side, using the _Bes_
                        // columns. It runs only after the debit side has passed, whether or not
                        // the debit account needed a detail.
                        dtSearch = hazine_Fact_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Sql_Text(DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim()) + "'");
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب معین وارد شده برای بستانکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            // Writes the database ledger name back into the grid, exactly as the
                            // debit side does.
                            DGHazine["Nam_Moen_Bes_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                            // Same Tafsir_Pazir rule as on the debit side; when false, the credit
                            // detail columns are not examined.
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {



                                // Credit detail code and name both empty means no credit detail
                                // was given.
                                if (DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim() == "" && DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim() == "")
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای بستانکار هزینه در ردیف " + (i + 1).ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }
                                // One of code and name filled without the other is rejected, as on
                                // the debit side.
                                if ((DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim() != "" && DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim() == "") || (DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim() == "" && DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim() != ""))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای بستانکار هزینه در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;
                                }


                                // Same dispatch on the owning table name, now read from
                                // Name_tbl_Hesab_Bes_Haz_Fact and written back into
                                // Nam_Tafsl_Bes_Haz_Fact.
                                if (DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() == "tbl_Sarfasl")
                                {
                                    dtSearch = hazine_Fact_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Sql_Text(DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim()) + "'");
                                    if (!(dtSearch.Rows.Count > 0))
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای بستانکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    else
                                    {
                                        DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                    }
                                }
                                else if (DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() == "tbl_Anbar")
                                {
                                    dtSearch = hazine_Fact_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + Sql_Text(DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim()) + "'");
                                    if (!(dtSearch.Rows.Count > 0))
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب انبار وارد شده برای بستانکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    else
                                    {
                                        DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                                    }
                                }
                                else if (DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() == "tbl_Sandog")
                                {
                                    dtSearch = hazine_Fact_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + Sql_Text(DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim()) + "'");
                                    if (!(dtSearch.Rows.Count > 0))
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب صندوق وارد شده برای بستانکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    else
                                    {
                                        DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                                    }
                                }
                                else if (DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() == "tbl_Hesab")
                                {
                                    dtSearch = hazine_Fact_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + Sql_Text(DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim()) + "'");
                                    if (!(dtSearch.Rows.Count > 0))
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب بانکی وارد شده برای بستانکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    else
                                    {
                                        DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                    }
                                }
                                else if (DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() == "tbl_SA")
                                {
                                    dtSearch = hazine_Fact_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + Sql_Text(DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim()) + "'");
                                    if (!(dtSearch.Rows.Count > 0))
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب سرمایه وارد شده برای بستانکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    else
                                    {
                                        DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                                    }
                                }
                                else if (DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() == "tbl_Tankhah")
                                {
                                    // Credit-side tbl_Tankhah lookup, with the same join to
                                    // tbl_TarafHesab for the displayed name.
                                    dtSearch = hazine_Fact_class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + Sql_Text(DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim()) + "'");
                                    if (!(dtSearch.Rows.Count > 0))
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تنخواه گردان وارد شده برای بستانکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    else
                                    {
                                        DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                    }
                                }
                                else if (DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() == "tbl_TarafHesab")
                                {
                                    // Matches on ID_tbl_Hesab_Bes_Haz_Fact, not on the credit
                                    // detail code; a non-numeric ID ends in the catch.
                                    dtSearch = hazine_Fact_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim()).ToString());
                                    if (!(dtSearch.Rows.Count > 0))
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, " طرفحساب وارد شده برای بستانکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    else
                                    {
                                        DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                    }
                                }
                                else if (DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                                {
                                    dtSearch = hazine_Fact_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + long.Parse(DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim()).ToString());
                                    if (!(dtSearch.Rows.Count > 0))
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, " سایر تفصیل وارد شده برای بستانکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    else
                                    {
                                        DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                                    }
                                }
                                else
                                {
                                    // As on the debit side, the cloned table has no rows, so an
                                    // unrecognised table name always fails here.
                                    dtSearch = dtSearch.Clone();
                                    if (!(dtSearch.Rows.Count > 0))
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, " تفصیل وارد شده برای بستانکار هزینه در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                }
                            }

                        }
                    }

                    // A row whose amount is zero or negative skips every account check and must
                    // have neither payment flag true. For example, amount "0" with P_User_Haz_Fact
                    // "True" is rejected. The first flag is always converted, and the second only
                    // when the first is false. A row that passed the positive-amount checks
                    // reaches this test too, but parses above zero and skips it.
                    if (double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", "")) <= 0)
                    {
                        if (Convert.ToBoolean(DGHazine["P_User_Haz_Fact", i].Value.ToString()) || Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", i].Value.ToString()))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".گزینه درستی جهت پرداخت هزینه در ردیف شماره " + (i + 1).ToString() + " انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }

                    if (double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", "")) <= 0)
                    {
                        if (Convert.ToBoolean(DGHazine["P_User_Haz_Fact", i].Value.ToString()) && Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", i].Value.ToString()))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".گزینه درستی جهت پرداخت هزینه در ردیف شماره " + (i + 1).ToString() + " انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }

                // Reached only after every row has passed. An empty grid also returns true,
                // without running any query.
                return true;
            }
            catch (Exception ex)
            {
                // ex is not used and no message is shown, so a false from here is silent, unlike
                // every other false return in the method.
                return false;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal: "A'B"
        /// becomes "A''B", which the server reads back as "A'B". Null is returned as null. The ID
        /// lookups built with long.Parse do not go through this method.
        /// </summary>
        private static string Sql_Text(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
