/*
 * Validates one waybill entry, made of form fields plus row 0 of eight income and cost ledger
 * grids, and stores it as a row of the dgHaml_Barname list grid. The click handler first runs the
 * end-edit handlers of the four income grids. It then checks the carrier and vehicle against the
 * database, then the required fields, times and weights, and then each income line and its paired
 * cost line in turn. Every query result lands in the shared dtSearch field, so each value read
 * from it must be read before the next query replaces it; arr_Vahed and the loop counter i are
 * shared fields as well. Only after all checks pass does it update the current list row or append
 * a new one, recompute totals and call the new-entry handler. SqlNumber feeds the ID-based lookups
 * and turns unparseable IDs into 0.
 */
using System;
using System.Windows.Forms;
using DorlaRex;
using System.Net.NetworkInformation;
using System.Management;
using DevComponents.DotNetBar;
using System.Windows;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Forosh_Pro : Form
    {
        /// <summary>
        /// Validates the waybill entry and its four pairs of income and cost ledger lines: freight,
        /// insurance, weighbridge and other. It then adds the waybill to the list grid, or
        /// overwrites the selected row, and recomputes the totals. Each failed check shows a
        /// message and returns; form checks also move focus to the field concerned. During
        /// validation only the looked-up names are written into the line grids. The list grid is
        /// untouched until every check has passed.
        /// </summary>
        private void btnAdd_Haml_Barname_Click(object sender, EventArgs e)
        {
            // int.Parse, double.Parse and Convert.ToBoolean throw on empty or malformed text.
            // Those cases get no message of their own; they end in the catch block, which shows
            // the exception text.
            try
            {
                // The end-edit handlers of the four income grids are called with null sender and
                // null event arguments before any grid is read, so those handlers must accept
                // nulls. Whatever they do to row 0 is in place before the checks and the copy
                // below. The cost grids get no such call.
                dgDarAmadKeraye_CellEndEdit(null, null);
                // The insurance income handler runs second. These calls sit inside the try block,
                // so an exception from any of them skips the remaining calls and every check, and
                // goes straight to the catch block, which recomputes totals and shows the
                // exception text.
                dgDarAmadBim_CellEndEdit(null, null);
                // The weighbridge income handler runs third. Its paired cost grid, dgBahBascol,
                // like every cost grid, gets no such call, so cost row 0 is validated exactly as
                // the user left it.
                dgDarAmadBascol_CellEndEdit(null, null);
                // The other-income handler runs last. Because all four calls come before the first
                // check, they run even when the entry is then refused, and whatever they change in
                // row 0 stays changed after the refusal.
                dgDarAmadSayer_CellEndEdit(null, null);

                // A carrier counts as chosen only with a value member, a selected value and
                // non-blank text. Text typed into the box without a matching selection is refused.
                if (cmbtbl_Comp_Barbari.ValueMember == null || cmbtbl_Comp_Barbari.SelectedValue == null || cmbtbl_Comp_Barbari.Text.Trim() == "")
                {
                    // Every message in this handler passes an OK button, the exclamation icon, the
                    // first default button and right-aligned text. The call's result is never
                    // read, so closing the box always leads on to the lines below it.
                    FarsiMessageBox.MsgBox.ShowMessage(0,".شرکت باربری انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    // Focus goes to the carrier box, so the user returns straight to the field
                    // that failed.
                    cmbtbl_Comp_Barbari.Focus();
                    // Nothing has been queried or written when this return is taken; only the
                    // end-edit calls above have run.
                    return;
                }

                // The selected value goes through int.Parse and back to text, so only an integer
                // reaches the query. A non-integer value throws and ends in the catch block.
                dtSearch = Barname_Class.select("select State_Comp_Barbari from tbl_Comp_Barbari where ID_tbl_Comp_Barbari=" + int.Parse(cmbtbl_Comp_Barbari.SelectedValue.ToString()).ToString());
                // No rows means the selected carrier no longer exists in tbl_Comp_Barbari.
                if (dtSearch.Rows.Count <= 0)
                {
                    // Only the first failing check is ever reported, because each message is
                    // followed by a return and no later check runs.
                    FarsiMessageBox.MsgBox.ShowMessage(0, " شرکت باربری انتخاب شده در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    // Focus returns to the carrier box so another carrier can be picked.
                    cmbtbl_Comp_Barbari.Focus();
                    // The vehicle, form and ledger checks are all skipped by this return.
                    return;
                }
                // The active flag is read through its string form. "True" and "False" parse; a
                // NULL column gives an empty string, and Convert.ToBoolean then throws into the
                // catch block. An inactive carrier is refused even though it could still be
                // selected.
                if (Convert.ToBoolean(dtSearch.Rows[0]["State_Comp_Barbari"].ToString()) == false)
                {
                    // An inactive carrier gets a message of its own, apart from the not-selected
                    // and not-found cases above, so each failure reads differently to the user.
                    FarsiMessageBox.MsgBox.ShowMessage(0, " شرکت باربری انتخاب شده غیر فعال شده ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    // Focus again lands on the carrier box, the field that failed.
                    cmbtbl_Comp_Barbari.Focus();
                    // Return before the vehicle is examined; dtSearch still holds the carrier row
                    // at this point.
                    return;
                }
                // The vehicle follows the same selection rule as the carrier: value member,
                // selected value and non-blank text are all required.
                if (cmbtbl_Khod.ValueMember == null || cmbtbl_Khod.SelectedValue == null || cmbtbl_Khod.Text.Trim() == "")
                {
                    // The vehicle message follows the same format as the carrier messages.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".خودرو انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    // Focus moves to the vehicle box.
                    cmbtbl_Khod.Focus();
                    // Return before the vehicle query runs.
                    return;
                }
                // One query fetches the vehicle's active flag, its weight limit and whether that
                // limit is enforced. All three come from the same row and are read before dtSearch
                // is reused.
                dtSearch = Barname_Class.select("select State_Khod,Had_Vz_Er_Khod,Control_VKodro from tbl_Khod where ID_tbl_Khod=" + int.Parse(cmbtbl_Khod.SelectedValue.ToString()).ToString());
                // Zero rows means no tbl_Khod row carries the selected ID, so none of the three
                // vehicle columns can be read. This test has to come first, because Rows[0] on an
                // empty table would throw.
                if (dtSearch.Rows.Count <= 0)
                {
                    // Vehicle-not-found message; the carrier has already passed, but that result
                    // is kept nowhere, so the next click checks it again.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".خودرو در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    // Focus returns to the vehicle box.
                    cmbtbl_Khod.Focus();
                    // Return before the vehicle's active flag and weight limit are read.
                    return;
                }
                // An inactive vehicle is refused. A NULL State_Khod throws into the catch block,
                // as for the carrier.
                if (Convert.ToBoolean(dtSearch.Rows[0]["State_Khod"].ToString()) == false)
                {
                    // Inactive-vehicle message, distinct from the not-found one above.
                    FarsiMessageBox.MsgBox.ShowMessage(0, " خودرو انتخاب شده غیر فعال شده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    // Focus returns to the vehicle box.
                    cmbtbl_Khod.Focus();
                    // Return before the weight limit is read from the same row.
                    return;
                }
                // The weight limit applies only when Control_VKodro is true for this vehicle;
                // otherwise any net weight passes this point.
                if (Convert.ToBoolean(dtSearch.Rows[0]["Control_VKodro"].ToString()))
                {
                    // Only a strictly greater weight fails. With a limit of 20000, a net weight of
                    // 20000 passes and 20000.5 is refused. Both values are parsed with the current
                    // culture, and an empty net-weight box throws into the catch block.
                    if (double.Parse(txtVz_Khales.Text.Trim()) > double.Parse(dtSearch.Rows[0]["Had_Vz_Er_Khod"].ToString()))
                    {
                        // Overweight message. No tolerance is applied, so any excess over the
                        // limit, however small, produces it.
                        FarsiMessageBox.MsgBox.ShowMessage(0, " وزن ارسالی بیشتر از سقف وزن خودرو وارد شده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        // Focus goes to the net-weight box, the only value compared with the
                        // limit; the weighed weight is not compared with it.
                        txtVz_Khales.Focus();
                        // Return before the required-field checks.
                        return;
                    }
                }

                // Waybill number, date and party name are required. The date counts as empty both
                // when blank and when it reads "/  /", that is, only its separators.
                if (txtN_Barname.Text.Trim() == "" || txtDt_Barname.Text.Trim() == "" || txtDt_Barname.Text.Trim() == "/  /" || txtNam_Taraf_Barname.Text.Trim() == "")
                {
                    // One message covers all four required fields, and no focus call follows,
                    // unlike the other form checks, so the cursor stays where it was.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".موارد ستاره دار را تکمیل نمایید", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    // Return before the time pickers are read.
                    return;
                }

                // The time text is split on ':' into two parts. Text without a ':' leaves no
                // second element, and reading it throws into the catch block. Both parts at zero
                // is refused as an empty time: "00:00" fails and "00:15" passes.
                arr_Vahed = timPicker_Tm_Barname.Text.Split(':');
                // Example: "12:30" splits to "12" and "30"; they are not both zero and neither
                // exceeds 59, so it passes. The first part is also held to 59, so "60:00" is
                // refused, and a third part, as in "12:30:45", is never read.
                if ((int.Parse(arr_Vahed[0]) <= 0 && int.Parse(arr_Vahed[1]) <= 0) || (int.Parse(arr_Vahed[0]) > 59 || int.Parse(arr_Vahed[1]) > 59))
                {
                    // This time message passes a different title string from the ledger messages;
                    // every other argument is the same.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ساعت خالی بارنامه نامعتبر می باشد", "هشدار", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    // Focus returns to the first time picker.
                    timPicker_Tm_Barname.Focus();
                    // Return before the second picker is read; arr_Vahed still holds the first
                    // picker's parts.
                    return;
                }
                // The second time picker is held to the same rules as the first.
                arr_Vahed = timPicker_Tm_Barname1.Text.Split(':');
                // Example: "08:05" gives 8 and 5 and passes. int.Parse accepts surrounding white
                // space, so " 8:05" passes too, while "8:5x" throws a FormatException into the
                // catch block.
                if ((int.Parse(arr_Vahed[0]) <= 0 && int.Parse(arr_Vahed[1]) <= 0) || (int.Parse(arr_Vahed[0]) > 59 || int.Parse(arr_Vahed[1]) > 59))
                {
                    // The second picker's message uses the same title string as the first one.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ساعت پر بارنامه نامعتبر می باشد", "هشدار", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    // Focus moves to the second time picker.
                    timPicker_Tm_Barname1.Focus();
                    // Return before the weights are parsed.
                    return;
                }
                // A negative weighed weight is refused; zero passes.
                if (double.Parse(txtVz_Tozin.Text.Trim()) < 0)
                {
                    // The weighed-weight message shares its title string with the time checks.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".وزن توزین نامعتبر می باشد", "هشدار", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    // Focus returns to the weighed-weight box.
                    txtVz_Tozin.Focus();
                    // Return before the net weight's sign is checked.
                    return;
                }
                // A negative net weight is refused; zero passes. When the vehicle's limit is
                // enforced, this box has already been parsed by the limit check above.
                if (double.Parse(txtVz_Khales.Text.Trim()) < 0)
                {
                    // Example: "-0.5" is refused here and "0" passes. double.Parse uses the
                    // current culture, so whether "1,200" is read as 1200 depends on that
                    // culture's separators.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".وزن خالص نامعتبر می باشد", "هشدار", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    // Focus returns to the net-weight box.
                    txtVz_Khales.Focus();
                    // Return before any ledger grid is read.
                    return;
                }


                // The body runs once, with i = 0, so only the first row of each line grid is
                // validated; the copy into the list grid further down also reads row 0 only.
                // Income and cost are checked in the order freight, insurance, weighbridge, other,
                // and the first failure returns with nothing written to the list grid.
                for (i = 0; i < 1; i++)
                {
                    //بررسی ترازی درآمدکرایه
                    if (dgDarAmadKeraye["Cd_Moen_dgDarAmadKeraye", i].Value.ToString().Trim() == "" || dgDarAmadKeraye["Nam_Moen_dgDarAmadKeraye", i].Value.ToString().Trim() == "")
                    {
                        // An income line needs both a ledger code and a ledger name whatever its
                        // amount. An income line with a zero amount still has to carry a valid
                        // account, and the income amount itself is not checked anywhere in this
                        // handler.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای مبلغ درآمد کرایه انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        // Returning here skips the ledger lookup, so the freight income name cell
                        // keeps its earlier text.
                        return;
                    }
                    // The ledger account is looked up by code. Single quotes are doubled so a code
                    // containing one stays inside the N'...' Unicode literal. Tafsir_Pazir in the
                    // result says whether a detail account is required.
                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgDarAmadKeraye["Cd_Moen_dgDarAmadKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                    // No rows means the typed code is not a ledger code in tbl_Sarfasl.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        // The freight income code was non-blank but matched no tbl_Sarfasl row.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین وارد شده برای مبلغ درآمد کرایه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        // The name cell has not been rewritten yet when this return is taken.
                        return;
                    }
                    // The name cell is replaced by the name stored for the code. The row copied
                    // into the list grid therefore carries the ledger's own name, even if the name
                    // cell was edited by hand.
                    dgDarAmadKeraye["Nam_Moen_dgDarAmadKeraye", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // Tafsir_Pazir has to be read here. The detail lookups below reuse dtSearch
                    // and replace this row, so moving this test after them would read the wrong
                    // table.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                    {
                        // When a detail account is required, a blank detail code and a blank
                        // detail name together mean none was entered.
                        if ((dgDarAmadKeraye["Cd_Tafsl_dgDarAmadKeraye", i].Value.ToString().Trim() == "" && dgDarAmadKeraye["Nam_Tafsl_dgDarAmadKeraye", i].Value.ToString().Trim() == ""))
                        {
                            // Both freight income detail cells blank under a detail-bearing ledger
                            // is reported as a missing detail account.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل برای مبلغ درآمد کرایه وارد نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            // Return before any detail-table lookup.
                            return;
                        }
                        // Exactly one of detail code and detail name filled is refused as invalid.
                        // Only both filled goes on to the lookup, after which the name cell is
                        // overwritten from the database.
                        if ((dgDarAmadKeraye["Cd_Tafsl_dgDarAmadKeraye", i].Value.ToString().Trim() != "" && dgDarAmadKeraye["Nam_Tafsl_dgDarAmadKeraye", i].Value.ToString().Trim() == "") || (dgDarAmadKeraye["Cd_Tafsl_dgDarAmadKeraye", i].Value.ToString().Trim() == "" && dgDarAmadKeraye["Nam_Tafsl_dgDarAmadKeraye", i].Value.ToString().Trim() != ""))
                        {
                            // Code without name, or name without code, on the freight income
                            // detail gets this message.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای مبلغ درآمد کرایه نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            // Return with the ledger name already refreshed above; that write is
                            // not undone.
                            return;
                        }
                        // Name_tbl_Hesab names the table that holds the detail account. Each
                        // branch looks the account up there and copies that table's display field
                        // into the detail-name cell. For tbl_Sarfasl the detail code is itself a
                        // ledger code.
                        if (dgDarAmadKeraye["Name_tbl_Hesab_dgDarAmadKeraye", i].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            // The detail code is looked up as a second ledger code. Only its name
                            // is fetched; the second account's own Tafsir_Pazir is not read.
                            dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgDarAmadKeraye["Cd_Tafsl_dgDarAmadKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means the detail code is not a tbl_Sarfasl code.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                // Message for a freight income detail code missing from
                                // tbl_Sarfasl.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای مبلغ درآمد کرایه در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                // Return; the detail-name cell still holds the typed name.
                                return;
                            }
                            // The typed detail name is replaced by the stored ledger name, so the
                            // list row receives the database's text for it.
                            dgDarAmadKeraye["Nam_Tafsl_dgDarAmadKeraye", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (dgDarAmadKeraye["Name_tbl_Hesab_dgDarAmadKeraye", i].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            // Warehouses are matched on Code_Anbar, and Name_Anbar becomes the
                            // displayed name.
                            dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + dgDarAmadKeraye["Cd_Tafsl_dgDarAmadKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means no warehouse carries this code.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                // Warehouse-not-found message for freight income.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای مبلغ درآمد کرایه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                // Return before the detail-name cell is touched.
                                return;
                            }
                            // Name_Anbar replaces the typed detail name.
                            dgDarAmadKeraye["Nam_Tafsl_dgDarAmadKeraye", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (dgDarAmadKeraye["Name_tbl_Hesab_dgDarAmadKeraye", i].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            // Cash boxes are matched on their own detail-code column, and
                            // Name_Sandog becomes the displayed name.
                            dtSearch = s1_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dgDarAmadKeraye["Cd_Tafsl_dgDarAmadKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means no cash box carries this detail code.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                // Cash-box-not-found message for freight income.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای مبلغ درآمد کرایه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                            // Name_Sandog replaces the typed detail name.
                            dgDarAmadKeraye["Nam_Tafsl_dgDarAmadKeraye", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (dgDarAmadKeraye["Name_tbl_Hesab_dgDarAmadKeraye", i].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            // For bank accounts the detail-name cell receives Number_Hesab, the
                            // account number, not a name.
                            dtSearch = s1_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dgDarAmadKeraye["Cd_Tafsl_dgDarAmadKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means no bank account carries this detail code.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                // Bank-account-not-found message for freight income.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای مبلغ درآمد کرایه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                            // The detail-name cell now holds an account number, and that number is
                            // what the list row stores in its detail-name column.
                            dgDarAmadKeraye["Nam_Tafsl_dgDarAmadKeraye", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (dgDarAmadKeraye["Name_tbl_Hesab_dgDarAmadKeraye", i].Value.ToString().Trim() == "tbl_SA")
                        {
                            // tbl_SA rows are matched on their detail-code column, and N_Taraf_SA
                            // becomes the displayed name.
                            dtSearch = s1_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + dgDarAmadKeraye["Cd_Tafsl_dgDarAmadKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means no tbl_SA row carries this detail code.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                // tbl_SA-not-found message for freight income.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای مبلغ درآمد کرایه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                            // N_Taraf_SA replaces the typed detail name.
                            dgDarAmadKeraye["Nam_Tafsl_dgDarAmadKeraye", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (dgDarAmadKeraye["Name_tbl_Hesab_dgDarAmadKeraye", i].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            // A petty-cash record takes its name from tbl_TarafHesab through the
                            // inner join. A petty-cash row with no matching party therefore
                            // returns no rows and is reported as not present in the system.
                            dtSearch = s1_class.select("select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah " +
                                                              "inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab" +
                                                              " where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dgDarAmadKeraye["Cd_Tafsl_dgDarAmadKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows covers both an unknown code and a petty-cash row whose
                            // party has no match in tbl_TarafHesab; the same message is shown for
                            // each.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                // Petty-cash-not-found message for freight income.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای مبلغ درآمد کرایه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                            // The party name from the join replaces the typed detail name.
                            dgDarAmadKeraye["Nam_Tafsl_dgDarAmadKeraye", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgDarAmadKeraye["Name_tbl_Hesab_dgDarAmadKeraye", i].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // Parties are matched by the ID held in ID_tbl_Hesab, not by the code
                            // typed in the detail-code cell. The ID goes through SqlNumber, so a
                            // non-numeric ID searches for 0.
                            dtSearch = s1_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + SqlNumber(dgDarAmadKeraye["ID_tbl_Hesab_dgDarAmadKeraye", i].Value.ToString().Trim()));
                            // Zero rows here can mean an unknown ID or an ID cell that SqlNumber
                            // could not parse.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                // Party-not-found message for freight income.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای مبلغ درآمد کرایه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                            // The typed detail code is never compared with this party: only the ID
                            // decides, and the name cell takes the party's stored name.
                            dgDarAmadKeraye["Nam_Tafsl_dgDarAmadKeraye", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgDarAmadKeraye["Name_tbl_Hesab_dgDarAmadKeraye", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            // Other detail records are matched by ID through SqlNumber, like
                            // parties, rather than by the typed code.
                            dtSearch = s1_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + SqlNumber(dgDarAmadKeraye["ID_tbl_Hesab_dgDarAmadKeraye", i].Value.ToString().Trim()));
                            // Zero rows means no tbl_SayerTafsil row has this ID.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                // Message for an other-detail record missing on freight income.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای مبلغ درآمد کرایه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                            // Name_SayerTafsil replaces the typed name; as with parties, the typed
                            // detail code is left unchecked.
                            dgDarAmadKeraye["Nam_Tafsl_dgDarAmadKeraye", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            // Clone copies the columns of the ledger lookup still held in dtSearch
                            // but none of its rows, so the result is always an empty table.
                            dtSearch = dtSearch.Clone();
                            // With no rows in the clone this test always passes, so any
                            // Name_tbl_Hesab value outside the eight listed tables, blank
                            // included, ends in the message below.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                // Message for an unrecognised detail table on freight income.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".تفصیل وارد شده برای مبلغ درآمد کرایه نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                // dtSearch is left as an empty table when this return is taken.
                                return;
                            }
                        }
                    }


                    //بررسی ترازی بهایکرایه
                    if (double.Parse(dgBahKeraye["Mbg_dgBahKeraye", i].Value.ToString().Trim().Replace(",", "")) <= 0)
                    {
                        // With a zero or negative freight cost, neither payment option may be
                        // ticked. An amount of 0 with either box set is refused.
                        if (Convert.ToBoolean(dgBahKeraye["P_User_dgBahKeraye", i].Value.ToString()) == true || Convert.ToBoolean(dgBahKeraye["P_Sh_dgBahKeraye", i].Value.ToString()) == true)
                        {
                            // Same text as the three positive-amount checks below, so every
                            // payment-option fault on the freight cost shows one message. A null
                            // flag cell never gets here, because ToString on it throws in the test
                            // above.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) کرایه انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            // Return before the positive-amount block; for any one amount only one
                            // of the two blocks applies.
                            return;
                        }
                    }
                    // Cost amounts are parsed after stripping commas, so "1,250,000" reads as
                    // 1250000. With a positive amount, exactly one of the two payment options must
                    // be set: both cells null, both false, or both true are each refused by the
                    // three checks that follow.
                    if (double.Parse(dgBahKeraye["Mbg_dgBahKeraye", i].Value.ToString().Trim().Replace(",", "")) > 0)
                    {
                        // Both flag cells null is refused first. The next two checks refuse both
                        // false and both true.
                        if (dgBahKeraye["P_User_dgBahKeraye", i].Value == null && dgBahKeraye["P_Sh_dgBahKeraye", i].Value == null)
                        {
                            // Only the case where both cells are null is caught here. With a
                            // single null cell, calling ToString on it in the next test throws
                            // into the catch block.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) کرایه انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            // Return before the flags are parsed.
                            return;
                        }
                        // Example: P_User "False" with P_Sh "False" is refused here, while
                        // "True"/"False" and "False"/"True" go on.
                        if (Convert.ToBoolean(dgBahKeraye["P_User_dgBahKeraye", i].Value.ToString()) == false && Convert.ToBoolean(dgBahKeraye["P_Sh_dgBahKeraye", i].Value.ToString()) == false)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) کرایه انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Example: "True" with "True" is refused; after this test exactly one flag
                        // is true.
                        if (Convert.ToBoolean(dgBahKeraye["P_User_dgBahKeraye", i].Value.ToString()) == true && Convert.ToBoolean(dgBahKeraye["P_Sh_dgBahKeraye", i].Value.ToString()) == true)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) کرایه انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            // After this return, a positive freight cost is paid either under
                            // P_User, which needs nothing more here, or under P_Sh, which is
                            // checked next.
                            return;
                        }
                        // A freight cost paid under P_Sh needs its own ledger account and, when
                        // that account requires one, a detail account. These are validated by the
                        // same rules as the income line.
                        if (Convert.ToBoolean(dgBahKeraye["P_Sh_dgBahKeraye", i].Value.ToString()) == true)
                        {
                            //بررسی ترازی هزینه کرایه
                            if (dgBahKeraye["Cd_Moen_dgBahKeraye", i].Value.ToString().Trim() == "" || dgBahKeraye["Nam_Moen_dgBahKeraye", i].Value.ToString().Trim() == "")
                            {
                                // The cost's ledger code and ledger name are both required.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای مبلغ هزینه(بهای تمام شده) کرایه انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                // Return without any lookup; the payment flags have already
                                // passed.
                                return;
                            }
                            // The ledger code lookup uses the same quote doubling and N'...'
                            // literal as the income lookup.
                            dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBahKeraye["Cd_Moen_dgBahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means the freight cost ledger code is unknown.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                // Message for a freight cost ledger missing from tbl_Sarfasl.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                // Return before the cost ledger name is rewritten.
                                return;
                            }
                            // The cost's ledger name is refreshed from tbl_Sarfasl before
                            // Tafsir_Pazir is tested, because dtSearch is reused by the detail
                            // lookups that follow.
                            dgBahKeraye["Nam_Moen_dgBahKeraye", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            //بررسی ترازی هزینه کرایه تفصیل دار
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                            {
                                // The cost line follows the same detail rule as income: both
                                // detail cells empty means no detail account was entered.
                                if ((dgBahKeraye["Cd_Tafsl_dgBahKeraye", i].Value.ToString().Trim() == "" && dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value.ToString().Trim() == ""))
                                {
                                    // Message for both freight cost detail cells blank.
                                    FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل برای مبلغ هزینه(بهای تمام شده) کرایه وارد نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                    // Return before any cost detail lookup.
                                    return;
                                }
                                // Exactly one detail cell filled is refused; both filled continues
                                // to the table lookup.
                                if ((dgBahKeraye["Cd_Tafsl_dgBahKeraye", i].Value.ToString().Trim() != "" && dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value.ToString().Trim() == "") || (dgBahKeraye["Cd_Tafsl_dgBahKeraye", i].Value.ToString().Trim() == "" && dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value.ToString().Trim() != ""))
                                {
                                    // Message for a one-sided freight cost detail entry.
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                    // Return with the cost ledger name already refreshed; that
                                    // write stays.
                                    return;
                                }
                                // The detail table is chosen by Name_tbl_Hesab of the freight cost
                                // row, and the displayed name is refreshed from the table found.
                                if (dgBahKeraye["Name_tbl_Hesab_dgBahKeraye", i].Value.ToString().Trim() == "tbl_Sarfasl")
                                {
                                    // As for income, the cost detail code is read as a ledger code
                                    // and only its name is fetched.
                                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBahKeraye["Cd_Tafsl_dgBahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    // Zero rows means the cost detail code is not a ledger code.
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // The stored ledger name replaces the typed cost detail name.
                                    dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                }
                                else if (dgBahKeraye["Name_tbl_Hesab_dgBahKeraye", i].Value.ToString().Trim() == "tbl_Anbar")
                                {
                                    // Warehouse lookup by Code_Anbar; only the name column is
                                    // selected, since nothing else is used.
                                    dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + dgBahKeraye["Cd_Tafsl_dgBahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    // Zero rows means no warehouse carries this code.
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // Name_Anbar replaces the typed cost detail name.
                                    dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                                }
                                else if (dgBahKeraye["Name_tbl_Hesab_dgBahKeraye", i].Value.ToString().Trim() == "tbl_Sandog")
                                {
                                    // The cash-box lookup matches the cash box's own detail-code
                                    // column.
                                    dtSearch = s1_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dgBahKeraye["Cd_Tafsl_dgBahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // Name_Sandog replaces the typed cost detail name.
                                    dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                                }
                                else if (dgBahKeraye["Name_tbl_Hesab_dgBahKeraye", i].Value.ToString().Trim() == "tbl_Hesab")
                                {
                                    // The bank-account lookup matches the account's detail-code
                                    // column.
                                    dtSearch = s1_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dgBahKeraye["Cd_Tafsl_dgBahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // The account number is written into the cost detail-name
                                    // cell.
                                    dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                }
                                else if (dgBahKeraye["Name_tbl_Hesab_dgBahKeraye", i].Value.ToString().Trim() == "tbl_SA")
                                {
                                    // The tbl_SA lookup matches its detail-code column.
                                    dtSearch = s1_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + dgBahKeraye["Cd_Tafsl_dgBahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // N_Taraf_SA replaces the typed cost detail name.
                                    dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                                }
                                else if (dgBahKeraye["Name_tbl_Hesab_dgBahKeraye", i].Value.ToString().Trim() == "tbl_Tankhah")
                                {
                                    // The petty-cash name again comes through the join with
                                    // tbl_TarafHesab, so a petty-cash record without a party is
                                    // reported missing.
                                    dtSearch = s1_class.select("select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah " +
                                                                      "inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab" +
                                                                      " where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dgBahKeraye["Cd_Tafsl_dgBahKeraye", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    // Zero rows means an unknown code or a petty-cash row without
                                    // a joined party.
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // The joined party name replaces the typed cost detail name.
                                    dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                }
                                else if (dgBahKeraye["Name_tbl_Hesab_dgBahKeraye", i].Value.ToString().Trim() == "tbl_TarafHesab")
                                {
                                    // The party is matched by ID_tbl_Hesab through SqlNumber, not
                                    // by the typed detail code.
                                    dtSearch = s1_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + SqlNumber(dgBahKeraye["ID_tbl_Hesab_dgBahKeraye", i].Value.ToString().Trim()));
                                    // Zero rows means an unknown ID or one that SqlNumber turned
                                    // into 0.
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // The party name replaces the typed detail name; the typed
                                    // detail code is not compared with the party.
                                    dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                }
                                else if (dgBahKeraye["Name_tbl_Hesab_dgBahKeraye", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                                {
                                    // The tbl_SayerTafsil lookup goes by ID through SqlNumber,
                                    // ignoring the typed detail code.
                                    dtSearch = s1_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + SqlNumber(dgBahKeraye["ID_tbl_Hesab_dgBahKeraye", i].Value.ToString().Trim()));
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // Name_SayerTafsil replaces the typed cost detail name.
                                    dgBahKeraye["Nam_Tafsl_dgBahKeraye", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                                }
                                else
                                {
                                    // This clones the cost ledger lookup, keeping its columns and
                                    // no rows, so the test below always refuses a table name that
                                    // is not listed.
                                    dtSearch = dtSearch.Clone();
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        // The return leaves dtSearch as an empty table.
                                        return;
                                    }
                                }
                            }
                        }
                        // Given the exactly-one rule above, this holds whenever P_Sh is set on a
                        // positive freight cost, and such a cost must also name a party. A party
                        // ID of "0" or "" both count as none chosen.
                        if (Convert.ToBoolean(dgBahKeraye["P_User_dgBahKeraye", i].Value.ToString()) == false && Convert.ToBoolean(dgBahKeraye["P_Sh_dgBahKeraye", i].Value.ToString()) == true && double.Parse(dgBahKeraye["Mbg_dgBahKeraye", i].Value.ToString().Trim().Replace(",", "")) > 0)
                        {
                            //بررسی ترازی طرف حساب هزینه کرایه
                            if (dgBahKeraye["ID_tbl_TarafHesab_dgBahKeraye", i].Value.ToString() == "0" || dgBahKeraye["ID_tbl_TarafHesab_dgBahKeraye", i].Value.ToString() == "")
                            {
                                // "0" or "" stops here before any query is sent; any other text
                                // goes through SqlNumber below.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                // Return before the party query.
                                return;
                            }
                            // Only the party's existence is checked here, by ID through SqlNumber.
                            // The party-name cell is not refreshed from the database.
                            dtSearch = s1_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + SqlNumber(dgBahKeraye["ID_tbl_TarafHesab_dgBahKeraye", i].Value.ToString().Trim()));
                            // Zero rows means the ID matches no party, or SqlNumber could not
                            // parse it.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                // Message for a freight cost party missing from tbl_TarafHesab.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) کرایه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                // This is the last freight check; the insurance lines are examined
                                // only when it passes.
                                return;
                            }
                        }
                    }


                    
                    //بررسی ترازی درآمدبیمه
                    if (dgDarAmadBim["Cd_Moen_dgDarAmadBim", i].Value.ToString().Trim() == "" || dgDarAmadBim["Nam_Moen_dgDarAmadBim", i].Value.ToString().Trim() == "")
                    {
                        // The insurance income line needs a ledger code and a ledger name even
                        // when its amount is zero.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای مبلغ درآمد بیمه انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        // A blank insurance income code or name stops here. The freight lines
                        // above have already passed, and the names they refreshed stay in their
                        // cells.
                        return;
                    }
                    // The insurance income ledger is looked up by code; its Tafsir_Pazir decides
                    // whether a detail account is required.
                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgDarAmadBim["Cd_Moen_dgDarAmadBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                    // Zero rows means the insurance income code is not in tbl_Sarfasl.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        // Message for an insurance income ledger missing from tbl_Sarfasl.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین وارد شده برای مبلغ درآمد بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        // Return before the insurance income name cell is rewritten.
                        return;
                    }
                    // The insurance income ledger name is overwritten with the stored name for the
                    // code.
                    dgDarAmadBim["Nam_Moen_dgDarAmadBim", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // This test must precede the detail lookups, which overwrite dtSearch.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                    {
                        // For insurance income, both detail cells empty means no detail account
                        // was entered.
                        if ((dgDarAmadBim["Cd_Tafsl_dgDarAmadBim", i].Value.ToString().Trim() == "" && dgDarAmadBim["Nam_Tafsl_dgDarAmadBim", i].Value.ToString().Trim() == ""))
                        {
                            // Message for both insurance income detail cells blank under a
                            // detail-bearing ledger.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل برای مبلغ درآمد بیمه وارد نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            // Return before any detail lookup for insurance income.
                            return;
                        }
                        // For insurance income, exactly one detail cell filled is refused; both
                        // filled goes on to the lookup.
                        if ((dgDarAmadBim["Cd_Tafsl_dgDarAmadBim", i].Value.ToString().Trim() != "" && dgDarAmadBim["Nam_Tafsl_dgDarAmadBim", i].Value.ToString().Trim() == "") || (dgDarAmadBim["Cd_Tafsl_dgDarAmadBim", i].Value.ToString().Trim() == "" && dgDarAmadBim["Nam_Tafsl_dgDarAmadBim", i].Value.ToString().Trim() != ""))
                        {
                            // Message for a one-sided insurance income detail entry.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای مبلغ درآمد بیمه نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            // Return; the insurance income ledger name refreshed above stays
                            // written.
                            return;
                        }
                        // The table named in Name_tbl_Hesab of the insurance income row decides
                        // where the detail code is looked up.
                        if (dgDarAmadBim["Name_tbl_Hesab_dgDarAmadBim", i].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            // The insurance income detail code is read as a ledger code, and only
                            // its name is fetched.
                            dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgDarAmadBim["Cd_Tafsl_dgDarAmadBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means the detail code is not a ledger code.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای مبلغ درآمد بیمه در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                            // The stored ledger name replaces the typed insurance income detail
                            // name.
                            dgDarAmadBim["Nam_Tafsl_dgDarAmadBim", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (dgDarAmadBim["Name_tbl_Hesab_dgDarAmadBim", i].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            // Warehouse lookup by Code_Anbar for insurance income.
                            dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + dgDarAmadBim["Cd_Tafsl_dgDarAmadBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means no warehouse carries this code.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای مبلغ درآمد بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                            // Name_Anbar is written into the insurance income detail-name cell.
                            dgDarAmadBim["Nam_Tafsl_dgDarAmadBim", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (dgDarAmadBim["Name_tbl_Hesab_dgDarAmadBim", i].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            // The cash-box lookup for insurance income matches the detail-code
                            // column.
                            dtSearch = s1_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dgDarAmadBim["Cd_Tafsl_dgDarAmadBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means no cash box carries this code.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای مبلغ درآمد بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                            // Name_Sandog is written into the detail-name cell.
                            dgDarAmadBim["Nam_Tafsl_dgDarAmadBim", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (dgDarAmadBim["Name_tbl_Hesab_dgDarAmadBim", i].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            // The bank-account lookup for insurance income matches the detail-code
                            // column.
                            dtSearch = s1_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dgDarAmadBim["Cd_Tafsl_dgDarAmadBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means no bank account carries this code.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای مبلغ درآمد بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                            // The account number goes into the insurance income detail-name cell.
                            dgDarAmadBim["Nam_Tafsl_dgDarAmadBim", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (dgDarAmadBim["Name_tbl_Hesab_dgDarAmadBim", i].Value.ToString().Trim() == "tbl_SA")
                        {
                            // The tbl_SA lookup for insurance income matches the detail-code
                            // column.
                            dtSearch = s1_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + dgDarAmadBim["Cd_Tafsl_dgDarAmadBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means no tbl_SA row carries this code.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای مبلغ درآمد بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                            // N_Taraf_SA is written into the detail-name cell.
                            dgDarAmadBim["Nam_Tafsl_dgDarAmadBim", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (dgDarAmadBim["Name_tbl_Hesab_dgDarAmadBim", i].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            // Petty-cash detail for insurance income: the name comes from the
                            // joined party row.
                            dtSearch = s1_class.select("select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah " +
                                                          "inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab" +
                                                          " where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dgDarAmadBim["Cd_Tafsl_dgDarAmadBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means an unknown code or a petty-cash row whose party has
                            // no match.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای مبلغ درآمد بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                            // The joined party name is written into the insurance income
                            // detail-name cell.
                            dgDarAmadBim["Nam_Tafsl_dgDarAmadBim", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgDarAmadBim["Name_tbl_Hesab_dgDarAmadBim", i].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // Party detail for insurance income is matched by ID through
                            // SqlNumber.
                            dtSearch = s1_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + SqlNumber(dgDarAmadBim["ID_tbl_Hesab_dgDarAmadBim", i].Value.ToString().Trim()));
                            // Zero rows means an unknown party ID or one SqlNumber could not
                            // parse.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای مبلغ درآمد بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                            // The party's name replaces the typed detail name; the typed code is
                            // not compared.
                            dgDarAmadBim["Nam_Tafsl_dgDarAmadBim", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgDarAmadBim["Name_tbl_Hesab_dgDarAmadBim", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            // The tbl_SayerTafsil lookup for insurance income goes by ID through
                            // SqlNumber.
                            dtSearch = s1_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + SqlNumber(dgDarAmadBim["ID_tbl_Hesab_dgDarAmadBim", i].Value.ToString().Trim()));
                            // Zero rows means no record has this ID.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای مبلغ درآمد بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                            // Name_SayerTafsil is written into the detail-name cell.
                            dgDarAmadBim["Nam_Tafsl_dgDarAmadBim", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            // This clones the insurance income ledger lookup, keeping its columns
                            // and no rows.
                            dtSearch = dtSearch.Clone();
                            // For the empty clone this test is always true, so a blank or unlisted
                            // table name is refused.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                // Message for an unrecognised detail table on insurance income.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".تفصیل وارد شده برای مبلغ درآمد بیمه نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                // The return leaves dtSearch as an empty table.
                                return;
                            }
                        }
                    }
                    //بررسی ترازی بهایبیمه
                    if (double.Parse(dgBahBim["Mbg_dgBahBim", i].Value.ToString().Trim().Replace(",", "")) <= 0)
                    {
                        // With a zero or negative insurance cost, neither payment option may be
                        // ticked.
                        if (Convert.ToBoolean(dgBahBim["P_User_dgBahBim", i].Value.ToString()) == true || Convert.ToBoolean(dgBahBim["P_Sh_dgBahBim", i].Value.ToString()) == true)
                        {
                            // Message for a zero or negative insurance cost with a payment option
                            // ticked.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) بیمه انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            // Return; the positive-amount block is not entered.
                            return;
                        }
                    }
                    // A positive insurance cost needs exactly one payment option. The amount is
                    // parsed with commas removed, as for freight.
                    if (double.Parse(dgBahBim["Mbg_dgBahBim", i].Value.ToString().Trim().Replace(",", "")) > 0)
                    {
                        // Both flag cells null is refused. A single null cell throws on ToString
                        // in the next test and reaches the catch block.
                        if (dgBahBim["P_User_dgBahBim", i].Value == null && dgBahBim["P_Sh_dgBahBim", i].Value == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) بیمه انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            // Return before the insurance flags are parsed.
                            return;
                        }
                        // Example: "False" and "False" is refused as no payment option chosen.
                        if (Convert.ToBoolean(dgBahBim["P_User_dgBahBim", i].Value.ToString()) == false && Convert.ToBoolean(dgBahBim["P_Sh_dgBahBim", i].Value.ToString()) == false)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) بیمه انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Example: "True" and "True" is refused as both options chosen.
                        if (Convert.ToBoolean(dgBahBim["P_User_dgBahBim", i].Value.ToString()) == true && Convert.ToBoolean(dgBahBim["P_Sh_dgBahBim", i].Value.ToString()) == true)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) بیمه انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            // Past this point exactly one insurance flag is true.
                            return;
                        }
                        // With P_Sh set, the insurance cost must name a ledger account, and a
                        // detail account when that ledger requires one.
                        if (Convert.ToBoolean(dgBahBim["P_Sh_dgBahBim", i].Value.ToString()) == true && double.Parse(dgBahBim["Mbg_dgBahBim", i].Value.ToString().Trim().Replace(",", "")) > 0)
                        {
                            //بررسی ترازی هزینه بیمه
                            if (dgBahBim["Cd_Moen_dgBahBim", i].Value.ToString().Trim() == "" || dgBahBim["Nam_Moen_dgBahBim", i].Value.ToString().Trim() == "")
                            {
                                // Message for a blank insurance cost ledger code or name.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای مبلغ هزینه(بهای تمام شده) بیمه انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                // Return before the insurance cost ledger lookup.
                                return;
                            }
                            // The insurance cost ledger is looked up by code, with the same quote
                            // doubling as the income lookup.
                            dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBahBim["Cd_Moen_dgBahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means the insurance cost ledger code is unknown.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                // Return before the insurance cost ledger name is rewritten.
                                return;
                            }
                            // The insurance cost ledger name is refreshed from tbl_Sarfasl before
                            // dtSearch is reused below.
                            dgBahBim["Nam_Moen_dgBahBim", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            //بررسی ترازی هزینه بیمه تفصیل دار
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                            {
                                // For the insurance cost, both detail cells empty is refused as
                                // not entered.
                                if ((dgBahBim["Cd_Tafsl_dgBahBim", i].Value.ToString().Trim() == "" && dgBahBim["Nam_Tafsl_dgBahBim", i].Value.ToString().Trim() == ""))
                                {
                                    // Message for both insurance cost detail cells blank.
                                    FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل برای مبلغ هزینه(بهای تمام شده) بیمه وارد نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                    // Return before any insurance cost detail lookup.
                                    return;
                                }
                                // For the insurance cost, one detail cell without the other is
                                // refused as invalid.
                                if ((dgBahBim["Cd_Tafsl_dgBahBim", i].Value.ToString().Trim() != "" && dgBahBim["Nam_Tafsl_dgBahBim", i].Value.ToString().Trim() == "") || (dgBahBim["Cd_Tafsl_dgBahBim", i].Value.ToString().Trim() == "" && dgBahBim["Nam_Tafsl_dgBahBim", i].Value.ToString().Trim() != ""))
                                {
                                    // Message for a one-sided insurance cost detail entry.
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                    // Return with the refreshed cost ledger name kept.
                                    return;
                                }
                                // The detail table for the insurance cost comes from its own
                                // Name_tbl_Hesab cell, not from the income line's.
                                if (dgBahBim["Name_tbl_Hesab_dgBahBim", i].Value.ToString().Trim() == "tbl_Sarfasl")
                                {
                                    // The insurance cost detail code is read as a ledger code.
                                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBahBim["Cd_Tafsl_dgBahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    // Zero rows means it is not a ledger code.
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // The stored ledger name replaces the typed insurance cost
                                    // detail name.
                                    dgBahBim["Nam_Tafsl_dgBahBim", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                }
                                else if (dgBahBim["Name_tbl_Hesab_dgBahBim", i].Value.ToString().Trim() == "tbl_Anbar")
                                {
                                    // Warehouse lookup by Code_Anbar for the insurance cost.
                                    dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + dgBahBim["Cd_Tafsl_dgBahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    // Zero rows means no warehouse carries this code.
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // Name_Anbar is written into the insurance cost detail-name
                                    // cell.
                                    dgBahBim["Nam_Tafsl_dgBahBim", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                                }
                                else if (dgBahBim["Name_tbl_Hesab_dgBahBim", i].Value.ToString().Trim() == "tbl_Sandog")
                                {
                                    // The cash-box lookup for the insurance cost matches the
                                    // detail-code column.
                                    dtSearch = s1_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dgBahBim["Cd_Tafsl_dgBahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // Name_Sandog is written into the detail-name cell.
                                    dgBahBim["Nam_Tafsl_dgBahBim", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                                }
                                else if (dgBahBim["Name_tbl_Hesab_dgBahBim", i].Value.ToString().Trim() == "tbl_Hesab")
                                {
                                    // The bank-account lookup for the insurance cost matches the
                                    // detail-code column.
                                    dtSearch = s1_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dgBahBim["Cd_Tafsl_dgBahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // The account number goes into the insurance cost detail-name
                                    // cell.
                                    dgBahBim["Nam_Tafsl_dgBahBim", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                }
                                else if (dgBahBim["Name_tbl_Hesab_dgBahBim", i].Value.ToString().Trim() == "tbl_SA")
                                {
                                    // The tbl_SA lookup for the insurance cost matches the
                                    // detail-code column.
                                    dtSearch = s1_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + dgBahBim["Cd_Tafsl_dgBahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // N_Taraf_SA is written into the detail-name cell.
                                    dgBahBim["Nam_Tafsl_dgBahBim", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                                }
                                else if (dgBahBim["Name_tbl_Hesab_dgBahBim", i].Value.ToString().Trim() == "tbl_Tankhah")
                                {
                                    // A petty-cash detail on the insurance cost is reported
                                    // missing when the join finds no party.
                                    dtSearch = s1_class.select("select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah " +
                                                          "inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab" +
                                                          " where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dgBahBim["Cd_Tafsl_dgBahBim", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    // Zero rows means an unknown petty-cash code or no joined
                                    // party.
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // The joined party name is written into the insurance cost
                                    // detail-name cell.
                                    dgBahBim["Nam_Tafsl_dgBahBim", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                }
                                else if (dgBahBim["Name_tbl_Hesab_dgBahBim", i].Value.ToString().Trim() == "tbl_TarafHesab")
                                {
                                    // A party detail on the insurance cost is matched by ID
                                    // through SqlNumber.
                                    dtSearch = s1_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + SqlNumber(dgBahBim["ID_tbl_Hesab_dgBahBim", i].Value.ToString().Trim()));
                                    // Zero rows means an unknown or unparseable party ID.
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // The party name replaces the typed detail name; the typed
                                    // code is not compared.
                                    dgBahBim["Nam_Tafsl_dgBahBim", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                }
                                else if (dgBahBim["Name_tbl_Hesab_dgBahBim", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                                {
                                    // The tbl_SayerTafsil lookup for the insurance cost goes by ID
                                    // through SqlNumber.
                                    dtSearch = s1_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + SqlNumber(dgBahBim["ID_tbl_Hesab_dgBahBim", i].Value.ToString().Trim()));
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // Name_SayerTafsil is written into the detail-name cell.
                                    dgBahBim["Nam_Tafsl_dgBahBim", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                                }
                                else
                                {
                                    // This clones the insurance cost ledger lookup, keeping its
                                    // columns and no rows.
                                    dtSearch = dtSearch.Clone();
                                    // Always true for the empty clone, so an unlisted or blank
                                    // table name is refused.
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        // The return leaves dtSearch as an empty table.
                                        return;
                                    }
                                }
                            }
                        }
                        // A positive insurance cost paid under P_Sh must also name a party. "0"
                        // and "" both mean none chosen.
                        if (Convert.ToBoolean(dgBahBim["P_User_dgBahBim", i].Value.ToString()) == false && Convert.ToBoolean(dgBahBim["P_Sh_dgBahBim", i].Value.ToString()) == true && double.Parse(dgBahBim["Mbg_dgBahBim", i].Value.ToString().Trim().Replace(",", "")) > 0)
                        {
                            //بررسی ترازی طرف حساب هزینه بیمه
                            if (dgBahBim["ID_tbl_TarafHesab_dgBahBim", i].Value.ToString() == "0" || dgBahBim["ID_tbl_TarafHesab_dgBahBim", i].Value.ToString() == "")
                            {
                                // "0" or "" stops the insurance cost here before any party query.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                // Return before the party query.
                                return;
                            }
                            // Only existence is checked for the insurance cost party; its name
                            // cell is left as it is.
                            dtSearch = s1_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + SqlNumber(dgBahBim["ID_tbl_TarafHesab_dgBahBim", i].Value.ToString().Trim()));
                            // Zero rows means the ID matches no party or could not be parsed.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                // Message for an insurance cost party missing from tbl_TarafHesab.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) بیمه در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                // Last insurance check; the weighbridge lines follow only when it
                                // passes.
                                return;
                            }
                        }
                    }


                    
                    //بررسی ترازی درآمدباسکول
                    if (dgDarAmadBascol["Cd_Moen_dgDarAmadBascol", i].Value.ToString().Trim() == "" || dgDarAmadBascol["Nam_Moen_dgDarAmadBascol", i].Value.ToString().Trim() == "")
                    {
                        // The weighbridge income line needs ledger code and name regardless of its
                        // amount.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای مبلغ درآمد باسکول انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        // Message for a blank weighbridge income code or name; freight and
                        // insurance have already passed.
                        return;
                    }
                    // The weighbridge income ledger is looked up by code; its Tafsir_Pazir decides
                    // whether a detail account is required.
                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgDarAmadBascol["Cd_Moen_dgDarAmadBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                    // Zero rows means the weighbridge income code is not in tbl_Sarfasl.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        // Message for a weighbridge income ledger missing from tbl_Sarfasl.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین وارد شده برای مبلغ درآمد باسکول در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        // Return before the weighbridge income name cell is rewritten.
                        return;
                    }
                    // The weighbridge income ledger name is overwritten with the stored name.
                    dgDarAmadBascol["Nam_Moen_dgDarAmadBascol", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // This test must come before the detail lookups that replace dtSearch.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                    {
                        // For weighbridge income, both detail cells empty means none was entered.
                        if ((dgDarAmadBascol["Cd_Tafsl_dgDarAmadBascol", i].Value.ToString().Trim() == "" && dgDarAmadBascol["Nam_Tafsl_dgDarAmadBascol", i].Value.ToString().Trim() == ""))
                        {
                            // Message for both weighbridge income detail cells blank under a
                            // detail-bearing ledger.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل برای مبلغ درآمد باسکول وارد نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            // Return before any weighbridge income detail lookup.
                            return;
                        }
                        // For weighbridge income, exactly one detail cell filled is refused as
                        // invalid.
                        if ((dgDarAmadBascol["Cd_Tafsl_dgDarAmadBascol", i].Value.ToString().Trim() != "" && dgDarAmadBascol["Nam_Tafsl_dgDarAmadBascol", i].Value.ToString().Trim() == "") || (dgDarAmadBascol["Cd_Tafsl_dgDarAmadBascol", i].Value.ToString().Trim() == "" && dgDarAmadBascol["Nam_Tafsl_dgDarAmadBascol", i].Value.ToString().Trim() != ""))
                        {
                            // Message for a one-sided weighbridge income detail entry.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای مبلغ درآمد باسکول نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            // Return; the weighbridge income ledger name refreshed above stays
                            // written.
                            return;
                        }
                        // The table named in Name_tbl_Hesab of the weighbridge income row decides
                        // where the detail code is looked up.
                        if (dgDarAmadBascol["Name_tbl_Hesab_dgDarAmadBascol", i].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            // The weighbridge income detail code is read as a ledger code, and
                            // only its name is fetched.
                            dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgDarAmadBascol["Cd_Tafsl_dgDarAmadBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means the detail code is not a ledger code.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای مبلغ درآمد باسکول در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                            // The stored ledger name replaces the typed weighbridge income detail
                            // name.
                            dgDarAmadBascol["Nam_Tafsl_dgDarAmadBascol", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (dgDarAmadBascol["Name_tbl_Hesab_dgDarAmadBascol", i].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            // Warehouse lookup by Code_Anbar for weighbridge income.
                            dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + dgDarAmadBascol["Cd_Tafsl_dgDarAmadBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means no warehouse carries this code.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای مبلغ درآمد باسکول در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                            // Name_Anbar is written into the weighbridge income detail-name cell.
                            dgDarAmadBascol["Nam_Tafsl_dgDarAmadBascol", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (dgDarAmadBascol["Name_tbl_Hesab_dgDarAmadBascol", i].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            // The cash-box lookup for weighbridge income matches the detail-code
                            // column.
                            dtSearch = s1_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dgDarAmadBascol["Cd_Tafsl_dgDarAmadBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای مبلغ درآمد باسکول در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                            // Name_Sandog is written into the detail-name cell.
                            dgDarAmadBascol["Nam_Tafsl_dgDarAmadBascol", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (dgDarAmadBascol["Name_tbl_Hesab_dgDarAmadBascol", i].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            // The bank-account lookup for weighbridge income matches the
                            // detail-code column.
                            dtSearch = s1_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dgDarAmadBascol["Cd_Tafsl_dgDarAmadBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای مبلغ درآمد باسکول در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                            // The account number goes into the weighbridge income detail-name
                            // cell.
                            dgDarAmadBascol["Nam_Tafsl_dgDarAmadBascol", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (dgDarAmadBascol["Name_tbl_Hesab_dgDarAmadBascol", i].Value.ToString().Trim() == "tbl_SA")
                        {
                            // The tbl_SA lookup for weighbridge income matches the detail-code
                            // column.
                            dtSearch = s1_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + dgDarAmadBascol["Cd_Tafsl_dgDarAmadBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای مبلغ درآمد باسکول در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                            // N_Taraf_SA is written into the detail-name cell.
                            dgDarAmadBascol["Nam_Tafsl_dgDarAmadBascol", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (dgDarAmadBascol["Name_tbl_Hesab_dgDarAmadBascol", i].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            // The petty-cash name for weighbridge income comes through the join; a
                            // record without a party is reported missing.
                            dtSearch = s1_class.select("select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah " +
                                                          "inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab" +
                                                          " where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dgDarAmadBascol["Cd_Tafsl_dgDarAmadBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means an unknown petty-cash code or no joined party.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای مبلغ درآمد باسکول در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                            // The joined party name is written into the weighbridge income
                            // detail-name cell.
                            dgDarAmadBascol["Nam_Tafsl_dgDarAmadBascol", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgDarAmadBascol["Name_tbl_Hesab_dgDarAmadBascol", i].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // Party detail for weighbridge income is matched by ID through
                            // SqlNumber.
                            dtSearch = s1_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + SqlNumber(dgDarAmadBascol["ID_tbl_Hesab_dgDarAmadBascol", i].Value.ToString().Trim()));
                            // Zero rows means an unknown or unparseable party ID.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای مبلغ درآمد باسکول در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                            // The party name replaces the typed detail name; the typed code is not
                            // compared.
                            dgDarAmadBascol["Nam_Tafsl_dgDarAmadBascol", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgDarAmadBascol["Name_tbl_Hesab_dgDarAmadBascol", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            // The tbl_SayerTafsil lookup for weighbridge income goes by ID through
                            // SqlNumber.
                            dtSearch = s1_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + SqlNumber(dgDarAmadBascol["ID_tbl_Hesab_dgDarAmadBascol", i].Value.ToString().Trim()));
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای مبلغ درآمد باسکول در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                            // Name_SayerTafsil is written into the detail-name cell.
                            dgDarAmadBascol["Nam_Tafsl_dgDarAmadBascol", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            // This clones the weighbridge income ledger lookup, keeping its
                            // columns and no rows.
                            dtSearch = dtSearch.Clone();
                            // For the empty clone this test is always true, so an unlisted or
                            // blank table name is refused.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".تفصیل وارد شده برای مبلغ درآمد باسکول نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                // The return leaves dtSearch as an empty table.
                                return;
                            }
                        }
                    }
                    //بررسی ترازی بهایباسکول
                    if (double.Parse(dgBahBascol["Mbg_dgBahBascol", i].Value.ToString().Trim().Replace(",", "")) <= 0)
                    {
                        // With a zero or negative weighbridge cost, neither payment option may be
                        // ticked.
                        if (Convert.ToBoolean(dgBahBascol["P_User_dgBahBascol", i].Value.ToString()) == true || Convert.ToBoolean(dgBahBascol["P_Sh_dgBahBascol", i].Value.ToString()) == true)
                        {
                            // Message for a zero or negative weighbridge cost with a payment
                            // option ticked.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) باسکول انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            // Return; the positive-amount block is not entered.
                            return;
                        }
                    }
                    // A positive weighbridge cost needs exactly one payment option; the amount is
                    // read with commas stripped.
                    if (double.Parse(dgBahBascol["Mbg_dgBahBascol", i].Value.ToString().Trim().Replace(",", "")) > 0)
                    {
                        // Both weighbridge flag cells null is refused; a single null cell throws
                        // on ToString in the next test.
                        if (dgBahBascol["P_User_dgBahBascol", i].Value == null && dgBahBascol["P_Sh_dgBahBascol", i].Value == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) باسکول انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            // Return before the weighbridge flags are parsed.
                            return;
                        }
                        // Example: "False" and "False" is refused as no option chosen.
                        if (Convert.ToBoolean(dgBahBascol["P_User_dgBahBascol", i].Value.ToString()) == false && Convert.ToBoolean(dgBahBascol["P_Sh_dgBahBascol", i].Value.ToString()) == false)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) باسکول انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Example: "True" and "True" is refused as both options chosen.
                        if (Convert.ToBoolean(dgBahBascol["P_User_dgBahBascol", i].Value.ToString()) == true && Convert.ToBoolean(dgBahBascol["P_Sh_dgBahBascol", i].Value.ToString()) == true)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) باسکول انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            // Past this point exactly one weighbridge flag is true.
                            return;
                        }
                        // With P_Sh set, the weighbridge cost must carry its own ledger account
                        // and, if required, a detail account.
                        if (Convert.ToBoolean(dgBahBascol["P_Sh_dgBahBascol", i].Value.ToString()) == true && double.Parse(dgBahBascol["Mbg_dgBahBascol", i].Value.ToString().Trim().Replace(",", "")) > 0)
                        {
                            //بررسی ترازی هزینه باسکول
                            if (dgBahBascol["Cd_Moen_dgBahBascol", i].Value.ToString().Trim() == "" || dgBahBascol["Nam_Moen_dgBahBascol", i].Value.ToString().Trim() == "")
                            {
                                // Message for a blank weighbridge cost ledger code or name.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای مبلغ هزینه(بهای تمام شده) باسکول انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                // Return before the weighbridge cost ledger lookup.
                                return;
                            }
                            // The weighbridge cost ledger is looked up by code, quotes doubled, as
                            // for income.
                            dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBahBascol["Cd_Moen_dgBahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means the weighbridge cost ledger code is unknown.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                // Return before the weighbridge cost ledger name is rewritten.
                                return;
                            }
                            // The weighbridge cost ledger name is refreshed before dtSearch is
                            // reused.
                            dgBahBascol["Nam_Moen_dgBahBascol", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            //بررسی ترازی هزینه باسکول تفصیل دار
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                            {
                                // For the weighbridge cost, both detail cells empty is refused as
                                // not entered.
                                if ((dgBahBascol["Cd_Tafsl_dgBahBascol", i].Value.ToString().Trim() == "" && dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value.ToString().Trim() == ""))
                                {
                                    // Message for both weighbridge cost detail cells blank.
                                    FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل برای مبلغ هزینه(بهای تمام شده) باسکول وارد نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                    // Return before any weighbridge cost detail lookup.
                                    return;
                                }
                                // For the weighbridge cost, one detail cell without the other is
                                // refused.
                                if ((dgBahBascol["Cd_Tafsl_dgBahBascol", i].Value.ToString().Trim() != "" && dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value.ToString().Trim() == "") || (dgBahBascol["Cd_Tafsl_dgBahBascol", i].Value.ToString().Trim() == "" && dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value.ToString().Trim() != ""))
                                {
                                    // Message for a one-sided weighbridge cost detail entry.
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                    // Return with the refreshed cost ledger name kept.
                                    return;
                                }
                                // The detail table for the weighbridge cost comes from its own
                                // Name_tbl_Hesab cell.
                                if (dgBahBascol["Name_tbl_Hesab_dgBahBascol", i].Value.ToString().Trim() == "tbl_Sarfasl")
                                {
                                    // The weighbridge cost detail code is read as a ledger code.
                                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBahBascol["Cd_Tafsl_dgBahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    // Zero rows means it is not a ledger code.
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // The stored ledger name replaces the typed weighbridge cost
                                    // detail name.
                                    dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                }
                                else if (dgBahBascol["Name_tbl_Hesab_dgBahBascol", i].Value.ToString().Trim() == "tbl_Anbar")
                                {
                                    // Warehouse lookup by Code_Anbar for the weighbridge cost.
                                    dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + dgBahBascol["Cd_Tafsl_dgBahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // Name_Anbar is written into the weighbridge cost detail-name
                                    // cell.
                                    dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                                }
                                else if (dgBahBascol["Name_tbl_Hesab_dgBahBascol", i].Value.ToString().Trim() == "tbl_Sandog")
                                {
                                    // The cash-box lookup for the weighbridge cost matches the
                                    // detail-code column.
                                    dtSearch = s1_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dgBahBascol["Cd_Tafsl_dgBahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // Name_Sandog is written into the detail-name cell.
                                    dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                                }
                                else if (dgBahBascol["Name_tbl_Hesab_dgBahBascol", i].Value.ToString().Trim() == "tbl_Hesab")
                                {
                                    // The bank-account lookup for the weighbridge cost matches the
                                    // detail-code column.
                                    dtSearch = s1_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dgBahBascol["Cd_Tafsl_dgBahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // The account number goes into the weighbridge cost
                                    // detail-name cell.
                                    dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                }
                                else if (dgBahBascol["Name_tbl_Hesab_dgBahBascol", i].Value.ToString().Trim() == "tbl_SA")
                                {
                                    // The tbl_SA lookup for the weighbridge cost matches the
                                    // detail-code column.
                                    dtSearch = s1_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + dgBahBascol["Cd_Tafsl_dgBahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // N_Taraf_SA is written into the detail-name cell.
                                    dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                                }
                                else if (dgBahBascol["Name_tbl_Hesab_dgBahBascol", i].Value.ToString().Trim() == "tbl_Tankhah")
                                {
                                    // The petty-cash name for the weighbridge cost comes through
                                    // the inner join, so a record without a matching party returns
                                    // no rows.
                                    dtSearch = s1_class.select("select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah " +
                                                          "inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab" +
                                                          " where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dgBahBascol["Cd_Tafsl_dgBahBascol", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    // Zero rows means an unknown code or no joined party.
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // The joined party name is written into the weighbridge cost
                                    // detail-name cell.
                                    dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                }
                                else if (dgBahBascol["Name_tbl_Hesab_dgBahBascol", i].Value.ToString().Trim() == "tbl_TarafHesab")
                                {
                                    // A party detail on the weighbridge cost is matched by ID
                                    // through SqlNumber.
                                    dtSearch = s1_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + SqlNumber(dgBahBascol["ID_tbl_Hesab_dgBahBascol", i].Value.ToString().Trim()));
                                    // Zero rows means an unknown or unparseable party ID.
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // The party name replaces the typed detail name; the typed
                                    // code is not compared.
                                    dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                }
                                else if (dgBahBascol["Name_tbl_Hesab_dgBahBascol", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                                {
                                    // The tbl_SayerTafsil lookup for the weighbridge cost goes by
                                    // ID through SqlNumber.
                                    dtSearch = s1_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + SqlNumber(dgBahBascol["ID_tbl_Hesab_dgBahBascol", i].Value.ToString().Trim()));
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // Name_SayerTafsil is written into the detail-name cell.
                                    dgBahBascol["Nam_Tafsl_dgBahBascol", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                                }
                                else
                                {
                                    // This clones the weighbridge cost ledger lookup, keeping its
                                    // columns and no rows.
                                    dtSearch = dtSearch.Clone();
                                    // Always true for the empty clone, so an unlisted or blank
                                    // table name is refused.
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        // The return leaves dtSearch as an empty table.
                                        return;
                                    }
                                }
                            }
                        }
                        // A positive weighbridge cost paid under P_Sh must also name a party; "0"
                        // and "" mean none.
                        if (Convert.ToBoolean(dgBahBascol["P_User_dgBahBascol", i].Value.ToString()) == false && Convert.ToBoolean(dgBahBascol["P_Sh_dgBahBascol", i].Value.ToString()) == true && double.Parse(dgBahBascol["Mbg_dgBahBascol", i].Value.ToString().Trim().Replace(",", "")) > 0)
                        {
                            //بررسی ترازی طرف حساب هزینه باسکول
                            if (dgBahBascol["ID_tbl_TarafHesab_dgBahBascol", i].Value.ToString() == "0" || dgBahBascol["ID_tbl_TarafHesab_dgBahBascol", i].Value.ToString() == "")
                            {
                                // "0" or "" stops the weighbridge cost here before any party
                                // query.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                // Return before the party query.
                                return;
                            }
                            // Only existence is checked for the weighbridge cost party.
                            dtSearch = s1_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + SqlNumber(dgBahBascol["ID_tbl_TarafHesab_dgBahBascol", i].Value.ToString().Trim()));
                            // Zero rows means the ID matches no party or could not be parsed.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                // Message for a weighbridge cost party missing from
                                // tbl_TarafHesab.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) باسکول در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                // Last weighbridge check; the other-income and other-cost lines
                                // follow only when it passes.
                                return;
                            }
                        }
                    }

                    
                    

                    
                    //بررسی ترازی درآمدسایر
                    if (dgDarAmadSayer["Cd_Moen_dgDarAmadSayer", i].Value.ToString().Trim() == "" || dgDarAmadSayer["Nam_Moen_dgDarAmadSayer", i].Value.ToString().Trim() == "")
                    {
                        // The other-income line needs ledger code and name even when its amount is
                        // zero.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای مبلغ درآمد سایر انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        // Message for a blank other-income code or name; the three earlier line
                        // types have all passed.
                        return;
                    }
                    // The other-income ledger is looked up by code; its Tafsir_Pazir decides
                    // whether a detail account is required.
                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgDarAmadSayer["Cd_Moen_dgDarAmadSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                    // Zero rows means the other-income code is not in tbl_Sarfasl.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        // Message for an other-income ledger missing from tbl_Sarfasl.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین وارد شده برای مبلغ درآمد سایر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        // Return before the other-income name cell is rewritten.
                        return;
                    }
                    // The other-income ledger name is overwritten with the stored name.
                    dgDarAmadSayer["Nam_Moen_dgDarAmadSayer", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // This test must precede the detail lookups that replace dtSearch.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                    {
                        // For other income, both detail cells empty means no detail account was
                        // entered.
                        if ((dgDarAmadSayer["Cd_Tafsl_dgDarAmadSayer", i].Value.ToString().Trim() == "" && dgDarAmadSayer["Nam_Tafsl_dgDarAmadSayer", i].Value.ToString().Trim() == ""))
                        {
                            // Message for both other-income detail cells blank under a
                            // detail-bearing ledger.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل برای مبلغ درآمد سایر وارد نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            // Return before any other-income detail lookup.
                            return;
                        }
                        // For other income, exactly one detail cell filled is refused as invalid.
                        if ((dgDarAmadSayer["Cd_Tafsl_dgDarAmadSayer", i].Value.ToString().Trim() != "" && dgDarAmadSayer["Nam_Tafsl_dgDarAmadSayer", i].Value.ToString().Trim() == "") || (dgDarAmadSayer["Cd_Tafsl_dgDarAmadSayer", i].Value.ToString().Trim() == "" && dgDarAmadSayer["Nam_Tafsl_dgDarAmadSayer", i].Value.ToString().Trim() != ""))
                        {
                            // Message for a one-sided other-income detail entry.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای مبلغ درآمد سایر نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            // Return; the other-income ledger name refreshed above stays written.
                            return;
                        }
                        // The table named in Name_tbl_Hesab of the other-income row decides where
                        // the detail code is looked up.
                        if (dgDarAmadSayer["Name_tbl_Hesab_dgDarAmadSayer", i].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            // The other-income detail code is read as a ledger code, and only its
                            // name is fetched.
                            dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgDarAmadSayer["Cd_Tafsl_dgDarAmadSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means the detail code is not a ledger code.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای مبلغ درآمد سایر در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                            // The stored ledger name replaces the typed other-income detail name.
                            dgDarAmadSayer["Nam_Tafsl_dgDarAmadSayer", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (dgDarAmadSayer["Name_tbl_Hesab_dgDarAmadSayer", i].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            // Warehouse lookup by Code_Anbar for other income.
                            dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + dgDarAmadSayer["Cd_Tafsl_dgDarAmadSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای مبلغ درآمد سایر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                            // Name_Anbar is written into the other-income detail-name cell.
                            dgDarAmadSayer["Nam_Tafsl_dgDarAmadSayer", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (dgDarAmadSayer["Name_tbl_Hesab_dgDarAmadSayer", i].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            // The cash-box lookup for other income matches the detail-code column.
                            dtSearch = s1_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dgDarAmadSayer["Cd_Tafsl_dgDarAmadSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای مبلغ درآمد سایر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                            // Name_Sandog is written into the detail-name cell.
                            dgDarAmadSayer["Nam_Tafsl_dgDarAmadSayer", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (dgDarAmadSayer["Name_tbl_Hesab_dgDarAmadSayer", i].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            // The bank-account lookup for other income matches the detail-code
                            // column.
                            dtSearch = s1_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dgDarAmadSayer["Cd_Tafsl_dgDarAmadSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای مبلغ درآمد سایر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                            // The account number goes into the other-income detail-name cell.
                            dgDarAmadSayer["Nam_Tafsl_dgDarAmadSayer", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (dgDarAmadSayer["Name_tbl_Hesab_dgDarAmadSayer", i].Value.ToString().Trim() == "tbl_SA")
                        {
                            // The tbl_SA lookup for other income matches the detail-code column.
                            dtSearch = s1_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + dgDarAmadSayer["Cd_Tafsl_dgDarAmadSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای مبلغ درآمد سایر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                            // N_Taraf_SA is written into the detail-name cell.
                            dgDarAmadSayer["Nam_Tafsl_dgDarAmadSayer", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (dgDarAmadSayer["Name_tbl_Hesab_dgDarAmadSayer", i].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            // The petty-cash name for other income comes through the join with
                            // tbl_TarafHesab.
                            dtSearch = s1_class.select("select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah " +
                                                          "inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab" +
                                                          " where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dgDarAmadSayer["Cd_Tafsl_dgDarAmadSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means an unknown petty-cash code or no joined party.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای مبلغ درآمد سایر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                            // The joined party name is written into the other-income detail-name
                            // cell.
                            dgDarAmadSayer["Nam_Tafsl_dgDarAmadSayer", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgDarAmadSayer["Name_tbl_Hesab_dgDarAmadSayer", i].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // Party detail for other income is matched by ID through SqlNumber.
                            dtSearch = s1_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + SqlNumber(dgDarAmadSayer["ID_tbl_Hesab_dgDarAmadSayer", i].Value.ToString().Trim()));
                            // Zero rows means an unknown or unparseable party ID.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای مبلغ درآمد سایر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                            // The party name replaces the typed detail name; the typed code is not
                            // compared.
                            dgDarAmadSayer["Nam_Tafsl_dgDarAmadSayer", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgDarAmadSayer["Name_tbl_Hesab_dgDarAmadSayer", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            // The tbl_SayerTafsil lookup for other income goes by ID through
                            // SqlNumber.
                            dtSearch = s1_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + SqlNumber(dgDarAmadSayer["ID_tbl_Hesab_dgDarAmadSayer", i].Value.ToString().Trim()));
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای مبلغ درآمد سایر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                            // Name_SayerTafsil is written into the detail-name cell.
                            dgDarAmadSayer["Nam_Tafsl_dgDarAmadSayer", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            // This clones the other-income ledger lookup, keeping its columns and
                            // no rows.
                            dtSearch = dtSearch.Clone();
                            // For the empty clone this test is always true, so an unlisted or
                            // blank table name is refused.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".تفصیل وارد شده برای مبلغ درآمد سایر نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                // The return leaves dtSearch as an empty table.
                                return;
                            }
                        }
                    }
                    //بررسی ترازی بهایسایر
                    if (double.Parse(dgBahSayer["Mbg_dgBahSayer", i].Value.ToString().Trim().Replace(",", "")) <= 0)
                    {
                        // With a zero or negative other cost, neither payment option may be
                        // ticked.
                        if (Convert.ToBoolean(dgBahSayer["P_User_dgBahSayer", i].Value.ToString()) == true || Convert.ToBoolean(dgBahSayer["P_Sh_dgBahSayer", i].Value.ToString()) == true)
                        {
                            // Message for a zero or negative other cost with a payment option
                            // ticked.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) سایر انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            // Return; the positive-amount block is not entered.
                            return;
                        }
                    }
                    // A positive other cost needs exactly one payment option; commas are stripped
                    // before parsing.
                    if (double.Parse(dgBahSayer["Mbg_dgBahSayer", i].Value.ToString().Trim().Replace(",", "")) > 0)
                    {
                        // Both other-cost flag cells null is refused; a single null cell throws on
                        // ToString in the next test.
                        if (dgBahSayer["P_User_dgBahSayer", i].Value == null && dgBahSayer["P_Sh_dgBahSayer", i].Value == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) سایر انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            // Return before the other-cost flags are parsed.
                            return;
                        }
                        // Example: "False" and "False" is refused as no option chosen.
                        if (Convert.ToBoolean(dgBahSayer["P_User_dgBahSayer", i].Value.ToString()) == false && Convert.ToBoolean(dgBahSayer["P_Sh_dgBahSayer", i].Value.ToString()) == false)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) سایر انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Example: "True" and "True" is refused as both options chosen.
                        if (Convert.ToBoolean(dgBahSayer["P_User_dgBahSayer", i].Value.ToString()) == true && Convert.ToBoolean(dgBahSayer["P_Sh_dgBahSayer", i].Value.ToString()) == true)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " گزینه درستی جهت پرداخت مبلغ هزینه(بهای تمام شده) سایر انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            // Past this point exactly one other-cost flag is true.
                            return;
                        }
                        // With P_Sh set, the other cost must carry its own ledger account and, if
                        // required, a detail account.
                        if (Convert.ToBoolean(dgBahSayer["P_Sh_dgBahSayer", i].Value.ToString()) == true && double.Parse(dgBahSayer["Mbg_dgBahSayer", i].Value.ToString().Trim().Replace(",", "")) > 0)
                        {
                            //بررسی ترازی هزینه سایر
                            if (dgBahSayer["Cd_Moen_dgBahSayer", i].Value.ToString().Trim() == "" || dgBahSayer["Nam_Moen_dgBahSayer", i].Value.ToString().Trim() == "")
                            {
                                // Message for a blank other-cost ledger code or name.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای مبلغ هزینه(بهای تمام شده) سایر انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                // Return before the other-cost ledger lookup.
                                return;
                            }
                            // The other-cost ledger is looked up by code, quotes doubled, as for
                            // income.
                            dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBahSayer["Cd_Moen_dgBahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // Zero rows means the other-cost ledger code is unknown.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                // Return before the other-cost ledger name is rewritten.
                                return;
                            }
                            // The other-cost ledger name is refreshed before dtSearch is reused.
                            dgBahSayer["Nam_Moen_dgBahSayer", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            //بررسی ترازی هزینه سایر تفصیل دار
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                            {
                                // For the other cost, both detail cells empty is refused as not
                                // entered.
                                if ((dgBahSayer["Cd_Tafsl_dgBahSayer", i].Value.ToString().Trim() == "" && dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value.ToString().Trim() == ""))
                                {
                                    // Message for both other-cost detail cells blank.
                                    FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل برای مبلغ هزینه(بهای تمام شده) سایر وارد نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                    // Return before any other-cost detail lookup.
                                    return;
                                }
                                // For the other cost, one detail cell without the other is
                                // refused.
                                if ((dgBahSayer["Cd_Tafsl_dgBahSayer", i].Value.ToString().Trim() != "" && dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value.ToString().Trim() == "") || (dgBahSayer["Cd_Tafsl_dgBahSayer", i].Value.ToString().Trim() == "" && dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value.ToString().Trim() != ""))
                                {
                                    // Message for a one-sided other-cost detail entry.
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) سایر نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                    // Return with the refreshed cost ledger name kept.
                                    return;
                                }
                                // The detail table for the other cost comes from its own
                                // Name_tbl_Hesab cell.
                                if (dgBahSayer["Name_tbl_Hesab_dgBahSayer", i].Value.ToString().Trim() == "tbl_Sarfasl")
                                {
                                    // The other-cost detail code is read as a ledger code.
                                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBahSayer["Cd_Tafsl_dgBahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    // Zero rows means it is not a ledger code.
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // The stored ledger name replaces the typed other-cost detail
                                    // name.
                                    dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                }
                                else if (dgBahSayer["Name_tbl_Hesab_dgBahSayer", i].Value.ToString().Trim() == "tbl_Anbar")
                                {
                                    // Warehouse lookup by Code_Anbar for the other cost.
                                    dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + dgBahSayer["Cd_Tafsl_dgBahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // Name_Anbar is written into the other-cost detail-name cell.
                                    dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                                }
                                else if (dgBahSayer["Name_tbl_Hesab_dgBahSayer", i].Value.ToString().Trim() == "tbl_Sandog")
                                {
                                    // The cash-box lookup for the other cost matches the
                                    // detail-code column.
                                    dtSearch = s1_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dgBahSayer["Cd_Tafsl_dgBahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // Name_Sandog is written into the detail-name cell.
                                    dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                                }
                                else if (dgBahSayer["Name_tbl_Hesab_dgBahSayer", i].Value.ToString().Trim() == "tbl_Hesab")
                                {
                                    // The bank-account lookup for the other cost matches the
                                    // detail-code column.
                                    dtSearch = s1_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dgBahSayer["Cd_Tafsl_dgBahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // The account number goes into the other-cost detail-name
                                    // cell.
                                    dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                }
                                else if (dgBahSayer["Name_tbl_Hesab_dgBahSayer", i].Value.ToString().Trim() == "tbl_SA")
                                {
                                    // The tbl_SA lookup for the other cost matches the detail-code
                                    // column.
                                    dtSearch = s1_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + dgBahSayer["Cd_Tafsl_dgBahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // N_Taraf_SA is written into the detail-name cell.
                                    dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                                }
                                else if (dgBahSayer["Name_tbl_Hesab_dgBahSayer", i].Value.ToString().Trim() == "tbl_Tankhah")
                                {
                                    // The petty-cash name for the other cost comes through the
                                    // inner join, so a record without a matching party returns no
                                    // rows.
                                    dtSearch = s1_class.select("select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah " +
                                                          "inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab" +
                                                          " where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dgBahSayer["Cd_Tafsl_dgBahSayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                    // Zero rows means an unknown code or no joined party.
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // The joined party name is written into the other-cost
                                    // detail-name cell.
                                    dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                }
                                else if (dgBahSayer["Name_tbl_Hesab_dgBahSayer", i].Value.ToString().Trim() == "tbl_TarafHesab")
                                {
                                    // A party detail on the other cost is matched by ID through
                                    // SqlNumber.
                                    dtSearch = s1_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + SqlNumber(dgBahSayer["ID_tbl_Hesab_dgBahSayer", i].Value.ToString().Trim()));
                                    // Zero rows means an unknown or unparseable party ID.
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // The party name replaces the typed detail name; the typed
                                    // code is not compared.
                                    dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                }
                                else if (dgBahSayer["Name_tbl_Hesab_dgBahSayer", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                                {
                                    // The tbl_SayerTafsil lookup for the other cost goes by ID
                                    // through SqlNumber.
                                    dtSearch = s1_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + SqlNumber(dgBahSayer["ID_tbl_Hesab_dgBahSayer", i].Value.ToString().Trim()));
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                    // Name_SayerTafsil is written into the detail-name cell.
                                    dgBahSayer["Nam_Tafsl_dgBahSayer", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                                }
                                else
                                {
                                    // This clones the other-cost ledger lookup, keeping its
                                    // columns and no rows.
                                    dtSearch = dtSearch.Clone();
                                    // Always true for the empty clone, so an unlisted or blank
                                    // table name is refused.
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تفصیل وارد شده برای مبلغ هزینه(بهای تمام شده) سایر نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        // The return leaves dtSearch as an empty table.
                                        return;
                                    }
                                }
                            }
                        }
                        // This is the last check: a positive other cost paid under P_Sh must name
                        // a party. Passing it means every line has validated.
                        if (Convert.ToBoolean(dgBahSayer["P_User_dgBahSayer", i].Value.ToString()) == false && Convert.ToBoolean(dgBahSayer["P_Sh_dgBahSayer", i].Value.ToString()) == true && double.Parse(dgBahSayer["Mbg_dgBahSayer", i].Value.ToString().Trim().Replace(",", "")) > 0)
                        {
                            //بررسی ترازی طرف حساب هزینه سایر
                            if (dgBahSayer["ID_tbl_TarafHesab_dgBahSayer", i].Value.ToString() == "0" || dgBahSayer["ID_tbl_TarafHesab_dgBahSayer", i].Value.ToString() == "")
                            {
                                // "0" or "" stops the other cost here before any party query.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) سایر انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                // Return before the party query.
                                return;
                            }
                            // Only existence is checked for the other-cost party; its name cell is
                            // not refreshed.
                            dtSearch = s1_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + SqlNumber(dgBahSayer["ID_tbl_TarafHesab_dgBahSayer", i].Value.ToString().Trim()));
                            // Zero rows means the ID matches no party or could not be parsed.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                // Message for an other-cost party missing from tbl_TarafHesab.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " طرف حساب هزینه وارد شده برای مبلغ هزینه(بهای تمام شده) سایر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                // Return; reaching the loop's end instead means the loop finishes
                                // and leaves the shared field i at 1.
                                return;
                            }
                        }
                    }
                    
                }

                



                //ذخیره در جدول موقت
                if (dgHaml_Barname.Enabled == false && dgHaml_Barname.Rows.Count > 0)
                {
                    // This is the update path: while the list grid is disabled and holds rows, the
                    // entry form is written back into the grid's current row instead of adding
                    // one. CurrentRow must point at the row being edited. Cells are addressed by
                    // column name or, for the carrier name in the first column, by position, so
                    // assignment order does not matter here.
                    dgHaml_Barname[0, dgHaml_Barname.CurrentRow.Index].Value = cmbtbl_Comp_Barbari.Text;
                    // The vehicle's display text goes into Nm_Khod; the carrier's went into column
                    // 0 by position on the line above.
                    dgHaml_Barname["Nm_Khod", dgHaml_Barname.CurrentRow.Index].Value = cmbtbl_Khod.Text;
                    // The selected values are stored as the objects the combo boxes return, not as
                    // their text.
                    dgHaml_Barname["ID_tbl_Comp_Barbari", dgHaml_Barname.CurrentRow.Index].Value = cmbtbl_Comp_Barbari.SelectedValue;
                    // These assignments cover 19 waybill columns. The add branch's twentieth
                    // value, the literal "0", has no named assignment here, so that column keeps
                    // whatever the edited row already held.
                    dgHaml_Barname["ID_tbl_Khod", dgHaml_Barname.CurrentRow.Index].Value = cmbtbl_Khod.SelectedValue;
                    // Text is copied as typed in this branch, whereas the add branch below trims
                    // it.
                    dgHaml_Barname["N_Barname", dgHaml_Barname.CurrentRow.Index].Value = txtN_Barname.Text;
                    // The waybill number was only tested for blankness after trimming; here it is
                    // stored with any surrounding spaces.
                    dgHaml_Barname["Dt_Barname", dgHaml_Barname.CurrentRow.Index].Value = txtDt_Barname.Text;
                    // Date text as typed; only a blank date or the bare separators were refused,
                    // so any other partial date is stored.
                    dgHaml_Barname["Tm_Barname", dgHaml_Barname.CurrentRow.Index].Value = timPicker_Tm_Barname.Text;
                    // The first time text, whose two parts were range-checked above.
                    dgHaml_Barname["Tm_Barname1", dgHaml_Barname.CurrentRow.Index].Value = timPicker_Tm_Barname1.Text;
                    // The waybill description is not checked anywhere in this handler.
                    dgHaml_Barname["Dc_Barname", dgHaml_Barname.CurrentRow.Index].Value = txtDc_Barname.Text;
                    // The party name, required non-blank above, is stored untrimmed.
                    dgHaml_Barname["Nam_Taraf_Barname", dgHaml_Barname.CurrentRow.Index].Value = txtNam_Taraf_Barname.Text;
                    // The national ID text is not checked in this handler and is stored as typed.
                    dgHaml_Barname["Nationalid_Taraf_Barname", dgHaml_Barname.CurrentRow.Index].Value = txtNationalid_Taraf_Barname.Text;
                    // The telephone text is not checked in this handler.
                    dgHaml_Barname["Tell_Taraf_Barname", dgHaml_Barname.CurrentRow.Index].Value = txtTell_Taraf_Barname.Text;
                    // The address text is not checked in this handler.
                    dgHaml_Barname["Address_Taraf_Barname", dgHaml_Barname.CurrentRow.Index].Value = txtAddress_Taraf_Barname.Text;
                    // The empty weight is neither parsed nor checked here, so any text is stored.
                    dgHaml_Barname["Vz_Khali", dgHaml_Barname.CurrentRow.Index].Value = txtVz_Khali.Text;
                    // The full weight is likewise stored without being parsed.
                    dgHaml_Barname["Vz_Por", dgHaml_Barname.CurrentRow.Index].Value = txtVz_Por.Text;
                    // The weighed weight was parsed and held non-negative above; its raw box text
                    // is what is stored.
                    dgHaml_Barname["Vz_Tozin", dgHaml_Barname.CurrentRow.Index].Value = txtVz_Tozin.Text;
                    // This weight box is not parsed or checked in this handler.
                    dgHaml_Barname["Vz_DsK", dgHaml_Barname.CurrentRow.Index].Value = txtVz_DsK.Text;
                    // This weight box is not parsed or checked either.
                    dgHaml_Barname["Vz_MgK", dgHaml_Barname.CurrentRow.Index].Value = txtVz_MgK.Text;
                    // The net weight passed the non-negative test and, for a vehicle whose limit
                    // is enforced, the limit test.
                    dgHaml_Barname["Vz_Khales", dgHaml_Barname.CurrentRow.Index].Value = txtVz_Khales.Text;
                    // Every line-grid value is stored as the cell's string form, so an amount
                    // entered with commas is stored with its commas.
                    dgHaml_Barname["Cd_Moen_DarAmadKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadKeraye["Cd_Moen_dgDarAmadKeraye", 0].Value.ToString();
                    // The income ledger name stored here is the one written in from tbl_Sarfasl
                    // during validation, not the typed text.
                    dgHaml_Barname["Nam_Moen_DarAmadKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadKeraye["Nam_Moen_dgDarAmadKeraye", 0].Value.ToString();
                    // The detail code as typed; for party and other-detail tables it was never
                    // compared with the database.
                    dgHaml_Barname["Cd_Tafsl_DarAmadKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadKeraye["Cd_Tafsl_dgDarAmadKeraye", 0].Value.ToString();
                    // For a detail-bearing ledger this is the looked-up name or account number;
                    // otherwise it is whatever text the cell held.
                    dgHaml_Barname["Nam_Tafsl_DarAmadKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadKeraye["Nam_Tafsl_dgDarAmadKeraye", 0].Value.ToString();
                    // The table name that chose the detail lookup is stored alongside the code.
                    dgHaml_Barname["Name_tbl_Hesab_DarAmadKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadKeraye["Name_tbl_Hesab_dgDarAmadKeraye", 0].Value.ToString();
                    // The detail ID, used only by the party and other-detail lookups, is stored as
                    // text.
                    dgHaml_Barname["ID_tbl_Hesab_DarAmadKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadKeraye["ID_tbl_Hesab_dgDarAmadKeraye", 0].Value.ToString();
                    dgHaml_Barname["Mbg_DarAmadKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadKeraye["Mbg_dgDarAmadKeraye", 0].Value.ToString();
                    // This cell is first read here, so a null value throws into the catch block
                    // after the cells above have already been overwritten.
                    dgHaml_Barname["Mbg_Maliyat_DarAmadKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadKeraye["Mbg_Maliyat_dgDarAmadKeraye", 0].Value.ToString();
                    // Also first read here, with no check beforehand.
                    dgHaml_Barname["Darsad_Maliyat_DarAmadKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadKeraye["Darsad_Maliyat_dgDarAmadKeraye", 0].Value.ToString();
                    // The cost ledger code is stored even when the cost is paid under P_User or is
                    // zero, cases in which it was never checked.
                    dgHaml_Barname["Cd_Moen_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["Cd_Moen_dgBahKeraye", 0].Value.ToString();
                    // Refreshed from the database only when P_Sh was set on a positive amount.
                    dgHaml_Barname["Nam_Moen_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["Nam_Moen_dgBahKeraye", 0].Value.ToString();
                    // The cost detail code, checked only under P_Sh with a detail-bearing ledger.
                    dgHaml_Barname["Cd_Tafsl_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["Cd_Tafsl_dgBahKeraye", 0].Value.ToString();
                    // The cost detail name, looked up under the same conditions as the code.
                    dgHaml_Barname["Nam_Tafsl_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["Nam_Tafsl_dgBahKeraye", 0].Value.ToString();
                    // The table name that chose the cost detail lookup.
                    dgHaml_Barname["Name_tbl_Hesab_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["Name_tbl_Hesab_dgBahKeraye", 0].Value.ToString();
                    // The cost detail ID, used only for party and other-detail tables.
                    dgHaml_Barname["ID_tbl_Hesab_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["ID_tbl_Hesab_dgBahKeraye", 0].Value.ToString();
                    // The amount that picked the payment-option rule above is stored in its
                    // original text.
                    dgHaml_Barname["Mbg_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["Mbg_dgBahKeraye", 0].Value.ToString();
                    // First read here; a null cell throws into the catch block partway through the
                    // update.
                    dgHaml_Barname["Mbg_Maliyat_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["Mbg_Maliyat_dgBahKeraye", 0].Value.ToString();
                    // Also first read here, with no check beforehand.
                    dgHaml_Barname["Darsad_Maliyat_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["Darsad_Maliyat_dgBahKeraye", 0].Value.ToString();
                    // The party name as entered; only the ID beside it was checked, and only under
                    // P_Sh.
                    dgHaml_Barname["Name_TarafHesab_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["Name_TarafHesab_dgBahKeraye", 0].Value.ToString();
                    // The party ID, which passed the "0", blank and existence checks when P_Sh was
                    // set.
                    dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["ID_tbl_TarafHesab_dgBahKeraye", 0].Value.ToString();

                    // The payment flags are stored as bool text, "True" or "False", the same form
                    // the checks above parse with Convert.ToBoolean.
                    dgHaml_Barname["P_User_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["P_User_dgBahKeraye", 0].Value.ToString();
                    // P_Sh, together with P_User above, is stored as one of the two combinations
                    // the checks allowed.
                    dgHaml_Barname["P_Sh_BahKeraye", dgHaml_Barname.CurrentRow.Index].Value = dgBahKeraye["P_Sh_dgBahKeraye", 0].Value.ToString();



                    // The insurance income and cost cells are copied by name, in the same column
                    // pattern as freight.
                    dgHaml_Barname["Cd_Moen_DarAmadBim", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadBim["Cd_Moen_dgDarAmadBim", 0].Value.ToString();
                    // The insurance income ledger name, refreshed from tbl_Sarfasl during
                    // validation.
                    dgHaml_Barname["Nam_Moen_DarAmadBim", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadBim["Nam_Moen_dgDarAmadBim", 0].Value.ToString();
                    dgHaml_Barname["Cd_Tafsl_DarAmadBim", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadBim["Cd_Tafsl_dgDarAmadBim", 0].Value.ToString();
                    // For a detail-bearing insurance income ledger, this is the looked-up name.
                    dgHaml_Barname["Nam_Tafsl_DarAmadBim", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadBim["Nam_Tafsl_dgDarAmadBim", 0].Value.ToString();
                    dgHaml_Barname["Name_tbl_Hesab_DarAmadBim", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadBim["Name_tbl_Hesab_dgDarAmadBim", 0].Value.ToString();
                    dgHaml_Barname["ID_tbl_Hesab_DarAmadBim", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadBim["ID_tbl_Hesab_dgDarAmadBim", 0].Value.ToString();
                    dgHaml_Barname["Mbg_DarAmadBim", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadBim["Mbg_dgDarAmadBim", 0].Value.ToString();
                    // The insurance income tax amount is first read here and has no check
                    // beforehand.
                    dgHaml_Barname["Mbg_Maliyat_DarAmadBim", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadBim["Mbg_Maliyat_dgDarAmadBim", 0].Value.ToString();
                    dgHaml_Barname["Darsad_Maliyat_DarAmadBim", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadBim["Darsad_Maliyat_dgDarAmadBim", 0].Value.ToString();
                    // The insurance cost ledger code, checked only under P_Sh with a positive
                    // amount.
                    dgHaml_Barname["Cd_Moen_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["Cd_Moen_dgBahBim", 0].Value.ToString();
                    dgHaml_Barname["Nam_Moen_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["Nam_Moen_dgBahBim", 0].Value.ToString();
                    dgHaml_Barname["Cd_Tafsl_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["Cd_Tafsl_dgBahBim", 0].Value.ToString();
                    // The insurance cost detail name, refreshed only when that ledger required a
                    // detail account.
                    dgHaml_Barname["Nam_Tafsl_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["Nam_Tafsl_dgBahBim", 0].Value.ToString();
                    dgHaml_Barname["Name_tbl_Hesab_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["Name_tbl_Hesab_dgBahBim", 0].Value.ToString();
                    dgHaml_Barname["ID_tbl_Hesab_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["ID_tbl_Hesab_dgBahBim", 0].Value.ToString();
                    // The insurance cost amount that decided which payment rule applied.
                    dgHaml_Barname["Mbg_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["Mbg_dgBahBim", 0].Value.ToString();
                    dgHaml_Barname["Mbg_Maliyat_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["Mbg_Maliyat_dgBahBim", 0].Value.ToString();
                    dgHaml_Barname["Darsad_Maliyat_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["Darsad_Maliyat_dgBahBim", 0].Value.ToString();
                    // The insurance cost party name, never refreshed from the database.
                    dgHaml_Barname["Name_TarafHesab_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["Name_TarafHesab_dgBahBim", 0].Value.ToString();
                    // The insurance cost party ID, checked only under P_Sh.
                    dgHaml_Barname["ID_tbl_TarafHesab_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["ID_tbl_TarafHesab_dgBahBim", 0].Value.ToString();
                    dgHaml_Barname["P_User_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["P_User_dgBahBim", 0].Value.ToString();
                    // The insurance P_Sh flag, one of the two combinations the checks allowed.
                    dgHaml_Barname["P_Sh_BahBim", dgHaml_Barname.CurrentRow.Index].Value = dgBahBim["P_Sh_dgBahBim", 0].Value.ToString();



                    // The weighbridge income and cost cells are copied in the same pattern.
                    dgHaml_Barname["Cd_Moen_DarAmadBascol", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadBascol["Cd_Moen_dgDarAmadBascol", 0].Value.ToString();
                    // The weighbridge income ledger code, which was required and looked up.
                    dgHaml_Barname["Nam_Moen_DarAmadBascol", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadBascol["Nam_Moen_dgDarAmadBascol", 0].Value.ToString();
                    dgHaml_Barname["Cd_Tafsl_DarAmadBascol", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadBascol["Cd_Tafsl_dgDarAmadBascol", 0].Value.ToString();
                    // For a detail-bearing weighbridge income ledger, this is the looked-up name.
                    dgHaml_Barname["Nam_Tafsl_DarAmadBascol", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadBascol["Nam_Tafsl_dgDarAmadBascol", 0].Value.ToString();
                    dgHaml_Barname["Name_tbl_Hesab_DarAmadBascol", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadBascol["Name_tbl_Hesab_dgDarAmadBascol", 0].Value.ToString();
                    dgHaml_Barname["ID_tbl_Hesab_DarAmadBascol", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadBascol["ID_tbl_Hesab_dgDarAmadBascol", 0].Value.ToString();
                    dgHaml_Barname["Mbg_DarAmadBascol", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadBascol["Mbg_dgDarAmadBascol", 0].Value.ToString();
                    // The weighbridge income tax amount is first read here.
                    dgHaml_Barname["Mbg_Maliyat_DarAmadBascol", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadBascol["Mbg_Maliyat_dgDarAmadBascol", 0].Value.ToString();
                    dgHaml_Barname["Darsad_Maliyat_DarAmadBascol", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadBascol["Darsad_Maliyat_dgDarAmadBascol", 0].Value.ToString();
                    // The weighbridge cost ledger code, checked only under P_Sh with a positive
                    // amount.
                    dgHaml_Barname["Cd_Moen_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["Cd_Moen_dgBahBascol", 0].Value.ToString();
                    dgHaml_Barname["Nam_Moen_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["Nam_Moen_dgBahBascol", 0].Value.ToString();
                    dgHaml_Barname["Cd_Tafsl_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["Cd_Tafsl_dgBahBascol", 0].Value.ToString();
                    // The weighbridge cost detail name, refreshed only when its ledger required a
                    // detail account.
                    dgHaml_Barname["Nam_Tafsl_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["Nam_Tafsl_dgBahBascol", 0].Value.ToString();
                    dgHaml_Barname["Name_tbl_Hesab_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["Name_tbl_Hesab_dgBahBascol", 0].Value.ToString();
                    dgHaml_Barname["ID_tbl_Hesab_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["ID_tbl_Hesab_dgBahBascol", 0].Value.ToString();
                    // The weighbridge cost amount that decided which payment rule applied.
                    dgHaml_Barname["Mbg_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["Mbg_dgBahBascol", 0].Value.ToString();
                    dgHaml_Barname["Mbg_Maliyat_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["Mbg_Maliyat_dgBahBascol", 0].Value.ToString();
                    dgHaml_Barname["Darsad_Maliyat_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["Darsad_Maliyat_dgBahBascol", 0].Value.ToString();
                    // The weighbridge cost party name, stored as entered.
                    dgHaml_Barname["Name_TarafHesab_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["Name_TarafHesab_dgBahBascol", 0].Value.ToString();
                    dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["ID_tbl_TarafHesab_dgBahBascol", 0].Value.ToString();
                    dgHaml_Barname["P_User_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["P_User_dgBahBascol", 0].Value.ToString();
                    // The weighbridge P_Sh flag, one of the two combinations the checks allowed.
                    dgHaml_Barname["P_Sh_BahBascol", dgHaml_Barname.CurrentRow.Index].Value = dgBahBascol["P_Sh_dgBahBascol", 0].Value.ToString();



                    // The other income and cost cells are copied in the same pattern, all from row
                    // 0.
                    dgHaml_Barname["Cd_Moen_DarAmadSayer", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadSayer["Cd_Moen_dgDarAmadSayer", 0].Value.ToString();
                    // The other-income ledger name, refreshed from tbl_Sarfasl during validation.
                    dgHaml_Barname["Nam_Moen_DarAmadSayer", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadSayer["Nam_Moen_dgDarAmadSayer", 0].Value.ToString();
                    dgHaml_Barname["Cd_Tafsl_DarAmadSayer", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadSayer["Cd_Tafsl_dgDarAmadSayer", 0].Value.ToString();
                    // For a detail-bearing other-income ledger, this is the looked-up name.
                    dgHaml_Barname["Nam_Tafsl_DarAmadSayer", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadSayer["Nam_Tafsl_dgDarAmadSayer", 0].Value.ToString();
                    dgHaml_Barname["Name_tbl_Hesab_DarAmadSayer", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadSayer["Name_tbl_Hesab_dgDarAmadSayer", 0].Value.ToString();
                    dgHaml_Barname["ID_tbl_Hesab_DarAmadSayer", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadSayer["ID_tbl_Hesab_dgDarAmadSayer", 0].Value.ToString();
                    dgHaml_Barname["Mbg_DarAmadSayer", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadSayer["Mbg_dgDarAmadSayer", 0].Value.ToString();
                    // The other-income tax amount is first read here.
                    dgHaml_Barname["Mbg_Maliyat_DarAmadSayer", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadSayer["Mbg_Maliyat_dgDarAmadSayer", 0].Value.ToString();
                    dgHaml_Barname["Darsad_Maliyat_DarAmadSayer", dgHaml_Barname.CurrentRow.Index].Value = dgDarAmadSayer["Darsad_Maliyat_dgDarAmadSayer", 0].Value.ToString();
                    // The other-cost ledger code, checked only under P_Sh with a positive amount.
                    dgHaml_Barname["Cd_Moen_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["Cd_Moen_dgBahSayer", 0].Value.ToString();
                    dgHaml_Barname["Nam_Moen_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["Nam_Moen_dgBahSayer", 0].Value.ToString();
                    dgHaml_Barname["Cd_Tafsl_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["Cd_Tafsl_dgBahSayer", 0].Value.ToString();
                    // The other-cost detail name, refreshed only when its ledger required a detail
                    // account.
                    dgHaml_Barname["Nam_Tafsl_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["Nam_Tafsl_dgBahSayer", 0].Value.ToString();
                    dgHaml_Barname["Name_tbl_Hesab_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["Name_tbl_Hesab_dgBahSayer", 0].Value.ToString();
                    dgHaml_Barname["ID_tbl_Hesab_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["ID_tbl_Hesab_dgBahSayer", 0].Value.ToString();
                    // The other-cost amount that decided which payment rule applied.
                    dgHaml_Barname["Mbg_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["Mbg_dgBahSayer", 0].Value.ToString();
                    dgHaml_Barname["Mbg_Maliyat_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["Mbg_Maliyat_dgBahSayer", 0].Value.ToString();
                    dgHaml_Barname["Darsad_Maliyat_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["Darsad_Maliyat_dgBahSayer", 0].Value.ToString();
                    // The other-cost party name, stored as entered.
                    dgHaml_Barname["Name_TarafHesab_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["Name_TarafHesab_dgBahSayer", 0].Value.ToString();
                    dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["ID_tbl_TarafHesab_dgBahSayer", 0].Value.ToString();
                    dgHaml_Barname["P_User_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["P_User_dgBahSayer", 0].Value.ToString();
                    // The last cell written; only when it is reached has the whole current row
                    // been replaced.
                    dgHaml_Barname["P_Sh_BahSayer", dgHaml_Barname.CurrentRow.Index].Value = dgBahSayer["P_Sh_dgBahSayer", 0].Value.ToString();
                }
                else
                {
                    // Rows.Add fills columns by position, so the argument order must match the
                    // column order of dgHaml_Barname exactly. First come 20 waybill values: 17
                    // form fields, the carrier and vehicle selected values, and the literal "0".
                    // Then, for each of freight, insurance, weighbridge and other, come 9 income
                    // cells, 11 cost cells and the 2 payment flags. That is 22 per line type and
                    // 108 values in all. Adding or moving a grid column means moving the matching
                    // argument here as well as adding the named assignment in the update branch.
                    dgHaml_Barname.Rows.Add(cmbtbl_Comp_Barbari.Text, cmbtbl_Khod.Text, txtN_Barname.Text.Trim(), txtDt_Barname.Text.Trim(), timPicker_Tm_Barname.Text.Trim(), timPicker_Tm_Barname1.Text.Trim(), txtDc_Barname.Text.Trim(), txtNam_Taraf_Barname.Text.Trim(), txtNationalid_Taraf_Barname.Text.Trim(), txtTell_Taraf_Barname.Text.Trim(), txtAddress_Taraf_Barname.Text.Trim(), txtVz_Khali.Text.Trim(), txtVz_Por.Text.Trim(), txtVz_Tozin.Text.Trim(), txtVz_DsK.Text.Trim(), txtVz_MgK.Text.Trim(), txtVz_Khales.Text.Trim(), cmbtbl_Comp_Barbari.SelectedValue, cmbtbl_Khod.SelectedValue, "0"

                    , dgDarAmadKeraye["Cd_Moen_dgDarAmadKeraye", 0].Value.ToString(), dgDarAmadKeraye["Nam_Moen_dgDarAmadKeraye", 0].Value.ToString(), dgDarAmadKeraye["Cd_Tafsl_dgDarAmadKeraye", 0].Value.ToString(), dgDarAmadKeraye["Nam_Tafsl_dgDarAmadKeraye", 0].Value.ToString(), dgDarAmadKeraye["Name_tbl_Hesab_dgDarAmadKeraye", 0].Value.ToString(), dgDarAmadKeraye["ID_tbl_Hesab_dgDarAmadKeraye", 0].Value.ToString(), dgDarAmadKeraye["Mbg_dgDarAmadKeraye", 0].Value.ToString(), dgDarAmadKeraye["Mbg_Maliyat_dgDarAmadKeraye", 0].Value.ToString(), dgDarAmadKeraye["Darsad_Maliyat_dgDarAmadKeraye", 0].Value.ToString()
                    , dgBahKeraye["Cd_Moen_dgBahKeraye", 0].Value.ToString(), dgBahKeraye["Nam_Moen_dgBahKeraye", 0].Value.ToString(), dgBahKeraye["Cd_Tafsl_dgBahKeraye", 0].Value.ToString(), dgBahKeraye["Nam_Tafsl_dgBahKeraye", 0].Value.ToString(), dgBahKeraye["Name_tbl_Hesab_dgBahKeraye", 0].Value.ToString(), dgBahKeraye["ID_tbl_Hesab_dgBahKeraye", 0].Value.ToString(), dgBahKeraye["Mbg_dgBahKeraye", 0].Value.ToString(), dgBahKeraye["Mbg_Maliyat_dgBahKeraye", 0].Value.ToString(), dgBahKeraye["Darsad_Maliyat_dgBahKeraye", 0].Value.ToString(), dgBahKeraye["Name_TarafHesab_dgBahKeraye", 0].Value.ToString(), dgBahKeraye["ID_tbl_TarafHesab_dgBahKeraye", 0].Value.ToString()

                    , dgBahKeraye["P_User_dgBahKeraye", 0].Value.ToString(), dgBahKeraye["P_Sh_dgBahKeraye", 0].Value.ToString()

                    , dgDarAmadBim["Cd_Moen_dgDarAmadBim", 0].Value.ToString(), dgDarAmadBim["Nam_Moen_dgDarAmadBim", 0].Value.ToString(), dgDarAmadBim["Cd_Tafsl_dgDarAmadBim", 0].Value.ToString(), dgDarAmadBim["Nam_Tafsl_dgDarAmadBim", 0].Value.ToString(), dgDarAmadBim["Name_tbl_Hesab_dgDarAmadBim", 0].Value.ToString(), dgDarAmadBim["ID_tbl_Hesab_dgDarAmadBim", 0].Value.ToString(), dgDarAmadBim["Mbg_dgDarAmadBim", 0].Value.ToString(), dgDarAmadBim["Mbg_Maliyat_dgDarAmadBim", 0].Value.ToString(), dgDarAmadBim["Darsad_Maliyat_dgDarAmadBim", 0].Value.ToString()
                    , dgBahBim["Cd_Moen_dgBahBim", 0].Value.ToString(), dgBahBim["Nam_Moen_dgBahBim", 0].Value.ToString(), dgBahBim["Cd_Tafsl_dgBahBim", 0].Value.ToString(), dgBahBim["Nam_Tafsl_dgBahBim", 0].Value.ToString(), dgBahBim["Name_tbl_Hesab_dgBahBim", 0].Value.ToString(), dgBahBim["ID_tbl_Hesab_dgBahBim", 0].Value.ToString(), dgBahBim["Mbg_dgBahBim", 0].Value.ToString(), dgBahBim["Mbg_Maliyat_dgBahBim", 0].Value.ToString(), dgBahBim["Darsad_Maliyat_dgBahBim", 0].Value.ToString(), dgBahBim["Name_TarafHesab_dgBahBim", 0].Value.ToString(), dgBahBim["ID_tbl_TarafHesab_dgBahBim", 0].Value.ToString()

                    , dgBahBim["P_User_dgBahBim", 0].Value.ToString(), dgBahBim["P_Sh_dgBahBim", 0].Value.ToString()

                    , dgDarAmadBascol["Cd_Moen_dgDarAmadBascol", 0].Value.ToString(), dgDarAmadBascol["Nam_Moen_dgDarAmadBascol", 0].Value.ToString(), dgDarAmadBascol["Cd_Tafsl_dgDarAmadBascol", 0].Value.ToString(), dgDarAmadBascol["Nam_Tafsl_dgDarAmadBascol", 0].Value.ToString(), dgDarAmadBascol["Name_tbl_Hesab_dgDarAmadBascol", 0].Value.ToString(), dgDarAmadBascol["ID_tbl_Hesab_dgDarAmadBascol", 0].Value.ToString(), dgDarAmadBascol["Mbg_dgDarAmadBascol", 0].Value.ToString(), dgDarAmadBascol["Mbg_Maliyat_dgDarAmadBascol", 0].Value.ToString(), dgDarAmadBascol["Darsad_Maliyat_dgDarAmadBascol", 0].Value.ToString()
                    , dgBahBascol["Cd_Moen_dgBahBascol", 0].Value.ToString(), dgBahBascol["Nam_Moen_dgBahBascol", 0].Value.ToString(), dgBahBascol["Cd_Tafsl_dgBahBascol", 0].Value.ToString(), dgBahBascol["Nam_Tafsl_dgBahBascol", 0].Value.ToString(), dgBahBascol["Name_tbl_Hesab_dgBahBascol", 0].Value.ToString(), dgBahBascol["ID_tbl_Hesab_dgBahBascol", 0].Value.ToString(), dgBahBascol["Mbg_dgBahBascol", 0].Value.ToString(), dgBahBascol["Mbg_Maliyat_dgBahBascol", 0].Value.ToString(), dgBahBascol["Darsad_Maliyat_dgBahBascol", 0].Value.ToString(), dgBahBascol["Name_TarafHesab_dgBahBascol", 0].Value.ToString(), dgBahBascol["ID_tbl_TarafHesab_dgBahBascol", 0].Value.ToString()

                    , dgBahBascol["P_User_dgBahBascol", 0].Value.ToString(), dgBahBascol["P_Sh_dgBahBascol", 0].Value.ToString()

                    , dgDarAmadSayer["Cd_Moen_dgDarAmadSayer", 0].Value.ToString(), dgDarAmadSayer["Nam_Moen_dgDarAmadSayer", 0].Value.ToString(), dgDarAmadSayer["Cd_Tafsl_dgDarAmadSayer", 0].Value.ToString(), dgDarAmadSayer["Nam_Tafsl_dgDarAmadSayer", 0].Value.ToString(), dgDarAmadSayer["Name_tbl_Hesab_dgDarAmadSayer", 0].Value.ToString(), dgDarAmadSayer["ID_tbl_Hesab_dgDarAmadSayer", 0].Value.ToString(), dgDarAmadSayer["Mbg_dgDarAmadSayer", 0].Value.ToString(), dgDarAmadSayer["Mbg_Maliyat_dgDarAmadSayer", 0].Value.ToString(), dgDarAmadSayer["Darsad_Maliyat_dgDarAmadSayer", 0].Value.ToString()
                    , dgBahSayer["Cd_Moen_dgBahSayer", 0].Value.ToString(), dgBahSayer["Nam_Moen_dgBahSayer", 0].Value.ToString(), dgBahSayer["Cd_Tafsl_dgBahSayer", 0].Value.ToString(), dgBahSayer["Nam_Tafsl_dgBahSayer", 0].Value.ToString(), dgBahSayer["Name_tbl_Hesab_dgBahSayer", 0].Value.ToString(), dgBahSayer["ID_tbl_Hesab_dgBahSayer", 0].Value.ToString(), dgBahSayer["Mbg_dgBahSayer", 0].Value.ToString(), dgBahSayer["Mbg_Maliyat_dgBahSayer", 0].Value.ToString(), dgBahSayer["Darsad_Maliyat_dgBahSayer", 0].Value.ToString(), dgBahSayer["Name_TarafHesab_dgBahSayer", 0].Value.ToString(), dgBahSayer["ID_tbl_TarafHesab_dgBahSayer", 0].Value.ToString()

                    , dgBahSayer["P_User_dgBahSayer", 0].Value.ToString(), dgBahSayer["P_Sh_dgBahSayer", 0].Value.ToString());

                }
                // Totals are recomputed once the list grid holds the new or updated row. The
                // new-entry handler runs last, so nothing it changes is read by the copy above.
                Calculate_dgHaml_Barname();
                // The new-entry handler runs on both the add and update paths, but not after an
                // exception, so a failed click leaves the entry on the form for correction.
                btnNew_Haml_Barname_Click(null, null);
            }
            catch (Exception ex)
            {
                // The update path writes cell by cell, so an exception partway through can leave
                // the current list row partly overwritten. Recomputing here keeps the totals in
                // line with whatever the grid holds after the failure.
                Calculate_dgHaml_Barname();
                // The exception text is shown as it stands, and no field receives focus, unlike
                // the validation messages.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Turns a grid cell's text into a number for the ID lookups. "125" gives "125", " 42 "
        /// gives "42" because surrounding white space is accepted, and "-5" gives "-5". An empty
        /// string, null, "12a" or anything outside the long range gives "0". The result is either a
        /// long's own ToString form or "0", so callers append it straight after "=" in a WHERE
        /// clause.
        /// </summary>
        private static string SqlNumber(string value)
        {
            // TryParse uses the current culture's integer rules: "1,250" fails and gives "0",
            // while "+7" gives "7". When parsing fails, number is set to 0, but the literal "0" is
            // returned in that case anyway.
            long number;
            // A failed parse yields "0" instead of throwing, so a malformed ID never reaches the
            // click handler's catch block. The lookup runs for ID 0, and the caller's zero-rows
            // check reports the entry as missing unless a row with ID 0 exists.
            return long.TryParse(value, out number) ? number.ToString() : "0";
        }
    }
}
