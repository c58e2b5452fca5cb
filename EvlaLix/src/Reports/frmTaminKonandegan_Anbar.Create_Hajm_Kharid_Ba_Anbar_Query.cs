/*
 * Turns the criteria picked in ListKharid, with their values in the JugArr rows, into one
 * condition string, runs Proc_Hajm_Kharid with it and stores the rows in dtSearch. Sql_Number
 * checks every numeric value, and text values go through Sql_Text. Conditions build up in the
 * field Where and in local strings: warehouse conditions in Q2, supplier, goods and order
 * conditions in Where, and invoice-level conditions in one string per invoice kind. The pieces are
 * then joined around an '@' separator, and Type_Call_This_Page picks which procedure branch runs.
 * ListKharid and JugArr must be filled before the call, because both are read without checks.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;

namespace EvlaLix.Reports
{
    public partial class frmTaminKonandegan_Anbar : Form
    {

        /// <summary>
        /// Returns the trimmed text only if it parses as a plain decimal in the invariant culture.
        /// Otherwise it throws FormatException, which aborts the whole query build.
        /// </summary>
        private static string Sql_Number(string value)
        {
            // Trim runs before parsing, so surrounding spaces neither cause a rejection nor appear
            // in the returned text. A null value throws NullReferenceException here instead of
            // FormatException, and the caller's catch reports either one the same way.
            string text = value.Trim();
            decimal number;
            // Only a leading sign and a decimal point are allowed. Thousands separators,
            // exponents, currency signs and surrounding text are all rejected, and the decimal
            // separator must be '.' whatever the user's culture is. For example, -12.5 passes, but
            // 1,200 and 1e3 fail.
            if (!decimal.TryParse(text, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint,
                    CultureInfo.InvariantCulture, out number))
                throw new FormatException();
            // The trimmed input text is returned, not the parsed number, so the SQL sees the
            // digits exactly as the user typed them.
            return text;
        }

        /// <summary>
        /// Builds the filter text from every criterion listed in ListKharid and loads dtSearch
        /// through Proc_Hajm_Kharid. The detailed or summarised variant is chosen by
        /// Type_Call_This_Page. Any exception raised while building or running the query is shown
        /// to the user, and dtSearch then keeps its previous contents.
        /// </summary>
        private void Create_Hajm_Kharid_Ba_Anbar_Query()
        {
            // One try block covers both building and running the query. A bad value in any
            // criterion therefore stops the whole search, including the procedure call at the end.
            try
            {
                // Where is a field, so it must be cleared here. Otherwise conditions from an
                // earlier run would be appended again.
                Where = "";

                // Q2 gathers only the warehouse-name conditions, which keeps them apart from Where
                // and from the per-kind strings below.
                string Q2 = "";
                // There is one string per invoice kind: F_Kh, BB, FBB, F and Z. Each invoice-level
                // criterion appends the same test to all five, using that kind's column names. For
                // a cash discount of 5, QF_Kh gains AND(Tkh_N_F_Kh=5) while QF gains
                // AND(Tkh_N_F=5). QF_Kh is the string finally passed to the procedure.
                string QF_Kh = "";
                string QBB = "";
                string QFBB = "";
                string QF = "";
                string QZ = "";

                // The loop counter is the field i, so it is reset here before each pass over the
                // list.
                i = 0;

                // Criteria are applied in the order they appear in ListKharid, and each appended
                // fragment follows that order. An empty list adds no conditions beyond the fixed
                // suspended-invoice rule.
                while (i < ListKharid.Items.Count)
                {
                    // ToString gives the caption of the list item, and the switch compares it by
                    // ordinal string equality. A caption with an extra space, or with another
                    // Unicode form of the same Persian letter, therefore reaches no case.
                    var d1 = ListKharid.Items[i].ToString();

                    // Each JugArr row belongs to one criterion. For text criteria, column 0 is an
                    // exact match, column 1 is "starts with", column 2 is "contains", and column 3
                    // is a LIKE pattern used as typed, so the user may supply % and _ there. Only
                    // the first non-blank column is used. Caption text that matches no case is
                    // ignored.
                    switch (d1)
                    {
                        // These captions add no condition but are listed so that they are
                        // recognised.
                        case "نوع خرید":
                            {
                                break;
                            }
                        // Each JugArr row read here must hold at least four entries, with no null
                        // among those the code reaches. A short row throws
                        // IndexOutOfRangeException and a null entry throws NullReferenceException,
                        // and the catch reports both without running the query.
                        case "نام تامین کننده":
                            {
                                // Blankness is tested on the trimmed text, but Sql_Text is handed
                                // the untrimmed value. A value typed with spaces around it is
                                // therefore passed on with those spaces.
                                if (JugArr[1][0].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.Name_TarafHesab=N'" + Sql_Text(JugArr[1][0]) + "')";

                                else if (JugArr[1][1].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + Sql_Text(JugArr[1][1]) + "%')";

                                else if (JugArr[1][2].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%" + Sql_Text(JugArr[1][2]) + "%')";

                                else if (JugArr[1][3].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + Sql_Text(JugArr[1][3]) + "')";

                                break;
                            }
                        // The supplier code is compared as quoted Unicode text, so '012' and '12'
                        // are different codes. Only the four text forms are offered, with no
                        // numeric range.
                        case "کد تامین کننده":
                            {
                                // Column 1 appends % after the value, so a prefix typed there
                                // matches every code that starts with it.
                                if (JugArr[2][0].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.Code_TarafHesab=N'" + Sql_Text(JugArr[2][0]) + "')";

                                else if (JugArr[2][1].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + Sql_Text(JugArr[2][1]) + "%')";

                                else if (JugArr[2][2].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'%" + Sql_Text(JugArr[2][2]) + "%')";

                                else if (JugArr[2][3].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + Sql_Text(JugArr[2][3]) + "')";

                                break;
                            }
                        // The supplier group is qualified with tbl_Group_TF rather than
                        // tbl_TarafHesab, so it only binds where that table name is in scope in
                        // the procedure's query.
                        case "گروه تامین کننده":
                            {
                                if (JugArr[3][0].Trim() != "")
                                    Where += "AND(tbl_Group_TF.Name_Group=N'" + Sql_Text(JugArr[3][0]) + "')";

                                else if (JugArr[3][1].Trim() != "")
                                    Where += "AND(tbl_Group_TF.Name_Group LIKE N'" + Sql_Text(JugArr[3][1]) + "%')";

                                else if (JugArr[3][2].Trim() != "")
                                    Where += "AND(tbl_Group_TF.Name_Group LIKE N'%" + Sql_Text(JugArr[3][2]) + "%')";

                                else if (JugArr[3][3].Trim() != "")
                                    Where += "AND(tbl_Group_TF.Name_Group LIKE N'" + Sql_Text(JugArr[3][3]) + "')";

                                break;
                            }
                        // The registration number or national code is matched as text in
                        // CodeMelli_TarafHesab, so leading zeros are part of the comparison.
                        case "شماره ثبت/کد ملی تامین کننده":
                            {
                                // Column 2 puts % on both sides, so a fragment typed there matches
                                // wherever it appears in the stored value.
                                if (JugArr[4][0].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab=N'" + Sql_Text(JugArr[4][0]) + "')";

                                else if (JugArr[4][1].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + Sql_Text(JugArr[4][1]) + "%')";

                                else if (JugArr[4][2].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'%" + Sql_Text(JugArr[4][2]) + "%')";

                                else if (JugArr[4][3].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + Sql_Text(JugArr[4][3]) + "')";

                                break;
                            }
                        // The economic code follows the same four-column text rule, on
                        // CodeEgtesad_TarafHesab.
                        case "کد اقتصادی تامین کننده":
                            {
                                if (JugArr[5][0].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab=N'" + Sql_Text(JugArr[5][0]) + "')";

                                else if (JugArr[5][1].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + Sql_Text(JugArr[5][1]) + "%')";

                                else if (JugArr[5][2].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'%" + Sql_Text(JugArr[5][2]) + "%')";

                                else if (JugArr[5][3].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + Sql_Text(JugArr[5][3]) + "')";

                                break;
                            }
                        // Goods criteria use bare column names and start each fragment with a
                        // space. The space changes nothing once the fragments are joined, because
                        // every fragment ends with ')'. Bare names bind only while no other table
                        // in the query has a column with the same name.
                        case "نام کالا":
                            {
                                if (JugArr[6][0].Trim() != "")
                                    Where += " AND(Name_Kala=N'" + Sql_Text(JugArr[6][0]) + "')";

                                else if (JugArr[6][1].Trim() != "")
                                    Where += " AND(Name_Kala LIKE N'" + Sql_Text(JugArr[6][1]) + "%')";

                                else if (JugArr[6][2].Trim() != "")
                                    Where += " AND(Name_Kala LIKE N'%" + Sql_Text(JugArr[6][2]) + "%')";

                                else if (JugArr[6][3].Trim() != "")
                                    Where += " AND(Name_Kala LIKE N'" + Sql_Text(JugArr[6][3]) + "')";

                                break;
                            }
                        // The goods code is also compared as text, so column 0 '100' matches only
                        // '100' and never '0100'.
                        case "کد کالا":
                            {
                                if (JugArr[7][0].Trim() != "")
                                    Where += " AND(Code_Kala=N'" + Sql_Text(JugArr[7][0]) + "')";

                                else if (JugArr[7][1].Trim() != "")
                                    Where += " AND(Code_Kala LIKE N'" + Sql_Text(JugArr[7][1]) + "%')";

                                else if (JugArr[7][2].Trim() != "")
                                    Where += " AND(Code_Kala LIKE N'%" + Sql_Text(JugArr[7][2]) + "%')";

                                else if (JugArr[7][3].Trim() != "")
                                    Where += " AND(Code_Kala LIKE N'" + Sql_Text(JugArr[7][3]) + "')";

                                break;
                            }
                        // The goods group is compared on Ful_Bach_Nam. Column 2 wraps the value in
                        // % on both sides, so any group whose text contains it matches.
                        case "گروه کالا":
                            {
                                if (JugArr[8][0].Trim() != "")
                                    Where += " AND(Ful_Bach_Nam=N'" + Sql_Text(JugArr[8][0]) + "')";

                                else if (JugArr[8][1].Trim() != "")
                                    Where += " AND(Ful_Bach_Nam LIKE N'" + Sql_Text(JugArr[8][1]) + "%')";

                                else if (JugArr[8][2].Trim() != "")
                                    Where += " AND(Ful_Bach_Nam LIKE N'%" + Sql_Text(JugArr[8][2]) + "%')";

                                else if (JugArr[8][3].Trim() != "")
                                    Where += " AND(Ful_Bach_Nam LIKE N'" + Sql_Text(JugArr[8][3]) + "')";

                                break;
                            }
                        // Warehouse conditions go into Q2 rather than Where, because Q2 is placed
                        // before the "@" separator in the final string.
                        case "نام انبار":
                            {
                                // Example: with only an exact warehouse name given, Q2 holds a
                                // single AND(Name_Anbar=N'...') fragment, and the final string
                                // begins with that fragment followed by '@'. With no warehouse
                                // criterion, the final string begins with '@'.
                                if (JugArr[9][0].Trim() != "")
                                    Q2 += "AND(Name_Anbar=N'" + Sql_Text(JugArr[9][0]) + "')";

                                else if (JugArr[9][1].Trim() != "")
                                    Q2 += "AND(Name_Anbar LIKE N'" + Sql_Text(JugArr[9][1]) + "%')";

                                else if (JugArr[9][2].Trim() != "")
                                    Q2 += "AND(Name_Anbar LIKE N'%" + Sql_Text(JugArr[9][2]) + "%')";

                                else if (JugArr[9][3].Trim() != "")
                                    Q2 += "AND(Name_Anbar LIKE N'" + Sql_Text(JugArr[9][3]) + "')";

                                break;
                            }
                        // For numeric criteria, column 0 is an exact value and takes priority.
                        // Columns 1 and 2 are inclusive lower and upper bounds, and either may be
                        // given alone. For example, 100 in column 1 and 200 in column 2 give the
                        // conditions >=100 and <=200. A non-numeric entry throws, and no query is
                        // run.
                        case "شماره سفارش":
                            {
                                // The order number goes into Where, not into the per-kind strings.
                                // In the final string it therefore lands after every invoice-level
                                // condition, whatever its place in ListKharid.
                                if (JugArr[10][0].Trim() != "")
                                    Where += "AND(Sh_Sofa=" + Sql_Number(JugArr[10][0]) + ")";

                                else
                                {
                                    // Each bound is checked on its own, so a lower bound above the
                                    // upper one is accepted, and the two conditions together match
                                    // no row. Example: 10 in column 1 alone adds only
                                    // AND(Sh_Sofa>=10).
                                    if (JugArr[10][1].Trim() != "")
                                        Where += "AND(Sh_Sofa>=" + Sql_Number(JugArr[10][1]) + ")";
                                    // The upper bound does not depend on the lower one. For
                                    // example, column 2 alone holding 200 adds only
                                    // AND(Sh_Sofa<=200).
                                    if (JugArr[10][2].Trim() != "")
                                        Where += "AND(Sh_Sofa<=" + Sql_Number(JugArr[10][2]) + ")";
                                }

                                break;
                            }
                        // Each amount-type criterion is written once per invoice kind (F_Kh, BB,
                        // F, FBB, Z), each with its own column names. A new criterion needs all
                        // five lines to keep the kinds in step.
                        case "تخفیف نقدی":
                            {
                                // Sql_Number runs before each append. A bad exact value therefore
                                // throws on the first call, and none of the five strings gets part
                                // of this criterion.
                                if (JugArr[11][0].Trim() != "")
                                {
                                    QF_Kh += "AND(Tkh_N_F_Kh=" + Sql_Number(JugArr[11][0]) + ")";
                                    QBB += "AND(Tkh_N_BB=" + Sql_Number(JugArr[11][0]) + ")";
                                    QF += "AND(Tkh_N_F=" + Sql_Number(JugArr[11][0]) + ")";
                                    QFBB += "AND(Tkh_N_FBB=" + Sql_Number(JugArr[11][0]) + ")";
                                    QZ += "AND(Tkh_N_Z=" + Sql_Number(JugArr[11][0]) + ")";
                                }
                                else
                                {
                                    // Example: 0 in column 1 and 500 in column 2 add
                                    // AND(Tkh_N_F_Kh>=0)AND(Tkh_N_F_Kh<=500) to QF_Kh. Each of the
                                    // other four strings gets the same pair with its own column.
                                    if (JugArr[11][1].Trim() != "")
                                    {
                                        QF_Kh += "AND(Tkh_N_F_Kh>=" + Sql_Number(JugArr[11][1]) + ")";
                                        QBB += "AND(Tkh_N_BB>=" + Sql_Number(JugArr[11][1]) + ")";
                                        QF += "AND(Tkh_N_F>=" + Sql_Number(JugArr[11][1]) + ")";
                                        QFBB += "AND(Tkh_N_FBB>=" + Sql_Number(JugArr[11][1]) + ")";
                                        QZ += "AND(Tkh_N_Z>=" + Sql_Number(JugArr[11][1]) + ")";
                                    }
                                    if (JugArr[11][2].Trim() != "")
                                    {
                                        QF_Kh += "AND(Tkh_N_F_Kh<=" + Sql_Number(JugArr[11][2]) + ")";
                                        QBB += "AND(Tkh_N_BB<=" + Sql_Number(JugArr[11][2]) + ")";
                                        QF += "AND(Tkh_N_F<=" + Sql_Number(JugArr[11][2]) + ")";
                                        QFBB += "AND(Tkh_N_FBB<=" + Sql_Number(JugArr[11][2]) + ")";
                                        QZ += "AND(Tkh_N_Z<=" + Sql_Number(JugArr[11][2]) + ")";
                                    }
                                }

                                break;
                            }
                        // The overall discount repeats the cash-discount pattern on the Tkh_K_
                        // columns.
                        case "تخفیف کلی":
                            {
                                if (JugArr[12][0].Trim() != "")
                                {
                                    QF_Kh += "AND(Tkh_K_F_Kh=" + Sql_Number(JugArr[12][0]) + ")";
                                    QBB += "AND(Tkh_K_BB=" + Sql_Number(JugArr[12][0]) + ")";
                                    QF += "AND(Tkh_K_F=" + Sql_Number(JugArr[12][0]) + ")";
                                    QFBB += "AND(Tkh_K_FBB=" + Sql_Number(JugArr[12][0]) + ")";
                                    QZ += "AND(Tkh_K_Z=" + Sql_Number(JugArr[12][0]) + ")";
                                }
                                else
                                {
                                    if (JugArr[12][1].Trim() != "")
                                    {
                                        QF_Kh += "AND(Tkh_K_F_Kh>=" + Sql_Number(JugArr[12][1]) + ")";
                                        QBB += "AND(Tkh_K_BB>=" + Sql_Number(JugArr[12][1]) + ")";
                                        QF += "AND(Tkh_K_F>=" + Sql_Number(JugArr[12][1]) + ")";
                                        QFBB += "AND(Tkh_K_FBB>=" + Sql_Number(JugArr[12][1]) + ")";
                                        QZ += "AND(Tkh_K_Z>=" + Sql_Number(JugArr[12][1]) + ")";
                                    }
                                    if (JugArr[12][2].Trim() != "")
                                    {
                                        QF_Kh += "AND(Tkh_K_F_Kh<=" + Sql_Number(JugArr[12][2]) + ")";
                                        QBB += "AND(Tkh_K_BB<=" + Sql_Number(JugArr[12][2]) + ")";
                                        QF += "AND(Tkh_K_F<=" + Sql_Number(JugArr[12][2]) + ")";
                                        QFBB += "AND(Tkh_K_FBB<=" + Sql_Number(JugArr[12][2]) + ")";
                                        QZ += "AND(Tkh_K_Z<=" + Sql_Number(JugArr[12][2]) + ")";
                                    }
                                }

                                break;
                            }
                        // Tax uses the JM_ columns. When column 0 holds an exact value, any bounds
                        // typed in columns 1 and 2 are never parsed, so bad text there cannot
                        // throw.
                        case "مالیات":
                            {
                                if (JugArr[13][0].Trim() != "")
                                {
                                    QF_Kh += "AND(JM_F_Kh=" + Sql_Number(JugArr[13][0]) + ")";
                                    QBB += "AND(JM_BB=" + Sql_Number(JugArr[13][0]) + ")";
                                    QF += "AND(JM_F=" + Sql_Number(JugArr[13][0]) + ")";
                                    QFBB += "AND(JM_FBB=" + Sql_Number(JugArr[13][0]) + ")";
                                    QZ += "AND(JM_Z=" + Sql_Number(JugArr[13][0]) + ")";
                                }
                                else
                                {
                                    if (JugArr[13][1].Trim() != "")
                                    {
                                        QF_Kh += "AND(JM_F_Kh>=" + Sql_Number(JugArr[13][1]) + ")";
                                        QBB += "AND(JM_BB>=" + Sql_Number(JugArr[13][1]) + ")";
                                        QF += "AND(JM_F>=" + Sql_Number(JugArr[13][1]) + ")";
                                        QFBB += "AND(JM_FBB>=" + Sql_Number(JugArr[13][1]) + ")";
                                        QZ += "AND(JM_Z>=" + Sql_Number(JugArr[13][1]) + ")";
                                    }
                                    if (JugArr[13][2].Trim() != "")
                                    {
                                        QF_Kh += "AND(JM_F_Kh<=" + Sql_Number(JugArr[13][2]) + ")";
                                        QBB += "AND(JM_BB<=" + Sql_Number(JugArr[13][2]) + ")";
                                        QF += "AND(JM_F<=" + Sql_Number(JugArr[13][2]) + ")";
                                        QFBB += "AND(JM_FBB<=" + Sql_Number(JugArr[13][2]) + ")";
                                        QZ += "AND(JM_Z<=" + Sql_Number(JugArr[13][2]) + ")";
                                    }
                                }

                                break;
                            }
                        // Duties use the JAv_ columns with the same exact-or-range rule.
                        case "عوارض":
                            {
                                if (JugArr[14][0].Trim() != "")
                                {
                                    QF_Kh += "AND(JAv_F_Kh=" + Sql_Number(JugArr[14][0]) + ")";
                                    QBB += "AND(JAv_BB=" + Sql_Number(JugArr[14][0]) + ")";
                                    QF += "AND(JAv_F=" + Sql_Number(JugArr[14][0]) + ")";
                                    QFBB += "AND(JAv_FBB=" + Sql_Number(JugArr[14][0]) + ")";
                                    QZ += "AND(JAv_Z=" + Sql_Number(JugArr[14][0]) + ")";
                                }
                                else
                                {
                                    if (JugArr[14][1].Trim() != "")
                                    {
                                        QF_Kh += "AND(JAv_F_Kh>=" + Sql_Number(JugArr[14][1]) + ")";
                                        QBB += "AND(JAv_BB>=" + Sql_Number(JugArr[14][1]) + ")";
                                        QF += "AND(JAv_F>=" + Sql_Number(JugArr[14][1]) + ")";
                                        QFBB += "AND(JAv_FBB>=" + Sql_Number(JugArr[14][1]) + ")";
                                        QZ += "AND(JAv_Z>=" + Sql_Number(JugArr[14][1]) + ")";
                                    }
                                    if (JugArr[14][2].Trim() != "")
                                    {
                                        QF_Kh += "AND(JAv_F_Kh<=" + Sql_Number(JugArr[14][2]) + ")";
                                        QBB += "AND(JAv_BB<=" + Sql_Number(JugArr[14][2]) + ")";
                                        QF += "AND(JAv_F<=" + Sql_Number(JugArr[14][2]) + ")";
                                        QFBB += "AND(JAv_FBB<=" + Sql_Number(JugArr[14][2]) + ")";
                                        QZ += "AND(JAv_Z<=" + Sql_Number(JugArr[14][2]) + ")";
                                    }
                                }

                                break;
                            }
                        // Cost uses the J_Hz_ columns with the same exact-or-range rule.
                        case "هزینه":
                            {
                                if (JugArr[15][0].Trim() != "")
                                {
                                    QF_Kh += "AND(J_Hz_F_Kh=" + Sql_Number(JugArr[15][0]) + ")";
                                    QBB += "AND(J_Hz_BB=" + Sql_Number(JugArr[15][0]) + ")";
                                    QF += "AND(J_Hz_F=" + Sql_Number(JugArr[15][0]) + ")";
                                    QFBB += "AND(J_Hz_FBB=" + Sql_Number(JugArr[15][0]) + ")";
                                    QZ += "AND(J_Hz_Z=" + Sql_Number(JugArr[15][0]) + ")";
                                }
                                else
                                {
                                    if (JugArr[15][1].Trim() != "")
                                    {
                                        QF_Kh += "AND(J_Hz_F_Kh>=" + Sql_Number(JugArr[15][1]) + ")";
                                        QBB += "AND(J_Hz_BB>=" + Sql_Number(JugArr[15][1]) + ")";
                                        QF += "AND(J_Hz_F>=" + Sql_Number(JugArr[15][1]) + ")";
                                        QFBB += "AND(J_Hz_FBB>=" + Sql_Number(JugArr[15][1]) + ")";
                                        QZ += "AND(J_Hz_Z>=" + Sql_Number(JugArr[15][1]) + ")";
                                    }
                                    if (JugArr[15][2].Trim() != "")
                                    {
                                        QF_Kh += "AND(J_Hz_F_Kh<=" + Sql_Number(JugArr[15][2]) + ")";
                                        QBB += "AND(J_Hz_BB<=" + Sql_Number(JugArr[15][2]) + ")";
                                        QF += "AND(J_Hz_F<=" + Sql_Number(JugArr[15][2]) + ")";
                                        QFBB += "AND(J_Hz_FBB<=" + Sql_Number(JugArr[15][2]) + ")";
                                        QZ += "AND(J_Hz_Z<=" + Sql_Number(JugArr[15][2]) + ")";
                                    }
                                }

                                break;
                            }
                        // The amount breaks the column naming pattern. BB and FBB use J_F_BB and
                        // J_F_FBB, while F_Kh, F and Z use J_F_Kh, J_F and J_Z, so a line copied
                        // from another block needs these names kept.
                        case "مبلغ":
                            {
                                if (JugArr[16][0].Trim() != "")
                                {
                                    QF_Kh += "AND(J_F_Kh=" + Sql_Number(JugArr[16][0]) + ")";
                                    QBB += "AND(J_F_BB=" + Sql_Number(JugArr[16][0]) + ")";
                                    QF += "AND(J_F=" + Sql_Number(JugArr[16][0]) + ")";
                                    QFBB += "AND(J_F_FBB=" + Sql_Number(JugArr[16][0]) + ")";
                                    QZ += "AND(J_Z=" + Sql_Number(JugArr[16][0]) + ")";
                                }
                                else
                                {
                                    if (JugArr[16][1].Trim() != "")
                                    {
                                        QF_Kh += "AND(J_F_Kh>=" + Sql_Number(JugArr[16][1]) + ")";
                                        QBB += "AND(J_F_BB>=" + Sql_Number(JugArr[16][1]) + ")";
                                        QF += "AND(J_F>=" + Sql_Number(JugArr[16][1]) + ")";
                                        QFBB += "AND(J_F_FBB>=" + Sql_Number(JugArr[16][1]) + ")";
                                        QZ += "AND(J_Z>=" + Sql_Number(JugArr[16][1]) + ")";
                                    }

                                    if (JugArr[16][2].Trim() != "")
                                    {
                                        QF_Kh += "AND(J_F_Kh<=" + Sql_Number(JugArr[16][2]) + ")";
                                        QBB += "AND(J_F_BB<=" + Sql_Number(JugArr[16][2]) + ")";
                                        QF += "AND(J_F<=" + Sql_Number(JugArr[16][2]) + ")";
                                        QFBB += "AND(J_F_FBB<=" + Sql_Number(JugArr[16][2]) + ")";
                                        QZ += "AND(J_Z<=" + Sql_Number(JugArr[16][2]) + ")";
                                    }
                                }

                                break;
                            }
                        // The remaining balance uses BAG_ for F_Kh and BB, but BG_ for F, FBB and
                        // Z.
                        case "باقیمانده":
                            {
                                if (JugArr[17][0].Trim() != "")
                                {
                                    QF_Kh += "AND(BAG_F_Kh=" + Sql_Number(JugArr[17][0]) + ")";
                                    QBB += "AND(BAG_BB=" + Sql_Number(JugArr[17][0]) + ")";
                                    QF += "AND(BG_F=" + Sql_Number(JugArr[17][0]) + ")";
                                    QFBB += "AND(BG_FBB=" + Sql_Number(JugArr[17][0]) + ")";
                                    QZ += "AND(BG_Z=" + Sql_Number(JugArr[17][0]) + ")";
                                }
                                else
                                {
                                    if (JugArr[17][1].Trim() != "")
                                    {
                                        QF_Kh += "AND(BAG_F_Kh>=" + Sql_Number(JugArr[17][1]) + ")";
                                        QBB += "AND(BAG_BB>=" + Sql_Number(JugArr[17][1]) + ")";
                                        QF += "AND(BG_F>=" + Sql_Number(JugArr[17][1]) + ")";
                                        QFBB += "AND(BG_FBB>=" + Sql_Number(JugArr[17][1]) + ")";
                                        QZ += "AND(BG_Z>=" + Sql_Number(JugArr[17][1]) + ")";
                                    }
                                    if (JugArr[17][2].Trim() != "")
                                    {
                                        QF_Kh += "AND(BAG_F_Kh<=" + Sql_Number(JugArr[17][2]) + ")";
                                        QBB += "AND(BAG_BB<=" + Sql_Number(JugArr[17][2]) + ")";
                                        QF += "AND(BG_F<=" + Sql_Number(JugArr[17][2]) + ")";
                                        QFBB += "AND(BG_FBB<=" + Sql_Number(JugArr[17][2]) + ")";
                                        QZ += "AND(BG_Z<=" + Sql_Number(JugArr[17][2]) + ")";
                                    }
                                }

                                break;
                            }
                        // Unlike supplier and goods codes, the invoice number is numeric. The text
                        // goes in unquoted as typed, so 0012 becomes the SQL number literal 12.
                        case "شماره فاکتور":
                            {
                                if (JugArr[18][0].Trim() != "")
                                {
                                    QF_Kh += "AND(N_F_Kh=" + Sql_Number(JugArr[18][0]) + ")";
                                    QBB += "AND(N_BB=" + Sql_Number(JugArr[18][0]) + ")";
                                    QF += "AND(N_F=" + Sql_Number(JugArr[18][0]) + ")";
                                    QFBB += "AND(N_FBB=" + Sql_Number(JugArr[18][0]) + ")";
                                    QZ += "AND(N_Z=" + Sql_Number(JugArr[18][0]) + ")";
                                }
                                else
                                {
                                    // Example: invoice numbers from 100 to 120 add
                                    // AND(N_F_Kh>=100)AND(N_F_Kh<=120) to QF_Kh.
                                    if (JugArr[18][1].Trim() != "")
                                    {
                                        QF_Kh += "AND(N_F_Kh>=" + Sql_Number(JugArr[18][1]) + ")";
                                        QBB += "AND(N_BB>=" + Sql_Number(JugArr[18][1]) + ")";
                                        QF += "AND(N_F>=" + Sql_Number(JugArr[18][1]) + ")";
                                        QFBB += "AND(N_FBB>=" + Sql_Number(JugArr[18][1]) + ")";
                                        QZ += "AND(N_Z>=" + Sql_Number(JugArr[18][1]) + ")";
                                    }
                                    if (JugArr[18][2].Trim() != "")
                                    {
                                        QF_Kh += "AND(N_F_Kh<=" + Sql_Number(JugArr[18][2]) + ")";
                                        QBB += "AND(N_BB<=" + Sql_Number(JugArr[18][2]) + ")";
                                        QF += "AND(N_F<=" + Sql_Number(JugArr[18][2]) + ")";
                                        QFBB += "AND(N_FBB<=" + Sql_Number(JugArr[18][2]) + ")";
                                        QZ += "AND(N_Z<=" + Sql_Number(JugArr[18][2]) + ")";
                                    }
                                }

                                break;
                            }
                        // The accounting document reference qualifies ID_tbl_S1 with each kind's
                        // own table, such as tbl_F_Kh for QF_Kh and tbl_FF for QF.
                        case "عطف سند حسابداری":
                            {
                                if (JugArr[19][0].Trim() != "")
                                {
                                    QF_Kh += "AND(tbl_F_Kh.ID_tbl_S1=" + Sql_Number(JugArr[19][0]) + ")";
                                    QBB += "AND(tbl_BB.ID_tbl_S1=" + Sql_Number(JugArr[19][0]) + ")";
                                    QF += "AND(tbl_FF.ID_tbl_S1=" + Sql_Number(JugArr[19][0]) + ")";
                                    QFBB += "AND(tbl_FBB.ID_tbl_S1=" + Sql_Number(JugArr[19][0]) + ")";
                                    QZ += "AND(tbl_Z.ID_tbl_S1=" + Sql_Number(JugArr[19][0]) + ")";
                                }
                                else
                                {
                                    // Range bounds keep the same table qualifier as the exact
                                    // case.
                                    if (JugArr[19][1].Trim() != "")
                                    {
                                        QF_Kh += "AND(tbl_F_Kh.ID_tbl_S1>=" + Sql_Number(JugArr[19][1]) + ")";
                                        QBB += "AND(tbl_BB.ID_tbl_S1>=" + Sql_Number(JugArr[19][1]) + ")";
                                        QF += "AND(tbl_FF.ID_tbl_S1>=" + Sql_Number(JugArr[19][1]) + ")";
                                        QFBB += "AND(tbl_FBB.ID_tbl_S1>=" + Sql_Number(JugArr[19][1]) + ")";
                                        QZ += "AND(tbl_Z.ID_tbl_S1>=" + Sql_Number(JugArr[19][1]) + ")";
                                    }
                                    if (JugArr[19][2].Trim() != "")
                                    {
                                        QF_Kh += "AND(tbl_F_Kh.ID_tbl_S1<=" + Sql_Number(JugArr[19][2]) + ")";
                                        QBB += "AND(tbl_BB.ID_tbl_S1<=" + Sql_Number(JugArr[19][2]) + ")";
                                        QF += "AND(tbl_FF.ID_tbl_S1<=" + Sql_Number(JugArr[19][2]) + ")";
                                        QFBB += "AND(tbl_FBB.ID_tbl_S1<=" + Sql_Number(JugArr[19][2]) + ")";
                                        QZ += "AND(tbl_Z.ID_tbl_S1<=" + Sql_Number(JugArr[19][2]) + ")";
                                    }
                                }

                                break;
                            }
                        // A date box showing only "/  /" counts as empty, in the same way as a
                        // blank one.
                        case "تاریخ فاکتور":
                            {
                                // Exact dates are matched as quoted Unicode text. The mask check
                                // uses the trimmed text, while Sql_Text receives the untrimmed
                                // one.
                                if (JugArr[20][0].Trim() != "" && JugArr[20][0].Trim() != "/  /")
                                {
                                    QF_Kh += "AND(Date_F_Kh=N'" + Sql_Text(JugArr[20][0]) + "')";
                                    QBB += "AND(Dte_BB=N'" + Sql_Text(JugArr[20][0]) + "')";
                                    QF += "AND(Dt_F=N'" + Sql_Text(JugArr[20][0]) + "')";
                                    QFBB += "AND(Dt_FBB=N'" + Sql_Text(JugArr[20][0]) + "')";
                                    QZ += "AND(Dt_Z=N'" + Sql_Text(JugArr[20][0]) + "')";
                                }
                                else
                                {
                                    // Dates are compared as text, so range bounds only order
                                    // correctly when every date has the same fixed-width form. For
                                    // example, '1402/9/5' sorts after '1402/10/01'.
                                    if (JugArr[20][1].Trim() != "" && JugArr[20][1].Trim() != "/  /")
                                    {
                                        // Either bound may be given alone. When both are given,
                                        // the rows kept are those whose text sorts between them,
                                        // bounds included.
                                        QF_Kh += "AND(Date_F_Kh>='" + Sql_Text(JugArr[20][1]) + "')";
                                        QBB += "AND(Dte_BB>='" + Sql_Text(JugArr[20][1]) + "')";
                                        QF += "AND(Dt_F>='" + Sql_Text(JugArr[20][1]) + "')";
                                        QFBB += "AND(Dt_FBB>='" + Sql_Text(JugArr[20][1]) + "')";
                                        QZ += "AND(Dt_Z>='" + Sql_Text(JugArr[20][1]) + "')";
                                    }
                                    if (JugArr[20][2].Trim() != "" && JugArr[20][2].Trim() != "/  /")
                                    {
                                        QF_Kh += "AND(Date_F_Kh<='" + Sql_Text(JugArr[20][2]) + "')";
                                        QBB += "AND(Dte_BB<='" + Sql_Text(JugArr[20][2]) + "')";
                                        QF += "AND(Dt_F<='" + Sql_Text(JugArr[20][2]) + "')";
                                        QFBB += "AND(Dt_FBB<='" + Sql_Text(JugArr[20][2]) + "')";
                                        QZ += "AND(Dt_Z<='" + Sql_Text(JugArr[20][2]) + "')";
                                    }
                                }

                                break;
                            }
                        // The registration date uses the _C_ columns (Date_C_F_Kh, Dte_C_BB,
                        // Dt_C_F, Dt_C_FBB and Dt_C_Z) with the same exact-or-range and mask rules
                        // as the invoice date.
                        case "تاریخ ثبت فاکتور":
                            {
                                if (JugArr[21][0].Trim() != "" && JugArr[21][0].Trim() != "/  /")
                                {
                                    QF_Kh += "AND(Date_C_F_Kh=N'" + Sql_Text(JugArr[21][0]) + "')";
                                    QBB += "AND(Dte_C_BB=N'" + Sql_Text(JugArr[21][0]) + "')";
                                    QF += "AND(Dt_C_F=N'" + Sql_Text(JugArr[21][0]) + "')";
                                    QFBB += "AND(Dt_C_FBB=N'" + Sql_Text(JugArr[21][0]) + "')";
                                    QZ += "AND(Dt_C_Z=N'" + Sql_Text(JugArr[21][0]) + "')";
                                }
                                else
                                {
                                    if (JugArr[21][1].Trim() != "" && JugArr[21][1].Trim() != "/  /")
                                    {
                                        QF_Kh += "AND(Date_C_F_Kh>='" + Sql_Text(JugArr[21][1]) + "')";
                                        QBB += "AND(Dte_C_BB>='" + Sql_Text(JugArr[21][1]) + "')";
                                        QF += "AND(Dt_C_F>='" + Sql_Text(JugArr[21][1]) + "')";
                                        QFBB += "AND(Dt_C_FBB>='" + Sql_Text(JugArr[21][1]) + "')";
                                        QZ += "AND(Dt_C_Z>='" + Sql_Text(JugArr[21][1]) + "')";
                                    }
                                    if (JugArr[21][2].Trim() != "" && JugArr[21][2].Trim() != "/  /")
                                    {
                                        QF_Kh += "AND(Date_C_F_Kh<='" + Sql_Text(JugArr[21][2]) + "')";
                                        QBB += "AND(Dte_C_BB<='" + Sql_Text(JugArr[21][2]) + "')";
                                        QF += "AND(Dt_C_F<='" + Sql_Text(JugArr[21][2]) + "')";
                                        QFBB += "AND(Dt_C_FBB<='" + Sql_Text(JugArr[21][2]) + "')";
                                        QZ += "AND(Dt_C_Z<='" + Sql_Text(JugArr[21][2]) + "')";
                                    }
                                }

                                break;
                            }
                        // Convert.ToBoolean accepts only "True" or "False", ignoring case and
                        // surrounding spaces. Any other text throws FormatException and aborts the
                        // query build.
                        case "فاکتور های کنترل شده/نشده":
                            {
                                // Column 0 is read first, and when it is true, column 1 is never
                                // read. When both columns are false, no condition is added, so the
                                // flag does not narrow the rows.
                                if (Convert.ToBoolean(JugArr[22][0]))
                                {
                                    // The flag columns are named Controled_F_Kh for F_Kh,
                                    // Conroed_BB for BB and Conred_ for F, FBB and Z. An edit to
                                    // this block must use these names exactly as they stand.
                                    QF_Kh += "AND(Controled_F_Kh=N'True')";
                                    QBB += "AND(Conroed_BB=N'True')";
                                    QF += "AND(Conred_F=N'True')";
                                    QFBB += "AND(Conred_FBB=N'False')";
                                    QZ += "AND(Conred_Z=N'False')";
                                }
                                else
                                {
                                    // Column 1 is read only when column 0 is false. The flag
                                    // columns are compared with the Unicode text 'True' or
                                    // 'False'.
                                    if (Convert.ToBoolean(JugArr[22][1]))
                                    {
                                        QF_Kh += "AND(Controled_F_Kh=N'False')";
                                        QBB += "AND(Conroed_BB=N'False')";
                                        QF += "AND(Conred_F=N'False')";
                                        QFBB += "AND(Conred_FBB=N'False')";
                                        QZ += "AND(Conred_Z=N'False')";
                                    }
                                }
                                break;
                            }
                        // These two captions are recognised but filter nothing, so JugArr rows 23
                        // and 24 are never read here.
                        case "هزینه سرشکن شده/نشده":
                            {
                                break;
                            }
                        case "به فاکتور خرید تبدیل شده/نشده":
                            {
                                break;
                            }
                        // Column 0 switches the issuer filter on, and column 1 must then hold an
                        // integer user id. int.Parse throws on anything else, and the query is not
                        // run.
                        case "صادر کننده":
                            {
                                // Column 0 is parsed before column 1. When the flag is false, the
                                // id text is not read and may hold anything.
                                if (Convert.ToBoolean(JugArr[25][0]))
                                {
                                    // int.Parse uses the current culture and allows surrounding
                                    // white space and a leading sign, so ' 7 ' adds
                                    // AND(tbl_F_Kh.ID_tbl_Users=7). The id is parsed again for
                                    // each kind.
                                    QF_Kh += "AND(tbl_F_Kh.ID_tbl_Users=" + int.Parse(JugArr[25][1]) + ")";
                                    QBB += "AND(tbl_BB.ID_tbl_Users=" + int.Parse(JugArr[25][1]) + ")";
                                    QF += "AND(tbl_FF.ID_tbl_Users=" + int.Parse(JugArr[25][1]) + ")";
                                    QFBB += "AND(tbl_FBB.ID_tbl_Users=" + int.Parse(JugArr[25][1]) + ")";
                                    QZ += "AND(tbl_Z.ID_tbl_Users=" + int.Parse(JugArr[25][1]) + ")";
                                }
                                break;
                            }
                    }

                    // The field i is advanced only here. If a criterion throws, i is left at that
                    // item's index until the next run resets it.
                    i++;
                }

                // The final string puts the warehouse conditions before "@" and all other
                // conditions after it. Suspended invoices are always excluded, whatever the user
                // picks.
                QF_Kh = Q2 + "@" + QF_Kh + Where + " AND(tbl_F_Kh.Is_Suspend_F_Kh=N'False')";
                QBB = QBB + Q2 + "@" + QBB + Where;

                // Only the two values tested here run the query. Any other value of
                // Type_Call_This_Page leaves dtSearch unchanged.
                if (Type_Call_This_Page == "Riz_Kharid_Ba_Anbar")

                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Hajm_Kharid", "Riz_Kharid_Ba_Anbar",
                        0, Global_ID_tbl_SalMaly, QF_Kh, "frmTaminKonandegan_Anbar");

                // The two tests are separate ifs, but they compare against different values, so at
                // most one call runs, and both pass the same QF_Kh. Example: a cash discount of 5
                // and an order-number lower bound of 10, with no warehouse, give
                // @AND(Tkh_N_F_Kh=5)AND(Sh_Sofa>=10) AND(tbl_F_Kh.Is_Suspend_F_Kh=N'False').
                if (Type_Call_This_Page == "Tajm_Kharid_Ba_Anbar")

                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Hajm_Kharid", "Tajm_Kharid_Ba_Anbar",
                        0, Global_ID_tbl_SalMaly, QF_Kh, "frmTaminKonandegan_Anbar");

            }
            catch (Exception ex)
            {
                // Every failure, including the FormatException thrown for bad numbers or flags, is
                // reported here and not rethrown, so the caller cannot tell that the search did
                // not run.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                    "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
