/*
 * Validates the waybill rows of the purchase invoice before it is saved, checking one row and one
 * rule at a time against the carrier, vehicle and account tables. ToSqlId turns an ID cell into a
 * numeric literal or NULL wherever an ID, not a code, goes into a query. Each row first has its
 * carrier and vehicle checked. Four cost blocks of the same shape follow, each covering a main
 * account, a detail account chosen by table type, and an optional account party. Every lookup
 * result passes through the shared field dtSearch, and database names are written back into the
 * grid as the checks go.
 */
namespace EvlaLix.AmaliyatKala_Anbar
{
    using System;
    using System.Windows.Forms;
    using FarsiMessageBox;

    public partial class frmFactor_Kharid : Form
    {
        /// <summary>
        /// Turns a grid cell's text into a numeric SQL literal for an ID comparison. Any text that
        /// does not parse as a long becomes NULL. For example, "42" gives 42, while "" or "abc"
        /// gives NULL. Because "ID = NULL" matches no row, a blank or malformed ID makes the lookup
        /// come back empty. That empty result then triggers the "not found" message instead of a
        /// SQL syntax error.
        /// </summary>
        private static string ToSqlId(string text)
        {
            // TryParse uses the integer number style, so a leading sign is accepted and "-5" gives
            // -5. A value outside the long range, such as 99999999999999999999, fails to parse and
            // also becomes NULL, so an oversized ID is reported as not found instead of throwing.
            long id;
            // Writing the parsed value back with id.ToString() means only digits and an optional
            // minus sign ever reach the query text. For example, " 007" parses to 7, so the query
            // sees 7.
            return long.TryParse(text, out id) ? id.ToString() : "NULL";
        }

        /// <summary>
        /// Checks every row of dgHaml_Barname before the invoice is saved and fills in account
        /// names as it goes. It stops at the first problem, shows it in a message box, and returns
        /// false. It returns true only if every row passes every check. Row numbers in the messages
        /// are one-based, i + 1, to match what the user sees in the grid. The method has side
        /// effects: Nam_Moen_* and Nam_Tafsl_* cells are overwritten with names from the database.
        /// Rows checked before a failure keep those updated names. The loop counter i and the table
        /// dtSearch are fields, not locals. Each lookup replaces dtSearch, so every check reads
        /// only the result of the query just before it. The order of the queries therefore matters.
        /// In particular, the final else branch of each detail-account block reads whatever
        /// dtSearch was left holding by the main-account query.
        /// </summary>
        private bool Check_Validation_Barname()
        {
            // Every parse, conversion or database error below lands in the catch block. That
            // includes a null cell Value, whose ToString() call throws, and a non-numeric
            // ID_tbl_Barname. In every such case the user sees the exception message and the save
            // is refused.
            try
            {
                // The description is measured after trimming, so leading and trailing spaces do
                // not count toward the 1500-character limit. At exactly 1500 characters it still
                // passes.
                if (txtDc_Barname.Text.Trim().Length > 1500)
                {
                    // Every message box in this method is built the same way: the text, the title,
                    // four captions, a single OK button, an exclamation icon, the first button as
                    // default, and right alignment. Only the text changes, and for grid rows it
                    // includes i + 1.
                    MsgBox.ShowMessage(0, ".توضیحات حمل و باربری فاکتور بیشتر از 1500 کاراکتر وارد شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // Focus is moved to the description box so the user can correct it straight
                    // away. The grid checks below do not move focus.
                    txtDc_Barname.Focus();
                    // This return happens before the grid loop. On this failure no Nam_Moen_* or
                    // Nam_Tafsl_* cell is refreshed, and the field i keeps whatever value it had
                    // before the call.
                    return false;
                }
                // An empty grid skips the loop entirely, and the method returns true after only
                // the description check.
                for (i = 0; i < dgHaml_Barname.Rows.Count; i++)
                {
                    // Looks up the carrier. A blank or non-numeric ID becomes NULL through
                    // ToSqlId, finds nothing, and is reported as a missing carrier.
                    dtSearch = Barname_Class.select("select State_Comp_Barbari from tbl_Comp_Barbari where ID_tbl_Comp_Barbari=" + ToSqlId(dgHaml_Barname["ID_tbl_Comp_Barbari", i].Value.ToString()));
                    // Only whether a row came back counts here. The active check below reads
                    // State_Comp_Barbari from row 0 of this same result, so no other query may be
                    // placed between the two.
                    if (dtSearch.Rows.Count > 0)
                    { }
                    else
                    {
                        MsgBox.ShowMessage(0, " شرکت باربری انتخاب شده در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // Each return false ends the whole method, so later checks on this row and
                        // all later rows are skipped. Afterwards the field i still holds the index
                        // of the failing row. After a full pass it equals the row count.
                        return false;
                    }
                    // A row whose ID_tbl_Barname is greater than zero already exists in the
                    // database. For such rows the carrier's active flag is not checked, so a
                    // carrier deactivated after the row was saved does not block editing. Only new
                    // rows, with an ID of zero or less, need an active carrier. long.Parse throws
                    // on a blank or non-numeric value, and the catch block then reports it.
                    if (long.Parse(dgHaml_Barname["ID_tbl_Barname", i].Value.ToString()) > 0)
                    { }
                    else if (Convert.ToBoolean(dtSearch.Rows[0]["State_Comp_Barbari"].ToString()))
                    { }
                    else
                    {
                        // Reached only for a new row whose carrier flag reads as false.
                        // Convert.ToBoolean on the text accepts True or False in any letter case.
                        // A NULL flag becomes an empty string, throws a FormatException, and is
                        // reported through the catch block, not through this message.
                        MsgBox.ShowMessage(0, " شرکت باربری انتخاب شده در ردیف " + (i + 1).ToString() + " غیر فعال شده ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // Returning here skips the vehicle and cost checks for this row, so this
                        // row's Nam_* cells keep their earlier values.
                        return false;
                    }
                    // One query fetches the vehicle's active flag, whether its weight limit is
                    // enforced, and the limit itself. The weight check below reuses this same
                    // result.
                    dtSearch = Barname_Class.select("select State_Khod,Control_VKodro,Had_Vz_Er_Khod from tbl_Khod where ID_tbl_Khod=" + ToSqlId(dgHaml_Barname["ID_tbl_Khod", i].Value.ToString()));
                    // When the vehicle is missing, the method returns before State_Khod,
                    // Control_VKodro or Had_Vz_Er_Khod is read. Those columns are only ever read
                    // from row 0 of a found result.
                    if (dtSearch.Rows.Count > 0)
                    { }
                    else
                    {
                        MsgBox.ShowMessage(0, " خودرو انتخاب شده در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // Same exemption as for the carrier: rows already saved skip the vehicle's
                    // active check.
                    if (long.Parse(dgHaml_Barname["ID_tbl_Barname", i].Value.ToString()) > 0)
                    { }
                    else if (Convert.ToBoolean(dtSearch.Rows[0]["State_Khod"].ToString()))
                    { }
                    else
                    {
                        // Reached only for a new row whose vehicle flag reads as false. The same
                        // Convert.ToBoolean rules as for the carrier apply, so a NULL State_Khod
                        // ends in the catch block.
                        MsgBox.ShowMessage(0, " خودرو انتخاب شده در ردیف " + (i + 1).ToString() + " غیر فعال شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // The weight limit applies only when Control_VKodro is true for the vehicle.
                    // Unlike the active check, it applies to saved rows too.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Control_VKodro"].ToString()))
                    {
                        // Compares net weight with the vehicle limit using double. A load equal to
                        // the limit passes. For example, a limit of 20000 with a weight of 20000
                        // is accepted, while 20000.5 is rejected. Both values are parsed with the
                        // current culture, so the decimal separator must match the machine
                        // settings.
                        if (double.Parse(dgHaml_Barname["Vz_Khales", i].Value.ToString()) > double.Parse(dtSearch.Rows[0]["Had_Vz_Er_Khod"].ToString()))
                        {
                            // The weight test ignores ID_tbl_Barname. A saved row with an
                            // overweight load is therefore refused, even though the same row is
                            // allowed an inactive vehicle. A blank Vz_Khales, or a NULL limit on a
                            // vehicle whose limit is enforced, makes double.Parse throw. When
                            // Control_VKodro is false, neither value is parsed, so a blank weight
                            // passes.
                            MsgBox.ShowMessage(0, " وزن ارسالی بیشتر از سقف وزن خودرو در ردیف " + (i + 1).ToString() + " وارد شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // A weight failure comes before any cost block, so none of this row's
                            // account names have been refreshed yet.
                            return false;
                        }
                    }
                    // Freight main account. This is the first of four blocks with the same
                    // structure, for freight, insurance, weighbridge and other costs (the column
                    // suffixes BahKeraye, BahBim, BahBascol and BahSayer). Any change to one block
                    // normally has to be made in all four. The code is matched as N-prefixed
                    // Unicode text after trimming, with single quotes doubled so that a quote in
                    // the code stays inside the literal.
                    dtSearch = hazine_Fact_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where " + "Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_BahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                    // If more than one account has the same code, only the first returned row
                    // supplies the name and the Tafsir_Pazir flag.
                    if (dtSearch.Rows.Count > 0)
                    { }
                    else
                    {
                        // Reached when no account has the trimmed code. The cost amount is never
                        // looked at, so even a row whose freight amount is zero needs a valid
                        // freight main account.
                        MsgBox.ShowMessage(0, " حساب معین وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // The freight block is the first to write to the grid. A failure here
                        // leaves this row's names untouched, while earlier rows keep their
                        // refreshed names.
                        return false;
                    }
                    // The main account's name is written back into the grid whether or not a
                    // detail account is required.
                    dgHaml_Barname["Nam_Moen_BahKeraye", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // Tafsir_Pazir marks a main account that needs a detail account. When it is
                    // false, the detail code, name and type cells for this cost are not checked at
                    // all.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        // A detail account counts as missing only when both its code and its name
                        // are blank.
                        if ((dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString().Trim() == "") && (dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value.ToString().Trim() == ""))
                        {
                            // The three cases: code and name both blank gives this "not entered"
                            // message. A code such as 4010 with a blank name gives the "invalid"
                            // message below. Code and name both filled go on to the table lookup,
                            // where the name is then replaced from the database.
                            MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1).ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else if (((dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString().Trim() != "") && (dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value.ToString().Trim() == "")) || ((dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString().Trim() == "") && (dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value.ToString().Trim() != "")))
                        {
                            // This condition is an exclusive-or of the two blank tests: it holds
                            // when exactly one of the code and name cells is blank. Each cell is
                            // read and trimmed again for every test.
                            MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // Name_tbl_Hesab_* names the table the detail account comes from, and each
                        // branch queries that table. For most branches the match is on the detail
                        // code typed in the grid. The tbl_TarafHesab and tbl_SayerTafsil branches
                        // match on ID_tbl_Hesab_* instead, so for those two the code cell is not
                        // what is checked.
                        if (dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            //هزینه و درآمد
                            dtSearch = hazine_Fact_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where " + "Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // The detail code is looked up in the same table as the main account,
                            // but only the name is used. Tafsir_Pazir is not selected, so the
                            // detail account is not itself asked whether it needs a further detail
                            // account.
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                // "Not found" here means no row of tbl_Sarfasl has this detail
                                // code, whichever main account was found above.
                                MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // The typed name is overwritten by the stored one, so a name that
                            // differs from the database never fails the check. Only the code
                            // decides.
                            dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            // The warehouse is matched on Code_Anbar, and its name fills in the
                            // detail name.
                            dtSearch = hazine_Fact_class.select("select Name_Anbar from tbl_Anbar where " + "Code_Anbar=N'" + dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Only Name_Anbar is selected, because nothing after this query reads
                            // an ID. As in the other code-based branches, the match is on the
                            // trimmed code with single quotes doubled.
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " حساب انبار وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            // Cash boxes are matched on their own detail-code column,
                            // Code_Hesab_Sarfasl_Tafsil_Sandog, not on a code in the main-account
                            // table. The ID column is selected but not read.
                            dtSearch = hazine_Fact_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where " + "Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " حساب صندوق وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // Name_Sandog replaces the typed name. The same overwrite happens in
                            // every branch that finds a row.
                            dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            // For bank accounts the detail name shown is the account number, not a
                            // name.
                            dtSearch = hazine_Fact_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where " + "Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // As in the other code-based branches, a duplicate code leaves only
                            // the first returned row's Number_Hesab in the grid.
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " حساب بانکی وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString().Trim() == "tbl_SA")
                        {
                            // Matched on Code_Hesab_Sarfasl_Tafsil_SA, and N_Taraf_SA is what gets
                            // written back as the detail name for this type.
                            dtSearch = hazine_Fact_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where " + "Code_Hesab_Sarfasl_Tafsil_SA=N'" + dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " حساب سرمایه وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            // Petty-cash funds have no name column of their own. The name is taken
                            // from the linked account party through an inner join. A fund with no
                            // matching party is therefore reported as missing.
                            dtSearch = hazine_Fact_class.select("select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah " + "inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab " + "where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // The same "not found" message covers a wrong code and a fund with no
                            // linked party, so the user cannot tell the two apart from the
                            // message.
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " حساب تنخواه گردان وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // The match is on the stored ID, not on the typed code. A blank or
                            // non-numeric ID becomes NULL and is reported as missing.
                            dtSearch = hazine_Fact_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab " + "where ID_tbl_TarafHesab=" + ToSqlId(dgHaml_Barname["ID_tbl_Hesab_BahKeraye", i].Value.ToString().Trim()));
                            // Although this lookup uses the ID, the checks above already required
                            // the code and the name to be filled in together. A row that has an ID
                            // but no code therefore fails before this query runs.
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " طرفحساب وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            // Like the party branch, this one ignores Cd_Tafsl_BahKeraye and
                            // matches on ID_tbl_Hesab_BahKeraye. A row whose ID points to a valid
                            // record passes even if the typed code belongs to something else.
                            dtSearch = hazine_Fact_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil " + "where ID_tbl_SayerTafsil=" + ToSqlId(dgHaml_Barname["ID_tbl_Hesab_BahKeraye", i].Value.ToString().Trim()));
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " سایر تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            // Reached when the table type is none of the known values. No new
                            // query is made, so the main-account rows left in dtSearch are
                            // cleared first, and this branch always shows its "invalid" message.
                            // The detail name is left as typed.
                            dtSearch.Rows.Clear();
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }

                    }
                    // The cost's account party is optional. Both "0" and an empty value mean none,
                    // and the untrimmed text is compared. Any other value must exist in
                    // tbl_TarafHesab. A value that is not numeric, or is padded with spaces, skips
                    // this test, then becomes NULL in ToSqlId and is reported as missing.
                    if ((dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString() != "0") && (dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString() != ""))
                    {
                        // This lookup only proves that the party exists. No name is written back
                        // to the grid, and ID_tbl_TarafHesab is selected but never read.
                        dtSearch = hazine_Fact_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab " + "where ID_tbl_TarafHesab=" + ToSqlId(dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString().Trim()));
                        if (dtSearch.Rows.Count > 0)
                        { }
                        else
                        {
                            MsgBox.ShowMessage(0, " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // A party failure is reported only after this cost's main and detail
                            // accounts have passed and their names have been written.
                            return false;
                        }
                    }

                    // Insurance cost. The checks are the same as for freight, using the *_BahBim
                    // columns.
                    dtSearch = hazine_Fact_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where " + "Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_BahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                    // The freight results in dtSearch are replaced here, so nothing from the
                    // freight lookups carries into the insurance block. A failure from this point
                    // on leaves this row's freight names already written.
                    if (dtSearch.Rows.Count > 0)
                    { }
                    else
                    {
                        MsgBox.ShowMessage(0, " حساب معین وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // This is written before the detail checks, so a row that then fails on its
                    // insurance detail account keeps the refreshed insurance main-account name.
                    dgHaml_Barname["Nam_Moen_BahBim", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // Only this account's own Tafsir_Pazir decides. Whether the freight main
                    // account needed a detail account has no effect here.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        // Same blank tests as for freight: both cells blank is reported as not
                        // entered, and exactly one blank as invalid.
                        if ((dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString().Trim() == "") && (dgHaml_Barname["Nam_Tafsl_BahBim", i].Value.ToString().Trim() == ""))
                        {
                            MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1).ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else if (((dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString().Trim() != "") && (dgHaml_Barname["Nam_Tafsl_BahBim", i].Value.ToString().Trim() == "")) || ((dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString().Trim() == "") && (dgHaml_Barname["Nam_Tafsl_BahBim", i].Value.ToString().Trim() != "")))
                        {
                            MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // Table types are compared with ==, which is an exact, case-sensitive
                        // match after trimming. A value such as TBL_Anbar matches no branch and
                        // ends in the "invalid" message at the end of this chain.
                        if (dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            //هزینه و درآمد
                            dtSearch = hazine_Fact_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where " + "Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // As with freight, an insurance detail under tbl_Sarfasl is a plain
                            // code match in the same table as the main account.
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahBim", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            dtSearch = hazine_Fact_class.select("select Name_Anbar from tbl_Anbar where " + "Code_Anbar=N'" + dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " حساب انبار وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahBim", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            dtSearch = hazine_Fact_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where " + "Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " حساب صندوق وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahBim", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            dtSearch = hazine_Fact_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where " + "Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " حساب بانکی وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahBim", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString().Trim() == "tbl_SA")
                        {
                            dtSearch = hazine_Fact_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where " + "Code_Hesab_Sarfasl_Tafsil_SA=N'" + dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " حساب سرمایه وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahBim", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            dtSearch = hazine_Fact_class.select("select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah " + "inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab " + "where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " حساب تنخواه گردان وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahBim", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // The match uses ID_tbl_Hesab_BahBim, so Cd_Tafsl_BahBim only has to
                            // be non-blank for this branch to be reached.
                            dtSearch = hazine_Fact_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab " + "where ID_tbl_TarafHesab=" + ToSqlId(dgHaml_Barname["ID_tbl_Hesab_BahBim", i].Value.ToString().Trim()));
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " طرفحساب وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahBim", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            dtSearch = hazine_Fact_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil " + "where ID_tbl_SayerTafsil=" + ToSqlId(dgHaml_Barname["ID_tbl_Hesab_BahBim", i].Value.ToString().Trim()));
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " سایر تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahBim", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            // Unknown table type. The insurance main-account row left in dtSearch
                            // is cleared first, so this branch always fails.
                            dtSearch.Rows.Clear();
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                // The typed insurance detail name is left in place, as in the
                                // freight block.
                                return false;
                            }
                        }
                    }

                    // The untrimmed text is compared here, so only "0" and "" mean no party. Text
                    // such as " 0" goes to the lookup, is trimmed to 0 by the query code, and is
                    // looked up as ID 0. In the same way, " 12" is found as 12.
                    if ((dgHaml_Barname["ID_tbl_TarafHesab_BahBim", i].Value.ToString() != "0") && (dgHaml_Barname["ID_tbl_TarafHesab_BahBim", i].Value.ToString() != ""))
                    {
                        dtSearch = hazine_Fact_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab " + "where ID_tbl_TarafHesab=" + ToSqlId(dgHaml_Barname["ID_tbl_TarafHesab_BahBim", i].Value.ToString().Trim()));
                        if (dtSearch.Rows.Count > 0)
                        { }
                        else
                        {
                            // Reaching this message still leaves this row's insurance names
                            // updated, along with the freight names from earlier in the same row.
                            MsgBox.ShowMessage(0, " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }

                    // Weighbridge cost. The checks are the same as for freight, using the
                    // *_BahBascol columns.
                    dtSearch = hazine_Fact_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where " + "Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_BahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                    // The weighbridge block runs even when the insurance block skipped its detail
                    // checks. Every row that gets this far passes through the main-account lookups
                    // in the same order: freight, insurance, weighbridge, other.
                    if (dtSearch.Rows.Count > 0)
                    { }
                    else
                    {
                        MsgBox.ShowMessage(0, " حساب معین وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    dgHaml_Barname["Nam_Moen_BahBascol", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // A NULL Tafsir_Pazir reads as an empty string and makes Convert.ToBoolean
                    // throw, ending the method in the catch block. Each main account therefore
                    // needs this flag set before it can be used.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        if ((dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString().Trim() == "") && (dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value.ToString().Trim() == ""))
                        {
                            MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1).ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else if (((dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString().Trim() != "") && (dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value.ToString().Trim() == "")) || ((dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString().Trim() == "") && (dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value.ToString().Trim() != "")))
                        {
                            // This message differs from the both-blank case: one of the two cells
                            // was filled, so the pair is reported as invalid, not as missing.
                            MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // The chain is checked in a fixed order and the first matching table type
                        // wins. Since the known values are distinct strings, at most one branch
                        // runs.
                        if (dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            //هزینه و درآمد
                            dtSearch = hazine_Fact_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where " + "Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            dtSearch = hazine_Fact_class.select("select Name_Anbar from tbl_Anbar where " + "Code_Anbar=N'" + dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " حساب انبار وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            dtSearch = hazine_Fact_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where " + "Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " حساب صندوق وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            dtSearch = hazine_Fact_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where " + "Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " حساب بانکی وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // The weighbridge bank branch also stores Number_Hesab, so
                            // Nam_Tafsl_BahBascol holds an account number for bank details in this
                            // block too.
                            dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString().Trim() == "tbl_SA")
                        {
                            dtSearch = hazine_Fact_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where " + "Code_Hesab_Sarfasl_Tafsil_SA=N'" + dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " حساب سرمایه وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            dtSearch = hazine_Fact_class.select("select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah " + "inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab " + "where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " حساب تنخواه گردان وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // Matches on the stored ID_tbl_Hesab_BahBascol after trimming. A
                            // padded ID such as " 15" still parses to 15 in ToSqlId and can be
                            // found.
                            dtSearch = hazine_Fact_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab " + "where ID_tbl_TarafHesab=" + ToSqlId(dgHaml_Barname["ID_tbl_Hesab_BahBascol", i].Value.ToString().Trim()));
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " طرفحساب وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            dtSearch = hazine_Fact_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil " + "where ID_tbl_SayerTafsil=" + ToSqlId(dgHaml_Barname["ID_tbl_Hesab_BahBascol", i].Value.ToString().Trim()));
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " سایر تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            // Unknown table type. The weighbridge main-account row left in
                            // dtSearch is cleared first, so this branch always fails.
                            dtSearch.Rows.Clear();
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }

                    }
                    // As in the other blocks, a party ID other than "0" or "" is only checked for
                    // existence. This test runs whether or not a detail account was required.
                    if ((dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", i].Value.ToString() != "0") && (dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", i].Value.ToString() != ""))
                    {
                        dtSearch = hazine_Fact_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab " + "where ID_tbl_TarafHesab=" + ToSqlId(dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", i].Value.ToString().Trim()));
                        if (dtSearch.Rows.Count > 0)
                        { }
                        else
                        {
                            // If the party lookup fails here, the weighbridge main and detail
                            // names for this row have already been refreshed.
                            MsgBox.ShowMessage(0, " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }

                    // Other costs. The checks are the same as for freight, using the *_BahSayer
                    // columns.
                    dtSearch = hazine_Fact_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where " + "Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_BahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                    // This is the last of the four blocks. If the row passes it, the loop moves on
                    // to the next row with no check on the row as a whole, such as its amounts or
                    // totals.
                    if (dtSearch.Rows.Count > 0)
                    { }
                    else
                    {
                        MsgBox.ShowMessage(0, " حساب معین وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    dgHaml_Barname["Nam_Moen_BahSayer", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // The flag is checked per block, so the other-costs detail checks can run even
                    // when none of the previous three blocks needed a detail account.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        if ((dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString().Trim() == "") && (dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value.ToString().Trim() == ""))
                        {
                            MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1).ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else if (((dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString().Trim() != "") && (dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value.ToString().Trim() == "")) || ((dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString().Trim() == "") && (dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value.ToString().Trim() != "")))
                        {
                            MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // The chain below has the same eight known table types and the same final
                        // "invalid" branch as the freight block.
                        if (dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            //هزینه و درآمد
                            dtSearch = hazine_Fact_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where " + "Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            dtSearch = hazine_Fact_class.select("select Name_Anbar from tbl_Anbar where " + "Code_Anbar=N'" + dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " حساب انبار وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            dtSearch = hazine_Fact_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where " + "Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " حساب صندوق وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            dtSearch = hazine_Fact_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where " + "Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " حساب بانکی وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString().Trim() == "tbl_SA")
                        {
                            dtSearch = hazine_Fact_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where " + "Code_Hesab_Sarfasl_Tafsil_SA=N'" + dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " حساب سرمایه وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            dtSearch = hazine_Fact_class.select("select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah " + "inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab " + "where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " حساب تنخواه گردان وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // As in the other blocks, this branch and the next take their key from
                            // the ID column, here ID_tbl_Hesab_BahSayer. Changing how IDs are
                            // stored affects these two branches in all four blocks.
                            dtSearch = hazine_Fact_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab " + "where ID_tbl_TarafHesab=" + ToSqlId(dgHaml_Barname["ID_tbl_Hesab_BahSayer", i].Value.ToString().Trim()));
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " طرفحساب وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            dtSearch = hazine_Fact_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil " + "where ID_tbl_SayerTafsil=" + ToSqlId(dgHaml_Barname["ID_tbl_Hesab_BahSayer", i].Value.ToString().Trim()));
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " سایر تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            // Unknown table type. The "other costs" main-account row left in
                            // dtSearch is cleared first, so this branch always fails.
                            dtSearch.Rows.Clear();
                            if (dtSearch.Rows.Count > 0)
                            { }
                            else
                            {
                                MsgBox.ShowMessage(0, " تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                // This is the last "invalid detail" message. Like the other three,
                                // it appears only when Tafsir_Pazir was true for this main account
                                // and both detail cells were filled.
                                return false;
                            }
                        }

                    }

                    // This is the last check on a row. When it passes, i is incremented and the
                    // next row starts again with the carrier lookup.
                    if ((dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", i].Value.ToString() != "0") && (dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", i].Value.ToString() != ""))
                    {
                        dtSearch = hazine_Fact_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab " + "where ID_tbl_TarafHesab=" + ToSqlId(dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", i].Value.ToString().Trim()));
                        if (dtSearch.Rows.Count > 0)
                        { }
                        else
                        {
                            // This failure comes after the three earlier blocks of the same row
                            // have passed and written their names.
                            MsgBox.ShowMessage(0, " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                // Reached only when every row has passed every check, or when the grid is empty.
                return true;
            }
            catch (Exception ban)
            {

                // The raw exception message is shown, so a parse failure in any cell is reported
                // without naming the row or the column.
                MsgBox.ShowMessage(0, ban.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // The catch and a failed rule both return false after showing a message, so a
                // caller gets the same result for a rule failure and for an exception.
                return false;
            }
        }
    }
}
