/*
 * Builds a SQL filter string for the sales report from the filter rows the user placed in
 * ListPForosh, then runs the report query with it. Create_PForosh_Query walks the list items and
 * matches each item's text against a fixed set of labels. For each match it reads that filter's
 * inputs from one row of JugArr and appends an "AND(...)" fragment to the shared Where field. Text
 * inputs go through Sql_Escape before being placed inside quoted literals. After the loop, Where
 * is passed to Factors with "Proc_tbl_FF", "Report_Print_PF" and Global_ID_tbl_SalMaly, and the
 * result is stored in dtSearch; any exception along the way is shown in a message box instead.
 */
using System;
using DorlaRex;
using System.Windows.Forms;


namespace EvlaLix.Reports
{
    public partial class frmMoshtary_Forosh : Form
    {
        // ************************** Create_PForosh_Query *****************************
        private void Create_PForosh_Query()
        {
            // Exceptions from parsing JugArr entries (Convert.ToBoolean, int.Parse) or from the
            // Factors call all land in the catch below. In that case dtSearch is not reassigned
            // and keeps whatever it held before.
            try
            {
                // Where is a form-level field, so it is cleared first; otherwise fragments from a
                // previous run would be carried into this query.
                Where = "";
                // Items are visited in list order, and fragments are appended in that same order.
                // An empty list leaves Where as "", so the report runs with no extra conditions.
                for (i = 0;i<= ListPForosh.Items.Count - 1;i++)
                {
                    // The item's display text is the only key used to choose a filter. Text that
                    // matches no case label adds nothing and is skipped silently.
                    string st = ListPForosh.Items[i].ToString(); ;
                    // Each case reads a fixed JugArr row (0 to 24) tied to its label, not to the
                    // item's position in the list. Moving an item in ListPForosh changes only the
                    // order of fragments, not which inputs are read.
                    switch (st)
                    {
                        // Row 0 holds three boolean strings, and the first true one wins. Unlike
                        // every other case, this one assigns Where rather than appending to it, so
                        // a match here discards fragments built by items earlier in the list.
                        case "نوع فروش":
                            // Convert.ToBoolean accepts "True"/"False" in any letter case and
                            // throws FormatException for other text, which is then reported by the
                            // catch.
                            if (System.Convert.ToBoolean(JugArr[0][0]) == true)
                                Where = "AND(Type_Forosh=N'Forosh_Dakheli')";
                            else
                            {
                                if (System.Convert.ToBoolean(JugArr[0][1]) == true)
                                    Where = "AND(Type_Forosh=N'Forosh_Khareji')";
                                else
                                {
                                    // Column 2 true sets Where to "", which also clears earlier
                                    // fragments. If all three columns are false, Where is left
                                    // unchanged.
                                    if (System.Convert.ToBoolean(JugArr[0][2]) == true)
                                        Where = "";
                                }
                            }

                            break;
                        case "نام مشتری":
                            // Text filters have four inputs, and only the first non-blank one is
                            // used: exact match, prefix LIKE, contains LIKE, then LIKE with the
                            // value as typed. Example: row 1 = {"", "Ali", "x", ""} yields
                            // "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'Ali%')", and column 2 is
                            // ignored.
                            if ((JugArr[1][0].Trim() ?? "") != (""))
                                Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab=N'" + Sql_Escape(JugArr[1][0]) + "')";
                            else
                            {
                                // Prefix match: a trailing % is added, so "Ali" matches any name
                                // that starts with Ali.
                                if ((JugArr[1][1].Trim() ?? "") != (""))
                                    Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + Sql_Escape(JugArr[1][1]) + "%')";
                                else
                                {
                                    // Contains match: % is added on both sides, so the value may
                                    // appear anywhere in the column.
                                    if ((JugArr[1][2].Trim() ?? "") != (""))
                                        Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%" + Sql_Escape(JugArr[1][2]) + "%')";
                                    else
                                    {
                                        // No wildcards are added here. Sql_Escape leaves % and _
                                        // untouched, so any wildcards the user typed act as LIKE
                                        // patterns, and plain text behaves like an exact match.
                                        if ((JugArr[1][3].Trim() ?? "") != (""))
                                            Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + Sql_Escape(JugArr[1][3]) + "')";
                                    }
                                }
                            }

                            break;
                        // Same four-input rule as the name filter, applied to Code_TarafHesab. The
                        // value is written as an N-prefixed Unicode literal even though it is a
                        // code.
                        case "کد مشتری":
                            if ((JugArr[2][0].Trim() ?? "") != (""))
                                Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab=N'" + Sql_Escape(JugArr[2][0]) + "')";
                            else
                            {
                                if ((JugArr[2][1].Trim() ?? "") != (""))
                                    Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + Sql_Escape(JugArr[2][1]) + "%')";
                                else
                                {
                                    if ((JugArr[2][2].Trim() ?? "") != (""))
                                        Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'%" + Sql_Escape(JugArr[2][2]) + "%')";
                                    else
                                    {
                                        if ((JugArr[2][3].Trim() ?? "") != (""))
                                            Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + Sql_Escape(JugArr[2][3]) + "')";
                                    }
                                }
                            }

                            break;
                        // Columns are qualified by table name (tbl_Group_TF here, tbl_TarafHesab
                        // above), so the fragment only works in a query where those table names
                        // are in scope.
                        case "گروه مشتری":
                            if ((JugArr[3][0].Trim() ?? "") != (""))
                                Where = Where + "AND(tbl_Group_TF.Name_Group=N'" + Sql_Escape(JugArr[3][0]) + "')";
                            else
                            {
                                if ((JugArr[3][1].Trim() ?? "") != (""))
                                    Where = Where + "AND(tbl_Group_TF.Name_Group LIKE N'" + Sql_Escape(JugArr[3][1]) + "%')";
                                else
                                {
                                    if ((JugArr[3][2].Trim() ?? "") != (""))
                                        Where = Where + "AND(tbl_Group_TF.Name_Group LIKE N'%" + Sql_Escape(JugArr[3][2]) + "%')";
                                    else
                                    {
                                        if ((JugArr[3][3].Trim() ?? "") != (""))
                                            Where = Where + "AND(tbl_Group_TF.Name_Group LIKE N'" + Sql_Escape(JugArr[3][3]) + "')";
                                    }
                                }
                            }

                            break;
                        // Same four-input rule applied to CodeMelli_TarafHesab; the first
                        // non-blank column decides the match type.
                        case "شماره ثبت/کد ملی مشتری":
                            if ((JugArr[4][0].Trim() ?? "") != (""))
                                Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab=N'" + Sql_Escape(JugArr[4][0]) + "')";
                            else
                            {
                                if ((JugArr[4][1].Trim() ?? "") != (""))
                                    Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + Sql_Escape(JugArr[4][1]) + "%')";
                                else
                                {
                                    if ((JugArr[4][2].Trim() ?? "") != (""))
                                        Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'%" + Sql_Escape(JugArr[4][2]) + "%')";
                                    else
                                    {
                                        if ((JugArr[4][3].Trim() ?? "") != (""))
                                            Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + Sql_Escape(JugArr[4][3]) + "')";
                                    }
                                }
                            }

                            break;
                        // Same four-input rule applied to CodeEgtesad_TarafHesab.
                        case "کد اقتصادی مشتری":
                            if ((JugArr[5][0].Trim() ?? "") != (""))
                                Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab=N'" + Sql_Escape(JugArr[5][0]) + "')";
                            else
                            {
                                if ((JugArr[5][1].Trim() ?? "") != (""))
                                    Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + Sql_Escape(JugArr[5][1]) + "%')";
                                else
                                {
                                    if ((JugArr[5][2].Trim() ?? "") != (""))
                                        Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'%" + Sql_Escape(JugArr[5][2]) + "%')";
                                    else
                                    {
                                        if ((JugArr[5][3].Trim() ?? "") != (""))
                                            Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + Sql_Escape(JugArr[5][3]) + "')";
                                    }
                                }
                            }

                            break;
                        // Name_Ostan is left unqualified, so it has to resolve to a single column
                        // in the query that receives Where.
                        case "استان مشتری":
                            if ((JugArr[6][0].Trim() ?? "") != (""))
                                Where = Where + "AND(Name_Ostan=N'" + Sql_Escape(JugArr[6][0]) + "')";
                            else
                            {
                                if ((JugArr[6][1].Trim() ?? "") != (""))
                                    Where = Where + "AND(Name_Ostan LIKE N'" + Sql_Escape(JugArr[6][1]) + "%')";
                                else
                                {
                                    if ((JugArr[6][2].Trim() ?? "") != (""))
                                        Where = Where + "AND(Name_Ostan LIKE N'%" + Sql_Escape(JugArr[6][2]) + "%')";
                                    else
                                    {
                                        if ((JugArr[6][3].Trim() ?? "") != (""))
                                            Where = Where + "AND(Name_Ostan LIKE N'" + Sql_Escape(JugArr[6][3]) + "')";
                                    }
                                }
                            }

                            break;
                        // Same four-input rule applied to the unqualified column Name_SharOstan.
                        case "شهر مشتری":
                            if ((JugArr[7][0].Trim() ?? "") != (""))
                                Where = Where + "AND(Name_SharOstan=N'" + Sql_Escape(JugArr[7][0]) + "')";
                            else
                            {
                                if ((JugArr[7][1].Trim() ?? "") != (""))
                                    Where = Where + "AND(Name_SharOstan LIKE N'" + Sql_Escape(JugArr[7][1]) + "%')";
                                else
                                {
                                    if ((JugArr[7][2].Trim() ?? "") != (""))
                                        Where = Where + "AND(Name_SharOstan LIKE N'%" + Sql_Escape(JugArr[7][2]) + "%')";
                                    else
                                    {
                                        if ((JugArr[7][3].Trim() ?? "") != (""))
                                            Where = Where + "AND(Name_SharOstan LIKE N'" + Sql_Escape(JugArr[7][3]) + "')";
                                    }
                                }
                            }

                            break;
                        // This case uses tbl_TarafHesab1, a different table reference from the
                        // tbl_TarafHesab used by the customer cases. The two conditions therefore
                        // filter separate references even though the column name matches.
                        case "نام بازاریاب":
                            if ((JugArr[8][0].Trim() ?? "") != (""))
                                Where = Where + "AND(tbl_TarafHesab1.Name_TarafHesab=N'" + Sql_Escape(JugArr[8][0]) + "')";
                            else
                            {
                                if ((JugArr[8][1].Trim() ?? "") != (""))
                                    Where = Where + "AND(tbl_TarafHesab1.Name_TarafHesab LIKE N'" + Sql_Escape(JugArr[8][1]) + "%')";
                                else
                                {
                                    if ((JugArr[8][2].Trim() ?? "") != (""))
                                        Where = Where + "AND(tbl_TarafHesab1.Name_TarafHesab LIKE N'%" + Sql_Escape(JugArr[8][2]) + "%')";
                                    else
                                    {
                                        if ((JugArr[8][3].Trim() ?? "") != (""))
                                            Where = Where + "AND(tbl_TarafHesab1.Name_TarafHesab LIKE N'" + Sql_Escape(JugArr[8][3]) + "')";
                                    }
                                }
                            }

                            break;
                        // Same four-input rule applied to Dc_PF.
                        case "شرح":
                            if ((JugArr[9][0].Trim() ?? "") != (""))
                                Where = Where + "AND(Dc_PF=N'" + Sql_Escape(JugArr[9][0]) + "')";
                            else
                            {
                                if ((JugArr[9][1].Trim() ?? "") != (""))
                                    Where = Where + "AND(Dc_PF LIKE N'" + Sql_Escape(JugArr[9][1]) + "%')";
                                else
                                {
                                    if ((JugArr[9][2].Trim() ?? "") != (""))
                                        Where = Where + "AND(Dc_PF LIKE N'%" + Sql_Escape(JugArr[9][2]) + "%')";
                                    else
                                    {
                                        if ((JugArr[9][3].Trim() ?? "") != (""))
                                            Where = Where + "AND(Dc_PF LIKE N'" + Sql_Escape(JugArr[9][3]) + "')";
                                    }
                                }
                            }

                            break;
                        // Range filters use three inputs: column 0 gives an exact match, otherwise
                        // column 1 is a lower bound and column 2 an upper bound. Example: {"",
                        // "5", "20"} yields "AND(Sh_R_Anb>='5')AND(Sh_R_Anb<='20')", while {"",
                        // "", "20"} yields only the upper bound.
                        case "شماره رسید انبار":
                            if ((JugArr[10][0].Trim() ?? "") != (""))
                                Where = Where + "AND(Sh_R_Anb='" + Sql_Escape(JugArr[10][0]) + "')";
                            else
                            {
                                // The lower-bound check is not chained with else, so both bounds
                                // can apply together. Values are quoted without the N prefix, so
                                // converting them to the column's type is left to the server.
                                if ((JugArr[10][1].Trim() ?? "") != (""))
                                    Where = Where + "AND(Sh_R_Anb>='" + Sql_Escape(JugArr[10][1]) + "')";
                                // The upper bound is checked on its own; a lower bound greater
                                // than the upper bound is passed through unchanged and simply
                                // matches no rows.
                                if ((JugArr[10][2].Trim() ?? "") != (""))
                                    Where = Where + "AND(Sh_R_Anb<='" + Sql_Escape(JugArr[10][2]) + "')";
                            }

                            break;
                        // Same exact-or-range rule applied to Sh_Sofa.
                        case "شماره سفارش":
                            if ((JugArr[11][0].Trim() ?? "") != (""))
                                Where = Where + "AND(Sh_Sofa='" + Sql_Escape(JugArr[11][0]) + "')";
                            else
                            {
                                if ((JugArr[11][1].Trim() ?? "") != (""))
                                    Where = Where + "AND(Sh_Sofa>='" + Sql_Escape(JugArr[11][1]) + "')";
                                if ((JugArr[11][2].Trim() ?? "") != (""))
                                    Where = Where + "AND(Sh_Sofa<='" + Sql_Escape(JugArr[11][2]) + "')";
                            }

                            break;
                        // Same exact-or-range rule for the amount columns here and in the next
                        // cases (Tkh_N_PF, Tkh_K_PF, JM_PF, JAv_PF, J_Hz_PF, J_PF). The bounds are
                        // built as quoted strings, not numeric literals.
                        case "تخفیف نقدی":
                            if ((JugArr[12][0].Trim() ?? "") != (""))
                                Where = Where + "AND(Tkh_N_PF='" + Sql_Escape(JugArr[12][0]) + "')";
                            else
                            {
                                if ((JugArr[12][1].Trim() ?? "") != (""))
                                    Where = Where + "AND(Tkh_N_PF>='" + Sql_Escape(JugArr[12][1]) + "')";
                                if ((JugArr[12][2].Trim() ?? "") != (""))
                                    Where = Where + "AND(Tkh_N_PF<='" + Sql_Escape(JugArr[12][2]) + "')";
                            }

                            break;
                        case "تخفیف کلی":
                            if ((JugArr[13][0].Trim() ?? "") != (""))
                                Where = Where + "AND(Tkh_K_PF='" + Sql_Escape(JugArr[13][0]) + "')";
                            else
                            {
                                if ((JugArr[13][1].Trim() ?? "") != (""))
                                    Where = Where + "AND(Tkh_K_PF>='" + Sql_Escape(JugArr[13][1]) + "')";
                                if ((JugArr[13][2].Trim() ?? "") != (""))
                                    Where = Where + "AND(Tkh_K_PF<='" + Sql_Escape(JugArr[13][2]) + "')";
                            }

                            break;
                        // Same exact-or-range rule applied to JM_PF.
                        case "مالیات":
                            if ((JugArr[14][0].Trim() ?? "") != (""))
                                Where = Where + "AND(JM_PF='" + Sql_Escape(JugArr[14][0]) + "')";
                            else
                            {
                                if ((JugArr[14][1].Trim() ?? "") != (""))
                                    Where = Where + "AND(JM_PF>='" + Sql_Escape(JugArr[14][1]) + "')";
                                if ((JugArr[14][2].Trim() ?? "") != (""))
                                    Where = Where + "AND(JM_PF<='" + Sql_Escape(JugArr[14][2]) + "')";
                            }

                            break;
                        case "عوارض":
                            if ((JugArr[15][0].Trim() ?? "") != (""))
                                Where = Where + "AND(JAv_PF='" + Sql_Escape(JugArr[15][0]) + "')";
                            else
                            {
                                if ((JugArr[15][1].Trim() ?? "") != (""))
                                    Where = Where + "AND(JAv_PF>='" + Sql_Escape(JugArr[15][1]) + "')";
                                if ((JugArr[15][2].Trim() ?? "") != (""))
                                    Where = Where + "AND(JAv_PF<='" + Sql_Escape(JugArr[15][2]) + "')";
                            }

                            break;
                        // Same exact-or-range rule applied to J_Hz_PF.
                        case "هزینه":
                            if ((JugArr[16][0].Trim() ?? "") != (""))
                                Where = Where + "AND(J_Hz_PF='" + Sql_Escape(JugArr[16][0]) + "')";
                            else
                            {
                                if ((JugArr[16][1].Trim() ?? "") != (""))
                                    Where = Where + "AND(J_Hz_PF>='" + Sql_Escape(JugArr[16][1]) + "')";
                                if ((JugArr[16][2].Trim() ?? "") != (""))
                                    Where = Where + "AND(J_Hz_PF<='" + Sql_Escape(JugArr[16][2]) + "')";
                            }

                            break;
                        // Same exact-or-range rule applied to J_PF. Example: {"", "1000", ""}
                        // gives "AND(J_PF>='1000')".
                        case "مبلغ":
                            if ((JugArr[17][0].Trim() ?? "") != (""))
                                Where = Where + "AND(J_PF='" + Sql_Escape(JugArr[17][0]) + "')";
                            else
                            {
                                if ((JugArr[17][1].Trim() ?? "") != (""))
                                    Where = Where + "AND(J_PF>='" + Sql_Escape(JugArr[17][1]) + "')";
                                if ((JugArr[17][2].Trim() ?? "") != (""))
                                    Where = Where + "AND(J_PF<='" + Sql_Escape(JugArr[17][2]) + "')";
                            }

                            break;
                        // Same exact-or-range rule applied to N_PF.
                        case "شماره فاکتور":
                            if ((JugArr[18][0].Trim() ?? "") != (""))
                                Where = Where + "AND(N_PF='" + Sql_Escape(JugArr[18][0]) + "')";
                            else
                            {
                                if ((JugArr[18][1].Trim() ?? "") != (""))
                                    Where = Where + "AND(N_PF>='" + Sql_Escape(JugArr[18][1]) + "')";
                                if ((JugArr[18][2].Trim() ?? "") != (""))
                                    Where = Where + "AND(N_PF<='" + Sql_Escape(JugArr[18][2]) + "')";
                            }

                            break;
                        case "تاریخ فاکتور":
                            // Date filters treat the text "/  /" as unset, just like an empty
                            // string. Only a real value in column 0 produces an exact match,
                            // written with the N prefix.
                            if ((JugArr[19][0].Trim() ?? "") != ("") && JugArr[19][0].Trim() != "/  /")
                                Where = Where + "AND(Dt_PF=N'" + Sql_Escape(JugArr[19][0]) + "')";
                            else
                            {
                                // The outer blank check and the inner "/  /" check must both pass
                                // before a lower bound is added. The bound literal has no N
                                // prefix, unlike the exact match above.
                                if ((JugArr[19][1].Trim() ?? "") != (""))
                                {
                                    if (JugArr[19][1].Trim() != "/  /")
                                        Where = Where + "AND(Dt_PF>='" + Sql_Escape(JugArr[19][1]) + "')";
                                }

                                // Upper bound for Dt_PF, checked independently of the lower bound,
                                // so an open-ended range in either direction is possible.
                                if ((JugArr[19][2].Trim() ?? "") != (""))
                                {
                                    if (JugArr[19][2].Trim() != "/  /")
                                        Where = Where + "AND(Dt_PF<='" + Sql_Escape(JugArr[19][2]) + "')";
                                }
                            }

                            break;
                        case "تاریخ ثبت فاکتور":
                            // Same date rule as above, applied to Dt_C_PF.
                            if ((JugArr[20][0].Trim() ?? "") != ("") && JugArr[20][0].Trim() != "/  /")
                                Where = Where + "AND(Dt_C_PF=N'" + Sql_Escape(JugArr[20][0]) + "')";
                            else
                            {
                                // Lower bound for Dt_C_PF; a blank or "/  /" value adds nothing.
                                if ((JugArr[20][1].Trim() ?? "") != (""))
                                {
                                    if (JugArr[20][1].Trim() != "/  /")
                                        Where = Where + "AND(Dt_C_PF>='" + Sql_Escape(JugArr[20][1]) + "')";
                                }

                                // Upper bound for Dt_C_PF, independent of the lower bound.
                                if ((JugArr[20][2].Trim() ?? "") != (""))
                                {
                                    if (JugArr[20][2].Trim() != "/  /")
                                        Where = Where + "AND(Dt_C_PF<='" + Sql_Escape(JugArr[20][2]) + "')";
                                }
                            }

                            break;
                        case "فاکتور های کنترل شده/نشده":
                            // Two-choice flag: column 0 true keeps rows where Conred_PF is 'True',
                            // otherwise column 1 true keeps 'False'. If both are false nothing is
                            // added, so both kinds of rows remain.
                            if (System.Convert.ToBoolean(JugArr[21][0]) == true)
                                Where = Where + "AND(Conred_PF=N'True')";
                            else
                            {
                                if (System.Convert.ToBoolean(JugArr[21][1]) == true)
                                    Where = Where + "AND(Conred_PF=N'False')";
                            }

                            break;
                        case "هزینه سرشکن شده/نشده":
                            // Same two-choice flag rule for Haz_Shekan, compared as the string
                            // 'True' or 'False'.
                            if (System.Convert.ToBoolean(JugArr[22][0]) == true)
                                Where = Where + "AND(Haz_Shekan=N'True')";
                            else
                            {
                                if (System.Convert.ToBoolean(JugArr[22][1]) == true)
                                    Where = Where + "AND(Haz_Shekan=N'False')";
                            }

                            break;
                        case "به فاکتور فروش تبدیل شده/نشده":
                            // Column 0 keeps rows whose ID_tbl_FF is nonzero and column 1 keeps
                            // rows where it is zero. The comparison is numeric and unquoted.
                            if (System.Convert.ToBoolean(JugArr[23][0]) == true)
                                Where = Where + "AND(ID_tbl_FF!=0)";
                            else
                            {
                                if (System.Convert.ToBoolean(JugArr[23][1]) == true)
                                    Where = Where + "AND(ID_tbl_FF=0)";
                            }

                            break;
                        case "صادر کننده":
                            // Column 0 switches the filter on and column 1 holds the user id.
                            // int.Parse then ToString writes it back as a bare number, e.g. "12"
                            // gives "AND(tbl_PF.ID_tbl_Users=12)". Non-numeric text throws
                            // FormatException and reaches the catch. Column 1 is not read when
                            // column 0 is false.
                            if (System.Convert.ToBoolean(JugArr[24][0]) == true)
                                Where = Where + "AND(tbl_PF.ID_tbl_Users=" + int.Parse(JugArr[24][1]).ToString() + ")";
                            break;
                    }
                }

                // -------------------- Report_Print_PF
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Report_Print_PF", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where, "frmMoshtary_Forosh");
                // --------------------            
            }
            catch (Exception ex)
            {
                // Only the exception message is shown. Where keeps whatever was built before the
                // failure, and dtSearch keeps its earlier value.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // ************************** Sql_Escape *****************************
        private static string Sql_Escape(string value)
        {
            // Trims the value and doubles each single quote, so it stays within one quoted
            // literal: " O'Neil " becomes "O''Neil". The trim matches the caller's blank checks,
            // which also trim before testing for "".
            return value.Trim().Replace("'", "''");
        }

    }
}
