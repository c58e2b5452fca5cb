/*
 * Validates every ticked invoice row in the domestic purchase, import purchase and sales grids,
 * then the company record, and shows a message for the first problem it finds. For each ticked row
 * it looks up the party in tbl_TarafHesab by ID, reads that party's tax category, and applies
 * rules for that category to cells of the same grid row. The three loops share the form-level
 * index i and the result table dtSearch, and they always run in the order domestic, import, sales,
 * so the first failing row in that order is the one reported. The company row in
 * ClassLayer.GlobalVars.dtCompany is checked only after every grid passes, and the counts of
 * ticked rows then decide between success and a "nothing selected" message. Each failure is shown
 * through MsgBox.ShowMessage before false is returned, so callers only need the boolean.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataLayer;
using FarsiMessageBox;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmReport_Fasl : Form
    {
        /// <summary>
        /// Checks every ticked row in the domestic purchase, import purchase and sales grids, then
        /// the company record. It stops at the first failing row or the company check and shows one
        /// message for it. It returns true only when at least one row is ticked and every check
        /// passes.
        /// </summary>
        private bool Check_Information()
        {
            // All checks sit in one try block. An exception in any grid loop or in the company
            // section skips every later check and goes to the single catch at the bottom.
            try
            {
                // Set to true for each ticked row. Any rule that fails sets it to false, so one
                // message can list all problems of that row before the method returns.
                bool flag = false;
                // str holds the message for the row being checked. Every branch that can clear
                // flag first resets str with plain assignment and then appends to it, so text from
                // an earlier row never appears in a later row's message.
                String str = "";
                // These count the ticked purchase rows (domestic and import together) and the
                // ticked sales rows. They are only read at the end to tell "nothing ticked" apart
                // from success.
                long FactorSathJam_Kharid_Data_Find = 0;
                // Only whether each counter is above zero is tested at the end. The exact totals
                // are not used.
                long FactorSathJam_Forosh_Data_Find = 0;

                // The loop index and dtSearch are form-level fields, not locals, and all three
                // loops reuse them.
                for (i = 0; i < dgDKharid.Rows.Count; i++)
                {
                    // An unticked or new row can hold null or an empty string in the checkbox
                    // cell. Both are ruled out first, because Convert.ToBoolean throws on an empty
                    // string.
                    if (dgDKharid["Select_dgDKharid", i].Value != null && 
                        dgDKharid["Select_dgDKharid", i].Value.ToString().Trim() != string.Empty && 
                        Convert.ToBoolean(dgDKharid["Select_dgDKharid", i].Value.ToString()))
                    {
                        // flag starts each ticked row as passing. A row that matches none of the
                        // category branches, for example category 2 with PanjDarsad ticked, keeps
                        // flag true and passes.
                        flag = true;
                        // The row is counted before its lookup, so a row that later fails is still
                        // counted. This has no effect, because any failure returns false before
                        // the counters are read.
                        FactorSathJam_Kharid_Data_Find++;
                        // The party ID is parsed to long before it is put into the SQL text, so
                        // only digits reach the query. A non-numeric ID throws and ends up in the
                        // catch block below.
                        dtSearch = Factor_class.select("select Darayi_TaminKonande from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dgDKharid["ID_tbl_TarafHesab_dgDKharid", i].Value.ToString()).ToString());
                        // A ticked invoice whose party row is missing from tbl_TarafHesab stops
                        // the check at once, with the 1-based grid row number.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            // The row number is i + 1 because grid indices start at 0. The fourth
                            // grid row, i = 3, is reported as row 4.
                            MsgBox.ShowMessage(0, "طرفحساب تامین کننده وارد شده در دریف شماره " + (i + 1).ToString() + " در  لیست فاکتور های خرید داخلی در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // Returning here skips the remaining rows, the other grids and the
                            // company checks, so only this one message is shown.
                            return false;
                        }
                        // Category 0 means no tax category was chosen. It is reported on its own,
                        // without the field checks below.
                        if (int.Parse(dtSearch.Rows[0]["Darayi_TaminKonande"].ToString()) == 0)
                        {
                            // The party name comes from the grid cell, not from tbl_TarafHesab, so
                            // the message shows the name the grid row holds. A null name cell
                            // throws here, and the catch shows the exception text instead of this
                            // message.
                            str = "طرفحساب " + dgDKharid["Name_TarafHesab_dgDKharid", i].Value.ToString() + "  در ردیف شماره" + (i + 1).ToString() + "  در لیست فاکتور های خرید داخلی" + Environment.NewLine;
                            str = str + ":جهت ارسال به دیسکت با خطای زیر مواجه است" + Environment.NewLine;
                            // Category 0 ends the check before the province, address or code cells
                            // are read. A category 0 row with other faults shows only this line.
                            str = str + ".نوع دسته بندی وزارت دارایی به درستی انتخاب نشده است -" + Environment.NewLine;
                            MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            flag = false;
                            return false;
                        }

                        // Category 1 has the strictest rules: province, city and address are all
                        // required here, unlike categories 2 and 3.
                        if (int.Parse(dtSearch.Rows[0]["Darayi_TaminKonande"].ToString()) == 1)
                        {
                            // The category 1 header is written first while flag is still true. It
                            // is shown only if a later check clears flag. Otherwise the next
                            // ticked row overwrites str.
                            str = "طرفحساب " + dgDKharid["Name_TarafHesab_dgDKharid", i].Value.ToString() + "  در ردیف شماره" + (i + 1).ToString() + "  در لیست فاکتور های خرید داخلی" + Environment.NewLine;
                            str = str + ":نوع دسته بندی وزارت دارایی 'مودی مشمول ثبت نام در نظام مالیاتی' است" + Environment.NewLine;
                            str = str + ":بنابراین جهت ارسال به دیسکت با خطای زیر مواجه است" + Environment.NewLine;
                            // "<انتخاب نشده>" is the text an unset province or city shows in the
                            // grid. It counts as missing, the same as an empty cell.
                            if (dgDKharid["Name_Ostan_dgDKharid", i].Value.ToString() == "<انتخاب نشده>" || dgDKharid["Name_Ostan_dgDKharid", i].Value.ToString() == "")
                            {
                                // Each failing rule appends its own line and the remaining rules
                                // still run. For example, a row with no province and a 3-character
                                // address gets both lines in one message.
                                str = str + ".استان محل سکونت به درستی انتخاب نشده است -" + Environment.NewLine;
                                flag = false;
                            }
                            // City is checked separately from province, so both lines can appear
                            // together. A city that is set still passes this test even when the
                            // province is unset.
                            if (dgDKharid["Name_SharOstan_dgDKharid", i].Value.ToString() == "<انتخاب نشده>" || dgDKharid["Name_SharOstan_dgDKharid", i].Value.ToString() == "")
                            {
                                str = str + ".شهرستان محل سکونت به درستی انتخاب نشده است -" + Environment.NewLine;
                                flag = false;
                            }
                            // The address must be 6 to 199 characters long. For example, a
                            // 5-character address fails and so does a 200-character one, even
                            // though the message says 5-200. An empty address always fails here.
                            if (!(dgDKharid["Address_Home_TarafHesab_dgDKharid", i].Value.ToString().Length > 5 && dgDKharid["Address_Home_TarafHesab_dgDKharid", i].Value.ToString().Length < 200) || dgDKharid["Address_Home_TarafHesab_dgDKharid", i].Value.ToString() == "")
                            {
                                // The length test and the empty test share one condition and
                                // append a single line. An empty address therefore adds one line,
                                // not two.
                                str = str + ".آدرس محل سکونت باید تعداد حروف بین 5-200 وارد شده باشد -" + Environment.NewLine;
                                flag = false;
                            }
                            // Any party type other than the exact text "حقوقی" is checked as a
                            // person and needs a 10-character code. An empty code passes this
                            // check.
                            if (dgDKharid["Type_TarafHesab_dgDKharid", i].Value.ToString() != "حقوقی")
                            {
                                // Only the length is measured. A 10-character code that contains
                                // letters passes, while a 9-digit code adds the 10-digit line.
                                if (dgDKharid["CodeMelli_TarafHesab_dgDKharid", i].Value.ToString().Length != 10 && dgDKharid["CodeMelli_TarafHesab_dgDKharid", i].Value.ToString() != "")
                                {
                                    str = str + ".کد/شناسه ملی باید عدد 10 رقمی وارد شده باشد -" + Environment.NewLine;
                                    flag = false;
                                }
                            }
                            // A legal entity needs an 11-character ID. Only the length is
                            // compared, not whether the characters are digits.
                            if (dgDKharid["Type_TarafHesab_dgDKharid", i].Value.ToString() == "حقوقی")
                            {
                                // The two type tests are exact opposites, so exactly one code rule
                                // applies to each row. For example, a legal entity with a
                                // 10-character code fails here with the 11-digit line.
                                if (dgDKharid["CodeMelli_TarafHesab_dgDKharid", i].Value.ToString().Length != 11 && dgDKharid["CodeMelli_TarafHesab_dgDKharid", i].Value.ToString() != "")
                                {
                                    str = str + ".کد/شناسه ملی باید عدد 11 رقمی وارد شده باشد -" + Environment.NewLine;
                                    flag = false;
                                }
                            }
                        }
                        else if (int.Parse(dtSearch.Rows[0]["Darayi_TaminKonande"].ToString()) == 2 &&
                            !(dgDKharid["PanjDarsad_dgDKharid", i].Value != null && dgDKharid["PanjDarsad_dgDKharid", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgDKharid["PanjDarsad_dgDKharid", i].Value.ToString())))
                        {
                            // Categories 2 and 3 are checked only when the row's PanjDarsad box is
                            // not ticked. Province and city are not required for them. The address
                            // may be empty, but if it is given it must be 6 to 199 characters.
                            str = "طرفحساب " + dgDKharid["Name_TarafHesab_dgDKharid", i].Value.ToString() + "  در ردیف شماره" + (i + 1).ToString() + "  در لیست فاکتور های خرید داخلی" + Environment.NewLine;
                            // As in category 1, this header is shown only if one of the address or
                            // code checks below clears flag.
                            str = str + ":نوع دسته بندی وزارت دارایی 'مشمولین حقیقی ماده 81' است" + Environment.NewLine;
                            str = str + ":بنابراین جهت ارسال به دیسکت با خطای زیر مواجه است" + Environment.NewLine;
                            // An empty address is accepted for this category. Only a non-empty one
                            // has its length checked.
                            if (dgDKharid["Address_Home_TarafHesab_dgDKharid", i].Value.ToString() != "")
                            {
                                // This is the category 1 range test turned around: a length of 5
                                // or less, or 200 or more, fails. A 6-character address passes and
                                // a 5-character one adds the line.
                                if (dgDKharid["Address_Home_TarafHesab_dgDKharid", i].Value.ToString().Length <= 5 || dgDKharid["Address_Home_TarafHesab_dgDKharid", i].Value.ToString().Length >= 200)
                                {
                                    str = str + ".آدرس محل سکونت باید تعداد حروف بین 5-200 وارد شده باشد -" + Environment.NewLine;
                                    flag = false;
                                }
                            }
                            // This branch has no province or city rule. A category 2 row with both
                            // unset passes if its address and code are acceptable.
                            if (dgDKharid["Type_TarafHesab_dgDKharid", i].Value.ToString() != "حقوقی")
                            {
                                if (dgDKharid["CodeMelli_TarafHesab_dgDKharid", i].Value.ToString().Length != 10 && dgDKharid["CodeMelli_TarafHesab_dgDKharid", i].Value.ToString() != "")
                                {
                                    str = str + ".کد/شناسه ملی باید عدد 10 رقمی وارد شده باشد -" + Environment.NewLine;
                                    flag = false;
                                }
                            }
                            // This test runs even when the previous one added a line. Because the
                            // two conditions are exact opposites, at most one of them can add a
                            // line for a row.
                            if (dgDKharid["Type_TarafHesab_dgDKharid", i].Value.ToString() == "حقوقی")
                            {
                                if (dgDKharid["CodeMelli_TarafHesab_dgDKharid", i].Value.ToString().Length != 11 && dgDKharid["CodeMelli_TarafHesab_dgDKharid", i].Value.ToString() != "")
                                {
                                    str = str + ".کد/شناسه ملی باید عدد 11 رقمی وارد شده باشد -" + Environment.NewLine;
                                    flag = false;
                                }
                            }
                        }
                        else if (int.Parse(dtSearch.Rows[0]["Darayi_TaminKonande"].ToString()) == 3 &&
                                 !(dgDKharid["PanjDarsad_dgDKharid", i].Value != null && dgDKharid["PanjDarsad_dgDKharid", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgDKharid["PanjDarsad_dgDKharid", i].Value.ToString())))
                        {
                            // Same rules as category 2: optional address with a 6-199 character
                            // length, and a 10 or 11 character code by party type.
                            str = "طرفحساب " + dgDKharid["Name_TarafHesab_dgDKharid", i].Value.ToString() + "  در ردیف شماره" + (i + 1).ToString() + "  در لیست فاکتور های خرید داخلی" + Environment.NewLine;
                            // Category 3 differs from category 2 only in this header line. The two
                            // categories keep identical rules only as long as both blocks are
                            // edited together.
                            str = str + ":نوع دسته بندی وزارت دارایی 'اشخاصی که مشمول ثبت نام در نظام مالیاتی نیستند' است" + Environment.NewLine;
                            str = str + ":بنابراین جهت ارسال به دیسکت با خطای زیر مواجه است" + Environment.NewLine;
                            // An empty address skips the length test completely. A single space is
                            // not empty, so it is checked and fails as too short.
                            if (dgDKharid["Address_Home_TarafHesab_dgDKharid", i].Value.ToString() != "")
                            {
                                if (dgDKharid["Address_Home_TarafHesab_dgDKharid", i].Value.ToString().Length <= 5 || dgDKharid["Address_Home_TarafHesab_dgDKharid", i].Value.ToString().Length >= 200)
                                {
                                    str = str + ".آدرس محل سکونت باید تعداد حروف بین 5-200 وارد شده باشد -" + Environment.NewLine;
                                    flag = false;
                                }
                            }
                            // A natural person in category 3 with an empty code passes. With an
                            // 11-character code the row fails with the 10-digit line.
                            if (dgDKharid["Type_TarafHesab_dgDKharid", i].Value.ToString() != "حقوقی")
                            {
                                if (dgDKharid["CodeMelli_TarafHesab_dgDKharid", i].Value.ToString().Length != 10 && dgDKharid["CodeMelli_TarafHesab_dgDKharid", i].Value.ToString() != "")
                                {
                                    str = str + ".کد/شناسه ملی باید عدد 10 رقمی وارد شده باشد -" + Environment.NewLine;
                                    flag = false;
                                }
                            }
                            if (dgDKharid["Type_TarafHesab_dgDKharid", i].Value.ToString() == "حقوقی")
                            {
                                if (dgDKharid["CodeMelli_TarafHesab_dgDKharid", i].Value.ToString().Length != 11 && dgDKharid["CodeMelli_TarafHesab_dgDKharid", i].Value.ToString() != "")
                                {
                                    str = str + ".کد/شناسه ملی باید عدد 11 رقمی وارد شده باشد -" + Environment.NewLine;
                                    flag = false;
                                }
                            }
                        }
                        // Every problem found for this row is shown in a single message, and
                        // checking stops at this row.
                        if (!flag)
                        {
                            MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            flag = false;
                            return false;
                        }
                    }
                }

                // Import purchases follow the same rules as domestic purchases. They add to the
                // same purchase counter, and the message names the import list.
                for (i = 0; i < dgVKharid.Rows.Count; i++)
                {
                    // This tick test is the same three-step guard as in the domestic loop.
                    // Convert.ToBoolean accepts "True" or "False" in any letter case and throws on
                    // any other text, which sends the row to the catch.
                    if (dgVKharid["Select_dgVKharid", i].Value != null &&
                        dgVKharid["Select_dgVKharid", i].Value.ToString().Trim() != string.Empty &&
                        Convert.ToBoolean(dgVKharid["Select_dgVKharid", i].Value.ToString()))
                    {
                        flag = true;
                        // Import rows add to the same counter as domestic rows. One ticked import
                        // invoice with no domestic ones is enough to meet the purchase side of the
                        // final test.
                        FactorSathJam_Kharid_Data_Find++;
                        // The supplier category column Darayi_TaminKonande is read here, the same
                        // column the domestic purchase loop uses.
                        dtSearch = Factor_class.select("select Darayi_TaminKonande from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dgVKharid["ID_tbl_TarafHesab_dgVKharid", i].Value.ToString()).ToString());
                        // A missing party is reported with the import list named. As in the
                        // domestic loop, this ends the whole check before the sales grid or the
                        // company data is examined.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            // This loop resets i to 0, so row numbers count within the import grid
                            // only. The second import row is reported as 2, however many domestic
                            // rows there are.
                            MsgBox.ShowMessage(0, "طرفحساب تامین کننده وارد شده در دریف شماره " + (i + 1).ToString() + " در  لیست فاکتور های خرید وارداتی در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // int.Parse runs on the text of the category value. A database null turns
                        // into empty text, which throws, and the catch reports it with the
                        // exception message.
                        if (int.Parse(dtSearch.Rows[0]["Darayi_TaminKonande"].ToString()) == 0)
                        {
                            // The category 0 message for imports matches the domestic one except
                            // that it names the import list. It is shown at once, without waiting
                            // for the flag test below.
                            str = "طرفحساب " + dgVKharid["Name_TarafHesab_dgVKharid", i].Value.ToString() + "  در ردیف شماره" + (i + 1).ToString() + "  در لیست فاکتور های خرید وارداتی" + Environment.NewLine;
                            str = str + ":جهت ارسال به دیسکت با خطای زیر مواجه است" + Environment.NewLine;
                            str = str + ".نوع دسته بندی وزارت دارایی به درستی انتخاب نشده است -" + Environment.NewLine;
                            MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            flag = false;
                            return false;
                        }

                        // Category 1 again requires province, city and a 6-199 character address.
                        if (int.Parse(dtSearch.Rows[0]["Darayi_TaminKonande"].ToString()) == 1)
                        {
                            // The first test decides the branch. A category 1 row never reaches
                            // the PanjDarsad test, so ticking PanjDarsad does not relax the
                            // category 1 rules.
                            str = "طرفحساب " + dgVKharid["Name_TarafHesab_dgVKharid", i].Value.ToString() + "  در ردیف شماره" + (i + 1).ToString() + "  در لیست فاکتور های خرید وارداتی" + Environment.NewLine;
                            str = str + ":نوع دسته بندی وزارت دارایی 'مودی مشمول ثبت نام در نظام مالیاتی' است" + Environment.NewLine;
                            str = str + ":بنابراین جهت ارسال به دیسکت با خطای زیر مواجه است" + Environment.NewLine;
                            // The province text is compared without trimming. A cell that holds
                            // only spaces is neither empty nor the placeholder, so it passes.
                            if (dgVKharid["Name_Ostan_dgVKharid", i].Value.ToString() == "<انتخاب نشده>" || dgVKharid["Name_Ostan_dgVKharid", i].Value.ToString() == "")
                            {
                                str = str + ".استان محل سکونت به درستی انتخاب نشده است -" + Environment.NewLine;
                                flag = false;
                            }
                            if (dgVKharid["Name_SharOstan_dgVKharid", i].Value.ToString() == "<انتخاب نشده>" || dgVKharid["Name_SharOstan_dgVKharid", i].Value.ToString() == "")
                            {
                                str = str + ".شهرستان محل سکونت به درستی انتخاب نشده است -" + Environment.NewLine;
                                flag = false;
                            }
                            // For example, a 250-character address fails the upper bound, and an
                            // address of exactly 6 characters passes.
                            if (!(dgVKharid["Address_Home_TarafHesab_dgVKharid", i].Value.ToString().Length > 5 && dgVKharid["Address_Home_TarafHesab_dgVKharid", i].Value.ToString().Length < 200) || dgVKharid["Address_Home_TarafHesab_dgVKharid", i].Value.ToString() == "")
                            {
                                str = str + ".آدرس محل سکونت باید تعداد حروف بین 5-200 وارد شده باشد -" + Environment.NewLine;
                                flag = false;
                            }
                            // The type is compared as an exact, case-sensitive string. A type cell
                            // with a trailing space is therefore checked as a natural person.
                            if (dgVKharid["Type_TarafHesab_dgVKharid", i].Value.ToString() != "حقوقی")
                            {
                                if (dgVKharid["CodeMelli_TarafHesab_dgVKharid", i].Value.ToString().Length != 10 && dgVKharid["CodeMelli_TarafHesab_dgVKharid", i].Value.ToString() != "")
                                {
                                    str = str + ".کد/شناسه ملی باید عدد 10 رقمی وارد شده باشد -" + Environment.NewLine;
                                    flag = false;
                                }
                            }
                            if (dgVKharid["Type_TarafHesab_dgVKharid", i].Value.ToString() == "حقوقی")
                            {
                                if (dgVKharid["CodeMelli_TarafHesab_dgVKharid", i].Value.ToString().Length != 11 && dgVKharid["CodeMelli_TarafHesab_dgVKharid", i].Value.ToString() != "")
                                {
                                    str = str + ".کد/شناسه ملی باید عدد 11 رقمی وارد شده باشد -" + Environment.NewLine;
                                    flag = false;
                                }
                            }
                        }
                        else if (int.Parse(dtSearch.Rows[0]["Darayi_TaminKonande"].ToString()) == 2 &&
                            !(dgVKharid["PanjDarsad_dgVKharid", i].Value != null && dgVKharid["PanjDarsad_dgVKharid", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgVKharid["PanjDarsad_dgVKharid", i].Value.ToString())))
                        {
                            // Categories 2 and 3 apply only when PanjDarsad is not ticked. The
                            // address is optional but length-checked when present.
                            str = "طرفحساب " + dgVKharid["Name_TarafHesab_dgVKharid", i].Value.ToString() + "  در ردیف شماره" + (i + 1).ToString() + "  در لیست فاکتور های خرید وارداتی" + Environment.NewLine;
                            // When PanjDarsad is ticked, this else-if is false. The category 3
                            // test also fails because the value is 2, so the row reaches the flag
                            // test with flag still true.
                            str = str + ":نوع دسته بندی وزارت دارایی 'مشمولین حقیقی ماده 81' است" + Environment.NewLine;
                            str = str + ":بنابراین جهت ارسال به دیسکت با خطای زیر مواجه است" + Environment.NewLine;
                            if (dgVKharid["Address_Home_TarafHesab_dgVKharid", i].Value.ToString() != "")
                            {
                                if (dgVKharid["Address_Home_TarafHesab_dgVKharid", i].Value.ToString().Length <= 5 || dgVKharid["Address_Home_TarafHesab_dgVKharid", i].Value.ToString().Length >= 200)
                                {
                                    str = str + ".آدرس محل سکونت باید تعداد حروف بین 5-200 وارد شده باشد -" + Environment.NewLine;
                                    flag = false;
                                }
                            }
                            // The code rules do not depend on the category. Every purchase row
                            // that enters a category 1 to 3 branch gets the same 10- or
                            // 11-character test.
                            if (dgVKharid["Type_TarafHesab_dgVKharid", i].Value.ToString() != "حقوقی")
                            {
                                if (dgVKharid["CodeMelli_TarafHesab_dgVKharid", i].Value.ToString().Length != 10 && dgVKharid["CodeMelli_TarafHesab_dgVKharid", i].Value.ToString() != "")
                                {
                                    str = str + ".کد/شناسه ملی باید عدد 10 رقمی وارد شده باشد -" + Environment.NewLine;
                                    flag = false;
                                }
                            }
                            if (dgVKharid["Type_TarafHesab_dgVKharid", i].Value.ToString() == "حقوقی")
                            {
                                if (dgVKharid["CodeMelli_TarafHesab_dgVKharid", i].Value.ToString().Length != 11 && dgVKharid["CodeMelli_TarafHesab_dgVKharid", i].Value.ToString() != "")
                                {
                                    str = str + ".کد/شناسه ملی باید عدد 11 رقمی وارد شده باشد -" + Environment.NewLine;
                                    flag = false;
                                }
                            }
                        }
                        else if (int.Parse(dtSearch.Rows[0]["Darayi_TaminKonande"].ToString()) == 3 &&
                                 !(dgVKharid["PanjDarsad_dgVKharid", i].Value != null && dgVKharid["PanjDarsad_dgVKharid", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgVKharid["PanjDarsad_dgVKharid", i].Value.ToString())))
                        {
                            // The header names the import list. Together with the row number
                            // counted from 1, this lets the user find the row in the right grid.
                            str = "طرفحساب " + dgVKharid["Name_TarafHesab_dgVKharid", i].Value.ToString() + "  در ردیف شماره" + (i + 1).ToString() + "  در لیست فاکتور های خرید وارداتی" + Environment.NewLine;
                            str = str + ":نوع دسته بندی وزارت دارایی 'اشخاصی که مشمول ثبت نام در نظام مالیاتی نیستند' است" + Environment.NewLine;
                            str = str + ":بنابراین جهت ارسال به دیسکت با خطای زیر مواجه است" + Environment.NewLine;
                            if (dgVKharid["Address_Home_TarafHesab_dgVKharid", i].Value.ToString() != "")
                            {
                                if (dgVKharid["Address_Home_TarafHesab_dgVKharid", i].Value.ToString().Length <= 5 || dgVKharid["Address_Home_TarafHesab_dgVKharid", i].Value.ToString().Length >= 200)
                                {
                                    str = str + ".آدرس محل سکونت باید تعداد حروف بین 5-200 وارد شده باشد -" + Environment.NewLine;
                                    flag = false;
                                }
                            }
                            if (dgVKharid["Type_TarafHesab_dgVKharid", i].Value.ToString() != "حقوقی")
                            {
                                if (dgVKharid["CodeMelli_TarafHesab_dgVKharid", i].Value.ToString().Length != 10 && dgVKharid["CodeMelli_TarafHesab_dgVKharid", i].Value.ToString() != "")
                                {
                                    str = str + ".کد/شناسه ملی باید عدد 10 رقمی وارد شده باشد -" + Environment.NewLine;
                                    flag = false;
                                }
                            }
                            if (dgVKharid["Type_TarafHesab_dgVKharid", i].Value.ToString() == "حقوقی")
                            {
                                if (dgVKharid["CodeMelli_TarafHesab_dgVKharid", i].Value.ToString().Length != 11 && dgVKharid["CodeMelli_TarafHesab_dgVKharid", i].Value.ToString() != "")
                                {
                                    str = str + ".کد/شناسه ملی باید عدد 11 رقمی وارد شده باشد -" + Environment.NewLine;
                                    flag = false;
                                }
                            }
                        }
                        // One message per failing row, then the whole check stops.
                        if (!flag)
                        {
                            // This message is shown only for a row where some branch cleared flag.
                            // A purchase category outside 0 to 3 matches no branch and is accepted
                            // here without any field check.
                            MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            flag = false;
                            return false;
                        }
                    }
                }

                // Sales invoices are checked against the customer category column Darayi_Kharidar
                // instead of the supplier column. This column also has a fourth category.
                for (i = 0; i < dgDForosh.Rows.Count; i++)
                {
                    // Sales rows have their own counter, but the final test treats it like the
                    // purchase counter: either one above zero is enough.
                    if (dgDForosh["Select_dgDForosh", i].Value != null &&
                        dgDForosh["Select_dgDForosh", i].Value.ToString().Trim() != string.Empty &&
                        Convert.ToBoolean(dgDForosh["Select_dgDForosh", i].Value.ToString()))
                    {
                        flag = true;
                        FactorSathJam_Forosh_Data_Find++;
                        // The ID is parsed to long before it goes into the query, as in the
                        // purchase loops.
                        dtSearch = Factor_class.select("select Darayi_Kharidar from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dgDForosh["ID_tbl_TarafHesab_dgDForosh", i].Value.ToString()).ToString());
                        // The lookup reads Darayi_Kharidar here. The same party can pass with its
                        // supplier category in a purchase grid and fail with its customer category
                        // here, or the other way round.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            // The message names the customer and the sales list. Row numbers again
                            // start at 1 for this grid.
                            MsgBox.ShowMessage(0, "طرفحساب مشتری وارد شده در دریف شماره " + (i + 1).ToString() + " در  لیست فاکتور های فروش در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // Category 0 for the customer means no tax category was chosen.
                        if (int.Parse(dtSearch.Rows[0]["Darayi_Kharidar"].ToString()) == 0)
                        {
                            // The customer category 0 message names the sales list and, as in the
                            // purchase loops, is shown at once.
                            str = "طرفحساب " + dgDForosh["Name_TarafHesab_dgDForosh", i].Value.ToString() + "  در ردیف شماره" + (i + 1).ToString() + "  در لیست فاکتور های فروش" + Environment.NewLine;
                            str = str + ":جهت ارسال به دیسکت با خطای زیر مواجه است" + Environment.NewLine;
                            str = str + ".نوع دسته بندی وزارت دارایی به درستی انتخاب نشده است -" + Environment.NewLine;
                            MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            flag = false;
                            return false;
                        }

                        // A registered customer needs province, city and a 6-199 character
                        // address, as for suppliers.
                        if (int.Parse(dtSearch.Rows[0]["Darayi_Kharidar"].ToString()) == 1)
                        {
                            // Category 1 customers get exactly the purchase rules. Only the
                            // category column and the list name differ.
                            str = "طرفحساب " + dgDForosh["Name_TarafHesab_dgDForosh", i].Value.ToString() + "  در ردیف شماره" + (i + 1).ToString() + "  در لیست فاکتور های فروش" + Environment.NewLine;
                            str = str + ":نوع دسته بندی وزارت دارایی 'مودی مشمول ثبت نام در نظام مالیاتی' است" + Environment.NewLine;
                            str = str + ":بنابراین جهت ارسال به دیسکت با خطای زیر مواجه است" + Environment.NewLine;
                            // The province and city cells of the sales grid are compared with the
                            // same placeholder text as the purchase grids, so an unset choice is
                            // caught the same way.
                            if (dgDForosh["Name_Ostan_dgDForosh", i].Value.ToString() == "<انتخاب نشده>" || dgDForosh["Name_Ostan_dgDForosh", i].Value.ToString() == "")
                            {
                                str = str + ".استان محل سکونت به درستی انتخاب نشده است -" + Environment.NewLine;
                                flag = false;
                            }
                            if (dgDForosh["Name_SharOstan_dgDForosh", i].Value.ToString() == "<انتخاب نشده>" || dgDForosh["Name_SharOstan_dgDForosh", i].Value.ToString() == "")
                            {
                                str = str + ".شهرستان محل سکونت به درستی انتخاب نشده است -" + Environment.NewLine;
                                flag = false;
                            }
                            // An address of 199 characters passes and one of 200 fails, the same
                            // as in the purchase checks.
                            if (!(dgDForosh["Address_Home_TarafHesab_dgDForosh", i].Value.ToString().Length > 5 && dgDForosh["Address_Home_TarafHesab_dgDForosh", i].Value.ToString().Length < 200) || dgDForosh["Address_Home_TarafHesab_dgDForosh", i].Value.ToString() == "")
                            {
                                str = str + ".آدرس محل سکونت باید تعداد حروف بین 5-200 وارد شده باشد -" + Environment.NewLine;
                                flag = false;
                            }
                            // Customer codes follow the same 10- and 11-character rules by party
                            // type as supplier codes.
                            if (dgDForosh["Type_TarafHesab_dgDForosh", i].Value.ToString() != "حقوقی")
                            {
                                if (dgDForosh["CodeMelli_TarafHesab_dgDForosh", i].Value.ToString().Length != 10 && dgDForosh["CodeMelli_TarafHesab_dgDForosh", i].Value.ToString() != "")
                                {
                                    str = str + ".کد/شناسه ملی باید عدد 10 رقمی وارد شده باشد -" + Environment.NewLine;
                                    flag = false;
                                }
                            }
                            if (dgDForosh["Type_TarafHesab_dgDForosh", i].Value.ToString() == "حقوقی")
                            {
                                if (dgDForosh["CodeMelli_TarafHesab_dgDForosh", i].Value.ToString().Length != 11 && dgDForosh["CodeMelli_TarafHesab_dgDForosh", i].Value.ToString() != "")
                                {
                                    str = str + ".کد/شناسه ملی باید عدد 11 رقمی وارد شده باشد -" + Environment.NewLine;
                                    flag = false;
                                }
                            }
                        }
                        else if (int.Parse(dtSearch.Rows[0]["Darayi_Kharidar"].ToString()) == 2 &&
                            !(dgDForosh["PanjDarsad_dgDForosh", i].Value != null && dgDForosh["PanjDarsad_dgDForosh", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgDForosh["PanjDarsad_dgDForosh", i].Value.ToString())))
                        {
                            // A category 2 customer is skipped when PanjDarsad is ticked. The tick
                            // box read is the one in the sales grid, not one in a purchase grid.
                            str = "طرفحساب " + dgDForosh["Name_TarafHesab_dgDForosh", i].Value.ToString() + "  در ردیف شماره" + (i + 1).ToString() + "  در لیست فاکتور های فروش" + Environment.NewLine;
                            str = str + ":نوع دسته بندی وزارت دارایی 'مشمولین حقیقی ماده 81' است" + Environment.NewLine;
                            str = str + ":بنابراین جهت ارسال به دیسکت با خطای زیر مواجه است" + Environment.NewLine;
                            if (dgDForosh["Address_Home_TarafHesab_dgDForosh", i].Value.ToString() != "")
                            {
                                if (dgDForosh["Address_Home_TarafHesab_dgDForosh", i].Value.ToString().Length <= 5 || dgDForosh["Address_Home_TarafHesab_dgDForosh", i].Value.ToString().Length >= 200)
                                {
                                    str = str + ".آدرس محل سکونت باید تعداد حروف بین 5-200 وارد شده باشد -" + Environment.NewLine;
                                    flag = false;
                                }
                            }
                            if (dgDForosh["Type_TarafHesab_dgDForosh", i].Value.ToString() != "حقوقی")
                            {
                                if (dgDForosh["CodeMelli_TarafHesab_dgDForosh", i].Value.ToString().Length != 10 && dgDForosh["CodeMelli_TarafHesab_dgDForosh", i].Value.ToString() != "")
                                {
                                    str = str + ".کد/شناسه ملی باید عدد 10 رقمی وارد شده باشد -" + Environment.NewLine;
                                    flag = false;
                                }
                            }
                            if (dgDForosh["Type_TarafHesab_dgDForosh", i].Value.ToString() == "حقوقی")
                            {
                                if (dgDForosh["CodeMelli_TarafHesab_dgDForosh", i].Value.ToString().Length != 11 && dgDForosh["CodeMelli_TarafHesab_dgDForosh", i].Value.ToString() != "")
                                {
                                    str = str + ".کد/شناسه ملی باید عدد 11 رقمی وارد شده باشد -" + Environment.NewLine;
                                    flag = false;
                                }
                            }
                        }
                        else if (int.Parse(dtSearch.Rows[0]["Darayi_Kharidar"].ToString()) == 3 &&
                                 !(dgDForosh["PanjDarsad_dgDForosh", i].Value != null && dgDForosh["PanjDarsad_dgDForosh", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgDForosh["PanjDarsad_dgDForosh", i].Value.ToString())))
                        {
                            // Category 3 customers get the category 2 rules. Only this header line
                            // differs.
                            str = "طرفحساب " + dgDForosh["Name_TarafHesab_dgDForosh", i].Value.ToString() + "  در ردیف شماره" + (i + 1).ToString() + "  در لیست فاکتور های فروش" + Environment.NewLine;
                            str = str + ":نوع دسته بندی وزارت دارایی 'اشخاصی که مشمول ثبت نام در نظام مالیاتی نیستند' است" + Environment.NewLine;
                            str = str + ":بنابراین جهت ارسال به دیسکت با خطای زیر مواجه است" + Environment.NewLine;
                            if (dgDForosh["Address_Home_TarafHesab_dgDForosh", i].Value.ToString() != "")
                            {
                                if (dgDForosh["Address_Home_TarafHesab_dgDForosh", i].Value.ToString().Length <= 5 || dgDForosh["Address_Home_TarafHesab_dgDForosh", i].Value.ToString().Length >= 200)
                                {
                                    str = str + ".آدرس محل سکونت باید تعداد حروف بین 5-200 وارد شده باشد -" + Environment.NewLine;
                                    flag = false;
                                }
                            }
                            if (dgDForosh["Type_TarafHesab_dgDForosh", i].Value.ToString() != "حقوقی")
                            {
                                if (dgDForosh["CodeMelli_TarafHesab_dgDForosh", i].Value.ToString().Length != 10 && dgDForosh["CodeMelli_TarafHesab_dgDForosh", i].Value.ToString() != "")
                                {
                                    str = str + ".کد/شناسه ملی باید عدد 10 رقمی وارد شده باشد -" + Environment.NewLine;
                                    flag = false;
                                }
                            }
                            if (dgDForosh["Type_TarafHesab_dgDForosh", i].Value.ToString() == "حقوقی")
                            {
                                if (dgDForosh["CodeMelli_TarafHesab_dgDForosh", i].Value.ToString().Length != 11 && dgDForosh["CodeMelli_TarafHesab_dgDForosh", i].Value.ToString() != "")
                                {
                                    str = str + ".کد/شناسه ملی باید عدد 11 رقمی وارد شده باشد -" + Environment.NewLine;
                                    flag = false;
                                }
                            }
                        }
                        else if (int.Parse(dtSearch.Rows[0]["Darayi_Kharidar"].ToString()) == 4 &&
                                 !(dgDForosh["PanjDarsad_dgDForosh", i].Value != null && dgDForosh["PanjDarsad_dgDForosh", i].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgDForosh["PanjDarsad_dgDForosh", i].Value.ToString())))
                        {
                            // Category 4 uses the same optional-address and code-length rules as
                            // categories 2 and 3.
                            str = "طرفحساب " + dgDForosh["Name_TarafHesab_dgDForosh", i].Value.ToString() + "  در ردیف شماره" + (i + 1).ToString() + "  در لیست فاکتور های فروش" + Environment.NewLine;
                            // Category 4 exists only in this sales loop. In the purchase loops, a
                            // supplier category of 4 matches no branch.
                            str = str + ":نوع دسته بندی وزارت دارایی 'مصرف کننده نهایی' است" + Environment.NewLine;
                            str = str + ":بنابراین جهت ارسال به دیسکت با خطای زیر مواجه است" + Environment.NewLine;
                            // As with categories 2 and 3, an empty address is accepted for
                            // category 4.
                            if (dgDForosh["Address_Home_TarafHesab_dgDForosh", i].Value.ToString() != "")
                            {
                                if (dgDForosh["Address_Home_TarafHesab_dgDForosh", i].Value.ToString().Length <= 5 || dgDForosh["Address_Home_TarafHesab_dgDForosh", i].Value.ToString().Length >= 200)
                                {
                                    str = str + ".آدرس محل سکونت باید تعداد حروف بین 5-200 وارد شده باشد -" + Environment.NewLine;
                                    flag = false;
                                }
                            }
                            // A category 4 customer who is a natural person with no code passes,
                            // because an empty code is exempt from the length rule.
                            if (dgDForosh["Type_TarafHesab_dgDForosh", i].Value.ToString() != "حقوقی")
                            {
                                if (dgDForosh["CodeMelli_TarafHesab_dgDForosh", i].Value.ToString().Length != 10 && dgDForosh["CodeMelli_TarafHesab_dgDForosh", i].Value.ToString() != "")
                                {
                                    str = str + ".کد/شناسه ملی باید عدد 10 رقمی وارد شده باشد -" + Environment.NewLine;
                                    flag = false;
                                }
                            }
                            if (dgDForosh["Type_TarafHesab_dgDForosh", i].Value.ToString() == "حقوقی")
                            {
                                if (dgDForosh["CodeMelli_TarafHesab_dgDForosh", i].Value.ToString().Length != 11 && dgDForosh["CodeMelli_TarafHesab_dgDForosh", i].Value.ToString() != "")
                                {
                                    str = str + ".کد/شناسه ملی باید عدد 11 رقمی وارد شده باشد -" + Environment.NewLine;
                                    flag = false;
                                }
                            }
                        }
                        // Problems with the sales row are reported together, and the method stops
                        // here.
                        if (!flag)
                        {
                            // A sales category above 4, or a category from 2 to 4 with PanjDarsad
                            // ticked, reaches this point with flag true and passes.
                            MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            flag = false;
                            return false;
                        }
                    }
                }

                // The company checks build their own message and flag, separate from the invoice
                // rows.
                flag = true;
                // Only the first row of the shared company table is read. An empty table throws,
                // and the catch block reports it.
                DataTable dtCompany = ClassLayer.GlobalVars.dtCompany;
                // Assigning here replaces any text left from the invoice loops. As with the row
                // headers, this header is shown only when a company test clears flag.
                str = ":جهت ارسال به دیسکت اطلاعات مربوط به شرکت  را تکمیل نمایید" + Environment.NewLine;
                // The company ID must be exactly 11 characters long. An empty value already fails
                // the length test, so the second condition adds nothing new.
                if (dtCompany.Rows[0]["Shenase_Comp"].ToString().Length != 11 || dtCompany.Rows[0]["Shenase_Comp"].ToString() == "")
                {
                    // The length of the field text is counted, so an 11-character ID passes and a
                    // 10- or 12-character value adds this line. A database null turns into empty
                    // text and also fails.
                    str = str + ".شناسه شرکت وارد نشده است -" + Environment.NewLine;
                    flag = false;
                }
                // The economic code must be exactly 12 characters long.
                if (dtCompany.Rows[0]["Code_E_Comp"].ToString().Length != 12 || dtCompany.Rows[0]["Code_E_Comp"].ToString() == "")
                {
                    // An economic code of 11 characters fails here, even though 11 is the length
                    // the company ID needs.
                    str = str + ".کد اقتصادی شرکت وارد نشده است -" + Environment.NewLine;
                    flag = false;
                }
                // The phone is only checked for being present. Its length and format are not
                // checked.
                if (dtCompany.Rows[0]["Tell1_Comp"].ToString() == "")
                {
                    // Only the empty string is rejected. A phone value of one character, or of
                    // spaces only, passes.
                    str = str + ".تلفن شرکت را به درستی وارد نمایید -" + Environment.NewLine;
                    flag = false;
                }
                // The postal code must be exactly 10 characters long.
                if (dtCompany.Rows[0]["Code_P_Comp"].ToString().Length != 10 || dtCompany.Rows[0]["Code_P_Comp"].ToString() == "")
                {
                    // For example, a 9-digit postal code adds this line, and any 10-character
                    // value passes whatever its characters are.
                    str = str + ".کد پستی شرکت را باید عددی 10 رقمی وارد نمایید -" + Environment.NewLine;
                    flag = false;
                }
                // An ID of 1 is treated as "no province chosen". Any other ID is accepted without
                // a lookup.
                if (dtCompany.Rows[0]["ID_tbl_Ostan"].ToString() == "1")
                {
                    // The ID is compared as text, so a numeric 1 matches as well as the string
                    // "1". A null ID turns into empty text and passes this test.
                    str = str + ".استان شرکت را به درستی وارد نمایید -" + Environment.NewLine;
                    flag = false;
                }
                // City ID 1 is treated as not chosen, like the province.
                if (dtCompany.Rows[0]["ID_tbl_SharOstan"].ToString() == "1")
                {
                    // A city ID of 1 is rejected even when the province is valid. Each test adds
                    // its own line, so both lines can appear together.
                    str = str + ".شهرستان شرکت را به درستی وارد نمایید -" + Environment.NewLine;
                    flag = false;
                }
                // All company problems are listed in one message.
                if (!flag)
                {
                    // Company problems are reported only after every ticked invoice row has
                    // passed. The user therefore sees invoice faults first and company faults on a
                    // later call.
                    MsgBox.ShowMessage(0, str, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    flag = false;
                    return false;
                }

                // Success needs at least one ticked invoice in any grid, plus valid company data.
                if ((FactorSathJam_Kharid_Data_Find > 0 || FactorSathJam_Forosh_Data_Find > 0) && flag)
                {
                    // This point is reached only after the company data has passed. One ticked row
                    // in any of the three grids is enough, for example a single ticked sales row
                    // with no purchase rows ticked.
                    return true;
                }
                // "Nothing ticked" is reported only after the company data has passed. With bad
                // company data, the company message is shown instead.
                if (FactorSathJam_Kharid_Data_Find <= 0 && FactorSathJam_Forosh_Data_Find <= 0)
                {
                    // When no row is ticked in any grid, the loops only scan the tick cells and
                    // run no lookups. The company row has already been checked before this message
                    // appears.
                    MsgBox.ShowMessage(0, ".موردی جهت ارسال به فایل مالیات انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                return false;
            }
            catch (Exception ex)
            {
                // Any exception shows its own message and makes the check fail. This includes a
                // bad ID or category value, a failed query, or a missing company row.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // The catch shows the raw exception text, not a rule message. For example, a
                // non-numeric party ID shows the parse exception's own text. Rows checked before
                // the exception are not reported.
                return false;
            }
        }
    }
}
