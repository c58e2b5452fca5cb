/*
 * Turns the strings held in JugArr into SQL condition text and passes that text to
 * Exec_Proc_Func_Sql_class.Factors, storing the result in dtSearch. Safe_JugArr first makes a
 * working copy of JugArr, doubling single quotes and emptying non-numeric entries in rows 10 to
 * 20. Create_Hajm_Forosh_Ba_Msh_Query then walks the caption strings in ListForosh, and each
 * recognised caption reads one fixed row of that copy. Clauses collect in separate strings by
 * column family, and Type_Call_This_Page decides how those strings are joined and which procedure
 * and mode are sent.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using DorlaRex;
using FarsiMessageBox;
using static ClassLayer.GlobalVars;

namespace EvlaLix.Reports
{
    public partial class frmMoshtary_Forosh : Form
    {
        /// <summary>
        /// Returns a row-by-row copy of JugArr, or null when JugArr is null, and never changes
        /// JugArr itself. Every non-null string has each ' doubled, so text such as O'B becomes
        /// O''B and stays inside the N'...' literals it is later pasted into. Rows 10 to 20 are
        /// pasted without quotes as numbers. For that reason, any non-blank value in those rows
        /// that does not parse as an invariant-culture decimal is replaced by an empty string, and
        /// the builder treats an empty string as no filter.
        /// </summary>
        private string[][] Safe_JugArr()
        {
            // A null JugArr comes back as null, not as an empty array.
            if (JugArr == null)
            {
                return null;
            }
            // The outer array keeps JugArr's length, so row numbers match the fixed indexes the
            // builder uses. Each row that is copied gets a new array.
            string[][] safe = new string[JugArr.Length][];
            for (int row = 0; row < JugArr.Length; row++)
            {
                // A null source row stays null in the copy. If a caption maps to such a row, the
                // builder throws when it indexes the row, and its catch reports the error.
                if (JugArr[row] == null)
                {
                    continue;
                }
                safe[row] = new string[JugArr[row].Length];
                for (int col = 0; col < JugArr[row].Length; col++)
                {
                    string value = JugArr[row][col];
                    // Null cells are copied as null, so a later Trim on one of them throws inside
                    // the builder's try block.
                    if (value != null)
                    {
                        value = value.Replace("'", "''");
                        decimal number;
                        // Example: a row 12 cell of 1,500.25 passes NumberStyles.Number and is
                        // kept, while 12a fails and becomes an empty string. A blank or
                        // whitespace-only value skips the parse and is kept as it is. The check
                        // runs after the quotes are doubled, so any value that contained a quote
                        // is already non-numeric and is emptied.
                        if (row >= 10 && row <= 20 && value.Trim() != "" &&
                            !decimal.TryParse(value.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                        {
                            value = "";
                        }
                    }
                    safe[row][col] = value;
                }
            }
            return safe;
        }

        /// <summary>
        /// Builds the condition fragments for the report and then fetches its data. Each ListForosh
        /// item whose text equals a case label selects one JugArr row; items with any other text
        /// add nothing. The order of the items sets the order in which clauses are appended. Any
        /// exception, such as a null cell, a flag that is not boolean text or a user id that is not
        /// an integer, stops the build and is shown in a message box. In that case this call does
        /// not assign dtSearch.
        /// </summary>
        private void Create_Hajm_Forosh_Ba_Msh_Query()
        {
            try
            {
                // This local copy hides the JugArr member for the rest of the method, so every
                // read below sees the quote-doubled, number-checked values. If the member is null,
                // the copy is null and the first matched caption throws.
                string[][] JugArr = Safe_JugArr();
                // find_nam gathers the Type_Forosh, tbl_TarafHesab, tbl_Group_TF, Dc_F, Sh_R_Anb
                // and Sh_Sofa clauses. Each clause is a complete AND(...) unit, so the fragments
                // can be joined end to end in any order.
                string find_nam = "";
                // SfindNamKala gathers the Name_Kala, Code_Kala and Ful_Bach_Nam clauses.
                string SfindNamKala = "";
                // These three strings receive the same condition for each filter from rows 12 to
                // 25, written against three column sets: the _F or tbl_FF names, the _FBB or
                // tbl_FBB names, and the _Z or tbl_Z names.
                string Sfind_Jam_Mablagh = "";
                string Sfind_Jam_NTfifBach1 = "";
                string Sfind_Jam_NTfifAsli = "";
                // i is not declared in this method, and the loop below leaves it equal to
                // ListForosh.Items.Count.
                i = 0;

                // Captions are handled in list order, and a caption that appears twice in the list
                // appends its text clauses twice.
                for (i = 0; i < ListForosh.Items.Count; i++)
                {
                    // Matching uses the exact ToString text of the item, so a caption with
                    // different spacing or characters falls through the switch and adds no clause.
                    String ListItem = ListForosh.Items[i].ToString();
                    switch (ListItem)
                    {
                        // Row 0 holds three flags read with Convert.ToBoolean. That method accepts
                        // only True or False, ignoring case and surrounding spaces, returns false
                        // for null, and throws on any other text. The first true flag decides the
                        // outcome, and the third flag sets find_nam to empty.
                        case "نوع فروش":
                            {
                                if (Convert.ToBoolean(JugArr[0][0]))
                                {
                                    find_nam = "AND(Type_Forosh=N'Forosh_Dakheli')";
                                }
                                else if (System.Convert.ToBoolean(JugArr[0][1]))
                                {
                                    find_nam = "AND(Type_Forosh=N'Forosh_Khareji')";
                                }
                                else if (System.Convert.ToBoolean(JugArr[0][2]))
                                {
                                    find_nam = "";
                                }
                                break;
                            }
                        // Text filters use four columns of their row, tried in order, and only the
                        // first non-blank column is used. Column 0 gives an exact match, column 1
                        // a starts-with match, column 2 a contains match, and column 3 a LIKE with
                        // the text as typed, so the user's own % and _ act as wildcards. Example:
                        // row 1 = ['', 'abc', 'x', ''] gives AND(tbl_TarafHesab.Name_TarafHesab
                        // LIKE N'abc%'), and column 2 is ignored.
                        case "نام مشتری":
                            {
                                // Trim is called on each column in turn until one is non-blank. If
                                // all are blank, the row must have four cells; a shorter row
                                // throws IndexOutOfRangeException, which the catch reports.
                                if (JugArr[1][0].Trim() != "")
                                {
                                    find_nam += "AND(tbl_TarafHesab.Name_TarafHesab=N'" + JugArr[1][0].Trim() + "')";
                                }
                                else if (JugArr[1][1].Trim() != "")
                                {
                                    find_nam += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + JugArr[1][1].Trim() + "%')";
                                }
                                else if (JugArr[1][2].Trim() != "")
                                {
                                    find_nam += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%" + JugArr[1][2].Trim() + "%')";
                                }
                                else if (JugArr[1][3].Trim() != "")
                                {
                                    find_nam += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + JugArr[1][3].Trim() + "')";
                                }
                                break;
                            }
                        // Same four-column rule as row 1, applied to Code_TarafHesab.
                        case "کد مشتری":
                            {
                                 if (JugArr[2][0].Trim() != "")
                                {
                                    find_nam += "AND(tbl_TarafHesab.Code_TarafHesab=N'" + JugArr[2][0].Trim() + "')";
                                }
                                else if (JugArr[2][1].Trim() != "")
                                {
                                    find_nam += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + JugArr[2][1].Trim() + "%')";
                                }
                                else if (JugArr[2][2].Trim() != "")
                                {
                                    find_nam += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'%" + JugArr[2][2].Trim() + "%')";
                                }
                                else if (JugArr[2][3].Trim() != "")
                                {
                                    find_nam += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + JugArr[2][3].Trim() + "')";
                                }
                                break;
                            }
                        // Same four-column rule, applied to tbl_Group_TF.Name_Group.
                        case "گروه مشتری":
                            {
                                if (JugArr[3][0].Trim() != "")
                                {
                                    find_nam += "AND(tbl_Group_TF.Name_Group=N'" + JugArr[3][0].Trim() + "')";
                                }
                                else if (JugArr[3][1].Trim() != "")
                                {
                                    find_nam += "AND(tbl_Group_TF.Name_Group LIKE N'" + JugArr[3][1].Trim() + "%')";
                                }
                                else if (JugArr[3][2].Trim() != "")
                                {
                                    find_nam += "AND(tbl_Group_TF.Name_Group LIKE N'%" + JugArr[3][2].Trim() + "%')";
                                }
                                else if (JugArr[3][3].Trim() != "")
                                {
                                    find_nam += "AND(tbl_Group_TF.Name_Group LIKE N'" + JugArr[3][3].Trim() + "')";
                                }
                                break;
                            }
                        // Same four-column rule, applied to CodeMelli_TarafHesab.
                        case "شماره ثبت/کد ملی مشتری":
                            {
                                if (JugArr[4][0].Trim() != "")
                                {
                                    find_nam += "AND(tbl_TarafHesab.CodeMelli_TarafHesab=N'" + JugArr[4][0].Trim() + "')";
                                }
                                else if (JugArr[4][1].Trim() != "")
                                {
                                    find_nam += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + JugArr[4][1].Trim() + "%')";
                                }
                                else if (JugArr[4][2].Trim() != "")
                                {
                                    find_nam += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'%" + JugArr[4][2].Trim() + "%')";
                                }
                                else if (JugArr[4][3].Trim() != "")
                                {
                                    find_nam += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + JugArr[4][3].Trim() + "')";
                                }
                                break;
                            }
                        // Same four-column rule, applied to CodeEgtesad_TarafHesab.
                        case "کد اقتصادی مشتری":
                            {
                                if (JugArr[5][0].Trim() != "")
                                {
                                    find_nam += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab=N'" + JugArr[5][0].Trim() + "')";
                                }
                                else if (JugArr[5][1].Trim() != "")
                                {
                                    find_nam += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + JugArr[5][1].Trim() + "%')";
                                }
                                else if (JugArr[5][2].Trim() != "")
                                {
                                    find_nam += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'%" + JugArr[5][2].Trim() + "%')";
                                }
                                else if (JugArr[5][3].Trim() != "")
                                {
                                    find_nam += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + JugArr[5][3].Trim() + "')";
                                }
                                break;
                            }
                        // Item filters go to SfindNamKala rather than find_nam, so the
                        // Riz_Forosh_Ba_Msh mode can place them in their own '@' segment.
                        case "نام کالا":
                            {
                                if (JugArr[6][0].Trim() != "")
                                {
                                    SfindNamKala += "AND(Name_Kala=N'" + JugArr[6][0].Trim() + "')";
                                }
                                else if (JugArr[6][1].Trim() != "")
                                {
                                    SfindNamKala += "AND(Name_Kala LIKE N'" + JugArr[6][1].Trim() + "%')";
                                }
                                else if (JugArr[6][2].Trim() != "")
                                {
                                    SfindNamKala += "AND(Name_Kala LIKE N'%" + JugArr[6][2].Trim() + "%')";
                                }
                                else if (JugArr[6][3].Trim() != "")
                                {
                                    SfindNamKala += "AND(Name_Kala LIKE N'" + JugArr[6][3].Trim() + "')";
                                }
                                break;
                            }
                        case "کد کالا":
                            {
                                if (JugArr[7][0].Trim() != "")
                                {
                                    SfindNamKala += "AND(Code_Kala=N'" + JugArr[7][0].Trim() + "')";
                                }
                                else if (JugArr[7][1].Trim() != "")
                                {
                                    SfindNamKala += "AND(Code_Kala LIKE N'" + JugArr[7][1].Trim() + "%')";
                                }
                                else if (JugArr[7][2].Trim() != "")
                                {
                                    SfindNamKala += "AND(Code_Kala LIKE N'%" + JugArr[7][2].Trim() + "%')";
                                }
                                else if (JugArr[7][3].Trim() != "")
                                {
                                    SfindNamKala += "AND(Code_Kala LIKE N'" + JugArr[7][3].Trim() + "')";
                                }
                                break;
                            }
                        // Same four-column rule, applied to Ful_Bach_Nam. These clauses begin with
                        // a space, which does not change the SQL.
                        case "گروه کالا":
                            {
                                if (JugArr[8][0].Trim() != "")
                                {
                                    SfindNamKala += " AND(Ful_Bach_Nam=N'" + JugArr[8][0].Trim() + "')";
                                }
                                else if (JugArr[8][1].Trim() != "")
                                {
                                    SfindNamKala += " AND(Ful_Bach_Nam LIKE N'" + JugArr[8][1].Trim() + "%')";
                                }
                                else if (JugArr[8][2].Trim() != "")
                                {
                                    SfindNamKala += " AND(Ful_Bach_Nam LIKE N'%" + JugArr[8][2].Trim() + "%')";
                                }
                                else if (JugArr[8][3].Trim() != "")
                                {
                                    SfindNamKala += " AND(Ful_Bach_Nam LIKE N'" + JugArr[8][3].Trim() + "')";
                                }
                                break;
                            }
                        // Row 9 follows the text rule but appends to find_nam, so its clause
                        // travels with the tbl_TarafHesab clauses.
                        case "شرح":
                            {
                                if (JugArr[9][0].Trim() != "")
                                {
                                    find_nam += "AND(Dc_F=N'" + JugArr[9][0].Trim() + "')";
                                }
                                else if (JugArr[9][1].Trim() != "")
                                {
                                    find_nam += "AND(Dc_F LIKE N'" + JugArr[9][1].Trim() + "%')";
                                }
                                else if (JugArr[9][2].Trim() != "")
                                {
                                    find_nam += "AND(Dc_F LIKE N'%" + JugArr[9][2].Trim() + "%')";
                                }
                                else if (JugArr[9][3].Trim() != "")
                                {
                                    find_nam += "AND(Dc_F LIKE N'" + JugArr[9][3].Trim() + "')";
                                }
                                break;
                            }
                        // Numeric rows 10 to 20 use three columns. A non-blank column 0 gives an
                        // exact match and the other two columns are ignored. Otherwise, columns 1
                        // and 2 give a lower and an upper bound that are checked independently, so
                        // either one or both may apply. Example: ['', '100', '200'] gives
                        // AND(Sh_R_Anb>=100)AND(Sh_R_Anb<=200), while ['', '', '200'] gives only
                        // the upper bound.
                        case "شماره رسید انبار":
                            {
                                if (JugArr[10][0].Trim() != "")
                                {
                                    // The value is pasted without quotes. Safe_JugArr has already
                                    // emptied any non-decimal text in this row, and an emptied
                                    // value fails the non-blank test, so no clause is added for
                                    // it.
                                    find_nam += "AND(Sh_R_Anb=" + JugArr[10][0].Trim() + ")";
                                }
                                else
                                {
                                    if (JugArr[10][1].Trim() != "")
                                    {
                                        find_nam += "AND(Sh_R_Anb>=" + JugArr[10][1].Trim() + ")";
                                    }

                                    if (JugArr[10][2].Trim() != "")
                                    {
                                        find_nam += "AND(Sh_R_Anb<=" + JugArr[10][2].Trim() + ")";
                                    }
                                }
                                break;
                            }
                        // Same exact-or-range rule, applied to Sh_Sofa.
                        case "شماره سفارش":
                            {
                                if (JugArr[11][0].Trim() != "")
                                {
                                    find_nam += "AND(Sh_Sofa=" + JugArr[11][0].Trim() + ")";
                                }
                                else
                                {
                                    if (JugArr[11][1].Trim() != "")
                                    {
                                        find_nam += "AND(Sh_Sofa>=" + JugArr[11][1].Trim() + ")";
                                    }

                                    if (JugArr[11][2].Trim() != "")
                                    {
                                        find_nam += "AND(Sh_Sofa<=" + JugArr[11][2].Trim() + ")";
                                    }
                                }
                                break;
                            }
                        // From here through row 20, each condition is appended three times, once
                        // per column set, with the same number and operator. This keeps the three
                        // strings carrying matching filters.
                        case "تخفیف نقدی":
                            {
                                if (JugArr[12][0].Trim() != "")
                                {
                                    // Example: row 12 = ['50'] gives AND(Tkh_N_F=50),
                                    // AND(Tkh_N_FBB=50) and AND(Tkh_N_Z=50).
                                    Sfind_Jam_Mablagh += "AND(Tkh_N_F=" + JugArr[12][0].Trim() + ")";
                                    Sfind_Jam_NTfifBach1 += "AND(Tkh_N_FBB=" + JugArr[12][0].Trim() + ")";
                                    Sfind_Jam_NTfifAsli += "AND(Tkh_N_Z=" + JugArr[12][0].Trim() + ")";
                                }
                                else
                                {
                                    if (JugArr[12][1].Trim() != "")
                                    {
                                        Sfind_Jam_Mablagh += "AND(Tkh_N_F>=" + JugArr[12][1].Trim() + ")";
                                        Sfind_Jam_NTfifBach1 += "AND(Tkh_N_FBB>=" + JugArr[12][1].Trim() + ")";
                                        Sfind_Jam_NTfifAsli += "AND(Tkh_N_Z>=" + JugArr[12][1].Trim() + ")";
                                    }

                                    if (JugArr[12][2].Trim() != "")
                                    {
                                        Sfind_Jam_Mablagh += "AND(Tkh_N_F<=" + JugArr[12][2].Trim() + ")";
                                        Sfind_Jam_NTfifBach1 += "AND(Tkh_N_FBB<=" + JugArr[12][2].Trim() + ")";
                                        Sfind_Jam_NTfifAsli += "AND(Tkh_N_Z<=" + JugArr[12][2].Trim() + ")";
                                    }
                                }
                                break;
                            }
                        // Same three-way pattern, applied to the Tkh_K columns.
                        case "تخفیف کلی":
                            {
                                if (JugArr[13][0].Trim() != "")
                                {
                                    Sfind_Jam_Mablagh += "AND(Tkh_K_F=" + JugArr[13][0].Trim() + ")";
                                    Sfind_Jam_NTfifBach1 += "AND(Tkh_K_FBB=" + JugArr[13][0].Trim() + ")";
                                    Sfind_Jam_NTfifAsli += "AND(Tkh_K_Z=" + JugArr[13][0].Trim() + ")";
                                }
                                else
                                {
                                    if (JugArr[13][1].Trim() != "")
                                    {
                                        Sfind_Jam_Mablagh += "AND(Tkh_K_F>=" + JugArr[13][1].Trim() + ")";
                                        Sfind_Jam_NTfifBach1 += "AND(Tkh_K_FBB>=" + JugArr[13][1].Trim() + ")";
                                        Sfind_Jam_NTfifAsli += "AND(Tkh_K_Z>=" + JugArr[13][1].Trim() + ")";
                                    }

                                    if (JugArr[13][2].Trim() != "")
                                    {
                                        Sfind_Jam_Mablagh += "AND(Tkh_K_F<=" + JugArr[13][2].Trim() + ")";
                                        Sfind_Jam_NTfifBach1 += "AND(Tkh_K_FBB<=" + JugArr[13][2].Trim() + ")";
                                        Sfind_Jam_NTfifAsli += "AND(Tkh_K_Z<=" + JugArr[13][2].Trim() + ")";
                                    }
                                }
                                break;
                            }
                        // Same three-way pattern, applied to the JM columns.
                        case "مالیات":
                            {
                                if (JugArr[14][0].Trim() != "")
                                {
                                    Sfind_Jam_Mablagh += "AND(JM_F=" + JugArr[14][0].Trim() + ")";
                                    Sfind_Jam_NTfifBach1 += "AND(JM_FBB=" + JugArr[14][0].Trim() + ")";
                                    Sfind_Jam_NTfifAsli += "AND(JM_Z=" + JugArr[14][0].Trim() + ")";
                                }
                                else
                                {
                                    if (JugArr[14][1].Trim() != "")
                                    {
                                        Sfind_Jam_Mablagh += "AND(JM_F>=" + JugArr[14][1].Trim() + ")";
                                        Sfind_Jam_NTfifBach1 += "AND(JM_FBB>=" + JugArr[14][1].Trim() + ")";
                                        Sfind_Jam_NTfifAsli += "AND(JM_Z>=" + JugArr[14][1].Trim() + ")";
                                    }

                                    if (JugArr[14][2].Trim() != "")
                                    {
                                        Sfind_Jam_Mablagh += "AND(JM_F<=" + JugArr[14][2].Trim() + ")";
                                        Sfind_Jam_NTfifBach1 += "AND(JM_FBB<=" + JugArr[14][2].Trim() + ")";
                                        Sfind_Jam_NTfifAsli += "AND(JM_Z<=" + JugArr[14][2].Trim() + ")";
                                    }
                                }
                                break;
                            }
                        // Same three-way pattern, applied to the JAv columns.
                        case "عوارض":
                            {
                                if (JugArr[15][0].Trim() != "")
                                {
                                    Sfind_Jam_Mablagh += "AND(JAv_F=" + JugArr[15][0].Trim() + ")";
                                    Sfind_Jam_NTfifBach1 += "AND(JAv_FBB=" + JugArr[15][0].Trim() + ")";
                                    Sfind_Jam_NTfifAsli += "AND(JAv_Z=" + JugArr[15][0].Trim() + ")";
                                }
                                else
                                {
                                    if (JugArr[15][1].Trim() != "")
                                    {
                                        Sfind_Jam_Mablagh += "AND(JAv_F>=" + JugArr[15][1].Trim() + ")";
                                        Sfind_Jam_NTfifBach1 += "AND(JAv_FBB>=" + JugArr[15][1].Trim() + ")";
                                        Sfind_Jam_NTfifAsli += "AND(JAv_Z>=" + JugArr[15][1].Trim() + ")";
                                    }

                                    if (JugArr[15][2].Trim() != "")
                                    {
                                        Sfind_Jam_Mablagh += "AND(JAv_F<=" + JugArr[15][2].Trim() + ")";
                                        Sfind_Jam_NTfifBach1 += "AND(JAv_FBB<=" + JugArr[15][2].Trim() + ")";
                                        Sfind_Jam_NTfifAsli += "AND(JAv_Z<=" + JugArr[15][2].Trim() + ")";
                                    }
                                }
                                break;
                            }
                        // Same three-way pattern, applied to the J_Hz columns.
                        case "هزینه":
                            {
                                if (JugArr[16][0].Trim() != "")
                                {
                                    Sfind_Jam_Mablagh += "AND(J_Hz_F=" + JugArr[16][0].Trim() + ")";
                                    Sfind_Jam_NTfifBach1 += "AND(J_Hz_FBB=" + JugArr[16][0].Trim() + ")";
                                    Sfind_Jam_NTfifAsli += "AND(J_Hz_Z=" + JugArr[16][0].Trim() + ")";
                                }
                                else
                                {
                                    if (JugArr[16][1].Trim() != "")
                                    {
                                        Sfind_Jam_Mablagh += "AND(J_Hz_F>=" + JugArr[16][1].Trim() + ")";
                                        Sfind_Jam_NTfifBach1 += "AND(J_Hz_FBB>=" + JugArr[16][1].Trim() + ")";
                                        Sfind_Jam_NTfifAsli += "AND(J_Hz_Z>=" + JugArr[16][1].Trim() + ")";
                                    }

                                    if (JugArr[16][2].Trim() != "")
                                    {
                                        Sfind_Jam_Mablagh += "AND(J_Hz_F<=" + JugArr[16][2].Trim() + ")";
                                        Sfind_Jam_NTfifBach1 += "AND(J_Hz_FBB<=" + JugArr[16][2].Trim() + ")";
                                        Sfind_Jam_NTfifAsli += "AND(J_Hz_Z<=" + JugArr[16][2].Trim() + ")";
                                    }
                                }
                                break;
                            }
                        case "مبلغ":
                            {
                                if (JugArr[17][0].Trim() != "")
                                {
                                    Sfind_Jam_Mablagh += "AND(J_F=" + JugArr[17][0].Trim() + ")";
                                    // In the second set this column is named J_F_FBB, so any
                                    // change to the J_F family must also cover this name.
                                    Sfind_Jam_NTfifBach1 += "AND(J_F_FBB=" + JugArr[17][0].Trim() + ")";
                                    Sfind_Jam_NTfifAsli += "AND(J_Z=" + JugArr[17][0].Trim() + ")";
                                }
                                else
                                {
                                    if (JugArr[17][1].Trim() != "")
                                    {
                                        Sfind_Jam_Mablagh += "AND(J_F>=" + JugArr[17][1].Trim() + ")";
                                        Sfind_Jam_NTfifBach1 += "AND(J_F_FBB>=" + JugArr[17][1].Trim() + ")";
                                        Sfind_Jam_NTfifAsli += "AND(J_Z>=" + JugArr[17][1].Trim() + ")";
                                    }

                                    if (JugArr[17][2].Trim() != "")
                                    {
                                        Sfind_Jam_Mablagh += "AND(J_F<=" + JugArr[17][2].Trim() + ")";
                                        Sfind_Jam_NTfifBach1 += "AND(J_F_FBB<=" + JugArr[17][2].Trim() + ")";
                                        Sfind_Jam_NTfifAsli += "AND(J_Z<=" + JugArr[17][2].Trim() + ")";
                                    }
                                }
                                break;
                            }
                        // Same three-way pattern, applied to the BG columns.
                        case "باقیمانده":
                            {
                                if (JugArr[18][0].Trim() != "")
                                {
                                    Sfind_Jam_Mablagh += "AND(BG_F=" + JugArr[18][0].Trim() + ")";
                                    Sfind_Jam_NTfifBach1 += "AND(BG_FBB=" + JugArr[18][0].Trim() + ")";
                                    Sfind_Jam_NTfifAsli += "AND(BG_Z=" + JugArr[18][0].Trim() + ")";
                                }
                                else
                                {
                                    if (JugArr[18][1].Trim() != "")
                                    {
                                        Sfind_Jam_Mablagh += "AND(BG_F>=" + JugArr[18][1].Trim() + ")";
                                        Sfind_Jam_NTfifBach1 += "AND(BG_FBB>=" + JugArr[18][1].Trim() + ")";
                                        Sfind_Jam_NTfifAsli += "AND(BG_Z>=" + JugArr[18][1].Trim() + ")";
                                    }

                                    if (JugArr[18][2].Trim() != "")
                                    {
                                        Sfind_Jam_Mablagh += "AND(BG_F<=" + JugArr[18][2].Trim() + ")";
                                        Sfind_Jam_NTfifBach1 += "AND(BG_FBB<=" + JugArr[18][2].Trim() + ")";
                                        Sfind_Jam_NTfifAsli += "AND(BG_Z<=" + JugArr[18][2].Trim() + ")";
                                    }
                                }
                                break;
                            }
                        // Same three-way pattern, applied to N_F, N_FBB and N_Z.
                        case "شماره فاکتور":
                            {
                                if (JugArr[19][0].Trim() != "")
                                {
                                    Sfind_Jam_Mablagh += "AND(N_F=" + JugArr[19][0].Trim() + ")";
                                    Sfind_Jam_NTfifBach1 += "AND(N_FBB=" + JugArr[19][0].Trim() + ")";
                                    Sfind_Jam_NTfifAsli += "AND(N_Z=" + JugArr[19][0].Trim() + ")";
                                }
                                else
                                {
                                    if (JugArr[19][1].Trim() != "")
                                    {
                                        Sfind_Jam_Mablagh += "AND(N_F>=" + JugArr[19][1].Trim() + ")";
                                        Sfind_Jam_NTfifBach1 += "AND(N_FBB>=" + JugArr[19][1].Trim() + ")";
                                        Sfind_Jam_NTfifAsli += "AND(N_Z>=" + JugArr[19][1].Trim() + ")";
                                    }

                                    if (JugArr[19][2].Trim() != "")
                                    {
                                        Sfind_Jam_Mablagh += "AND(N_F<=" + JugArr[19][2].Trim() + ")";
                                        Sfind_Jam_NTfifBach1 += "AND(N_FBB<=" + JugArr[19][2].Trim() + ")";
                                        Sfind_Jam_NTfifAsli += "AND(N_Z<=" + JugArr[19][2].Trim() + ")";
                                    }
                                }
                                break;
                            }
                        // Row 20 compares ID_tbl_S1 qualified by a table name in each string:
                        // tbl_FF, tbl_FBB or tbl_Z.
                        case "عطف سند حسابداری":
                            {
                                if (JugArr[20][0].Trim() != "")
                                {
                                    Sfind_Jam_Mablagh += "AND(tbl_FF.ID_tbl_S1=" + JugArr[20][0].Trim() + ")";
                                    Sfind_Jam_NTfifBach1 += "AND(tbl_FBB.ID_tbl_S1=" + JugArr[20][0].Trim() + ")";
                                    Sfind_Jam_NTfifAsli += "AND(tbl_Z.ID_tbl_S1=" + JugArr[20][0].Trim() + ")";
                                }
                                else
                                {
                                    if (JugArr[20][1].Trim() != "")
                                    {
                                        Sfind_Jam_Mablagh += "AND(tbl_FF.ID_tbl_S1>=" + JugArr[20][1].Trim() + ")";
                                        Sfind_Jam_NTfifBach1 += "AND(tbl_FBB.ID_tbl_S1>=" + JugArr[20][1].Trim() + ")";
                                        Sfind_Jam_NTfifAsli += "AND(tbl_Z.ID_tbl_S1>=" + JugArr[20][1].Trim() + ")";
                                    }

                                    if (JugArr[20][2].Trim() != "")
                                    {
                                        Sfind_Jam_Mablagh += "AND(tbl_FF.ID_tbl_S1<=" + JugArr[20][2].Trim() + ")";
                                        Sfind_Jam_NTfifBach1 += "AND(tbl_FBB.ID_tbl_S1<=" + JugArr[20][2].Trim() + ")";
                                        Sfind_Jam_NTfifAsli += "AND(tbl_Z.ID_tbl_S1<=" + JugArr[20][2].Trim() + ")";
                                    }
                                }
                                break;
                            }
                        // Date rows 21 and 22 are only quote-doubled, not number-checked, and each
                        // value is quoted. A cell that is blank or equal to the literal /  /
                        // counts as empty. The exact match uses an N'...' literal, while the
                        // bounds use plain '...' literals. Example: a value v in column 1 only
                        // gives AND(Dt_F>='v') together with its Dt_FBB and Dt_Z copies.
                        case "تاریخ فاکتور":
                            {
                                if (JugArr[21][0].Trim() != "" && JugArr[21][0].Trim() != "/  /")
                                {
                                    Sfind_Jam_Mablagh += "AND(Dt_F=N'" + JugArr[21][0].Trim() + "')";
                                    Sfind_Jam_NTfifBach1 += "AND(Dt_FBB=N'" + JugArr[21][0].Trim() + "')";
                                    Sfind_Jam_NTfifAsli += "AND(Dt_Z=N'" + JugArr[21][0].Trim() + "')";
                                }
                                else
                                {
                                    if (JugArr[21][1].Trim() != "" && JugArr[21][1].Trim() != "/  /")
                                    {
                                        Sfind_Jam_Mablagh += "AND(Dt_F>='" + JugArr[21][1].Trim() + "')";
                                        Sfind_Jam_NTfifBach1 += "AND(Dt_FBB>='" + JugArr[21][1].Trim() + "')";
                                        Sfind_Jam_NTfifAsli += "AND(Dt_Z>='" + JugArr[21][1].Trim() + "')";
                                    }

                                    if (JugArr[21][2].Trim() != "" && JugArr[21][2].Trim() != "/  /")
                                    {
                                        Sfind_Jam_Mablagh += "AND(Dt_F<='" + JugArr[21][2].Trim() + "')";
                                        Sfind_Jam_NTfifBach1 += "AND(Dt_FBB<='" + JugArr[21][2].Trim() + "')";
                                        Sfind_Jam_NTfifAsli += "AND(Dt_Z<='" + JugArr[21][2].Trim() + "')";
                                    }
                                }
                                break;
                            }
                        // Same date rule, applied to the Dt_C columns.
                        case "تاریخ ثبت فاکتور":
                            {
                                if (JugArr[22][0].Trim() != "" && JugArr[22][0].Trim() != "/  /")
                                {
                                    Sfind_Jam_Mablagh += "AND(Dt_C_F=N'" + JugArr[22][0].Trim() + "')";
                                    Sfind_Jam_NTfifBach1 += "AND(Dt_C_FBB=N'" + JugArr[22][0].Trim() + "')";
                                    Sfind_Jam_NTfifAsli += "AND(Dt_C_Z=N'" + JugArr[22][0].Trim() + "')";
                                }
                                else
                                {
                                    if (JugArr[22][1].Trim() != "" && JugArr[22][1].Trim() != "/  /")
                                    {
                                        Sfind_Jam_Mablagh += "AND(Dt_C_F>='" + JugArr[22][1].Trim() + "')";
                                        Sfind_Jam_NTfifBach1 += "AND(Dt_C_FBB>='" + JugArr[22][1].Trim() + "')";
                                        Sfind_Jam_NTfifAsli += "AND(Dt_C_Z>='" + JugArr[22][1].Trim() + "')";
                                    }

                                    if (JugArr[22][2].Trim() != "" && JugArr[22][2].Trim() != "/  /")
                                    {

                                        Sfind_Jam_Mablagh += "AND(Dt_C_F<='" + JugArr[22][2].Trim() + "')";
                                        Sfind_Jam_NTfifBach1 += "AND(Dt_C_FBB<='" + JugArr[22][2].Trim() + "')";
                                        Sfind_Jam_NTfifAsli += "AND(Dt_C_Z<='" + JugArr[22][2].Trim() + "')";
                                    }
                                }
                                break;
                            }

                        // Row 23 holds two flags, parsed the same way as row 0. The first true
                        // flag picks which Conred values are required, and if neither flag is true
                        // no clause is added.
                        case "فاکتور های کنترل شده/نشده":
                            {
                                if (Convert.ToBoolean(JugArr[23][0]))
                                {
                                    Sfind_Jam_Mablagh += "AND(Conred_F=N'True')";
                                    Sfind_Jam_NTfifBach1 += "AND(Conred_FBB=N'False')";
                                    Sfind_Jam_NTfifAsli += "AND(Conred_Z=N'False')";
                                }
                                else
                                {
                                    if (System.Convert.ToBoolean(JugArr[23][1]))
                                    {
                                        Sfind_Jam_Mablagh += "AND(Conred_F=N'False')";
                                        Sfind_Jam_NTfifBach1 += "AND(Conred_FBB=N'False')";
                                        Sfind_Jam_NTfifAsli += "AND(Conred_Z=N'False')";
                                    }
                                }
                                break;
                            }
                        // This caption is recognised but adds no clause, so row 24 is never read.
                        case "هزینه سرشکن شده/نشده":
                            {
                                break;
                            }
                        // When flag [25][0] is true, [25][1] must hold an integer. Row 25 is
                        // outside the range Safe_JugArr checks, so int.Parse throws
                        // FormatException on other text, and the catch reports it. Parsing and
                        // printing the number again normalises the text, for example ' 007 '
                        // becomes 7, before it is compared with ID_tbl_Users in each table.
                        case "صادر کننده":
                            {
                                if (Convert.ToBoolean(JugArr[25][0]))
                                {
                                    Sfind_Jam_Mablagh += "AND(tbl_FF.ID_tbl_Users=" + int.Parse(JugArr[25][1]).ToString() + ")";
                                    Sfind_Jam_NTfifBach1 += "AND(tbl_FBB.ID_tbl_Users=" + int.Parse(JugArr[25][1]).ToString() + ")";
                                    Sfind_Jam_NTfifAsli += "AND(tbl_Z.ID_tbl_Users=" + int.Parse(JugArr[25][1]).ToString() + ")";
                                }
                                break;
                            }
                    }
                }
                // The three mode checks are separate ifs on Type_Call_This_Page. A value that
                // matches none of them leaves dtSearch unchanged, and each mode rebuilds the
                // strings from the parts gathered above.
                if (Type_Call_This_Page == "Riz_Forosh_Ba_Msh")
                {
                    // Riz_Forosh_Ba_Msh sends two segments joined by '@'. The first segment
                    // carries find_nam and the second carries SfindNamKala, and both carry the
                    // amount clauses and the Spnd_F False condition. Example: find_nam AND(A),
                    // items AND(K) and amounts AND(M) give AND(A)AND(M)
                    // AND(tbl_FF.Spnd_F=N'False')@AND(K)AND(M) AND(tbl_FF.Spnd_F=N'False').
                    Sfind_Jam_Mablagh = find_nam + Sfind_Jam_Mablagh + " AND(tbl_FF.Spnd_F=N'False')@" +
                        SfindNamKala + Sfind_Jam_Mablagh + " AND(tbl_FF.Spnd_F=N'False')";
                    Sfind_Jam_NTfifBach1 = Sfind_Jam_NTfifBach1 + SfindNamKala + "@" + Sfind_Jam_NTfifBach1 + find_nam;
                    Sfind_Jam_NTfifAsli = SfindNamKala + "@" + Sfind_Jam_NTfifAsli + find_nam;
                    // The call passes the combined Sfind_Jam_Mablagh as its condition argument,
                    // together with the procedure name, the mode name, 0, Global_ID_tbl_SalMaly
                    // and the form's name.
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Hajm_Forosh", "Riz_Forosh_Ba_Msh", 0, Global_ID_tbl_SalMaly, Sfind_Jam_Mablagh, "frmMoshtary_Forosh");
                }
                if (Type_Call_This_Page == "Tajm_Forosh_Ba_Msh")
                {
                    // This mode sends one segment with no '@': find_nam, then SfindNamKala, then
                    // the amount clauses and the Spnd_F condition. With the example above it gives
                    // AND(A)AND(K)AND(M) AND(tbl_FF.Spnd_F=N'False').
                    Sfind_Jam_Mablagh = find_nam + SfindNamKala + Sfind_Jam_Mablagh + " AND(tbl_FF.Spnd_F=N'False')";
                    Sfind_Jam_NTfifBach1 = Sfind_Jam_NTfifBach1 + SfindNamKala + "@" + Sfind_Jam_NTfifBach1 + find_nam;
                    Sfind_Jam_NTfifAsli = SfindNamKala + "@" + Sfind_Jam_NTfifAsli + find_nam;
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Hajm_Forosh", "Tajm_Forosh_Ba_Msh", 0, Global_ID_tbl_SalMaly, Sfind_Jam_Mablagh, "frmMoshtary_Forosh");
                }
                // Builds the same single segment as Tajm_Forosh_Ba_Msh, but calls
                // Proc_Hajm_Forosh1 with its own mode name.
                if (Type_Call_This_Page == "Tajm_Forosh_Ba_Msh_Tafkik_Kala")
                {
                    Sfind_Jam_Mablagh = find_nam + SfindNamKala + Sfind_Jam_Mablagh + " AND(tbl_FF.Spnd_F=N'False')";
                    Sfind_Jam_NTfifBach1 = Sfind_Jam_NTfifBach1 + SfindNamKala + "@" + Sfind_Jam_NTfifBach1 + find_nam;
                    Sfind_Jam_NTfifAsli = SfindNamKala + "@" + Sfind_Jam_NTfifAsli + find_nam;
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Hajm_Forosh1", "Tajm_Forosh_Ba_Msh_Tafkik_Kala", 0, Global_ID_tbl_SalMaly, Sfind_Jam_Mablagh, "frmMoshtary_Forosh");
                }
            }
            catch (Exception m)
            {
                // Any failure, such as a bad flag, a short or null row or an int.Parse error, is
                // shown with its message in a right-aligned OK box, and the method then returns
                // normally.
                MsgBox.ShowMessage(0, m.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
