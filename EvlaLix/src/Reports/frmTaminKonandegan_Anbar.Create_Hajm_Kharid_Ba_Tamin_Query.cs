/*
 * Builds the filter for the supplier-based purchase-volume reports and runs whichever one
 * Type_Call_This_Page asks for. It reads the criteria names in ListKharid one at a time, looks up
 * that criterion's fixed row in JugArr, and appends a parenthesized AND clause to the shared field
 * Where. It uses the same row layout as Create_Hajm_Kharid_Ba_Factor_Query, with three
 * differences: province and city are qualified with tbl_Ostan1 and tbl_SharOstan1, the description
 * column is Dsc_P_Kh, and text and numbers go through SqlText and SqlNumber. After the loop the
 * suspended-invoice clause is added, and the procedure's result is stored in dtSearch.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;

namespace EvlaLix.Reports
{
    public partial class frmTaminKonandegan_Anbar : Form
    {


        /// <summary>
        /// Rebuilds Where from the fields listed in ListKharid and runs the report procedure with
        /// it. Every clause starts with AND, so the string is meant to follow an existing condition
        /// in the procedure. Any exception is shown in a message box, and dtSearch keeps whatever
        /// it held before.
        /// </summary>
        private void Create_Hajm_Kharid_Ba_Tamin_Query()
        {
            // Everything from resetting Where to storing dtSearch sits inside one try. A failure
            // partway through therefore leaves the field Where holding a partly built filter.
            try
            {
                // Reset first so filters from an earlier run do not carry over.
                Where = "";
                // The loop counter i is a member of the form, so after the loop it holds
                // ListKharid.Items.Count. An empty ListKharid skips the loop entirely, leaving
                // only the suspended-invoice clause.
                for (i = 0; i < ListKharid.Items.Count; i++)
                    switch (ListKharid.Items[i].ToString())
                    {
                        // Row 0 has three flags, checked in order, and the first true one decides.
                        // If slots 0 and 1 are both True, the domestic clause is written. If all
                        // three are False, Where keeps the clauses collected so far.
                        case "نوع خرید":
                            {
                                // Purchase type assigns Where instead of appending, so any clause
                                // added before it in ListKharid order is dropped. It stays correct
                                // only while this field is handled first or not at all.
                                if (Convert.ToBoolean(JugArr[0][0])) Where = "AND(Type_Kharid=N'Kharid_Dakheli')";
                                else if (Convert.ToBoolean(JugArr[0][1])) Where = "AND(Type_Kharid=N'Kharid_Varedaty')";
                                else if (Convert.ToBoolean(JugArr[0][2])) Where = "";

                                break;
                            }
                        // Row 1 holds four text slots, each trimmed before the empty test, so
                        // spaces alone count as empty. A null slot makes Trim throw, and the catch
                        // reports it.
                        case "نام تامین کننده":
                            {
                                // The four slots are tried in order: exact match, starts-with,
                                // contains, then the raw text as its own LIKE pattern. Only the
                                // first non-empty slot is used. Wildcards typed by the user (% or
                                // _) are not escaped, so in the LIKE slots they act as patterns.
                                if (JugArr[1][0].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.Name_TarafHesab=N'" + SqlText(JugArr[1][0].Trim()) + "')";
                                else if (JugArr[1][1].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + SqlText(JugArr[1][1].Trim()) + "%')";
                                else if (JugArr[1][2].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%" + SqlText(JugArr[1][2].Trim()) +
                                             "%')";
                                else if (JugArr[1][3].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + SqlText(JugArr[1][3].Trim()) + "')";

                                break;
                            }
                        // Row 2, supplier code, is compared as Unicode text. For example, a
                        // starts-with value of 12 yields LIKE with 12 followed by %, so codes 120
                        // and 12A both match.
                        case "کد تامین کننده":
                            {
                                if (JugArr[2][0].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.Code_TarafHesab=N'" + SqlText(JugArr[2][0].Trim()) + "')";
                                else if (JugArr[2][1].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + SqlText(JugArr[2][1].Trim()) + "%')";
                                else if (JugArr[2][2].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'%" + SqlText(JugArr[2][2].Trim()) +
                                             "%')";
                                else if (JugArr[2][3].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + SqlText(JugArr[2][3].Trim()) + "')";

                                break;
                            }
                        // Row 3 filters on tbl_Group_TF.Name_Group, a column of the group table.
                        // The clause therefore resolves only where that table is part of the
                        // procedure's query.
                        case "گروه تامین کننده":
                            {
                                if (JugArr[3][0].Trim() != "")
                                    Where += "AND(tbl_Group_TF.Name_Group=N'" + SqlText(JugArr[3][0].Trim()) + "')";
                                else if (JugArr[3][1].Trim() != "")
                                    Where += "AND(tbl_Group_TF.Name_Group LIKE N'" + SqlText(JugArr[3][1].Trim()) + "%')";
                                else if (JugArr[3][2].Trim() != "")
                                    Where += "AND(tbl_Group_TF.Name_Group LIKE N'%" + SqlText(JugArr[3][2].Trim()) + "%')";
                                else if (JugArr[3][3].Trim() != "")
                                    Where += "AND(tbl_Group_TF.Name_Group LIKE N'" + SqlText(JugArr[3][3].Trim()) + "')";

                                break;
                            }
                        // Row 4 matches the national id or registration number on
                        // CodeMelli_TarafHesab. It uses the same first-non-empty-slot rule as the
                        // other text criteria.
                        case "شماره ثبت/کد ملی تامین کننده":
                            {
                                if (JugArr[4][0].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab=N'" + SqlText(JugArr[4][0].Trim()) + "')";
                                else if (JugArr[4][1].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + SqlText(JugArr[4][1].Trim()) +
                                             "%')";
                                else if (JugArr[4][2].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'%" + SqlText(JugArr[4][2].Trim()) +
                                             "%')";
                                else if (JugArr[4][3].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + SqlText(JugArr[4][3].Trim()) +
                                             "')";

                                break;
                            }
                        // Row 5 is the economic code on CodeEgtesad_TarafHesab. As with the other
                        // text criteria, a filled equals slot outranks every LIKE slot, even when
                        // those are also filled.
                        case "کد اقتصادی تامین کننده":
                            {
                                if (JugArr[5][0].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab=N'" + SqlText(JugArr[5][0].Trim()) +
                                             "')";
                                else if (JugArr[5][1].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + SqlText(JugArr[5][1].Trim()) +
                                             "%')";
                                else if (JugArr[5][2].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'%" + SqlText(JugArr[5][2].Trim()) +
                                             "%')";
                                else if (JugArr[5][3].Trim() != "")
                                    Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + SqlText(JugArr[5][3].Trim()) +
                                             "')";

                                break;
                            }
                        // Row 6 names the province column through tbl_Ostan1. The clause refers to
                        // that table or alias, not to any other table in the query that has a
                        // Name_Ostan column.
                        case "استان تامین کننده":
                            {
                                if (JugArr[6][0].Trim() != "")
                                    Where += "AND(tbl_Ostan1.Name_Ostan=N'" + SqlText(JugArr[6][0].Trim()) + "')";
                                else if (JugArr[6][1].Trim() != "")
                                    Where += "AND(tbl_Ostan1.Name_Ostan LIKE N'" + SqlText(JugArr[6][1].Trim()) + "%')";
                                else if (JugArr[6][2].Trim() != "")
                                    Where += "AND(tbl_Ostan1.Name_Ostan LIKE N'%" + SqlText(JugArr[6][2].Trim()) + "%')";
                                else if (JugArr[6][3].Trim() != "")
                                    Where += "AND(tbl_Ostan1.Name_Ostan LIKE N'" + SqlText(JugArr[6][3].Trim()) + "')";

                                break;
                            }
                        // Row 7 does the same for the city through tbl_SharOstan1. Province and
                        // city clauses are ANDed, so a row must satisfy both to remain.
                        case "شهر تامین کننده":
                            {
                                if (JugArr[7][0].Trim() != "")
                                    Where += "AND(tbl_SharOstan1.Name_SharOstan=N'" + SqlText(JugArr[7][0].Trim()) + "')";
                                else if (JugArr[7][1].Trim() != "")
                                    Where += "AND(tbl_SharOstan1.Name_SharOstan LIKE N'" + SqlText(JugArr[7][1].Trim()) + "%')";
                                else if (JugArr[7][2].Trim() != "")
                                    Where += "AND(tbl_SharOstan1.Name_SharOstan LIKE N'%" + SqlText(JugArr[7][2].Trim()) +
                                             "%')";
                                else if (JugArr[7][3].Trim() != "")
                                    Where += "AND(tbl_SharOstan1.Name_SharOstan LIKE N'" + SqlText(JugArr[7][3].Trim()) + "')";

                                break;
                            }
                        // Row 8 searches Dsc_P_Kh, whereas the invoice-based query searches
                        // Desc_F_Kh. The two reports therefore filter the description on different
                        // columns.
                        case "شرح":
                            {
                                // For example, a contains value of abc becomes LIKE with % on both
                                // sides of the SqlText result, matching abc anywhere in the
                                // description.
                                if (JugArr[8][0].Trim() != "")
                                    Where += "AND(Dsc_P_Kh=N'" + SqlText(JugArr[8][0].Trim()) + "')";
                                else if (JugArr[8][1].Trim() != "")
                                    Where += "AND(Dsc_P_Kh LIKE N'" + SqlText(JugArr[8][1].Trim()) + "%')";
                                else if (JugArr[8][2].Trim() != "")
                                    Where += "AND(Dsc_P_Kh LIKE N'%" + SqlText(JugArr[8][2].Trim()) + "%')";
                                else if (JugArr[8][3].Trim() != "")
                                    Where += "AND(Dsc_P_Kh LIKE N'" + SqlText(JugArr[8][3].Trim()) + "')";

                                break;
                            }
                        // Rows 9 to 19 are numeric and use three slots: equals, from and to. Their
                        // values pass through SqlNumber and are placed in the clause without
                        // quotes.
                        case "شماره رسید انبار":
                            {
                                // An exact value in slot 0 overrides the range. Otherwise slots 1
                                // and 2 set an inclusive lower and upper bound, and either may be
                                // left empty; e.g. 100 and 200 give Sh_R_Anb>=100 and
                                // Sh_R_Anb<=200.
                                if (JugArr[9][0].Trim() != "")
                                    Where += "AND(Sh_R_Anb=" + SqlNumber(JugArr[9][0].Trim()) + ")";
                                else
                                {
                                    // Both bounds can be set at once. A from value larger than the
                                    // to value leaves no rows, because no row can satisfy both
                                    // clauses.
                                    if (JugArr[9][1].Trim() != "")
                                        Where += "AND(Sh_R_Anb>=" + SqlNumber(JugArr[9][1].Trim()) + ")";
                                    if (JugArr[9][2].Trim() != "")
                                        Where += "AND(Sh_R_Anb<=" + SqlNumber(JugArr[9][2].Trim()) + ")";
                                }


                                break;
                            }
                        // Row 10 applies the same equals-or-range rule to the order number
                        // Sh_Sofa.
                        case "شماره سفارش":
                            {
                                if (JugArr[10][0].Trim() != "")
                                    Where += "AND(Sh_Sofa=" + SqlNumber(JugArr[10][0].Trim()) + ")";
                                else
                                {
                                    if (JugArr[10][1].Trim() != "")
                                        Where += "AND(Sh_Sofa>=" + SqlNumber(JugArr[10][1].Trim()) + ")";
                                    if (JugArr[10][2].Trim() != "")
                                        Where += "AND(Sh_Sofa<=" + SqlNumber(JugArr[10][2].Trim()) + ")";
                                }

                                break;
                            }
                        // Row 11 is the cash discount. A slot holding 0 is not blank, so it still
                        // adds a clause. Only empty or all-space slots are skipped.
                        case "تخفیف نقدی":
                            {
                                if (JugArr[11][0].Trim() != "")
                                    Where += "AND(Tkh_N_F_Kh=" + SqlNumber(JugArr[11][0].Trim()) + ")";
                                else
                                {
                                    if (JugArr[11][1].Trim() != "")
                                        Where += "AND(Tkh_N_F_Kh>=" + SqlNumber(JugArr[11][1].Trim()) + ")";
                                    if (JugArr[11][2].Trim() != "")
                                        Where += "AND(Tkh_N_F_Kh<=" + SqlNumber(JugArr[11][2].Trim()) + ")";
                                }


                                break;
                            }
                        // Row 12 applies the same rule to the overall discount column Tkh_K_F_Kh.
                        case "تخفیف کلی":
                            {
                                if (JugArr[12][0].Trim() != "")
                                    Where += "AND(Tkh_K_F_Kh=" + SqlNumber(JugArr[12][0].Trim()) + ")";
                                else
                                {
                                    if (JugArr[12][1].Trim() != "")
                                        Where += "AND(Tkh_K_F_Kh>=" + SqlNumber(JugArr[12][1].Trim()) + ")";
                                    if (JugArr[12][2].Trim() != "")
                                        Where += "AND(Tkh_K_F_Kh<=" + SqlNumber(JugArr[12][2].Trim()) + ")";
                                }


                                break;
                            }
                        // Rows 13 to 17 (tax, duties, cost, amount, remaining) repeat this block
                        // with only the row number and column changed. Any change to the rule has
                        // to be made in each of them.
                        case "مالیات":
                            {
                                if (JugArr[13][0].Trim() != "")
                                    Where += "AND(JM_F_Kh=" + SqlNumber(JugArr[13][0].Trim()) + ")";
                                else
                                {
                                    if (JugArr[13][1].Trim() != "")
                                        Where += "AND(JM_F_Kh>=" + SqlNumber(JugArr[13][1].Trim()) + ")";
                                    if (JugArr[13][2].Trim() != "")
                                        Where += "AND(JM_F_Kh<=" + SqlNumber(JugArr[13][2].Trim()) + ")";
                                }


                                break;
                            }
                        case "عوارض":
                            {
                                if (JugArr[14][0].Trim() != "")
                                    Where += "AND(JAv_F_Kh=" + SqlNumber(JugArr[14][0].Trim()) + ")";
                                else
                                {
                                    if (JugArr[14][1].Trim() != "")
                                        Where += "AND(JAv_F_Kh>=" + SqlNumber(JugArr[14][1].Trim()) + ")";
                                    if (JugArr[14][2].Trim() != "")
                                        Where += "AND(JAv_F_Kh<=" + SqlNumber(JugArr[14][2].Trim()) + ")";
                                }


                                break;
                            }
                        // If the cost equals slot is filled, the from and to slots of row 15 are
                        // never read, even when they hold values.
                        case "هزینه":
                            {
                                if (JugArr[15][0].Trim() != "")
                                    Where += "AND(J_Hz_F_Kh=" + SqlNumber(JugArr[15][0].Trim()) + ")";
                                else
                                {
                                    if (JugArr[15][1].Trim() != "")
                                        Where += "AND(J_Hz_F_Kh>=" + SqlNumber(JugArr[15][1].Trim()) + ")";
                                    if (JugArr[15][2].Trim() != "")
                                        Where += "AND(J_Hz_F_Kh<=" + SqlNumber(JugArr[15][2].Trim()) + ")";
                                }


                                break;
                            }
                        // For example, an amount from 5000 with the to slot left blank adds only
                        // the lower bound, so every invoice of 5000 or more stays in the result.
                        case "مبلغ":
                            {
                                if (JugArr[16][0].Trim() != "")
                                    Where += "AND(J_F_Kh=" + SqlNumber(JugArr[16][0].Trim()) + ")";
                                else
                                {
                                    if (JugArr[16][1].Trim() != "")
                                        Where += "AND(J_F_Kh>=" + SqlNumber(JugArr[16][1].Trim()) + ")";
                                    if (JugArr[16][2].Trim() != "")
                                        Where += "AND(J_F_Kh<=" + SqlNumber(JugArr[16][2].Trim()) + ")";
                                }


                                break;
                            }
                        // Row 17 is the remaining balance BAG_F_Kh. A to bound given alone keeps
                        // every row at or below it, with no lower limit.
                        case "باقیمانده":
                            {
                                if (JugArr[17][0].Trim() != "")
                                    Where += "AND(BAG_F_Kh=" + SqlNumber(JugArr[17][0].Trim()) + ")";
                                else
                                {
                                    if (JugArr[17][1].Trim() != "")
                                        Where += "AND(BAG_F_Kh>=" + SqlNumber(JugArr[17][1].Trim()) + ")";
                                    if (JugArr[17][2].Trim() != "")
                                        Where += "AND(BAG_F_Kh<=" + SqlNumber(JugArr[17][2].Trim()) + ")";
                                }


                                break;
                            }
                        // Row 18 filters the invoice number N_F_Kh, which is written without a
                        // table prefix.
                        case "شماره فاکتور":
                            {
                                if (JugArr[18][0].Trim() != "")
                                    Where += "AND(N_F_Kh=" + SqlNumber(JugArr[18][0].Trim()) + ")";
                                else
                                {
                                    if (JugArr[18][1].Trim() != "")
                                        Where += "AND(N_F_Kh>=" + SqlNumber(JugArr[18][1].Trim()) + ")";
                                    if (JugArr[18][2].Trim() != "")
                                        Where += "AND(N_F_Kh<=" + SqlNumber(JugArr[18][2].Trim()) + ")";
                                }


                                break;
                            }
                        // Row 19 qualifies ID_tbl_S1 with tbl_F_Kh, pinning the match to the
                        // invoice table.
                        case "عطف سند حسابداری":
                            {
                                if (JugArr[19][0].Trim() != "")
                                    Where += "AND(tbl_F_Kh.ID_tbl_S1=" + SqlNumber(JugArr[19][0].Trim()) + ")";
                                else
                                {
                                    if (JugArr[19][1].Trim() != "")
                                        Where += "AND(tbl_F_Kh.ID_tbl_S1>=" + SqlNumber(JugArr[19][1].Trim()) + ")";
                                    if (JugArr[19][2].Trim() != "")
                                        Where += "AND(tbl_F_Kh.ID_tbl_S1<=" + SqlNumber(JugArr[19][2].Trim()) + ")";
                                }


                                break;
                            }
                        // Rows 20 and 21 are dates with the same three-slot shape as the numeric
                        // criteria. Their values, however, are quoted text passed through SqlText
                        // rather than SqlNumber.
                        case "تاریخ فاکتور":
                            {
                                // "/  /" is what a cleared masked date box yields, so it counts as
                                // empty like "". Dates are compared as strings, so range bounds
                                // work only when both sides use the same fixed-width format.
                                if (JugArr[20][0].Trim() != "" && JugArr[20][0].Trim() != "/  /")
                                    Where += "AND(Date_F_Kh=N'" + SqlText(JugArr[20][0].Trim()) + "')";
                                else
                                {
                                    // With only the from slot filled, every date whose text sorts
                                    // at or after it is kept, with no upper bound. Filling only
                                    // the to slot works the same way in reverse.
                                    if (JugArr[20][1].Trim() != "" && JugArr[20][1].Trim() != "/  /")
                                        Where += "AND(Date_F_Kh>='" + SqlText(JugArr[20][1].Trim()) + "')";
                                    if (JugArr[20][2].Trim() != "" && JugArr[20][2].Trim() != "/  /")
                                        Where += "AND(Date_F_Kh<='" + SqlText(JugArr[20][2].Trim()) + "')";
                                }


                                break;
                            }
                        // Row 21 filters Date_C_F_Kh separately from the invoice date. Both can be
                        // active at once, and their clauses are ANDed.
                        case "تاریخ ثبت فاکتور":
                            {
                                if (JugArr[21][0].Trim() != "" && JugArr[21][0].Trim() != "/  /")
                                    Where += "AND(Date_C_F_Kh=N'" + SqlText(JugArr[21][0].Trim()) + "')";
                                else
                                {
                                    if (JugArr[21][1].Trim() != "" && JugArr[21][1].Trim() != "/  /")
                                        Where += "AND(Date_C_F_Kh>='" + SqlText(JugArr[21][1].Trim()) + "')";
                                    if (JugArr[21][2].Trim() != "" && JugArr[21][2].Trim() != "/  /")
                                        Where += "AND(Date_C_F_Kh<='" + SqlText(JugArr[21][2].Trim()) + "')";
                                }


                                break;
                            }
                        case "فاکتور های کنترل شده/نشده":
                            {
                                // Slot 0 selects controlled invoices, and slot 1 selects
                                // uncontrolled ones only when slot 0 is false. If neither is set,
                                // no clause is added and both kinds are included. The boolean
                                // column is compared against the text N'True' or N'False'.
                                if (Convert.ToBoolean(JugArr[22][0])) Where += "AND(Controled_F_Kh=N'True')";
                                else if (Convert.ToBoolean(JugArr[22][1])) Where += "AND(Controled_F_Kh=N'False')";

                                break;
                            }
                        // Row 23 uses the same two-flag rule as row 22 on the Haz_Shekan column,
                        // with slot 0 checked first. If neither flag is set, no clause is added.
                        case "هزینه سرشکن شده/نشده":
                            {
                                if (Convert.ToBoolean(JugArr[23][0])) Where += "AND(Haz_Shekan=N'True')";
                                else if (Convert.ToBoolean(JugArr[23][1])) Where += "AND(Haz_Shekan=N'False')";

                                break;
                            }
                        // This field is accepted but adds no clause, so choosing it has no effect
                        // on the result.
                        case "به فاکتور خرید تبدیل شده/نشده":
                            {
                                break;
                            }
                        // Row 25's parsed id is written into the query as a number, not as the
                        // typed text, so leading zeros are dropped. For example, 07 becomes 7.
                        case "صادر کننده":
                            {
                                // Slot 0 turns the issuer filter on, and slot 1 holds the user id.
                                // int.Parse throws when the id is empty or not an integer.
                                if (Convert.ToBoolean(JugArr[25][0]))
                                    Where += "AND(tbl_F_Kh.ID_tbl_Users=" + int.Parse(JugArr[25][1]) + ")";

                                break;
                            }
                    }

                // The suspended-invoice exclusion is appended after the loop, so it always
                // applies, even when no filter field was chosen and Where would otherwise be
                // empty.
                Where += "AND(tbl_F_Kh.Is_Suspend_F_Kh=N'False')";
                // Both checks run independently. If Type_Call_This_Page matches neither value, no
                // query runs and dtSearch is left unchanged.
                if (Type_Call_This_Page == "Riz_Kharid_Ba_Tamin")
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Hajm_Kharid", "Riz_Kharid_Ba_Tamin", 0L,
                        GlobalVars.Global_ID_tbl_SalMaly, Where, "frmTaminKonandegan_Anbar");
                // The two calls differ in their second argument. They also differ in the last one:
                // this call passes Tajm_Kharid_Ba_Tamin, where the first call passes the form
                // name.
                if (Type_Call_This_Page == "Tajm_Kharid_Ba_Tamin")
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Hajm_Kharid", "Tajm_Kharid_Ba_Tamin", 0L,
                        GlobalVars.Global_ID_tbl_SalMaly, Where, "Tajm_Kharid_Ba_Tamin");
            }
            catch (Exception ex)
            {
                // Shows only ex.Message, so a bad number and a database error look the same to the
                // user.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
