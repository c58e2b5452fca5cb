/*
 * Checks the txtDc_Barname text and every row of the dgHaml_Barname grid, returning true only when
 * all checks pass. For each row it looks up the tbl_Comp_Barbari and tbl_Khod records, then four
 * groups of ledger codes from tbl_Sarfasl with their optional detail accounts, all through
 * Barname_Class.select. As each lookup succeeds, the name it finds is written back into the grid's
 * name columns. The first failing check shows a right-aligned message with the 1-based row number
 * and returns false, so later checks and later rows are never reached. The loop counter i and the
 * result table dtSearch are declared outside this method, so each query replaces the previous
 * dtSearch, and every check reads whichever query ran last.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmBargasht_AZ_Forosh
    {
        #region Function
        /// <summary>
        /// Returns true when the description length and every grid row pass. Returns false after
        /// showing a message on the first failed check or on any exception. It writes to the grid
        /// whether it succeeds or fails: Nam_Moen_* and Nam_Tafsl_* cells of the rows and groups
        /// already processed are overwritten with database names, and those writes stay in place
        /// when a later check fails.
        /// </summary>
        private bool Check_Validation_Barname()
        {
            // Everything below can throw. That includes long.Parse on a blank or non-numeric cell,
            // Convert.ToBoolean on a string other than True or False, ToString on a cell whose
            // Value is null, and any database error. All of these land in the catch at the bottom,
            // which shows the exception text and returns false instead of letting the exception
            // propagate.
            try
            {
                // Length is measured after Trim, so surrounding spaces do not count. 1500
                // characters with spaces around them pass, while 1501 non-space characters fail.
                // This test comes before the loop, so it is the only check made when the grid has
                // no rows.
                if (txtDc_Barname.Text.Trim().Length > 1500)
                {
                    // The box offers only OK and its return value is ignored; the method returns
                    // false whatever the user clicks.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".توضیحات حمل و باربری فاکتور بیشتر از 1500 کاراکتر وارد شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // Only this check puts focus back on the offending control. The grid checks
                    // below name the row in their message but leave focus where it was.
                    txtDc_Barname.Focus();
                    return false;
                }
                // Rows are visited top to bottom and the loop returns on the first failure, so a
                // row is checked only after every earlier row has passed all its checks. With zero
                // rows the body never runs and the method returns true.
                for (i = 0; i < dgHaml_Barname.Rows.Count; i++)
                {
                    // The company id is parsed as a long and concatenated into the query as a
                    // number. A blank or non-numeric ID_tbl_Comp_Barbari cell therefore throws
                    // here and reaches the catch, not the not-found message below.
                    dtSearch = Barname_Class.select("select State_Comp_Barbari from tbl_Comp_Barbari where ID_tbl_Comp_Barbari=" + long.Parse(dgHaml_Barname["ID_tbl_Comp_Barbari", i].Value.ToString()));
                    // An empty result means no tbl_Comp_Barbari record has this id. The message
                    // adds 1 to i so rows are numbered from 1 for the user.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " شرکت باربری انتخاب شده در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // The active-state test applies only when ID_tbl_Barname parses to zero or
                    // less. Rows with a positive ID_tbl_Barname skip it, so a company marked
                    // inactive does not block them; the existence check above still applies to
                    // every row.
                    if (long.Parse(dgHaml_Barname["ID_tbl_Barname", i].Value.ToString()) <= 0)
                    {
                        // Convert.ToBoolean on the string form accepts only True or False in any
                        // letter case. Anything else, such as the empty string a database null
                        // turns into, throws FormatException and ends in the catch.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["State_Comp_Barbari"].ToString()) == false)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " شرکت باربری انتخاب شده در ردیف " + (i + 1) + " غیر فعال شده ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    // This query replaces the company result in dtSearch. All three selected
                    // columns are read below: State_Khod by the active test, and Control_VKodro
                    // and Had_Vz_Er_Khod by the weight test.
                    dtSearch = Barname_Class.select("select State_Khod,Control_VKodro,Had_Vz_Er_Khod from tbl_Khod where ID_tbl_Khod=" + long.Parse(dgHaml_Barname["ID_tbl_Khod", i].Value.ToString()));
                    // Existence is tested before the state and weight tests because those read
                    // dtSearch.Rows[0], which would throw on an empty result.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " خودرو انتخاب شده در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // The same gate as for the company applies: an inactive tbl_Khod record is
                    // refused only on rows whose ID_tbl_Barname is zero or less.
                    if (long.Parse(dgHaml_Barname["ID_tbl_Barname", i].Value.ToString()) <= 0)
                    {
                        if (Convert.ToBoolean(dtSearch.Rows[0]["State_Khod"].ToString()) == false)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " خودرو انتخاب شده در ردیف " + (i + 1) + " غیر فعال شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    // The weight limit is enforced only when Control_VKodro is true for this
                    // record. It reads the tbl_Khod result still held in dtSearch, so this test
                    // has to stay ahead of the tbl_Sarfasl query that follows, which overwrites
                    // dtSearch.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Control_VKodro"].ToString()) == true)
                    {
                        // Strictly greater fails and equal passes. With Had_Vz_Er_Khod at 12000, a
                        // Vz_Khales of 12000 is accepted and 12000.5 is refused. Both strings go
                        // through double.Parse with the current culture, so their decimal
                        // separator has to match that culture or the parse throws.
                        if (double.Parse(dgHaml_Barname["Vz_Khales", i].Value.ToString()) > double.Parse(dtSearch.Rows[0]["Had_Vz_Er_Khod"].ToString()))
                        {
                            // The message names only the row, not the limit or the weight that was
                            // entered.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " وزن ارسالی بیشتر از سقف وزن خودرو در ردیف " + (i + 1) + " وارد شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    // This is the first of four parallel groups, checked in the order BahKeraye,
                    // BahBim, BahBascol, BahSayer, each with the same steps. The trimmed
                    // Cd_Moen_BahKeraye text is placed inside an N'' Unicode literal with every
                    // single quote doubled, so a code written O'B is sent as O''B and compares
                    // equal to the stored O'B.
                    dtSearch = Barname_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_BahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                    // The ledger code has to exist for every row, whether or not any amount is
                    // involved; there is no skip for a blank Cd_Moen_BahKeraye.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب معین وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // The displayed ledger name is refreshed from tbl_Sarfasl before the detail
                    // checks run, so it changes even if a later check on this row fails.
                    dgHaml_Barname["Nam_Moen_BahKeraye", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // Tafsir_Pazir decides whether this ledger account takes a detail account.
                    // When it is false the whole Cd_Tafsl, Nam_Tafsl and Name_tbl_Hesab block is
                    // skipped, and any detail values typed into those cells are neither checked
                    // nor overwritten.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                    {
                        // When both detail cells are blank, the row is reported as missing a
                        // detail. When exactly one is blank, the next test reports it as invalid.
                        // Past both tests, the code and the name are each non-empty.
                        if (dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString().Trim() == "" && dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value.ToString().Trim() == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1) + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // Exactly one filled cell fails, for example code 2101 with an empty name,
                        // or a name with an empty code. Each value is trimmed first, so a cell
                        // holding only spaces counts as empty.
                        if ((dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString().Trim() != "" && dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value.ToString().Trim() == "") || ((dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString().Trim() == "" && dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value.ToString().Trim() != "")))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }

                        // Name_tbl_Hesab_BahKeraye names the table the detail belongs to and picks
                        // which lookup runs. The comparison is exact after trimming, so a
                        // different letter case or any table not listed falls through to the
                        // invalid message at the end of the chain.
                        if (dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            // For tbl_Sarfasl, the detail code is looked up by the same column as
                            // the ledger code above. The name found replaces whatever the user had
                            // in Nam_Tafsl_BahKeraye.
                            dtSearch = Barname_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // Each branch writes the name cell only after its lookup succeeds, so
                            // on a not-found failure the cell keeps the user's text.
                            dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            // tbl_Anbar is matched on Code_Anbar, and only Name_Anbar is selected
                            // because nothing else is used.
                            dtSearch = Barname_Class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب انبار وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            // tbl_Sandog, tbl_Hesab and tbl_SA each keep the detail code in their
                            // own Code_Hesab_Sarfasl_Tafsil_* column, and they are matched by that
                            // code rather than by an id. The selected id column is not read
                            // afterwards.
                            dtSearch = Barname_Class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب صندوق وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            // For tbl_Hesab, the value copied into the name cell is Number_Hesab
                            // rather than a name column.
                            dtSearch = Barname_Class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب بانکی وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString().Trim() == "tbl_SA")
                        {
                            // tbl_SA supplies N_Taraf_SA as the displayed name.
                            dtSearch = Barname_Class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب سرمایه وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            // The name shown for tbl_Tankhah comes from Name_TarafHesab, reached
                            // by an inner join on ID_tbl_TarafHesab. A tbl_Tankhah record with no
                            // matching tbl_TarafHesab row is dropped by the join and reported as
                            // not found, even though its code exists.
                            dtSearch = Barname_Class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تنخواه گردان وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // Unlike the branches above, tbl_TarafHesab is looked up by the
                            // numeric ID_tbl_Hesab_BahKeraye cell, not by Cd_Tafsl_BahKeraye. The
                            // code cell was only checked for being non-empty, and a blank or
                            // non-numeric id throws into the catch.
                            dtSearch = Barname_Class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahKeraye", i].Value.ToString().Trim()));
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " طرفحساب وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            // tbl_SayerTafsil is also matched by the ID_tbl_Hesab_BahKeraye id,
                            // with the same parse behaviour as the tbl_TarafHesab branch.
                            dtSearch = Barname_Class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahKeraye", i].Value.ToString().Trim()));
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " سایر تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            // Any Name_tbl_Hesab_BahKeraye value outside the eight tables listed,
                            // including an empty one, is refused here. A detail-taking account
                            // therefore cannot pass without a recognised table name.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    // This test runs whether or not the account takes a detail. It is skipped when
                    // the raw cell text is exactly 0 or empty. The comparison uses the untrimmed
                    // text while the parse below trims, so a cell holding only spaces is not
                    // skipped, trims to empty and throws in long.Parse.
                    if (dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString() != "0" && dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString() != "")
                    {
                        // Only existence is checked here; nothing from this result is written back
                        // to the grid.
                        dtSearch = Barname_Class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString().Trim()));
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }

                    // The second group, for the BahBim columns, repeats the BahKeraye steps:
                    // ledger lookup, name write-back, an optional detail lookup keyed on
                    // Name_tbl_Hesab_BahBim, then the optional ID_tbl_TarafHesab_BahBim test. It
                    // is reached only when every BahKeraye check on this row has passed.
                    dtSearch = Barname_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_BahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب معین وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // Tafsir_Pazir on the next line is read from the same tbl_Sarfasl row, before
                    // any detail lookup replaces dtSearch; putting a query between the two would
                    // change which table that column is read from.
                    dgHaml_Barname["Nam_Moen_BahBim", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                    {
                        // If both cells are empty, the row is reported as having no detail
                        // entered.
                        if (dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString().Trim() == "" && dgHaml_Barname["Nam_Tafsl_BahBim", i].Value.ToString().Trim() == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1) + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // A name carried over with an empty code, or a code typed without its
                        // name, lands here as invalid rather than missing.
                        if ((dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString().Trim() != "" && dgHaml_Barname["Nam_Tafsl_BahBim", i].Value.ToString().Trim() == "") || ((dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString().Trim() == "" && dgHaml_Barname["Nam_Tafsl_BahBim", i].Value.ToString().Trim() != "")))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // The table name decides both which query runs and which column fills
                        // Nam_Tafsl_BahBim, in the same eight-way chain as the BahKeraye group.
                        if (dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            // A code found in tbl_Sarfasl passes here even if it is the same code
                            // as the BahBim ledger account itself; no test compares the two.
                            dtSearch = Barname_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahBim", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            // Matched on Code_Anbar with the trimmed, quote-doubled
                            // Cd_Tafsl_BahBim text.
                            dtSearch = Barname_Class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب انبار وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahBim", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            dtSearch = Barname_Class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب صندوق وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahBim", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            // The bank branch fills the name cell with Number_Hesab for this group
                            // too.
                            dtSearch = Barname_Class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب بانکی وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahBim", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString().Trim() == "tbl_SA")
                        {
                            dtSearch = Barname_Class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب سرمایه وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahBim", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            // An inner join again, so a tbl_Tankhah code whose ID_tbl_TarafHesab
                            // has no match gives the not-found message.
                            dtSearch = Barname_Class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                          inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                          where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تنخواه گردان وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahBim", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // The id comes from ID_tbl_Hesab_BahBim. A row whose code and name
                            // cells are filled but whose id cell holds 0 queries
                            // ID_tbl_TarafHesab=0 and gets the not-found message unless a record
                            // with id 0 exists.
                            dtSearch = Barname_Class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBim", i].Value.ToString().Trim()));
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " طرفحساب وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahBim", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            // The same id-based match is used for tbl_SayerTafsil; a non-numeric
                            // id throws into the catch rather than giving this message.
                            dtSearch = Barname_Class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBim", i].Value.ToString().Trim()));
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " سایر تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahBim", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            // Reached for an unknown or empty Name_tbl_Hesab_BahBim while the
                            // ledger account takes a detail.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    // The same untrimmed skip applies: exactly 0 or empty skips the test. A value
                    // of 0 followed by a space is not skipped, parses to 0 and is looked up like
                    // any other id.
                    if (dgHaml_Barname["ID_tbl_TarafHesab_BahBim", i].Value.ToString() != "0" && dgHaml_Barname["ID_tbl_TarafHesab_BahBim", i].Value.ToString() != "")
                    {
                        dtSearch = Barname_Class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahBim", i].Value.ToString().Trim()));
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }

                    // The third group, for the BahBascol columns, follows the same sequence and is
                    // reached only after the BahKeraye and BahBim groups of this row have both
                    // passed.
                    dtSearch = Barname_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_BahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب معین وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // This overwrites Nam_Moen_BahBascol even if the BahSayer group later fails on
                    // this row.
                    dgHaml_Barname["Nam_Moen_BahBascol", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // When this ledger account takes no detail, the BahBascol detail cells are
                    // left exactly as the user entered them.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                    {
                        // The both-blank case is the missing-detail message for this group.
                        if (dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString().Trim() == "" && dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value.ToString().Trim() == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1) + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // The one-blank case is the invalid-detail message for this group.
                        if ((dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString().Trim() != "" && dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value.ToString().Trim() == "") || ((dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString().Trim() == "" && dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value.ToString().Trim() != "")))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // The same eight-way dispatch, this time on Name_tbl_Hesab_BahBascol.
                        if (dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            dtSearch = Barname_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            // The warehouse branch matches on Code_Anbar.
                            dtSearch = Barname_Class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب انبار وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            dtSearch = Barname_Class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب صندوق وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            // The bank branch, matched on Code_Hesab_Sarfasl_Tafsil_Hesab, shows
                            // Number_Hesab.
                            dtSearch = Barname_Class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب بانکی وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString().Trim() == "tbl_SA")
                        {
                            dtSearch = Barname_Class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب سرمایه وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            // tbl_Tankhah and tbl_TarafHesab are inner-joined to get the displayed
                            // name, so an unlinked tbl_Tankhah record counts as not found.
                            dtSearch = Barname_Class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                          inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                          where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تنخواه گردان وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // This branch is matched by ID_tbl_Hesab_BahBascol, not by the code
                            // cell.
                            dtSearch = Barname_Class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBascol", i].Value.ToString().Trim()));
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " طرفحساب وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            // This branch is matched by ID_tbl_Hesab_BahBascol; a blank id throws.
                            dtSearch = Barname_Class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBascol", i].Value.ToString().Trim()));
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " سایر تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            // Any unrecognised table name for a BahBascol detail stops validation
                            // here.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    // The check runs only when the cell is neither exactly 0 nor empty.
                    if (dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", i].Value.ToString() != "0" && dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", i].Value.ToString() != "")
                    {
                        // The trimmed text is parsed as a long, so a decimal or text value throws
                        // into the catch.
                        dtSearch = Barname_Class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", i].Value.ToString().Trim()));
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }

                    // This is the fourth and last group, for the BahSayer columns. After its
                    // ID_tbl_TarafHesab_BahSayer test passes, the loop moves on to the next row.
                    dtSearch = Barname_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_BahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب معین وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // This refresh happens on every row that reaches this point, whether or not a
                    // detail is required.
                    dgHaml_Barname["Nam_Moen_BahSayer", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // When this is false, none of the BahSayer detail tests below run for this
                    // row.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                    {
                        // The first of two presence tests on the BahSayer detail cells.
                        if (dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString().Trim() == "" && dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value.ToString().Trim() == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1) + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // Trimmed comparison, so whitespace-only cells count as empty here.
                        if ((dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString().Trim() != "" && dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value.ToString().Trim() == "") || ((dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString().Trim() == "" && dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value.ToString().Trim() != "")))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // Dispatches on Name_tbl_Hesab_BahSayer across the same eight tables.
                        if (dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            dtSearch = Barname_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            // Matched on Code_Anbar; only Name_Anbar is selected.
                            dtSearch = Barname_Class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب انبار وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            // Matched on Code_Hesab_Sarfasl_Tafsil_Sandog; Name_Sandog is shown.
                            dtSearch = Barname_Class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب صندوق وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            // Matched on Code_Hesab_Sarfasl_Tafsil_Hesab; Number_Hesab is shown.
                            dtSearch = Barname_Class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب بانکی وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString().Trim() == "tbl_SA")
                        {
                            // Matched on Code_Hesab_Sarfasl_Tafsil_SA; N_Taraf_SA is shown.
                            dtSearch = Barname_Class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب سرمایه وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            // Inner join to tbl_TarafHesab for the displayed name, with the same
                            // effect on unlinked records as in the other groups.
                            dtSearch = Barname_Class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                          inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                          where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تنخواه گردان وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // This branch is matched by the numeric ID_tbl_Hesab_BahSayer id.
                            dtSearch = Barname_Class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahSayer", i].Value.ToString().Trim()));
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " طرفحساب وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            // This branch is matched by the numeric ID_tbl_Hesab_BahSayer id.
                            dtSearch = Barname_Class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahSayer", i].Value.ToString().Trim()));
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " سایر تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            // Any unrecognised table name for a BahSayer detail is refused.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    // This is the final test for a row. The same untrimmed 0-or-empty skip and
                    // trimmed parse apply as in the other three groups.
                    if (dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", i].Value.ToString() != "0" && dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", i].Value.ToString() != "")
                    {
                        dtSearch = Barname_Class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", i].Value.ToString().Trim()));
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                // Reached only when every row passed every check. At that point every Nam_Moen_*
                // cell holds the name read from tbl_Sarfasl. For accounts that take a detail,
                // every Nam_Tafsl_* cell holds the name, number or party name read from the table
                // its Name_tbl_Hesab_* cell names.
                return true;
            }
            catch (Exception ex)
            {
                // The exception text is shown as it is, without a row number. Because i is
                // declared outside the method, it still holds the index of the row that was being
                // checked, but the message does not use it. Focus is not moved.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        #endregion
    }
}
