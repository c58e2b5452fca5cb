/*
 * Turns the criteria chosen on the form into two filter strings and runs a stored-procedure call
 * with them. The result table is kept in dtSearch. The method walks the labels in ListKharid. For
 * each label it recognises, it reads the matching row of the jagged string array JugArr and
 * appends a clause that starts with AND. Supplier, invoice and amount criteria build up in the
 * Where field, while goods criteria go into a separate local string, so the two sets reach the
 * call apart. Both are joined by '@' after a year prefix and sent to Factors with the fiscal-year
 * id and the form name; any exception is shown in a message box instead.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using ClassLayer;


namespace EvlaLix.Reports
{
    public partial class frmTaminKonandegan_Anbar : Form
    {


        /// <summary>
        /// Takes no parameters and returns nothing. It reads ListKharid and JugArr, rewrites the
        /// Where field and, on success only, replaces dtSearch. JugArr must hold a row for every
        /// label that can appear in ListKharid, and each row must have the slots indexed below. A
        /// missing row, or a null slot that gets trimmed, throws and ends in the catch block.
        /// </summary>
        private void Create_Hajm_Kharid_Kala_Ba_Mah_Query()
        {
            // Every failure below lands in this one catch, whether it is a flag string that is not
            // a boolean, a user id that cannot be parsed or an error from the call. In that case
            // dtSearch keeps whatever it held before.
            try
            {
                // Where is a form field, so it is cleared here to keep clauses from an earlier
                // search out of this one.
                Where = "";
                // Goods criteria are collected apart from Where and sent as the third
                // '@'-separated part of the argument.
                string whereKalaAddition = "";
                // Clauses appear in the order of the labels in the list. A label listed twice adds
                // its clause twice, and a label that matches no case is ignored.
                for (i = 0; i < ListKharid.Items.Count; i++)
                {
                    // Matching is on the exact label text, so a list item whose text differs even
                    // slightly from a case label contributes no filter.
                    switch (ListKharid.Items[i].ToString())
                    {
                        case "نوع خرید":
                            // JugArr[0] holds three boolean strings tested in order, and the first
                            // true one decides. The third yields no purchase-type clause at all.
                            // Convert.ToBoolean accepts only True or False in any letter case and
                            // throws on other text.
                            if (Convert.ToBoolean(this.JugArr[0][0]))
                                Where = "AND(Type_Kharid=N'Kharid_Dakheli')";
                            else if (Convert.ToBoolean(this.JugArr[0][1]))
                                Where = "AND(Type_Kharid=N'Kharid_Varedaty')";
                            else if (Convert.ToBoolean(this.JugArr[0][2]))
                                Where = "";
                            break;

                        case "نام تامین کننده":
                            // Text rows use four slots, and only the first non-blank one counts.
                            // Slot [0] is an exact match, [1] is starts-with, [2] is contains, and
                            // [3] is a LIKE with the text as typed, so any wildcards the user
                            // entered take effect. For example, JugArr[1][1] = "AB" adds
                            // AND(tbl_TarafHesab.Name_TarafHesab LIKE N'AB%') if SqlText returns
                            // the text unchanged.
                            if (this.JugArr[1][0].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab=N'" + SqlText(this.JugArr[1][0]) + "')";
                            else if (this.JugArr[1][1].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + SqlText(this.JugArr[1][1]) + "%')";
                            else if (this.JugArr[1][2].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%" + SqlText(this.JugArr[1][2]) + "%')";
                            else if (this.JugArr[1][3].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + SqlText(this.JugArr[1][3]) + "')";
                            break;

                        // Same four-slot rule as the supplier name, applied to the supplier code
                        // column.
                        case "کد تامین کننده":
                            if (this.JugArr[2][0].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab=N'" + SqlText(this.JugArr[2][0]) + "')";
                            else if (this.JugArr[2][1].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + SqlText(this.JugArr[2][1]) + "%')";
                            else if (this.JugArr[2][2].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'%" + SqlText(this.JugArr[2][2]) + "%')";
                            else if (this.JugArr[2][3].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + SqlText(this.JugArr[2][3]) + "')";
                            break;

                        // Same four-slot rule, but on the name column of tbl_Group_TF rather than
                        // a column of tbl_TarafHesab.
                        case "گروه تامین کننده":
                            if (this.JugArr[3][0].Trim() != "")
                                Where = Where + "AND(tbl_Group_TF.Name_Group=N'" + SqlText(this.JugArr[3][0]) + "')";
                            else if (this.JugArr[3][1].Trim() != "")
                                Where = Where + "AND(tbl_Group_TF.Name_Group LIKE N'" + SqlText(this.JugArr[3][1]) + "%')";
                            else if (this.JugArr[3][2].Trim() != "")
                                Where = Where + "AND(tbl_Group_TF.Name_Group LIKE N'%" + SqlText(this.JugArr[3][2]) + "%')";
                            else if (this.JugArr[3][3].Trim() != "")
                                Where = Where + "AND(tbl_Group_TF.Name_Group LIKE N'" + SqlText(this.JugArr[3][3]) + "')";
                            break;

                        // Same four-slot rule on the CodeMelli_TarafHesab column.
                        case "شماره ثبت/کد ملی تامین کننده":
                            if (this.JugArr[4][0].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab=N'" + SqlText(this.JugArr[4][0]) + "')";
                            else if (this.JugArr[4][1].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + SqlText(this.JugArr[4][1]) + "%')";
                            else if (this.JugArr[4][2].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'%" + SqlText(this.JugArr[4][2]) + "%')";
                            else if (this.JugArr[4][3].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + SqlText(this.JugArr[4][3]) + "')";
                            break;

                        // Same four-slot rule on the CodeEgtesad_TarafHesab column.
                        case "کد اقتصادی تامین کننده":
                            if (this.JugArr[5][0].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab=N'" + SqlText(this.JugArr[5][0]) + "')";
                            else if (this.JugArr[5][1].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + SqlText(this.JugArr[5][1]) + "%')";
                            else if (this.JugArr[5][2].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'%" + SqlText(this.JugArr[5][2]) + "%')";
                            else if (this.JugArr[5][3].Trim() != "")
                                Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + SqlText(this.JugArr[5][3]) + "')";
                            break;

                        // From here the three goods criteria follow the same four-slot rule but
                        // append to whereKalaAddition, not Where, so they never mix with the
                        // invoice clauses.
                        case "نام کالا":
                            if (this.JugArr[6][0].Trim() != "")
                                whereKalaAddition = whereKalaAddition + "AND(Name_Kala=N'" + SqlText(this.JugArr[6][0]) + "')";
                            else if (this.JugArr[6][1].Trim() != "")
                                whereKalaAddition = whereKalaAddition + "AND(Name_Kala LIKE N'" + SqlText(this.JugArr[6][1]) + "%')";
                            else if (this.JugArr[6][2].Trim() != "")
                                whereKalaAddition = whereKalaAddition + "AND(Name_Kala LIKE N'%" + SqlText(this.JugArr[6][2]) + "%')";
                            else if (this.JugArr[6][3].Trim() != "")
                                whereKalaAddition = whereKalaAddition + "AND(Name_Kala LIKE N'" + SqlText(this.JugArr[6][3]) + "')";
                            break;

                        // Goods code uses the same rule; its column is unqualified, like the goods
                        // name.
                        case "کد کالا":
                            if (this.JugArr[7][0].Trim() != "")
                                whereKalaAddition = whereKalaAddition + "AND(Code_Kala=N'" + SqlText(this.JugArr[7][0]) + "')";
                            else if (this.JugArr[7][1].Trim() != "")
                                whereKalaAddition = whereKalaAddition + "AND(Code_Kala LIKE N'" + SqlText(this.JugArr[7][1]) + "%')";
                            else if (this.JugArr[7][2].Trim() != "")
                                whereKalaAddition = whereKalaAddition + "AND(Code_Kala LIKE N'%" + SqlText(this.JugArr[7][2]) + "%')";
                            else if (this.JugArr[7][3].Trim() != "")
                                whereKalaAddition = whereKalaAddition + "AND(Code_Kala LIKE N'" + SqlText(this.JugArr[7][3]) + "')";
                            break;

                        // The goods-group filter matches the Ful_Bach_Nam column with the same
                        // four-slot rule.
                        case "گروه کالا":
                            if (this.JugArr[8][0].Trim() != "")
                                whereKalaAddition = whereKalaAddition + "AND(Ful_Bach_Nam=N'" + SqlText(this.JugArr[8][0]) + "')";
                            else if (this.JugArr[8][1].Trim() != "")
                                whereKalaAddition = whereKalaAddition + "AND(Ful_Bach_Nam LIKE N'" + SqlText(this.JugArr[8][1]) + "%')";
                            else if (this.JugArr[8][2].Trim() != "")
                                whereKalaAddition = whereKalaAddition + "AND(Ful_Bach_Nam LIKE N'%" + SqlText(this.JugArr[8][2]) + "%')";
                            else if (this.JugArr[8][3].Trim() != "")
                                whereKalaAddition = whereKalaAddition + "AND(Ful_Bach_Nam LIKE N'" + SqlText(this.JugArr[8][3]) + "')";
                            break;

                        case "شماره رسید انبار":
                            // Numeric rows use three slots. A non-blank [0] gives an exact match,
                            // and the range slots are then ignored. Otherwise [1] adds a lower
                            // bound and [2] an upper bound, each on its own, so either end may
                            // stay open. With [1] = "100" and [2] = "250" the result is
                            // AND(Sh_R_Anb>=100)AND(Sh_R_Anb<=250), assuming SqlNumber returns the
                            // digits as typed. Numbers are inserted without quotes.
                            if (this.JugArr[9][0].Trim() != "")
                                Where = Where + "AND(Sh_R_Anb=" + SqlNumber(this.JugArr[9][0]) + ")";
                            else
                            {
                                // Lower bound only; it is inclusive because of >=.
                                if (this.JugArr[9][1].Trim() != "")
                                    Where = Where + "AND(Sh_R_Anb>=" + SqlNumber(this.JugArr[9][1]) + ")";
                                // Upper bound, inclusive. It is checked even when no lower bound
                                // was given.
                                if (this.JugArr[9][2].Trim() != "")
                                    Where = Where + "AND(Sh_R_Anb<=" + SqlNumber(this.JugArr[9][2]) + ")";
                            }
                            break;

                        // Same exact-or-range rule for Sh_Sofa.
                        case "شماره سفارش":
                            if (this.JugArr[10][0].Trim() != "")
                                Where = Where + "AND(Sh_Sofa=" + SqlNumber(this.JugArr[10][0]) + ")";
                            else
                            {
                                if (this.JugArr[10][1].Trim() != "")
                                    Where = Where + "AND(Sh_Sofa>=" + SqlNumber(this.JugArr[10][1]) + ")";
                                if (this.JugArr[10][2].Trim() != "")
                                    Where = Where + "AND(Sh_Sofa<=" + SqlNumber(this.JugArr[10][2]) + ")";
                            }
                            break;

                        // This case and the eight after it, down to the accounting-document
                        // reference, repeat the exact-or-range rule. Only the column differs.
                        case "تخفیف نقدی":
                            if (this.JugArr[11][0].Trim() != "")
                                Where = Where + "AND(Tkh_N_F_Kh=" + SqlNumber(this.JugArr[11][0]) + ")";
                            else
                            {
                                if (this.JugArr[11][1].Trim() != "")
                                    Where = Where + "AND(Tkh_N_F_Kh>=" + SqlNumber(this.JugArr[11][1]) + ")";
                                if (this.JugArr[11][2].Trim() != "")
                                    Where = Where + "AND(Tkh_N_F_Kh<=" + SqlNumber(this.JugArr[11][2]) + ")";
                            }
                            break;

                        // Exact-or-range on Tkh_K_F_Kh.
                        case "تخفیف کلی":
                            if (this.JugArr[12][0].Trim() != "")
                                Where = Where + "AND(Tkh_K_F_Kh=" + SqlNumber(this.JugArr[12][0]) + ")";
                            else
                            {
                                if (this.JugArr[12][1].Trim() != "")
                                    Where = Where + "AND(Tkh_K_F_Kh>=" + SqlNumber(this.JugArr[12][1]) + ")";
                                if (this.JugArr[12][2].Trim() != "")
                                    Where = Where + "AND(Tkh_K_F_Kh<=" + SqlNumber(this.JugArr[12][2]) + ")";
                            }
                            break;

                        // Exact-or-range on JM_F_Kh.
                        case "مالیات":
                            if (this.JugArr[13][0].Trim() != "")
                                Where = Where + "AND(JM_F_Kh=" + SqlNumber(this.JugArr[13][0]) + ")";
                            else
                            {
                                if (this.JugArr[13][1].Trim() != "")
                                    Where = Where + "AND(JM_F_Kh>=" + SqlNumber(this.JugArr[13][1]) + ")";
                                if (this.JugArr[13][2].Trim() != "")
                                    Where = Where + "AND(JM_F_Kh<=" + SqlNumber(this.JugArr[13][2]) + ")";
                            }
                            break;

                        // Exact-or-range on JAv_F_Kh.
                        case "عوارض":
                            if (this.JugArr[14][0].Trim() != "")
                                Where = Where + "AND(JAv_F_Kh=" + SqlNumber(this.JugArr[14][0]) + ")";
                            else
                            {
                                if (this.JugArr[14][1].Trim() != "")
                                    Where = Where + "AND(JAv_F_Kh>=" + SqlNumber(this.JugArr[14][1]) + ")";
                                if (this.JugArr[14][2].Trim() != "")
                                    Where = Where + "AND(JAv_F_Kh<=" + SqlNumber(this.JugArr[14][2]) + ")";
                            }
                            break;

                        // Exact-or-range on J_Hz_F_Kh.
                        case "هزینه":
                            if (this.JugArr[15][0].Trim() != "")
                                Where = Where + "AND(J_Hz_F_Kh=" + SqlNumber(this.JugArr[15][0]) + ")";
                            else
                            {
                                if (this.JugArr[15][1].Trim() != "")
                                    Where = Where + "AND(J_Hz_F_Kh>=" + SqlNumber(this.JugArr[15][1]) + ")";
                                if (this.JugArr[15][2].Trim() != "")
                                    Where = Where + "AND(J_Hz_F_Kh<=" + SqlNumber(this.JugArr[15][2]) + ")";
                            }
                            break;

                        // Exact-or-range on J_F_Kh.
                        case "مبلغ":
                            if (this.JugArr[16][0].Trim() != "")
                                Where = Where + "AND(J_F_Kh=" + SqlNumber(this.JugArr[16][0]) + ")";
                            else
                            {
                                if (this.JugArr[16][1].Trim() != "")
                                    Where = Where + "AND(J_F_Kh>=" + SqlNumber(this.JugArr[16][1]) + ")";
                                if (this.JugArr[16][2].Trim() != "")
                                    Where = Where + "AND(J_F_Kh<=" + SqlNumber(this.JugArr[16][2]) + ")";
                            }
                            break;

                        // Exact-or-range on BAG_F_Kh.
                        case "باقیمانده":
                            if (this.JugArr[17][0].Trim() != "")
                                Where = Where + "AND(BAG_F_Kh=" + SqlNumber(this.JugArr[17][0]) + ")";
                            else
                            {
                                if (this.JugArr[17][1].Trim() != "")
                                    Where = Where + "AND(BAG_F_Kh>=" + SqlNumber(this.JugArr[17][1]) + ")";
                                if (this.JugArr[17][2].Trim() != "")
                                    Where = Where + "AND(BAG_F_Kh<=" + SqlNumber(this.JugArr[17][2]) + ")";
                            }
                            break;

                        // Exact-or-range on N_F_Kh.
                        case "شماره فاکتور":
                            if (this.JugArr[18][0].Trim() != "")
                                Where = Where + "AND(N_F_Kh=" + SqlNumber(this.JugArr[18][0]) + ")";
                            else
                            {
                                if (this.JugArr[18][1].Trim() != "")
                                    Where = Where + "AND(N_F_Kh>=" + SqlNumber(this.JugArr[18][1]) + ")";
                                if (this.JugArr[18][2].Trim() != "")
                                    Where = Where + "AND(N_F_Kh<=" + SqlNumber(this.JugArr[18][2]) + ")";
                            }
                            break;

                        // The last numeric row. It compares tbl_F_Kh.ID_tbl_S1 with the same
                        // exact-or-range rule.
                        case "عطف سند حسابداری":
                            if (this.JugArr[19][0].Trim() != "")
                                Where = Where + "AND(tbl_F_Kh.ID_tbl_S1=" + SqlNumber(this.JugArr[19][0]) + ")";
                            else
                            {
                                if (this.JugArr[19][1].Trim() != "")
                                    Where = Where + "AND(tbl_F_Kh.ID_tbl_S1>=" + SqlNumber(this.JugArr[19][1]) + ")";
                                if (this.JugArr[19][2].Trim() != "")
                                    Where = Where + "AND(tbl_F_Kh.ID_tbl_S1<=" + SqlNumber(this.JugArr[19][2]) + ")";
                            }
                            break;

                        case "تاریخ فاکتور":
                            // A date slot counts as blank when its trimmed text is empty or
                            // exactly "/  /", the separators with no digits. The exact match is
                            // written as an N'...' literal, while the bounds below use plain
                            // quoted literals.
                            if (this.JugArr[20][0].Trim() != "" && this.JugArr[20][0].Trim() != "/  /")
                                Where = Where + "AND(Date_F_Kh=N'" + SqlText(this.JugArr[20][0]) + "')";
                            else
                            {
                                // Inclusive lower date bound, skipped under the same blank test.
                                if (this.JugArr[20][1].Trim() != "" && this.JugArr[20][1].Trim() != "/  /")
                                    Where = Where + "AND(Date_F_Kh>='" + SqlText(this.JugArr[20][1]) + "')";
                                // Inclusive upper date bound; either bound may be given alone.
                                if (this.JugArr[20][2].Trim() != "" && this.JugArr[20][2].Trim() != "/  /")
                                    Where = Where + "AND(Date_F_Kh<='" + SqlText(this.JugArr[20][2]) + "')";
                            }
                            break;

                        // Same date rule for the Date_C_F_Kh column.
                        case "تاریخ ثبت فاکتور":
                            if (this.JugArr[21][0].Trim() != "" && this.JugArr[21][0].Trim() != "/  /")
                                Where = Where + "AND(Date_C_F_Kh=N'" + SqlText(this.JugArr[21][0]) + "')";
                            else
                            {
                                if (this.JugArr[21][1].Trim() != "" && this.JugArr[21][1].Trim() != "/  /")
                                    Where = Where + "AND(Date_C_F_Kh>='" + SqlText(this.JugArr[21][1]) + "')";
                                if (this.JugArr[21][2].Trim() != "" && this.JugArr[21][2].Trim() != "/  /")
                                    Where = Where + "AND(Date_C_F_Kh<='" + SqlText(this.JugArr[21][2]) + "')";
                            }
                            break;

                        case "فاکتور های کنترل شده/نشده":
                            // Two flags in order. If [0] is true, only rows whose column equals
                            // "True" (bool.TrueString) are kept. If [1] is true, only rows equal
                            // to "False" are kept. If neither is true, no clause is added and both
                            // kinds are listed.
                            if (Convert.ToBoolean(this.JugArr[22][0]))
                                Where = Where + "AND(Controled_F_Kh=N\'" + bool.TrueString + "\')";
                            else if (Convert.ToBoolean(this.JugArr[22][1]))
                                Where = Where + "AND(Controled_F_Kh=N\'" + bool.FalseString + "\')";
                            break;

                        case "هزینه سرشکن شده/نشده":
                            // Same two-flag pattern for the Haz_Shekan column.
                            if (Convert.ToBoolean(this.JugArr[23][0]))
                                Where = Where + "AND(Haz_Shekan=N\'" + bool.TrueString + "\')";
                            else if (Convert.ToBoolean(this.JugArr[23][1]))
                                Where = Where + "AND(Haz_Shekan=N\'" + bool.FalseString + "\')";
                            break;

                        // This label is recognised but adds no clause, and row 24 of JugArr is
                        // never read.
                        case "به فاکتور خرید تبدیل شده/نشده":
                            break;

                        case "صادر کننده":
                            // Only when flag [0] is true is [1] parsed as an integer id. int.Parse
                            // throws on empty or non-numeric text, which ends in the catch block.
                            // Rendering the parsed value with ToString puts only digits and an
                            // optional sign into the clause.
                            if (Convert.ToBoolean(this.JugArr[25][0]))
                                Where = Where + "AND(tbl_F_Kh.ID_tbl_Users=" + int.Parse(this.JugArr[25][1]).ToString() + ")";
                            break;
                    }
                }
                // Added after the loop on every search, so this condition is always present and
                // Where is never empty when sent. Each clause starts with AND and closes its own
                // parentheses, so the fragments join with no separator.
                Where = Where + "AND(tbl_F_Kh.Is_Suspend_F_Kh=N\'" + bool.FalseString + "\')";
                // The year, Where and whereKalaAddition are passed joined by '@'. The year is the
                // first four characters of the fiscal year's begin date, e.g. a begin date of
                // "1402/01/01" gives "1402". Global_BeginDate_SalMaly must therefore be at least
                // four characters long, or Substring throws.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Hajm_Kharid", "Hajm_Kharid_Kala_Ba_Mah", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, ClassLayer.GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "@" + Where + "@" + whereKalaAddition, "frmTaminKonandegan_Anbar");
            }
            catch (Exception ex)
            {
                // Shows the exception message only. The call is not retried, and dtSearch is left
                // as it was.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

    }
}
