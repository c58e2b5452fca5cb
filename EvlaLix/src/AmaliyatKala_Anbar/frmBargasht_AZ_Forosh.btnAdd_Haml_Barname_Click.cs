/*
 * Turns the entries on the form into one row of dgHaml_Barname, and every database check goes
 * through Barname_Class.select into the dtSearch member, which each new query replaces. The header
 * checks run first. Then the same block of payer, account and counterparty rules runs over row 0
 * of dgBahKeraye, dgBahBim, dgBahBascol and dgBahSayer, in that order. Those rules also write
 * looked-up names back into the cost grids, so an early return can leave names already refreshed
 * in grids that were checked before it. dtSearch, arr_Vahed and i are members of the form, not
 * locals, so their last values remain after the click ends. Within this handler dgHaml_Barname
 * changes only in the final write step, which is followed by a recalculation and a reset of the
 * entry controls.
 */
using ClassLayer;
using DorlaRex;
using System;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmBargasht_AZ_Forosh : Form
    {
        /// <summary>
        /// Validates the waybill header and the four cost grids, then writes one waybill row into
        /// dgHaml_Barname. Checks run in order and stop at the first failure, showing a message and
        /// usually focusing the control at fault. Any parse or lookup exception falls through to
        /// the catch below.
        /// </summary>
        private void btnAdd_Haml_Barname_Click(object sender, EventArgs e)
        {
            // Every step, from the first combo test to the final reset, runs inside this one try,
            // so an exception at any point skips everything after it, including the write to
            // dgHaml_Barname and the reset of the entry controls. The checks return early and the
            // catch only reports, so each click ends in one of three ways: it reaches the write
            // step, it stops with a warning, or it stops with an exception message. Nothing is
            // retried, and no later check runs after a failure.
            try
            {
                // Three separate conditions count as no carrier: ValueMember is null,
                // SelectedValue is null, or the display text is blank. The else branch calls
                // SelectedValue.ToString only after this test has ruled out a null SelectedValue,
                // so that call cannot meet null. Blank text with a non-null SelectedValue is still
                // refused, because the text test is part of the same condition.
                if (cmbtbl_Comp_Barbari.ValueMember == null || cmbtbl_Comp_Barbari.SelectedValue == null || cmbtbl_Comp_Barbari.Text.Trim() == "")
                {
                    // The message box offers only OK, so its result is not read. Afterwards the
                    // handler puts the cursor on the carrier combo and returns, with no grid
                    // touched and dtSearch still holding whatever an earlier click left in it.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".شرکت باربری انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbtbl_Comp_Barbari.Focus();
                    return;
                }
                else
                {
                    // The combo's SelectedValue is parsed as an int before it goes into the query,
                    // so only a number reaches the SQL text. A value that is not numeric throws
                    // and is reported by the catch.
                    dtSearch = Barname_Class.select("select State_Comp_Barbari from tbl_Comp_Barbari where ID_tbl_Comp_Barbari=" + int.Parse(cmbtbl_Comp_Barbari.SelectedValue.ToString()));
                    // Rows.Count separates the two outcomes. Zero rows means the selected ID has
                    // no carrier row and leads to the else branch, while one or more rows leads on
                    // to the active-flag test. Only Rows[0] is read, so if several rows ever
                    // shared the ID, the first one returned would decide.
                    if (dtSearch.Rows.Count > 0)
                    {
                        // State_Comp_Barbari holds the active flag. The stored value is turned
                        // into a string and back into a bool, so it must read "True" or "False". A
                        // DBNull gives an empty string, which makes Convert.ToBoolean throw.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["State_Comp_Barbari"].ToString()))
                        {
                            // An inactive carrier is refused even though it can still be chosen in
                            // the combo. This runs before the vehicle is looked at, so a form with
                            // an inactive carrier and a missing vehicle reports only the carrier.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " شرکت باربری انتخاب شده غیر فعال شده ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            cmbtbl_Comp_Barbari.Focus();
                            return;
                        }
                    }
                    else
                    {
                        // Zero rows for the selected ID means the combo holds a value that matches
                        // nothing in tbl_Comp_Barbari. The user must choose another carrier before
                        // any later check can run.
                        FarsiMessageBox.MsgBox.ShowMessage(0, " شرکت باربری انتخاب شده در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbtbl_Comp_Barbari.Focus();
                        return;
                    }
                }
                // The vehicle check mirrors the carrier check: it must be selected, exist and be
                // active. It also enforces a weight ceiling when that vehicle's row asks for it.
                if (cmbtbl_Khod.ValueMember == null || cmbtbl_Khod.SelectedValue == null || cmbtbl_Khod.Text.Trim() == "")
                {
                    // The carrier has fully passed by the time this runs. A form with both combos
                    // empty therefore shows only the carrier message, and the vehicle message
                    // appears on the next click.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".خودرو انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbtbl_Khod.Focus();
                    return;
                }
                else
                {
                    // One query fetches the active flag, the weight ceiling (Had_Vz_Er_Khod) and
                    // the switch that turns the ceiling check on (Control_VKodro).
                    dtSearch = Barname_Class.select("select State_Khod,Had_Vz_Er_Khod,Control_VKodro from tbl_Khod where ID_tbl_Khod=" + int.Parse(cmbtbl_Khod.SelectedValue.ToString()));
                    // dtSearch now holds the vehicle row, and the next query overwrites it. For
                    // that reason State_Khod, Had_Vz_Er_Khod and Control_VKodro are all read
                    // inside this block, before any other lookup runs.
                    if (dtSearch.Rows.Count > 0)
                    {
                        // An inactive vehicle is refused before its weight ceiling is read. For
                        // such a vehicle, Control_VKodro and Had_Vz_Er_Khod never matter, and a
                        // blank ceiling cannot cause an exception.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["State_Khod"].ToString()))
                        {
                            // Only the vehicle is refused here. The carrier choice stays as it is,
                            // so the user only needs to change the vehicle combo before the next
                            // click.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " خودرو انتخاب شده غیر فعال شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            cmbtbl_Khod.Focus();
                            return;
                        }

                        // The ceiling is checked only when Control_VKodro is true. Example: with a
                        // ceiling of 10000 and a net weight of 10500, the row is rejected. A net
                        // weight equal to the ceiling passes.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Control_VKodro"].ToString())==true)
                        {
                            // This runs before the separate negative-weight checks below, so an
                            // empty or non-numeric net weight throws here first and is reported by
                            // the catch.
                            if (double.Parse(txtVz_Khales.Text.Trim()) > double.Parse(dtSearch.Rows[0]["Had_Vz_Er_Khod"].ToString()))
                            {
                                // Only txtVz_Khales is compared with the ceiling; txtVz_Tozin,
                                // txtVz_Por and the other weight boxes take no part. Both sides
                                // are plain doubles with no unit change, so the ceiling and the
                                // net weight must be entered in the same unit. A ceiling stored as
                                // null becomes an empty string, and double.Parse then throws
                                // whenever Control_VKodro is true, whatever the net weight.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " وزن ارسالی بیشتر از سقف وزن خودرو وارد شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                txtVz_Khales.Focus();
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Zero rows for the vehicle ID ends the click here. The carrier has
                        // already passed, so only the vehicle combo is focused and the carrier
                        // choice is left unchanged.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".خودرو در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbtbl_Khod.Focus();
                        return;
                    }
                }
                
                // "/  /" is what the masked date box holds when only its separators are present,
                // so it counts as empty.
                if (txtN_Barname.Text.Trim() == "" || txtDt_Barname.Text.Trim() == "" || txtDt_Barname.Text.Trim() == "/  /" || txtNam_Taraf_Barname.Text.Trim() == "")
                {
                    // The four required fields share one message, and no control is focused, so
                    // the user has to find the empty one. txtDc_Barname and the national ID, phone
                    // and address boxes are never checked and may stay empty. A date made only of
                    // spaces trims to "" and is caught by the first date test.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".موارد ستاره دار را تکمیل نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // The time text is split on ':'. Both parts must parse as ints, or the catch
                // reports the error.
                arr_Vahed = timPicker_Tm_Barname.Text.Split(':');
                // The time is rejected when both parts are zero or when either part is above 59.
                // Example: "00:00" fails, and "08:30" passes.
                if (!(int.Parse(arr_Vahed[0]) > 0 || int.Parse(arr_Vahed[1]) > 0) || int.Parse(arr_Vahed[0]) > 59 || int.Parse(arr_Vahed[1]) > 59)
                {
                    // Traces: "00:00" makes both parts 0 and fails the first clause. "00:45"
                    // passes, because the minute part is above zero. "12:60" passes the first
                    // clause and fails the minute ceiling. "59:59" is the largest value that
                    // passes. A text with no colon gives a one-element array, and reading
                    // arr_Vahed[1] then throws. The exception is when that single part is above
                    // 59: || stops before the minute part is read, so this message appears
                    // instead.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ساعت بارنامه نامعتبر می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    timPicker_Tm_Barname.Focus();
                    return;
                }

                // A weight of zero passes. Only negative values are refused.
                if (double.Parse(txtVz_Tozin.Text.Trim()) < 0)
                {
                    // An empty txtVz_Tozin makes double.Parse throw a FormatException. The catch
                    // then reports the parser's text instead of this message, and the focus does
                    // not move. Thousands separators are not stripped here as they are in the cost
                    // grids, so whether "1,200" parses depends on the current culture.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".وزن توزین نامعتبر می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtVz_Tozin.Focus();
                    return;
                }
                // When Control_VKodro was true, txtVz_Khales was already parsed in the ceiling
                // check, so a bad value threw there. When it was false, this is the first parse of
                // the net weight. A net weight of 0 passes both that check and this one.
                if (double.Parse(txtVz_Khales.Text.Trim()) < 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".وزن خالص نامعتبر می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtVz_Khales.Focus();
                    return;
                }

                // The loop runs once, with i = 0, so only the first row of each cost grid is
                // validated. The copy below also reads row 0 directly.
                for (i = 0; i < 1; i++)
                {
                    // The amount is parsed after its thousands separators are stripped. Example:
                    // "1,250,000" becomes 1250000. A null cell value throws on ToString.
                    if (double.Parse(dgBahKeraye["Mbg_dgBahKeraye", i].Value.ToString().Trim().Replace(",", "")) <= 0)
                    {
                        // When the amount is zero or less, neither payer box may be ticked. A cost
                        // with no amount must not pick a payer.
                        if (Convert.ToBoolean(dgBahKeraye["P_User_dgBahKeraye", i].Value.ToString()) == true || Convert.ToBoolean(dgBahKeraye["P_Sh_dgBahKeraye", i].Value.ToString()) == true)
                        {
                            // Example: an amount of "0" with P_User ticked shows this message, and
                            // so does "-5" with P_Sh ticked. Both payer cells go through ToString
                            // first. A null in the P_User cell therefore throws a
                            // NullReferenceException here, before the null test used for positive
                            // amounts can run. A null P_Sh cell is read only when P_User is not
                            // true.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) کرایه انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    // When the amount is positive, exactly one of P_User and P_Sh must be true.
                    // The three checks below reject both missing, both false and both true.
                    if (double.Parse(dgBahKeraye["Mbg_dgBahKeraye", i].Value.ToString().Trim().Replace(",", "")) > 0)
                    {
                        // A null check box value is caught here, before the Convert.ToBoolean
                        // calls below would meet it. The row passes this check when only one of
                        // the two is null.
                        if (dgBahKeraye["P_User_dgBahKeraye", i].Value == null && dgBahKeraye["P_Sh_dgBahKeraye", i].Value == null)
                        {
                            // Example: an amount of "500" with neither check box ever set leaves
                            // both Values null, so this message shows instead of an exception.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) کرایه انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // A cell holding false, or the text "False", counts as unticked, so two
                        // unticked boxes stop here. When exactly one of the two cells is null, the
                        // null test above lets the row through, and ToString on that cell then
                        // throws here or in the next test. The catch reports it.
                        if (Convert.ToBoolean(dgBahKeraye["P_User_dgBahKeraye", i].Value.ToString()) == false && Convert.ToBoolean(dgBahKeraye["P_Sh_dgBahKeraye", i].Value.ToString()) == false)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) کرایه انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // After this test, exactly one of P_User and P_Sh is true for the freight
                        // row. The branches below depend on that when they test P_Sh alone.
                        if (Convert.ToBoolean(dgBahKeraye["P_User_dgBahKeraye", i].Value.ToString()) == true && Convert.ToBoolean(dgBahKeraye["P_Sh_dgBahKeraye", i].Value.ToString()) == true)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) کرایه انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // When P_Sh is chosen, the cost must name a subsidiary account (معین) that
                        // exists in tbl_Sarfasl.
                        if (Convert.ToBoolean(dgBahKeraye["P_Sh_dgBahKeraye", i].Value.ToString()) == true && double.Parse(dgBahKeraye["Mbg_dgBahKeraye", i].Value.ToString().Trim().Replace(",", "")) > 0)
                        {
                            // The code and the name must both be filled. The name is then
                            // refreshed from the database.
                            if (dgBahKeraye["Cd_Moen_dgBahKeraye", i].Value.ToString().Trim() == "" || dgBahKeraye["Nam_Moen_dgBahKeraye", i].Value.ToString().Trim() == "")
                            {
                                // Cd_Moen and Nam_Moen must both hold text before the lookup, even
                                // though the name is replaced from tbl_Sarfasl a few steps later.
                                // A null in either cell throws on ToString instead of showing this
                                // message.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای مبلغ هزینه(بهای تمام شده) کرایه انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            // Quotes in the code are doubled before the code goes into the N'...'
                            // literal, so the value stays one string.
                            dtSearch = Barname_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBahKeraye["Cd_Moen_dgBahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // An empty result means no tbl_Sarfasl row has exactly this trimmed
                            // code. When rows exist, Rows[0] supplies both the name written back
                            // and the Tafsir_Pazir flag read below. Both are read from this result
                            // before dtSearch is reused.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                // A code that passed the empty check but has no row in tbl_Sarfasl
                                // arrives here, and the grid cells are left exactly as typed.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            // The grid's display name is overwritten with the stored account name.
                            // This keeps the name copied into dgHaml_Barname matched to the code.
                            dgBahKeraye["Nam_Moen_dgBahKeraye", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                            // A detail account (تفصیل) is demanded only when the subsidiary
                            // account's Tafsir_Pazir flag is set.
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                            {
                                // An empty code together with an empty name means no detail
                                // account was given.
                                if (dgBahKeraye["Cd_Tafsl_dgBahKeraye", i].Value.ToString().Trim() == "" && dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value.ToString().Trim() == "")
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل برای مبلغ هزینه(بهای تمام شده) کرایه وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                // A code without a name, or a name without a code, is rejected.
                                // The two must be filled together.
                                if ((dgBahKeraye["Cd_Tafsl_dgBahKeraye", i].Value.ToString().Trim() != "" && dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value.ToString().Trim() == "") || (dgBahKeraye["Cd_Tafsl_dgBahKeraye", i].Value.ToString().Trim() == "" && dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value.ToString().Trim() != ""))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                // Name_tbl_Hesab_dgBahKeraye names the table that owns the detail
                                // account, and it picks which lookup runs. Each branch refreshes
                                // Nam_Tafsl from that table's own name column.
                                if (dgBahKeraye["Name_tbl_Hesab_dgBahKeraye", i].Value.ToString().Trim() == "tbl_Sarfasl")
                                {
                                    // The detail code is matched in tbl_Sarfasl on the same
                                    // Code_Hesab_Sarfasl column as the subsidiary code. This query
                                    // replaces dtSearch, which is why Tafsir_Pazir from the
                                    // subsidiary row was read first and is not read again.
                                    dtSearch = Barname_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBahKeraye["Cd_Tafsl_dgBahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    // Zero rows means the detail code is not a tbl_Sarfasl code.
                                    // The subsidiary name already written back into the grid stays
                                    // refreshed even though the click stops here.
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // Only Nam_Tafsl changes. Cd_Tafsl and ID_tbl_Hesab stay as
                                    // entered, and all three are later copied together into
                                    // dgHaml_Barname.
                                    dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                }
                                else if (dgBahKeraye["Name_tbl_Hesab_dgBahKeraye", i].Value.ToString().Trim() == "tbl_Anbar")
                                {
                                    // For tbl_Anbar the detail code is matched on Code_Anbar, not
                                    // on an account-code column.
                                    dtSearch = Barname_Class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + dgBahKeraye["Cd_Tafsl_dgBahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    // A code missing from tbl_Anbar stops the add here. Code_Anbar
                                    // is compared exactly after Trim, so extra inner spaces or a
                                    // different spelling find no row.
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // Name_Anbar is the only column selected, because this branch
                                    // needs nothing but the name to write back. No ID from
                                    // tbl_Anbar is compared with the grid's ID_tbl_Hesab cell.
                                    dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                                }
                                else if (dgBahKeraye["Name_tbl_Hesab_dgBahKeraye", i].Value.ToString().Trim() == "tbl_Sandog")
                                {
                                    // The code is matched on Code_Hesab_Sarfasl_Tafsil_Sandog.
                                    // ID_tbl_Sandog comes back with the name but is never read, so
                                    // this branch neither checks nor updates the grid's
                                    // ID_tbl_Hesab cell.
                                    dtSearch = Barname_Class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dgBahKeraye["Cd_Tafsl_dgBahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");

                                    // Zero rows for the Sandog detail code stops the add before
                                    // Nam_Tafsl is touched, so the typed name stays in the cell.
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // Name_Sandog replaces the typed detail name. Cd_Tafsl holds
                                    // the code this lookup matched, so after this write the code
                                    // and the name come from the same row.
                                    dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                                }
                                else if (dgBahKeraye["Name_tbl_Hesab_dgBahKeraye", i].Value.ToString().Trim() == "tbl_Hesab")
                                {
                                    // For tbl_Hesab the displayed name becomes Number_Hesab, not a
                                    // text name.
                                    dtSearch = Barname_Class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dgBahKeraye["Cd_Tafsl_dgBahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    // Zero rows for the detail code in tbl_Hesab stops the add
                                    // with this branch's own message. Each detail-table branch
                                    // shows a different message for a missing code.
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // Example: a tbl_Hesab row whose Number_Hesab is 4410 makes
                                    // Nam_Tafsl read 4410. That text is what is later copied into
                                    // Nam_Tafsl_BahKeraye.
                                    dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                }
                                else if (dgBahKeraye["Name_tbl_Hesab_dgBahKeraye", i].Value.ToString().Trim() == "tbl_SA")
                                {
                                    // The code is matched on Code_Hesab_Sarfasl_Tafsil_SA and the
                                    // name is taken from N_Taraf_SA. As in the other code-based
                                    // branches, the selected ID column comes back but is never
                                    // read.
                                    dtSearch = Barname_Class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + dgBahKeraye["Cd_Tafsl_dgBahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");

                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // N_Taraf_SA becomes the detail name shown for this table,
                                    // replacing whatever was typed.
                                    dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                                }
                                else if (dgBahKeraye["Name_tbl_Hesab_dgBahKeraye", i].Value.ToString().Trim() == "tbl_Tankhah")
                                {
                                    // The Tankhah row's display name comes from the joined
                                    // tbl_TarafHesab row. A Tankhah with no matching TarafHesab
                                    // row is reported as missing.
                                    dtSearch = Barname_Class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dgBahKeraye["Cd_Tafsl_dgBahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");

                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // The name written back comes from tbl_TarafHesab through the
                                    // join, not from a column of tbl_Tankhah itself.
                                    dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                }
                                else if (dgBahKeraye["Name_tbl_Hesab_dgBahKeraye", i].Value.ToString().Trim() == "tbl_TarafHesab")
                                {
                                    // The tbl_TarafHesab and tbl_SayerTafsil branches look up by
                                    // the numeric ID_tbl_Hesab cell, not by the detail code.
                                    dtSearch = Barname_Class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + int.Parse(dgBahKeraye["ID_tbl_Hesab_dgBahKeraye", i].Value.ToString().Trim()));

                                    // ID_tbl_Hesab must hold an integer; an empty or non-numeric
                                    // cell makes int.Parse throw before the query is sent.
                                    // Cd_Tafsl had to be filled to pass the pairing checks above,
                                    // yet this branch does not compare it with anything in
                                    // tbl_TarafHesab.
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // The name read from tbl_TarafHesab replaces Nam_Tafsl, while
                                    // Cd_Tafsl keeps the code that was typed. The two are copied
                                    // side by side later.
                                    dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                }
                                else if (dgBahKeraye["Name_tbl_Hesab_dgBahKeraye", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                                {
                                    // This is the same ID-based lookup as the tbl_TarafHesab
                                    // branch, run against ID_tbl_SayerTafsil. An ID of 7 that
                                    // matches no row shows the message below, and an ID cell of
                                    // "abc" throws in int.Parse.
                                    dtSearch = Barname_Class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + int.Parse(dgBahKeraye["ID_tbl_Hesab_dgBahKeraye", i].Value.ToString().Trim()));

                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                                }
                                else
                                {
                                    {
                                        // Any Name_tbl_Hesab value outside the eight names tested
                                        // above, including an empty one, ends here. The tests are
                                        // exact, case-sensitive string comparisons after Trim, so
                                        // "TBL_ANBAR" does not match the tbl_Anbar branch.
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                }
                            }
                        }
                        // This check applies when P_Sh is chosen with a positive amount. The
                        // expense counterparty ID must be set, meaning neither "0" nor empty, and
                        // must exist in tbl_TarafHesab.
                        if (Convert.ToBoolean(dgBahKeraye["P_User_dgBahKeraye", i].Value.ToString()) == false && Convert.ToBoolean(dgBahKeraye["P_Sh_dgBahKeraye", i].Value.ToString()) == true && double.Parse(dgBahKeraye["Mbg_dgBahKeraye", i].Value.ToString().Trim().Replace(",", "")) > 0)
                        {
                            // Example: a cell holding "0" or "" is refused here, while "15" goes
                            // on to the lookup. The text is compared without Trim, so a cell of
                            // only spaces passes this test and then makes int.Parse throw below. A
                            // null cell throws on ToString before either comparison.
                            if (dgBahKeraye["ID_tbl_TarafHesab_dgBahKeraye", i].Value.ToString() == "0" || dgBahKeraye["ID_tbl_TarafHesab_dgBahKeraye", i].Value.ToString() == "")
                            {
                                // The counterparty check comes after the account checks. A freight
                                // row with a bad account and no counterparty therefore shows only
                                // the account message.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            // The ID is parsed as an int, so text that is not numeric throws
                            // instead of reaching the query.
                            dtSearch = Barname_Class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + int.Parse(dgBahKeraye["ID_tbl_TarafHesab_dgBahKeraye", i].Value.ToString().Trim()) + "");
                            // An ID that parses but matches no row in tbl_TarafHesab stops here.
                            // Only the row count is used and no name is read back, so
                            // Name_TarafHesab in the grid is copied later as it stands.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }
                    }

                    // The insurance cost row follows the same rules as the freight row above:
                    // payer choice, subsidiary account, detail account and counterparty.
                    if (double.Parse(dgBahBim["Mbg_dgBahBim", i].Value.ToString().Trim().Replace(",", "")) <= 0)
                    {
                        // The insurance checks run only after the whole freight block has passed.
                        // When both grids hold errors, the freight message is the one shown, and a
                        // second click is needed to see the insurance one.
                        if (Convert.ToBoolean(dgBahBim["P_User_dgBahBim", i].Value.ToString()) == true || Convert.ToBoolean(dgBahBim["P_Sh_dgBahBim", i].Value.ToString()) == true)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) بیمه انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    // The amount is parsed again for this branch. A negative amount such as "-200"
                    // with no payer ticked passes the branch above and skips this one, so it
                    // reaches the write step without any account checks.
                    if (double.Parse(dgBahBim["Mbg_dgBahBim", i].Value.ToString().Trim().Replace(",", "")) > 0)
                    {
                        // Example: an insurance amount of "2,000" becomes 2000 once the comma is
                        // removed, so with neither box ever set this message shows.
                        if (dgBahBim["P_User_dgBahBim", i].Value == null && dgBahBim["P_Sh_dgBahBim", i].Value == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) بیمه انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // This test and the next read both cells through ToString, so the one-null
                        // case described for the freight row throws here for insurance too.
                        if (Convert.ToBoolean(dgBahBim["P_User_dgBahBim", i].Value.ToString()) == false && Convert.ToBoolean(dgBahBim["P_Sh_dgBahBim", i].Value.ToString()) == false)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) بیمه انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Both payers ticked is refused for insurance as well. After this, the
                        // branches below can test P_Sh alone.
                        if (Convert.ToBoolean(dgBahBim["P_User_dgBahBim", i].Value.ToString()) == true && Convert.ToBoolean(dgBahBim["P_Sh_dgBahBim", i].Value.ToString()) == true)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) بیمه انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // The account checks run only when P_Sh is the payer. With P_User ticked
                        // instead, Cd_Moen, Nam_Moen and the detail cells may be empty, but they
                        // must still be non-null, because the write step calls ToString on every
                        // one of them.
                        if (Convert.ToBoolean(dgBahBim["P_Sh_dgBahBim", i].Value.ToString()) == true && double.Parse(dgBahBim["Mbg_dgBahBim", i].Value.ToString().Trim().Replace(",", "")) > 0)
                        {
                            // A null in Cd_Moen_dgBahBim or Nam_Moen_dgBahBim throws on ToString
                            // here instead of showing the message below.
                            if (dgBahBim["Cd_Moen_dgBahBim", i].Value.ToString().Trim() == "" || dgBahBim["Nam_Moen_dgBahBim", i].Value.ToString().Trim() == "")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای مبلغ هزینه(بهای تمام شده) بیمه انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            // Quote doubling works here as in the freight lookup. For example, a
                            // typed code A'1 is sent as A''1 inside N'...', which the server reads
                            // back as A'1.
                            dtSearch = Barname_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBahBim["Cd_Moen_dgBahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            // This write happens before the detail checks, so the refreshed
                            // subsidiary name stays in dgBahBim even when a detail check below
                            // returns.
                            dgBahBim["Nam_Moen_dgBahBim", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                            // Tafsir_Pazir is read from the subsidiary row still held in dtSearch.
                            // Any detail lookup below replaces dtSearch, so this is the last read
                            // of it.
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                            {
                                // Both insurance detail cells empty means no detail account was
                                // given, and this block's own message is shown.
                                if (dgBahBim["Cd_Tafsl_dgBahBim", i].Value.ToString().Trim() == "" && dgBahBim["Nam_Tafsl_dgBahBim", i].Value.ToString().Trim() == "")
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل برای مبلغ هزینه(بهای تمام شده) بیمه وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                // Example: the code "1001" with an empty name is refused here, and
                                // so is an empty code with a name. Only both filled or both empty
                                // would pass, and both empty was already refused above.
                                if ((dgBahBim["Cd_Tafsl_dgBahBim", i].Value.ToString().Trim() != "" && dgBahBim["Nam_Tafsl_dgBahBim", i].Value.ToString().Trim() == "") || (dgBahBim["Cd_Tafsl_dgBahBim", i].Value.ToString().Trim() == "" && dgBahBim["Nam_Tafsl_dgBahBim", i].Value.ToString().Trim() != ""))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                // Each branch compares the whole trimmed value exactly, so exactly
                                // one branch or the final else runs.
                                if (dgBahBim["Name_tbl_Hesab_dgBahBim", i].Value.ToString().Trim() == "tbl_Sarfasl")
                                {
                                    // Insurance detail codes are matched in tbl_Sarfasl like the
                                    // freight ones. A missing code leaves Nam_Tafsl_dgBahBim as
                                    // typed.
                                    dtSearch = Barname_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBahBim["Cd_Tafsl_dgBahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    dgBahBim["Nam_Tafsl_dgBahBim", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                }
                                else if (dgBahBim["Name_tbl_Hesab_dgBahBim", i].Value.ToString().Trim() == "tbl_Anbar")
                                {
                                    dtSearch = Barname_Class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + dgBahBim["Cd_Tafsl_dgBahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    dgBahBim["Nam_Tafsl_dgBahBim", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                                }
                                else if (dgBahBim["Name_tbl_Hesab_dgBahBim", i].Value.ToString().Trim() == "tbl_Sandog")
                                {
                                    dtSearch = Barname_Class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dgBahBim["Cd_Tafsl_dgBahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");

                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    dgBahBim["Nam_Tafsl_dgBahBim", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                                }
                                else if (dgBahBim["Name_tbl_Hesab_dgBahBim", i].Value.ToString().Trim() == "tbl_Hesab")
                                {
                                    dtSearch = Barname_Class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dgBahBim["Cd_Tafsl_dgBahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    dgBahBim["Nam_Tafsl_dgBahBim", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                }
                                else if (dgBahBim["Name_tbl_Hesab_dgBahBim", i].Value.ToString().Trim() == "tbl_SA")
                                {
                                    dtSearch = Barname_Class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + dgBahBim["Cd_Tafsl_dgBahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");

                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    dgBahBim["Nam_Tafsl_dgBahBim", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                                }
                                else if (dgBahBim["Name_tbl_Hesab_dgBahBim", i].Value.ToString().Trim() == "tbl_Tankhah")
                                {
                                    // The joined query for dgBahBim's tbl_Tankhah branch differs
                                    // from the freight one only in the grid the code is read from.
                                    dtSearch = Barname_Class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                          inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                          where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dgBahBim["Cd_Tafsl_dgBahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");

                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    dgBahBim["Nam_Tafsl_dgBahBim", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                }
                                else if (dgBahBim["Name_tbl_Hesab_dgBahBim", i].Value.ToString().Trim() == "tbl_TarafHesab")
                                {
                                    // As in the freight block, the tbl_TarafHesab and
                                    // tbl_SayerTafsil branches read ID_tbl_Hesab_dgBahBim, so that
                                    // cell must hold an integer whenever either table is named.
                                    dtSearch = Barname_Class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + int.Parse(dgBahBim["ID_tbl_Hesab_dgBahBim", i].Value.ToString().Trim()));

                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    dgBahBim["Nam_Tafsl_dgBahBim", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                }
                                else if (dgBahBim["Name_tbl_Hesab_dgBahBim", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                                {
                                    // An ID_tbl_Hesab_dgBahBim value that parses but matches no
                                    // tbl_SayerTafsil row shows the message below. A blank cell
                                    // throws in int.Parse first.
                                    dtSearch = Barname_Class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + int.Parse(dgBahBim["ID_tbl_Hesab_dgBahBim", i].Value.ToString().Trim()));

                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    dgBahBim["Nam_Tafsl_dgBahBim", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                                }
                                else
                                {
                                    {
                                        // Reached when Name_tbl_Hesab_dgBahBim is none of the
                                        // eight table names. Nam_Moen_dgBahBim has already been
                                        // refreshed by then.
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                }
                            }
                        }
                        // This is the counterparty rule for insurance. Since both payers ticked
                        // was already refused, P_User being false follows from P_Sh being true, so
                        // the test comes down to P_Sh ticked with a positive amount.
                        if (Convert.ToBoolean(dgBahBim["P_User_dgBahBim", i].Value.ToString()) == false && Convert.ToBoolean(dgBahBim["P_Sh_dgBahBim", i].Value.ToString()) == true && double.Parse(dgBahBim["Mbg_dgBahBim", i].Value.ToString().Trim().Replace(",", "")) > 0)
                        {
                            // A counterparty ID of "0" counts the same as an empty one for
                            // insurance.
                            if (dgBahBim["ID_tbl_TarafHesab_dgBahBim", i].Value.ToString() == "0" || dgBahBim["ID_tbl_TarafHesab_dgBahBim", i].Value.ToString() == "")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            // Trim runs before int.Parse, so a cell of " 12 " reaches the query as
                            // 12.
                            dtSearch = Barname_Class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + int.Parse(dgBahBim["ID_tbl_TarafHesab_dgBahBim", i].Value.ToString().Trim()) + "");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }
                    }

                    // The weighbridge cost row follows the same rules as the freight row above.
                    if (double.Parse(dgBahBascol["Mbg_dgBahBascol", i].Value.ToString().Trim().Replace(",", "")) <= 0)
                    {
                        // The weighbridge block reads dgBahBascol through column names ending in
                        // _dgBahBascol. Each cost grid uses its own suffix, so renaming a column
                        // in one grid means changing every string for that grid, both in these
                        // checks and in the copy step.
                        if (Convert.ToBoolean(dgBahBascol["P_User_dgBahBascol", i].Value.ToString()) == true || Convert.ToBoolean(dgBahBascol["P_Sh_dgBahBascol", i].Value.ToString()) == true)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) باسکول انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    // Payer rules apply only to an amount above zero. An amount of exactly zero
                    // was handled above and skips this block, so a zero-cost row with no payer
                    // goes straight on.
                    if (double.Parse(dgBahBascol["Mbg_dgBahBascol", i].Value.ToString().Trim().Replace(",", "")) > 0)
                    {
                        // Both payer cells null with a positive weighbridge amount is caught here
                        // without an exception.
                        if (dgBahBascol["P_User_dgBahBascol", i].Value == null && dgBahBascol["P_Sh_dgBahBascol", i].Value == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) باسکول انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        if (Convert.ToBoolean(dgBahBascol["P_User_dgBahBascol", i].Value.ToString()) == false && Convert.ToBoolean(dgBahBascol["P_Sh_dgBahBascol", i].Value.ToString()) == false)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) باسکول انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        if (Convert.ToBoolean(dgBahBascol["P_User_dgBahBascol", i].Value.ToString()) == true && Convert.ToBoolean(dgBahBascol["P_Sh_dgBahBascol", i].Value.ToString()) == true)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) باسکول انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // The subsidiary and detail checks for the weighbridge row run only with
                        // P_Sh ticked, in the same order as in the other blocks.
                        if (Convert.ToBoolean(dgBahBascol["P_Sh_dgBahBascol", i].Value.ToString()) == true && double.Parse(dgBahBascol["Mbg_dgBahBascol", i].Value.ToString().Trim().Replace(",", "")) > 0)
                        {
                            // The weighbridge subsidiary code and name are required together
                            // before the lookup is run.
                            if (dgBahBascol["Cd_Moen_dgBahBascol", i].Value.ToString().Trim() == "" || dgBahBascol["Nam_Moen_dgBahBascol", i].Value.ToString().Trim() == "")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای مبلغ هزینه(بهای تمام شده) باسکول انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            // Each block runs its own tbl_Sarfasl lookup, and nothing is cached
                            // between the grids. The same subsidiary code used in two grids is
                            // therefore queried twice.
                            dtSearch = Barname_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBahBascol["Cd_Moen_dgBahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Rows[0] of this result supplies both the name written back and the
                            // Tafsir_Pazir flag for the weighbridge row.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            // The stored subsidiary name replaces whatever was typed into
                            // Nam_Moen_dgBahBascol. A typed name that differs from the stored one
                            // is corrected rather than refused.
                            dgBahBascol["Nam_Moen_dgBahBascol", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                            {
                                if (dgBahBascol["Cd_Tafsl_dgBahBascol", i].Value.ToString().Trim() == "" && dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value.ToString().Trim() == "")
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل برای مبلغ هزینه(بهای تمام شده) باسکول وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                if ((dgBahBascol["Cd_Tafsl_dgBahBascol", i].Value.ToString().Trim() != "" && dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value.ToString().Trim() == "") || (dgBahBascol["Cd_Tafsl_dgBahBascol", i].Value.ToString().Trim() == "" && dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value.ToString().Trim() != ""))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                // Name_tbl_Hesab_dgBahBascol must be non-null here, or its
                                // ToString throws before any branch is tried.
                                if (dgBahBascol["Name_tbl_Hesab_dgBahBascol", i].Value.ToString().Trim() == "tbl_Sarfasl")
                                {
                                    dtSearch = Barname_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBahBascol["Cd_Tafsl_dgBahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                }
                                else if (dgBahBascol["Name_tbl_Hesab_dgBahBascol", i].Value.ToString().Trim() == "tbl_Anbar")
                                {
                                    dtSearch = Barname_Class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + dgBahBascol["Cd_Tafsl_dgBahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                                }
                                else if (dgBahBascol["Name_tbl_Hesab_dgBahBascol", i].Value.ToString().Trim() == "tbl_Sandog")
                                {
                                    dtSearch = Barname_Class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dgBahBascol["Cd_Tafsl_dgBahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                                }
                                else if (dgBahBascol["Name_tbl_Hesab_dgBahBascol", i].Value.ToString().Trim() == "tbl_Hesab")
                                {
                                    dtSearch = Barname_Class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dgBahBascol["Cd_Tafsl_dgBahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                }
                                else if (dgBahBascol["Name_tbl_Hesab_dgBahBascol", i].Value.ToString().Trim() == "tbl_SA")
                                {
                                    dtSearch = Barname_Class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + dgBahBascol["Cd_Tafsl_dgBahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                                }
                                else if (dgBahBascol["Name_tbl_Hesab_dgBahBascol", i].Value.ToString().Trim() == "tbl_Tankhah")
                                {
                                    dtSearch = Barname_Class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                          inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                          where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dgBahBascol["Cd_Tafsl_dgBahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                }
                                else if (dgBahBascol["Name_tbl_Hesab_dgBahBascol", i].Value.ToString().Trim() == "tbl_TarafHesab")
                                {
                                    dtSearch = Barname_Class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + int.Parse(dgBahBascol["ID_tbl_Hesab_dgBahBascol", i].Value.ToString().Trim()));

                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                }
                                else if (dgBahBascol["Name_tbl_Hesab_dgBahBascol", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                                {
                                    // ID_tbl_Hesab_dgBahBascol is parsed as an int for this
                                    // lookup, just as in the tbl_TarafHesab branch above.
                                    dtSearch = Barname_Class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + int.Parse(dgBahBascol["ID_tbl_Hesab_dgBahBascol", i].Value.ToString().Trim()));

                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                                }
                                else
                                {
                                    {
                                        // An unknown table name in the weighbridge row ends here,
                                        // after the subsidiary name in dgBahBascol has already
                                        // been refreshed.
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                }
                            }
                        }
                        // A weighbridge cost paid through P_Sh must carry a counterparty. This
                        // check runs after the account checks, so an account error is reported
                        // before a missing counterparty.
                        if (Convert.ToBoolean(dgBahBascol["P_User_dgBahBascol", i].Value.ToString()) == false && Convert.ToBoolean(dgBahBascol["P_Sh_dgBahBascol", i].Value.ToString()) == true && double.Parse(dgBahBascol["Mbg_dgBahBascol", i].Value.ToString().Trim().Replace(",", "")) > 0)
                        {
                            // Example: an ID_tbl_TarafHesab_dgBahBascol of "0" is refused here. "0
                            // " with a trailing space does not match this test, passes int.Parse
                            // as 0 after Trim, and goes to the lookup with ID 0.
                            if (dgBahBascol["ID_tbl_TarafHesab_dgBahBascol", i].Value.ToString() == "0" || dgBahBascol["ID_tbl_TarafHesab_dgBahBascol", i].Value.ToString() == "")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = Barname_Class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + int.Parse(dgBahBascol["ID_tbl_TarafHesab_dgBahBascol", i].Value.ToString().Trim()) + "");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }
                    }

                    // The other-costs row follows the same rules as the freight row above.
                    if (double.Parse(dgBahSayer["Mbg_dgBahSayer", i].Value.ToString().Trim().Replace(",", "")) <= 0)
                    {
                        // This is the last cost block. Once dgBahSayer passes, no further check
                        // runs and control moves to the write step.
                        if (Convert.ToBoolean(dgBahSayer["P_User_dgBahSayer", i].Value.ToString()) == true || Convert.ToBoolean(dgBahSayer["P_Sh_dgBahSayer", i].Value.ToString()) == true)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) سایر انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    if (double.Parse(dgBahSayer["Mbg_dgBahSayer", i].Value.ToString().Trim().Replace(",", "")) > 0)
                    {
                        // Both payer cells null with a positive other-costs amount shows the
                        // message below without an exception.
                        if (dgBahSayer["P_User_dgBahSayer", i].Value == null && dgBahSayer["P_Sh_dgBahSayer", i].Value == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) سایر انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        if (Convert.ToBoolean(dgBahSayer["P_User_dgBahSayer", i].Value.ToString()) == false && Convert.ToBoolean(dgBahSayer["P_Sh_dgBahSayer", i].Value.ToString()) == false)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) سایر انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        if (Convert.ToBoolean(dgBahSayer["P_User_dgBahSayer", i].Value.ToString()) == true && Convert.ToBoolean(dgBahSayer["P_Sh_dgBahSayer", i].Value.ToString()) == true)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) سایر انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // Only P_Sh opens the account checks for the other-costs row, because the
                        // amount test is already known to be true inside this block.
                        if (Convert.ToBoolean(dgBahSayer["P_Sh_dgBahSayer", i].Value.ToString()) == true && double.Parse(dgBahSayer["Mbg_dgBahSayer", i].Value.ToString().Trim().Replace(",", "")) > 0)
                        {
                            // For the other-costs row, the subsidiary code and name must both be
                            // present before tbl_Sarfasl is queried.
                            if (dgBahSayer["Cd_Moen_dgBahSayer", i].Value.ToString().Trim() == "" || dgBahSayer["Nam_Moen_dgBahSayer", i].Value.ToString().Trim() == "")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای مبلغ هزینه(بهای تمام شده) سایر انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            // This lookup overwrites whatever dtSearch held after the weighbridge
                            // block. From here on only this block's result is used.
                            dtSearch = Barname_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBahSayer["Cd_Moen_dgBahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dgBahSayer["Nam_Moen_dgBahSayer", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                            // A detail account is demanded for the other-costs row only when the
                            // subsidiary row's Tafsir_Pazir reads "True". A null flag becomes an
                            // empty string and throws in Convert.ToBoolean.
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                            {
                                if (dgBahSayer["Cd_Tafsl_dgBahSayer", i].Value.ToString().Trim() == "" && dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value.ToString().Trim() == "")
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل برای مبلغ هزینه(بهای تمام شده) سایر وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                if ((dgBahSayer["Cd_Tafsl_dgBahSayer", i].Value.ToString().Trim() != "" && dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value.ToString().Trim() == "") || (dgBahSayer["Cd_Tafsl_dgBahSayer", i].Value.ToString().Trim() == "" && dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value.ToString().Trim() != ""))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) سایر نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                // The detail-table dispatch for the other-costs row matches the
                                // other three blocks branch for branch. A new table name has to be
                                // added to all four blocks before every grid accepts it.
                                if (dgBahSayer["Name_tbl_Hesab_dgBahSayer", i].Value.ToString().Trim() == "tbl_Sarfasl")
                                {
                                    dtSearch = Barname_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBahSayer["Cd_Tafsl_dgBahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                }
                                else if (dgBahSayer["Name_tbl_Hesab_dgBahSayer", i].Value.ToString().Trim() == "tbl_Anbar")
                                {
                                    dtSearch = Barname_Class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + dgBahSayer["Cd_Tafsl_dgBahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                                }
                                else if (dgBahSayer["Name_tbl_Hesab_dgBahSayer", i].Value.ToString().Trim() == "tbl_Sandog")
                                {
                                    dtSearch = Barname_Class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dgBahSayer["Cd_Tafsl_dgBahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                                }
                                else if (dgBahSayer["Name_tbl_Hesab_dgBahSayer", i].Value.ToString().Trim() == "tbl_Hesab")
                                {
                                    dtSearch = Barname_Class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dgBahSayer["Cd_Tafsl_dgBahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                }
                                else if (dgBahSayer["Name_tbl_Hesab_dgBahSayer", i].Value.ToString().Trim() == "tbl_SA")
                                {
                                    dtSearch = Barname_Class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + dgBahSayer["Cd_Tafsl_dgBahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");

                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                                }
                                else if (dgBahSayer["Name_tbl_Hesab_dgBahSayer", i].Value.ToString().Trim() == "tbl_Tankhah")
                                {
                                    dtSearch = Barname_Class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                          inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                          where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dgBahSayer["Cd_Tafsl_dgBahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");

                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                }
                                else if (dgBahSayer["Name_tbl_Hesab_dgBahSayer", i].Value.ToString().Trim() == "tbl_TarafHesab")
                                {
                                    // ID_tbl_Hesab_dgBahSayer must parse as an int for this
                                    // lookup.
                                    dtSearch = Barname_Class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + int.Parse(dgBahSayer["ID_tbl_Hesab_dgBahSayer", i].Value.ToString().Trim()));

                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                }
                                else if (dgBahSayer["Name_tbl_Hesab_dgBahSayer", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                                {
                                    dtSearch = Barname_Class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + int.Parse(dgBahSayer["ID_tbl_Hesab_dgBahSayer", i].Value.ToString().Trim()));

                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                                }
                                else
                                {
                                    {
                                        // Any table name not listed ends the other-costs checks
                                        // here. The write step is therefore never reached with an
                                        // unknown Name_tbl_Hesab on a P_Sh row that needs a detail
                                        // account.
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) سایر نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                }
                            }
                        }
                        // The counterparty is checked last for the other-costs row, so passing
                        // this test is the final condition before dgHaml_Barname is written.
                        if (Convert.ToBoolean(dgBahSayer["P_User_dgBahSayer", i].Value.ToString()) == false && Convert.ToBoolean(dgBahSayer["P_Sh_dgBahSayer", i].Value.ToString()) == true && double.Parse(dgBahSayer["Mbg_dgBahSayer", i].Value.ToString().Trim().Replace(",", "")) > 0)
                        {
                            // A missing counterparty on the other-costs row stops the handler
                            // before any waybill column is written.
                            if (dgBahSayer["ID_tbl_TarafHesab_dgBahSayer", i].Value.ToString() == "0" || dgBahSayer["ID_tbl_TarafHesab_dgBahSayer", i].Value.ToString() == "")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) سایر انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            dtSearch = Barname_Class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + int.Parse(dgBahSayer["ID_tbl_TarafHesab_dgBahSayer", i].Value.ToString().Trim()) + "");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }
                    }
                }
                // When the waybill grid is disabled and has rows, the current row is edited in
                // place. Otherwise a new row is appended.
                if (dgHaml_Barname.Enabled == false && dgHaml_Barname.Rows.Count > 0)
                {
                    // The edit branch writes into CurrentRow, which must point at the row being
                    // edited. If there are rows but no current row, CurrentRow.Index throws and
                    // nothing is written. Column 0 is addressed by index, not by name, so the
                    // carrier-name column must stay first. This branch writes no value for the
                    // column that the append branch fills with the literal "0", so an edited row
                    // keeps what it had there.
                    dgHaml_Barname[0, dgHaml_Barname.CurrentRow.Index].Value = cmbtbl_Comp_Barbari.Text;
                    // Nm_Khod receives the vehicle combo's display text, while the vehicle's ID
                    // goes into ID_tbl_Khod further down.
                    dgHaml_Barname["Nm_Khod", dgHaml_Barname.CurrentRow.Index].Value = cmbtbl_Khod.Text;
                    // The combo SelectedValue objects are stored as they are, while the text
                    // fields are stored as strings.
                    dgHaml_Barname["ID_tbl_Comp_Barbari", dgHaml_Barname.CurrentRow.Index].Value = cmbtbl_Comp_Barbari.SelectedValue;
                    dgHaml_Barname["ID_tbl_Khod", dgHaml_Barname.CurrentRow.Index].Value = cmbtbl_Khod.SelectedValue;
                    // Unlike the append branch, the text boxes are written here without Trim, so
                    // an edited row keeps any leading or trailing spaces that a newly added row
                    // would lose.
                    dgHaml_Barname["N_Barname", dgHaml_Barname.CurrentRow.Index].Value = txtN_Barname.Text;
                    dgHaml_Barname["Dt_Barname", dgHaml_Barname.CurrentRow.Index].Value = txtDt_Barname.Text;
                    // Tm_Barname gets the picker text that passed the hour and minute checks
                    // above.
                    dgHaml_Barname["Tm_Barname", dgHaml_Barname.CurrentRow.Index].Value = timPicker_Tm_Barname.Text;
                    dgHaml_Barname["Dc_Barname", dgHaml_Barname.CurrentRow.Index].Value = txtDc_Barname.Text;
                    dgHaml_Barname["Nam_Taraf_Barname", dgHaml_Barname.CurrentRow.Index].Value = txtNam_Taraf_Barname.Text;
                    dgHaml_Barname["Nationalid_Taraf_Barname", dgHaml_Barname.CurrentRow.Index].Value = txtNationalid_Taraf_Barname.Text;
                    dgHaml_Barname["Tell_Taraf_Barname", dgHaml_Barname.CurrentRow.Index].Value = txtTell_Taraf_Barname.Text;
                    dgHaml_Barname["Address_Taraf_Barname", dgHaml_Barname.CurrentRow.Index].Value = txtAddress_Taraf_Barname.Text;
                    dgHaml_Barname["Vz_Khali", dgHaml_Barname.CurrentRow.Index].Value = txtVz_Khali.Text;
                    dgHaml_Barname["Vz_Por", dgHaml_Barname.CurrentRow.Index].Value = txtVz_Por.Text;
                    dgHaml_Barname["Vz_Tozin", dgHaml_Barname.CurrentRow.Index].Value = txtVz_Tozin.Text;
                    dgHaml_Barname["Vz_DsK", dgHaml_Barname.CurrentRow.Index].Value = txtVz_DsK.Text;
                    dgHaml_Barname["Vz_MgK", dgHaml_Barname.CurrentRow.Index].Value = txtVz_MgK.Text;
                    // The weights go in as typed text, and the doubles parsed during the checks
                    // are not kept. A value such as "1,200" is therefore stored with its comma.
                    dgHaml_Barname["Vz_Khales", dgHaml_Barname.CurrentRow.Index].Value = txtVz_Khales.Text;
                    // Each cost grid's row 0 is copied into columns with matching names, with the
                    // "dg…" infix dropped. Every source cell must be non-null, or ToString throws
                    // and no further columns are written.
                    dgHaml_Barname["Cd_Moen_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["Cd_Moen_dgBahKeraye", 0].Value.ToString();
                    dgHaml_Barname["Nam_Moen_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["Nam_Moen_dgBahKeraye", 0].Value.ToString();
                    dgHaml_Barname["Cd_Tafsl_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["Cd_Tafsl_dgBahKeraye", 0].Value.ToString();
                    dgHaml_Barname["Nam_Tafsl_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["Nam_Tafsl_dgBahKeraye", 0].Value.ToString();
                    dgHaml_Barname["Name_tbl_Hesab_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["Name_tbl_Hesab_dgBahKeraye", 0].Value.ToString();
                    // ID_tbl_Hesab is copied as text, even though the ID-based branches parsed it
                    // as an int.
                    dgHaml_Barname["ID_tbl_Hesab_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["ID_tbl_Hesab_dgBahKeraye", 0].Value.ToString();
                    // The amount is copied as typed, so "1,250,000" arrives in Mbg_BahKeraye with
                    // its separators. The comma-free number used in the checks is not what gets
                    // stored.
                    dgHaml_Barname["Mbg_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["Mbg_dgBahKeraye", 0].Value.ToString();
                    // Mbg_Maliyat and Darsad_Maliyat are never checked in this handler, so
                    // whatever text row 0 holds in these cells is copied as it is.
                    dgHaml_Barname["Mbg_Maliyat_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["Mbg_Maliyat_dgBahKeraye", 0].Value.ToString();
                    dgHaml_Barname["Darsad_Maliyat_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["Darsad_Maliyat_dgBahKeraye", 0].Value.ToString();
                    // Name_TarafHesab is copied from the grid as it stands. The counterparty
                    // lookup did not refresh it, because that lookup only tested that
                    // ID_tbl_TarafHesab exists.
                    dgHaml_Barname["Name_TarafHesab_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["Name_TarafHesab_dgBahKeraye", 0].Value.ToString();
                    dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["ID_tbl_TarafHesab_dgBahKeraye", 0].Value.ToString();
                    // The payer flags go through ToString, so a bool cell arrives as the text
                    // "True" or "False", the same form the Convert.ToBoolean checks above read
                    // back.
                    dgHaml_Barname["P_User_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["P_User_dgBahKeraye", 0].Value.ToString();
                    dgHaml_Barname["P_Sh_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["P_Sh_dgBahKeraye", 0].Value.ToString();
                    // The insurance columns follow the same thirteen-field pattern as the freight
                    // ones, in the same order, with _BahBim in the target names and _dgBahBim in
                    // the source names.
                    dgHaml_Barname["Cd_Moen_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["Cd_Moen_dgBahBim", 0].Value.ToString();
                    dgHaml_Barname["Nam_Moen_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["Nam_Moen_dgBahBim", 0].Value.ToString();
                    dgHaml_Barname["Cd_Tafsl_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["Cd_Tafsl_dgBahBim", 0].Value.ToString();
                    dgHaml_Barname["Nam_Tafsl_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["Nam_Tafsl_dgBahBim", 0].Value.ToString();
                    dgHaml_Barname["Name_tbl_Hesab_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["Name_tbl_Hesab_dgBahBim", 0].Value.ToString();
                    dgHaml_Barname["ID_tbl_Hesab_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["ID_tbl_Hesab_dgBahBim", 0].Value.ToString();
                    dgHaml_Barname["Mbg_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["Mbg_dgBahBim", 0].Value.ToString();
                    dgHaml_Barname["Mbg_Maliyat_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["Mbg_Maliyat_dgBahBim", 0].Value.ToString();
                    dgHaml_Barname["Darsad_Maliyat_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["Darsad_Maliyat_dgBahBim", 0].Value.ToString();
                    dgHaml_Barname["Name_TarafHesab_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["Name_TarafHesab_dgBahBim", 0].Value.ToString();
                    dgHaml_Barname["ID_tbl_TarafHesab_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["ID_tbl_TarafHesab_dgBahBim", 0].Value.ToString();
                    dgHaml_Barname["P_User_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["P_User_dgBahBim", 0].Value.ToString();
                    dgHaml_Barname["P_Sh_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["P_Sh_dgBahBim", 0].Value.ToString();
                    // The weighbridge fields are read from row 0 of dgBahBascol whatever row is
                    // current there, the same row the checks above used.
                    dgHaml_Barname["Cd_Moen_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["Cd_Moen_dgBahBascol", 0].Value.ToString();
                    dgHaml_Barname["Nam_Moen_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["Nam_Moen_dgBahBascol", 0].Value.ToString();
                    dgHaml_Barname["Cd_Tafsl_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["Cd_Tafsl_dgBahBascol", 0].Value.ToString();
                    dgHaml_Barname["Nam_Tafsl_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["Nam_Tafsl_dgBahBascol", 0].Value.ToString();
                    dgHaml_Barname["Name_tbl_Hesab_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["Name_tbl_Hesab_dgBahBascol", 0].Value.ToString();
                    dgHaml_Barname["ID_tbl_Hesab_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["ID_tbl_Hesab_dgBahBascol", 0].Value.ToString();
                    dgHaml_Barname["Mbg_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["Mbg_dgBahBascol", 0].Value.ToString();
                    dgHaml_Barname["Mbg_Maliyat_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["Mbg_Maliyat_dgBahBascol", 0].Value.ToString();
                    dgHaml_Barname["Darsad_Maliyat_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["Darsad_Maliyat_dgBahBascol", 0].Value.ToString();
                    dgHaml_Barname["Name_TarafHesab_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["Name_TarafHesab_dgBahBascol", 0].Value.ToString();
                    dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["ID_tbl_TarafHesab_dgBahBascol", 0].Value.ToString();
                    dgHaml_Barname["P_User_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["P_User_dgBahBascol", 0].Value.ToString();
                    dgHaml_Barname["P_Sh_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["P_Sh_dgBahBascol", 0].Value.ToString();
                    // The other-costs fields are the last group. A null cell here throws after
                    // every earlier column of the current row has already been overwritten.
                    dgHaml_Barname["Cd_Moen_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["Cd_Moen_dgBahSayer", 0].Value.ToString();
                    dgHaml_Barname["Nam_Moen_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["Nam_Moen_dgBahSayer", 0].Value.ToString();
                    dgHaml_Barname["Cd_Tafsl_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["Cd_Tafsl_dgBahSayer", 0].Value.ToString();
                    dgHaml_Barname["Nam_Tafsl_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["Nam_Tafsl_dgBahSayer", 0].Value.ToString();
                    dgHaml_Barname["Name_tbl_Hesab_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["Name_tbl_Hesab_dgBahSayer", 0].Value.ToString();
                    dgHaml_Barname["ID_tbl_Hesab_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["ID_tbl_Hesab_dgBahSayer", 0].Value.ToString();
                    dgHaml_Barname["Mbg_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["Mbg_dgBahSayer", 0].Value.ToString();
                    dgHaml_Barname["Mbg_Maliyat_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["Mbg_Maliyat_dgBahSayer", 0].Value.ToString();
                    dgHaml_Barname["Darsad_Maliyat_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["Darsad_Maliyat_dgBahSayer", 0].Value.ToString();
                    dgHaml_Barname["Name_TarafHesab_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["Name_TarafHesab_dgBahSayer", 0].Value.ToString();
                    dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["ID_tbl_TarafHesab_dgBahSayer", 0].Value.ToString();
                    dgHaml_Barname["P_User_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["P_User_dgBahSayer", 0].Value.ToString();
                    dgHaml_Barname["P_Sh_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["P_Sh_dgBahSayer", 0].Value.ToString();
                }
                else
                {
                    // The arguments to Rows.Add are positional and must follow dgHaml_Barname's
                    // column order exactly. Inserting or reordering a column there shifts every
                    // value after it.
                    dgHaml_Barname.Rows.Add(
                    cmbtbl_Comp_Barbari.Text,
                    cmbtbl_Khod.Text,
                    txtN_Barname.Text.Trim(),
                    txtDt_Barname.Text.Trim(),
                    timPicker_Tm_Barname.Text.Trim(),
                    txtDc_Barname.Text.Trim(),
                    txtNam_Taraf_Barname.Text.Trim(),
                    txtNationalid_Taraf_Barname.Text.Trim(),
                    txtTell_Taraf_Barname.Text.Trim(),
                    txtAddress_Taraf_Barname.Text.Trim(),
                    txtVz_Khali.Text.Trim(),
                    txtVz_Por.Text.Trim(),
                    txtVz_Tozin.Text.Trim(),
                    txtVz_DsK.Text.Trim(),
                    txtVz_MgK.Text.Trim(),
                    txtVz_Khales.Text.Trim(),
                    cmbtbl_Comp_Barbari.SelectedValue,
                    cmbtbl_Khod.SelectedValue,
                    "0",
                    dgBahKeraye["Cd_Moen_dgBahKeraye", 0].Value.ToString(),
                    dgBahKeraye["Nam_Moen_dgBahKeraye", 0].Value.ToString(),
                    dgBahKeraye["Cd_Tafsl_dgBahKeraye", 0].Value.ToString(),
                    dgBahKeraye["Nam_Tafsl_dgBahKeraye", 0].Value.ToString(),
                    dgBahKeraye["Name_tbl_Hesab_dgBahKeraye", 0].Value.ToString(),
                    dgBahKeraye["ID_tbl_Hesab_dgBahKeraye", 0].Value.ToString(),
                    dgBahKeraye["Mbg_dgBahKeraye", 0].Value.ToString(),
                    dgBahKeraye["Mbg_Maliyat_dgBahKeraye", 0].Value.ToString(),
                    dgBahKeraye["Darsad_Maliyat_dgBahKeraye", 0].Value.ToString(),
                    dgBahKeraye["Name_TarafHesab_dgBahKeraye", 0].Value.ToString(),
                    dgBahKeraye["ID_tbl_TarafHesab_dgBahKeraye", 0].Value.ToString(),
                    dgBahKeraye["P_User_dgBahKeraye", 0].Value.ToString(),
                    dgBahKeraye["P_Sh_dgBahKeraye", 0].Value.ToString(),
                    dgBahBim["Cd_Moen_dgBahBim", 0].Value.ToString(),
                    dgBahBim["Nam_Moen_dgBahBim", 0].Value.ToString(),
                    dgBahBim["Cd_Tafsl_dgBahBim", 0].Value.ToString(),
                    dgBahBim["Nam_Tafsl_dgBahBim", 0].Value.ToString(),
                    dgBahBim["Name_tbl_Hesab_dgBahBim", 0].Value.ToString(),
                    dgBahBim["ID_tbl_Hesab_dgBahBim", 0].Value.ToString(),
                    dgBahBim["Mbg_dgBahBim", 0].Value.ToString(),
                    dgBahBim["Mbg_Maliyat_dgBahBim", 0].Value.ToString(),
                    dgBahBim["Darsad_Maliyat_dgBahBim", 0].Value.ToString(),
                    dgBahBim["Name_TarafHesab_dgBahBim", 0].Value.ToString(),
                    dgBahBim["ID_tbl_TarafHesab_dgBahBim", 0].Value.ToString(),
                    dgBahBim["P_User_dgBahBim", 0].Value.ToString(),
                    dgBahBim["P_Sh_dgBahBim", 0].Value.ToString(),
                    dgBahBascol["Cd_Moen_dgBahBascol", 0].Value.ToString(),
                    dgBahBascol["Nam_Moen_dgBahBascol", 0].Value.ToString(),
                    dgBahBascol["Cd_Tafsl_dgBahBascol", 0].Value.ToString(),
                    dgBahBascol["Nam_Tafsl_dgBahBascol", 0].Value.ToString(),
                    dgBahBascol["Name_tbl_Hesab_dgBahBascol", 0].Value.ToString(),
                    dgBahBascol["ID_tbl_Hesab_dgBahBascol", 0].Value.ToString(),
                    dgBahBascol["Mbg_dgBahBascol", 0].Value.ToString(),
                    dgBahBascol["Mbg_Maliyat_dgBahBascol", 0].Value.ToString(),
                    dgBahBascol["Darsad_Maliyat_dgBahBascol", 0].Value.ToString(),
                    dgBahBascol["Name_TarafHesab_dgBahBascol", 0].Value.ToString(),
                    dgBahBascol["ID_tbl_TarafHesab_dgBahBascol", 0].Value.ToString(),
                    dgBahBascol["P_User_dgBahBascol", 0].Value.ToString(),
                    dgBahBascol["P_Sh_dgBahBascol", 0].Value.ToString(),
                    dgBahSayer["Cd_Moen_dgBahSayer", 0].Value.ToString(),
                    dgBahSayer["Nam_Moen_dgBahSayer", 0].Value.ToString(),
                    dgBahSayer["Cd_Tafsl_dgBahSayer", 0].Value.ToString(),
                    dgBahSayer["Nam_Tafsl_dgBahSayer", 0].Value.ToString(),
                    dgBahSayer["Name_tbl_Hesab_dgBahSayer", 0].Value.ToString(),
                    dgBahSayer["ID_tbl_Hesab_dgBahSayer", 0].Value.ToString(),
                    dgBahSayer["Mbg_dgBahSayer", 0].Value.ToString(),
                    dgBahSayer["Mbg_Maliyat_dgBahSayer", 0].Value.ToString(),
                    dgBahSayer["Darsad_Maliyat_dgBahSayer", 0].Value.ToString(),
                    dgBahSayer["Name_TarafHesab_dgBahSayer", 0].Value.ToString(),
                    dgBahSayer["ID_tbl_TarafHesab_dgBahSayer", 0].Value.ToString(),
                    dgBahSayer["P_User_dgBahSayer", 0].Value.ToString(),
                    dgBahSayer["P_Sh_dgBahSayer", 0].Value.ToString());
                }
                // Totals are recalculated from the waybill grid, then the entry controls are reset
                // for the next waybill.
                Calculate_dgHaml_Barname_DgHazine();
                // The reset runs only after the write step and the recalculation have finished. It
                // is called with a null sender and null event arguments, so
                // btnNew_Haml_Barname_Click has to work without reading either.
                btnNew_Haml_Barname_Click(null, null);
            }
            catch (Exception ex)
            {
                // Totals are recalculated on failure as well, because an in-place edit may have
                // stopped partway and left the current row partly written.
                Calculate_dgHaml_Barname_DgHazine();
                // The exception's own Message is shown, so a parse failure appears in the
                // framework's wording instead of one of the messages above, and no control
                // receives focus. The reset is not called on this path, so the entries stay on the
                // form to be corrected.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
