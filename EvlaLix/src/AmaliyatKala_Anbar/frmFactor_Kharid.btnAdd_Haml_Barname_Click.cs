/*
 * Checks one waybill entry and its four cost lines (freight, insurance, weighbridge and other
 * costs), then writes them into the waybill grid dgHaml_Barname, either as a new row or over the
 * current row. The checks run in a fixed order, and the first one that fails shows a message and
 * returns, so no later check and no save takes place. The carrier, vehicle, account and payee
 * checks call select, and every result is stored in the shared dtSearch field, so each step reads
 * its own query before the next query overwrites it. Passing account checks also write the stored
 * Moen and detail names back into the cost grids. After a save, Calculate_dgHaml_Barname_DgHazine
 * recomputes the totals and btnNew_Haml_Barname_Click resets the inputs. Any exception instead
 * recalculates the totals and shows the exception text.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using DorlaRex;
using FarsiMessageBox;
using System.Data.SqlClient;

using EvlaLix;

namespace EvlaLix
{
    namespace AmaliyatKala_Anbar
    {
        public partial class frmFactor_Kharid : Form
        {


            //____________________________

            #region btnAdd_Haml_Barname_Click
            private void btnAdd_Haml_Barname_Click(object sender, EventArgs e)
            {

                #region معتبر سازی اطلاعات صفحه

                // A single try covers both validation and saving. A FormatException from any
                // Parse, an IndexOutOfRangeException from the time split, or a
                // NullReferenceException from an empty grid cell therefore skips the save and goes
                // straight to the one catch at the end. Name cells in the cost grids that earlier
                // checks have refreshed keep their new values even when a later step throws.
                try
                {

                    // When no carrier is picked, the combo text is blank or SelectedValue is null.
                    // Either case stops the save before any database lookup.
                    if (cmbtbl_Comp_Barbari.ValueMember == null || cmbtbl_Comp_Barbari.SelectedValue == null ||
                         cmbtbl_Comp_Barbari.Text.Trim() == "")
                    {


                        // Every ShowMessage call here passes 0 as its first argument, the Persian
                        // message text second and the dialog title third. The carrier is checked
                        // first because the lookup that follows parses its SelectedValue.
                        MsgBox.ShowMessage(0, ".شرکت باربری انتخاب نشده است", "خطا");
                        // Focus goes to the combo that failed, so the user can pick a carrier at
                        // once. All other inputs keep what was typed.
                        cmbtbl_Comp_Barbari.Focus();
                        // Returning here skips both the save and the totals recalculation. That
                        // recalculation runs only after a save or in the catch.
                        return;
                    }



                    //___________________________________



                    dtSearch = Barname_Class.select("select State_Comp_Barbari from tbl_Comp_Barbari "
                                              + "where ID_tbl_Comp_Barbari="
                                              + int.Parse(cmbtbl_Comp_Barbari.SelectedValue.ToString()).ToString());
                    // The selected ID is parsed as int and converted back to text, so only a
                    // number is put into the query.
                    if (dtSearch.Rows.Count <= 0)
                    {

                        // Reached when the parsed carrier ID has no row in tbl_Comp_Barbari, which
                        // means the combo offers an ID that the table does not hold.
                        MsgBox.ShowMessage(0, " شرکت باربری انتخاب شده در سیستم موجود نمی باشد ", "خطا");
                        // Focus returns to the carrier combo so another carrier can be chosen.
                        cmbtbl_Comp_Barbari.Focus();
                        // No vehicle check runs until the carrier passes, so at most one message
                        // appears per click.
                        return;
                    }

                    // State_Comp_Barbari is read as a boolean. A carrier that still exists but is
                    // marked inactive is rejected.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["State_Comp_Barbari"].ToString()) == false)
                    {
                        // A stored false lands here. A NULL State_Comp_Barbari becomes an empty
                        // string, and Convert.ToBoolean rejects that with a FormatException, which
                        // goes to the catch rather than showing this message.
                        MsgBox.ShowMessage(0, " شرکت باربری انتخاب شده غیر فعال شده ", "خطا");
                        // Focus stays on the carrier, because the inactive carrier has to be
                        // replaced before saving.
                        cmbtbl_Comp_Barbari.Focus();
                        // Ends the handler, and dtSearch still holds the carrier row when the next
                        // click starts.
                        return;
                    }
                    //-------------------




                    if (cmbtbl_Khod.ValueMember == null || cmbtbl_Khod.SelectedValue == null ||
                          cmbtbl_Khod.Text.Trim() == "")
                    {


                        // The vehicle combo goes through the same blank-or-unselected test as the
                        // carrier before its ID is parsed for a query.
                        MsgBox.ShowMessage(0, ".خودرو انتخاب نشده است", "خطا");
                        // Puts the cursor on the vehicle combo, which is the input that has to
                        // change.
                        cmbtbl_Khod.Focus();
                        // The vehicle lookup below never runs with a null SelectedValue, because
                        // this return comes first.
                        return;
                    }

                    //___________________________________



                    dtSearch = Barname_Class.select("select State_Khod,Had_Vz_Er_Khod,Control_VKodro from tbl_Khod "
                                              + "where ID_tbl_Khod="
                                              + int.Parse(cmbtbl_Khod.SelectedValue.ToString()).ToString());
                    // One query returns the active flag, the weight limit and the limit-control
                    // flag together. All three are read from Rows[0] below, before dtSearch is
                    // reused for anything else.
                    if (dtSearch.Rows.Count <= 0)
                    {

                        // Shown when the parsed vehicle ID matches no row in tbl_Khod.
                        MsgBox.ShowMessage(0, ".خودرو در سیستم موجود نمی باشد", "خطا");
                        // Focus goes back to the vehicle combo so a listed vehicle can be chosen.
                        cmbtbl_Khod.Focus();
                        // Leaves before any Rows[0] access, which would throw on an empty result.
                        return;
                    }

                    // The active flag is tested before the weight limit, so an inactive vehicle is
                    // rejected even when its load would fit. A NULL flag becomes an empty string
                    // and throws into the catch.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["State_Khod"].ToString()) == false)
                    {
                        // The vehicle exists but its State_Khod is false.
                        MsgBox.ShowMessage(0, " خودرو انتخاب شده غیر فعال شده است ", "خطا");
                        // The vehicle combo gets focus, since only another vehicle can clear this
                        // error.
                        cmbtbl_Khod.Focus();
                        // Stops before the weight comparison, so an inactive vehicle never reaches
                        // that check.
                        return;
                    }

                    // The weight limit applies only to vehicles flagged with Control_VKodro. It
                    // compares the net weight (txtVz_Khales) with Had_Vz_Er_Khod; for example,
                    // 12000 against a limit of 10000 is rejected.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Control_VKodro"].ToString()) == true)
                    {
                        // Equal weights pass, because only a strictly greater net weight is
                        // rejected: 10000 against a limit of 10000 is accepted. An empty or
                        // non-numeric txtVz_Khales throws here into the catch. A negative net
                        // weight passes this test and is stopped later by the sign check.
                        if (double.Parse(txtVz_Khales.Text.Trim())
                            > double.Parse(dtSearch.Rows[0]["Had_Vz_Er_Khod"].ToString()))
                        {
                            // Reached only for vehicles whose Control_VKodro is true. For other
                            // vehicles the limit column is read by the query but never compared.
                            MsgBox.ShowMessage(0, " وزن ارسالی بیشتر از سقف وزن خودرو وارد شده است ", "خطا");
                            // Focus goes to the net weight rather than the vehicle combo, since
                            // lowering the weight clears this check.
                            txtVz_Khales.Focus();
                            // Ends the handler. The time and weight sign checks further down never
                            // run for this click.
                            return;
                        }
                    }



                    //------------------------

                    if (txtN_Barname.Text.Trim() == "" || txtDt_Barname.Text.Trim() == "" ||
                        txtDt_Barname.Text.Trim() == "/  /" || txtNam_Taraf_Barname.Text.Trim() == "")
                    {
                        // The waybill number, the date and the counterparty name are required. A
                        // date whose trimmed text is only the separators "/  /" counts as missing,
                        // just like an empty one.
                        MsgBox.ShowMessage(0, ".موارد ستاره دار را تکمیل نمایید", "خطا");
                        // Unlike the other checks, this one returns without moving focus, because
                        // any of four fields may be the empty one.
                        return;
                    }
                    // The time text is split on ':' and each part is parsed as an int. A time
                    // whose parts are both zero is rejected, as is any part above 59.
                    arr_Vahed = timPicker_Tm_Barname.Text.Split(':');


                    // Only the first two parts are checked, so in "12:30:15" the seconds are
                    // ignored. For example, "00:00" fails the both-zero test, "00:15" passes and
                    // "10:75" fails the 59 limit. Text with no colon splits into a one-element
                    // array, and arr_Vahed[1] then throws into the catch.
                    if ((int.Parse(arr_Vahed[0]) <= 0 && int.Parse(arr_Vahed[1]) <= 0)
                         || int.Parse(arr_Vahed[0]) > 59 || int.Parse(arr_Vahed[1]) > 59)
                    {
                        // The time and weight sign checks use a different dialog title from the
                        // other checks in this handler.
                        MsgBox.ShowMessage(0, ".ساعت بارنامه نامعتبر می باشد", "هشدار");
                        // Focus goes to the time picker so the time can be corrected in place.
                        timPicker_Tm_Barname.Focus();
                        // Stops before any weight parsing, so a bad time is reported even when the
                        // weights are also wrong.
                        return;
                    }

                    // Only negative weights are rejected. Zero passes.
                    if (double.Parse(txtVz_Tozin.Text.Trim()) < 0)
                    {
                        // A value such as "-5" is rejected. An empty box makes double.Parse throw
                        // a FormatException instead, which goes to the catch. Parsing follows the
                        // current culture's number format.
                        MsgBox.ShowMessage(0, ".وزن توزین نامعتبر می باشد", "هشدار");
                        // The weighing box gets focus for correction.
                        txtVz_Tozin.Focus();
                        // Returns before the net weight is checked, so only one weight problem is
                        // reported per click.
                        return;

                    }

                    // The net weight needs its own sign check, because the vehicle-limit check
                    // only compares it with a maximum and is skipped for vehicles without limit
                    // control.
                    if (double.Parse(txtVz_Khales.Text.Trim()) < 0)
                    {
                        // Only a negative net weight reaches this message. Zero is accepted, as it
                        // is for the weighing value.
                        MsgBox.ShowMessage(0, ".وزن خالص نامعتبر می باشد", "هشدار");
                        // Focus goes to the net weight box.
                        txtVz_Khales.Focus();
                        // All header fields have passed once this check is past, and only the
                        // cost-grid checks remain before the save.
                        return;
                    }


                    // The loop body runs exactly once, with i = 0. Each cost grid is checked on
                    // its first row only, and the save step also reads row 0 of every cost grid.
                    for (i = 0; i < 1; i++)
                    {


                        // Thousands separators are stripped before parsing, so "1,250,000" is read
                        // as 1250000. A zero or negative amount must have neither payment option
                        // ticked.
                        if (double.Parse(dgBahKeraye["Mbg_dgBahKeraye", i].Value.ToString().Trim().Replace(",", "")) <= 0)
                        {
                            // Convert.ToBoolean accepts "True" or "False" in any letter case, so a
                            // checkbox cell holding a boolean converts back correctly. A null cell
                            // throws a NullReferenceException into the catch. For example, an
                            // amount of "0" with P_User ticked is rejected.
                            if (Convert.ToBoolean(dgBahKeraye["P_User_dgBahKeraye", i].Value.ToString()) == true ||
                                Convert.ToBoolean(dgBahKeraye["P_Sh_dgBahKeraye", i].Value.ToString()) == true
                                )
                            {
                                // The same message text serves the three option checks for the
                                // positive-amount case below, so the user sees one wording for
                                // every wrong payment choice on the freight line.
                                MsgBox.ShowMessage(0,
                                  " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) کرایه انتخاب نمایید ", "خطا");
                                // Stops before the positive-amount branch. The two branches
                                // exclude each other anyway, since one needs the amount to be at
                                // most 0 and the other above 0.
                                return;
                            }
                        }

                        // A positive amount needs exactly one payment option. The three checks
                        // below reject neither being set (null), both being false, and both being
                        // true.
                        if (double.Parse(dgBahKeraye["Mbg_dgBahKeraye", i].Value.ToString().Trim().Replace(",", "")) > 0)
                        {
                            // Both option cells are tested for null before the ToString calls in
                            // the next two checks.
                            if (dgBahKeraye["P_User_dgBahKeraye", i].Value == null &&
                                dgBahKeraye["P_Sh_dgBahKeraye", i].Value == null
                                )
                            {
                                // Reached when neither option cell has ever been given a value.
                                MsgBox.ShowMessage(0,
                                  " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) کرایه انتخاب نمایید ", "خطا");
                                // Returning here keeps the following checks from calling ToString
                                // on the two null cells.
                                return;
                            }

                            // For example, an amount of 500,000 with both boxes unticked is
                            // rejected here.
                            if (Convert.ToBoolean(dgBahKeraye["P_User_dgBahKeraye", i].Value.ToString()) == false &&
                                Convert.ToBoolean(dgBahKeraye["P_Sh_dgBahKeraye", i].Value.ToString()) == false
                                )
                            {
                                // The payment option is still unset, even though the cells hold
                                // values.
                                MsgBox.ShowMessage(0,
                                 " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) کرایه انتخاب نمایید ", "خطا");
                                // Leaves before the both-true test, which cannot apply when both
                                // are false.
                                return;
                            }

                            // Past this check, a positive amount has exactly one of P_User and
                            // P_Sh true. The payee check further down relies on that.
                            if (Convert.ToBoolean(dgBahKeraye["P_User_dgBahKeraye", i].Value.ToString()) == true &&
                               Convert.ToBoolean(dgBahKeraye["P_Sh_dgBahKeraye", i].Value.ToString()) == true)
                            {
                                // Both options ticked at once is refused, because the line must be
                                // paid one way only.
                                MsgBox.ShowMessage(0,
                               " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) کرایه انتخاب نمایید ", "خطا");
                                // After this return, every later check in the freight branch can
                                // assume the option is unambiguous.
                                return;
                            }

                            // When the amount is to be paid through a ledger account (P_Sh), a
                            // Moen account code and name are both required and must exist in
                            // tbl_Sarfasl.
                            if (Convert.ToBoolean(dgBahKeraye["P_Sh_dgBahKeraye", i].Value.ToString()) == true &&
                                double.Parse(dgBahKeraye["Mbg_dgBahKeraye", i].Value.ToString().Trim().Replace(",", "")) > 0)
                            {

                                // Both the Moen code and its name cell must be non-blank. The name
                                // is then replaced from the database below, so only its presence
                                // matters here.
                                if (dgBahKeraye["Cd_Moen_dgBahKeraye", i].Value.ToString().Trim() == "" ||
                                    dgBahKeraye["Nam_Moen_dgBahKeraye", i].Value.ToString().Trim() == "")
                                {
                                    // Shown when the account code or name is blank for a freight
                                    // line paid through an account.
                                    MsgBox.ShowMessage(0,
                                     ".حساب معین برای مبلغ هزینه(بهای تمام شده) کرایه انتخاب نشده است ", "خطا");
                                    // Returns before the account query, so no lookup is made with
                                    // an empty code.
                                    return;
                                }

                                // Single quotes are doubled before the code goes into the N'...'
                                // literal, so a code containing an apostrophe still forms a valid
                                // SQL string.
                                dtSearch = hazine_Fact_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,"
                                                          + "Tafsir_Pazir from tbl_Sarfasl where"
                                                          + "  Code_Hesab_Sarfasl=N'"
                                                          + dgBahKeraye["Cd_Moen_dgBahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                // The trimmed code has to match a Code_Hesab_Sarfasl value. No row
                                // means the code is not in tbl_Sarfasl.
                                if (dtSearch.Rows.Count <= 0)
                                {

                                    // The Moen code typed for the freight line was not found.
                                    MsgBox.ShowMessage(0,
                                                   ".حساب معین وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در سیستم موجود نمی باشد ", "خطا");
                                    // Leaves before Rows[0] is read for the name and the
                                    // Tafsir_Pazir flag.
                                    return;
                                }

                                // The name is replaced with the one stored for that code, so the
                                // saved row carries the database name, not whatever was typed.
                                dgBahKeraye["Nam_Moen_dgBahKeraye", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                                // When the Moen account requires a detail account (Tafsir_Pazir),
                                // the detail code and name must be filled together. Both empty and
                                // only one filled are each rejected.
                                if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                                {
                                    // Tafsir_Pazir was read from the Moen lookup just above. It
                                    // has to be tested before any detail lookup replaces dtSearch.
                                    // When the flag is false, the detail cells are not checked and
                                    // are saved as they stand.
                                    if (dgBahKeraye["Cd_Tafsl_dgBahKeraye", i].Value.ToString().Trim() == "" &&
                                             dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value.ToString().Trim() == "")
                                    {
                                        // Raised for a Moen account that requires a detail account
                                        // when both detail cells are empty.
                                        MsgBox.ShowMessage(0,
                                          " حساب تفصیل برای مبلغ هزینه(بهای تمام شده) کرایه وارد نشده است ", "خطا");
                                        // Returns before the one-sided test and the table-specific
                                        // lookup.
                                        return;
                                    }

                                    // For example, a code "1001" with a blank name, or a name with
                                    // a blank code, lands here. After this check both detail cells
                                    // are non-blank.
                                    if ((dgBahKeraye["Cd_Tafsl_dgBahKeraye", i].Value.ToString().Trim() != "" &&
                                         dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value.ToString().Trim() == "") ||
                                        (dgBahKeraye["Cd_Tafsl_dgBahKeraye", i].Value.ToString().Trim() == "" &&
                                         dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value.ToString().Trim() != ""))
                                    {
                                        // The detail pair is inconsistent, because only one of
                                        // code and name is filled.
                                        MsgBox.ShowMessage(0,
                                          ".حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه نامعتبر می باشد ", "خطا");
                                        // From here on, the Name_tbl_Hesab cell decides which
                                        // table holds the detail account.
                                        return;
                                    }


                                    //-----
                                    if (dgBahKeraye["Name_tbl_Hesab_dgBahKeraye", i].Value.ToString().Trim() == "tbl_Sarfasl")
                                    {

                                        // On success, each branch writes the stored display name
                                        // into Nam_Tafsl. For bank accounts that is the account
                                        // number.
                                        dtSearch = hazine_Fact_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from "
                                                 + " tbl_Sarfasl where Code_Hesab_Sarfasl=N'"
                                                 + dgBahKeraye["Cd_Tafsl_dgBahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                        // The tbl_Sarfasl branch looks the detail code up in the
                                        // same table and column as the Moen code.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            // The detail code was not found in tbl_Sarfasl.
                                            MsgBox.ShowMessage(0,
                                                           ".حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در سیستم موجود نمی باشد"
                                                           , "خطا");
                                            // The Nam_Moen cell already holds the stored name,
                                            // even though the handler stops here.
                                            return;
                                        }

                                        dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();



                                    }
                                    //-----
                                    else if (dgBahKeraye["Name_tbl_Hesab_dgBahKeraye", i].Value.ToString().Trim() == "tbl_Anbar")
                                    {

                                        // For tbl_Anbar the detail code is matched against
                                        // Code_Anbar, not against a Code_Hesab_Sarfasl_Tafsil
                                        // column as in the other code-based branches.
                                        dtSearch = hazine_Fact_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'"
                                                     + dgBahKeraye["Cd_Tafsl_dgBahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                        // An empty result means no row in tbl_Anbar has that code.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            // The detail code for the freight line names no known
                                            // tbl_Anbar row.
                                            MsgBox.ShowMessage(0,
                                                       ".حساب انبار وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در سیستم موجود نمی باشد ", "خطا");
                                            // Returns before Rows[0] is read for Name_Anbar.
                                            return;
                                        }

                                        dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();


                                    }
                                    //-----
                                    else if (dgBahKeraye["Name_tbl_Hesab_dgBahKeraye", i].Value.ToString().Trim() == "tbl_Sandog")
                                    {

                                        // tbl_Sandog rows are found through their
                                        // Code_Hesab_Sarfasl_Tafsil_Sandog column, which holds the
                                        // same kind of detail code typed in Cd_Tafsl.
                                        dtSearch = hazine_Fact_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where"
                                                   + " Code_Hesab_Sarfasl_Tafsil_Sandog=N'"
                                                   + dgBahKeraye["Cd_Tafsl_dgBahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                        // No tbl_Sandog row carries that detail code.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            // The freight line's detail code matched no tbl_Sandog
                                            // row.
                                            MsgBox.ShowMessage(0,
                                                     ".حساب صندوق وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در سیستم موجود نمی باشد ", "خطا");
                                            return;
                                        }

                                        // Name_Sandog replaces whatever name was typed for this
                                        // detail account.
                                        dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();

                                    }
                                    //-----
                                    else if (dgBahKeraye["Name_tbl_Hesab_dgBahKeraye", i].Value.ToString().Trim() == "tbl_Hesab")
                                    {
                                        // Codes for tbl_Hesab are matched on
                                        // Code_Hesab_Sarfasl_Tafsil_Hesab.
                                        dtSearch = hazine_Fact_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where "
                                                     + " Code_Hesab_Sarfasl_Tafsil_Hesab=N'"
                                                     + dgBahKeraye["Cd_Tafsl_dgBahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                        // An empty result means no tbl_Hesab row carries that
                                        // code.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            // The freight line's detail code matched no tbl_Hesab
                                            // row.
                                            MsgBox.ShowMessage(0,
                                                            ".حساب بانکی وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در سیستم موجود نمی باشد ", "خطا");
                                            return;
                                        }

                                        dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();

                                    }
                                    //-----
                                    else if (dgBahKeraye["Name_tbl_Hesab_dgBahKeraye", i].Value.ToString().Trim() == "tbl_SA")
                                    {
                                        // Codes for tbl_SA are matched on
                                        // Code_Hesab_Sarfasl_Tafsil_SA, and the name shown comes
                                        // from N_Taraf_SA.
                                        dtSearch = hazine_Fact_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where "
                                                     + " Code_Hesab_Sarfasl_Tafsil_SA=N'"
                                                     + dgBahKeraye["Cd_Tafsl_dgBahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                        // No tbl_SA row has that detail code.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            // The freight line's detail code matched no tbl_SA
                                            // row.
                                            MsgBox.ShowMessage(0,
                                                            ".حساب سرمایه وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در سیستم موجود نمی باشد ", "خطا");
                                            return;
                                        }

                                        dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();

                                    }
                                    //-----
                                    else if (dgBahKeraye["Name_tbl_Hesab_dgBahKeraye", i].Value.ToString().Trim() == "tbl_Tankhah")
                                    {
                                        // The inner join supplies the holder's name from
                                        // tbl_TarafHesab. A tbl_Tankhah row whose
                                        // ID_tbl_TarafHesab has no match there is not returned,
                                        // and the code is then reported as not found.
                                        dtSearch = hazine_Fact_class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" +
                                                         dgBahKeraye["Cd_Tafsl_dgBahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                        // An empty result covers both an unknown code and a
                                        // tbl_Tankhah row without a matching tbl_TarafHesab row.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            // The message appears for either cause of an empty
                                            // join result.
                                            MsgBox.ShowMessage(0,
                                                            ".حساب تنخواه گردان وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در سیستم موجود نمی باشد ", "خطا");
                                            return;
                                        }

                                        // The name written back is the joined Name_TarafHesab, not
                                        // a column of tbl_Tankhah itself.
                                        dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();

                                    }
                                    //-----
                                    else if (dgBahKeraye["Name_tbl_Hesab_dgBahKeraye", i].Value.ToString().Trim() == "tbl_TarafHesab")
                                    {
                                        // The ID cell is parsed as long and turned back into text,
                                        // so only a number reaches the query. A non-numeric cell
                                        // throws into the catch.
                                        dtSearch = hazine_Fact_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where "
                                                     + " ID_tbl_TarafHesab="
                                                     + long.Parse(dgBahKeraye["ID_tbl_Hesab_dgBahKeraye", i].Value.ToString().Trim()).ToString());
                                        // Lookup is by the numeric ID_tbl_Hesab cell, so the typed
                                        // detail code is not compared with anything here. It only
                                        // had to be non-blank to pass the checks above.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            // No tbl_TarafHesab row has the ID held in
                                            // ID_tbl_Hesab.
                                            MsgBox.ShowMessage(0,
                                                            ".طرفحساب وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در سیستم موجود نمی باشد ", "خطا");
                                            // Returns before the detail name is overwritten.
                                            return;
                                        }

                                        // The detail name becomes the Name_TarafHesab found for
                                        // that ID.
                                        dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                    }
                                    //-----
                                    else if (dgBahKeraye["Name_tbl_Hesab_dgBahKeraye", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                                    {
                                        // Like the tbl_TarafHesab branch, tbl_SayerTafsil is
                                        // searched by the ID_tbl_Hesab cell, not by Cd_Tafsl. A
                                        // non-numeric ID throws into the catch.
                                        dtSearch = hazine_Fact_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where "
                                                     + " ID_tbl_SayerTafsil="
                                                     + long.Parse(dgBahKeraye["ID_tbl_Hesab_dgBahKeraye", i].Value.ToString().Trim()).ToString());
                                        // An empty result means the ID matched no tbl_SayerTafsil
                                        // row.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            // The freight line's ID matched no tbl_SayerTafsil
                                            // row.
                                            MsgBox.ShowMessage(0,
                                                              ".سایر تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در سیستم موجود نمی باشد ", "خطا");
                                            return;
                                        }

                                        // Name_SayerTafsil becomes the saved detail name.
                                        dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                                    }

                                    else
                                    {
                                        if (dtSearch.Rows.Count <= 0)
                                        {
                                            MsgBox.ShowMessage(0,
                                                            ".تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه نامعتبر می باشد ", "خطا");
                                            return;
                                        }

                                    }


                                }
                            }


                            // When the amount is paid only through a ledger account, a payee
                            // (ID_tbl_TarafHesab) is also required. Both "0" and empty count as
                            // not chosen, and the ID must exist in tbl_TarafHesab.
                            if (Convert.ToBoolean(dgBahKeraye["P_User_dgBahKeraye", i].Value.ToString()) == false &&
                                Convert.ToBoolean(dgBahKeraye["P_Sh_dgBahKeraye", i].Value.ToString()) == true &&
                                double.Parse(dgBahKeraye["Mbg_dgBahKeraye", i].Value.ToString().Trim().Replace(",", "")) > 0)
                            {

                                // ID_tbl_TarafHesab is compared untrimmed with "0" and "". Any
                                // other text goes to long.Parse below, which throws into the catch
                                // if it is not a whole number.
                                if (dgBahKeraye["ID_tbl_TarafHesab_dgBahKeraye", i].Value.ToString() == "0" ||
                                    dgBahKeraye["ID_tbl_TarafHesab_dgBahKeraye", i].Value.ToString() == "")
                                {

                                    // No payee has been chosen for a freight line paid through an
                                    // account.
                                    MsgBox.ShowMessage(0,
                                        " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه انتخاب نشده است ", "خطا");
                                    // Returns before the ID is parsed, so "0" and "" never reach
                                    // long.Parse.
                                    return;
                                }

                                // Only existence is tested. The Name_TarafHesab cell is not
                                // refreshed from this lookup, so it is saved as it stands.
                                dtSearch = hazine_Fact_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where "
                                                           + " ID_tbl_TarafHesab="
                                                          + long.Parse(dgBahKeraye["ID_tbl_TarafHesab_dgBahKeraye", i].Value.ToString().Trim()).ToString());
                                // An empty result means the payee ID is not in tbl_TarafHesab.
                                if (dtSearch.Rows.Count <= 0)
                                {

                                    // The payee ID on the freight line has no row in
                                    // tbl_TarafHesab.
                                    MsgBox.ShowMessage(0,
                                                    " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در سیستم موجود نمی باشد ", "خطا");
                                    // The insurance checks run only once every freight check has
                                    // passed.
                                    return;
                                }


                            }
                        }



                        // The insurance line follows the same rules as the freight line above.
                        if (double.Parse(dgBahBim["Mbg_dgBahBim", i].Value.ToString().Trim().Replace(",", "")) <= 0)
                        {
                            // The insurance grid's option cells are converted the same way, so a
                            // null P_User_dgBahBim or P_Sh_dgBahBim here also throws into the
                            // catch.
                            if (Convert.ToBoolean(dgBahBim["P_User_dgBahBim", i].Value.ToString()) == true ||
                                Convert.ToBoolean(dgBahBim["P_Sh_dgBahBim", i].Value.ToString()) == true
                                )
                            {
                                // The insurance amount is zero or negative but a payment option is
                                // ticked.
                                MsgBox.ShowMessage(0,
                                  " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) بیمه انتخاب نمایید ", "خطا");
                                // Ends the handler. The freight name cells refreshed above keep
                                // their new values.
                                return;
                            }
                        }

                        // The separators are stripped again for each comparison, because the cell
                        // text itself is never changed by parsing.
                        if (double.Parse(dgBahBim["Mbg_dgBahBim", i].Value.ToString().Trim().Replace(",", "")) > 0)
                        {
                            // Both insurance option cells are tested for null before any ToString
                            // call.
                            if (dgBahBim["P_User_dgBahBim", i].Value == null &&
                                dgBahBim["P_Sh_dgBahBim", i].Value == null
                                )
                            {
                                // Reached when neither insurance option cell holds a value.
                                MsgBox.ShowMessage(0,
                                  " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) بیمه انتخاب نمایید ", "خطا");
                                return;
                            }

                            // For example, an insurance amount of 75,000 with both options false
                            // stops here.
                            if (Convert.ToBoolean(dgBahBim["P_User_dgBahBim", i].Value.ToString()) == false &&
                                Convert.ToBoolean(dgBahBim["P_Sh_dgBahBim", i].Value.ToString()) == false
                                )
                            {
                                // A positive insurance amount has no payment option chosen.
                                MsgBox.ShowMessage(0,
                                 " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) بیمه انتخاب نمایید ", "خطا");
                                return;
                            }

                            // The both-true case is the last of the three option checks. Past it,
                            // exactly one insurance option is set.
                            if (Convert.ToBoolean(dgBahBim["P_User_dgBahBim", i].Value.ToString()) == true &&
                               Convert.ToBoolean(dgBahBim["P_Sh_dgBahBim", i].Value.ToString()) == true)
                            {
                                // Both payment options are ticked for the insurance line.
                                MsgBox.ShowMessage(0,
                               " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) بیمه انتخاب نمایید ", "خطا");
                                return;
                            }

                            // The amount test repeats the enclosing condition, so inside this
                            // branch only P_Sh_dgBahBim decides whether the account checks run.
                            if (Convert.ToBoolean(dgBahBim["P_Sh_dgBahBim", i].Value.ToString()) == true &&
                                double.Parse(dgBahBim["Mbg_dgBahBim", i].Value.ToString().Trim().Replace(",", "")) > 0)
                            {

                                // A blank code or a blank name for the insurance Moen account
                                // stops the save.
                                if (dgBahBim["Cd_Moen_dgBahBim", i].Value.ToString().Trim() == "" ||
                                    dgBahBim["Nam_Moen_dgBahBim", i].Value.ToString().Trim() == "")
                                {
                                    // The insurance line is paid through an account but has no
                                    // Moen account.
                                    MsgBox.ShowMessage(0,
                                     ".حساب معین برای مبلغ هزینه(بهای تمام شده) بیمه انتخاب نشده است ", "خطا");
                                    // Returns before the insurance Moen lookup.
                                    return;
                                }

                                // This replaces the dtSearch contents left by the freight checks,
                                // so nothing from the freight lookups is read after this point.
                                dtSearch = hazine_Fact_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,"
                                                          + "Tafsir_Pazir from tbl_Sarfasl where"
                                                          + "  Code_Hesab_Sarfasl=N'"
                                                          + dgBahBim["Cd_Moen_dgBahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                // No tbl_Sarfasl row has the insurance Moen code.
                                if (dtSearch.Rows.Count <= 0)
                                {

                                    // The insurance Moen code is not in tbl_Sarfasl.
                                    MsgBox.ShowMessage(0,
                                                   ".حساب معین وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در سیستم موجود نمی باشد ", "خطا");
                                    return;
                                }

                                // The Moen name is written back before the detail checks, so it
                                // stays updated in the grid even if a detail check then fails.
                                dgBahBim["Nam_Moen_dgBahBim", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                                // The flag comes from the insurance Moen row. A false value skips
                                // every detail check for insurance.
                                if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                                {
                                    // Both insurance detail cells are empty while the Moen account
                                    // requires a detail account.
                                    if (dgBahBim["Cd_Tafsl_dgBahBim", i].Value.ToString().Trim() == "" &&
                                             dgBahBim["Nam_Tafsl_dgBahBim", i].Value.ToString().Trim() == "")
                                    {
                                        // The insurance Moen account requires a detail account and
                                        // none was entered.
                                        MsgBox.ShowMessage(0,
                                          " حساب تفصیل برای مبلغ هزینه(بهای تمام شده) بیمه وارد نشده است ", "خطا");
                                        return;
                                    }

                                    // Exactly one insurance detail cell is filled. For example, a
                                    // name with no code fails here.
                                    if ((dgBahBim["Cd_Tafsl_dgBahBim", i].Value.ToString().Trim() != "" &&
                                         dgBahBim["Nam_Tafsl_dgBahBim", i].Value.ToString().Trim() == "") ||
                                        (dgBahBim["Cd_Tafsl_dgBahBim", i].Value.ToString().Trim() == "" &&
                                         dgBahBim["Nam_Tafsl_dgBahBim", i].Value.ToString().Trim() != ""))
                                    {
                                        // The insurance detail pair is incomplete.
                                        MsgBox.ShowMessage(0,
                                          ".حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه نامعتبر می باشد ", "خطا");
                                        return;
                                    }


                                    //-----
                                    if (dgBahBim["Name_tbl_Hesab_dgBahBim", i].Value.ToString().Trim() == "tbl_Sarfasl")
                                    {

                                        // The insurance detail code is looked up in tbl_Sarfasl
                                        // when Name_tbl_Hesab_dgBahBim says so.
                                        dtSearch = hazine_Fact_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from "
                                                 + " tbl_Sarfasl where Code_Hesab_Sarfasl=N'"
                                                 + dgBahBim["Cd_Tafsl_dgBahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                        // An empty result means the insurance detail code is not
                                        // in tbl_Sarfasl.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            // The insurance detail code was not found in
                                            // tbl_Sarfasl.
                                            MsgBox.ShowMessage(0,
                                                           ".حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در سیستم موجود نمی باشد"
                                                           , "خطا");
                                            return;
                                        }

                                        // The insurance detail name is taken from
                                        // Name_Hesab_Sarfasl.
                                        dgBahBim["Nam_Tafsl_dgBahBim", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();



                                    }
                                    //-----
                                    else if (dgBahBim["Name_tbl_Hesab_dgBahBim", i].Value.ToString().Trim() == "tbl_Anbar")
                                    {

                                        // As in the freight grid, tbl_Anbar is matched on
                                        // Code_Anbar.
                                        dtSearch = hazine_Fact_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'"
                                                     + dgBahBim["Cd_Tafsl_dgBahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                        // No tbl_Anbar row has the insurance detail code.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            // The insurance detail code matched no tbl_Anbar row.
                                            MsgBox.ShowMessage(0,
                                                       ".حساب انبار وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در سیستم موجود نمی باشد ", "خطا");
                                            return;
                                        }

                                        // Name_Anbar becomes the insurance detail name.
                                        dgBahBim["Nam_Tafsl_dgBahBim", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();


                                    }
                                    //-----
                                    else if (dgBahBim["Name_tbl_Hesab_dgBahBim", i].Value.ToString().Trim() == "tbl_Sandog")
                                    {

                                        // tbl_Sandog is searched by its
                                        // Code_Hesab_Sarfasl_Tafsil_Sandog column.
                                        dtSearch = hazine_Fact_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where"
                                                   + " Code_Hesab_Sarfasl_Tafsil_Sandog=N'"
                                                   + dgBahBim["Cd_Tafsl_dgBahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                        // The insurance detail code matched no tbl_Sandog row.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            // The message names tbl_Sandog as the place where the
                                            // insurance code was looked for.
                                            MsgBox.ShowMessage(0,
                                                     ".حساب صندوق وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در سیستم موجود نمی باشد ", "خطا");
                                            return;
                                        }

                                        // Name_Sandog replaces the typed insurance detail name.
                                        dgBahBim["Nam_Tafsl_dgBahBim", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();

                                    }
                                    //-----
                                    else if (dgBahBim["Name_tbl_Hesab_dgBahBim", i].Value.ToString().Trim() == "tbl_Hesab")
                                    {
                                        // tbl_Hesab is matched on Code_Hesab_Sarfasl_Tafsil_Hesab
                                        // for the insurance line too.
                                        dtSearch = hazine_Fact_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where "
                                                     + " Code_Hesab_Sarfasl_Tafsil_Hesab=N'"
                                                     + dgBahBim["Cd_Tafsl_dgBahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                        // No tbl_Hesab row has the insurance detail code.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            MsgBox.ShowMessage(0,
                                                            ".حساب بانکی وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در سیستم موجود نمی باشد ", "خطا");
                                            return;
                                        }

                                        // Number_Hesab is stored in the insurance detail name
                                        // cell.
                                        dgBahBim["Nam_Tafsl_dgBahBim", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();

                                    }
                                    //-----
                                    else if (dgBahBim["Name_tbl_Hesab_dgBahBim", i].Value.ToString().Trim() == "tbl_SA")
                                    {
                                        // tbl_SA is searched by Code_Hesab_Sarfasl_Tafsil_SA, and
                                        // N_Taraf_SA becomes the name.
                                        dtSearch = hazine_Fact_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where "
                                                     + " Code_Hesab_Sarfasl_Tafsil_SA=N'"
                                                     + dgBahBim["Cd_Tafsl_dgBahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                        // An empty result means the insurance detail code is not
                                        // in tbl_SA.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            MsgBox.ShowMessage(0,
                                                            ".حساب سرمایه وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در سیستم موجود نمی باشد ", "خطا");
                                            return;
                                        }

                                        // The insurance detail name is replaced with N_Taraf_SA.
                                        dgBahBim["Nam_Tafsl_dgBahBim", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();

                                    }
                                    //-----
                                    else if (dgBahBim["Name_tbl_Hesab_dgBahBim", i].Value.ToString().Trim() == "tbl_Tankhah")
                                    {
                                        // The same inner join as for freight, so a tbl_Tankhah row
                                        // without a matching tbl_TarafHesab row does not count.
                                        dtSearch = hazine_Fact_class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                          inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                          where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dgBahBim["Cd_Tafsl_dgBahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                        // An empty result covers both an unknown code and a
                                        // missing joined holder.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            MsgBox.ShowMessage(0,
                                                            ".حساب تنخواه گردان وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در سیستم موجود نمی باشد ", "خطا");
                                            return;
                                        }

                                        // The joined Name_TarafHesab is written into the insurance
                                        // detail name.
                                        dgBahBim["Nam_Tafsl_dgBahBim", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();

                                    }
                                    //-----
                                    else if (dgBahBim["Name_tbl_Hesab_dgBahBim", i].Value.ToString().Trim() == "tbl_TarafHesab")
                                    {
                                        // The insurance line's tbl_TarafHesab branch parses
                                        // ID_tbl_Hesab_dgBahBim as long. Non-numeric text throws
                                        // into the catch.
                                        dtSearch = hazine_Fact_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where "
                                                     + " ID_tbl_TarafHesab="
                                                     + long.Parse(dgBahBim["ID_tbl_Hesab_dgBahBim", i].Value.ToString().Trim()).ToString());
                                        // No tbl_TarafHesab row has that insurance ID.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            MsgBox.ShowMessage(0,
                                                            ".طرفحساب وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در سیستم موجود نمی باشد ", "خطا");
                                            return;
                                        }

                                        // The insurance detail name becomes the Name_TarafHesab
                                        // found for that ID.
                                        dgBahBim["Nam_Tafsl_dgBahBim", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                    }
                                    //-----
                                    else if (dgBahBim["Name_tbl_Hesab_dgBahBim", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                                    {
                                        // tbl_SayerTafsil is searched by the ID in
                                        // ID_tbl_Hesab_dgBahBim, not by the typed detail code.
                                        dtSearch = hazine_Fact_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where "
                                                     + " ID_tbl_SayerTafsil="
                                                     + long.Parse(dgBahBim["ID_tbl_Hesab_dgBahBim", i].Value.ToString().Trim()).ToString());
                                        // An empty result means the ID matched no tbl_SayerTafsil
                                        // row.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            MsgBox.ShowMessage(0,
                                                              ".سایر تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در سیستم موجود نمی باشد ", "خطا");
                                            return;
                                        }

                                        // Name_SayerTafsil becomes the insurance detail name.
                                        dgBahBim["Nam_Tafsl_dgBahBim", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                                    }

                                    else
                                    {
                                        if (dtSearch.Rows.Count <= 0)
                                        {
                                            MsgBox.ShowMessage(0,
                                                            ".تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه نامعتبر می باشد ", "خطا");
                                            return;
                                        }

                                    }


                                }
                            }


                            // Given the option checks above, this condition matches exactly the
                            // insurance lines paid through an account.
                            if (Convert.ToBoolean(dgBahBim["P_User_dgBahBim", i].Value.ToString()) == false &&
                                Convert.ToBoolean(dgBahBim["P_Sh_dgBahBim", i].Value.ToString()) == true &&
                                double.Parse(dgBahBim["Mbg_dgBahBim", i].Value.ToString().Trim().Replace(",", "")) > 0)
                            {

                                // "0" or an empty payee ID on the insurance line means no payee
                                // has been chosen.
                                if (dgBahBim["ID_tbl_TarafHesab_dgBahBim", i].Value.ToString() == "0" ||
                                    dgBahBim["ID_tbl_TarafHesab_dgBahBim", i].Value.ToString() == "")
                                {

                                    // The insurance line is paid through an account but has no
                                    // payee.
                                    MsgBox.ShowMessage(0,
                                        " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه انتخاب نشده است ", "خطا");
                                    return;
                                }

                                // The payee ID is parsed as long and only its existence in
                                // tbl_TarafHesab is checked. The payee name cell is not refreshed.
                                dtSearch = hazine_Fact_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where "
                                                           + " ID_tbl_TarafHesab="
                                                          + long.Parse(dgBahBim["ID_tbl_TarafHesab_dgBahBim", i].Value.ToString().Trim()).ToString());
                                // An empty result means the insurance payee ID is unknown.
                                if (dtSearch.Rows.Count <= 0)
                                {

                                    // The insurance payee ID has no row in tbl_TarafHesab.
                                    MsgBox.ShowMessage(0,
                                                    " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در سیستم موجود نمی باشد ", "خطا");
                                    // The weighbridge checks follow only if the insurance line has
                                    // passed.
                                    return;
                                }


                            }
                        }



                        // The weighbridge line follows the same rules as the freight line above.
                        if (double.Parse(dgBahBascol["Mbg_dgBahBascol", i].Value.ToString().Trim().Replace(",", "")) <= 0)
                        {
                            // A zero or negative weighbridge amount with either option ticked is
                            // refused. A null option cell throws into the catch.
                            if (Convert.ToBoolean(dgBahBascol["P_User_dgBahBascol", i].Value.ToString()) == true ||
                                Convert.ToBoolean(dgBahBascol["P_Sh_dgBahBascol", i].Value.ToString()) == true
                                )
                            {
                                // The weighbridge amount is not positive but a payment option is
                                // chosen.
                                MsgBox.ShowMessage(0,
                                  " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) باسکول انتخاب نمایید ", "خطا");
                                return;
                            }
                        }

                        // The separators are stripped before parsing, so "35,000" counts as 35000
                        // and enters this branch.
                        if (double.Parse(dgBahBascol["Mbg_dgBahBascol", i].Value.ToString().Trim().Replace(",", "")) > 0)
                        {
                            // Both weighbridge option cells are tested for null before their text
                            // is converted.
                            if (dgBahBascol["P_User_dgBahBascol", i].Value == null &&
                                dgBahBascol["P_Sh_dgBahBascol", i].Value == null
                                )
                            {
                                // Neither weighbridge option cell has a value.
                                MsgBox.ShowMessage(0,
                                  " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) باسکول انتخاب نمایید ", "خطا");
                                return;
                            }

                            // Both weighbridge options are false even though the amount is
                            // positive.
                            if (Convert.ToBoolean(dgBahBascol["P_User_dgBahBascol", i].Value.ToString()) == false &&
                                Convert.ToBoolean(dgBahBascol["P_Sh_dgBahBascol", i].Value.ToString()) == false
                                )
                            {
                                // A positive weighbridge amount has no payment option chosen.
                                MsgBox.ShowMessage(0,
                                 " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) باسکول انتخاب نمایید ", "خطا");
                                return;
                            }

                            // Past this check, exactly one weighbridge option is true.
                            if (Convert.ToBoolean(dgBahBascol["P_User_dgBahBascol", i].Value.ToString()) == true &&
                               Convert.ToBoolean(dgBahBascol["P_Sh_dgBahBascol", i].Value.ToString()) == true)
                            {
                                // Both payment options are ticked for the weighbridge line.
                                MsgBox.ShowMessage(0,
                               " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) باسکول انتخاب نمایید ", "خطا");
                                return;
                            }

                            // Only P_Sh_dgBahBascol decides here, since the amount is already
                            // known to be positive.
                            if (Convert.ToBoolean(dgBahBascol["P_Sh_dgBahBascol", i].Value.ToString()) == true &&
                                double.Parse(dgBahBascol["Mbg_dgBahBascol", i].Value.ToString().Trim().Replace(",", "")) > 0)
                            {

                                // The weighbridge Moen code and its name cell must both be
                                // non-blank.
                                if (dgBahBascol["Cd_Moen_dgBahBascol", i].Value.ToString().Trim() == "" ||
                                    dgBahBascol["Nam_Moen_dgBahBascol", i].Value.ToString().Trim() == "")
                                {
                                    // The weighbridge line is paid through an account but has no
                                    // Moen account.
                                    MsgBox.ShowMessage(0,
                                     ".حساب معین برای مبلغ هزینه(بهای تمام شده) باسکول انتخاب نشده است ", "خطا");
                                    return;
                                }

                                // This overwrites dtSearch, so nothing from the insurance lookups
                                // is read after this point.
                                dtSearch = hazine_Fact_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,"
                                                          + "Tafsir_Pazir from tbl_Sarfasl where"
                                                          + "  Code_Hesab_Sarfasl=N'"
                                                          + dgBahBascol["Cd_Moen_dgBahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                // No tbl_Sarfasl row has the weighbridge Moen code.
                                if (dtSearch.Rows.Count <= 0)
                                {

                                    // The weighbridge Moen code is not in tbl_Sarfasl.
                                    MsgBox.ShowMessage(0,
                                                   ".حساب معین وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در سیستم موجود نمی باشد ", "خطا");
                                    return;
                                }

                                // The stored Moen name replaces the typed one before the detail
                                // checks, so it persists even if they fail.
                                dgBahBascol["Nam_Moen_dgBahBascol", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                                // Detail checks run only when the weighbridge Moen account has
                                // Tafsir_Pazir set.
                                if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                                {
                                    // Both weighbridge detail cells are empty while the Moen
                                    // account requires a detail account.
                                    if (dgBahBascol["Cd_Tafsl_dgBahBascol", i].Value.ToString().Trim() == "" &&
                                             dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value.ToString().Trim() == "")
                                    {
                                        // The weighbridge Moen account requires a detail account
                                        // and none was entered.
                                        MsgBox.ShowMessage(0,
                                          " حساب تفصیل برای مبلغ هزینه(بهای تمام شده) باسکول وارد نشده است ", "خطا");
                                        return;
                                    }

                                    // Exactly one of the weighbridge detail code and name is
                                    // filled.
                                    if ((dgBahBascol["Cd_Tafsl_dgBahBascol", i].Value.ToString().Trim() != "" &&
                                         dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value.ToString().Trim() == "") ||
                                        (dgBahBascol["Cd_Tafsl_dgBahBascol", i].Value.ToString().Trim() == "" &&
                                         dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value.ToString().Trim() != ""))
                                    {
                                        // The weighbridge detail pair is incomplete.
                                        MsgBox.ShowMessage(0,
                                          ".حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول نامعتبر می باشد ", "خطا");
                                        return;
                                    }


                                    //-----
                                    if (dgBahBascol["Name_tbl_Hesab_dgBahBascol", i].Value.ToString().Trim() == "tbl_Sarfasl")
                                    {

                                        // The weighbridge detail code is looked up in tbl_Sarfasl.
                                        dtSearch = hazine_Fact_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from "
                                                 + " tbl_Sarfasl where Code_Hesab_Sarfasl=N'"
                                                 + dgBahBascol["Cd_Tafsl_dgBahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                        // An empty result means the weighbridge detail code is not
                                        // in tbl_Sarfasl.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            MsgBox.ShowMessage(0,
                                                           ".حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در سیستم موجود نمی باشد"
                                                           , "خطا");
                                            return;
                                        }

                                        // Name_Hesab_Sarfasl replaces the typed weighbridge detail
                                        // name.
                                        dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();



                                    }
                                    //-----
                                    else if (dgBahBascol["Name_tbl_Hesab_dgBahBascol", i].Value.ToString().Trim() == "tbl_Anbar")
                                    {

                                        // tbl_Anbar is matched on Code_Anbar for the weighbridge
                                        // line.
                                        dtSearch = hazine_Fact_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'"
                                                     + dgBahBascol["Cd_Tafsl_dgBahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                        // No tbl_Anbar row has the weighbridge detail code.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            MsgBox.ShowMessage(0,
                                                       ".حساب انبار وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در سیستم موجود نمی باشد ", "خطا");
                                            return;
                                        }

                                        // Name_Anbar becomes the weighbridge detail name.
                                        dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();


                                    }
                                    //-----
                                    else if (dgBahBascol["Name_tbl_Hesab_dgBahBascol", i].Value.ToString().Trim() == "tbl_Sandog")
                                    {

                                        // tbl_Sandog is matched on
                                        // Code_Hesab_Sarfasl_Tafsil_Sandog.
                                        dtSearch = hazine_Fact_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where"
                                                   + " Code_Hesab_Sarfasl_Tafsil_Sandog=N'"
                                                   + dgBahBascol["Cd_Tafsl_dgBahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                        // The weighbridge detail code matched no tbl_Sandog row.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            MsgBox.ShowMessage(0,
                                                     ".حساب صندوق وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در سیستم موجود نمی باشد ", "خطا");
                                            return;
                                        }

                                        // Name_Sandog is written into the weighbridge detail name.
                                        dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();

                                    }
                                    //-----
                                    else if (dgBahBascol["Name_tbl_Hesab_dgBahBascol", i].Value.ToString().Trim() == "tbl_Hesab")
                                    {
                                        // tbl_Hesab is matched on Code_Hesab_Sarfasl_Tafsil_Hesab.
                                        dtSearch = hazine_Fact_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where "
                                                     + " Code_Hesab_Sarfasl_Tafsil_Hesab=N'"
                                                     + dgBahBascol["Cd_Tafsl_dgBahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                        // No tbl_Hesab row has the weighbridge detail code.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            MsgBox.ShowMessage(0,
                                                            ".حساب بانکی وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در سیستم موجود نمی باشد ", "خطا");
                                            return;
                                        }

                                        // Number_Hesab is stored in the weighbridge detail name
                                        // cell.
                                        dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();

                                    }
                                    //-----
                                    else if (dgBahBascol["Name_tbl_Hesab_dgBahBascol", i].Value.ToString().Trim() == "tbl_SA")
                                    {
                                        // tbl_SA is searched by Code_Hesab_Sarfasl_Tafsil_SA.
                                        dtSearch = hazine_Fact_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where "
                                                     + " Code_Hesab_Sarfasl_Tafsil_SA=N'"
                                                     + dgBahBascol["Cd_Tafsl_dgBahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                        // The weighbridge detail code matched no tbl_SA row.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            MsgBox.ShowMessage(0,
                                                            ".حساب سرمایه وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در سیستم موجود نمی باشد ", "خطا");
                                            return;
                                        }

                                        // N_Taraf_SA becomes the weighbridge detail name.
                                        dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();

                                    }
                                    //-----
                                    else if (dgBahBascol["Name_tbl_Hesab_dgBahBascol", i].Value.ToString().Trim() == "tbl_Tankhah")
                                    {
                                        // The inner join requires a matching tbl_TarafHesab row
                                        // for the tbl_Tankhah row to be found.
                                        dtSearch = hazine_Fact_class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                          inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                          where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dgBahBascol["Cd_Tafsl_dgBahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                        // An empty join result means the weighbridge detail code
                                        // is not found.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            MsgBox.ShowMessage(0,
                                                            ".حساب تنخواه گردان وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در سیستم موجود نمی باشد ", "خطا");
                                            return;
                                        }

                                        // The joined Name_TarafHesab is written back into the
                                        // weighbridge detail name.
                                        dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();

                                    }
                                    //-----
                                    else if (dgBahBascol["Name_tbl_Hesab_dgBahBascol", i].Value.ToString().Trim() == "tbl_TarafHesab")
                                    {
                                        // The weighbridge tbl_TarafHesab branch parses
                                        // ID_tbl_Hesab_dgBahBascol as long. Non-numeric text
                                        // throws into the catch.
                                        dtSearch = hazine_Fact_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where "
                                                     + " ID_tbl_TarafHesab="
                                                     + long.Parse(dgBahBascol["ID_tbl_Hesab_dgBahBascol", i].Value.ToString().Trim()).ToString());
                                        // No tbl_TarafHesab row has that weighbridge ID.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            MsgBox.ShowMessage(0,
                                                            ".طرفحساب وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در سیستم موجود نمی باشد ", "خطا");
                                            return;
                                        }

                                        // Name_TarafHesab becomes the weighbridge detail name.
                                        dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                    }
                                    //-----
                                    else if (dgBahBascol["Name_tbl_Hesab_dgBahBascol", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                                    {
                                        // tbl_SayerTafsil is searched by the numeric
                                        // ID_tbl_Hesab_dgBahBascol, not by the typed code.
                                        dtSearch = hazine_Fact_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where "
                                                     + " ID_tbl_SayerTafsil="
                                                     + long.Parse(dgBahBascol["ID_tbl_Hesab_dgBahBascol", i].Value.ToString().Trim()).ToString());
                                        // The weighbridge ID matched no tbl_SayerTafsil row.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            MsgBox.ShowMessage(0,
                                                              ".سایر تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در سیستم موجود نمی باشد ", "خطا");
                                            return;
                                        }

                                        // Name_SayerTafsil becomes the weighbridge detail name.
                                        dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                                    }

                                    else
                                    {
                                        if (dtSearch.Rows.Count <= 0)
                                        {
                                            MsgBox.ShowMessage(0,
                                                            ".تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول نامعتبر می باشد ", "خطا");
                                            return;
                                        }

                                    }
                                }
                            }


                            // Given the option checks above, this matches exactly the weighbridge
                            // lines paid through an account.
                            if (Convert.ToBoolean(dgBahBascol["P_User_dgBahBascol", i].Value.ToString()) == false &&
                                Convert.ToBoolean(dgBahBascol["P_Sh_dgBahBascol", i].Value.ToString()) == true &&
                                double.Parse(dgBahBascol["Mbg_dgBahBascol", i].Value.ToString().Trim().Replace(",", "")) > 0)
                            {

                                // An untrimmed "0" or "" in the weighbridge payee ID counts as no
                                // payee.
                                if (dgBahBascol["ID_tbl_TarafHesab_dgBahBascol", i].Value.ToString() == "0" ||
                                    dgBahBascol["ID_tbl_TarafHesab_dgBahBascol", i].Value.ToString() == "")
                                {

                                    // The weighbridge line is paid through an account but has no
                                    // payee.
                                    MsgBox.ShowMessage(0,
                                        " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول انتخاب نشده است ", "خطا");
                                    return;
                                }

                                // Only existence in tbl_TarafHesab is checked. The weighbridge
                                // payee name is saved as typed.
                                dtSearch = hazine_Fact_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where "
                                                           + " ID_tbl_TarafHesab="
                                                          + long.Parse(dgBahBascol["ID_tbl_TarafHesab_dgBahBascol", i].Value.ToString().Trim()).ToString());
                                // An empty result means the weighbridge payee ID is unknown.
                                if (dtSearch.Rows.Count <= 0)
                                {

                                    // The weighbridge payee ID has no row in tbl_TarafHesab.
                                    MsgBox.ShowMessage(0,
                                                    " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در سیستم موجود نمی باشد ", "خطا");
                                    // The other-costs checks are the last step before the save.
                                    return;
                                }


                            }
                        }



                        // The other-costs line follows the same rules as the freight line above.
                        if (double.Parse(dgBahSayer["Mbg_dgBahSayer", i].Value.ToString().Trim().Replace(",", "")) <= 0)
                        {
                            // An other-costs amount of zero or less must have neither option
                            // ticked. A null option cell throws into the catch.
                            if (Convert.ToBoolean(dgBahSayer["P_User_dgBahSayer", i].Value.ToString()) == true ||
                                Convert.ToBoolean(dgBahSayer["P_Sh_dgBahSayer", i].Value.ToString()) == true
                                )
                            {
                                // The other-costs amount is not positive but a payment option is
                                // ticked.
                                MsgBox.ShowMessage(0,
                                  " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) سایر انتخاب نمایید ", "خطا");
                                return;
                            }
                        }

                        // For example, "2,000" becomes 2000 after stripping and enters the
                        // positive branch.
                        if (double.Parse(dgBahSayer["Mbg_dgBahSayer", i].Value.ToString().Trim().Replace(",", "")) > 0)
                        {
                            // Both other-costs option cells are tested for null before any
                            // conversion.
                            if (dgBahSayer["P_User_dgBahSayer", i].Value == null &&
                                dgBahSayer["P_Sh_dgBahSayer", i].Value == null
                                )
                            {
                                // Neither other-costs option cell has a value.
                                MsgBox.ShowMessage(0,
                                  " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) سایر انتخاب نمایید ", "خطا");
                                return;
                            }

                            // Both other-costs options are false for a positive amount.
                            if (Convert.ToBoolean(dgBahSayer["P_User_dgBahSayer", i].Value.ToString()) == false &&
                                Convert.ToBoolean(dgBahSayer["P_Sh_dgBahSayer", i].Value.ToString()) == false
                                )
                            {
                                MsgBox.ShowMessage(0,
                                 " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) سایر انتخاب نمایید ", "خطا");
                                return;
                            }

                            // Past this check, exactly one other-costs option is true.
                            if (Convert.ToBoolean(dgBahSayer["P_User_dgBahSayer", i].Value.ToString()) == true &&
                               Convert.ToBoolean(dgBahSayer["P_Sh_dgBahSayer", i].Value.ToString()) == true)
                            {
                                // Both payment options are ticked for the other-costs line.
                                MsgBox.ShowMessage(0,
                               " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) سایر انتخاب نمایید ", "خطا");
                                return;
                            }

                            // Inside the positive branch, only P_Sh_dgBahSayer decides whether the
                            // account checks run.
                            if (Convert.ToBoolean(dgBahSayer["P_Sh_dgBahSayer", i].Value.ToString()) == true &&
                                double.Parse(dgBahSayer["Mbg_dgBahSayer", i].Value.ToString().Trim().Replace(",", "")) > 0)
                            {

                                // The other-costs Moen code and its name cell must both be
                                // non-blank.
                                if (dgBahSayer["Cd_Moen_dgBahSayer", i].Value.ToString().Trim() == "" ||
                                    dgBahSayer["Nam_Moen_dgBahSayer", i].Value.ToString().Trim() == "")
                                {
                                    // The other-costs line is paid through an account but has no
                                    // Moen account.
                                    MsgBox.ShowMessage(0,
                                     ".حساب معین برای مبلغ هزینه(بهای تمام شده) سایر انتخاب نشده است ", "خطا");
                                    return;
                                }

                                // This overwrites dtSearch again. Everything after it reads this
                                // row or later lookups.
                                dtSearch = hazine_Fact_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,"
                                                          + "Tafsir_Pazir from tbl_Sarfasl where"
                                                          + "  Code_Hesab_Sarfasl=N'"
                                                          + dgBahSayer["Cd_Moen_dgBahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                // No tbl_Sarfasl row has the other-costs Moen code.
                                if (dtSearch.Rows.Count <= 0)
                                {

                                    // The other-costs Moen code is not in tbl_Sarfasl.
                                    MsgBox.ShowMessage(0,
                                                   ".حساب معین وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در سیستم موجود نمی باشد ", "خطا");
                                    return;
                                }

                                // The Moen name is replaced before the detail checks and stays
                                // replaced even if they fail.
                                dgBahSayer["Nam_Moen_dgBahSayer", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                                // The detail account checks run only when this Moen row has
                                // Tafsir_Pazir true.
                                if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                                {
                                    // Both other-costs detail cells are empty while the Moen
                                    // account requires a detail account.
                                    if (dgBahSayer["Cd_Tafsl_dgBahSayer", i].Value.ToString().Trim() == "" &&
                                             dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value.ToString().Trim() == "")
                                    {
                                        // The other-costs Moen account requires a detail account
                                        // and none was entered.
                                        MsgBox.ShowMessage(0,
                                          " حساب تفصیل برای مبلغ هزینه(بهای تمام شده) سایر وارد نشده است ", "خطا");
                                        return;
                                    }

                                    // Exactly one of the other-costs detail code and name is
                                    // filled.
                                    if ((dgBahSayer["Cd_Tafsl_dgBahSayer", i].Value.ToString().Trim() != "" &&
                                         dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value.ToString().Trim() == "") ||
                                        (dgBahSayer["Cd_Tafsl_dgBahSayer", i].Value.ToString().Trim() == "" &&
                                         dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value.ToString().Trim() != ""))
                                    {
                                        // The other-costs detail pair is incomplete.
                                        MsgBox.ShowMessage(0,
                                          ".حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) سایر نامعتبر می باشد ", "خطا");
                                        return;
                                    }


                                    //-----
                                    if (dgBahSayer["Name_tbl_Hesab_dgBahSayer", i].Value.ToString().Trim() == "tbl_Sarfasl")
                                    {

                                        // The other-costs detail code is looked up in tbl_Sarfasl.
                                        dtSearch = hazine_Fact_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from "
                                                 + " tbl_Sarfasl where Code_Hesab_Sarfasl=N'"
                                                 + dgBahSayer["Cd_Tafsl_dgBahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                        // An empty result means the other-costs detail code is not
                                        // in tbl_Sarfasl.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            MsgBox.ShowMessage(0,
                                                           ".حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در سیستم موجود نمی باشد"
                                                           , "خطا");
                                            return;
                                        }

                                        // Name_Hesab_Sarfasl replaces the typed other-costs detail
                                        // name.
                                        dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();



                                    }
                                    //-----
                                    else if (dgBahSayer["Name_tbl_Hesab_dgBahSayer", i].Value.ToString().Trim() == "tbl_Anbar")
                                    {

                                        // tbl_Anbar is matched on Code_Anbar here as well.
                                        dtSearch = hazine_Fact_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'"
                                                     + dgBahSayer["Cd_Tafsl_dgBahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                        // No tbl_Anbar row has the other-costs detail code.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            MsgBox.ShowMessage(0,
                                                       ".حساب انبار وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در سیستم موجود نمی باشد ", "خطا");
                                            return;
                                        }

                                        // Name_Anbar becomes the other-costs detail name.
                                        dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();


                                    }
                                    //-----
                                    else if (dgBahSayer["Name_tbl_Hesab_dgBahSayer", i].Value.ToString().Trim() == "tbl_Sandog")
                                    {

                                        // tbl_Sandog is matched on
                                        // Code_Hesab_Sarfasl_Tafsil_Sandog.
                                        dtSearch = hazine_Fact_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where"
                                                   + " Code_Hesab_Sarfasl_Tafsil_Sandog=N'"
                                                   + dgBahSayer["Cd_Tafsl_dgBahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                        // The other-costs detail code matched no tbl_Sandog row.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            MsgBox.ShowMessage(0,
                                                     ".حساب صندوق وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در سیستم موجود نمی باشد ", "خطا");
                                            return;
                                        }

                                        // Name_Sandog is written into the other-costs detail name.
                                        dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();

                                    }
                                    //-----
                                    else if (dgBahSayer["Name_tbl_Hesab_dgBahSayer", i].Value.ToString().Trim() == "tbl_Hesab")
                                    {
                                        // tbl_Hesab is matched on Code_Hesab_Sarfasl_Tafsil_Hesab.
                                        dtSearch = hazine_Fact_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where "
                                                     + " Code_Hesab_Sarfasl_Tafsil_Hesab=N'"
                                                     + dgBahSayer["Cd_Tafsl_dgBahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                        // No tbl_Hesab row has the other-costs detail code.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            MsgBox.ShowMessage(0,
                                                            ".حساب بانکی وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در سیستم موجود نمی باشد ", "خطا");
                                            return;
                                        }

                                        // Number_Hesab is stored in the other-costs detail name
                                        // cell.
                                        dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();

                                    }
                                    //-----
                                    else if (dgBahSayer["Name_tbl_Hesab_dgBahSayer", i].Value.ToString().Trim() == "tbl_SA")
                                    {
                                        // tbl_SA is searched by Code_Hesab_Sarfasl_Tafsil_SA.
                                        dtSearch = hazine_Fact_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where "
                                                     + " Code_Hesab_Sarfasl_Tafsil_SA=N'"
                                                     + dgBahSayer["Cd_Tafsl_dgBahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                        // The other-costs detail code matched no tbl_SA row.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            MsgBox.ShowMessage(0,
                                                            ".حساب سرمایه وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در سیستم موجود نمی باشد ", "خطا");
                                            return;
                                        }

                                        // N_Taraf_SA becomes the other-costs detail name.
                                        dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();

                                    }
                                    //-----
                                    else if (dgBahSayer["Name_tbl_Hesab_dgBahSayer", i].Value.ToString().Trim() == "tbl_Tankhah")
                                    {
                                        // The inner join drops any tbl_Tankhah row whose holder is
                                        // missing from tbl_TarafHesab.
                                        dtSearch = hazine_Fact_class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                          inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                          where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dgBahSayer["Cd_Tafsl_dgBahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                        // An empty join result means the other-costs detail code
                                        // is not found.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            MsgBox.ShowMessage(0,
                                                            ".حساب تنخواه گردان وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در سیستم موجود نمی باشد ", "خطا");
                                            return;
                                        }

                                        // The joined Name_TarafHesab is written back as the detail
                                        // name.
                                        dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();

                                    }
                                    //-----
                                    else if (dgBahSayer["Name_tbl_Hesab_dgBahSayer", i].Value.ToString().Trim() == "tbl_TarafHesab")
                                    {
                                        // ID_tbl_Hesab_dgBahSayer is parsed as long. Non-numeric
                                        // text throws into the catch.
                                        dtSearch = hazine_Fact_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where "
                                                     + " ID_tbl_TarafHesab="
                                                     + long.Parse(dgBahSayer["ID_tbl_Hesab_dgBahSayer", i].Value.ToString().Trim()).ToString());
                                        // No tbl_TarafHesab row has that other-costs ID.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            MsgBox.ShowMessage(0,
                                                            ".طرفحساب وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در سیستم موجود نمی باشد ", "خطا");
                                            return;
                                        }

                                        // Name_TarafHesab becomes the other-costs detail name.
                                        dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                    }
                                    //-----
                                    else if (dgBahSayer["Name_tbl_Hesab_dgBahSayer", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                                    {
                                        // tbl_SayerTafsil is searched by the numeric
                                        // ID_tbl_Hesab_dgBahSayer.
                                        dtSearch = hazine_Fact_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where "
                                                     + " ID_tbl_SayerTafsil="
                                                     + long.Parse(dgBahSayer["ID_tbl_Hesab_dgBahSayer", i].Value.ToString().Trim()).ToString());
                                        // The other-costs ID matched no tbl_SayerTafsil row.
                                        if (dtSearch.Rows.Count <= 0)
                                        {

                                            MsgBox.ShowMessage(0,
                                                              ".سایر تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در سیستم موجود نمی باشد ", "خطا");
                                            return;
                                        }

                                        // Name_SayerTafsil becomes the other-costs detail name.
                                        dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                                    }

                                    else
                                    {
                                        if (dtSearch.Rows.Count <= 0)
                                        {
                                            MsgBox.ShowMessage(0,
                                                            ".تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) سایر نامعتبر می باشد ", "خطا");
                                            return;
                                        }

                                    }
                                }
                            }


                            // Given the option checks above, this matches exactly the other-costs
                            // lines paid through an account.
                            if (Convert.ToBoolean(dgBahSayer["P_User_dgBahSayer", i].Value.ToString()) == false &&
                                Convert.ToBoolean(dgBahSayer["P_Sh_dgBahSayer", i].Value.ToString()) == true &&
                                double.Parse(dgBahSayer["Mbg_dgBahSayer", i].Value.ToString().Trim().Replace(",", "")) > 0)
                            {

                                // An untrimmed "0" or "" in the other-costs payee ID counts as no
                                // payee.
                                if (dgBahSayer["ID_tbl_TarafHesab_dgBahSayer", i].Value.ToString() == "0" ||
                                    dgBahSayer["ID_tbl_TarafHesab_dgBahSayer", i].Value.ToString() == "")
                                {

                                    // The other-costs line is paid through an account but has no
                                    // payee.
                                    MsgBox.ShowMessage(0,
                                        " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) سایر انتخاب نشده است ", "خطا");
                                    return;
                                }

                                // Only existence in tbl_TarafHesab is checked. The other-costs
                                // payee name is saved as typed.
                                dtSearch = hazine_Fact_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where "
                                                           + " ID_tbl_TarafHesab="
                                                          + long.Parse(dgBahSayer["ID_tbl_TarafHesab_dgBahSayer", i].Value.ToString().Trim()).ToString());
                                // An empty result means the other-costs payee ID is unknown.
                                if (dtSearch.Rows.Count <= 0)
                                {

                                    // The other-costs payee ID has no row in tbl_TarafHesab.
                                    MsgBox.ShowMessage(0,
                                                    " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در سیستم موجود نمی باشد ", "خطا");
                                    // This is the last validation exit. Reaching the save means
                                    // every check has passed.
                                    return;
                                }


                            }
                        }

                    }


                    #endregion معتبر سازی اطلاعات صفحه


                    #region  ذخیره اطلاعات  صفحه 


                    // A disabled waybill grid that has rows means a row was opened for editing, so
                    // the entered values overwrite the current row. Otherwise a new row is
                    // appended.
                    if (dgHaml_Barname.Enabled == false && dgHaml_Barname.Rows.Count > 0)
                    {
                        // Column 0 is addressed by index. The add path's first Rows.Add value also
                        // lands in column 0, so both paths store the carrier text in the same
                        // column. Every write here goes to CurrentRow, so the row being edited
                        // must still be the current one.
                        dgHaml_Barname[0, dgHaml_Barname.CurrentRow.Index].Value = cmbtbl_Comp_Barbari.Text;
                        // The vehicle's display text goes to Nm_Khod, and its ID is written
                        // separately below.
                        dgHaml_Barname["Nm_Khod", dgHaml_Barname.CurrentRow.Index].Value = cmbtbl_Khod.Text;

                        // Both the shown name and the ID are kept for the carrier and the vehicle,
                        // as in the add path.
                        dgHaml_Barname["ID_tbl_Comp_Barbari", dgHaml_Barname.CurrentRow.Index].Value = cmbtbl_Comp_Barbari.SelectedValue;
                        // SelectedValue is stored as the object the combo holds, without the int
                        // parsing used for the lookup.
                        dgHaml_Barname["ID_tbl_Khod", dgHaml_Barname.CurrentRow.Index].Value = cmbtbl_Khod.SelectedValue;

                        // The header texts on this path are stored as typed, without the Trim that
                        // the add path applies.
                        dgHaml_Barname["N_Barname", dgHaml_Barname.CurrentRow.Index].Value = txtN_Barname.Text;
                        dgHaml_Barname["Dt_Barname", dgHaml_Barname.CurrentRow.Index].Value = txtDt_Barname.Text;
                        // The time text is saved exactly as the picker shows it, once the split
                        // check has accepted it.
                        dgHaml_Barname["Tm_Barname", dgHaml_Barname.CurrentRow.Index].Value = timPicker_Tm_Barname.Text;
                        dgHaml_Barname["Dc_Barname", dgHaml_Barname.CurrentRow.Index].Value = txtDc_Barname.Text;
                        // The counterparty name is non-blank here, because the required-field
                        // check demanded it.
                        dgHaml_Barname["Nam_Taraf_Barname", dgHaml_Barname.CurrentRow.Index].Value = txtNam_Taraf_Barname.Text;
                        // The national ID, phone and address are not checked above. They are
                        // copied as entered.
                        dgHaml_Barname["Nationalid_Taraf_Barname", dgHaml_Barname.CurrentRow.Index].Value = txtNationalid_Taraf_Barname.Text;
                        dgHaml_Barname["Tell_Taraf_Barname", dgHaml_Barname.CurrentRow.Index].Value = txtTell_Taraf_Barname.Text;
                        dgHaml_Barname["Address_Taraf_Barname", dgHaml_Barname.CurrentRow.Index].Value = txtAddress_Taraf_Barname.Text;
                        // Vz_Khali, Vz_Por, Vz_DsK and Vz_MgK are never parsed above, so any text
                        // is saved as it stands.
                        dgHaml_Barname["Vz_Khali", dgHaml_Barname.CurrentRow.Index].Value = txtVz_Khali.Text;
                        dgHaml_Barname["Vz_Por", dgHaml_Barname.CurrentRow.Index].Value = txtVz_Por.Text;
                        // The weighing value has passed the sign check, so it parses as a number
                        // that is not negative.
                        dgHaml_Barname["Vz_Tozin", dgHaml_Barname.CurrentRow.Index].Value = txtVz_Tozin.Text;
                        dgHaml_Barname["Vz_DsK", dgHaml_Barname.CurrentRow.Index].Value = txtVz_DsK.Text;
                        dgHaml_Barname["Vz_MgK", dgHaml_Barname.CurrentRow.Index].Value = txtVz_MgK.Text;
                        // The net weight has passed both the sign check and, for vehicles with
                        // limit control, the weight limit.
                        dgHaml_Barname["Vz_Khales", dgHaml_Barname.CurrentRow.Index].Value = this.txtVz_Khales.Text;


                        //--------
                        dgHaml_Barname["Cd_Moen_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["Cd_Moen_dgBahKeraye", 0].Value.ToString();
                        // The freight Moen name has already been replaced with the stored name by
                        // the account check, when the line is paid through an account.
                        dgHaml_Barname["Nam_Moen_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["Nam_Moen_dgBahKeraye", 0].Value.ToString();
                        // The detail code is copied as entered. Only the name beside it was
                        // refreshed by the lookup.
                        dgHaml_Barname["Cd_Tafsl_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["Cd_Tafsl_dgBahKeraye", 0].Value.ToString();
                        // For bank detail accounts this cell holds the account number written back
                        // during validation.
                        dgHaml_Barname["Nam_Tafsl_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["Nam_Tafsl_dgBahKeraye", 0].Value.ToString();

                        // Name_tbl_Hesab records which table the detail account came from, and the
                        // row keeps it for later use.
                        dgHaml_Barname["Name_tbl_Hesab_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["Name_tbl_Hesab_dgBahKeraye", 0].Value.ToString();
                        // The ID_tbl_Hesab text is copied unparsed. Only the tbl_TarafHesab and
                        // tbl_SayerTafsil branches parse it.
                        dgHaml_Barname["ID_tbl_Hesab_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["ID_tbl_Hesab_dgBahKeraye", 0].Value.ToString();
                        // The amount is stored as its cell text with separators, for example
                        // "1,250,000". The comma stripping above served only the comparisons.
                        dgHaml_Barname["Mbg_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["Mbg_dgBahKeraye", 0].Value.ToString();
                        // Mbg_Maliyat and Darsad_Maliyat are not checked anywhere above. They are
                        // copied as they stand.
                        dgHaml_Barname["Mbg_Maliyat_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["Mbg_Maliyat_dgBahKeraye", 0].Value.ToString();
                        dgHaml_Barname["Darsad_Maliyat_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["Darsad_Maliyat_dgBahKeraye", 0].Value.ToString();
                        // The payee name is copied unverified, while its ID was checked against
                        // tbl_TarafHesab.
                        dgHaml_Barname["Name_TarafHesab_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["Name_TarafHesab_dgBahKeraye", 0].Value.ToString();
                        dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["ID_tbl_TarafHesab_dgBahKeraye", 0].Value.ToString();
                        // The flags are stored as the strings that ToString produces from the cell
                        // values, such as "True" or "False".
                        dgHaml_Barname["P_User_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["P_User_dgBahKeraye", 0].Value.ToString();
                        // Exactly one of the two freight flags is true whenever the freight amount
                        // is positive.
                        dgHaml_Barname["P_Sh_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["P_Sh_dgBahKeraye", 0].Value.ToString();

                        //--------
                        dgHaml_Barname["Cd_Moen_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["Cd_Moen_dgBahBim", 0].Value.ToString();
                        // The insurance Moen name is the stored one whenever the insurance line is
                        // paid through an account.
                        dgHaml_Barname["Nam_Moen_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["Nam_Moen_dgBahBim", 0].Value.ToString();
                        // The insurance detail code is copied as typed, next to its refreshed
                        // name.
                        dgHaml_Barname["Cd_Tafsl_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["Cd_Tafsl_dgBahBim", 0].Value.ToString();
                        dgHaml_Barname["Nam_Tafsl_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["Nam_Tafsl_dgBahBim", 0].Value.ToString();

                        // The source-table name for the insurance detail account is kept with the
                        // row.
                        dgHaml_Barname["Name_tbl_Hesab_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["Name_tbl_Hesab_dgBahBim", 0].Value.ToString();
                        dgHaml_Barname["ID_tbl_Hesab_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["ID_tbl_Hesab_dgBahBim", 0].Value.ToString();
                        // The insurance amount keeps any thousands separators it had in the grid
                        // cell.
                        dgHaml_Barname["Mbg_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["Mbg_dgBahBim", 0].Value.ToString();
                        // The insurance tax amount and percent have not been validated by this
                        // handler.
                        dgHaml_Barname["Mbg_Maliyat_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["Mbg_Maliyat_dgBahBim", 0].Value.ToString();
                        dgHaml_Barname["Darsad_Maliyat_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["Darsad_Maliyat_dgBahBim", 0].Value.ToString();
                        // The insurance payee name is copied as typed. Only its ID was looked up.
                        dgHaml_Barname["Name_TarafHesab_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["Name_TarafHesab_dgBahBim", 0].Value.ToString();
                        dgHaml_Barname["ID_tbl_TarafHesab_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["ID_tbl_TarafHesab_dgBahBim", 0].Value.ToString();
                        // The insurance option flags are stored as text.
                        dgHaml_Barname["P_User_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["P_User_dgBahBim", 0].Value.ToString();
                        dgHaml_Barname["P_Sh_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["P_Sh_dgBahBim", 0].Value.ToString();

                        //--------
                        dgHaml_Barname["Cd_Moen_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["Cd_Moen_dgBahBascol", 0].Value.ToString();
                        // The weighbridge Moen name is the stored one when the weighbridge line
                        // uses an account.
                        dgHaml_Barname["Nam_Moen_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["Nam_Moen_dgBahBascol", 0].Value.ToString();
                        // The weighbridge detail code is stored unchanged.
                        dgHaml_Barname["Cd_Tafsl_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["Cd_Tafsl_dgBahBascol", 0].Value.ToString();
                        dgHaml_Barname["Nam_Tafsl_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["Nam_Tafsl_dgBahBascol", 0].Value.ToString();

                        // Keeps which table the weighbridge detail account belongs to.
                        dgHaml_Barname["Name_tbl_Hesab_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["Name_tbl_Hesab_dgBahBascol", 0].Value.ToString();
                        dgHaml_Barname["ID_tbl_Hesab_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["ID_tbl_Hesab_dgBahBascol", 0].Value.ToString();
                        // The weighbridge amount is stored as cell text, separators included.
                        dgHaml_Barname["Mbg_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["Mbg_dgBahBascol", 0].Value.ToString();
                        // The weighbridge tax values are copied without any check.
                        dgHaml_Barname["Mbg_Maliyat_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["Mbg_Maliyat_dgBahBascol", 0].Value.ToString();
                        dgHaml_Barname["Darsad_Maliyat_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["Darsad_Maliyat_dgBahBascol", 0].Value.ToString();
                        // The weighbridge payee name is not refreshed from the database.
                        dgHaml_Barname["Name_TarafHesab_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["Name_TarafHesab_dgBahBascol", 0].Value.ToString();
                        dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["ID_tbl_TarafHesab_dgBahBascol", 0].Value.ToString();
                        // The weighbridge flags are stored as text.
                        dgHaml_Barname["P_User_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["P_User_dgBahBascol", 0].Value.ToString();
                        dgHaml_Barname["P_Sh_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["P_Sh_dgBahBascol", 0].Value.ToString();

                        //--------
                        dgHaml_Barname["Cd_Moen_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["Cd_Moen_dgBahSayer", 0].Value.ToString();
                        // The other-costs Moen name is the stored one when the line uses an
                        // account.
                        dgHaml_Barname["Nam_Moen_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["Nam_Moen_dgBahSayer", 0].Value.ToString();
                        // The other-costs detail code is stored unchanged.
                        dgHaml_Barname["Cd_Tafsl_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["Cd_Tafsl_dgBahSayer", 0].Value.ToString();
                        dgHaml_Barname["Nam_Tafsl_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["Nam_Tafsl_dgBahSayer", 0].Value.ToString();

                        // Keeps which table the other-costs detail account belongs to.
                        dgHaml_Barname["Name_tbl_Hesab_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["Name_tbl_Hesab_dgBahSayer", 0].Value.ToString();
                        dgHaml_Barname["ID_tbl_Hesab_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["ID_tbl_Hesab_dgBahSayer", 0].Value.ToString();
                        // The other-costs amount is stored as cell text, separators included.
                        dgHaml_Barname["Mbg_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["Mbg_dgBahSayer", 0].Value.ToString();
                        // The other-costs tax values are copied without any check.
                        dgHaml_Barname["Mbg_Maliyat_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["Mbg_Maliyat_dgBahSayer", 0].Value.ToString();
                        dgHaml_Barname["Darsad_Maliyat_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["Darsad_Maliyat_dgBahSayer", 0].Value.ToString();
                        // The other-costs payee name is not refreshed from the database.
                        dgHaml_Barname["Name_TarafHesab_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["Name_TarafHesab_dgBahSayer", 0].Value.ToString();
                        // The edit path never writes the column that the add path fills with "0"
                        // after the two IDs, so an edited row keeps its existing value there.
                        dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["ID_tbl_TarafHesab_dgBahSayer", 0].Value.ToString();
                        // The other-costs flags are stored as text, like those of the other three
                        // lines.
                        dgHaml_Barname["P_User_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["P_User_dgBahSayer", 0].Value.ToString();
                        dgHaml_Barname["P_Sh_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["P_Sh_dgBahSayer", 0].Value.ToString();

                    }
                    else
                    {

                        // The values are positional and must match the column order of
                        // dgHaml_Barname exactly. Adding, removing or reordering a grid column
                        // without changing this list shifts every later value into the wrong
                        // column.
                        dgHaml_Barname.Rows.Add(
                        cmbtbl_Comp_Barbari.Text, cmbtbl_Khod.Text, txtN_Barname.Text.Trim(), txtDt_Barname.Text.Trim(), timPicker_Tm_Barname.Text.Trim(), txtDc_Barname.Text.Trim(),
                        txtNam_Taraf_Barname.Text.Trim(), txtNationalid_Taraf_Barname.Text.Trim(), txtTell_Taraf_Barname.Text.Trim(),
                        txtAddress_Taraf_Barname.Text.Trim(), txtVz_Khali.Text.Trim(), txtVz_Por.Text.Trim(), txtVz_Tozin.Text.Trim(), txtVz_DsK.Text.Trim(), txtVz_MgK.Text.Trim(), txtVz_Khales.Text.Trim(),
                        cmbtbl_Comp_Barbari.SelectedValue, cmbtbl_Khod.SelectedValue,
                        "0",
                        dgBahKeraye["Cd_Moen_dgBahKeraye", 0].Value.ToString(), dgBahKeraye["Nam_Moen_dgBahKeraye", 0].Value.ToString(),
                        dgBahKeraye["Cd_Tafsl_dgBahKeraye", 0].Value.ToString(), dgBahKeraye["Nam_Tafsl_dgBahKeraye", 0].Value.ToString(),
                        dgBahKeraye["Name_tbl_Hesab_dgBahKeraye", 0].Value.ToString(), dgBahKeraye["ID_tbl_Hesab_dgBahKeraye", 0].Value.ToString(), dgBahKeraye["Mbg_dgBahKeraye", 0].Value.ToString(),
                        dgBahKeraye["Mbg_Maliyat_dgBahKeraye", 0].Value.ToString(), dgBahKeraye["Darsad_Maliyat_dgBahKeraye", 0].Value.ToString(),
                        dgBahKeraye["Name_TarafHesab_dgBahKeraye", 0].Value.ToString(), dgBahKeraye["ID_tbl_TarafHesab_dgBahKeraye", 0].Value.ToString(),
                        dgBahKeraye["P_User_dgBahKeraye", 0].Value.ToString(), dgBahKeraye["P_Sh_dgBahKeraye", 0].Value.ToString(),

                         dgBahBim["Cd_Moen_dgBahBim", 0].Value.ToString(), dgBahBim["Nam_Moen_dgBahBim", 0].Value.ToString(),
                        dgBahBim["Cd_Tafsl_dgBahBim", 0].Value.ToString(), dgBahBim["Nam_Tafsl_dgBahBim", 0].Value.ToString(),
                        dgBahBim["Name_tbl_Hesab_dgBahBim", 0].Value.ToString(), dgBahBim["ID_tbl_Hesab_dgBahBim", 0].Value.ToString(), dgBahBim["Mbg_dgBahBim", 0].Value.ToString(),
                        dgBahBim["Mbg_Maliyat_dgBahBim", 0].Value.ToString(), dgBahBim["Darsad_Maliyat_dgBahBim", 0].Value.ToString(),
                        dgBahBim["Name_TarafHesab_dgBahBim", 0].Value.ToString(), dgBahBim["ID_tbl_TarafHesab_dgBahBim", 0].Value.ToString(),
                        dgBahBim["P_User_dgBahBim", 0].Value.ToString(), dgBahBim["P_Sh_dgBahBim", 0].Value.ToString(),

                         dgBahBascol["Cd_Moen_dgBahBascol", 0].Value.ToString(), dgBahBascol["Nam_Moen_dgBahBascol", 0].Value.ToString(),
                        dgBahBascol["Cd_Tafsl_dgBahBascol", 0].Value.ToString(), dgBahBascol["Nam_Tafsl_dgBahBascol", 0].Value.ToString(),
                        dgBahBascol["Name_tbl_Hesab_dgBahBascol", 0].Value.ToString(), dgBahBascol["ID_tbl_Hesab_dgBahBascol", 0].Value.ToString(), dgBahBascol["Mbg_dgBahBascol", 0].Value.ToString(),
                        dgBahBascol["Mbg_Maliyat_dgBahBascol", 0].Value.ToString(), dgBahBascol["Darsad_Maliyat_dgBahBascol", 0].Value.ToString(),
                        dgBahBascol["Name_TarafHesab_dgBahBascol", 0].Value.ToString(), dgBahBascol["ID_tbl_TarafHesab_dgBahBascol", 0].Value.ToString(),
                        dgBahBascol["P_User_dgBahBascol", 0].Value.ToString(), dgBahBascol["P_Sh_dgBahBascol", 0].Value.ToString(),

                         dgBahSayer["Cd_Moen_dgBahSayer", 0].Value.ToString(), dgBahSayer["Nam_Moen_dgBahSayer", 0].Value.ToString(),
                        dgBahSayer["Cd_Tafsl_dgBahSayer", 0].Value.ToString(), dgBahSayer["Nam_Tafsl_dgBahSayer", 0].Value.ToString(),
                        dgBahSayer["Name_tbl_Hesab_dgBahSayer", 0].Value.ToString(), dgBahSayer["ID_tbl_Hesab_dgBahSayer", 0].Value.ToString(), dgBahSayer["Mbg_dgBahSayer", 0].Value.ToString(),
                        dgBahSayer["Mbg_Maliyat_dgBahSayer", 0].Value.ToString(), dgBahSayer["Darsad_Maliyat_dgBahSayer", 0].Value.ToString(),
                        dgBahSayer["Name_TarafHesab_dgBahSayer", 0].Value.ToString(), dgBahSayer["ID_tbl_TarafHesab_dgBahSayer", 0].Value.ToString(),
                        dgBahSayer["P_User_dgBahSayer", 0].Value.ToString(), dgBahSayer["P_Sh_dgBahSayer", 0].Value.ToString()

                        );


                    }

                    // Costs are recalculated after the row is written, so the totals include the
                    // waybill just added or edited.
                    Calculate_dgHaml_Barname_DgHazine();
                    // This runs only after a successful save. A validation failure returns
                    // earlier, so the user's inputs stay on screen to be corrected.
                    btnNew_Haml_Barname_Click(null, null);

                    #endregion  ذخیره اطلاعات  صفحه 

                }
                catch (Exception o)
                {
                    // Any parse failure in the checks above ends up here, for example an empty
                    // weight, a non-numeric amount or a malformed time. So do missing cells.
                    // Recalculating keeps the totals consistent with whatever rows the grid holds
                    // at that point.
                    Calculate_dgHaml_Barname_DgHazine();
                    // The exception text is shown as-is, so the user sees a framework message
                    // rather than one of the field-specific messages.
                    MsgBox.ShowMessage(0, o.Message, "خطا");
                    // The handler ends after the message. btnNew_Haml_Barname_Click is not called
                    // on this path, so the inputs stay as they were when the exception occurred.
                    return;

                }

            }
            #endregion btnAdd_Haml_Barname_Click






        }
    }
}
