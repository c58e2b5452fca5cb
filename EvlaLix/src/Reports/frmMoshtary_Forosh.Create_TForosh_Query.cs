/*
 * Builds the filter text for a sales report from the criteria the user picked, then runs the
 * report query with it. The one method walks the labels in ListForosh. For each label it
 * recognises, it reads a fixed row of JugArr and appends AND(...) clauses to the class-level Where
 * string, passing text values through Sql_Text and numbers through Sql_Number. After the loop it
 * always adds a Spnd_F clause, hands Where to Exec_Proc_Func_Sql_class.Factors and stores the
 * returned table in dtSearch. JugArr and ListForosh must be filled before the call, and any
 * exception is shown in a message box instead of propagating.
 */
using ClassLayer;
using FarsiMessageBox;
using System;
using System.Data;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;

namespace EvlaLix.Reports
{
    public partial class frmMoshtary_Forosh : Form
    {

        #region Methods



        /// <summary>
        /// Works only through shared form state: it reads ListForosh and JugArr and writes Where, i
        /// and dtSearch. It returns nothing, so callers read dtSearch afterwards. On failure
        /// dtSearch keeps whatever it held before, and Where may hold a partly built filter.
        /// </summary>
        private void Create_TForosh_Query()
        {
            try
            {
                // Starts from an empty filter so clauses from an earlier run are not carried into
                // this one.
                Where = "";
                // The loop counter is the class field i, not a local, so after a normal finish it
                // equals ListForosh.Items.Count. Any other code that relies on i sees that value.
                for (i = 0; i < ListForosh.Items.Count; i++)
                {
                    // Each list entry is matched by its ToString text against the fixed labels
                    // below. A label that matches no case adds nothing, and a label listed twice
                    // appends its clauses twice.
                    var Index = ListForosh.Items[i].ToString();
                    switch (Index)
                    {
                        // This case assigns Where instead of appending to it, so clauses added by
                        // items earlier in the list are replaced. Only items after it keep their
                        // filters. If none of the three flags is true, Where is left as it was.
                        case "نوع فروش":
                            // Convert.ToBoolean accepts "True"/"False" text; any other non-null
                            // text throws a FormatException, which lands in the catch below.
                            if (Convert.ToBoolean(JugArr[0][0]))
                                Where = "AND(Type_Forosh=N'Forosh_Dakheli')";
                            else if (Convert.ToBoolean(JugArr[0][1]))
                                Where = "AND(Type_Forosh=N'Forosh_Khareji')";
                            else if (Convert.ToBoolean(JugArr[0][2]))
                                Where = "";
                            break;
                        // Text criteria use four slots, and only the first non-blank one is used.
                        // Slot 0 is an exact match, slot 1 a prefix (value + %), slot 2 a contains
                        // (% + value + %), and slot 3 a LIKE with the value as entered. For
                        // example {"", "Ali", "", ""} produces AND(tbl_TarafHesab.Name_TarafHesab
                        // LIKE N'Ali%').
                        case "نام مشتری":
                            // Calling Trim on a null slot throws a NullReferenceException, so
                            // every slot read here must hold a string, even an empty one.
                            if (JugArr[1][0].Trim() != "")
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab=N'" + Sql_Text(JugArr[1][0]) + "')";
                            else if (JugArr[1][1].Trim() != "")
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + Sql_Text(JugArr[1][1]) + "%')";
                            else if (JugArr[1][2].Trim() != "")
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%" + Sql_Text(JugArr[1][2]) + "%')";
                            else if (JugArr[1][3].Trim() != "")
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + Sql_Text(JugArr[1][3]) + "')";
                            break;
                        // Same four-slot scheme as the customer name, applied to Code_TarafHesab
                        // and compared as Unicode text rather than as a number.
                        case "کد مشتری":
                            if (JugArr[2][0].Trim() != "")
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab=N'" + Sql_Text(JugArr[2][0]) + "')";
                            else if (JugArr[2][1].Trim() != "")
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + Sql_Text(JugArr[2][1]) + "%')";
                            else if (JugArr[2][2].Trim() != "")
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'%" + Sql_Text(JugArr[2][2]) + "%')";
                            else if (JugArr[2][3].Trim() != "")
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + Sql_Text(JugArr[2][3]) + "')";
                            break;
                        // Filters on the group name through tbl_Group_TF, so the report query must
                        // expose that table under this name.
                        case "گروه مشتری":
                            if (JugArr[3][0].Trim() != "")
                                Where += "AND(tbl_Group_TF.Name_Group=N'" + Sql_Text(JugArr[3][0]) + "')";
                            else if (JugArr[3][1].Trim() != "")
                                Where += "AND(tbl_Group_TF.Name_Group LIKE N'" + Sql_Text(JugArr[3][1]) + "%')";
                            else if (JugArr[3][2].Trim() != "")
                                Where += "AND(tbl_Group_TF.Name_Group LIKE N'%" + Sql_Text(JugArr[3][2]) + "%')";
                            else if (JugArr[3][3].Trim() != "")
                                Where += "AND(tbl_Group_TF.Name_Group LIKE N'" + Sql_Text(JugArr[3][3]) + "')";
                            break;
                        // Same text scheme on CodeMelli_TarafHesab; the value is compared as text,
                        // so leading zeros are kept.
                        case "شماره ثبت/کد ملی مشتری":
                            if (JugArr[4][0].Trim() != "")
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab=N'" + Sql_Text(JugArr[4][0]) + "')";
                            else if (JugArr[4][1].Trim() != "")
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + Sql_Text(JugArr[4][1]) + "%')";
                            else if (JugArr[4][2].Trim() != "")
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'%" + Sql_Text(JugArr[4][2]) + "%')";
                            else if (JugArr[4][3].Trim() != "")
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + Sql_Text(JugArr[4][3]) + "')";
                            break;
                        // Same four-slot text scheme, row 5, on CodeEgtesad_TarafHesab.
                        case "کد اقتصادی مشتری":
                            if (JugArr[5][0].Trim() != "")
                                Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab=N'" + Sql_Text(JugArr[5][0]) + "')";
                            else if (JugArr[5][1].Trim() != "")
                                Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + Sql_Text(JugArr[5][1]) + "%')";
                            else if (JugArr[5][2].Trim() != "")
                                Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'%" + Sql_Text(JugArr[5][2]) + "%')";
                            else if (JugArr[5][3].Trim() != "")
                                Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + Sql_Text(JugArr[5][3]) + "')";
                            break;
                        // Name_Ostan is written without a table prefix, so the column name must be
                        // unambiguous in the report query.
                        case "استان مشتری":
                            if (JugArr[6][0].Trim() != "")
                                Where += "AND(Name_Ostan=N'" + Sql_Text(JugArr[6][0]) + "')";
                            else if (JugArr[6][1].Trim() != "")
                                Where += "AND(Name_Ostan LIKE N'" + Sql_Text(JugArr[6][1]) + "%')";
                            else if (JugArr[6][2].Trim() != "")
                                Where += "AND(Name_Ostan LIKE N'%" + Sql_Text(JugArr[6][2]) + "%')";
                            else if (JugArr[6][3].Trim() != "")
                                Where += "AND(Name_Ostan LIKE N'" + Sql_Text(JugArr[6][3]) + "')";
                            break;
                        // Same unprefixed text scheme as the province case, on Name_SharOstan.
                        case "شهر مشتری":
                            if (JugArr[7][0].Trim() != "")
                                Where += "AND(Name_SharOstan=N'" + Sql_Text(JugArr[7][0]) + "')";
                            else if (JugArr[7][1].Trim() != "")
                                Where += "AND(Name_SharOstan LIKE N'" + Sql_Text(JugArr[7][1]) + "%')";
                            else if (JugArr[7][2].Trim() != "")
                                Where += "AND(Name_SharOstan LIKE N'%" + Sql_Text(JugArr[7][2]) + "%')";
                            else if (JugArr[7][3].Trim() != "")
                                Where += "AND(Name_SharOstan LIKE N'" + Sql_Text(JugArr[7][3]) + "')";
                            break;
                        // Uses the second instance tbl_TarafHesab1, not tbl_TarafHesab as in the
                        // customer cases, so this filter applies to a different party row than the
                        // customer name.
                        case "نام بازاریاب":
                            if (JugArr[8][0].Trim() != "")
                                Where += "AND(tbl_TarafHesab1.Name_TarafHesab=N'" + Sql_Text(JugArr[8][0]) + "')";
                            else if (JugArr[8][1].Trim() != "")
                                Where += "AND(tbl_TarafHesab1.Name_TarafHesab LIKE N'" + Sql_Text(JugArr[8][1]) + "%')";
                            else if (JugArr[8][2].Trim() != "")
                                Where += "AND(tbl_TarafHesab1.Name_TarafHesab LIKE N'%" + Sql_Text(JugArr[8][2]) + "%')";
                            else if (JugArr[8][3].Trim() != "")
                                Where += "AND(tbl_TarafHesab1.Name_TarafHesab LIKE N'" + Sql_Text(JugArr[8][3]) + "')";
                            break;
                        // Same four-slot text scheme on the unprefixed Dc_F column.
                        case "شرح":
                            if (JugArr[9][0].Trim() != "")
                                Where += "AND(Dc_F=N'" + Sql_Text(JugArr[9][0]) + "')";
                            else if (JugArr[9][1].Trim() != "")
                                Where += "AND(Dc_F LIKE N'" + Sql_Text(JugArr[9][1]) + "%')";
                            else if (JugArr[9][2].Trim() != "")
                                Where += "AND(Dc_F LIKE N'%" + Sql_Text(JugArr[9][2]) + "%')";
                            else if (JugArr[9][3].Trim() != "")
                                Where += "AND(Dc_F LIKE N'" + Sql_Text(JugArr[9][3]) + "')";
                            break;
                        // Numeric criteria use three slots. Slot 0 is an exact value and, when
                        // filled, suppresses the range. Otherwise slot 1 is a lower bound and slot
                        // 2 an upper bound, and each applies on its own. For example {"", "100",
                        // "200"} adds a >= clause followed by a <= clause.
                        case "شماره رسید انبار":
                            if (JugArr[10][0].Trim() != "")
                                Where += "AND(Sh_R_Anb=" + Sql_Number(JugArr[10][0]) + ")";
                            else
                            {
                                // The two bounds are separate ifs, not else-if, so a single bound
                                // gives an open-ended range.
                                if (JugArr[10][1].Trim() != "")
                                    Where += "AND(Sh_R_Anb>=" + Sql_Number(JugArr[10][1]) + ")";
                                if (JugArr[10][2].Trim() != "")
                                    Where += "AND(Sh_R_Anb<=" + Sql_Number(JugArr[10][2]) + ")";
                            }
                            break;
                        // Same exact-or-range scheme on Sh_Sofa, read from row 11.
                        case "شماره سفارش":
                            if (JugArr[11][0].Trim() != "")
                                Where += "AND(Sh_Sofa=" + Sql_Number(JugArr[11][0]) + ")";
                            else
                            {
                                if (JugArr[11][1].Trim() != "")
                                    Where += "AND(Sh_Sofa>=" + Sql_Number(JugArr[11][1]) + ")";
                                if (JugArr[11][2].Trim() != "")
                                    Where += "AND(Sh_Sofa<=" + Sql_Number(JugArr[11][2]) + ")";
                            }
                            break;
                        // Same exact-or-range scheme on Tkh_N_F, read from row 12.
                        case "تخفیف نقدی":
                            if (JugArr[12][0].Trim() != "")
                                Where += "AND(Tkh_N_F=" + Sql_Number(JugArr[12][0]) + ")";
                            else
                            {
                                if (JugArr[12][1].Trim() != "")
                                    Where += "AND(Tkh_N_F>=" + Sql_Number(JugArr[12][1]) + ")";
                                if (JugArr[12][2].Trim() != "")
                                    Where += "AND(Tkh_N_F<=" + Sql_Number(JugArr[12][2]) + ")";
                            }
                            break;
                        // Same scheme on Tkh_K_F, read from row 13.
                        case "تخفیف کلی":
                            if (JugArr[13][0].Trim() != "")
                                Where += "AND(Tkh_K_F=" + Sql_Number(JugArr[13][0]) + ")";
                            else
                            {
                                if (JugArr[13][1].Trim() != "")
                                    Where += "AND(Tkh_K_F>=" + Sql_Number(JugArr[13][1]) + ")";
                                if (JugArr[13][2].Trim() != "")
                                    Where += "AND(Tkh_K_F<=" + Sql_Number(JugArr[13][2]) + ")";
                            }
                            break;
                        // Same scheme on JM_F, read from row 14.
                        case "مالیات":
                            if (JugArr[14][0].Trim() != "")
                                Where += "AND(JM_F=" + Sql_Number(JugArr[14][0]) + ")";
                            else
                            {
                                if (JugArr[14][1].Trim() != "")
                                    Where += "AND(JM_F>=" + Sql_Number(JugArr[14][1]) + ")";
                                if (JugArr[14][2].Trim() != "")
                                    Where += "AND(JM_F<=" + Sql_Number(JugArr[14][2]) + ")";
                            }
                            break;
                        // Same scheme on JAv_F, read from row 15.
                        case "عوارض":
                            if (JugArr[15][0].Trim() != "")
                                Where += "AND(JAv_F=" + Sql_Number(JugArr[15][0]) + ")";
                            else
                            {
                                if (JugArr[15][1].Trim() != "")
                                    Where += "AND(JAv_F>=" + Sql_Number(JugArr[15][1]) + ")";
                                if (JugArr[15][2].Trim() != "")
                                    Where += "AND(JAv_F<=" + Sql_Number(JugArr[15][2]) + ")";
                            }
                            break;
                        // Same scheme on J_Hz_F, read from row 16.
                        case "هزینه":
                            if (JugArr[16][0].Trim() != "")
                                Where += "AND(J_Hz_F=" + Sql_Number(JugArr[16][0]) + ")";
                            else
                            {
                                if (JugArr[16][1].Trim() != "")
                                    Where += "AND(J_Hz_F>=" + Sql_Number(JugArr[16][1]) + ")";
                                if (JugArr[16][2].Trim() != "")
                                    Where += "AND(J_Hz_F<=" + Sql_Number(JugArr[16][2]) + ")";
                            }
                            break;
                        // Same scheme on J_F, read from row 17.
                        case "مبلغ":
                            if (JugArr[17][0].Trim() != "")
                                Where += "AND(J_F=" + Sql_Number(JugArr[17][0]) + ")";
                            else
                            {
                                if (JugArr[17][1].Trim() != "")
                                    Where += "AND(J_F>=" + Sql_Number(JugArr[17][1]) + ")";
                                if (JugArr[17][2].Trim() != "")
                                    Where += "AND(J_F<=" + Sql_Number(JugArr[17][2]) + ")";
                            }
                            break;
                        // Same scheme on N_F, read from row 18.
                        case "شماره فاکتور":
                            if (JugArr[18][0].Trim() != "")
                                Where += "AND(N_F=" + Sql_Number(JugArr[18][0]) + ")";
                            else
                            {
                                if (JugArr[18][1].Trim() != "")
                                    Where += "AND(N_F>=" + Sql_Number(JugArr[18][1]) + ")";
                                if (JugArr[18][2].Trim() != "")
                                    Where += "AND(N_F<=" + Sql_Number(JugArr[18][2]) + ")";
                            }
                            break;
                        // Dates follow the exact-or-range scheme but go through Sql_Text and
                        // compare as strings. After Trim, the text "/  /" counts as blank, the
                        // same as an empty slot, so it adds no clause.
                        case "تاریخ فاکتور":
                            if (JugArr[19][0].Trim() != "" && JugArr[19][0].Trim() != "/  /")
                                Where += "AND(Dt_F=N'" + Sql_Text(JugArr[19][0]) + "')";
                            else
                            {
                                // The range bounds are quoted without the N prefix used by the
                                // exact match, so the comparison is ordinary string ordering on
                                // the date text.
                                if (JugArr[19][1].Trim() != "" && JugArr[19][1].Trim() != "/  /")
                                    Where += "AND(Dt_F>='" + Sql_Text(JugArr[19][1]) + "')";
                                if (JugArr[19][2].Trim() != "" && JugArr[19][2].Trim() != "/  /")
                                    Where += "AND(Dt_F<='" + Sql_Text(JugArr[19][2]) + "')";
                            }
                            break;
                        // Same date handling as the invoice date, on Dt_C_F and row 20.
                        case "تاریخ ثبت فاکتور":
                            if (JugArr[20][0].Trim() != "" && JugArr[20][0].Trim() != "/  /")
                                Where += "AND(Dt_C_F=N'" + Sql_Text(JugArr[20][0]) + "')";
                            else
                            {
                                if (JugArr[20][1].Trim() != "" && JugArr[20][1].Trim() != "/  /")
                                    Where += "AND(Dt_C_F>='" + Sql_Text(JugArr[20][1]) + "')";
                                if (JugArr[20][2].Trim() != "" && JugArr[20][2].Trim() != "/  /")
                                    Where += "AND(Dt_C_F<='" + Sql_Text(JugArr[20][2]) + "')";
                            }
                            break;
                        // Two flags pick one state: slot 0 keeps only True rows, and slot 1 is
                        // checked only when slot 0 is false. When both are false no clause is
                        // added, so both states are listed.
                        case "فاکتور های کنترل شده/نشده":
                            if (Convert.ToBoolean(JugArr[21][0]))
                                    Where += "AND(Conred_F=N'True')";
                            else if (Convert.ToBoolean(JugArr[21][1]))
                                Where += "AND(Conred_F=N'False')";
                            break;
                        // Same two-flag scheme on Haz_Shekan, row 22.
                        case "هزینه سرشکن شده/نشده":
                            if (Convert.ToBoolean(JugArr[22][0]))
                                Where += "AND(Haz_Shekan=N'True')";
                            else if (Convert.ToBoolean(JugArr[22][1]))
                                Where += "AND(Haz_Shekan=N'False')";
                            break;
                        // Reads row 24. Slot 0 is a flag, and slot 1 must hold an integer user id;
                        // int.Parse throws on any other text, which lands in the catch.
                        case "صادر کننده":
                            if (Convert.ToBoolean(JugArr[24][0]))
                                Where += "AND(tbl_FF.ID_tbl_Users=" + int.Parse(JugArr[24][1]) + ")";
                            break;
                    }
                }
                // Appended after the loop, so every run carries this condition, even when no
                // criteria were chosen. The leading space separates it from the last clause, while
                // the clauses inside the loop are joined with no space, as in AND(a)AND(b).
                Where += " AND(tbl_FF.Spnd_F=N'True')";
                // Passes the finished filter along with the procedure name, the action name, 0L,
                // the current Global_ID_tbl_SalMaly and this form's name. The table returned is
                // what later report code reads from dtSearch.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Report_Print_F", 0L, Global_ID_tbl_SalMaly,
                    Where, "frmMoshtary_Forosh");
            }
            catch (Exception ex)
            {
                // Every failure inside the try, from parsing flags, ids or the query itself, ends
                // here. The exception text is shown right-aligned with a single OK button, and
                // nothing is rethrown.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion
    }
}
