/*
 * Turns the filter choices on a sales report form into condition strings and runs one of two
 * stored procedures with them, storing the returned table in dtSearch. Each method walks its list
 * box in order and matches each item's text to a fixed case. The case reads that criterion's
 * values from JugArr and appends SQL fragments that each begin with AND. The detailed listing
 * sends the joined conditions with a trailing Spnd_F clause and an optional ORDER BY, while the
 * top and bottom comparison sends a string split by @ into conditions, product conditions and a
 * sort direction. Both methods write the form fields Where and dtSearch, so each resets Where
 * first, and JugArr must already be filled for the list in use.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
namespace EvlaLix.Reports
{
    public partial class frmMoshtary_Forosh : Form
    {
        #region trakham
        /// <summary>
        /// Builds the condition string for the detailed sales listing from the items in ListForosh
        /// and the values in JugArr, then runs "Proc_Hajm_Forosh" with it. Each list item's text
        /// picks a fixed JugArr row. An item whose values are all blank adds nothing. The result
        /// lands in dtSearch.
        /// </summary>
        private void Create_Forosh_Riz_Be_Tartib_Query()
        {
            // The whole build and the call to Factors sit inside one try block. A throw from any
            // criterion stops the build at that point and the procedure is not called, and the
            // partly built text is left in the Where field.
            try
            {
                // Where is a form field shared with Create_Top_Low_Forosh_Query, so it must be
                // cleared here. Otherwise fragments from an earlier run would carry over into this
                // one.
                Where = "";
                // Holds the ORDER BY part. It stays empty unless the "مرتب سازی" item is in the
                // list, and it is added only after every condition.
                string qOrederby = "";
                // The list order sets the order in which the fragments are joined. The JugArr row
                // for each criterion is fixed by its case, not by where the item sits in the list.
                for (i = 0; i < ListForosh.Items.Count; i++)
                {
                    // Items are compared by their exact text, so an item whose text matches no
                    // case adds nothing. A criterion listed twice is processed twice: the text and
                    // number cases append the same fragment again, while "مرتب سازی" keeps the
                    // choice of its last occurrence that has a flag set.
                    switch (ListForosh.Items[i].ToString())
                    {
                        // When none of the three flags in JugArr[0] is true, Where is left as it
                        // is, so fragments from items listed earlier survive. When the third flag
                        // is true, even those are dropped. For example, a customer name item
                        // followed by this item with the first flag set leaves only
                        // AND(Type_Forosh=N'Forosh_Dakheli').
                        case "نوع فروش":
                            // JugArr[0] holds the sale type as three boolean strings: domestic,
                            // foreign, or both. This case assigns Where instead of appending to
                            // it, so anything added by items listed before it is replaced.
                            if (Convert.ToBoolean(JugArr[0][0]) == true)
                                Where = "AND(Type_Forosh=N'Forosh_Dakheli')";
                            else if (Convert.ToBoolean(JugArr[0][1]) == true)
                                Where = "AND(Type_Forosh=N'Forosh_Khareji')";
                            else if (Convert.ToBoolean(JugArr[0][2]) == true)
                                Where = "";
                            break;
                        // Each slot is trimmed before it is tested and again before it is used, so
                        // a slot holding only spaces counts as blank and the next slot is tried.
                        // If slots 0 and 2 both hold text, only slot 0 is used and slot 2 is
                        // ignored. Row 1 holds the customer name values.
                        case "نام مشتری":
                            // Text criteria share one layout. Slot 0 is an exact match, slot 1 is
                            // "starts with", slot 2 is "contains", and slot 3 is a LIKE pattern
                            // used as typed. Only the first non-blank slot counts. For example,
                            // "Ali" in slot 1 gives AND(tbl_TarafHesab.Name_TarafHesab LIKE
                            // N'Ali%').
                            if (JugArr[1][0].Trim() != "")
                            {
                                // The value goes between N' and ', which makes it a Unicode
                                // literal, and SqlText processes the trimmed text before it is
                                // placed there.
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab=N'" + SqlText(JugArr[1][0].Trim()) + "')";
                            }
                            else if (JugArr[1][1].Trim() != "")
                            {
                                // Slot 1 adds only a trailing %, so "Ali" matches names that begin
                                // with Ali, such as Alireza, but not names that only contain it
                                // further in.
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + SqlText(JugArr[1][1].Trim()) + "%')";
                            }
                            else if (JugArr[1][2].Trim() != "")
                            {
                                // Slot 2 wraps the value in % on both sides. For example, "Ali"
                                // gives LIKE N'%Ali%', which also matches a name with Ali in the
                                // middle.
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%" + SqlText(JugArr[1][2].Trim()) + "%')";
                            }
                            else if (JugArr[1][3].Trim() != "")
                            {
                                // Slot 3 adds no % of its own, so only the wildcards the user
                                // typed take effect.
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + SqlText(JugArr[1][3].Trim()) + "')";
                            }
                            break;
                        // Row 2 holds the customer code values in the same four-slot layout. The
                        // code is compared as text, not as a number, so "12" in slot 1 becomes
                        // LIKE N'12%' and matches codes such as 120 and 1234 as well as 12.
                        case "کد مشتری":
                            if (JugArr[2][0].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab=N'" + SqlText(JugArr[2][0].Trim()) + "')";
                            }
                            else if (JugArr[2][1].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + SqlText(JugArr[2][1].Trim()) + "%')";
                            }
                            else if (JugArr[2][2].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'%" + SqlText(JugArr[2][2].Trim()) + "%')";
                            }
                            else if (JugArr[2][3].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + SqlText(JugArr[2][3].Trim()) + "')";
                            }
                            break;
                        // Row 3 filters on the group name through tbl_Group_TF rather than on a
                        // column of tbl_TarafHesab. The four slots behave as they do for the
                        // customer name.
                        case "گروه مشتری":
                            if (JugArr[3][0].Trim() != "")
                            {
                                Where += "AND(tbl_Group_TF.Name_Group=N'" + SqlText(JugArr[3][0].Trim()) + "')";
                            }
                            else if (JugArr[3][1].Trim() != "")
                            {
                                Where += "AND(tbl_Group_TF.Name_Group LIKE N'" + SqlText(JugArr[3][1].Trim()) + "%')";
                            }
                            else if (JugArr[3][2].Trim() != "")
                            {
                                Where += "AND(tbl_Group_TF.Name_Group LIKE N'%" + SqlText(JugArr[3][2].Trim()) + "%')";
                            }
                            else if (JugArr[3][3].Trim() != "")
                            {
                                Where += "AND(tbl_Group_TF.Name_Group LIKE N'" + SqlText(JugArr[3][3].Trim()) + "')";
                            }
                            break;
                        // Row 4 applies the same four text modes to CodeMelli_TarafHesab. The
                        // value is again compared as text, so an exact match in slot 0 needs the
                        // whole value.
                        case "شماره ثبت/کد ملی مشتری":
                            if (JugArr[4][0].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab=N'" + SqlText(JugArr[4][0].Trim()) + "')";
                            }
                            else if (JugArr[4][1].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + SqlText(JugArr[4][1].Trim()) + "%')";
                            }
                            else if (JugArr[4][2].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'%" + SqlText(JugArr[4][2].Trim()) + "%')";
                            }
                            else if (JugArr[4][3].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + SqlText(JugArr[4][3].Trim()) + "')";
                            }
                            break;
                        // Row 5 applies the four text modes to CodeEgtesad_TarafHesab of the
                        // customer row.
                        case "کد اقتصادی مشتری":
                            if (JugArr[5][0].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab=N'" + SqlText(JugArr[5][0].Trim()) + "')";
                            }
                            else if (JugArr[5][1].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + SqlText(JugArr[5][1].Trim()) + "%')";
                            }
                            else if (JugArr[5][2].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'%" + SqlText(JugArr[5][2].Trim()) + "%')";
                            }
                            else if (JugArr[5][3].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + SqlText(JugArr[5][3].Trim()) + "')";
                            }
                            break;
                        // Row 6 filters on Name_Ostan, written without a table prefix, using the
                        // same four text modes.
                        case "استان مشتری":
                            if (JugArr[6][0].Trim() != "")
                            {
                                Where += "AND(Name_Ostan=N'" + SqlText(JugArr[6][0].Trim()) + "')";
                            }
                            else if (JugArr[6][1].Trim() != "")
                            {
                                Where += "AND(Name_Ostan LIKE N'" + SqlText(JugArr[6][1].Trim()) + "%')";
                            }
                            else if (JugArr[6][2].Trim() != "")
                            {
                                Where += "AND(Name_Ostan LIKE N'%" + SqlText(JugArr[6][2].Trim()) + "%')";
                            }
                            else if (JugArr[6][3].Trim() != "")
                            {
                                Where += "AND(Name_Ostan LIKE N'" + SqlText(JugArr[6][3].Trim()) + "')";
                            }
                            break;
                        // Row 7 filters on Name_SharOstan in the same way. Province and city are
                        // separate items, so both can be listed and both conditions are then
                        // added.
                        case "شهر مشتری":
                            if (JugArr[7][0].Trim() != "")
                            {
                                Where += "AND(Name_SharOstan=N'" + SqlText(JugArr[7][0].Trim()) + "')";
                            }
                            else if (JugArr[7][1].Trim() != "")
                            {
                                Where += "AND(Name_SharOstan LIKE N'" + SqlText(JugArr[7][1].Trim()) + "%')";
                            }
                            else if (JugArr[7][2].Trim() != "")
                            {
                                Where += "AND(Name_SharOstan LIKE N'%" + SqlText(JugArr[7][2].Trim()) + "%')";
                            }
                            else if (JugArr[7][3].Trim() != "")
                            {
                                Where += "AND(Name_SharOstan LIKE N'" + SqlText(JugArr[7][3].Trim()) + "')";
                            }
                            break;
                        // Row 8 holds the marketer name values. Only the table reference differs
                        // from the customer name case.
                        case "نام بازاریاب":
                            if (JugArr[8][0].Trim() != "")
                            {
                                // tbl_TarafHesab1 is a second reference to the same table as
                                // tbl_TarafHesab, so this condition filters a different joined row
                                // than the customer-name filter does.
                                Where += "AND(tbl_TarafHesab1.Name_TarafHesab=N'" + SqlText(JugArr[8][0].Trim()) + "')";
                            }
                            else if (JugArr[8][1].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab1.Name_TarafHesab LIKE N'" + SqlText(JugArr[8][1].Trim()) + "%')";
                            }
                            else if (JugArr[8][2].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab1.Name_TarafHesab LIKE N'%" + SqlText(JugArr[8][2].Trim()) + "%')";
                            }
                            else if (JugArr[8][3].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab1.Name_TarafHesab LIKE N'" + SqlText(JugArr[8][3].Trim()) + "')";
                            }
                            break;
                        // Row 9 filters on Dc_F. Because slot 2 wraps the text in %, a single word
                        // typed there is found anywhere in the description.
                        case "شرح":
                            if (JugArr[9][0].Trim() != "")
                            {
                                Where += "AND(Dc_F=N'" + SqlText(JugArr[9][0].Trim()) + "')";
                            }
                            else if (JugArr[9][1].Trim() != "")
                            {
                                Where += "AND(Dc_F LIKE N'" + SqlText(JugArr[9][1].Trim()) + "%')";
                            }
                            else if (JugArr[9][2].Trim() != "")
                            {
                                Where += "AND(Dc_F LIKE N'%" + SqlText(JugArr[9][2].Trim()) + "%')";
                            }
                            else if (JugArr[9][3].Trim() != "")
                            {
                                Where += "AND(Dc_F LIKE N'" + SqlText(JugArr[9][3].Trim()) + "')";
                            }
                            break;
                        // Row 10 is the first of the numeric criteria. Unlike the text cases, the
                        // values go through SqlNumber and are written without quotes.
                        case "شماره رسید انبار":
                            if (JugArr[10][0].Trim() != "")
                            {
                                // Numeric criteria use slot 0 for an exact value, which makes
                                // slots 1 and 2 be ignored. Slots 1 and 2 are independent lower
                                // and upper bounds, and either one can be left open. For example,
                                // 100 and 200 give AND(Sh_R_Anb>=100)AND(Sh_R_Anb<=200). SqlNumber
                                // throws on anything that is not a number, and the catch below
                                // reports it.
                                Where += "AND(Sh_R_Anb=" + SqlNumber(JugArr[10][0].Trim()) + ")";
                            }
                            else
                            {
                                // The bounds are tested separately, not as an else-if, so both can
                                // be added. If the lower bound is larger than the upper one, both
                                // conditions still go in, and together they match no row. For
                                // example, 200 and 100 give Sh_R_Anb>=200 and Sh_R_Anb<=100.
                                if (JugArr[10][1].Trim() != "")
                                {
                                    Where += "AND(Sh_R_Anb>=" + SqlNumber(JugArr[10][1].Trim()) + ")";
                                }
                                if (JugArr[10][2].Trim() != "")
                                {
                                    Where += "AND(Sh_R_Anb<=" + SqlNumber(JugArr[10][2].Trim()) + ")";
                                }
                            }
                            break;
                        // Row 11 filters on Sh_Sofa. For example, 5 in slot 0 with 1 in slot 1
                        // adds only the exact condition on 5, because an exact value skips both
                        // bounds.
                        case "شماره سفارش":
                            if (JugArr[11][0].Trim() != "")
                            {
                                Where += "AND(Sh_Sofa=" + SqlNumber(JugArr[11][0].Trim()) + ")";
                            }
                            else
                            {
                                if (JugArr[11][1].Trim() != "")
                                {
                                    Where += "AND(Sh_Sofa>=" + SqlNumber(JugArr[11][1].Trim()) + ")";
                                }
                                if (JugArr[11][2].Trim() != "")
                                {
                                    Where += "AND(Sh_Sofa<=" + SqlNumber(JugArr[11][2].Trim()) + ")";
                                }
                            }
                            break;
                        // Row 12 filters on Tkh_N_F with the same exact-or-range rule.
                        case "تخفیف نقدی":
                            if (JugArr[12][0].Trim() != "")
                            {
                                Where += "AND(Tkh_N_F=" + SqlNumber(JugArr[12][0].Trim()) + ")";
                            }
                            else
                            {
                                if (JugArr[12][1].Trim() != "")
                                {
                                    Where += "AND(Tkh_N_F>=" + SqlNumber(JugArr[12][1].Trim()) + ")";
                                }
                                if (JugArr[12][2].Trim() != "")
                                {
                                    Where += "AND(Tkh_N_F<=" + SqlNumber(JugArr[12][2].Trim()) + ")";
                                }
                            }
                            break;
                        // Row 13 filters on Tkh_K_F, another numeric column with the
                        // exact-or-range rule.
                        case "تخفیف کلی":
                            if (JugArr[13][0].Trim() != "")
                            {
                                Where += "AND(Tkh_K_F=" + SqlNumber(JugArr[13][0].Trim()) + ")";
                            }
                            else
                            {
                                if (JugArr[13][1].Trim() != "")
                                {
                                    Where += "AND(Tkh_K_F>=" + SqlNumber(JugArr[13][1].Trim()) + ")";
                                }
                                if (JugArr[13][2].Trim() != "")
                                {
                                    Where += "AND(Tkh_K_F<=" + SqlNumber(JugArr[13][2].Trim()) + ")";
                                }
                            }
                            break;
                        // Row 14 filters on JM_F. With only slot 2 filled, for example with 500,
                        // the result is a single upper bound on JM_F with no lower limit.
                        case "مالیات":
                            if (JugArr[14][0].Trim() != "")
                            {
                                Where += "AND(JM_F=" + SqlNumber(JugArr[14][0].Trim()) + ")";
                            }
                            else
                            {
                                if (JugArr[14][1].Trim() != "")
                                {
                                    Where += "AND(JM_F>=" + SqlNumber(JugArr[14][1].Trim()) + ")";
                                }
                                if (JugArr[14][2].Trim() != "")
                                {
                                    Where += "AND(JM_F<=" + SqlNumber(JugArr[14][2].Trim()) + ")";
                                }
                            }
                            break;
                        // Row 15 filters on JAv_F with the exact-or-range rule. A row whose three
                        // slots are all blank adds nothing.
                        case "عوارض":
                            if (JugArr[15][0].Trim() != "")
                            {
                                Where += "AND(JAv_F=" + SqlNumber(JugArr[15][0].Trim()) + ")";
                            }
                            else
                            {
                                if (JugArr[15][1].Trim() != "")
                                {
                                    Where += "AND(JAv_F>=" + SqlNumber(JugArr[15][1].Trim()) + ")";
                                }
                                if (JugArr[15][2].Trim() != "")
                                {
                                    Where += "AND(JAv_F<=" + SqlNumber(JugArr[15][2].Trim()) + ")";
                                }
                            }
                            break;
                        // Row 16 filters on J_Hz_F. A value that SqlNumber rejects here ends the
                        // whole build, including the fragments already added for earlier items.
                        case "هزینه":
                            if (JugArr[16][0].Trim() != "")
                            {
                                Where += "AND(J_Hz_F=" + SqlNumber(JugArr[16][0].Trim()) + ")";
                            }
                            else
                            {
                                if (JugArr[16][1].Trim() != "")
                                {
                                    Where += "AND(J_Hz_F>=" + SqlNumber(JugArr[16][1].Trim()) + ")";
                                }
                                if (JugArr[16][2].Trim() != "")
                                {
                                    Where += "AND(J_Hz_F<=" + SqlNumber(JugArr[16][2].Trim()) + ")";
                                }
                            }
                            break;
                        // Row 17 filters on J_F with the exact-or-range rule.
                        case "مبلغ":
                            if (JugArr[17][0].Trim() != "")
                            {
                                Where += "AND(J_F=" + SqlNumber(JugArr[17][0].Trim()) + ")";
                            }
                            else
                            {
                                if (JugArr[17][1].Trim() != "")
                                {
                                    Where += "AND(J_F>=" + SqlNumber(JugArr[17][1].Trim()) + ")";
                                }
                                if (JugArr[17][2].Trim() != "")
                                {
                                    Where += "AND(J_F<=" + SqlNumber(JugArr[17][2].Trim()) + ")";
                                }
                            }
                            break;
                        // Row 18 filters on BG_F. As with every range here, a bound of 0 is still
                        // a value and adds a condition, because only blank slots are skipped.
                        case "باقیمانده":
                            if (JugArr[18][0].Trim() != "")
                            {
                                Where += "AND(BG_F=" + SqlNumber(JugArr[18][0].Trim()) + ")";
                            }
                            else
                            {
                                if (JugArr[18][1].Trim() != "")
                                {
                                    Where += "AND(BG_F>=" + SqlNumber(JugArr[18][1].Trim()) + ")";
                                }
                                if (JugArr[18][2].Trim() != "")
                                {
                                    Where += "AND(BG_F<=" + SqlNumber(JugArr[18][2].Trim()) + ")";
                                }
                            }
                            break;
                        // Row 19 filters on N_F, the same column that the "مرتب سازی" item can
                        // sort by.
                        case "شماره فاکتور":
                            if (JugArr[19][0].Trim() != "")
                            {
                                Where += "AND(N_F=" + SqlNumber(JugArr[19][0].Trim()) + ")";
                            }
                            else
                            {
                                if (JugArr[19][1].Trim() != "")
                                {
                                    Where += "AND(N_F>=" + SqlNumber(JugArr[19][1].Trim()) + ")";
                                }
                                if (JugArr[19][2].Trim() != "")
                                {
                                    Where += "AND(N_F<=" + SqlNumber(JugArr[19][2].Trim()) + ")";
                                }
                            }
                            break;
                        // Row 20 is qualified with tbl_S1, unlike most numeric columns, so it
                        // filters on Number_S1 of that joined table.
                        case "شماره سند حسابداری":
                            if (JugArr[20][0].Trim() != "")
                            {
                                Where += "AND(tbl_S1.Number_S1=" + SqlNumber(JugArr[20][0].Trim()) + ")";
                            }
                            else
                            {
                                if (JugArr[20][1].Trim() != "")
                                {
                                    Where += "AND(tbl_S1.Number_S1>=" + SqlNumber(JugArr[20][1].Trim()) + ")";
                                }
                                if (JugArr[20][2].Trim() != "")
                                {
                                    Where += "AND(tbl_S1.Number_S1<=" + SqlNumber(JugArr[20][2].Trim()) + ")";
                                }
                            }
                            break;
                        case "تاریخ فاکتور":
                            // "/  /" is the text of an empty masked date box, so it is treated the
                            // same as blank. Slot 0 is an exact date, and slots 1 and 2 form a
                            // range, just like the numeric criteria.
                            if (JugArr[21][0].Trim() != "" && JugArr[21][0].Trim() != "/  /")
                            {
                                // The exact date is written as N'...' after SqlText, while the two
                                // bounds below use plain quotes without N.
                                Where += "AND(Dt_F=N'" + SqlText(JugArr[21][0].Trim()) + "')";
                            }
                            else
                            {
                                // The bounds are tested separately. A masked box left empty in
                                // slot 1 with slot 2 filled therefore gives only an upper limit on
                                // Dt_F.
                                if (JugArr[21][1].Trim() != "" && JugArr[21][1].Trim() != "/  /")
                                {
                                    Where += "AND(Dt_F>='" + SqlText(JugArr[21][1].Trim()) + "')";
                                }
                                if (JugArr[21][2].Trim() != "" && JugArr[21][2].Trim() != "/  /")
                                {
                                    Where += "AND(Dt_F<='" + SqlText(JugArr[21][2].Trim()) + "')";
                                }
                            }
                            break;
                        // Row 22 holds the registration date criterion on Dt_C_F, with the same
                        // blank and empty-mask rule as the invoice date.
                        case "تاریخ ثبت فاکتور":
                            if (JugArr[22][0].Trim() != "" && JugArr[22][0].Trim() != "/  /")
                            {
                                Where += "AND(Dt_C_F=N'" + SqlText(JugArr[22][0].Trim()) + "')";
                            }
                            else
                            {
                                if (JugArr[22][1].Trim() != "" && JugArr[22][1].Trim() != "/  /")
                                {
                                    Where += "AND(Dt_C_F>='" + SqlText(JugArr[22][1].Trim()) + "')";
                                }
                                if (JugArr[22][2].Trim() != "" && JugArr[22][2].Trim() != "/  /")
                                {
                                    Where += "AND(Dt_C_F<='" + SqlText(JugArr[22][2].Trim()) + "')";
                                }
                            }
                            break;
                        case "فاکتور های کنترل شده/نشده":
                            // Convert.ToBoolean accepts only "True" or "False" (in any case) and
                            // throws on other text. If neither flag is set, no condition on
                            // controlled status is added.
                            if (Convert.ToBoolean(JugArr[23][0]) == true)
                                Where += "AND(Conred_F=N'True')";
                            else if (Convert.ToBoolean(JugArr[23][1]) == true)
                                Where += "AND(Conred_F=N'False')";
                            break;
                        // Row 24 works like the controlled-status item. The first flag adds
                        // Haz_Shekan=N'True', the second adds N'False', and with neither set
                        // nothing is added.
                        case "هزینه سرشکن شده/نشده":
                            if (Convert.ToBoolean(JugArr[24][0]) == true)
                                Where += "AND(Haz_Shekan=N'True')";
                            else if (Convert.ToBoolean(JugArr[24][1]) == true)
                                Where += "AND(Haz_Shekan=N'False')";
                            break;
                        // Row 25 uses slot 0 as an on flag and slot 1 as the user id. When the
                        // flag is false, slot 1 is never read, so its content does not matter.
                        case "صادر کننده":
                            if (Convert.ToBoolean(JugArr[25][0]) == true)
                                Where += "AND(tbl_FF.ID_tbl_Users=" + int.Parse(JugArr[25][1].ToString()).ToString() + ")";
                            break;
                        // A later occurrence of this item replaces qOrederby only when one of its
                        // flags is set. Whatever value it holds at the end of the loop is appended
                        // once, after the loop.
                        case "مرتب سازی":
                            // Slot 0 means no ordering. Slots 1 and 2 sort by invoice number or by
                            // invoice date. If no slot is set, qOrederby stays empty.
                            if (Convert.ToBoolean(JugArr[26][0]) == true)
                                qOrederby = " ";
                            else if (Convert.ToBoolean(JugArr[26][1]) == true)
                                qOrederby = " order by N_F";
                            else if (Convert.ToBoolean(JugArr[26][2]) == true)
                                qOrederby = " order by Dt_F";
                            break;
                    }
                }
                // Every fragment starts with "AND" and they are joined with no separator. The
                // Spnd_F condition always goes in, and the ORDER BY has to come last because it
                // cannot be followed by any more conditions.
                Where = Where + " AND(tbl_FF.Spnd_F=N'False')" + qOrederby;
                // If Factors throws, dtSearch is not assigned and still holds the previous search
                // result.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Hajm_Forosh", "Forosh_Riz_Be_Tartib", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where, "frmMoshtary_Forosh");
            }
            catch (Exception ex)
            {
                // Every failure in this method ends here, including parse errors from user input.
                // The error is shown in a Persian message box and no query runs.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Builds the input for the top and bottom sales comparison from ListMogayesei_Forosh and
        /// calls "Proc_Mogayesei_Forosh". The JugArr rows here do not match the ones in the
        /// detailed listing. For example, row 6 is the product name here but the province there.
        /// </summary>
        private void Create_Top_Low_Forosh_Query()
        {
            // As in the detailed listing, the build and the Factors call share one try block. A
            // failure in any criterion therefore leaves dtSearch holding its previous result.
            try
            {
                // Where must be reset here because the detailed listing also writes it and leaves
                // its own finished string in it.
                Where = "";
                // Product conditions are collected apart from Where and passed as a separate
                // section of the string (see the end of this method).
                string qGroupByKala = "";
                // Items are handled in list order, so the order of fragments in Where and in
                // qGroupByKala follows the list. The report type item can sit anywhere in the
                // list.
                for (i = 0; i < ListMogayesei_Forosh.Items.Count; i++)
                {
                    // Items whose text matches no case here are ignored. This includes the
                    // detailed listing's numeric criteria, such as the invoice number.
                    switch (ListMogayesei_Forosh.Items[i].ToString())
                    {
                        // The report type is read from JugArr[0] after the loop, so this item adds
                        // nothing while the loop runs.
                        case "نوع گزارش":
                            // JugArr[0] is read after the loop whether or not this item is in the
                            // list. Leaving the item out of the list does not stop a set direction
                            // flag from being used.
                            break;
                        // Rows 1 to 5 use the same customer criteria and the same four text modes
                        // as the detailed listing, so a row filled for one report means the same
                        // thing for the other.
                        case "نام مشتری":
                            if (JugArr[1][0].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab=N'" + SqlText(JugArr[1][0].Trim()) + "')";
                            }
                            else if (JugArr[1][1].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + SqlText(JugArr[1][1].Trim()) + "%')";
                            }
                            else if (JugArr[1][2].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%" + SqlText(JugArr[1][2].Trim()) + "%')";
                            }
                            else if (JugArr[1][3].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + SqlText(JugArr[1][3].Trim()) + "')";
                            }
                            break;
                        // Row 2 is the customer code, compared as text with the same slot order.
                        case "کد مشتری":
                            if (JugArr[2][0].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab=N'" + SqlText(JugArr[2][0].Trim()) + "')";
                            }
                            else if (JugArr[2][1].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + SqlText(JugArr[2][1].Trim()) + "%')";
                            }
                            else if (JugArr[2][2].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'%" + SqlText(JugArr[2][2].Trim()) + "%')";
                            }
                            else if (JugArr[2][3].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + SqlText(JugArr[2][3].Trim()) + "')";
                            }
                            break;
                        // Row 3 filters through tbl_Group_TF, as in the detailed listing.
                        case "گروه مشتری":
                            if (JugArr[3][0].Trim() != "")
                            {
                                Where += "AND(tbl_Group_TF.Name_Group=N'" + SqlText(JugArr[3][0].Trim()) + "')";
                            }
                            else if (JugArr[3][1].Trim() != "")
                            {
                                Where += "AND(tbl_Group_TF.Name_Group LIKE N'" + SqlText(JugArr[3][1].Trim()) + "%')";
                            }
                            else if (JugArr[3][2].Trim() != "")
                            {
                                Where += "AND(tbl_Group_TF.Name_Group LIKE N'%" + SqlText(JugArr[3][2].Trim()) + "%')";
                            }
                            else if (JugArr[3][3].Trim() != "")
                            {
                                Where += "AND(tbl_Group_TF.Name_Group LIKE N'" + SqlText(JugArr[3][3].Trim()) + "')";
                            }
                            break;
                        // Row 4 is matched on CodeMelli_TarafHesab in the four text modes.
                        case "شماره ثبت/کد ملی مشتری":
                            if (JugArr[4][0].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab=N'" + SqlText(JugArr[4][0].Trim()) + "')";
                            }
                            else if (JugArr[4][1].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + SqlText(JugArr[4][1].Trim()) + "%')";
                            }
                            else if (JugArr[4][2].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'%" + SqlText(JugArr[4][2].Trim()) + "%')";
                            }
                            else if (JugArr[4][3].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + SqlText(JugArr[4][3].Trim()) + "')";
                            }
                            break;
                        // Row 5 is the last row that has the same meaning in both reports. From
                        // row 6 on, the meanings differ.
                        case "کد اقتصادی مشتری":
                            if (JugArr[5][0].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab=N'" + SqlText(JugArr[5][0].Trim()) + "')";
                            }
                            else if (JugArr[5][1].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + SqlText(JugArr[5][1].Trim()) + "%')";
                            }
                            else if (JugArr[5][2].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'%" + SqlText(JugArr[5][2].Trim()) + "%')";
                            }
                            else if (JugArr[5][3].Trim() != "")
                            {
                                Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + SqlText(JugArr[5][3].Trim()) + "')";
                            }
                            break;
                        // Product name, product code and product group go into qGroupByKala rather
                        // than Where, because they travel in their own section of the string.
                        case "نام کالا":
                            // Row 6 here is the product name. The four text modes are the same as
                            // for the customer fields, but the fragment goes into qGroupByKala, so
                            // it reaches the procedure only when a sort direction flag is set.
                            if (JugArr[6][0].Trim() != "")
                            {
                                qGroupByKala += "AND(Name_Kala=N'" + SqlText(JugArr[6][0].Trim()) + "')";
                            }
                            else if (JugArr[6][1].Trim() != "")
                            {
                                qGroupByKala += "AND(Name_Kala LIKE N'" + SqlText(JugArr[6][1].Trim()) + "%')";
                            }
                            else if (JugArr[6][2].Trim() != "")
                            {
                                qGroupByKala += "AND(Name_Kala LIKE N'%" + SqlText(JugArr[6][2].Trim()) + "%')";
                            }
                            else if (JugArr[6][3].Trim() != "")
                            {
                                qGroupByKala += "AND(Name_Kala LIKE N'" + SqlText(JugArr[6][3].Trim()) + "')";
                            }
                            break;
                        // Row 7 is the product code, compared as text on Code_Kala. Like the name,
                        // it is added to qGroupByKala.
                        case "کد کالا":
                            if (JugArr[7][0].Trim() != "")
                            {
                                qGroupByKala += "AND(Code_Kala=N'" + SqlText(JugArr[7][0].Trim()) + "')";
                            }
                            else if (JugArr[7][1].Trim() != "")
                            {
                                qGroupByKala += "AND(Code_Kala LIKE N'" + SqlText(JugArr[7][1].Trim()) + "%')";
                            }
                            else if (JugArr[7][2].Trim() != "")
                            {
                                qGroupByKala += "AND(Code_Kala LIKE N'%" + SqlText(JugArr[7][2].Trim()) + "%')";
                            }
                            else if (JugArr[7][3].Trim() != "")
                            {
                                qGroupByKala += "AND(Code_Kala LIKE N'" + SqlText(JugArr[7][3].Trim()) + "')";
                            }
                            break;
                        case "گروه کالا":
                            // Fragments are joined in list order. With a product name in slot 0
                            // and a group in slot 1, listed in that order, the section reads
                            // AND(Name_Kala=N'X') where(Ful_Bach_Nam LIKE N'G%') for plain text X
                            // and G. Listed the other way round, the where fragment comes first.
                            if (JugArr[8][0].Trim() != "")
                            {
                                // Unlike the other fragments, product group fragments start with "
                                // where(" rather than "AND(".
                                qGroupByKala += " where(Ful_Bach_Nam=N'" + SqlText(JugArr[8][0].Trim()) + "')";
                            }
                            else if (JugArr[8][1].Trim() != "")
                            {
                                qGroupByKala += " where(Ful_Bach_Nam LIKE N'" + SqlText(JugArr[8][1].Trim()) + "%')";
                            }
                            else if (JugArr[8][2].Trim() != "")
                            {
                                qGroupByKala += " where(Ful_Bach_Nam LIKE N'%" + SqlText(JugArr[8][2].Trim()) + "%')";
                            }
                            else if (JugArr[8][3].Trim() != "")
                            {
                                qGroupByKala += " where(Ful_Bach_Nam LIKE N'" + SqlText(JugArr[8][3].Trim()) + "')";
                            }
                            break;
                        // Row 9 is the warehouse name. It goes into Where, not qGroupByKala, so it
                        // lands before the first @ marker together with the customer conditions.
                        case "نام انبار":
                            if (JugArr[9][0].Trim() != "")
                            {
                                Where += "AND(Name_Anbar=N'" + SqlText(JugArr[9][0].Trim()) + "')";
                            }
                            else if (JugArr[9][1].Trim() != "")
                            {
                                Where += "AND(Name_Anbar LIKE N'" + SqlText(JugArr[9][1].Trim()) + "%')";
                            }
                            else if (JugArr[9][2].Trim() != "")
                            {
                                Where += "AND(Name_Anbar LIKE N'%" + SqlText(JugArr[9][2].Trim()) + "%')";
                            }
                            else if (JugArr[9][3].Trim() != "")
                            {
                                Where += "AND(Name_Anbar LIKE N'" + SqlText(JugArr[9][3].Trim()) + "')";
                            }
                            break;
                        // Row 10 here is the date criterion on Dt_F, with the same empty-mask rule
                        // as the invoice date in the detailed listing. Slot 0 is exact, and
                        // otherwise slots 1 and 2 are separate bounds.
                        case "تاریخ":
                            if (JugArr[10][0].Trim() != "" && JugArr[10][0].Trim() != "/  /")
                            {
                                Where += "AND(Dt_F=N'" + SqlText(JugArr[10][0].Trim()) + "')";
                            }
                            else
                            {
                                if (JugArr[10][1].Trim() != "" && JugArr[10][1].Trim() != "/  /")
                                {
                                    Where += "AND(Dt_F>='" + SqlText(JugArr[10][1].Trim()) + "')";
                                }
                                if (JugArr[10][2].Trim() != "" && JugArr[10][2].Trim() != "/  /")
                                {
                                    Where += "AND(Dt_F<='" + SqlText(JugArr[10][2].Trim()) + "')";
                                }
                            }
                            break;
                    }
                }
                // The string sent is: conditions, then the Spnd_F clause, then "@", the product
                // conditions, "@", and the sort direction. For example: AND(Name_Anbar=N'A')
                // AND(tbl_FF.Spnd_F=N'False')@@ asc. JugArr[0][0] selects ascending and [0][1]
                // descending. If neither is set, Where holds only the conditions, with no markers
                // and no direction.
                if (Convert.ToBoolean(JugArr[0][0]) == true)
                    Where = Where + " AND(tbl_FF.Spnd_F=N'False')" + "@" + qGroupByKala + "@" + " asc";
                else if (Convert.ToBoolean(JugArr[0][1]) == true)
                    Where = Where + " AND(tbl_FF.Spnd_F=N'False')" + "@" + qGroupByKala + "@" + " desc";
                // The mode passed is "Top_Low_Forosh" and the procedure is
                // "Proc_Mogayesei_Forosh", and the other arguments match the detailed listing's
                // call. Where is passed even when no direction flag is set. It then holds only the
                // customer, warehouse and date fragments, and any product conditions are dropped.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mogayesei_Forosh", "Top_Low_Forosh", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where, "frmMoshtary_Forosh");
            }
            catch (Exception ex)
            {
                // Failures from Trim on a missing value, from Convert.ToBoolean on text other than
                // True or False, or from the Factors call all end here. The message is shown
                // right-aligned with a single OK button.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }


        #endregion
    }
}
