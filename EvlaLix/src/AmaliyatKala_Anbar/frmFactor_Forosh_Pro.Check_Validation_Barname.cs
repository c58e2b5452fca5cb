/*
 * Validates the freight rows of a sales invoice before it is saved, and returns true only when the
 * description length and every row of dgHaml_Barname pass. Each row is checked in turn: carrier,
 * vehicle and weight, then eight account blocks. Each block resolves a Moen code in tbl_Sarfasl
 * and, where that account requires one, a detail account from a table named in the grid. Cell text
 * reaches SQL either as a quote-doubled N'...' literal or through IdLiteral_Barname. Results come
 * back in the shared member dtSearch, resolved names are written into the grid, and each read of
 * dtSearch must follow its own query.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Forosh_Pro : Form
    {
        /// <summary>
        /// Checks every row of dgHaml_Barname before the invoice is saved and returns true only
        /// when all rows pass. The checks run in a fixed order, row by row. The first failure shows
        /// one Persian warning and returns false, so later checks in that row and all later rows
        /// are not reached, and the user sees one problem at a time. With an empty grid the method
        /// returns true once the description length is within its limit. The method also writes to
        /// the grid: every account name cell it verifies is overwritten with the name read from the
        /// database. That write happens for each block that passes before a failure, so a call that
        /// returns false can still leave refreshed names in earlier rows and in earlier blocks of
        /// the failing row.
        /// </summary>
        private bool Check_Validation_Barname()
        {
            // Everything runs inside one try. A null cell value (ToString on null), an id or
            // weight that does not parse, a flag column that is not "True"/"False", or a database
            // error all land in the catch at the bottom. They are reported as a failed validation
            // and never reach the caller.
            try
            {
                // The limit is measured after trimming, so leading and trailing whitespace do not
                // count: 1500 characters pass and 1501 fail. The trimmed text is not written back
                // to the box.
                if (txtDc_Barname.Text.Trim().Length > 1500)
                {
                    // Tells the user the freight description is over 1500 characters. Every
                    // ShowMessage call in this method passes the same leading 0, title, three
                    // captions and OK-only warning layout; only the text changes. The return value
                    // is ignored, so the method returns false whatever the user does in the
                    // dialog.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".توضیحات حمل و باربری فاکتور بیشتر از 1500 کاراکتر وارد شده است", "خطا",
                        "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);

                    // Only this check moves focus. The grid checks below report the row number in
                    // the message and leave focus where it was.
                    txtDc_Barname.Focus();
                    // Returning before the loop means no grid row is examined, so a 1501-character
                    // description hides every row problem until it is shortened. The member i is
                    // not reset on this path and keeps whatever value it held before the call.
                    return false;
                }
                // i is not declared in this method, so it is a member of the form and the loop
                // changes it. After a false return it still holds the zero-based index of the
                // failing row. The messages show i + 1, so index 0 is reported as row 1.
                for (i = 0; i < dgHaml_Barname.Rows.Count; i++)
                {
                    // dtSearch is also a form member and is overwritten by every lookup. Each
                    // check reads only the result of the query just before it, so a new query
                    // placed between a lookup and the reads of its columns would make those reads
                    // hit the wrong table. The carrier id goes through IdLiteral_Barname, so a
                    // blank or non-numeric id throws and ends in the catch, not in the row message
                    // below.
                    dtSearch =
                           Barname_Class.select(
                               "select State_Comp_Barbari from tbl_Comp_Barbari where ID_tbl_Comp_Barbari="
                               + IdLiteral_Barname(dgHaml_Barname["ID_tbl_Comp_Barbari", i].Value));
                    // The carrier must exist for every row, whatever the value of ID_tbl_Barname.
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        // Shown when the carrier id parsed but no tbl_Comp_Barbari row has it. The
                        // text says the selected carrier of the row does not exist. For the third
                        // grid row i is 2 and the message says row 3. The return sits on the same
                        // line, so the vehicle query is never sent for this row.
                        FarsiMessageBox.MsgBox.ShowMessage(0,
                            " شرکت باربری انتخاب شده در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                            , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                            , MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign); return false;
                    }
                    // The active-state check runs only when ID_tbl_Barname is zero or negative. A
                    // row with a positive id is accepted even if its carrier has since been set
                    // inactive. long.Parse uses the current culture and allows surrounding
                    // whitespace. An empty id cell throws FormatException and goes to the catch.
                    if (!(long.Parse(dgHaml_Barname["ID_tbl_Barname", i].Value.ToString()) > 0))
                    {
                        // Convert.ToBoolean on the column's text accepts "True"/"False" in any
                        // case. A NULL State_Comp_Barbari gives an empty string, and "1"/"0" text
                        // would also throw, so either ends in the catch instead of being read as
                        // inactive.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["State_Comp_Barbari"].ToString()))
                        {
                            // Reached only by a row whose ID_tbl_Barname is zero or negative and
                            // whose carrier exists but is flagged inactive. With ID_tbl_Barname 0
                            // and State_Comp_Barbari False this message appears. With
                            // ID_tbl_Barname 25 the same carrier passes without a word.
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                " شرکت باربری انتخاب شده در ردیف " + (i + 1) + " غیر فعال شده "
                                , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
                            // No grid cell has been written on this path yet. The first write-back
                            // only happens after the first Moen lookup, so a carrier failure
                            // leaves the row exactly as the user typed it.
                            return false;
                        }
                    }
                    // This replaces the carrier result. The vehicle row read here feeds the active
                    // check and the weight check below, so no other query may run before line 79.
                    dtSearch =
                           Barname_Class.select(
                               "select State_Khod,Control_VKodro,Had_Vz_Er_Khod from tbl_Khod where ID_tbl_Khod="
                               + IdLiteral_Barname(dgHaml_Barname["ID_tbl_Khod", i].Value));
                    // As with the carrier, the vehicle must exist on every row, including rows
                    // with a positive ID_tbl_Barname.
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        // Only a well-formed vehicle id with no tbl_Khod row reaches this message,
                        // which says the selected vehicle does not exist. A non-numeric or blank
                        // ID_tbl_Khod throws inside IdLiteral_Barname and is reported by the catch
                        // with the exception text instead.
                        FarsiMessageBox.MsgBox.ShowMessage(0,
                            " خودرو انتخاب شده در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                            , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                            , MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign); return false;
                    }
                    // Same condition as the carrier's active check, parsed again from the same
                    // cell. Vehicles on rows with a positive ID_tbl_Barname skip the active check
                    // but still go through the weight check.
                    if (!(long.Parse(dgHaml_Barname["ID_tbl_Barname", i].Value.ToString()) > 0))
                    {
                        // State_Khod is read from the tbl_Khod result now held in dtSearch. The
                        // carrier result was replaced by the vehicle query and can no longer be
                        // read here.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["State_Khod"].ToString()))
                        {
                            // The text says the selected vehicle of the row has been deactivated.
                            // A row can pass the carrier's active check and still fail here,
                            // because the two flags come from different tables.
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                " خودرو انتخاب شده در ردیف " + (i + 1) + " غیر فعال شده است "
                                , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning
                                , MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
                            // The weight check is skipped on this path. A row with an inactive
                            // vehicle and an overweight load therefore reports only the inactive
                            // vehicle; the weight problem shows up once the vehicle is active
                            // again.
                            return false;
                        }
                    }
                    // The weight limit is enforced only for vehicles whose Control_VKodro is true.
                    // For the others any Vz_Khales is accepted, including one above
                    // Had_Vz_Er_Khod.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Control_VKodro"].ToString()))
                    {
                        // Only a strictly greater weight fails. With Had_Vz_Er_Khod 12000, a
                        // Vz_Khales of 12000 passes and 12000.5 fails. Both sides are parsed with
                        // double.Parse in the current culture, so the grid text must use that
                        // culture's decimal separator. A NULL Had_Vz_Er_Khod gives an empty
                        // string, which throws into the catch even when the grid weight is small.
                        if (double.Parse(dgHaml_Barname["Vz_Khales", i].Value.ToString()) > double.Parse(dtSearch.Rows[0]["Had_Vz_Er_Khod"].ToString()))
                        {
                            // The message says the sent weight exceeds the vehicle's weight
                            // ceiling in row i + 1. Example: Control_VKodro True, Had_Vz_Er_Khod
                            // 8000 and Vz_Khales 8200 end here. The same weight on a vehicle with
                            // Control_VKodro False would pass.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " وزن ارسالی بیشتر از سقف وزن خودرو در ردیف " + (i + 1) + " وارد شده است "
                                , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
                            // None of this row's eight Moen name cells has been refreshed when
                            // this returns, because the account blocks only start after the weight
                            // check. Rows before this one have already had their names refreshed.
                            return false;
                        }
                    }
                    // This is the first of eight account blocks with the same shape, in this
                    // order: DarAmadKeraye, BahKeraye, DarAmadBim, BahBim, DarAmadBascol,
                    // BahBascol, DarAmadSayer, BahSayer. Each block looks up the Cd_Moen code in
                    // tbl_Sarfasl, writes the stored name back, and, when that account has
                    // Tafsir_Pazir set, requires and resolves a detail account. The code is
                    // trimmed and each single quote is doubled before it goes inside the N'...'
                    // literal, so a code containing an apostrophe is matched as typed. The N
                    // prefix keeps Persian characters intact in the literal.
                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_DarAmadKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                    // A code can match more than one row. Only Rows[0] is used below, and with no
                    // ORDER BY the database decides which matching row comes first.
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        // Shown when the trimmed, quote-doubled freight income Moen code matches
                        // no tbl_Sarfasl row. The text says the Moen account for the freight
                        // income amount does not exist. A blank code is not skipped: it is still
                        // sent as a query, so no Moen code in a row is optional.
                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب معین وارد شده برای مبلغ درآمد کرایه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
                        // The overall result is false, but earlier rows keep the names refreshed
                        // during their own iterations. The grid is therefore partly updated even
                        // though validation failed.
                        return false;
                    }
                    // The name cell is always replaced with the stored name, whatever was typed
                    // there. This happens before the detail checks, so the refreshed Moen name
                    // stays even if the detail account then fails.
                    dgHaml_Barname["Nam_Moen_DarAmadKeraye", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // Tafsir_Pazir must be read from the Moen result here, before any detail
                    // lookup below reassigns dtSearch. When it is false, the detail cells of this
                    // block are neither checked nor cleared, and whatever they hold is left in the
                    // grid.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        // Both cells are compared after trimming, so a code or name made only of
                        // spaces counts as empty. Both empty means the detail account was not
                        // entered.
                        if (dgHaml_Barname["Cd_Tafsl_DarAmadKeraye", i].Value.ToString().Trim() == "" && dgHaml_Barname["Nam_Tafsl_DarAmadKeraye", i].Value.ToString().Trim() == "")
                        {
                            // The text says no detail account was entered for freight income in
                            // this row. This only happens under a Moen account with Tafsir_Pazir
                            // True. The same two blank cells under an account without that flag
                            // pass without comment.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل برای مبلغ درآمد کرایه در ردیف " + (i + 1) + " وارد نشده است "
                                    , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);
                            // Nam_Moen_DarAmadKeraye has already been overwritten with the stored
                            // name and keeps it after this false return.
                            return false;
                        }
                        // Exactly one of code and name filled means the pair is invalid. && binds
                        // tighter than ||, so the unparenthesised second half groups correctly and
                        // the whole test is true when exactly one cell is blank. From here on,
                        // both the code and the name are non-empty for the rest of the block.
                        if ((dgHaml_Barname["Cd_Tafsl_DarAmadKeraye", i].Value.ToString().Trim() != "" &&
                             dgHaml_Barname["Nam_Tafsl_DarAmadKeraye", i].Value.ToString().Trim() == "") ||
                            dgHaml_Barname["Cd_Tafsl_DarAmadKeraye", i].Value.ToString().Trim() == "" &&
                            dgHaml_Barname["Nam_Tafsl_DarAmadKeraye", i].Value.ToString().Trim() != "")
                        {
                            // Example: code '1101' with an empty name, or an empty code with a
                            // typed name, both give this message, which says the detail account is
                            // invalid. A code and a name that disagree with each other are not
                            // caught here; only one-sided entries are.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ درآمد کرایه در ردیف " + (i + 1) + " نامعتبر می باشد "
                                    , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);
                            // Returning here means no detail table is queried for a half-filled
                            // pair, so neither detail cell is touched.
                            return false;
                        }
                        // Name_tbl_Hesab_DarAmadKeraye picks the table that holds the detail
                        // account. It is trimmed and compared case-sensitively with ==, so any
                        // other spelling falls to the final else. Six tables are matched by the
                        // detail code. tbl_TarafHesab and tbl_SayerTafsil are matched by the id
                        // cell ID_tbl_Hesab_DarAmadKeraye instead.
                        if (dgHaml_Barname["Name_tbl_Hesab_DarAmadKeraye", i].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            // The detail account lives in the same table as the Moen account and
                            // is matched by Code_Hesab_Sarfasl. Its Name_Hesab_Sarfasl replaces
                            // the typed name.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                    dgHaml_Barname["Cd_Tafsl_DarAmadKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // An empty result means the detail code is not in tbl_Sarfasl.
                            // Tafsir_Pazir is not selected for the detail row itself, so nothing
                            // is checked about whether that account in turn takes detail accounts.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The text says the freight income detail account entered in this
                                // row does not exist in the system.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ درآمد کرایه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // Nam_Tafsl_DarAmadKeraye still holds what the user typed, because
                                // the write-back below is skipped on this path.
                                return false;
                            }
                            // The stored account name replaces the typed one. For example, a code
                            // whose account is stored as Transport Income shows that text
                            // afterwards, whatever the user had entered in the name cell.
                            dgHaml_Barname["Nam_Tafsl_DarAmadKeraye", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_DarAmadKeraye", i].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            // Warehouse details are matched on Code_Anbar. Only Name_Anbar is
                            // selected, because that is all that gets written back.
                            dtSearch = s1_class.select(
                                    "select Name_Anbar from tbl_Anbar where Code_Anbar=N'" +
                                    dgHaml_Barname["Cd_Tafsl_DarAmadKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Only Name_Anbar is fetched, so the result having no rows is the only
                            // way this branch can fail. Nothing else about the warehouse is
                            // checked.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a warehouse account instead of a generic
                                // detail account, which tells the user which table the code was
                                // checked against.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب انبار وارد شده برای مبلغ درآمد کرایه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed warehouse name stays in the grid on this path, while
                                // the Moen name of the block is already refreshed.
                                return false;
                            }
                            // Name_Anbar replaces the typed name. Example: code 'A1' for a
                            // warehouse stored as Central shows Central afterwards, even if the
                            // user had typed something else.
                            dgHaml_Barname["Nam_Tafsl_DarAmadKeraye", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_DarAmadKeraye", i].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            // Cash-box details are matched on the code column
                            // Code_Hesab_Sarfasl_Tafsil_Sandog, not on ID_tbl_Sandog, so the grid
                            // must carry the tbl_Sandog row's code in the Cd_Tafsl cell.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" +
                                    dgHaml_Barname["Cd_Tafsl_DarAmadKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // The pairing check above has already made the trimmed code non-empty.
                            // A cash box whose code column is empty can therefore never be matched
                            // from this grid.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The text reports that the cash-box account entered for freight
                                // income does not exist.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب صندوق وارد شده برای مبلغ درآمد کرایه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The Moen name cell is refreshed, but the detail name cell is
                                // left as typed when this returns.
                                return false;
                            }
                            // Name_Sandog from the first returned row overwrites
                            // Nam_Tafsl_DarAmadKeraye.
                            dgHaml_Barname["Nam_Tafsl_DarAmadKeraye", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_DarAmadKeraye", i].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            // For tbl_Hesab the value written into the name cell below is
                            // Number_Hesab, so after validation Nam_Tafsl_DarAmadKeraye shows the
                            // account number rather than a name.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" +
                                    dgHaml_Barname["Cd_Tafsl_DarAmadKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Bank accounts are matched on their detail code column, not on
                            // Number_Hesab. Typing the account number into the code cell finds
                            // nothing unless it also happens to be the detail code.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a bank account that does not exist for freight
                                // income in this row.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب بانکی وارد شده برای مبلغ درآمد کرایه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // Both the typed code and the typed name are left unchanged here.
                                return false;
                            }
                            // The typed name was only required to be non-empty; it is replaced
                            // here by Number_Hesab and never compared with it.
                            dgHaml_Barname["Nam_Tafsl_DarAmadKeraye", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_DarAmadKeraye", i].Value.ToString().Trim() == "tbl_SA")
                        {
                            // tbl_SA is matched on Code_Hesab_Sarfasl_Tafsil_SA, and N_Taraf_SA
                            // becomes the displayed name.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" +
                                    dgHaml_Barname["Cd_Tafsl_DarAmadKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Capital accounts in tbl_SA are found through their detail code. The
                            // row's ID_tbl_Hesab_DarAmadKeraye cell plays no part in this branch.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The text says the capital account entered for freight income
                                // does not exist.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب سرمایه وارد شده برای مبلغ درآمد کرایه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                         , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                         MessageBoxOptions.RightAlign);
                                // Returning here leaves this row's freight income Moen name
                                // refreshed and the detail name as typed.
                                return false;
                            }
                            // After validation the name cell shows the counterparty text stored
                            // with the capital account, not the text the user typed.
                            dgHaml_Barname["Nam_Tafsl_DarAmadKeraye", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_DarAmadKeraye", i].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            // The inner join means a tbl_Tankhah row whose ID_tbl_TarafHesab has
                            // no match in tbl_TarafHesab is not returned, and it is reported as
                            // not existing. The displayed name comes from tbl_TarafHesab, not from
                            // tbl_Tankhah.
                            dtSearch = s1_class.select(
                                    $@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" +
                                    dgHaml_Barname["Cd_Tafsl_DarAmadKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows covers two cases the user cannot tell apart: no
                            // tbl_Tankhah row has the code, or the matching row's tbl_TarafHesab
                            // link has no partner row.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // Both cases described above produce this same petty-cash message
                                // for freight income.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تنخواه گردان وارد شده برای مبلغ درآمد کرایه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // No part of the petty-cash result is written back on this path.
                                return false;
                            }
                            // This is only written after the join has returned a row, so the
                            // displayed name is always the linked counterparty's name.
                            dgHaml_Barname["Nam_Tafsl_DarAmadKeraye", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_DarAmadKeraye", i].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // Matched by the id cell ID_tbl_Hesab_DarAmadKeraye, not by the code.
                            // The code cell only had to be non-blank to pass the pairing check
                            // above, and its value is never compared. The id cell must hold an
                            // integer. Otherwise IdLiteral_Barname throws and the user gets the
                            // exception text from the catch instead of a row message.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + IdLiteral_Barname(dgHaml_Barname["ID_tbl_Hesab_DarAmadKeraye", i].Value));
                            // The lookup uses the id alone. An id cell of 0 with a non-blank code
                            // looks up id 0 and gets the message below unless a tbl_TarafHesab row
                            // with that id exists.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The text says the counterparty entered for freight income does
                                // not exist. The failing id is not shown, only the row number.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " طرفحساب وارد شده برای مبلغ درآمد کرایه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The code cell, which was only required to be non-blank, is never
                                // reported in this failure.
                                return false;
                            }
                            // The name written here follows the id cell, so after validation the
                            // name cell agrees with the id even when the code cell holds unrelated
                            // text.
                            dgHaml_Barname["Nam_Tafsl_DarAmadKeraye", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_DarAmadKeraye", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            // Same id-based match as tbl_TarafHesab, against tbl_SayerTafsil and
                            // through the same ID_tbl_Hesab_DarAmadKeraye cell.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + IdLiteral_Barname(dgHaml_Barname["ID_tbl_Hesab_DarAmadKeraye", i].Value));
                            // An empty result means no tbl_SayerTafsil row has the parsed id from
                            // ID_tbl_Hesab_DarAmadKeraye.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names an other-detail account that does not exist
                                // for freight income.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " سایر تفصیل وارد شده برای مبلغ درآمد کرایه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed name stays unchanged on this return.
                                return false;
                            }
                            // The name comes from the id lookup. Any code text in
                            // Cd_Tafsl_DarAmadKeraye is left as it is and is not checked against
                            // it.
                            dgHaml_Barname["Nam_Tafsl_DarAmadKeraye", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            // Reached when the trimmed table name is none of the eight above: for
                            // example an empty cell, TBL_ANBAR in different letter case, or a
                            // misspelling. DataTable.Clone copies the columns of the Moen result
                            // but none of its rows.
                            dtSearch = dtSearch.Clone();
                            // The clone has no rows, so this condition is always true and this
                            // branch always fails.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The text says the freight income detail account is invalid. It
                                // is worded like the half-filled pair message, so the message
                                // alone does not tell the two causes apart.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " تفصیل وارد شده برای مبلغ درآمد کرایه در ردیف " + (i + 1) + " نامعتبر می باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // Every unrecognised table name therefore ends validation here,
                                // after the Moen name has already been refreshed.
                                return false;
                            }
                        }
                    }

                    // The BahKeraye block has the same rules and table choices as the
                    // DarAmadKeraye block above. Unlike the income blocks, it is followed by an
                    // optional counterparty check on ID_tbl_TarafHesab_BahKeraye.
                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                               dgHaml_Barname["Cd_Moen_BahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                    // Reaching this point means the freight income block passed. Its Moen and
                    // detail names are now refreshed before the freight cost block starts.
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        // The text says the Moen account for the freight cost (cost price) amount
                        // does not exist in row i + 1.
                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب معین وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
                        // Nam_Moen_DarAmadKeraye, and possibly Nam_Tafsl_DarAmadKeraye, of this
                        // row have already been refreshed and stay that way after this return.
                        return false;
                    }
                    // Written as soon as the Moen code resolves, so it survives a later failure in
                    // this block.
                    dgHaml_Barname["Nam_Moen_BahKeraye", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // This reads the BahKeraye Moen row. Its Tafsir_Pazir is independent of the
                    // DarAmadKeraye account, so one block can require a detail account while the
                    // other does not.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        // A whitespace-only code and name count as not entered, exactly as in the
                        // income block.
                        if (dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString().Trim() == "" && dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value.ToString().Trim() == "")
                        {
                            // Shown when the cost Moen account takes detail accounts and both
                            // detail cells are blank. The wording differs slightly from the income
                            // block's message, but the condition is the same.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1) + " وارد نشده است "
                                    , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);
                            // The counterparty check for freight cost is not reached on this path.
                            return false;
                        }
                        // Exactly one of the two freight cost detail cells being filled is
                        // rejected, for example a name with no code. When this test passes, both
                        // cells hold text.
                        if ((dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString().Trim() != "" &&
                             dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value.ToString().Trim() == "") ||
                            dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString().Trim() == "" &&
                            dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value.ToString().Trim() != "")
                        {
                            // The text says the freight cost detail account is invalid.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1) + " نامعتبر می باشد "
                                    , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);
                            // Nam_Tafsl_BahKeraye is left as typed, while Nam_Moen_BahKeraye
                            // already holds the stored name.
                            return false;
                        }
                        // Trimmed, case-sensitive choice of detail table for the BahKeraye side,
                        // independent of Name_tbl_Hesab_DarAmadKeraye.
                        if (dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            // The cost detail code is looked up in tbl_Sarfasl, the same table the
                            // Moen code came from.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                    dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // An empty result ends validation, with this row's number in the
                            // message.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The text says the freight cost detail account does not exist.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // Nothing from the failed lookup reaches the grid.
                                return false;
                            }
                            // The stored account name overwrites the freight cost detail name
                            // cell.
                            dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            // Warehouse lookup by Code_Anbar for the freight cost side. It is
                            // separate from any warehouse chosen on the income side.
                            dtSearch = s1_class.select(
                                    "select Name_Anbar from tbl_Anbar where Code_Anbar=N'" +
                                    dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means no warehouse has this code.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a warehouse account for freight cost.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب انبار وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed warehouse name is kept on this return.
                                return false;
                            }
                            // Name_Anbar of the first returned row becomes the cost detail name.
                            dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            // Cash-box lookup for the cost side, matched on
                            // Code_Hesab_Sarfasl_Tafsil_Sandog rather than on an id.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" +
                                    dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // An empty result means the cash-box code is unknown.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a cash-box account for freight cost.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب صندوق وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The detail name cell keeps the typed text.
                                return false;
                            }
                            // Name_Sandog replaces the typed cost detail name.
                            dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            // Bank account lookup for freight cost, by detail code, not by account
                            // number.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" +
                                    dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means no tbl_Hesab row has the code.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a bank account for freight cost.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب بانکی وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // Only the Moen name of this block has been refreshed when this
                                // returns.
                                return false;
                            }
                            // After this, Nam_Tafsl_BahKeraye shows the bank account number
                            // instead of a name.
                            dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString().Trim() == "tbl_SA")
                        {
                            // Capital account lookup for freight cost, by
                            // Code_Hesab_Sarfasl_Tafsil_SA.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" +
                                    dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // An empty result means the code matches no tbl_SA row.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a capital account for freight cost.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب سرمایه وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                         , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                         MessageBoxOptions.RightAlign);
                                // The typed name remains in the grid.
                                return false;
                            }
                            // N_Taraf_SA replaces the typed freight cost detail name.
                            dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            // Inner join again: a petty-cash row without a matching tbl_TarafHesab
                            // row counts as missing.
                            dtSearch = s1_class.select(
                                    $@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" +
                                    dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows covers both a missing petty-cash code and a petty-cash row
                            // whose linked counterparty is missing.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // Both cases give this one petty-cash message for freight cost.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تنخواه گردان وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // Nothing from the join reaches the grid on this path.
                                return false;
                            }
                            // The displayed name is the linked counterparty's name, not a column
                            // of tbl_Tankhah.
                            dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // Matched by ID_tbl_Hesab_BahKeraye; the Cd_Tafsl_BahKeraye text plays
                            // no part in this lookup.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + IdLiteral_Barname(dgHaml_Barname["ID_tbl_Hesab_BahKeraye", i].Value));
                            // An empty result means the parsed ID_tbl_Hesab_BahKeraye matches no
                            // counterparty.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The text says the freight cost counterparty does not exist. It
                                // is split over three lines, but built the same way as the
                                // single-line messages.
                                FarsiMessageBox.MsgBox.ShowMessage(
                                        0, " طرفحساب وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف "
                                        + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The code cell, which only had to be non-blank, is not mentioned.
                                return false;
                            }
                            // The name now matches the id cell, whatever the code cell says.
                            dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            // Other-detail lookup for freight cost by the id in
                            // ID_tbl_Hesab_BahKeraye. Blank or fractional ids throw before the
                            // query is sent.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + IdLiteral_Barname(dgHaml_Barname["ID_tbl_Hesab_BahKeraye", i].Value));
                            // Zero rows means the id is unknown in tbl_SayerTafsil.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The text names an other-detail account for freight cost.
                                FarsiMessageBox.MsgBox.ShowMessage(
                                        0, " سایر تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف "
                                        + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed name remains unchanged.
                                return false;
                            }
                            // Name_SayerTafsil overwrites the cost detail name cell.
                            dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            // An unrecognised table name for freight cost, including a blank one.
                            // The clone keeps only the column layout of the cost Moen result.
                            dtSearch = dtSearch.Clone();
                            // Always true, because the clone has no rows; this branch always
                            // fails.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The text calls the freight cost detail account invalid. It uses
                                // the same wording as a half-filled pair.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1) + " نامعتبر می باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The counterparty check for freight cost is never reached after
                                // an unrecognised table name.
                                return false;
                            }
                        }
                    }
                    // Cost blocks only. ID_tbl_TarafHesab_BahKeraye is optional, and exactly "0"
                    // or "" means none and skips the lookup. The text is compared untrimmed. " 0"
                    // and "00" are not treated as none: IdLiteral_Barname turns "00" into 0 and
                    // looks up id 0. Whitespace-only text trims to empty, fails to parse and ends
                    // in the catch. This check runs whether or not the Moen account takes a detail
                    // account.
                    if (!(dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString() == "0" || dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString() == ""))
                    {
                        // Only existence is checked here; nothing is written back to the grid.
                        dtSearch = s1_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + IdLiteral_Barname(dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value));
                        // Example: "15" is looked up as id 15 and must exist. "0" and "" never
                        // reach this line. "00" arrives here as id 0.
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            // The text says the freight cost expense counterparty does not exist
                            // in row i + 1.
                            FarsiMessageBox.MsgBox.ShowMessage(
                                    0, " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف "
                                    + (i + 1) + " در سیستم موجود نمی باشد "
                                    , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);
                            // Only existence was checked, so nothing in the grid changed for the
                            // counterparty before this return.
                            return false;
                        }
                    }
                    // The DarAmadBim block follows the same rules as DarAmadKeraye. As an income
                    // block it has no counterparty check after it.
                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                               dgHaml_Barname["Cd_Moen_DarAmadBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                    // The insurance income lookup starts only after the freight cost block, and
                    // its counterparty check if one was entered, have passed.
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        // The text says the Moen account for insurance income does not exist.
                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب معین وارد شده برای مبلغ درآمد بیمه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
                        // Nam_Moen_DarAmadKeraye and Nam_Moen_BahKeraye of this row are already
                        // refreshed when this returns.
                        return false;
                    }
                    // This overwrites Nam_Moen_DarAmadBim before the detail checks, as in the
                    // first block.
                    dgHaml_Barname["Nam_Moen_DarAmadBim", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // This must be read before the detail lookups below replace dtSearch with a
                    // detail table's row.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        // With Tafsir_Pazir False, control skips straight to the insurance cost
                        // block, and these detail cells are not examined at all.
                        if (dgHaml_Barname["Cd_Tafsl_DarAmadBim", i].Value.ToString().Trim() == "" &&
                            dgHaml_Barname["Nam_Tafsl_DarAmadBim", i].Value.ToString().Trim() == "")
                        {
                            // The text says no detail account was entered for insurance income.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل برای مبلغ درآمد بیمه در ردیف " + (i + 1) + " وارد نشده است "
                                    , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);
                            // Nam_Moen_DarAmadBim already holds the stored name here.
                            return false;
                        }
                        // One filled cell and one blank cell fail. After this test both insurance
                        // income detail cells hold text.
                        if ((dgHaml_Barname["Cd_Tafsl_DarAmadBim", i].Value.ToString().Trim() != "" &&
                             dgHaml_Barname["Nam_Tafsl_DarAmadBim", i].Value.ToString().Trim() == "") ||
                            dgHaml_Barname["Cd_Tafsl_DarAmadBim", i].Value.ToString().Trim() == "" &&
                            dgHaml_Barname["Nam_Tafsl_DarAmadBim", i].Value.ToString().Trim() != "")
                        {
                            // The text calls the insurance income detail account invalid.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ درآمد بیمه در ردیف " + (i + 1) + " نامعتبر می باشد "
                                    , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);
                            // No detail table is queried for a half-filled pair.
                            return false;
                        }
                        // The detail table choice for this block comes only from
                        // Name_tbl_Hesab_DarAmadBim.
                        if (dgHaml_Barname["Name_tbl_Hesab_DarAmadBim", i].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            // The insurance income detail code is resolved in tbl_Sarfasl.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                    dgHaml_Barname["Cd_Tafsl_DarAmadBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // An empty result means no chart-of-accounts row has that code.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The text says the insurance income detail account does not
                                // exist.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ درآمد بیمه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed detail name is left in place on this return.
                                return false;
                            }
                            // The stored account name replaces the typed insurance income detail
                            // name.
                            dgHaml_Barname["Nam_Tafsl_DarAmadBim", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_DarAmadBim", i].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            // Warehouse lookup by Code_Anbar for the insurance income side.
                            dtSearch = s1_class.select(
                                    "select Name_Anbar from tbl_Anbar where Code_Anbar=N'" +
                                    dgHaml_Barname["Cd_Tafsl_DarAmadBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means the warehouse code is unknown.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a warehouse account for insurance income.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب انبار وارد شده برای مبلغ درآمد بیمه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed warehouse name stays.
                                return false;
                            }
                            // Name_Anbar replaces the typed name.
                            dgHaml_Barname["Nam_Tafsl_DarAmadBim", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_DarAmadBim", i].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            // Cash-box lookup by its detail code for insurance income.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" +
                                    dgHaml_Barname["Cd_Tafsl_DarAmadBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // An empty result means no cash box has the code.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a cash-box account for insurance income.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب صندوق وارد شده برای مبلغ درآمد بیمه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // Nothing from this lookup is written back.
                                return false;
                            }
                            // Name_Sandog overwrites the insurance income detail name.
                            dgHaml_Barname["Nam_Tafsl_DarAmadBim", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_DarAmadBim", i].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            // Bank account lookup by detail code for insurance income.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" +
                                    dgHaml_Barname["Cd_Tafsl_DarAmadBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means the bank detail code is unknown.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a bank account for insurance income.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب بانکی وارد شده برای مبلغ درآمد بیمه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed name survives this return.
                                return false;
                            }
                            // The name cell ends up holding Number_Hesab, the account number.
                            dgHaml_Barname["Nam_Tafsl_DarAmadBim", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_DarAmadBim", i].Value.ToString().Trim() == "tbl_SA")
                        {
                            // Capital account lookup by Code_Hesab_Sarfasl_Tafsil_SA for insurance
                            // income.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" +
                                    dgHaml_Barname["Cd_Tafsl_DarAmadBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // An empty result means the capital detail code is unknown.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a capital account for insurance income.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب سرمایه وارد شده برای مبلغ درآمد بیمه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                         , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                         MessageBoxOptions.RightAlign);
                                // The typed name is left in the grid.
                                return false;
                            }
                            // N_Taraf_SA becomes the insurance income detail name.
                            dgHaml_Barname["Nam_Tafsl_DarAmadBim", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_DarAmadBim", i].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            // Inner join: a petty-cash account needs a matching tbl_TarafHesab row
                            // to be found.
                            dtSearch = s1_class.select(
                                    $@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                          inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                          where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" +
                                    dgHaml_Barname["Cd_Tafsl_DarAmadBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means either no petty-cash code match or a missing linked
                            // counterparty.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // One petty-cash message for insurance income covers both causes.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تنخواه گردان وارد شده برای مبلغ درآمد بیمه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The grid is not touched by the failed join.
                                return false;
                            }
                            // The joined counterparty name becomes the detail name.
                            dgHaml_Barname["Nam_Tafsl_DarAmadBim", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_DarAmadBim", i].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // Matched by ID_tbl_Hesab_DarAmadBim. A non-integer id ends in the
                            // catch, not in this row's message.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + IdLiteral_Barname(dgHaml_Barname["ID_tbl_Hesab_DarAmadBim", i].Value));
                            // An empty result means the id parsed but matches no tbl_TarafHesab
                            // row.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The text says the insurance income counterparty does not exist.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " طرفحساب وارد شده برای مبلغ درآمد بیمه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The code text is not part of this failure.
                                return false;
                            }
                            // The name now follows the id cell rather than the code cell.
                            dgHaml_Barname["Nam_Tafsl_DarAmadBim", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_DarAmadBim", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            // Other-detail lookup for insurance income by the id in
                            // ID_tbl_Hesab_DarAmadBim.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + IdLiteral_Barname(dgHaml_Barname["ID_tbl_Hesab_DarAmadBim", i].Value));
                            // Zero rows means the id is unknown in tbl_SayerTafsil.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names an other-detail account for insurance income.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " سایر تفصیل وارد شده برای مبلغ درآمد بیمه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed name is kept.
                                return false;
                            }
                            // Name_SayerTafsil replaces the typed insurance income detail name.
                            dgHaml_Barname["Nam_Tafsl_DarAmadBim", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            // An unrecognised or blank table name for insurance income. The clone
                            // of the Moen result has its columns but no rows.
                            dtSearch = dtSearch.Clone();
                            // Always true for an empty clone, so this branch always fails.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The text says the insurance income detail account is invalid.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " تفصیل وارد شده برای مبلغ درآمد بیمه در ردیف " + (i + 1) + " نامعتبر می باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // Three Moen names of this row, up to and including DarAmadBim,
                                // are refreshed by the time this returns.
                                return false;
                            }
                        }
                    }

                    // The BahBim block has the same rules as BahKeraye, including the optional
                    // counterparty check that follows at ID_tbl_TarafHesab_BahBim.
                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                              dgHaml_Barname["Cd_Moen_BahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                    // An empty result for the insurance cost Moen code ends validation of the
                    // whole grid.
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        // The text says the Moen account for the insurance cost (cost price)
                        // amount does not exist.
                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب معین وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
                        // The three earlier Moen names of this row stay refreshed after this
                        // return.
                        return false;
                    }
                    // Written before the detail checks, so this refreshed name survives any
                    // failure later in the block.
                    dgHaml_Barname["Nam_Moen_BahBim", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // This must be read before the detail lookups below replace dtSearch.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        // Both insurance cost detail cells blank under a detail-taking account
                        // ends here.
                        if (dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString().Trim() == "" && dgHaml_Barname["Nam_Tafsl_BahBim", i].Value.ToString().Trim() == "")
                        {
                            // The text says no detail account was entered for insurance cost.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1) + " وارد نشده است "
                                    , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);
                            // The insurance cost counterparty check is not reached on this path.
                            return false;
                        }
                        // One blank cell and one filled cell in the insurance cost pair fail this
                        // test. The grouping follows && binding tighter than ||.
                        if ((dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString().Trim() != "" && dgHaml_Barname["Nam_Tafsl_BahBim", i].Value.ToString().Trim() == "") ||
                            dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString().Trim() == "" && dgHaml_Barname["Nam_Tafsl_BahBim", i].Value.ToString().Trim() != "")
                        {
                            // The text calls the insurance cost detail account invalid.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1) + " نامعتبر می باشد "
                                    , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);
                            // No detail table is queried after this failure.
                            return false;
                        }
                        // The detail table choice for this block comes only from
                        // Name_tbl_Hesab_BahBim.
                        if (dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            // The insurance cost detail code is resolved in tbl_Sarfasl.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                    dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means the code is not in the chart of accounts.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The text says the insurance cost detail account does not exist.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed detail name remains.
                                return false;
                            }
                            // The stored account name overwrites the insurance cost detail name.
                            dgHaml_Barname["Nam_Tafsl_BahBim", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            // Warehouse lookup by Code_Anbar for insurance cost.
                            dtSearch = s1_class.select(
                                    "select Name_Anbar from tbl_Anbar where Code_Anbar=N'" +
                                    dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // An empty result means the warehouse code is unknown.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a warehouse account for insurance cost.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب انبار وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed name is kept on this path.
                                return false;
                            }
                            // Name_Anbar replaces the typed insurance cost detail name.
                            dgHaml_Barname["Nam_Tafsl_BahBim", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            // Cash-box lookup by detail code for insurance cost.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" +
                                    dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means no cash box carries that code.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a cash-box account for insurance cost.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب صندوق وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // Nothing from the lookup reaches the grid.
                                return false;
                            }
                            // Name_Sandog replaces the typed name.
                            dgHaml_Barname["Nam_Tafsl_BahBim", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            // Bank lookup by detail code for insurance cost.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" +
                                    dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means the bank detail code is unknown.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a bank account for insurance cost.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب بانکی وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed name stays.
                                return false;
                            }
                            // The account number, not a name, is written into the name cell.
                            dgHaml_Barname["Nam_Tafsl_BahBim", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString().Trim() == "tbl_SA")
                        {
                            // Capital account lookup for insurance cost.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" +
                                    dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // An empty result means the tbl_SA detail code is unknown.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a capital account for insurance cost.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب سرمایه وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                         , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                         MessageBoxOptions.RightAlign);
                                // The typed name remains.
                                return false;
                            }
                            // N_Taraf_SA becomes the insurance cost detail name.
                            dgHaml_Barname["Nam_Tafsl_BahBim", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            // Petty-cash lookup joined to tbl_TarafHesab for insurance cost. A row
                            // without a linked counterparty row is not returned.
                            dtSearch = s1_class.select(
                                    $@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                          inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                          where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" +
                                    dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows covers both a missing petty-cash code and a missing linked
                            // counterparty.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a petty-cash account for insurance cost.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تنخواه گردان وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // Nothing from the join is written back.
                                return false;
                            }
                            // The joined counterparty name becomes the detail name.
                            dgHaml_Barname["Nam_Tafsl_BahBim", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // Matched by ID_tbl_Hesab_BahBim, independent of the detail code text.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + IdLiteral_Barname(dgHaml_Barname["ID_tbl_Hesab_BahBim", i].Value));
                            // An empty result means the parsed ID_tbl_Hesab_BahBim matches no
                            // counterparty.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The text says the insurance cost counterparty does not exist.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " طرفحساب وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed code and name stay unchanged.
                                return false;
                            }
                            // The name now corresponds to the id cell.
                            dgHaml_Barname["Nam_Tafsl_BahBim", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            // Other-detail lookup for insurance cost by the id in
                            // ID_tbl_Hesab_BahBim.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + IdLiteral_Barname(dgHaml_Barname["ID_tbl_Hesab_BahBim", i].Value));
                            // Zero rows means no tbl_SayerTafsil row has the id.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names an other-detail account for insurance cost.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " سایر تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed name survives this return.
                                return false;
                            }
                            // Name_SayerTafsil replaces the typed insurance cost detail name.
                            dgHaml_Barname["Nam_Tafsl_BahBim", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            // An unrecognised or blank table name for insurance cost. The clone
                            // carries columns only.
                            dtSearch = dtSearch.Clone();
                            // Always true because the clone is empty; the branch always fails.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The text says the insurance cost detail account is invalid.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1) + " نامعتبر می باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The insurance cost counterparty check is not reached after this.
                                return false;
                            }
                        }
                    }
                    // Only exactly "0" or "" skips the lookup. Padded zeros or spaces are parsed
                    // as described for BahKeraye.
                    if (!(dgHaml_Barname["ID_tbl_TarafHesab_BahBim", i].Value.ToString() == "0" || dgHaml_Barname["ID_tbl_TarafHesab_BahBim", i].Value.ToString() == ""))
                    {
                        // Example: "7" checks id 7. " 7" with a leading space is not treated as
                        // none, parses to 7 and is checked too.
                        dtSearch = s1_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + IdLiteral_Barname(dgHaml_Barname["ID_tbl_TarafHesab_BahBim", i].Value));
                        // An empty result means the insurance cost counterparty id is unknown.
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            // The text says the insurance cost expense counterparty does not exist
                            // in row i + 1.
                            FarsiMessageBox.MsgBox.ShowMessage(
                                    0, " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف "
                                    + (i + 1) + " در سیستم موجود نمی باشد "
                                    , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);
                            // The counterparty cell itself is never rewritten, whether or not the
                            // check passes.
                            return false;
                        }
                    }
                    // The DarAmadBascol block follows the same rules as the other income blocks
                    // and has no counterparty check.
                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                               dgHaml_Barname["Cd_Moen_DarAmadBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                    // The weighbridge income Moen lookup starts only after both insurance blocks
                    // have passed.
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        // The text says the Moen account for weighbridge income does not exist.
                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب معین وارد شده برای مبلغ درآمد باسکول در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
                        // Four Moen names of this row are already refreshed when this returns.
                        return false;
                    }
                    // The stored name overwrites Nam_Moen_DarAmadBascol before any detail check.
                    dgHaml_Barname["Nam_Moen_DarAmadBascol", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // This must be read before the detail lookups below replace dtSearch.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        // Both weighbridge income detail cells blank, under a detail-taking
                        // account, fails here.
                        if (dgHaml_Barname["Cd_Tafsl_DarAmadBascol", i].Value.ToString().Trim() == "" &&
                            dgHaml_Barname["Nam_Tafsl_DarAmadBascol", i].Value.ToString().Trim() == "")
                        {
                            // The text says no detail account was entered for weighbridge income.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل برای مبلغ درآمد باسکول در ردیف " + (i + 1) + " وارد نشده است "
                                    , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);
                            // Nam_Moen_DarAmadBascol keeps its refreshed value after this.
                            return false;
                        }
                        // A one-sided weighbridge income pair fails; after it both cells are
                        // non-blank.
                        if ((dgHaml_Barname["Cd_Tafsl_DarAmadBascol", i].Value.ToString().Trim() != "" &&
                             dgHaml_Barname["Nam_Tafsl_DarAmadBascol", i].Value.ToString().Trim() == "") ||
                            dgHaml_Barname["Cd_Tafsl_DarAmadBascol", i].Value.ToString().Trim() == "" &&
                            dgHaml_Barname["Nam_Tafsl_DarAmadBascol", i].Value.ToString().Trim() != "")
                        {
                            // The text calls the weighbridge income detail account invalid.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ درآمد باسکول در ردیف " + (i + 1) + " نامعتبر می باشد "
                                    , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);
                            // No detail table lookup runs for the rejected pair.
                            return false;
                        }
                        // The detail table choice for this block comes only from
                        // Name_tbl_Hesab_DarAmadBascol.
                        if (dgHaml_Barname["Name_tbl_Hesab_DarAmadBascol", i].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            // The weighbridge income detail code is resolved in tbl_Sarfasl.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                    dgHaml_Barname["Cd_Tafsl_DarAmadBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means the code is absent from the chart of accounts.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The text says the weighbridge income detail account does not
                                // exist.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ درآمد باسکول در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed name remains.
                                return false;
                            }
                            // The stored account name overwrites the weighbridge income detail
                            // name.
                            dgHaml_Barname["Nam_Tafsl_DarAmadBascol", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_DarAmadBascol", i].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            // Warehouse lookup by Code_Anbar for weighbridge income.
                            dtSearch = s1_class.select(
                                    "select Name_Anbar from tbl_Anbar where Code_Anbar=N'" +
                                    dgHaml_Barname["Cd_Tafsl_DarAmadBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // An empty result means the warehouse code is unknown.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a warehouse account for weighbridge income.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب انبار وارد شده برای مبلغ درآمد باسکول در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed name stays on this path.
                                return false;
                            }
                            // Name_Anbar replaces the typed name.
                            dgHaml_Barname["Nam_Tafsl_DarAmadBascol", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_DarAmadBascol", i].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            // Cash-box lookup by detail code for weighbridge income.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" +
                                    dgHaml_Barname["Cd_Tafsl_DarAmadBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means no cash box has the code.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a cash-box account for weighbridge income.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب صندوق وارد شده برای مبلغ درآمد باسکول در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // Nothing is written back on this return.
                                return false;
                            }
                            // Name_Sandog replaces the typed weighbridge income detail name.
                            dgHaml_Barname["Nam_Tafsl_DarAmadBascol", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_DarAmadBascol", i].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            // Bank lookup by detail code for weighbridge income.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" +
                                    dgHaml_Barname["Cd_Tafsl_DarAmadBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means the bank detail code is unknown.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a bank account for weighbridge income.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب بانکی وارد شده برای مبلغ درآمد باسکول در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed name is kept.
                                return false;
                            }
                            // Number_Hesab is written where a name would otherwise go.
                            dgHaml_Barname["Nam_Tafsl_DarAmadBascol", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_DarAmadBascol", i].Value.ToString().Trim() == "tbl_SA")
                        {
                            // Capital account lookup for weighbridge income.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" +
                                    dgHaml_Barname["Cd_Tafsl_DarAmadBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // An empty result means the tbl_SA code is unknown.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a capital account for weighbridge income.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب سرمایه وارد شده برای مبلغ درآمد باسکول در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                         , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                         MessageBoxOptions.RightAlign);
                                // The typed name remains.
                                return false;
                            }
                            // N_Taraf_SA becomes the displayed detail name.
                            dgHaml_Barname["Nam_Tafsl_DarAmadBascol", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_DarAmadBascol", i].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            // Inner join: a petty-cash account needs a matching tbl_TarafHesab row
                            // to be found.
                            dtSearch = s1_class.select(
                                    $@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                          inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                          where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" +
                                    dgHaml_Barname["Cd_Tafsl_DarAmadBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows covers both a missing petty-cash code and a missing linked
                            // counterparty.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a petty-cash account for weighbridge income.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تنخواه گردان وارد شده برای مبلغ درآمد باسکول در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // Nothing from the join reaches the grid.
                                return false;
                            }
                            // The joined counterparty name is written into the detail name cell.
                            dgHaml_Barname["Nam_Tafsl_DarAmadBascol", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_DarAmadBascol", i].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // Matched by ID_tbl_Hesab_DarAmadBascol, independent of the detail
                            // code text.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + IdLiteral_Barname(dgHaml_Barname["ID_tbl_Hesab_DarAmadBascol", i].Value));
                            // An empty result means the parsed id matches no counterparty.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The text says the weighbridge income counterparty does not
                                // exist.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " طرفحساب وارد شده برای مبلغ درآمد باسکول در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed code and name are left as they were.
                                return false;
                            }
                            // The name follows the id cell, not the code cell.
                            dgHaml_Barname["Nam_Tafsl_DarAmadBascol", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_DarAmadBascol", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            // Other-detail lookup by the id in ID_tbl_Hesab_DarAmadBascol.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + IdLiteral_Barname(dgHaml_Barname["ID_tbl_Hesab_DarAmadBascol", i].Value));
                            // Zero rows means the id is unknown in tbl_SayerTafsil.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names an other-detail account for weighbridge
                                // income.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " سایر تفصیل وارد شده برای مبلغ درآمد باسکول در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed name survives.
                                return false;
                            }
                            // Name_SayerTafsil replaces the typed name.
                            dgHaml_Barname["Nam_Tafsl_DarAmadBascol", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            // An unrecognised or blank table name for weighbridge income. Clone
                            // keeps columns and drops rows.
                            dtSearch = dtSearch.Clone();
                            // Always true for the empty clone, so the branch always fails.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The text calls the weighbridge income detail account invalid.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " تفصیل وارد شده برای مبلغ درآمد باسکول در ردیف " + (i + 1) + " نامعتبر می باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // Five Moen names of this row are refreshed by this point.
                                return false;
                            }
                        }
                    }

                    // The BahBascol block follows the cost-block rules, with the optional
                    // ID_tbl_TarafHesab_BahBascol check after it.
                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                              dgHaml_Barname["Cd_Moen_BahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                    // An empty result for the weighbridge cost Moen code ends validation.
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        // The text says the Moen account for the weighbridge cost (cost price)
                        // amount does not exist.
                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب معین وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
                        // Five Moen names of this row remain refreshed after this return.
                        return false;
                    }
                    // Written first so that it survives any later failure in this block.
                    dgHaml_Barname["Nam_Moen_BahBascol", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // This must be read before the detail lookups below replace dtSearch.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        // Both weighbridge cost detail cells blank under a detail-taking account
                        // fails here.
                        if (dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString().Trim() == "" && dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value.ToString().Trim() == "")
                        {
                            // The text says no detail account was entered for weighbridge cost.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1) + " وارد نشده است "
                                    , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);
                            // The weighbridge cost counterparty check is not reached.
                            return false;
                        }
                        // A one-sided weighbridge cost pair fails. The unparenthesised right half
                        // still groups as one && test.
                        if ((dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString().Trim() != "" && dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value.ToString().Trim() == "") ||
                            dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString().Trim() == "" && dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value.ToString().Trim() != "")
                        {
                            // The text calls the weighbridge cost detail account invalid.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1) + " نامعتبر می باشد "
                                    , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);
                            // No detail table is queried for the rejected pair.
                            return false;
                        }
                        // The detail table choice for this block comes only from
                        // Name_tbl_Hesab_BahBascol.
                        if (dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            // The weighbridge cost detail code is resolved in tbl_Sarfasl.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                    dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means the code is absent.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The text says the weighbridge cost detail account does not
                                // exist.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed detail name stays.
                                return false;
                            }
                            // The stored account name overwrites the weighbridge cost detail name.
                            dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            // Warehouse lookup by Code_Anbar for weighbridge cost.
                            dtSearch = s1_class.select(
                                    "select Name_Anbar from tbl_Anbar where Code_Anbar=N'" +
                                    dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // An empty result means the warehouse code is unknown.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a warehouse account for weighbridge cost.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب انبار وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed name is kept.
                                return false;
                            }
                            // Name_Anbar replaces the typed name.
                            dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            // Cash-box lookup by detail code for weighbridge cost.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" +
                                    dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means no cash box has the code.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a cash-box account for weighbridge cost.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب صندوق وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // Nothing is written back here.
                                return false;
                            }
                            // Name_Sandog replaces the typed weighbridge cost detail name.
                            dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            // Bank lookup by detail code for weighbridge cost.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" +
                                    dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means the bank detail code is unknown.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a bank account for weighbridge cost.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب بانکی وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed name remains.
                                return false;
                            }
                            // The account number is written into the name cell.
                            dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString().Trim() == "tbl_SA")
                        {
                            // Capital account lookup for weighbridge cost.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" +
                                    dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // An empty result means the tbl_SA code is unknown.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a capital account for weighbridge cost.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب سرمایه وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                         , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                         MessageBoxOptions.RightAlign);
                                // The typed name stays.
                                return false;
                            }
                            // N_Taraf_SA becomes the weighbridge cost detail name.
                            dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            // Petty-cash lookup joined to tbl_TarafHesab for weighbridge cost.
                            // Unlinked petty-cash rows are left out.
                            dtSearch = s1_class.select(
                                    $@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                          inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                          where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" +
                                    dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows covers both a missing code and a missing linked
                            // counterparty.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a petty-cash account for weighbridge cost.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تنخواه گردان وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // Nothing from the join is written.
                                return false;
                            }
                            // The joined counterparty name becomes the detail name.
                            dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // Matched by ID_tbl_Hesab_BahBascol, independent of the detail code
                            // text.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + IdLiteral_Barname(dgHaml_Barname["ID_tbl_Hesab_BahBascol", i].Value));
                            // An empty result means the parsed ID_tbl_Hesab_BahBascol matches no
                            // counterparty.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The text says the weighbridge cost counterparty does not exist.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " طرفحساب وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed code and name stay unchanged.
                                return false;
                            }
                            // The name now corresponds to the id cell.
                            dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            // Other-detail lookup by the id in ID_tbl_Hesab_BahBascol.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + IdLiteral_Barname(dgHaml_Barname["ID_tbl_Hesab_BahBascol", i].Value));
                            // Zero rows means no tbl_SayerTafsil row has the id.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names an other-detail account for weighbridge cost.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " سایر تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed name survives.
                                return false;
                            }
                            // Name_SayerTafsil replaces the typed name.
                            dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            // An unrecognised or blank table name for weighbridge cost. The clone
                            // holds no rows.
                            dtSearch = dtSearch.Clone();
                            // Always true for the empty clone; the branch always fails.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The text calls the weighbridge cost detail account invalid.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1) + " نامعتبر می باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The weighbridge cost counterparty check is skipped after this
                                // failure.
                                return false;
                            }
                        }
                    }
                    // Only exactly "0" or "" skips the lookup. Any other text must parse as an
                    // integer and exist in tbl_TarafHesab.
                    if (!(dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", i].Value.ToString() == "0" || dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", i].Value.ToString() == ""))
                    {
                        // Example: "0" skips this lookup. "3" checks id 3. "-1" passes
                        // IdLiteral_Barname as -1 and is looked up as is.
                        dtSearch = s1_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + IdLiteral_Barname(dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", i].Value));
                        // An empty result means the weighbridge cost counterparty id is unknown.
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            // The text says the weighbridge cost expense counterparty does not
                            // exist in row i + 1.
                            FarsiMessageBox.MsgBox.ShowMessage(
                                    0, " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف "
                                    + (i + 1) + " در سیستم موجود نمی باشد "
                                    , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);
                            // As with the other counterparty checks, the grid is not changed
                            // before this return.
                            return false;
                        }
                    }

                    // The DarAmadSayer block follows the same rules as the other income blocks and
                    // has no counterparty check.
                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                               dgHaml_Barname["Cd_Moen_DarAmadSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                    // The other-income Moen lookup starts only after both weighbridge blocks have
                    // passed.
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        // The text says the Moen account for other income does not exist.
                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب معین وارد شده برای مبلغ درآمد سایر در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
                        // Six Moen names of this row are already refreshed when this returns.
                        return false;
                    }
                    // The stored name overwrites Nam_Moen_DarAmadSayer before any detail check.
                    dgHaml_Barname["Nam_Moen_DarAmadSayer", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // This must be read before the detail lookups below replace dtSearch.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        // Both other-income detail cells blank under a detail-taking account fails
                        // here.
                        if (dgHaml_Barname["Cd_Tafsl_DarAmadSayer", i].Value.ToString().Trim() == "" &&
                            dgHaml_Barname["Nam_Tafsl_DarAmadSayer", i].Value.ToString().Trim() == "")
                        {
                            // The text says no detail account was entered for other income.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل برای مبلغ درآمد سایر در ردیف " + (i + 1) + " وارد نشده است "
                                    , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);
                            // Nam_Moen_DarAmadSayer keeps its refreshed value.
                            return false;
                        }
                        // A one-sided other-income pair fails; after it both cells hold text.
                        if ((dgHaml_Barname["Cd_Tafsl_DarAmadSayer", i].Value.ToString().Trim() != "" &&
                             dgHaml_Barname["Nam_Tafsl_DarAmadSayer", i].Value.ToString().Trim() == "") ||
                            dgHaml_Barname["Cd_Tafsl_DarAmadSayer", i].Value.ToString().Trim() == "" &&
                            dgHaml_Barname["Nam_Tafsl_DarAmadSayer", i].Value.ToString().Trim() != "")
                        {
                            // The text calls the other-income detail account invalid.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ درآمد سایر در ردیف " + (i + 1) + " نامعتبر می باشد "
                                    , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);
                            // No detail table is queried for the rejected pair.
                            return false;
                        }
                        // The detail table choice for this block comes only from
                        // Name_tbl_Hesab_DarAmadSayer.
                        if (dgHaml_Barname["Name_tbl_Hesab_DarAmadSayer", i].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            // The other-income detail code is resolved in tbl_Sarfasl.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                    dgHaml_Barname["Cd_Tafsl_DarAmadSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means the code is not in the chart of accounts.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The text says the other-income detail account does not exist.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ درآمد سایر در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed name remains.
                                return false;
                            }
                            // The stored account name overwrites the other-income detail name.
                            dgHaml_Barname["Nam_Tafsl_DarAmadSayer", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_DarAmadSayer", i].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            // Warehouse lookup by Code_Anbar for other income.
                            dtSearch = s1_class.select(
                                    "select Name_Anbar from tbl_Anbar where Code_Anbar=N'" +
                                    dgHaml_Barname["Cd_Tafsl_DarAmadSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // An empty result means the warehouse code is unknown.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a warehouse account for other income.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب انبار وارد شده برای مبلغ درآمد سایر در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed name stays.
                                return false;
                            }
                            // Name_Anbar replaces the typed name.
                            dgHaml_Barname["Nam_Tafsl_DarAmadSayer", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_DarAmadSayer", i].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            // Cash-box lookup by detail code for other income.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" +
                                    dgHaml_Barname["Cd_Tafsl_DarAmadSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means no cash box has the code.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a cash-box account for other income.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب صندوق وارد شده برای مبلغ درآمد سایر در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // Nothing is written back.
                                return false;
                            }
                            // Name_Sandog replaces the typed other-income detail name.
                            dgHaml_Barname["Nam_Tafsl_DarAmadSayer", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_DarAmadSayer", i].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            // Bank lookup by detail code for other income.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" +
                                    dgHaml_Barname["Cd_Tafsl_DarAmadSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means the bank detail code is unknown.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a bank account for other income.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب بانکی وارد شده برای مبلغ درآمد سایر در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed name remains.
                                return false;
                            }
                            // The account number is written where the name was.
                            dgHaml_Barname["Nam_Tafsl_DarAmadSayer", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_DarAmadSayer", i].Value.ToString().Trim() == "tbl_SA")
                        {
                            // Capital account lookup for other income.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" +
                                    dgHaml_Barname["Cd_Tafsl_DarAmadSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // An empty result means the tbl_SA code is unknown.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a capital account for other income.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب سرمایه وارد شده برای مبلغ درآمد سایر در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                         , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                         MessageBoxOptions.RightAlign);
                                // The typed name stays.
                                return false;
                            }
                            // N_Taraf_SA becomes the other-income detail name.
                            dgHaml_Barname["Nam_Tafsl_DarAmadSayer", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_DarAmadSayer", i].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            // Inner join: a petty-cash account needs a matching tbl_TarafHesab row
                            // to be found.
                            dtSearch = s1_class.select(
                                    $@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                          inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                          where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" +
                                    dgHaml_Barname["Cd_Tafsl_DarAmadSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows covers both a missing petty-cash code and a missing linked
                            // counterparty.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a petty-cash account for other income.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تنخواه گردان وارد شده برای مبلغ درآمد سایر در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // Nothing from the join reaches the grid.
                                return false;
                            }
                            // The joined counterparty name becomes the detail name.
                            dgHaml_Barname["Nam_Tafsl_DarAmadSayer", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_DarAmadSayer", i].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // Matched by ID_tbl_Hesab_DarAmadSayer, independent of the detail code
                            // text.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + IdLiteral_Barname(dgHaml_Barname["ID_tbl_Hesab_DarAmadSayer", i].Value));
                            // An empty result means the parsed id matches no counterparty.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The text says the other-income counterparty does not exist.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " طرفحساب وارد شده برای مبلغ درآمد سایر در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed code and name are left unchanged.
                                return false;
                            }
                            // The name follows the id cell.
                            dgHaml_Barname["Nam_Tafsl_DarAmadSayer", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_DarAmadSayer", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            // Other-detail lookup by the id in ID_tbl_Hesab_DarAmadSayer.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + IdLiteral_Barname(dgHaml_Barname["ID_tbl_Hesab_DarAmadSayer", i].Value));
                            // Zero rows means the id is unknown in tbl_SayerTafsil.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names an other-detail account for other income.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " سایر تفصیل وارد شده برای مبلغ درآمد سایر در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed name survives.
                                return false;
                            }
                            // Name_SayerTafsil replaces the typed name.
                            dgHaml_Barname["Nam_Tafsl_DarAmadSayer", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            // An unrecognised or blank table name for other income. The clone has
                            // no rows.
                            dtSearch = dtSearch.Clone();
                            // Always true for the empty clone; the branch always fails.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The text calls the other-income detail account invalid.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " تفصیل وارد شده برای مبلغ درآمد سایر در ردیف " + (i + 1) + " نامعتبر می باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // Seven Moen names of this row are refreshed by this point.
                                return false;
                            }
                        }
                    }

                    // The BahSayer block is the last account block of the row. It follows the
                    // cost-block rules and ends with the optional ID_tbl_TarafHesab_BahSayer
                    // check.
                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                              dgHaml_Barname["Cd_Moen_BahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                    // An empty result for the other-cost Moen code ends validation of the whole
                    // grid.
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        // The text says the Moen account for the other cost (cost price) amount
                        // does not exist.
                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب معین وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
                        // Seven Moen names of this row stay refreshed after this return.
                        return false;
                    }
                    // This is the last Moen name written for the row. When it runs, all eight Moen
                    // name cells of the row have been refreshed.
                    dgHaml_Barname["Nam_Moen_BahSayer", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // This must be read before the detail lookups below replace dtSearch.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        // Both other-cost detail cells blank under a detail-taking account fails
                        // here.
                        if (dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString().Trim() == "" &&
                            dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value.ToString().Trim() == "")
                        {
                            // The text says no detail account was entered for other cost.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1) + " وارد نشده است "
                                    , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);

                            // The final counterparty check of the row is not reached.
                            return false;
                        }
                        // A one-sided other-cost pair fails. After it both cells hold text.
                        if ((dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString().Trim() != "" &&
                             dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value.ToString().Trim() == "") ||
                            dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString().Trim() == "" &&
                            dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value.ToString().Trim() != "")
                        {
                            // The text calls the other-cost detail account invalid.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1) + " نامعتبر می باشد "
                                    , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);
                            // No detail table is queried for the rejected pair.
                            return false;
                        }
                        // The detail table choice for this block comes only from
                        // Name_tbl_Hesab_BahSayer.
                        if (dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            // The other-cost detail code is resolved in tbl_Sarfasl.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                    dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means the code is absent.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The text says the other-cost detail account does not exist.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed name remains.
                                return false;
                            }
                            // The stored account name overwrites the other-cost detail name.
                            dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            // Warehouse lookup by Code_Anbar for other cost.
                            dtSearch = s1_class.select(
                                    "select Name_Anbar from tbl_Anbar where Code_Anbar=N'" +
                                    dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // An empty result means the warehouse code is unknown.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a warehouse account for other cost.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب انبار وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed name stays.
                                return false;
                            }
                            // Name_Anbar replaces the typed name.
                            dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            // Cash-box lookup by detail code for other cost.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" +
                                    dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means no cash box has the code.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a cash-box account for other cost.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب صندوق وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // Nothing is written back.
                                return false;
                            }
                            // Name_Sandog replaces the typed other-cost detail name.
                            dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            // Bank lookup by detail code for other cost.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" +
                                    dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means the bank detail code is unknown.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a bank account for other cost.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب بانکی وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed name remains.
                                return false;
                            }
                            // The account number is written into the name cell.
                            dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString().Trim() == "tbl_SA")
                        {
                            // Capital account lookup for other cost.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" +
                                    dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // An empty result means the tbl_SA code is unknown.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a capital account for other cost.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب سرمایه وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                         , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                         MessageBoxOptions.RightAlign);
                                // The typed name stays.
                                return false;
                            }
                            // N_Taraf_SA becomes the other-cost detail name.
                            dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            // Petty-cash lookup joined to tbl_TarafHesab for other cost. Unlinked
                            // petty-cash rows are not returned.
                            dtSearch = s1_class.select(
                                    $@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                          inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                          where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" +
                                    dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows covers both a missing code and a missing linked
                            // counterparty.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names a petty-cash account for other cost.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تنخواه گردان وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // Nothing from the join is written.
                                return false;
                            }
                            // The joined counterparty name becomes the detail name.
                            dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // Matched by ID_tbl_Hesab_BahSayer, independent of the detail code
                            // text.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + IdLiteral_Barname(dgHaml_Barname["ID_tbl_Hesab_BahSayer", i].Value));
                            // An empty result means the parsed ID_tbl_Hesab_BahSayer matches no
                            // counterparty.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The text says the other-cost counterparty does not exist.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " طرفحساب وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed code and name stay unchanged.
                                return false;
                            }
                            // The name now corresponds to the id cell.
                            dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            // Other-detail lookup by the id in ID_tbl_Hesab_BahSayer.
                            dtSearch = s1_class.select(
                                    "select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + IdLiteral_Barname(dgHaml_Barname["ID_tbl_Hesab_BahSayer", i].Value));
                            // Zero rows means no tbl_SayerTafsil row has the id.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The message names an other-detail account for other cost.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " سایر تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1) + " در سیستم موجود نمی باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The typed name survives.
                                return false;
                            }
                            // Name_SayerTafsil replaces the typed name.
                            dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            // An unrecognised or blank table name for other cost. The clone keeps
                            // columns only.
                            dtSearch = dtSearch.Clone();
                            // Always true for the empty clone; the branch always fails.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                // The text calls the other-cost detail account invalid.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1) + " نامعتبر می باشد "
                                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                        MessageBoxOptions.RightAlign);
                                // The final counterparty check of the row is skipped after this
                                // failure.
                                return false;
                            }
                        }
                    }
                    // This is the last check of a row. Passing it moves on to the next row index.
                    if (!(dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", i].Value.ToString() == "0" || dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", i].Value.ToString() == ""))
                    {
                        // Example: an empty cell skips this lookup. "12" checks id 12. A cell
                        // holding two spaces is not exactly "" and throws in IdLiteral_Barname.
                        dtSearch = s1_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + IdLiteral_Barname(dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", i].Value));
                        // An empty result means the other-cost counterparty id is unknown.
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            // The text says the other-cost expense counterparty does not exist in
                            // row i + 1.
                            FarsiMessageBox.MsgBox.ShowMessage(
                                    0, " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف "
                                    + (i + 1) + " در سیستم موجود نمی باشد "
                                    , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);
                            // This is the last possible failure of a row. Every name cell of the
                            // row that could be refreshed has been by now.
                            return false;
                        }
                    }
                }
                // Reached only after every row has passed every check. Name cells in all rows have
                // then been refreshed from the database.
                return true;
            }
            catch (Exception ex3)
            {
                // The exception text is shown as it is, so it need not be Persian and carries no
                // row number. The member i still holds the index of the row that was being
                // checked.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex3.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1
                                    , MessageBoxOptions.RightAlign);
                // The caller gets the same false as for a row message, so the return value alone
                // does not show whether a check failed or an error was thrown. Grid cells written
                // before the exception keep their new values.
                return false;
            }
        }

        /// <summary>
        /// Turns a grid cell value into a plain integer for SQL text. It parses to long and prints
        /// it back, so only digits and an optional leading minus reach the query. Examples: " 0042
        /// " gives "42", "+5" gives "5", "-3" gives "-3". "12.5", "1,000", "" and whitespace-only
        /// text throw FormatException. A value beyond the range of long throws OverflowException,
        /// and a null value throws NullReferenceException. In this form every such exception ends
        /// in the caller's catch.
        /// </summary>
        private static string IdLiteral_Barname(object value)
        {
            // The invariant culture keeps the accepted sign characters and the output the same
            // whatever the user's regional settings are. NumberStyles.Integer allows surrounding
            // whitespace and a leading sign, but no thousands separators or decimal point.
            return long.Parse(value.ToString().Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture)
                .ToString(CultureInfo.InvariantCulture);
        }
    }
}
