/*
 * Turns the filter rows the user filled in on this form into SQL condition fragments and runs the
 * sales-volume-by-goods query with them. Sql_Safe_Values first makes a checked copy of the form's
 * JugArr grid: rows 10 to 20 must parse as plain decimals, and every other text has its single
 * quotes doubled. Create_Hajm_Forosh_Ba_Kala_Query walks ListForosh in order and, for each label
 * it recognises, reads the matching JugArr row into one of several accumulator strings. It then
 * joins them around an '@' separator and passes the active-invoice string to the Proc_Hajm_Forosh
 * call chosen by Type_Call_This_Page, storing the result in dtSearch.
 */
using FarsiMessageBox;
using System;
using System.Globalization;
using System.Windows.Forms;

namespace EvlaLix.Reports
{
    public partial class frmMoshtary_Forosh : Form
    {
        #region Fill_Data
        /// <summary>
        /// Returns a new jagged array shaped like the input, or null for a null input. Row 0 and
        /// the rows outside 10..20 only have single quotes doubled, so "O'Brien" becomes "O''Brien"
        /// and stays inside an N'...' literal. A FormatException from a bad numeric cell reaches
        /// the caller's catch block.
        /// </summary>
        private static string[][] Sql_Safe_Values(string[][] values)
        {
            // A null grid gives a null copy; the caller then fails on its first JugArr index and
            // its catch shows the message.
            if (values == null)
            {
                return null;
            }
            // The copy keeps the same row count, so the row indexes the caller uses (1 to 25)
            // point at the same filters as in this.JugArr.
            string[][] result = new string[values.Length][];
            for (int r = 0; r < values.Length; r++)
            {
                // A null row stays null in the copy; only rows that are actually read later
                // matter.
                if (values[r] == null)
                {
                    continue;
                }
                result[r] = new string[values[r].Length];
                for (int c = 0; c < values[r].Length; c++)
                {
                    string v = values[r][c];
                    // A null cell is left null in the copy rather than turned into an empty
                    // string.
                    if (v == null)
                    {
                        continue;
                    }
                    // Rows 10 to 20 are the filters the caller pastes into SQL without quotes (=,
                    // >=, <=). Blank or whitespace-only cells skip the check, and the caller also
                    // skips them because it tests Trim() != "".
                    if (r >= 10 && r <= 20 && v.Trim() != "")
                    {
                        decimal n;
                        // Only an optional sign, digits and one decimal point are accepted, using
                        // invariant culture. " -12.5 " passes; "1,000", "1e3" and "12.5.1" all
                        // fail, because thousands separators and exponents are not allowed.
                        if (!decimal.TryParse(v.Trim(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out n))
                        {
                            throw new FormatException();
                        }
                        // The untrimmed original is stored; the caller trims it again before using
                        // it.
                        result[r][c] = v;
                    }
                    else
                    {
                        // Date rows 21 and 22, the boolean row 23 and the user row 25 also pass
                        // through here, so only quote doubling is applied to them.
                        result[r][c] = v.Replace("'", "''");
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Builds filter strings from ListForosh and this.JugArr and fills dtSearch. Any exception,
        /// such as a FormatException from Sql_Safe_Values, Convert.ToBoolean or Int32.Parse, is
        /// shown in a right-aligned message box. dtSearch is then left as it was.
        /// </summary>
        private void Create_Hajm_Forosh_Ba_Kala_Query()
        {
            try
            {
                // The local JugArr hides the field for the rest of the method, so every lookup
                // below reads the checked copy and not the raw form values.
                string[][] JugArr = Sql_Safe_Values(this.JugArr);
                // SearchFTraf gathers customer, description, receipt and order conditions.
                // SearchDarBaraye gathers goods conditions, each with a leading space. The last
                // three gather the same invoice condition written against three column-name
                // families: _F, _FBB and _Z.
                string SearchFTraf = "", SearchDarBaraye = "", sFFActivePrn = "", sFFBB = "", sFZ = "";
                // The loop counter is the form field i, not a local, so it is reset here and ends
                // equal to the item count.
                i = 0;
                for (; i < this.ListForosh.Items.Count; i++)
                {
                    string itm = this.ListForosh.Items[i].ToString();
                    // Items are matched by their exact text. Text with no case adds nothing, and a
                    // label listed twice appends its condition twice, which gives the same rows.
                    // Clauses appear in list order.
                    switch (itm)
                    {
                        #region FactorHadVa  
                        // Matched so that it adds no condition.
                        case "نوع فروش":
                            break;
                        case "نام مشتری":
                            // Text rows 1 to 9 share one layout. Column 0 is an exact match,
                            // column 1 a starts-with, column 2 a contains, and column 3 is used as
                            // a raw LIKE pattern. Only the first non-empty column is used: with
                            // column 1 = "Ali", the result is AND(tbl_TarafHesab.Name_TarafHesab
                            // LIKE N'Ali%').
                            if (JugArr[1][0].Trim() != "")
                            {
                                SearchFTraf += "AND(tbl_TarafHesab.Name_TarafHesab=N'" + JugArr[1][0].Trim() + "')";
                            }
                            else if (JugArr[1][1].Trim() != "")
                            {

                                SearchFTraf += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + JugArr[1][1].Trim() + "%')";
                            }
                            else if (JugArr[1][2].Trim() != "")
                            {
                                SearchFTraf += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%" + JugArr[1][2].Trim() + "%')";
                            }
                            else if (JugArr[1][3].Trim() != "")
                            {
                                // Column 3 gets no added %, so any wildcards must already be in
                                // the text the user typed; "A_i" matches three-letter names.
                                SearchFTraf += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + JugArr[1][3].Trim() + "')";
                            }
                            break;
                        case "کد مشتری":
                            if (JugArr[2][0].Trim() != "")
                            {
                                SearchFTraf += "AND(tbl_TarafHesab.Code_TarafHesab=N'" + JugArr[2][0].Trim() + "')";
                            }
                            else if (JugArr[2][1].Trim() != "")
                            {
                                SearchFTraf += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + JugArr[2][1].Trim() + "%')";
                            }
                            else if (JugArr[2][2].Trim() != "")
                            {
                                SearchFTraf += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'%" + JugArr[2][2].Trim() + "%')";
                            }
                            else if (JugArr[2][3].Trim() != "")
                            {
                                SearchFTraf += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + JugArr[2][3].Trim() + "')";
                            }
                            break;
                        // This filter is on the customer group table, but it still goes into
                        // SearchFTraf with the other customer conditions.
                        case "گروه مشتری":
                            if (JugArr[3][0].Trim() != "")
                            {
                                SearchFTraf += "AND(tbl_Group_TF.Name_Group=N'" + JugArr[3][0].Trim() + "')";
                            }
                            else if (JugArr[3][1].Trim() != "")
                            {
                                SearchFTraf += "AND(tbl_Group_TF.Name_Group LIKE N'" + JugArr[3][1].Trim() + "%')";
                            }
                            else if (JugArr[3][2].Trim() != "")
                            {
                                SearchFTraf += "AND(tbl_Group_TF.Name_Group LIKE N'%" + JugArr[3][2].Trim() + "%')";
                            }
                            else if (JugArr[3][3].Trim() != "")
                            {
                                SearchFTraf += "AND(tbl_Group_TF.Name_Group LIKE N'" + JugArr[3][3].Trim() + "')";
                            }
                            break;
                        case "شماره ثبت/کد ملی مشتری":
                            if (JugArr[4][0].Trim() != "")
                            {
                                SearchFTraf += "AND(tbl_TarafHesab.CodeMelli_TarafHesab=N'" + JugArr[4][0].Trim() + "')";
                            }
                            else if (JugArr[4][1].Trim() != "")
                            {
                                SearchFTraf += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + JugArr[4][1].Trim() + "%')";
                            }
                            else if (JugArr[4][2].Trim() != "")
                            {
                                SearchFTraf += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'%" + JugArr[4][2].Trim() + "%')";
                            }
                            else if (JugArr[4][3].Trim() != "")
                            {
                                SearchFTraf += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + JugArr[4][3].Trim() + "')";
                            }
                            break;
                        case "کد اقتصادی مشتری":
                            if (JugArr[5][0].Trim() != "")
                            {
                                SearchFTraf += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab=N'" + JugArr[5][0].Trim() + "')";
                            }
                            else if (JugArr[5][1].Trim() != "")
                            {
                                SearchFTraf += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + JugArr[5][1].Trim() + "%')";
                            }
                            else if (JugArr[5][2].Trim() != "")
                            {
                                SearchFTraf += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'%" + JugArr[5][2].Trim() + "%')";
                            }
                            else if (JugArr[5][3].Trim() != "")
                            {
                                SearchFTraf += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + JugArr[5][3].Trim() + "')";
                            }
                            break;
                        // Goods conditions start with a space and go into SearchDarBaraye, which
                        // ends up before the '@' in the final strings.
                        case "نام کالا":
                            if (JugArr[6][0].Trim() != "")
                            {
                                SearchDarBaraye += " AND(Name_Kala=N'" + JugArr[6][0].Trim() + "')";
                            }
                            else if (JugArr[6][1].Trim() != "")
                            {
                                SearchDarBaraye += " AND(Name_Kala LIKE N'" + JugArr[6][1].Trim() + "%')";
                            }
                            else if (JugArr[6][2].Trim() != "")
                            {
                                SearchDarBaraye += " AND(Name_Kala LIKE N'%" + JugArr[6][2].Trim() + "%')";
                            }
                            else if (JugArr[6][3].Trim() != "")
                            {
                                SearchDarBaraye += " AND(Name_Kala LIKE N'" + JugArr[6][3].Trim() + "')";
                            }
                            break;
                        case "کد کالا":
                            if (JugArr[7][0].Trim() != "")
                            {
                                SearchDarBaraye += " AND(Code_Kala=N'" + JugArr[7][0].Trim() + "')";
                            }
                            else if (JugArr[7][1].Trim() != "")
                            {
                                SearchDarBaraye += " AND(Code_Kala LIKE N'" + JugArr[7][1].Trim() + "%')";
                            }
                            else if (JugArr[7][2].Trim() != "")
                            {
                                SearchDarBaraye += " AND(Code_Kala LIKE N'%" + JugArr[7][2].Trim() + "%')";
                            }
                            else if (JugArr[7][3].Trim() != "")
                            {
                                SearchDarBaraye += " AND(Code_Kala LIKE N'" + JugArr[7][3].Trim() + "')";
                            }
                            break;
                        case "گروه کالا":
                            if (JugArr[8][0].Trim() != "")
                            {
                                SearchDarBaraye += " AND(Ful_Bach_Nam=N'" + JugArr[8][0].Trim() + "')";
                            }
                            else if (JugArr[8][1].Trim() != "")
                            {
                                SearchDarBaraye += " AND(Ful_Bach_Nam LIKE N'" + JugArr[8][1].Trim() + "%')";
                            }
                            else if (JugArr[8][2].Trim() != "")
                            {
                                SearchDarBaraye += " AND(Ful_Bach_Nam LIKE N'%" + JugArr[8][2].Trim() + "%')";
                            }
                            else if (JugArr[8][3].Trim() != "")
                            {
                                SearchDarBaraye += " AND(Ful_Bach_Nam LIKE N'" + JugArr[8][3].Trim() + "')";
                            }
                            break;
                        // The description filter goes into SearchFTraf, so it lands after the '@'
                        // with the customer conditions, not with the goods ones.
                        case "شرح":
                            if (JugArr[9][0].Trim() != "")
                            {
                                SearchFTraf += "AND(Dc_F=N'" + JugArr[9][0].Trim() + "')";
                            }
                            else if (JugArr[9][1].Trim() != "")
                            {
                                SearchFTraf += "AND(Dc_F LIKE N'" + JugArr[9][1].Trim() + "%')";
                            }
                            else if (JugArr[9][2].Trim() != "")
                            {
                                SearchFTraf += "AND(Dc_F LIKE N'%" + JugArr[9][2].Trim() + "%')";
                            }
                            else if (JugArr[9][3].Trim() != "")
                            {
                                SearchFTraf += "AND(Dc_F LIKE N'" + JugArr[9][3].Trim() + "')";
                            }
                            break;
                        case "شماره رسید انبار":
                            // Numeric rows 10 and 11 are pasted without quotes, relying on the
                            // decimal check in Sql_Safe_Values. Column 0 is an exact value and
                            // overrides the range.
                            if (JugArr[10][0].Trim() != "")
                            {
                                SearchFTraf += "AND(Sh_R_Anb=" + JugArr[10][0].Trim() + ")";
                            }
                            else
                            {
                                // Columns 1 and 2 are independent lower and upper bounds; with 100
                                // and 200 the result is AND(Sh_R_Anb>=100)AND(Sh_R_Anb<=200).
                                // Either bound alone is allowed.
                                if (JugArr[10][1].Trim() != "")
                                {
                                    SearchFTraf += "AND(Sh_R_Anb>=" + JugArr[10][1].Trim() + ")";
                                }
                                if (JugArr[10][2].Trim() != "")
                                {
                                    SearchFTraf += "AND(Sh_R_Anb<=" + JugArr[10][2].Trim() + ")";
                                }
                            }
                            break;
                        case "شماره سفارش":
                            if (JugArr[11][0].Trim() != "")
                            {
                                SearchFTraf += "AND(Sh_Sofa=" + JugArr[11][0].Trim() + ")";
                            }
                            else
                            {
                                if (JugArr[11][1].Trim() != "")
                                {
                                    SearchFTraf += "AND(Sh_Sofa>=" + JugArr[11][1].Trim() + ")";
                                }
                                if (JugArr[11][2].Trim() != "")
                                {
                                    SearchFTraf += "AND(Sh_Sofa<=" + JugArr[11][2].Trim() + ")";
                                }
                            }
                            break;
                        case "تخفیف نقدی":
                            // From row 12 onward, each condition is written three times, once per
                            // column family (_F, _FBB, _Z), with the same value and operator. All
                            // rows from here to 20 use the same exact-or-range rule.
                            if (JugArr[12][0].Trim() != "")
                            {
                                sFFActivePrn += "AND(Tkh_N_F=" + JugArr[12][0].Trim() + ")";
                                sFFBB += "AND(Tkh_N_FBB=" + JugArr[12][0].Trim() + ")";
                                sFZ += "AND(Tkh_N_Z=" + JugArr[12][0].Trim() + ")";
                            }
                            else
                            {
                                if (JugArr[12][1].Trim() != "")
                                {
                                    sFFActivePrn += "AND(Tkh_N_F>=" + JugArr[12][1].Trim() + ")";
                                    sFFBB += "AND(Tkh_N_FBB>=" + JugArr[12][1].Trim() + ")";
                                    sFZ += "AND(Tkh_N_Z>=" + JugArr[12][1].Trim() + ")";
                                }
                                if (JugArr[12][2].Trim() != "")
                                {
                                    sFFActivePrn += "AND(Tkh_N_F<=" + JugArr[12][2].Trim() + ")";
                                    sFFBB += "AND(Tkh_N_FBB<=" + JugArr[12][2].Trim() + ")";
                                    sFZ += "AND(Tkh_N_Z<=" + JugArr[12][2].Trim() + ")";
                                }
                            }

                            break;
                        case "تخفیف کلی":
                            if (JugArr[13][0].Trim() != "")
                            {
                                sFFActivePrn += "AND(Tkh_K_F=" + JugArr[13][0].Trim() + ")";
                                sFFBB += "AND(Tkh_K_FBB=" + JugArr[13][0].Trim() + ")";
                                sFZ += "AND(Tkh_K_Z=" + JugArr[13][0].Trim() + ")";
                            }
                            else
                            {
                                if (JugArr[13][1].Trim() != "")
                                {
                                    sFFActivePrn += "AND(Tkh_K_F>=" + JugArr[13][1].Trim() + ")";
                                    sFFBB += "AND(Tkh_K_FBB>=" + JugArr[13][1].Trim() + ")";
                                    sFZ += "AND(Tkh_K_Z>=" + JugArr[13][1].Trim() + ")";
                                }
                                if (JugArr[13][2].Trim() != "")
                                {
                                    sFFActivePrn += "AND(Tkh_K_F<=" + JugArr[13][2].Trim() + ")";
                                    sFFBB += "AND(Tkh_K_FBB<=" + JugArr[13][2].Trim() + ")";
                                    sFZ += "AND(Tkh_K_Z<=" + JugArr[13][2].Trim() + ")";
                                }
                            }
                            break;
                        case "مالیات":
                            if (JugArr[14][0].Trim() != "")
                            {
                                sFFActivePrn += "AND(JM_F=" + JugArr[14][0].Trim() + ")";
                                sFFBB += "AND(JM_FBB=" + JugArr[14][0].Trim() + ")";
                                sFZ += "AND(JM_Z=" + JugArr[14][0].Trim() + ")";
                            }
                            else
                            {
                                if (JugArr[14][1].Trim() != "")
                                {
                                    sFFActivePrn += "AND(JM_F>=" + JugArr[14][1].Trim() + ")";
                                    sFFBB += "AND(JM_FBB>=" + JugArr[14][1].Trim() + ")";
                                    sFZ += "AND(JM_Z>=" + JugArr[14][1].Trim() + ")";
                                }
                                if (JugArr[14][2].Trim() != "")
                                {
                                    sFFActivePrn += "AND(JM_F<=" + JugArr[14][2].Trim() + ")";
                                    sFFBB += "AND(JM_FBB<=" + JugArr[14][2].Trim() + ")";
                                    sFZ += "AND(JM_Z<=" + JugArr[14][2].Trim() + ")";
                                }
                            }
                            break;
                        case "عوارض":
                            if (JugArr[15][0].Trim() != "")
                            {
                                sFFActivePrn += "AND(JAv_F=" + JugArr[15][0].Trim() + ")";
                                sFFBB += "AND(JAv_FBB=" + JugArr[15][0].Trim() + ")";
                                sFZ += "AND(JAv_Z=" + JugArr[15][0].Trim() + ")";
                            }
                            else
                            {
                                if (JugArr[15][1].Trim() != "")
                                {
                                    sFFActivePrn += "AND(JAv_F>=" + JugArr[15][1].Trim() + ")";
                                    sFFBB += "AND(JAv_FBB>=" + JugArr[15][1].Trim() + ")";
                                    sFZ += "AND(JAv_Z>=" + JugArr[15][1].Trim() + ")";
                                }
                                if (JugArr[15][2].Trim() != "")
                                {
                                    sFFActivePrn += "AND(JAv_F<=" + JugArr[15][2].Trim() + ")";
                                    sFFBB += "AND(JAv_FBB<=" + JugArr[15][2].Trim() + ")";
                                    sFZ += "AND(JAv_Z<=" + JugArr[15][2].Trim() + ")";
                                }
                            }
                            break;
                        case "هزینه":
                            if (JugArr[16][0].Trim() != "")
                            {
                                sFFActivePrn += "AND(J_Hz_F=" + JugArr[16][0].Trim() + ")";
                                sFFBB += "AND(J_Hz_FBB=" + JugArr[16][0].Trim() + ")";
                                sFZ += "AND(J_Hz_Z=" + JugArr[16][0].Trim() + ")";
                            }
                            else
                            {
                                if (JugArr[16][1].Trim() != "")
                                {
                                    sFFActivePrn += "AND(J_Hz_F>=" + JugArr[16][1].Trim() + ")";
                                    sFFBB += "AND(J_Hz_FBB>=" + JugArr[16][1].Trim() + ")";
                                    sFZ += "AND(J_Hz_Z>=" + JugArr[16][1].Trim() + ")";
                                }
                                if (JugArr[16][2].Trim() != "")
                                {
                                    sFFActivePrn += "AND(J_Hz_F<=" + JugArr[16][2].Trim() + ")";
                                    sFFBB += "AND(J_Hz_FBB<=" + JugArr[16][2].Trim() + ")";
                                    sFZ += "AND(J_Hz_Z<=" + JugArr[16][2].Trim() + ")";
                                }
                            }
                            break;
                        // The FBB form of this column is J_F_FBB rather than J_FBB, unlike the
                        // neighbouring rows.
                        case "مبلغ":
                            if (JugArr[17][0].Trim() != "")
                            {
                                sFFActivePrn += "AND(J_F=" + JugArr[17][0].Trim() + ")";
                                sFFBB += "AND(J_F_FBB=" + JugArr[17][0].Trim() + ")";
                                sFZ += "AND(J_Z=" + JugArr[17][0].Trim() + ")";
                            }
                            else
                            {
                                if (JugArr[17][1].Trim() != "")
                                {
                                    sFFActivePrn += "AND(J_F>=" + JugArr[17][1].Trim() + ")";
                                    sFFBB += "AND(J_F_FBB>=" + JugArr[17][1].Trim() + ")";
                                    sFZ += "AND(J_Z>=" + JugArr[17][1].Trim() + ")";
                                }
                                if (JugArr[17][2].Trim() != "")
                                {
                                    sFFActivePrn += "AND(J_F<=" + JugArr[17][2].Trim() + ")";
                                    sFFBB += "AND(J_F_FBB<=" + JugArr[17][2].Trim() + ")";
                                    sFZ += "AND(J_Z<=" + JugArr[17][2].Trim() + ")";
                                }
                            }
                            break;
                        case "باقیمانده":
                            if (JugArr[18][0].Trim() != "")
                            {
                                sFFActivePrn += "AND(BG_F=" + JugArr[18][0].Trim() + ")";
                                sFFBB += "AND(BG_FBB=" + JugArr[18][0].Trim() + ")";
                                sFZ += "AND(BG_Z=" + JugArr[18][0].Trim() + ")";
                            }
                            else
                            {
                                if (JugArr[18][1].Trim() != "")
                                {
                                    sFFActivePrn += "AND(BG_F>=" + JugArr[18][1].Trim() + ")";
                                    sFFBB += "AND(BG_FBB>=" + JugArr[18][1].Trim() + ")";
                                    sFZ += "AND(BG_Z>=" + JugArr[18][1].Trim() + ")";
                                }
                                if (JugArr[18][2].Trim() != "")
                                {
                                    sFFActivePrn += "AND(BG_F<=" + JugArr[18][2].Trim() + ")";
                                    sFFBB += "AND(BG_FBB<=" + JugArr[18][2].Trim() + ")";
                                    sFZ += "AND(BG_Z<=" + JugArr[18][2].Trim() + ")";
                                }
                            }
                            break;
                        case "شماره فاکتور":
                            if (JugArr[19][0].Trim() != "")
                            {
                                sFFActivePrn += "AND(N_F=" + JugArr[19][0].Trim() + ")";
                                sFFBB += "AND(N_FBB=" + JugArr[19][0].Trim() + ")";
                                sFZ += "AND(N_Z=" + JugArr[19][0].Trim() + ")";
                            }
                            else
                            {
                                if (JugArr[19][1].Trim() != "")
                                {
                                    sFFActivePrn += "AND(N_F>=" + JugArr[19][1].Trim() + ")";
                                    sFFBB += "AND(N_FBB>=" + JugArr[19][1].Trim() + ")";
                                    sFZ += "AND(N_Z>=" + JugArr[19][1].Trim() + ")";
                                }
                                if (JugArr[19][2].Trim() != "")
                                {
                                    sFFActivePrn += "AND(N_F<=" + JugArr[19][2].Trim() + ")";
                                    sFFBB += "AND(N_FBB<=" + JugArr[19][2].Trim() + ")";
                                    sFZ += "AND(N_Z<=" + JugArr[19][2].Trim() + ")";
                                }
                            }
                            break;
                        // This column is qualified with its table name (tbl_FF, tbl_FBB, tbl_Z) in
                        // each of the three strings rather than carrying a suffix.
                        case "عطف سند حسابداری":
                            if (JugArr[20][0].Trim() != "")
                            {
                                sFFActivePrn += "AND(tbl_FF.ID_tbl_S1=" + JugArr[20][0].Trim() + ")";
                                sFFBB += "AND(tbl_FBB.ID_tbl_S1=" + JugArr[20][0].Trim() + ")";
                                sFZ += "AND(tbl_Z.ID_tbl_S1=" + JugArr[20][0].Trim() + ")";
                            }
                            else
                            {
                                if (JugArr[20][1].Trim() != "")
                                {
                                    sFFActivePrn += "AND(tbl_FF.ID_tbl_S1>=" + JugArr[20][1].Trim() + ")";
                                    sFFBB += "AND(tbl_FBB.ID_tbl_S1>=" + JugArr[20][1].Trim() + ")";
                                    sFZ += "AND(tbl_Z.ID_tbl_S1>=" + JugArr[20][1].Trim() + ")";
                                }
                                if (JugArr[20][2].Trim() != "")
                                {
                                    sFFActivePrn += "AND(tbl_FF.ID_tbl_S1<=" + JugArr[20][2].Trim() + ")";
                                    sFFBB += "AND(tbl_FBB.ID_tbl_S1<=" + JugArr[20][2].Trim() + ")";
                                    sFZ += "AND(tbl_Z.ID_tbl_S1<=" + JugArr[20][2].Trim() + ")";
                                }
                            }
                            break;
                        case "تاریخ فاکتور":
                            // Date rows 21 and 22 treat both an empty cell and the literal "/  /"
                            // as not filled in. These rows are outside 10..20, so they were only
                            // quote-doubled, not number-checked.
                            if (JugArr[21][0].Trim() != "" && JugArr[21][0].Trim() != "/  /")
                            {
                                // Exact dates are compared as N'' literals, while the range bounds
                                // below use plain '' literals. Both are text comparisons against
                                // the column.
                                sFFActivePrn += "AND(Dt_F=N'" + JugArr[21][0].Trim() + "')";
                                sFFBB += "AND(Dt_FBB=N'" + JugArr[21][0].Trim() + "')";
                                sFZ += "AND(Dt_Z=N'" + JugArr[21][0].Trim() + "')";
                            }

                            else
                            {
                                // As with the numeric rows, the bounds apply only when column 0 is
                                // blank, and either one may be given alone.
                                if (JugArr[21][1].Trim() != "" && JugArr[21][1].Trim() != "/  /")
                                {
                                    sFFActivePrn += "AND(Dt_F>='" + JugArr[21][1].Trim() + "')";
                                    sFFBB += "AND(Dt_FBB>='" + JugArr[21][1].Trim() + "')";
                                    sFZ += "AND(Dt_Z>='" + JugArr[21][1].Trim() + "')";
                                }
                                if (JugArr[21][2].Trim() != "" && JugArr[21][2].Trim() != "/  /")
                                {
                                    sFFActivePrn += "AND(Dt_F<='" + JugArr[21][2].Trim() + "')";
                                    sFFBB += "AND(Dt_FBB<='" + JugArr[21][2].Trim() + "')";
                                    sFZ += "AND(Dt_Z<='" + JugArr[21][2].Trim() + "')";
                                }
                            }
                            break;
                        case "تاریخ ثبت فاکتور":
                            if (JugArr[22][0].Trim() != "" && JugArr[22][0].Trim() != "/  /")
                            {
                                sFFActivePrn += "AND(Dt_C_F=N'" + JugArr[22][0].Trim() + "')";
                                sFFBB += "AND(Dt_C_FBB=N'" + JugArr[22][0].Trim() + "')";
                                sFZ += "AND(Dt_C_Z=N'" + JugArr[22][0].Trim() + "')";
                            }
                            else
                            {
                                if (JugArr[22][1].Trim() != "" && JugArr[22][1].Trim() != "/  /")
                                {
                                    sFFActivePrn += "AND(Dt_C_F>='" + JugArr[22][1].Trim() + "')";
                                    sFFBB += "AND(Dt_C_FBB>='" + JugArr[22][1].Trim() + "')";
                                    sFZ += "AND(Dt_C_Z>='" + JugArr[22][1].Trim() + "')";
                                }
                                if (JugArr[22][2].Trim() != "" && JugArr[22][2].Trim() != "/  /")
                                {
                                    sFFActivePrn += "AND(Dt_C_F<='" + JugArr[22][2].Trim() + "')";
                                    sFFBB += "AND(Dt_C_FBB<='" + JugArr[22][2].Trim() + "')";
                                    sFZ += "AND(Dt_C_Z<='" + JugArr[22][2].Trim() + "')";
                                }
                            }
                            break;
                        case "فاکتور های کنترل شده/نشده":
                            // Row 23 holds two flags read with Convert.ToBoolean. The text must be
                            // "True" or "False" in any letter case, otherwise a FormatException
                            // goes to the catch. The first true flag wins, and if neither is true
                            // nothing is added.
                            if (Convert.ToBoolean(JugArr[23][0]) == true)
                            {
                                sFFActivePrn += "AND(Conred_F=N'True')";
                                sFFBB += "AND(Conred_FBB=N'False')";
                                sFZ += "AND(Conred_Z=N'False')";
                            }
                            else if (Convert.ToBoolean(JugArr[23][1]) == true)
                            {
                                sFFActivePrn += "AND(Conred_F=N'False')";
                                sFFBB += "AND(Conred_FBB=N'False')";
                                sFZ += "AND(Conred_Z=N'False')";
                            }
                            break;
                        // Matched so that it adds no condition; row 24 is never read in this
                        // method.
                        case "هزینه سرشکن شده/نشده":
                            break;
                        case "صادر کننده":
                            // Row 25 column 0 is a flag and column 1 a user id. The id is parsed
                            // with Int32.Parse and turned back into text, so only an integer
                            // reaches the condition, and text such as "7a" throws into the catch.
                            if (Convert.ToBoolean(JugArr[25][0]) == true)
                            {
                                sFFActivePrn += "AND(tbl_FF.ID_tbl_Users=" + Int32.Parse(JugArr[25][1]).ToString() + ")";
                                sFFBB += "AND(tbl_FBB.ID_tbl_Users=" + Int32.Parse(JugArr[25][1]).ToString() + ")";
                                sFZ += "AND(tbl_Z.ID_tbl_Users=" + Int32.Parse(JugArr[25][1]).ToString() + ")";
                            }
                            break;
                            #endregion
                    }
                }
                // The final strings are goods conditions, then '@', then the per-table invoice
                // conditions plus SearchFTraf. For example: "
                // AND(Code_Kala=N'12')@AND(N_F>=5)AND(tbl_TarafHesab.Code_TarafHesab=N'9')
                // AND(tbl_FF.Spnd_F=N'False')". The Spnd_F condition is always appended to this
                // string.
                sFFActivePrn = SearchDarBaraye + '@' + sFFActivePrn + SearchFTraf + " AND(tbl_FF.Spnd_F=N'False')";
                sFFBB = sFFBB + SearchDarBaraye + '@' + sFFBB + SearchFTraf;
                // Like sFFActivePrn, but without the Spnd_F condition.
                sFZ = SearchDarBaraye + '@' + sFZ + SearchFTraf;

                // Type_Call_This_Page picks the second argument to Proc_Hajm_Forosh. With any
                // other value, neither call runs and dtSearch keeps its earlier contents.
                if (Type_Call_This_Page == "Riz_Forosh_Ba_Kal")
                {
                    // Of the built strings, only sFFActivePrn is passed. The other arguments are
                    // 0, the global financial-year id and this form's name.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Hajm_Forosh", "Riz_Forosh_Ba_Kal", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, sFFActivePrn, "frmMoshtary_Forosh");
                }
                // Same call as above with only the mode name changed; the two values are distinct,
                // so at most one call runs.
                if (Type_Call_This_Page == "Tajm_Forosh_Ba_Kal")
                {
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Hajm_Forosh", "Tajm_Forosh_Ba_Kal", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, sFFActivePrn, "frmMoshtary_Forosh");
                }
            }
            catch (Exception ex)
            {
                // Any failure above, from parsing or from the query call, ends here with the
                // exception message. The method does not rethrow, so callers cannot tell a failed
                // search from a successful one.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion
    }
}
