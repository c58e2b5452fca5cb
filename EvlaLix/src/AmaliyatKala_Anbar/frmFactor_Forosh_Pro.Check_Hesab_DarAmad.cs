/*
 * Validates the first row of the DGDarAmad grid against the database, checking the debit account
 * pair first and then the credit account pair, and stops at the first failure. Each side looks up
 * its main account code in tbl_Sarfasl through s1_class.select. The Tafsir_Pazir flag on that row
 * decides whether a sub-account must be checked as well. The hidden Name_tbl_Hesab column then
 * sends the sub-account lookup to one of several tables. Every query is written into the shared
 * dtSearch field, so each lookup discards the result before it, and grid names are rewritten from
 * stored values as each lookup succeeds.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Forosh_Pro : Form
    {
        /// <summary>
        /// Checks the debit side, then the credit side, of the income grid. On each side the main
        /// account code and name must both be filled, and the code must exist in tbl_Sarfasl. If
        /// that account takes a sub-account, the sub-account must be either fully given or fully
        /// empty, and it must exist in the table named by the hidden Name_tbl_Hesab column. The
        /// first failure shows a message and returns false. Names are rewritten from the database
        /// as the checks pass, so the grid can be partly updated even when false is returned.
        /// </summary>
        private bool Check_Hesab_DarAmad()
        {
            // Any exception, including a null cell (Value.ToString() throws) or a Tafsir_Pazir
            // text that is not "True"/"False", ends up in the catch below. It shows the exception
            // message and returns false.
            try
            {
                // An empty grid counts as valid.
                if (DGDarAmad.Rows.Count <= 0) return true;
                // The loop runs with i = 0 only, so only the first grid row is checked.
                for (int i = 0; i < 1; ++i)
                {
                    //bedehkar
                    if (DGDarAmad["Cd_Moen_DarAmad_Bed", i].Value.ToString().Trim() == "" || DGDarAmad["Nam_Moen_DarAmad_Bed", i].Value.ToString().Trim() == "")
                    {
                        // This check runs before any query or grid write. A debit row with no main
                        // code or name stops the whole method, and the credit columns are never
                        // looked at.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای بدهکاری اضافات و درآمد انتخاب نشده است ",
                            "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // Nothing in the grid has been changed yet, so this early false leaves
                        // every cell as the user left it.
                        return false;
                    }

                    // Looks up the debit main account by its code. The same lookup also returns
                    // Tafsir_Pazir, which decides whether a sub-account is needed.
                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                              Sql_Text(DGDarAmad["Cd_Moen_DarAmad_Bed", i].Value.ToString().Trim()) + "'");
                    // A code with no match in tbl_Sarfasl fails here. If several rows share the
                    // code, everything below reads only Rows[0], so the first returned row
                    // supplies the name, the ID and Tafsir_Pazir.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        // The main code itself was not found. This differs from the earlier
                        // empty-field message, which fires before any query is run.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین وارد شده برای بدهکاری اضافات و درآمد در سیستم موجود نمی باشد ",
                            "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // Still no grid change, because the stored name is only written after this
                        // check passes.
                        return false;
                    }

                    // Replaces the typed name with the stored one, so the grid always shows the
                    // database name for a code that was found.
                    DGDarAmad["Nam_Moen_DarAmad_Bed", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                    // Goes through ToString, so a DBNull becomes "" and Convert.ToBoolean then
                    // throws. That is caught below and reported as an error.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        // When both the sub-account code and name are empty, the main account
                        // itself is recorded as the target: table tbl_Sarfasl with its own ID.
                        if (DGDarAmad["Cd_Tafsl_DarAmad_Bed", i].Value.ToString().Trim() == "" && DGDarAmad["Nam_Tafsl_DarAmad_Bed", i].Value.ToString().Trim() == "")
                        {
                            // This overwrites whatever kind was stored when the sub-account was
                            // picked. The hidden pair now points at the main account row in
                            // tbl_Sarfasl.
                            DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", i].Value = "tbl_Sarfasl";
                            // The ID is stored as text through ToString. For example, a main
                            // account row whose ID_tbl_Sarfasl is 12 leaves the cell holding "12".
                            DGDarAmad["ID_tbl_Hesab_DarAmad_Bed", i].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            // The remaining debit checks are skipped and the credit block runs next.
                        }
                        else if ((DGDarAmad["Cd_Tafsl_DarAmad_Bed", i].Value.ToString().Trim() != "" && DGDarAmad["Nam_Tafsl_DarAmad_Bed", i].Value.ToString().Trim() == "") ||
                                (DGDarAmad["Cd_Tafsl_DarAmad_Bed", i].Value.ToString().Trim() == "" && DGDarAmad["Nam_Tafsl_DarAmad_Bed", i].Value.ToString().Trim() != ""))
                        {
                            // This branch is reached when exactly one of code and name is filled.
                            // For example, code "101" with an empty name, or a name with an empty
                            // code, lands here.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای بدهکاری اضافات و درآمد نامعتبر می باشد ",
                                "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // The debit main account name was already rewritten above, so the grid
                            // keeps that change even though false is returned.
                            return false;
                        }
                        // Which table the sub-account is checked against comes from the hidden
                        // Name_tbl_Hesab column set when the sub-account was picked, not from the
                        // code itself.
                        else if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", i].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            // The sub-account code is looked up in the same chart table, by
                            // Code_Hesab_Sarfasl. The assignment replaces the main account result
                            // in dtSearch, so its ID and Tafsir_Pazir are no longer available
                            // after this line.
                            dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                                      Sql_Text(DGDarAmad["Cd_Tafsl_DarAmad_Bed", i].Value.ToString().Trim()) + "'");
                            // An empty result means no chart row has this sub-account code.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                // This message is for a sub-account code that is missing from
                                // tbl_Sarfasl. It is separate from the half-filled message above.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای بدهکاری اضافات و درآمد در سیستم موجود نمی باشد",
                                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                // The main account name stays rewritten, and the sub-account name
                                // keeps its typed value.
                                return false;
                            }
                            // The typed sub-account name is replaced by the stored chart name, as
                            // was done for the main account.
                            DGDarAmad["Nam_Tafsl_DarAmad_Bed", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", i].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            // Warehouses are matched on Code_Anbar. The other kinds are matched on
                            // their own Code_Hesab_Sarfasl_Tafsil_* column.
                            dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" +
                                                      Sql_Text(DGDarAmad["Cd_Tafsl_DarAmad_Bed", i].Value.ToString().Trim()) + "'");
                            // An empty result means no warehouse has this Code_Anbar.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                // This is the warehouse-specific not-found message. Each table
                                // kind below has its own message.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای بدهکاری اضافات و درآمد در سیستم موجود نمی باشد ",
                                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                // The same partial-update rule holds: only the main account name
                                // has been rewritten so far.
                                return false;
                            }
                            // The warehouse name becomes the displayed sub-account name. Only
                            // Name_Anbar was selected, so no ID is read here.
                            DGDarAmad["Nam_Tafsl_DarAmad_Bed", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", i].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            // Cash boxes are matched on their own Code_Hesab_Sarfasl_Tafsil_Sandog
                            // column. ID_tbl_Sandog is selected but never read, because only the
                            // name is written back.
                            dtSearch = s1_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" +
                                                      Sql_Text(DGDarAmad["Cd_Tafsl_DarAmad_Bed", i].Value.ToString().Trim()) + "'");
                            // An empty result means no cash box has this code.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                // This is the cash-box-specific not-found message.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای بدهکاری اضافات و درآمد در سیستم موجود نمی باشد ",
                                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // Name_Sandog becomes the shown sub-account name.
                            DGDarAmad["Nam_Tafsl_DarAmad_Bed", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", i].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            // Bank accounts are matched on Code_Hesab_Sarfasl_Tafsil_Hesab. The
                            // selected ID_tbl_Hesab is unused here.
                            dtSearch = s1_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" +
                                                      Sql_Text(DGDarAmad["Cd_Tafsl_DarAmad_Bed", i].Value.ToString().Trim()) + "'");
                            // An empty result means no bank account carries this code.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                // This is the bank-specific not-found message.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای بدهکاری اضافات و درآمد در سیستم موجود نمی باشد ",
                                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // For a bank, the account number is what gets shown as the sub-account
                            // name.
                            DGDarAmad["Nam_Tafsl_DarAmad_Bed", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", i].Value.ToString().Trim() == "tbl_SA")
                        {
                            // tbl_SA rows are matched on Code_Hesab_Sarfasl_Tafsil_SA, and
                            // N_Taraf_SA supplies the display name.
                            dtSearch = s1_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" +
                                                      Sql_Text(DGDarAmad["Cd_Tafsl_DarAmad_Bed", i].Value.ToString().Trim()) + "'");
                            // An empty result means no tbl_SA row has this code.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                // This is the tbl_SA-specific not-found message.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای بدهکاری اضافات و درآمد در سیستم موجود نمی باشد ",
                                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // N_Taraf_SA is written into the sub-account name cell.
                            DGDarAmad["Nam_Tafsl_DarAmad_Bed", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", i].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            // A petty cash box has no name of its own here, so its name is taken
                            // from the linked party through the join. A box whose party row is
                            // missing is not found.
                            dtSearch = s1_class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" +
                                                      Sql_Text(DGDarAmad["Cd_Tafsl_DarAmad_Bed", i].Value.ToString().Trim()) + "'");
                            // Because the query uses an inner join, a matching tbl_Tankhah row
                            // with no linked party still yields zero rows and fails here.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                // This is the petty-cash-specific not-found message.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای بدهکاری اضافات و درآمد در سیستم موجود نمی باشد ",
                                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // The party name from the join becomes the displayed sub-account name.
                            DGDarAmad["Nam_Tafsl_DarAmad_Bed", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", i].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // A party is looked up by the stored ID in ID_tbl_Hesab, not by the
                            // typed code. So a changed code with an unchanged ID still passes.
                            dtSearch = s1_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=N'" +
                                                      Sql_Text(DGDarAmad["ID_tbl_Hesab_DarAmad_Bed", i].Value.ToString().Trim()) + "'");
                            // The check depends on ID_tbl_Hesab having been filled when the party
                            // was chosen. An empty ID cell produces an empty literal in the query,
                            // and that matches no party.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                // This is the party-specific not-found message.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای بدهکاری اضافات و درآمد در سیستم موجود نمی باشد ",
                                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // The party name is refreshed from tbl_TarafHesab, even if the typed
                            // code no longer matches that party.
                            DGDarAmad["Nam_Tafsl_DarAmad_Bed", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            // Like parties, other sub-accounts are matched on the stored ID rather
                            // than the code.
                            dtSearch = s1_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=N'" +
                                                      Sql_Text(DGDarAmad["ID_tbl_Hesab_DarAmad_Bed", i].Value.ToString().Trim()) + "'");
                            // As with parties, an empty or stale ID cell makes this lookup come
                            // back empty.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                // This is the not-found message for tbl_SayerTafsil.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای بدهکاری اضافات و درآمد در سیستم موجود نمی باشد ",
                                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // Name_SayerTafsil becomes the shown sub-account name.
                            DGDarAmad["Nam_Tafsl_DarAmad_Bed", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            // Every Name_tbl_Hesab value not listed above ends here, including an
                            // empty one. DataTable.Clone copies only the columns, so the new table
                            // has no rows.
                            dtSearch = dtSearch.Clone();
                            // Because the clone is always empty, this condition is always true,
                            // and a filled sub-account of an unlisted kind always fails.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                // This is the generic invalid-sub-account message, used when the
                                // stored table kind is not recognised.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".تفصیل وارد شده برای بدهکاری اضافات و درآمد نامعتبر می باشد ",
                                "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                // dtSearch is now an empty clone, and the main account name stays
                                // rewritten in the grid.
                                return false;
                            }
                        }
                    }

                    //bestankar
                    if (DGDarAmad["Cd_Moen_DarAmad_Bes", i].Value.ToString().Trim() == "" || DGDarAmad["Nam_Moen_DarAmad_Bes", i].Value.ToString().Trim() == "")
                    {
                        // The credit side is reached when the debit side passed, or when the debit
                        // main account needs no sub-account. In that second case the debit
                        // sub-account cells are neither checked nor changed.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای بستانکار اضافات و درآمد انتخاب نشده است ",
                            "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // Debit names may already have been rewritten from the database by the
                        // time this false is returned.
                        return false;
                    }

                    // The credit side repeats the debit checks in the same order, using the _Bes
                    // columns. dtSearch is reused, so this query replaces the debit results.
                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                              Sql_Text(DGDarAmad["Cd_Moen_DarAmad_Bes", i].Value.ToString().Trim()) + "'");
                    // As on the debit side, a code with no match fails here, and duplicates
                    // resolve to Rows[0].
                    if (dtSearch.Rows.Count <= 0)
                    {
                        // This is the credit-side version of the main-account not-found message.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین وارد شده برای بستانکار اضافات و درآمد در سیستم موجود نمی باشد ",
                            "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // Both the debit changes and the untouched credit cells stay as they are.
                        return false;
                    }

                    // From this point dtSearch holds only the credit main account row.
                    DGDarAmad["Nam_Moen_DarAmad_Bes", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                    // Same DBNull and text rule as the debit Tafsir_Pazir.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        // Both empty: the credit main account is stored as its own target, as on
                        // the debit side.
                        if (DGDarAmad["Cd_Tafsl_DarAmad_Bes", i].Value.ToString().Trim() == "" && DGDarAmad["Nam_Tafsl_DarAmad_Bes", i].Value.ToString().Trim() == "")
                        {
                            // This overwrites the stored credit table kind with tbl_Sarfasl,
                            // exactly as on the debit side.
                            DGDarAmad["Name_tbl_Hesab_DarAmad_Bes", i].Value = "tbl_Sarfasl";
                            // The credit main account ID is stored as text, for example "12" for
                            // ID 12.
                            DGDarAmad["ID_tbl_Hesab_DarAmad_Bes", i].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            // Ends this pass; with a single pass, the method then returns true.
                            continue;
                        }
                        else if ((DGDarAmad["Cd_Tafsl_DarAmad_Bes", i].Value.ToString().Trim() != "" && DGDarAmad["Nam_Tafsl_DarAmad_Bes", i].Value.ToString().Trim() == "") ||
                                (DGDarAmad["Cd_Tafsl_DarAmad_Bes", i].Value.ToString().Trim() == "" && DGDarAmad["Nam_Tafsl_DarAmad_Bes", i].Value.ToString().Trim() != ""))
                        {
                            // This fires when exactly one of the credit sub-account code and name
                            // is filled.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای بستانکار اضافات و درآمد نامعتبر می باشد ",
                                "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // The credit main account name was already rewritten before this
                            // return.
                            return false;
                        }
                        // This is a plain if rather than else if. Both earlier branches leave the
                        // pass, one by continue and one by return, so the outcome matches a chain.
                        if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bes", i].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            // This lookup replaces the credit main account row in dtSearch with
                            // the sub-account match from the chart.
                            dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                                      Sql_Text(DGDarAmad["Cd_Tafsl_DarAmad_Bes", i].Value.ToString().Trim()) + "'");
                            // An empty result means no chart row has the credit sub-account code.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای بستانکار اضافات و درآمد در سیستم موجود نمی باشد",
                                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // The stored chart name replaces the typed credit sub-account name.
                            DGDarAmad["Nam_Tafsl_DarAmad_Bes", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bes", i].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            // Warehouses on the credit side are also matched on Code_Anbar.
                            dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" +
                                                      Sql_Text(DGDarAmad["Cd_Tafsl_DarAmad_Bes", i].Value.ToString().Trim()) + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای بستانکار اضافات و درآمد در سیستم موجود نمی باشد ",
                                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // Name_Anbar becomes the shown credit sub-account name.
                            DGDarAmad["Nam_Tafsl_DarAmad_Bes", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bes", i].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            // Cash boxes are matched on Code_Hesab_Sarfasl_Tafsil_Sandog, and the
                            // selected ID is unused.
                            dtSearch = s1_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" +
                                                      Sql_Text(DGDarAmad["Cd_Tafsl_DarAmad_Bes", i].Value.ToString().Trim()) + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای بستانکار اضافات و درآمد در سیستم موجود نمی باشد ",
                                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // Name_Sandog becomes the shown credit sub-account name.
                            DGDarAmad["Nam_Tafsl_DarAmad_Bes", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bes", i].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            // Bank accounts are matched on Code_Hesab_Sarfasl_Tafsil_Hesab.
                            dtSearch = s1_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" +
                                                      Sql_Text(DGDarAmad["Cd_Tafsl_DarAmad_Bes", i].Value.ToString().Trim()) + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای بستانکار اضافات و درآمد در سیستم موجود نمی باشد ",
                                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // For a bank, the account number is shown as the credit sub-account
                            // name.
                            DGDarAmad["Nam_Tafsl_DarAmad_Bes", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bes", i].Value.ToString().Trim() == "tbl_SA")
                        {
                            // tbl_SA rows are matched on Code_Hesab_Sarfasl_Tafsil_SA.
                            dtSearch = s1_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" +
                                                      Sql_Text(DGDarAmad["Cd_Tafsl_DarAmad_Bes", i].Value.ToString().Trim()) + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای بستانکار اضافات و درآمد در سیستم موجود نمی باشد ",
                                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // N_Taraf_SA becomes the shown credit sub-account name.
                            DGDarAmad["Nam_Tafsl_DarAmad_Bes", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bes", i].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            // The petty cash name again comes from the joined party row.
                            dtSearch = s1_class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" +
                                                      Sql_Text(DGDarAmad["Cd_Tafsl_DarAmad_Bes", i].Value.ToString().Trim()) + "'");
                            // The inner join means a petty cash box with no linked party is
                            // reported as not found.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای بستانکار اضافات و درآمد در سیستم موجود نمی باشد ",
                                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // The joined party name becomes the credit sub-account name.
                            DGDarAmad["Nam_Tafsl_DarAmad_Bes", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bes", i].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // Matched on the stored ID, not the code, as on the debit side.
                            dtSearch = s1_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=N'" +
                                                      Sql_Text(DGDarAmad["ID_tbl_Hesab_DarAmad_Bes", i].Value.ToString().Trim()) + "'");
                            // An empty or stale ID_tbl_Hesab_DarAmad_Bes cell returns no party and
                            // fails here.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای بستانکار اضافات و درآمد در سیستم موجود نمی باشد ",
                                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // The party name is refreshed from the stored ID, whatever code the
                            // user typed.
                            DGDarAmad["Nam_Tafsl_DarAmad_Bes", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (DGDarAmad["Name_tbl_Hesab_DarAmad_Bes", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            // Other sub-accounts on the credit side are also matched on the stored
                            // ID, not on the code.
                            dtSearch = s1_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=N'" +
                                                      Sql_Text(DGDarAmad["ID_tbl_Hesab_DarAmad_Bes", i].Value.ToString().Trim()) + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای بستانکار اضافات و درآمد در سیستم موجود نمی باشد ",
                                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // Name_SayerTafsil becomes the shown credit sub-account name.
                            DGDarAmad["Nam_Tafsl_DarAmad_Bes", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            // Clone keeps only the schema, so dtSearch is left with zero rows for
                            // any unlisted or empty table kind.
                            dtSearch = dtSearch.Clone();
                            // This condition is always true after the Clone, so an unrecognised
                            // credit kind always fails.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                // This is the generic credit-side invalid-sub-account message.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".تفصیل وارد شده برای بستانکار اضافات و درآمد نامعتبر می باشد ",
                                "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                // Debit and credit names rewritten before this point stay in the
                                // grid.
                                return false;
                            }
                        }
                    }
                }
                // Reached only when every check that ran succeeded.
                return true;
            }
            catch (Exception ex)
            {
                // Shows the raw exception text, not one of the fixed Persian messages.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Any grid cells rewritten before the exception stay changed, just as with the
                // explicit false returns.
                return false;
            }
        }
    }
}
