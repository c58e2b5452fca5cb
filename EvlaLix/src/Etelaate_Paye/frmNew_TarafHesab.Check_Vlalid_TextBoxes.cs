/*
 * Validates the inputs of the new account-party form and shows a right-aligned Farsi message box
 * for the first check that fails. Checks that need only the controls run first: the name, the five
 * city combos and the group combo. Database lookups come next, starting with the group. The code
 * limit, bank details, dates and role checkboxes follow, then chained lookups for each address,
 * the bank data, the employee dates and every branch grid row. Each lookup calls the select method
 * of ostan_class or banchBank_class and judges the result only by its row count. Every lookup
 * writes into the shared dtSearch field, so the lookups must run one after another.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using DataLayer;
using ClassLayer.Amaliyat_Paye;
using System.Data.SqlClient;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmNew_TarafHesab : Form
    {
        /// <summary>
        /// Returns false at the first failed check after showing one message, and most failures
        /// also focus the offending control. The user sees only the first problem, so the order of
        /// the checks decides which message appears. Parse failures below throw instead of
        /// returning false.
        /// </summary>
        private Boolean Check_Vlalid_TextBoxes()
        {
            // Trim makes a name of only spaces count as empty.
            if (TName_TarafHesab.Text.Trim() == "")
            {
                // The call passes the message, a caption, three button labels, and the standard
                // WinForms button, icon, default-button and right-align options. Every failure
                // below uses the same option set, so changing the look of one message means
                // changing each call.
                FarsiMessageBox.MsgBox.ShowMessage(0, ".نام طرف حساب را وارد نمایید", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Focus and SelectAll let the user retype the name at once. The address and group
                // checks before the database lookups move no focus.
                TName_TarafHesab.Focus(); TName_TarafHesab.SelectAll(); return false;
            }
            
            else if (cmbShahrostan.SelectedValue == null || cmbShahrostan.Text.Trim() == "")
            {
                // A city combo fails when either its SelectedValue is null or its visible text is
                // blank. Either condition alone is enough, so a combo showing text but holding no
                // value fails here too.
                FarsiMessageBox.MsgBox.ShowMessage(0, ".استان و شهرستان آدرس خانه را صحیح انتخاب نمایید", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Only the home city combo is tested here. Its province combo, cmbOstan, is first
                // read by the database lookup further down.
                return false;
            }

            else if (cmbShahrostan1.SelectedValue == null || cmbShahrostan1.Text.Trim() == "")
            {
                // The work address city combo, cmbShahrostan1, gets the same null-or-blank test as
                // the home city.
                FarsiMessageBox.MsgBox.ShowMessage(0, ".استان و شهرستان آدرس محل کار را صحیح انتخاب نمایید", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Returning without moving focus leaves the cursor where it was when the check
                // ran, unlike the name check above.
                return false;
            }

            else if (cmbShahrostan_Asli.SelectedValue == null || cmbShahrostan_Asli.Text.Trim() == "")
            {
                // The main address city combo, cmbShahrostan_Asli, is tested with the same rule.
                FarsiMessageBox.MsgBox.ShowMessage(0, ".استان و شهرستان آدرس اصلی را صحیح انتخاب نمایید", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // No focus move here either, so the message alone tells the user which address to
                // correct.
                return false;
            }

            else if (cmbShahrostan_Tv.SelectedValue == null || cmbShahrostan_Tv.Text.Trim() == "")
            {
                // The birth place city combo, cmbShahrostan_Tv, is tested with the same rule.
                FarsiMessageBox.MsgBox.ShowMessage(0, ".استان و شهرستان محل تولد را صحیح انتخاب نمایید", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Returning here skips the place of issue and group checks, so at most one message
                // appears per attempt.
                return false;
            }
            else if (cmbShahrostan_Sd.SelectedValue == null || cmbShahrostan_Sd.Text.Trim() == "")
            {
                // The place of issue city combo, cmbShahrostan_Sd, is the last of the five city
                // combos to be tested.
                FarsiMessageBox.MsgBox.ShowMessage(0, ".استان و شهرستان محل صدور را صحیح انتخاب نمایید", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // No focus move, like the other city checks.
                return false;
            }
            else if (cmbGroup.SelectedValue == null || cmbGroup.Text.Trim() == "")
            {
                // The group check comes last among the selection checks, so its message appears
                // only after all five city combos hold a value.
                FarsiMessageBox.MsgBox.ShowMessage(0, ".گروه طرفحساب را صحیح انتخاب نمایید", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Returning false here means no database lookup has run yet, so dtSearch still
                // holds whatever it held before this call.
                return false;
            }

            else
            {


                // Round-tripping SelectedValue through long.Parse means only digits and an
                // optional sign reach the SQL text. A non-numeric value throws FormatException
                // here instead. SelectedValue is not null at this point because the cmbGroup check
                // above returned first.
                dtSearch = ostan_class.select("select ID_tbl_Group_TF from tbl_Group_TF where ID_tbl_Group_TF=" + long.Parse(cmbGroup.SelectedValue.ToString()).ToString());
                // Zero rows means the selected group id is not in tbl_Group_TF.
                if (dtSearch.Rows.Count <= 0)
                {
                    // The existence failures use a different caption from the messages for blank
                    // fields and selections, so the user can tell a value the database lacks from
                    // a field left empty.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".گروه طرفحساب انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // Focus moves to the group combo so the user can choose another group. There
                    // is no SelectAll because a new selection replaces the whole value.
                    cmbGroup.Focus();
                    // Returning here means TCode_TarafHesab is never parsed, so a bad code cannot
                    // throw while the group is wrong.
                    return false;
                }

                else if (long.Parse(TCode_TarafHesab.Text.Trim()) > 999999999999999L)
                {
                    // Reached when the parsed code is above 999999999999999, the largest 15-digit
                    // number. For example, "999999999999999" passes and "1000000000000000" ends
                    // here. An empty or non-numeric code throws FormatException in the condition,
                    // and a value beyond the long range throws OverflowException, before any
                    // message is shown.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کد تولید شده برای طرف حساب به حداکثر مقدار خودش رسیده است", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    
                    // No control is focused, so the user stays on whatever control was active when
                    // the check ran.
                    return false;
                }
                else
                {
                    // Bank details are required only when an account number is given. A blank or
                    // whitespace-only number skips this block.
                    if (THesabNumber_TarafHesab.Text.Trim() != "")
                    {
                        // An account number makes the bank, branch and account type selections
                        // mandatory. All three must have a SelectedValue before the save can go
                        // on.
                        if (cmbBank_TarafHesab.SelectedValue == null || cmbBanch_Bank_TarafHesab.SelectedValue == null || cmbType_Hesab_Bank_TarafHesab.SelectedValue == null)
                        {
                            // Any one of the three combos without a SelectedValue brings up this
                            // message. Their text is not tested, unlike the city and group combos
                            // above.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اگر طرف حساب دارای شماره حساب بانکی می باشد، بایستی بانک، شعبه بانک و نوع حساب آنرا مشخص نمایید", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // Focus returns to the account number, not to the unset combo. The
                            // user can either complete the bank fields or clear the number so this
                            // block is skipped.
                            THesabNumber_TarafHesab.Focus();
                            // Selecting the whole number lets the user replace or delete it with
                            // one keystroke.
                            THesabNumber_TarafHesab.SelectAll();
                            // With an account number and all three selections set, control falls
                            // through to the date checks. Whether these ids exist is tested only
                            // much later, after all the address lookups.
                            return false;
                        }
                    }

                    // Birth date and marriage date are always validated with Check_Date1, whatever
                    // role is chosen.
                    if (!(Tarikh_Shamsi.Check_Date1(TBirthDay_TarafHesab.Text)))
                    {
                        // Check_Date1 receives the raw text without Trim, so whether padded or
                        // blank text counts as valid is decided entirely inside Tarikh_Shamsi.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ تولد نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // Focus and selection let the user retype the birth date at once.
                        TBirthDay_TarafHesab.Focus();
                        // SelectAll follows Focus so the whole date text is highlighted in the box
                        // that now has focus.
                        TBirthDay_TarafHesab.SelectAll();
                        // An invalid birth date stops here, so the marriage date is not examined
                        // until the birth date passes.
                        return false;
                    }
                    else if (!(Tarikh_Shamsi.Check_Date1(TMarrid_Date_TarafHesab.Text)))
                    {
                        // The marriage date is checked for every party, married or not. Whether a
                        // blank value passes depends on Check_Date1.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ ازدواج نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        // Focus moves to the marriage date box so the user can correct it.
                        TMarrid_Date_TarafHesab.Focus();
                        // Selecting the text lets a new date overwrite the old one.
                        TMarrid_Date_TarafHesab.SelectAll();
                        // Returning here skips the role check, so the user fixes the dates before
                        // being asked for a role.
                        return false;
                    }
                    else if (!(chkTamin_Konande_TarafHesab.Checked || chkKharidar_TarafHesab.Checked || chk_Karmand_TarafHesab.Checked))
                    {
                        // The message lists the three roles on separate lines, matching the three
                        // checkboxes tested above.
                        string cc = ":یکی از گزینه های زیر را به عنوان نوع طرف حساب انتخاب نمایید" + Environment.NewLine;
                        // Each role line ends with a NewLine, the last one included, so the
                        // message ends with an empty line.
                        cc += "تامین کننده - " + Environment.NewLine;
                        // The order of these lines matches the order of the three checkboxes in
                        // the condition above.
                        cc += "خریدار(مشتری) - " + Environment.NewLine;
                        // The third line matches chk_Karmand_TarafHesab, the checkbox that also
                        // enables the employee date checks further down.
                        cc += "کارمند - " + Environment.NewLine;
                        // The assembled text goes in as the message, with the same caption as the
                        // other blank-field and selection messages.
                        FarsiMessageBox.MsgBox.ShowMessage(0, cc, "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // No checkbox is focused, because the failure concerns all three roles
                        // rather than one control.
                        return false;
                    }
                    else
                    {
                        // Each address is checked province first, then city, in this order: home,
                        // work, main, birth place, place of issue. The first id missing from
                        // tbl_Ostan or tbl_SharOstan stops the chain and focuses its combo.
                        // dtSearch is overwritten by every lookup, so after this method it holds
                        // only the result of the last one run.
                        dtSearch = ostan_class.select("select ID_tbl_Ostan from tbl_Ostan where ID_tbl_Ostan=" + long.Parse(cmbOstan.SelectedValue.ToString()).ToString());
                        // Count is never negative, so "<= 0" means no row was returned. For a
                        // selected province id of 12, the query reads "select ID_tbl_Ostan from
                        // tbl_Ostan where ID_tbl_Ostan=12", and one returned row lets the chain go
                        // on.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            // This message names the home address province; each later lookup has
                            // its own message naming its address and level.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".استان انتخاب شده به عنوان ادرس خانه در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // Focus moves to the province combo. cmbOstan has no null check of its
                            // own earlier in the method, so its SelectedValue must already be set
                            // for the Parse in the lookup above.
                            cmbOstan.Focus();
                            // Returning here stops every later lookup, so the home city is checked
                            // only once its province exists.
                            return false;
                        }

                        else
                        {
                            // The home city id comes from cmbShahrostan, whose earlier null check
                            // ensures that SelectedValue is set here.
                            dtSearch = ostan_class.select("select ID_tbl_SharOstan from tbl_SharOstan where ID_tbl_SharOstan=" + long.Parse(cmbShahrostan.SelectedValue.ToString()).ToString());
                            // As with the province, zero rows means the city id is absent from
                            // tbl_SharOstan.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                // This message names the home address city.
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".شهرستان انتخاب شده به عنوان ادرس خانه در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                // Focus moves to the city combo, not the province, since the
                                // province has just been found.
                                cmbShahrostan.Focus();
                                // The work address lookups below run only once both home lookups
                                // have found their rows.
                                return false;
                            }

                            else
                            {

                                // The work address province comes from cmbOstan1, which, like
                                // cmbOstan, had no null check above.
                                dtSearch = ostan_class.select("select ID_tbl_Ostan from tbl_Ostan where ID_tbl_Ostan=" + long.Parse(cmbOstan1.SelectedValue.ToString()).ToString());
                                // Zero rows stops the chain at the work address province.
                                if (dtSearch.Rows.Count <= 0)
                                {
                                    // This message names the work address province.
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".استان انتخاب شده به عنوان ادرس کار در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    // Focus moves to the work province combo.
                                    cmbOstan1.Focus();
                                    // Returning here leaves the main, birth place and place of
                                    // issue addresses unchecked.
                                    return false;
                                }

                                else
                                {
                                    // The work city id comes from cmbShahrostan1, which passed its
                                    // null check above.
                                    dtSearch = ostan_class.select("select ID_tbl_SharOstan from tbl_SharOstan where ID_tbl_SharOstan=" + long.Parse(cmbShahrostan1.SelectedValue.ToString()).ToString());
                                    // Zero rows means the work city is absent from tbl_SharOstan.
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        // This message names the work address city.
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".شهرستان انتخاب شده به عنوان ادرس کار در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        // Focus moves to the work city combo.
                                        cmbShahrostan1.Focus();
                                        // Returning here leaves the later addresses unchecked.
                                        return false;
                                    }

                                    else
                                    {
                                        // The main address province comes from cmbOstan_Asli and
                                        // is looked up the same way.
                                        dtSearch = ostan_class.select("select ID_tbl_Ostan from tbl_Ostan where ID_tbl_Ostan=" + long.Parse(cmbOstan_Asli.SelectedValue.ToString()).ToString());
                                        // Zero rows stops the chain at the main province.
                                        if (dtSearch.Rows.Count <= 0)
                                        {
                                            // This message names the main address province.
                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".استان انتخاب شده به عنوان ادرس اصلی در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            // Focus moves to the main province combo.
                                            cmbOstan_Asli.Focus();
                                            // Returning here leaves the main city unchecked.
                                            return false;
                                        }

                                        else
                                        {
                                            // The main city comes from cmbShahrostan_Asli, which
                                            // passed its null check above.
                                            dtSearch = ostan_class.select("select ID_tbl_SharOstan from tbl_SharOstan where ID_tbl_SharOstan=" + long.Parse(cmbShahrostan_Asli.SelectedValue.ToString()).ToString());
                                            // Zero rows means the main city id is absent.
                                            if (dtSearch.Rows.Count <= 0)
                                            {
                                                // This message names the main address city.
                                                FarsiMessageBox.MsgBox.ShowMessage(0, ".شهرستان انتخاب شده به عنوان ادرس اصلی در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                // Focus moves to the main city combo.
                                                cmbShahrostan_Asli.Focus();
                                                // Returning here leaves the birth place and place of
                                                // issue unchecked.
                                                return false;
                                            }


                                            else
                                            {
                                                // The birth place province comes from cmbOstan_Tv,
                                                // looked up in tbl_Ostan like the other provinces.
                                                dtSearch = ostan_class.select("select ID_tbl_Ostan from tbl_Ostan where ID_tbl_Ostan=" + long.Parse(cmbOstan_Tv.SelectedValue.ToString()).ToString());
                                                // Zero rows stops the chain at the birth place
                                                // province.
                                                if (dtSearch.Rows.Count <= 0)
                                                {
                                                    // This message names the birth place province.
                                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".استان انتخاب شده به عنوان محل تولد در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                    // Focus moves to the birth place province combo.
                                                    cmbOstan_Tv.Focus();
                                                    // Returning here leaves the birth place city
                                                    // unchecked.
                                                    return false;
                                                }

                                                else
                                                {
                                                    // The birth place city comes from cmbShahrostan_Tv.
                                                    dtSearch = ostan_class.select("select ID_tbl_SharOstan from tbl_SharOstan where ID_tbl_SharOstan=" + long.Parse(cmbShahrostan_Tv.SelectedValue.ToString()).ToString());
                                                    // Zero rows means the birth place city id is absent.
                                                    if (dtSearch.Rows.Count <= 0)
                                                    {
                                                        // This message names the birth place city.
                                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".شهرستان انتخاب شده به عنوان محل تولد در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                        // Focus moves to the birth place city combo.
                                                        cmbShahrostan_Tv.Focus();
                                                        // Returning here leaves the place of issue
                                                        // unchecked.
                                                        return false;
                                                    }


                                                    else
                                                    {
                                                        // The place of issue province comes from cmbOstan_Sd
                                                        // and is the last province lookup for the party's
                                                        // own addresses.
                                                        dtSearch = ostan_class.select("select ID_tbl_Ostan from tbl_Ostan where ID_tbl_Ostan=" + long.Parse(cmbOstan_Sd.SelectedValue.ToString()).ToString());
                                                        // Zero rows stops the chain at the place of issue
                                                        // province.
                                                        if (dtSearch.Rows.Count <= 0)
                                                        {
                                                            // This message names the place of issue province.
                                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".استان انتخاب شده به عنوان محل صدور در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                            // Focus moves to the place of issue province combo.
                                                            cmbOstan_Sd.Focus();
                                                            // Returning here leaves the place of issue city
                                                            // unchecked.
                                                            return false;
                                                        }

                                                        else
                                                        {
                                                            // The place of issue city, from cmbShahrostan_Sd, is
                                                            // the last city lookup before the bank data.
                                                            dtSearch = ostan_class.select("select ID_tbl_SharOstan from tbl_SharOstan where ID_tbl_SharOstan=" + long.Parse(cmbShahrostan_Sd.SelectedValue.ToString()).ToString());
                                                            // Zero rows means the place of issue city id is
                                                            // absent.
                                                            if (dtSearch.Rows.Count <= 0)
                                                            {
                                                                // This message names the place of issue city.
                                                                FarsiMessageBox.MsgBox.ShowMessage(0, ".شهرستان انتخاب شده به عنوان محل صدور در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                                // Focus moves to the place of issue city combo.
                                                                cmbShahrostan_Sd.Focus();
                                                                // Returning here means none of the bank lookups
                                                                // below has run.
                                                                return false;
                                                            }
                                                            else
                                                            {
                                                                // The bank, branch and account type must each exist
                                                                // in the database. These lookups run whether or not
                                                                // an account number was entered. They use
                                                                // banchBank_class, while the address lookups use
                                                                // ostan_class.
                                                                dtSearch = banchBank_class.select("select ID_tbl_Bank from tbl_Bank where ID_tbl_Bank=" + long.Parse(cmbBank_TarafHesab.SelectedValue.ToString()).ToString());
                                                                // Zero rows means the selected bank id is not in
                                                                // tbl_Bank.
                                                                if (dtSearch.Rows.Count <= 0)
                                                                {
                                                                    // The bank message uses the same error caption as
                                                                    // the address lookups.
                                                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".بانک انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                                    // Focus moves to the bank combo so another bank can
                                                                    // be chosen.
                                                                    cmbBank_TarafHesab.Focus();
                                                                    // Returning here leaves the branch and account type
                                                                    // unchecked.
                                                                    return false;
                                                                }

                                                                else
                                                                {
                                                                    // The branch is looked up in tbl_BanchBank by its
                                                                    // own id only. The query does not tie it to the bank
                                                                    // chosen above.
                                                                    dtSearch = banchBank_class.select("select ID_tbl_BanchBank from tbl_BanchBank where ID_tbl_BanchBank=" + long.Parse(cmbBanch_Bank_TarafHesab.SelectedValue.ToString()).ToString());
                                                                    // Zero rows means the branch id is absent.
                                                                    if (dtSearch.Rows.Count <= 0)
                                                                    {
                                                                        // This message names the bank branch.
                                                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".شعبه بانک انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                                        // Focus moves to the branch combo.
                                                                        cmbBanch_Bank_TarafHesab.Focus();
                                                                        // Returning here leaves the account type unchecked.
                                                                        return false;
                                                                    }

                                                                    else
                                                                    {
                                                                        // The account type id is looked up in tbl_TypeHesab,
                                                                        // also through banchBank_class.
                                                                        dtSearch = banchBank_class.select("select ID_tbl_TypeHesab from tbl_TypeHesab where ID_tbl_TypeHesab=" + long.Parse(cmbType_Hesab_Bank_TarafHesab.SelectedValue.ToString()).ToString());
                                                                        // Zero rows means the account type id is absent.
                                                                        if (dtSearch.Rows.Count <= 0)
                                                                        {
                                                                            // This message names the account type.
                                                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".نوع حساب انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                                            // Focus moves to the account type combo.
                                                                            cmbType_Hesab_Bank_TarafHesab.Focus();
                                                                            // Returning here skips the employee dates and the
                                                                            // branch grid.
                                                                            return false;
                                                                        }
                                                                        else
                                                                        {
                                                                            // Hire and end-of-work dates are validated only when
                                                                            // the partner is marked as an employee. For
                                                                            // suppliers and buyers these fields are not
                                                                            // examined.
                                                                            if (chk_Karmand_TarafHesab.Checked)
                                                                            {
                                                                                // The hire date is checked with
                                                                                // Tarikh_Shamsi.Check_Date, while every other date
                                                                                // here uses Check_Date1. Changing either call
                                                                                // changes which input this form accepts.
                                                                                if (!Tarikh_Shamsi.Check_Date(txtDt_Es.Text))
                                                                                {
                                                                                    // This message names the hire date.
                                                                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ استخدام نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                                                    // Focus and selection let the user retype the hire
                                                                                    // date.
                                                                                    txtDt_Es.Focus(); txtDt_Es.SelectAll();
                                                                                    // Returning here leaves the end-of-work date
                                                                                    // unchecked.
                                                                                    return false;
                                                                                }
                                                                                else if (!Tarikh_Shamsi.Check_Date1(txtDt_Pay.Text))
                                                                                {
                                                                                    // The end-of-work date is checked only once the hire
                                                                                    // date has passed its own check.
                                                                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ پایانکار نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                                                    // Focus and selection let the user retype the
                                                                                    // end-of-work date.
                                                                                    txtDt_Pay.Focus(); txtDt_Pay.SelectAll();
                                                                                    // An employee whose dates both pass falls through to
                                                                                    // the branch grid loop, the same as a non-employee.
                                                                                    return false;
                                                                                }

                                                                            }
                                                                            // Every row of dgBranch must name an existing
                                                                            // province and city. The message numbers rows from
                                                                            // 1, so sp = 0 is reported as row 1. These failures
                                                                            // focus no control. An empty grid skips the loop
                                                                            // entirely.
                                                                            for (int sp = 0; sp < dgBranch.Rows.Count; sp++)
                                                                            {
                                                                                // Declared inside the loop, so each row starts with
                                                                                // a fresh variable.
                                                                                long ostanBranchId;
                                                                                // TryParse leaves ostanBranchId at 0 when the cell
                                                                                // text is not a number. The lookup then searches for
                                                                                // id 0, so such a row fails unless a province row
                                                                                // with id 0 exists. Value.ToString() needs a
                                                                                // non-null cell value.
                                                                                long.TryParse(dgBranch["Ostan_Branch", sp].Value.ToString(), out ostanBranchId);
                                                                                // The id comes from TryParse, so only the digits of
                                                                                // a long, possibly with a minus sign, are placed in
                                                                                // the query text.
                                                                                dtSearch = ostan_class.select("select ID_tbl_Ostan from tbl_Ostan where ID_tbl_Ostan=" + ostanBranchId.ToString());
                                                                                // Zero rows fails the row. The check runs once per
                                                                                // row, so a grid with many rows issues two queries
                                                                                // for every row that passes.
                                                                                if (dtSearch.Rows.Count <= 0)
                                                                                {
                                                                                    // The row number is sp + 1, so a failure at sp = 2
                                                                                    // is reported as row 3.
                                                                                    FarsiMessageBox.MsgBox.ShowMessage(0, " استان انتخاب شده برای شعبه طرفحساب در ردیف " + (sp + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                                                    // Returning at the first bad row leaves every later
                                                                                    // row unchecked.
                                                                                    return false;
                                                                                }

                                                                                // Same fallback as the province: text that is not a
                                                                                // number leaves the id at 0.
                                                                                long shahrBranchId;
                                                                                // The cell is read from the Shahr_Ostan_Branch
                                                                                // column of the same row sp, and its value must not
                                                                                // be null.
                                                                                long.TryParse(dgBranch["Shahr_Ostan_Branch", sp].Value.ToString(), out shahrBranchId);
                                                                                // The city of a row is looked up only after that
                                                                                // row's province has been found.
                                                                                dtSearch = ostan_class.select("select ID_tbl_SharOstan from tbl_SharOstan where ID_tbl_SharOstan=" + shahrBranchId.ToString());
                                                                                // Zero rows fails the row on its city.
                                                                                if (dtSearch.Rows.Count <= 0)
                                                                                {
                                                                                    // Uses the same row numbering as the province
                                                                                    // message, sp + 1.
                                                                                    FarsiMessageBox.MsgBox.ShowMessage(0, " شهرستان انتخاب شده برای شعبه طرفحساب در ردیف " + (sp + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                                                                    // A failing city ends the loop and the method; rows
                                                                                    // after it are not examined.
                                                                                    return false;
                                                                                }
                                                                            }

                                                                            // Reached only when every field check, every
                                                                            // database lookup and every branch row has passed.
                                                                            return true;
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
                                }
                            }

                        }
                    }
                }
            }
        }
    }
}
