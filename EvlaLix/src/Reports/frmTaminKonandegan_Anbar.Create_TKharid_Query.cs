/*
 * Builds a SQL filter for a supplier purchase report from the criteria listed in ListKharid and
 * the values stored in JugArr, then passes it to Factors, which fills dtSearch. The text of each
 * list item picks one switch case, and that case reads one fixed row of JugArr. The columns of
 * that row are alternative ways to match: exact, prefix, contains or typed pattern for text, or
 * equal value versus lower and upper bounds for numbers and dates. Each match adds an AND(...)
 * clause to the shared Where field, and a fixed suspension condition is appended last. Any
 * exception is shown in a message box instead of being rethrown.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using DorlaRex;
namespace EvlaLix.Reports
{
    public partial class frmTaminKonandegan_Anbar : Form
    {
        /// <summary>
        /// Trims the value and doubles each single quote so it can sit inside an N'...' literal,
        /// e.g. "  O'Brien " becomes "O''Brien". A null value throws a NullReferenceException,
        /// which the caller's catch turns into a message box.
        /// </summary>
        static string Sql_Text(string value)
        {
            return value.Trim().Replace("'", "''");
        }


        /// <summary>
        /// Rebuilds Where from scratch on every call, so criteria from an earlier search do not
        /// carry over. Reads the fields ListKharid, JugArr and i, and writes Where and dtSearch.
        /// </summary>
        void Create_TKharid_Query()
        {
            // Every failure in this block is caught and shown to the user: a blank cell,
            // unparsable boolean or integer text, or an error from Factors. In that case dtSearch
            // is not reassigned and keeps its previous value.
            try
            {
                Where = "";

                // Walks the criteria in list order and uses the shared field i as the counter.
                // Each criterion adds its clause after those of earlier criteria.
                for (i = 0; i < ListKharid.Items.Count; i++)
                {
                    string TypListBox = ListKharid.Items[i].ToString();
                    // Case labels must match the item text exactly. An item with no matching label
                    // adds nothing, because the switch has no default.
                    switch (TypListBox)
                    {
                        // JugArr[0] holds three boolean strings. This case assigns Where instead
                        // of appending to it, and the third option sets it to "", leaving no
                        // purchase-type clause. If none of the three is true, Where is left
                        // unchanged.
                        case "نوع خرید": if (Convert.ToBoolean(JugArr[0][0])) Where = "AND(Type_Kharid=N'Kharid_Dakheli')";
                            else if (Convert.ToBoolean(JugArr[0][1])) Where = "AND(Type_Kharid=N'Kharid_Varedaty')";
                            else if (Convert.ToBoolean(JugArr[0][2])) Where = "";
                            break;
                        // Text criteria use four columns in priority order: exact match,
                        // starts-with (value%), contains (%value%), and LIKE with the text as
                        // typed, so the user can add wildcards. Only the first non-blank column is
                        // used. For example, if column 0 is blank and column 1 is "Ali", this adds
                        // AND(tbl_TarafHesab.Name_TarafHesab LIKE N'Ali%').
                        case "نام تامین کننده": if (JugArr[1][0].Trim() != "") Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab=N'" + Sql_Text(JugArr[1][0]) + "')";
                            else if (JugArr[1][1].Trim() != "") Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + Sql_Text(JugArr[1][1]) + "%')";
                            else if (JugArr[1][2].Trim() != "") Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%" + Sql_Text(JugArr[1][2]) + "%')";
                            else if (JugArr[1][3].Trim() != "") Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + Sql_Text(JugArr[1][3]) + "')";
                            break;
                        // Uses the same four-column order as the name filter, but on the supplier
                        // code column.
                        case "کد تامین کننده": if (JugArr[2][0].Trim() != "") Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab=N'" + Sql_Text(JugArr[2][0]) + "')";
                            else if (JugArr[2][1].Trim() != "") Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + Sql_Text(JugArr[2][1]) + "%')";
                            else if (JugArr[2][2].Trim() != "") Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'%" + Sql_Text(JugArr[2][2]) + "%')";
                            else if (JugArr[2][3].Trim() != "") Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + Sql_Text(JugArr[2][3]) + "')";
                            break;
                        // The group name is matched on tbl_Group_TF, not tbl_TarafHesab. The
                        // four-column order is the same.
                        case "گروه تامین کننده": if (JugArr[3][0].Trim() != "") Where = Where + "AND(tbl_Group_TF.Name_Group=N'" + Sql_Text(JugArr[3][0]) + "')";
                            else if (JugArr[3][1].Trim() != "") Where = Where + "AND(tbl_Group_TF.Name_Group LIKE N'" + Sql_Text(JugArr[3][1]) + "%')";
                            else if (JugArr[3][2].Trim() != "") Where = Where + "AND(tbl_Group_TF.Name_Group LIKE N'%" + Sql_Text(JugArr[3][2]) + "%')";
                            else if (JugArr[3][3].Trim() != "") Where = Where + "AND(tbl_Group_TF.Name_Group LIKE N'" + Sql_Text(JugArr[3][3]) + "')";
                            break;
                        case "شماره ثبت/کد ملی تامین کننده": if (JugArr[4][0].Trim() != "") Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab=N'" + Sql_Text(JugArr[4][0]) + "')";
                            else if (JugArr[4][1].Trim() != "") Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + Sql_Text(JugArr[4][1]) + "%')";
                            else if (JugArr[4][2].Trim() != "") Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'%" + Sql_Text(JugArr[4][2]) + "%')";
                            else if (JugArr[4][3].Trim() != "") Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + Sql_Text(JugArr[4][3]) + "')";
                            break;
                        case "کد اقتصادی تامین کننده": if (JugArr[5][0].Trim() != "") Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab=N'" + Sql_Text(JugArr[5][0]) + "')";
                            else if (JugArr[5][1].Trim() != "") Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + Sql_Text(JugArr[5][1]) + "%')";
                            else if (JugArr[5][2].Trim() != "") Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'%" + Sql_Text(JugArr[5][2]) + "%')";
                            else if (JugArr[5][3].Trim() != "") Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + Sql_Text(JugArr[5][3]) + "')";
                            break;
                        // Province and city are matched on the tbl_Ostan1 and tbl_SharOstan1
                        // names, which the query from Factors must provide under those names.
                        case "استان تامین کننده": if (JugArr[6][0].Trim() != "") Where = Where + "AND(tbl_Ostan1.Name_Ostan=N'" + Sql_Text(JugArr[6][0]) + "')";
                            else if (JugArr[6][1].Trim() != "") Where = Where + "AND(tbl_Ostan1.Name_Ostan LIKE N'" + Sql_Text(JugArr[6][1]) + "%')";
                            else if (JugArr[6][2].Trim() != "") Where = Where + "AND(tbl_Ostan1.Name_Ostan LIKE N'%" + Sql_Text(JugArr[6][2]) + "%')";
                            else if (JugArr[6][3].Trim() != "") Where = Where + "AND(tbl_Ostan1.Name_Ostan LIKE N'" + Sql_Text(JugArr[6][3]) + "')";
                            break;
                        case "شهر تامین کننده": if (JugArr[7][0].Trim() != "") Where = Where + "AND(tbl_SharOstan1.Name_SharOstan=N'" + Sql_Text(JugArr[7][0]) + "')";
                            else if (JugArr[7][1].Trim() != "") Where = Where + "AND(tbl_SharOstan1.Name_SharOstan LIKE N'" + Sql_Text(JugArr[7][1]) + "%')";
                            else if (JugArr[7][2].Trim() != "") Where = Where + "AND(tbl_SharOstan1.Name_SharOstan LIKE N'%" + Sql_Text(JugArr[7][2]) + "%')";
                            else if (JugArr[7][3].Trim() != "") Where = Where + "AND(tbl_SharOstan1.Name_SharOstan LIKE N'" + Sql_Text(JugArr[7][3]) + "')";
                            break;
                        // The description filter works on the invoice column Desc_F_Kh with the
                        // same four-column order.
                        case "شرح": if (JugArr[8][0].Trim() != "") Where = Where + "AND(Desc_F_Kh=N'" + Sql_Text(JugArr[8][0]) + "')";
                            else if (JugArr[8][1].Trim() != "") Where = Where + "AND(Desc_F_Kh LIKE N'" + Sql_Text(JugArr[8][1]) + "%')";
                            else if (JugArr[8][2].Trim() != "") Where = Where + "AND(Desc_F_Kh LIKE N'%" + Sql_Text(JugArr[8][2]) + "%')";
                            else if (JugArr[8][3].Trim() != "") Where = Where + "AND(Desc_F_Kh LIKE N'" + Sql_Text(JugArr[8][3]) + "')";
                            break;
                        // Numeric criteria use three columns. A non-blank column 0 gives an
                        // equality clause and breaks at once, so any range typed beside it is
                        // ignored.
                        case "شماره رسید انبار": if (JugArr[9][0].Trim() != "") { Where = Where + "AND(Sh_R_Anb=" + Sql_Number(JugArr[9][0]) + ")"; break; }
                            // With no exact value, columns 1 and 2 are inclusive bounds that can
                            // be used alone or together. For example, 10 and 20 add
                            // AND(Sh_R_Anb>=…)AND(Sh_R_Anb<=…), while 10 alone adds only the lower
                            // bound. The numeric text goes through Sql_Number instead of Sql_Text.
                            if (JugArr[9][1].Trim() != "") Where = Where + "AND(Sh_R_Anb>=" + Sql_Number(JugArr[9][1]) + ")";
                            if (JugArr[9][2].Trim() != "") Where = Where + "AND(Sh_R_Anb<=" + Sql_Number(JugArr[9][2]) + ")";
                            break;
                        case "شماره سفارش": if (JugArr[10][0].Trim() != "") { Where = Where + "AND(Sh_Sofa=" + Sql_Number(JugArr[10][0]) + ")"; break; }
                            if (JugArr[10][1].Trim() != "") Where = Where + "AND(Sh_Sofa>=" + Sql_Number(JugArr[10][1]) + ")";
                            if (JugArr[10][2].Trim() != "") Where = Where + "AND(Sh_Sofa<=" + Sql_Number(JugArr[10][2]) + ")";
                            break;
                        case "تخفیف نقدی": if (JugArr[11][0].Trim() != "") { Where = Where + "AND(Tkh_N_F_Kh=" + Sql_Number(JugArr[11][0]) + ")"; break; }
                            if (JugArr[11][1].Trim() != "") Where = Where + "AND(Tkh_N_F_Kh>=" + Sql_Number(JugArr[11][1]) + ")";
                            if (JugArr[11][2].Trim() != "") Where = Where + "AND(Tkh_N_F_Kh<=" + Sql_Number(JugArr[11][2]) + ")";
                            break;
                        case "تخفیف کلی": if (JugArr[12][0].Trim() != "") { Where = Where + "AND(Tkh_K_F_Kh=" + Sql_Number(JugArr[12][0]) + ")"; break; }
                            if (JugArr[12][1].Trim() != "") Where = Where + "AND(Tkh_K_F_Kh>=" + Sql_Number(JugArr[12][1]) + ")";
                            if (JugArr[12][2].Trim() != "") Where = Where + "AND(Tkh_K_F_Kh<=" + Sql_Number(JugArr[12][2]) + ")";
                            break;
                        case "مالیات": if (JugArr[13][0].Trim() != "") { Where = Where + "AND(JM_F_Kh=" + Sql_Number(JugArr[13][0]) + ")"; break; }
                            if (JugArr[13][1].Trim() != "") Where = Where + "AND(JM_F_Kh>=" + Sql_Number(JugArr[13][1]) + ")";
                            if (JugArr[13][2].Trim() != "") Where = Where + "AND(JM_F_Kh<=" + Sql_Number(JugArr[13][2]) + ")";
                            break;
                        case "عوارض": if (JugArr[14][0].Trim() != "") { Where = Where + "AND(JAv_F_Kh=" + Sql_Number(JugArr[14][0]) + ")"; break; }
                            if (JugArr[14][1].Trim() != "") Where = Where + "AND(JAv_F_Kh>=" + Sql_Number(JugArr[14][1]) + ")";
                            if (JugArr[14][2].Trim() != "") Where = Where + "AND(JAv_F_Kh<=" + Sql_Number(JugArr[14][2]) + ")";
                            break;
                        case "هزینه": if (JugArr[15][0].Trim() != "") { Where = Where + "AND(J_Hz_F_Kh=" + Sql_Number(JugArr[15][0]) + ")"; break; }
                            if (JugArr[15][1].Trim() != "") Where = Where + "AND(J_Hz_F_Kh>=" + Sql_Number(JugArr[15][1]) + ")";
                            if (JugArr[15][2].Trim() != "") Where = Where + "AND(J_Hz_F_Kh<=" + Sql_Number(JugArr[15][2]) + ")";
                            break;
                        case "مبلغ": if (JugArr[16][0].Trim() != "") { Where = Where + "AND(J_F_Kh=" + Sql_Number(JugArr[16][0]) + ")"; break; }
                            if (JugArr[16][1].Trim() != "") Where = Where + "AND(J_F_Kh>=" + Sql_Number(JugArr[16][1]) + ")";
                            if (JugArr[16][2].Trim() != "") Where = Where + "AND(J_F_Kh<=" + Sql_Number(JugArr[16][2]) + ")";
                            break;
                        case "باقیمانده": if (JugArr[17][0].Trim() != "") { Where = Where + "AND(BAG_F_Kh=" + Sql_Number(JugArr[17][0]) + ")"; break; }
                            if (JugArr[17][1].Trim() != "") Where = Where + "AND(BAG_F_Kh>=" + Sql_Number(JugArr[17][1]) + ")";
                            if (JugArr[17][2].Trim() != "") Where = Where + "AND(BAG_F_Kh<=" + Sql_Number(JugArr[17][2]) + ")";
                            break;
                        case "شماره فاکتور": if (JugArr[18][0].Trim() != "") { Where = Where + "AND(N_F_Kh=" + Sql_Number(JugArr[18][0]) + ")"; break; }
                            if (JugArr[18][1].Trim() != "") Where = Where + "AND(N_F_Kh>=" + Sql_Number(JugArr[18][1]) + ")";
                            if (JugArr[18][2].Trim() != "") Where = Where + "AND(N_F_Kh<=" + Sql_Number(JugArr[18][2]) + ")";
                            break;
                        // The accounting document number is compared on tbl_S1.Number_S1, with the
                        // same exact-then-range order.
                        case "شماره سند حسابداری": if (JugArr[19][0].Trim() != "") { Where = Where + "AND(tbl_S1.Number_S1=" + Sql_Number(JugArr[19][0]) + ")"; break; }
                            if (JugArr[19][1].Trim() != "") Where = Where + "AND(tbl_S1.Number_S1>=" + Sql_Number(JugArr[19][1]) + ")";
                            if (JugArr[19][2].Trim() != "") Where = Where + "AND(tbl_S1.Number_S1<=" + Sql_Number(JugArr[19][2]) + ")";
                            break;
                        // Date cells count as empty when they are blank or hold "/  /", the text
                        // of an unfilled date mask after trimming. A filled column 0 gives an
                        // equality clause and skips the range. The dates are compared as quoted
                        // text, not converted.
                        case "تاریخ فاکتور": if (JugArr[20][0].Trim() != "" && JugArr[20][0].Trim() != "/  /") { Where = Where + "AND(Date_F_Kh=N'" + Sql_Text(JugArr[20][0]) + "')"; break; }
                            if (JugArr[20][1].Trim() != "" && JugArr[20][1].Trim() != "/  /") Where = Where + "AND(Date_F_Kh>='" + Sql_Text(JugArr[20][1]) + "')";
                            if (JugArr[20][2].Trim() != "" && JugArr[20][2].Trim() != "/  /") Where = Where + "AND(Date_F_Kh<='" + Sql_Text(JugArr[20][2]) + "')";
                            break;
                        // The registration date uses the same rules on Date_C_F_Kh.
                        case "تاریخ ثبت فاکتور": if (JugArr[21][0].Trim() != "" && JugArr[21][0].Trim() != "/  /") { Where = Where + "AND(Date_C_F_Kh=N'" + Sql_Text(JugArr[21][0]) + "')"; break; }
                            if (JugArr[21][1].Trim() != "" && JugArr[21][1].Trim() != "/  /") Where = Where + "AND(Date_C_F_Kh>='" + Sql_Text(JugArr[21][1]) + "')";
                            if (JugArr[21][2].Trim() != "" && JugArr[21][2].Trim() != "/  /") Where = Where + "AND(Date_C_F_Kh<='" + Sql_Text(JugArr[21][2]) + "')";
                            break;
                        // The two columns are boolean strings that Convert.ToBoolean must parse.
                        // Text other than True or False throws and ends up in the catch. If column
                        // 0 is true the filter is for True, otherwise column 1 chooses False, and
                        // if both are false no clause is added.
                        case "فاکتور های کنترل شده/نشده": if (Convert.ToBoolean(JugArr[22][0])) Where = Where + "AND(Controled_F_Kh=N'True')";
                            else if (Convert.ToBoolean(JugArr[22][1])) Where = Where + "AND(Controled_F_Kh=N'False')";
                            break;
                        case "هزینه سرشکن شده/نشده": if (Convert.ToBoolean(JugArr[23][0])) Where = Where + "AND(Haz_Shekan=N'True')";
                            else if (Convert.ToBoolean(JugArr[23][1])) Where = Where + "AND(Haz_Shekan=N'False')";
                            break;
                        // A zero ID_tbl_F_Kh means the row has no linked invoice, so the first
                        // option asks for non-zero and the second for zero.
                        case "به فاکتور خرید تبدیل شده/نشده": if (Convert.ToBoolean(JugArr[24][0])) Where = Where + "AND(ID_tbl_F_Kh!=0)";
                            else if (Convert.ToBoolean(JugArr[24][1])) Where = Where + "AND(ID_tbl_F_Kh=0)";
                            break;
                        // Column 0 turns the filter on and column 1 holds the user ID. Parsing it
                        // to int and back means only integer text reaches the SQL. Non-numeric
                        // text throws before anything is appended.
                        case "صادر کننده": if (Convert.ToBoolean(JugArr[25][0])) Where = Where + "AND(tbl_F_Kh.ID_tbl_Users=" + int.Parse(JugArr[25][1]).ToString() + ")";
                            break;
                    }
                }
                // Added after the loop whatever was selected, with a leading space, so the report
                // only covers rows whose Is_Suspend_F_Kh is 'True'.
                Where += " AND(Is_Suspend_F_Kh=N'True') ";
                // Passes the built Where along with the procedure name, the "Report_Print_F" mode,
                // 0L, the current financial-year ID and this form's name. The result replaces
                // dtSearch only if the call returns without throwing.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh", "Report_Print_F", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where, "frmTaminKonandegan_Anbar");
            }
            catch (Exception ex) { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign); }
        }
    }
}
