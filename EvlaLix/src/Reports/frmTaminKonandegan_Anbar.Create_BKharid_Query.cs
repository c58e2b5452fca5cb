/*
 * Builds a SQL filter from the purchase-return criteria the user picked, then loads the matching
 * rows. Each label in ListKharid selects one row of the jagged string array JugArr. That row's
 * columns hold either operator inputs or boolean flags. Text fields use equal, starts with,
 * contains and ends with; numbers and dates use equal, at least and at most. Each matched
 * criterion appends an "AND(...)" clause to the shared Where field. The finished string goes to
 * Factors with the procedure name and Global_ID_tbl_SalMaly, and the result is stored in dtSearch.
 * ListKharid and JugArr must both be filled before this runs.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace EvlaLix.Reports
{
    public partial class frmTaminKonandegan_Anbar : Form
    {


        /// <summary>
        /// Rebuilds Where from nothing on every call and, on success, replaces dtSearch with the
        /// new result. Any exception while building or running the query is shown to the user
        /// rather than rethrown; in that case dtSearch keeps whatever it held before the call.
        /// </summary>
        private void Create_BKharid_Query()
        {
            // The try also covers input conversion. A null JugArr cell makes Trim throw. A flag
            // string that Convert.ToBoolean cannot read as "True" or "False" throws a
            // FormatException. A non-numeric user id makes int.Parse throw. All of these end in
            // the message box in the catch.
            try
            {
                // Where is a form field shared across calls, so it is cleared first; otherwise
                // clauses from the previous search would be sent again along with the new ones.
                Where = "";
                // Items are visited in list order, so the order of clauses in Where follows the
                // order of ListKharid. A label listed twice is processed twice, and the appending
                // cases then add the same clause again.
                for (i = 0; i <= ListKharid.Items.Count - 1; i++)
                {
                    // Matching uses the exact display text of each item, including spaces and
                    // slashes. A label that equals none of the cases adds nothing and raises no
                    // error.
                    switch (ListKharid.Items[i].ToString())
                    {
                        case "نوع خرید":
                            {
                                // Row 0 holds three flags, checked in order, and the first true
                                // one wins. The first selects domestic returns, the second selects
                                // imported returns, and the third adds no purchase-type condition.
                                // If all three are false, this case leaves Where unchanged.
                                if (Convert.ToBoolean(JugArr[0][0]))
                                {
                                    //'فقط داخلی
                                    Where = "AND(Type_Kharid=N'Bargasht_Kharid_Dakheli')";
                                }
                                else if (Convert.ToBoolean(JugArr[0][1]))
                                {
                                    //'فقط وارداتی
                                    Where = "AND(Type_Kharid=N'Bargasht_Kharid_Varedaty')";
                                }
                                else if (Convert.ToBoolean(JugArr[0][2]))
                                {
                                    Where = "";
                                }
                                else
                                {
                                }

                                break;
                            }

                        // Every text criterion follows the same pattern. Columns 0 to 3 of its row
                        // are tried in order, and only the first that is non-blank after trimming
                        // is used. So at most one clause is added per field, even if the user
                        // filled several boxes.
                        case "نام تامین کننده":
                            {
                                if (JugArr[1][0].Trim() != "") //'برابر
                                {
                                    // Column 0 is an exact match. The trimmed value passes through
                                    // Sql_Text and is placed inside an N'...' Unicode literal, so
                                    // Persian text is compared as nvarchar.
                                    Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab=N'" + Sql_Text(JugArr[1][0].Trim()) + "')";
                                }
                                else if (JugArr[1][1].Trim() != "") //'آغاز
                                {
                                    // Column 1 is "starts with". A trailing % is added, so an
                                    // input of Ali becomes LIKE N'Ali%' when Sql_Text returns it
                                    // unchanged.
                                    Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + Sql_Text(JugArr[1][1].Trim()) + "%')";
                                }
                                else if (JugArr[1][2].Trim() != "") //'شامل
                                {
                                    // Column 2 is "contains". The value is wrapped in % on both
                                    // sides, for example LIKE N'%Ali%', which matches the text
                                    // anywhere in the name.
                                    Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%" + Sql_Text(JugArr[1][2].Trim()) + "%')";
                                }
                                else if (JugArr[1][3].Trim() != "") //'پایان
                                {
                                    Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + Sql_Text(JugArr[1][3].Trim()) + "')";
                                }
                                else
                                {
                                }

                                break;
                            }

                        // Row 2 applies the same four-column text logic to the supplier code
                        // column Code_TarafHesab of tbl_TarafHesab. The code is compared as text
                        // here, not as a number.
                        case "کد تامین کننده":
                            {
                                if (JugArr[2][0].Trim() != "") //'برابر
                                {
                                    Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab=N'" + Sql_Text(JugArr[2][0].Trim()) + "')";
                                }
                                else if (JugArr[2][1].Trim() != "") //'آغاز
                                {
                                    Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + Sql_Text(JugArr[2][1].Trim()) + "%')";
                                }
                                else if (JugArr[2][2].Trim() != "") //'شامل
                                {
                                    Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'%" + Sql_Text(JugArr[2][2].Trim()) + "%')";
                                }
                                else if (JugArr[2][3].Trim() != "") //'پایان
                                {
                                    Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + Sql_Text(JugArr[2][3].Trim()) + "')";
                                }
                                else
                                {
                                }

                                break;
                            }

                        // Row 3 filters on Name_Group of tbl_Group_TF, not on tbl_TarafHesab. The
                        // clause only works if the SQL it is combined with can resolve the name
                        // tbl_Group_TF.
                        case "گروه تامین کننده":
                            {
                                if (JugArr[3][0].Trim() != "") //'برابر
                                {
                                    Where = Where + "AND(tbl_Group_TF.Name_Group=N'" + Sql_Text(JugArr[3][0].Trim()) + "')";
                                }
                                else if (JugArr[3][1].Trim() != "") //'آغاز
                                {
                                    Where = Where + "AND(tbl_Group_TF.Name_Group LIKE N'" + Sql_Text(JugArr[3][1].Trim()) + "%')";
                                }
                                else if (JugArr[3][2].Trim() != "") //'شامل
                                {
                                    Where = Where + "AND(tbl_Group_TF.Name_Group LIKE N'%" + Sql_Text(JugArr[3][2].Trim()) + "%')";
                                }
                                else if (JugArr[3][3].Trim() != "") //'پایان
                                {
                                    Where = Where + "AND(tbl_Group_TF.Name_Group LIKE N'" + Sql_Text(JugArr[3][3].Trim()) + "')";
                                }
                                else
                                {
                                }

                                break;
                            }

                        // Row 4 targets CodeMelli_TarafHesab with the first-non-blank-wins order.
                        // The match is on text inside N'...' quotes, so it is not a numeric
                        // comparison.
                        case "شماره ثبت/کد ملی تامین کننده":
                            {
                                if (JugArr[4][0].Trim() != "") //'برابر
                                {
                                    Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab=N'" + Sql_Text(JugArr[4][0].Trim()) + "')";
                                }
                                else if (JugArr[4][1].Trim() != "") //'آغاز
                                {
                                    Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + Sql_Text(JugArr[4][1].Trim()) + "%')";
                                }
                                else if (JugArr[4][2].Trim() != "") //'شامل
                                {
                                    Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'%" + Sql_Text(JugArr[4][2].Trim()) + "%')";
                                }
                                else if (JugArr[4][3].Trim() != "") //'پایان
                                {
                                    Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + Sql_Text(JugArr[4][3].Trim()) + "')";
                                }
                                else
                                {
                                }

                                break;
                            }

                        // Row 5 targets CodeEgtesad_TarafHesab of tbl_TarafHesab, using the same
                        // four text operators in the same priority.
                        case "کد اقتصادی تامین کننده":
                            {
                                if (JugArr[5][0].Trim() != "") //'برابر
                                {
                                    Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab=N'" + Sql_Text(JugArr[5][0].Trim()) + "')";
                                }
                                else if (JugArr[5][1].Trim() != "") //'آغاز
                                {
                                    Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + Sql_Text(JugArr[5][1].Trim()) + "%')";
                                }
                                else if (JugArr[5][2].Trim() != "") //'شامل
                                {
                                    Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'%" + Sql_Text(JugArr[5][2].Trim()) + "%')";
                                }
                                else if (JugArr[5][3].Trim() != "") //'پایان
                                {
                                    Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + Sql_Text(JugArr[5][3].Trim()) + "')";
                                }
                                else
                                {
                                }

                                break;
                            }

                        // Row 6 filters on Name_Ostan of tbl_Ostan1. The clause uses that table
                        // name exactly as written here, so the query it joins must use the same
                        // name.
                        case "استان تامین کننده":
                            {
                                if (JugArr[6][0].Trim() != "") //'برابر
                                {
                                    Where = Where + "AND(tbl_Ostan1.Name_Ostan=N'" + Sql_Text(JugArr[6][0].Trim()) + "')";
                                }
                                else if (JugArr[6][1].Trim() != "") //'آغاز
                                {
                                    Where = Where + "AND(tbl_Ostan1.Name_Ostan LIKE N'" + Sql_Text(JugArr[6][1].Trim()) + "%')";
                                }
                                else if (JugArr[6][2].Trim() != "") //'شامل
                                {
                                    Where = Where + "AND(tbl_Ostan1.Name_Ostan LIKE N'%" + Sql_Text(JugArr[6][2].Trim()) + "%')";
                                }
                                else if (JugArr[6][3].Trim() != "") //'پایان
                                {
                                    Where = Where + "AND(tbl_Ostan1.Name_Ostan LIKE N'" + Sql_Text(JugArr[6][3].Trim()) + "')";
                                }
                                else
                                {
                                }

                                break;
                            }

                        // Row 7 filters on Name_SharOstan of tbl_SharOstan1 and has the same
                        // naming requirement as the province row above.
                        case "شهر تامین کننده":
                            {
                                if (JugArr[7][0].Trim() != "") //'برابر
                                {
                                    Where = Where + "AND(tbl_SharOstan1.Name_SharOstan=N'" + Sql_Text(JugArr[7][0].Trim()) + "')";
                                }
                                else if (JugArr[7][1].Trim() != "") //'آغاز
                                {
                                    Where = Where + "AND(tbl_SharOstan1.Name_SharOstan LIKE N'" + Sql_Text(JugArr[7][1].Trim()) + "%')";
                                }
                                else if (JugArr[7][2].Trim() != "") //'شامل
                                {
                                    Where = Where + "AND(tbl_SharOstan1.Name_SharOstan LIKE N'%" + Sql_Text(JugArr[7][2].Trim()) + "%')";
                                }
                                else if (JugArr[7][3].Trim() != "") //'پایان
                                {
                                    Where = Where + "AND(tbl_SharOstan1.Name_SharOstan LIKE N'" + Sql_Text(JugArr[7][3].Trim()) + "')";
                                }
                                else
                                {
                                }

                                break;
                            }

                        // Row 8 filters on the text column Dsc_BB, written without a table prefix.
                        // It still uses one operator only, chosen by the first non-blank column.
                        case "شرح":
                            {
                                if (JugArr[8][0].Trim() != "") //'برابر
                                {
                                    Where = Where + "AND(Dsc_BB=N'" + Sql_Text(JugArr[8][0].Trim()) + "')";
                                }
                                else if (JugArr[8][1].Trim() != "") //'آغاز
                                {
                                    Where = Where + "AND(Dsc_BB LIKE N'" + Sql_Text(JugArr[8][1].Trim()) + "%')";
                                }
                                else if (JugArr[8][2].Trim() != "") //'شامل
                                {
                                    Where = Where + "AND(Dsc_BB LIKE N'%" + Sql_Text(JugArr[8][2].Trim()) + "%')";
                                }
                                else if (JugArr[8][3].Trim() != "") //'پایان
                                {
                                    Where = Where + "AND(Dsc_BB LIKE N'" + Sql_Text(JugArr[8][3].Trim()) + "')";
                                }
                                else
                                {
                                }

                                break;
                            }

                        // Each numeric criterion uses columns 0 to 2. If column 0 (equal) is
                        // non-blank, one clause is added and the inner break leaves the switch at
                        // once. The lower and upper bounds are then ignored.
                        case "شماره رسید انبار":
                            {
                                if (JugArr[9][0].Trim() != "") //'برابر
                                {
                                    // Numbers are inserted without quotes, so whatever Sql_Number
                                    // returns becomes a bare numeric literal in the SQL text.
                                    Where = Where + "AND(Sh_R_Anb=" + Sql_Number(JugArr[9][0].Trim()) + ")";
                                    break;
                                }
                                // Without an equal value, the lower bound (>=) and upper bound
                                // (<=) are independent: neither, either or both may be added. With
                                // 10 in column 1 and 20 in column 2, Where gains
                                // AND(Sh_R_Anb>=10)AND(Sh_R_Anb<=20), assuming Sql_Number renders
                                // them as typed.
                                if (JugArr[9][1].Trim() != "") //'بیشتر از
                                {
                                    Where = Where + "AND(Sh_R_Anb>=" + Sql_Number(JugArr[9][1].Trim()) + ")";
                                }
                                // Both bounds are inclusive. Equal lower and upper values, such as
                                // 5 and 5, therefore act like an exact match on 5.
                                if (JugArr[9][2].Trim() != "") //'کمتر از
                                {
                                    Where = Where + "AND(Sh_R_Anb<=" + Sql_Number(JugArr[9][2].Trim()) + ")";
                                }

                                break;
                            }

                        // Row 10 applies the same equal-or-range logic to Sh_Sofa. An equal value
                        // again overrides any bounds typed beside it.
                        case "شماره سفارش":
                            {
                                if (JugArr[10][0].Trim() != "") //'برابر
                                {
                                    Where = Where + "AND(Sh_Sofa=" + Sql_Number(JugArr[10][0].Trim()) + ")";
                                    break;
                                }
                                if (JugArr[10][1].Trim() != "") //'بیشتر از
                                {
                                    Where = Where + "AND(Sh_Sofa>=" + Sql_Number(JugArr[10][1].Trim()) + ")";
                                }
                                if (JugArr[10][2].Trim() != "") //'کمتر از
                                {
                                    Where = Where + "AND(Sh_Sofa<=" + Sql_Number(JugArr[10][2].Trim()) + ")";
                                }

                                break;
                            }

                        // Row 11 applies the equal-or-range logic to Tkh_N_BB. A lower bound alone
                        // gives an open-ended filter, for example every row with Tkh_N_BB of at
                        // least the value entered.
                        case "تخفیف نقدی":
                            {
                                if (JugArr[11][0].Trim() != "") //'برابر
                                {
                                    Where = Where + "AND(Tkh_N_BB=" + Sql_Number(JugArr[11][0].Trim()) + ")";
                                    break;
                                }
                                if (JugArr[11][1].Trim() != "") //'بیشتر از
                                {
                                    Where = Where + "AND(Tkh_N_BB>=" + Sql_Number(JugArr[11][1].Trim()) + ")";
                                }
                                if (JugArr[11][2].Trim() != "") //'کمتر از
                                {
                                    Where = Where + "AND(Tkh_N_BB<=" + Sql_Number(JugArr[11][2].Trim()) + ")";
                                }

                                break;
                            }

                        // Row 12 applies the same logic to Tkh_K_BB. An upper bound alone keeps
                        // rows at or below it, including rows where the column is 0.
                        case "تخفیف کلی":
                            {
                                if (JugArr[12][0].Trim() != "") //'برابر
                                {
                                    Where = Where + "AND(Tkh_K_BB=" + Sql_Number(JugArr[12][0].Trim()) + ")";
                                    break;
                                }
                                if (JugArr[12][1].Trim() != "") //'بیشتر از
                                {
                                    Where = Where + "AND(Tkh_K_BB>=" + Sql_Number(JugArr[12][1].Trim()) + ")";
                                }
                                if (JugArr[12][2].Trim() != "") //'کمتر از
                                {
                                    Where = Where + "AND(Tkh_K_BB<=" + Sql_Number(JugArr[12][2].Trim()) + ")";
                                }

                                break;
                            }

                        // Row 13 applies the equal-or-range logic to JM_BB.
                        case "مالیات":
                            {
                                if (JugArr[13][0].Trim() != "") //'برابر
                                {
                                    Where = Where + "AND(JM_BB=" + Sql_Number(JugArr[13][0].Trim()) + ")";
                                    break;
                                }
                                if (JugArr[13][1].Trim() != "") //'بیشتر از
                                {
                                    Where = Where + "AND(JM_BB>=" + Sql_Number(JugArr[13][1].Trim()) + ")";
                                }
                                if (JugArr[13][2].Trim() != "") //'کمتر از
                                {
                                    Where = Where + "AND(JM_BB<=" + Sql_Number(JugArr[13][2].Trim()) + ")";
                                }

                                break;
                            }

                        // Row 14 applies the equal-or-range logic to JAv_BB.
                        case "عوارض":
                            {
                                if (JugArr[14][0].Trim() != "") //'برابر
                                {
                                    Where = Where + "AND(JAv_BB=" + Sql_Number(JugArr[14][0].Trim()) + ")";
                                    break;
                                }
                                if (JugArr[14][1].Trim() != "") //'بیشتر از
                                {
                                    Where = Where + "AND(JAv_BB>=" + Sql_Number(JugArr[14][1].Trim()) + ")";
                                }
                                if (JugArr[14][2].Trim() != "") //'کمتر از
                                {
                                    Where = Where + "AND(JAv_BB<=" + Sql_Number(JugArr[14][2].Trim()) + ")";
                                }

                                break;
                            }

                        // Row 15 applies the equal-or-range logic to J_Hz_BB.
                        case "هزینه":
                            {
                                if (JugArr[15][0].Trim() != "") //'برابر
                                {
                                    Where = Where + "AND(J_Hz_BB=" + Sql_Number(JugArr[15][0].Trim()) + ")";
                                    break;
                                }
                                if (JugArr[15][1].Trim() != "") //'بیشتر از
                                {
                                    Where = Where + "AND(J_Hz_BB>=" + Sql_Number(JugArr[15][1].Trim()) + ")";
                                }
                                if (JugArr[15][2].Trim() != "") //'کمتر از
                                {
                                    Where = Where + "AND(J_Hz_BB<=" + Sql_Number(JugArr[15][2].Trim()) + ")";
                                }

                                break;
                            }

                        // Row 16 applies the equal-or-range logic to J_F_BB.
                        case "مبلغ":
                            {
                                if (JugArr[16][0].Trim() != "") //'برابر
                                {
                                    Where = Where + "AND(J_F_BB=" + Sql_Number(JugArr[16][0].Trim()) + ")";
                                    break;
                                }
                                if (JugArr[16][1].Trim() != "") //'بیشتر از
                                {
                                    Where = Where + "AND(J_F_BB>=" + Sql_Number(JugArr[16][1].Trim()) + ")";
                                }
                                if (JugArr[16][2].Trim() != "") //'کمتر از
                                {
                                    Where = Where + "AND(J_F_BB<=" + Sql_Number(JugArr[16][2].Trim()) + ")";
                                }

                                break;
                            }

                        // Row 17 applies the equal-or-range logic to BAG_BB.
                        case "باقیمانده":
                            {
                                if (JugArr[17][0].Trim() != "") //'برابر
                                {
                                    Where = Where + "AND(BAG_BB=" + Sql_Number(JugArr[17][0].Trim()) + ")";
                                    break;
                                }
                                if (JugArr[17][1].Trim() != "") //'بیشتر از
                                {
                                    Where = Where + "AND(BAG_BB>=" + Sql_Number(JugArr[17][1].Trim()) + ")";
                                }
                                if (JugArr[17][2].Trim() != "") //'کمتر از
                                {
                                    Where = Where + "AND(BAG_BB<=" + Sql_Number(JugArr[17][2].Trim()) + ")";
                                }

                                break;
                            }

                        // Row 18 applies the equal-or-range logic to N_BB.
                        case "شماره فاکتور":
                            {
                                if (JugArr[18][0].Trim() != "") //'برابر
                                {
                                    Where = Where + "AND(N_BB=" + Sql_Number(JugArr[18][0].Trim()) + ")";
                                    break;
                                }
                                if (JugArr[18][1].Trim() != "") //'بیشتر از
                                {
                                    Where = Where + "AND(N_BB>=" + Sql_Number(JugArr[18][1].Trim()) + ")";
                                }
                                if (JugArr[18][2].Trim() != "") //'کمتر از
                                {
                                    Where = Where + "AND(N_BB<=" + Sql_Number(JugArr[18][2].Trim()) + ")";
                                }

                                break;
                            }

                        // Row 19 filters on Number_S1 of the joined table tbl_S1, using the same
                        // equal-or-range logic. That name must be resolvable in the SQL
                        // Proc_tbl_BB runs.
                        case "شماره سند حسابداری":
                            {
                                if (JugArr[19][0].Trim() != "") //'برابر
                                {
                                    Where = Where + "AND(tbl_S1.Number_S1=" + Sql_Number(JugArr[19][0].Trim()) + ")";
                                    break;
                                }
                                if (JugArr[19][1].Trim() != "") //'بیشتر از
                                {
                                    Where = Where + "AND(tbl_S1.Number_S1>=" + Sql_Number(JugArr[19][1].Trim()) + ")";
                                }
                                if (JugArr[19][2].Trim() != "") //'کمتر از
                                {
                                    Where = Where + "AND(tbl_S1.Number_S1<=" + Sql_Number(JugArr[19][2].Trim()) + ")";
                                }

                                break;
                            }

                        // Date criteria treat a blank value and the text "/  /" as empty. As with
                        // numbers, an equal value triggers break and suppresses the range. The
                        // bounds are compared as strings, so a range follows the text order of the
                        // Dte_BB values.
                        case "تاریخ فاکتور":
                            {
                                // The non-short-circuit & evaluates both tests. The condition is
                                // true only when the trimmed text is neither empty nor exactly "/
                                // /".
                                if (JugArr[20][0].Trim() != "" & JugArr[20][0].Trim() != "/  /") //'برابر
                                {
                                    Where = Where + "AND(Dte_BB=N'" + Sql_Text(JugArr[20][0].Trim()) + "')";
                                    break;
                                }
                                if (JugArr[20][1].Trim() != "" & JugArr[20][1].Trim() != "/  /") //'بیشتر از
                                {
                                    // A lower date bound alone keeps every row whose Dte_BB text
                                    // sorts at or after the value entered.
                                    Where = Where + "AND(Dte_BB>='" + Sql_Text(JugArr[20][1].Trim()) + "')";
                                }
                                if (JugArr[20][2].Trim() != "" & JugArr[20][2].Trim() != "/  /") //'کمتر از
                                {
                                    Where = Where + "AND(Dte_BB<='" + Sql_Text(JugArr[20][2].Trim()) + "')";
                                }

                                break;
                            }

                        // Row 21 applies the same date logic to Dte_C_BB. The blank and "/  /"
                        // checks and the equal-over-range priority are unchanged.
                        case "تاریخ ثبت فاکتور":
                            {
                                if (JugArr[21][0].Trim() != "" & JugArr[21][0].Trim() != "/  /") //'برابر
                                {
                                    Where = Where + "AND(Dte_C_BB=N'" + Sql_Text(JugArr[21][0].Trim()) + "')";
                                    break;
                                }
                                if (JugArr[21][1].Trim() != "" & JugArr[21][1].Trim() != "/  /") //'بیشتر از
                                {
                                    Where = Where + "AND(Dte_C_BB>='" + Sql_Text(JugArr[21][1].Trim()) + "')";
                                }
                                if (JugArr[21][2].Trim() != "" & JugArr[21][2].Trim() != "/  /") //'کمتر از
                                {
                                    Where = Where + "AND(Dte_C_BB<='" + Sql_Text(JugArr[21][2].Trim()) + "')";
                                }

                                break;
                            }

                        case "فاکتور های کنترل شده/نشده":
                            {
                                // Row 22 has two flags. If the first is true, Conroed_BB must
                                // equal N'True'; otherwise, if the second is true, it must equal
                                // N'False'. If both are false, this field adds no condition.
                                if (Convert.ToBoolean(JugArr[22][0]))
                                {
                                    //'کنترل شده
                                    Where += "AND(Conroed_BB=N'True')";
                                }
                                else if (Convert.ToBoolean(JugArr[22][1]))
                                {
                                    //'کنترل نشده
                                    Where += "AND(Conroed_BB=N'False')";
                                }
                                else
                                {
                                }

                                break;
                            }

                        // Row 23 applies the same two-flag logic to Haz_Shekan, comparing it with
                        // the text literals N'True' or N'False'.
                        case "هزینه سرشکن شده/نشده":
                            {
                                if (Convert.ToBoolean(JugArr[23][0]))
                                {
                                    //'هزینه سهکن شده
                                    Where += "AND(Haz_Shekan=N'True')";
                                }
                                else if (Convert.ToBoolean(JugArr[23][1]))
                                {
                                    //'هزینه سهکن نشده
                                    Where += "AND(Haz_Shekan=N'False')";
                                }
                                else
                                {
                                }

                                break;
                            }

                        case "به فاکتور خرید تبدیل شده/نشده":
                            {
                                break;
                            }

                        // Row 25 mixes kinds: column 0 is a flag and column 1 holds a user id. The
                        // id is read only when the flag is true.
                        case "صادر کننده":
                            {
                                if (Convert.ToBoolean(JugArr[25][0]))
                                {
                                    // int.Parse turns the id into an integer before it is
                                    // concatenated, so only a numeric value reaches
                                    // tbl_BB.ID_tbl_Users. Text that does not parse throws and is
                                    // reported by the catch.
                                    Where = Where + "AND(tbl_BB.ID_tbl_Users=" + int.Parse(JugArr[25][1]) + ")";
                                }
                                else
                                {
                                }

                                break;
                            }
                    }
                }

                // Factors receives "Proc_tbl_BB", "Call_BB", 0L, Global_ID_tbl_SalMaly, the built
                // Where and the form name. Its result replaces dtSearch. This call also runs when
                // Where is empty, and then no extra condition is passed.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_BB", "Call_BB", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where, "frmTaminKonandegan_Anbar");
            }
            catch (Exception ex)
            {
                // Shows ex.Message in a right-aligned message box with an OK button. The method
                // then returns normally without assigning dtSearch.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
