/*
 * Builds the SQL filter text for the purchase-side report from the criteria the user has picked,
 * then runs the report query with it. Each label in ListKharid selects one row of JugArr, and that
 * row's slots hold the user's values for that criterion. The matching case turns the first usable
 * slot, or a from/to pair, into an "AND(...)" fragment appended to the shared Where field. After
 * the loop a fixed suspension filter is added, and the whole string goes to the Factors call with
 * the current fiscal-year id; the result is kept in dtSearch. Any exception is shown to the user
 * in a message box rather than propagating.
 */
using FarsiMessageBox;
using System;
using System.Globalization;
using System.Windows.Forms;


namespace EvlaLix.Reports
{
    public partial class frmTaminKonandegan_Anbar : Form
    {


        /// <summary>
        /// Reads ListKharid and JugArr and writes the fields Where and dtSearch. JugArr must
        /// already hold a row for every criterion label that can appear in the list, because a
        /// missing row or a null slot throws and ends in the message box below.
        /// </summary>
        private void Create_Kharid_Query()
        {
            try
            {
                // Where is reset first so fragments from an earlier run are not carried into this
                // one.
                Where = "";

                // The loop counter i is a field, not a local, so this method shares it with any
                // other code of the form that uses i. Clauses are emitted in the order the labels
                // sit in the list. A label listed twice adds its fragment twice, and a label
                // matching no case adds nothing.
                for (i = 0; i < ListKharid.Items.Count; i++)
                {
                    switch (ListKharid.Items[i].ToString())
                    {
                        // JugArr[0] holds three boolean strings checked in order, and the first
                        // one that converts to true decides the purchase-type condition; the third
                        // choice leaves no type condition. Convert.ToBoolean on a string accepts
                        // only "True" or "False" text in any case, and null gives false. Any other
                        // text throws FormatException and lands in the catch.
                        case "نوع خرید":
                            if (Convert.ToBoolean(JugArr[0][0]) == true)
                            { Where = "AND(Type_Kharid=N'Kharid_Dakheli')"; }
                            else if (Convert.ToBoolean(JugArr[0][1]) == true)
                            { Where = "AND(Type_Kharid=N'Kharid_Varedaty')"; }
                            else if (Convert.ToBoolean(JugArr[0][2]) == true)
                            { Where = ""; }
                           
                            break;
                        // Text criteria share one layout of four slots tried in order, and the
                        // break inside each if means only the first non-empty slot is used. Slot 0
                        // gives an exact match, slot 1 a prefix match (value then %), slot 2 a
                        // contains match (% on both sides), and slot 3 a LIKE to which this code
                        // adds no wildcard. For example, slot 2 holding " abc " is trimmed to
                        // "abc", passed through SqlText and wrapped as LIKE N'%…%' on
                        // Name_TarafHesab. All four empty adds nothing.
                        case "نام تامین کننده":
                            if (JugArr[1][0].Trim() != "") { Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab=N'" + SqlText(JugArr[1][0].Trim()) + "')"; break; }
                            if (JugArr[1][1].Trim() != "") { Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + SqlText(JugArr[1][1].Trim()) + "%')"; break; }
                            if (JugArr[1][2].Trim() != "") { Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%" + SqlText(JugArr[1][2].Trim()) + "%')"; break; }
                            if (JugArr[1][3].Trim() != "") { Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + SqlText(JugArr[1][3].Trim()) + "')"; break; }
                            break;
                        // Same four-slot exact/prefix/contains/pattern layout as the name
                        // criterion, applied to the supplier code column. Values are compared as
                        // N'' text, not as numbers.
                        case "کد تامین کننده":
                            if (JugArr[2][0].Trim() != "") { Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab=N'" + SqlText(JugArr[2][0].Trim()) + "')"; break; }
                            if (JugArr[2][1].Trim() != "") { Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + SqlText(JugArr[2][1].Trim()) + "%')"; break; }
                            if (JugArr[2][2].Trim() != "") { Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'%" + SqlText(JugArr[2][2].Trim()) + "%')"; break; }
                            if (JugArr[2][3].Trim() != "") { Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + SqlText(JugArr[2][3].Trim()) + "')"; break; }
                            break;
                        // The group criterion refers to tbl_Group_TF by that name, and the
                        // fragment resolves only if the query run by Factors has a table or alias
                        // called that.
                        case "گروه تامین کننده":
                            if (JugArr[3][0].Trim() != "") { Where = Where + "AND(tbl_Group_TF.Name_Group=N'" + SqlText(JugArr[3][0].Trim()) + "')"; break; }
                            if (JugArr[3][1].Trim() != "") { Where = Where + "AND(tbl_Group_TF.Name_Group LIKE N'" + SqlText(JugArr[3][1].Trim()) + "%')"; break; }
                            if (JugArr[3][2].Trim() != "") { Where = Where + "AND(tbl_Group_TF.Name_Group LIKE N'%" + SqlText(JugArr[3][2].Trim()) + "%')"; break; }
                            if (JugArr[3][3].Trim() != "") { Where = Where + "AND(tbl_Group_TF.Name_Group LIKE N'" + SqlText(JugArr[3][3].Trim()) + "')"; break; }
                            break;
                        case "شماره ثبت/کد ملی تامین کننده":
                            if (JugArr[4][0].Trim() != "") { Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab=N'" + SqlText(JugArr[4][0].Trim()) + "')"; break; }
                            if (JugArr[4][1].Trim() != "") { Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + SqlText(JugArr[4][1].Trim()) + "%')"; break; }
                            if (JugArr[4][2].Trim() != "") { Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'%" + SqlText(JugArr[4][2].Trim()) + "%')"; break; }
                            if (JugArr[4][3].Trim() != "") { Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + SqlText(JugArr[4][3].Trim()) + "')"; break; }
                            break;
                        case "کد اقتصادی تامین کننده":
                            if (JugArr[5][0].Trim() != "") { Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab=N'" + SqlText(JugArr[5][0].Trim()) + "')"; break; }
                            if (JugArr[5][1].Trim() != "") { Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + SqlText(JugArr[5][1].Trim()) + "%')"; break; }
                            if (JugArr[5][2].Trim() != "") { Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'%" + SqlText(JugArr[5][2].Trim()) + "%')"; break; }
                            if (JugArr[5][3].Trim() != "") { Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + SqlText(JugArr[5][3].Trim()) + "')"; break; }
                            break;
                        // Province and city use the names tbl_Ostan1 and tbl_SharOstan1 in the
                        // same four-slot rule, so the report query needs those exact aliases.
                        case "استان تامین کننده":
                            if (JugArr[6][0].Trim() != "") { Where = Where + "AND(tbl_Ostan1.Name_Ostan=N'" + SqlText(JugArr[6][0].Trim()) + "')"; break; }
                            if (JugArr[6][1].Trim() != "") { Where = Where + "AND(tbl_Ostan1.Name_Ostan LIKE N'" + SqlText(JugArr[6][1].Trim()) + "%')"; break; }
                            if (JugArr[6][2].Trim() != "") { Where = Where + "AND(tbl_Ostan1.Name_Ostan LIKE N'%" + SqlText(JugArr[6][2].Trim()) + "%')"; break; }
                            if (JugArr[6][3].Trim() != "") { Where = Where + "AND(tbl_Ostan1.Name_Ostan LIKE N'" + SqlText(JugArr[6][3].Trim()) + "')"; break; }
                            break;
                        case "شهر تامین کننده":
                            if (JugArr[7][0].Trim() != "") { Where = Where + "AND(tbl_SharOstan1.Name_SharOstan=N'" + SqlText(JugArr[7][0].Trim()) + "')"; break; }
                            if (JugArr[7][1].Trim() != "") { Where = Where + "AND(tbl_SharOstan1.Name_SharOstan LIKE N'" + SqlText(JugArr[7][1].Trim()) + "%')"; break; }
                            if (JugArr[7][2].Trim() != "") { Where = Where + "AND(tbl_SharOstan1.Name_SharOstan LIKE N'%" + SqlText(JugArr[7][2].Trim()) + "%')"; break; }
                            if (JugArr[7][3].Trim() != "") { Where = Where + "AND(tbl_SharOstan1.Name_SharOstan LIKE N'" + SqlText(JugArr[7][3].Trim()) + "')"; break; }
                            break;
                        case "شرح":
                            if (JugArr[8][0].Trim() != "") { Where = Where + "AND(Desc_F_Kh=N'" + SqlText(JugArr[8][0].Trim()) + "')"; break; }
                            if (JugArr[8][1].Trim() != "") { Where = Where + "AND(Desc_F_Kh LIKE N'" + SqlText(JugArr[8][1].Trim()) + "%')"; break; }
                            if (JugArr[8][2].Trim() != "") { Where = Where + "AND(Desc_F_Kh LIKE N'%" + SqlText(JugArr[8][2].Trim()) + "%')"; break; }
                            if (JugArr[8][3].Trim() != "") { Where = Where + "AND(Desc_F_Kh LIKE N'" + SqlText(JugArr[8][3].Trim()) + "')"; break; }
                            break;
                        // Numeric criteria use a different layout. Slot 0 is an exact value, and
                        // its break skips the range. Otherwise slots 1 and 2 are independent
                        // inclusive lower and upper bounds, and either may be left empty for an
                        // open-ended range. Values pass through SqlNumber and are inserted without
                        // quotes.
                        case "شماره رسید انبار":
                            if (JugArr[9][0].Trim() != "") { Where = Where + "AND(Sh_R_Anb=" + SqlNumber(JugArr[9][0].Trim()) + ")"; break; }
                            // No break here, so a lower bound still lets the upper bound below be
                            // added. For example, slot 0 empty, slot 1 "10" and slot 2 "20" append
                            // a >= fragment then a <= fragment on Sh_R_Anb, selecting 10 through
                            // 20 inclusive if SqlNumber keeps those values as they are.
                            if (JugArr[9][1].Trim() != "") { Where = Where + "AND(Sh_R_Anb>=" + SqlNumber(JugArr[9][1].Trim()) + ")"; }
                            if (JugArr[9][2].Trim() != "") { Where = Where + "AND(Sh_R_Anb<=" + SqlNumber(JugArr[9][2].Trim()) + ")"; }
                            break;
                        case "شماره سفارش":
                            // Order number, and each numeric case after it through the accounting
                            // document number, repeat the exact-or-range rule on its own column.
                            if (JugArr[10][0].Trim() != "") { Where = Where + "AND(Sh_Sofa=" + SqlNumber(JugArr[10][0].Trim()) + ")"; break; }

                            if (JugArr[10][1].Trim() != "") { Where = Where + "AND(Sh_Sofa>=" + SqlNumber(JugArr[10][1].Trim()) + ")"; }
                            if (JugArr[10][2].Trim() != "") { Where = Where + "AND(Sh_Sofa<=" + SqlNumber(JugArr[10][2].Trim()) + ")"; }
                            break;
                        case "تخفیف نقدی":
                            if (JugArr[11][0].Trim() != "") { Where = Where + "AND(Tkh_N_F_Kh=" + SqlNumber(JugArr[11][0].Trim()) + ")"; break; }
                            if (JugArr[11][1].Trim() != "") { Where = Where + "AND(Tkh_N_F_Kh>=" + SqlNumber(JugArr[11][1].Trim()) + ")"; }
                            if (JugArr[11][2].Trim() != "") { Where = Where + "AND(Tkh_N_F_Kh<=" + SqlNumber(JugArr[11][2].Trim()) + ")"; }
                            break;
                        case "تخفیف کلی":
                            if (JugArr[12][0].Trim() != "") { Where = Where + "AND(Tkh_K_F_Kh=" + SqlNumber(JugArr[12][0].Trim()) + ")"; break; }
                            if (JugArr[12][1].Trim() != "") { Where = Where + "AND(Tkh_K_F_Kh>=" + SqlNumber(JugArr[12][1].Trim()) + ")"; }
                            if (JugArr[12][2].Trim() != "") { Where = Where + "AND(Tkh_K_F_Kh<=" + SqlNumber(JugArr[12][2].Trim()) + ")"; }
                            break;
                        case "مالیات":
                            if (JugArr[13][0].Trim() != "") { Where = Where + "AND(JM_F_Kh=" + SqlNumber(JugArr[13][0].Trim()) + ")"; break; }
                            if (JugArr[13][1].Trim() != "") { Where = Where + "AND(JM_F_Kh>=" + SqlNumber(JugArr[13][1].Trim()) + ")"; }
                            if (JugArr[13][2].Trim() != "") { Where = Where + "AND(JM_F_Kh<=" + SqlNumber(JugArr[13][2].Trim()) + ")"; }
                            break;
                        case "عوارض":
                            if (JugArr[14][0].Trim() != "") { Where = Where + "AND(JAv_F_Kh=" + SqlNumber(JugArr[14][0].Trim()) + ")"; break; }
                            if (JugArr[14][1].Trim() != "") { Where = Where + "AND(JAv_F_Kh>=" + SqlNumber(JugArr[14][1].Trim()) + ")"; }
                            if (JugArr[14][2].Trim() != "") { Where = Where + "AND(JAv_F_Kh<=" + SqlNumber(JugArr[14][2].Trim()) + ")"; }
                            break;
                        case "هزینه":
                            if (JugArr[15][0].Trim() != "") { Where = Where + "AND(J_Hz_F_Kh=" + SqlNumber(JugArr[15][0].Trim()) + ")"; break; }
                            if (JugArr[15][1].Trim() != "") { Where = Where + "AND(J_Hz_F_Kh>=" + SqlNumber(JugArr[15][1].Trim()) + ")"; }
                            if (JugArr[15][2].Trim() != "") { Where = Where + "AND(J_Hz_F_Kh<=" + SqlNumber(JugArr[15][2].Trim()) + ")"; }
                            break;
                        case "مبلغ":
                            if (JugArr[16][0].Trim() != "") { Where = Where + "AND(J_F_Kh=" + SqlNumber(JugArr[16][0].Trim()) + ")"; break; }
                            if (JugArr[16][1].Trim() != "") { Where = Where + "AND(J_F_Kh>=" + SqlNumber(JugArr[16][1].Trim()) + ")"; }
                            if (JugArr[16][2].Trim() != "") { Where = Where + "AND(J_F_Kh<=" + SqlNumber(JugArr[16][2].Trim()) + ")"; }
                            break;
                        case "باقیمانده":
                            if (JugArr[17][0].Trim() != "") { Where = Where + "AND(BAG_F_Kh=" + SqlNumber(JugArr[17][0].Trim()) + ")"; break; }
                            if (JugArr[17][1].Trim() != "") { Where = Where + "AND(BAG_F_Kh>=" + SqlNumber(JugArr[17][1].Trim()) + ")"; }
                            if (JugArr[17][2].Trim() != "") { Where = Where + "AND(BAG_F_Kh<=" + SqlNumber(JugArr[17][2].Trim()) + ")"; }
                            break;
                        case "شماره فاکتور":
                            if (JugArr[18][0].Trim() != "") { Where = Where + "AND(N_F_Kh=" + SqlNumber(JugArr[18][0].Trim()) + ")"; break; }
                            if (JugArr[18][1].Trim() != "") { Where = Where + "AND(N_F_Kh>=" + SqlNumber(JugArr[18][1].Trim()) + ")"; }
                            if (JugArr[18][2].Trim() != "") { Where = Where + "AND(N_F_Kh<=" + SqlNumber(JugArr[18][2].Trim()) + ")"; }
                            break;
                        case "شماره سند حسابداری":
                            if (JugArr[19][0].Trim() != "") { Where = Where + "AND(tbl_S1.Number_S1=" + SqlNumber(JugArr[19][0].Trim()) + ")"; break; }
                            if (JugArr[19][1].Trim() != "") { Where = Where + "AND(tbl_S1.Number_S1>=" + SqlNumber(JugArr[19][1].Trim()) + ")"; }
                            if (JugArr[19][2].Trim() != "") { Where = Where + "AND(tbl_S1.Number_S1<=" + SqlNumber(JugArr[19][2].Trim()) + ")"; }
                            break;
                        // Dates follow the exact-or-range rule too, but a slot counts as empty
                        // when its trimmed text is blank or is the literal "/  /". Values are
                        // quoted strings, so >= and <= compare them as text. The bounds order
                        // dates correctly only when every stored and entered date uses the same
                        // fixed-width, year-first layout.
                        case "تاریخ فاکتور":
                            if (JugArr[20][0].Trim() != "" && JugArr[20][0].Trim() != "/  /") { Where = Where + "AND(Date_F_Kh=N'" + SqlText(JugArr[20][0].Trim()) + "')"; break; }
                            if (JugArr[20][1].Trim() != "" && JugArr[20][1].Trim() != "/  /") { Where = Where + "AND(Date_F_Kh>='" + SqlText(JugArr[20][1].Trim()) + "')"; }
                            if (JugArr[20][2].Trim() != "" && JugArr[20][2].Trim() != "/  /") { Where = Where + "AND(Date_F_Kh<='" + SqlText(JugArr[20][2].Trim()) + "')"; }
                            break;
                        case "تاریخ ثبت فاکتور":
                            if (JugArr[21][0].Trim() != "" && JugArr[21][0].Trim() != "/  /") { Where = Where + "AND(Date_C_F_Kh=N'" + SqlText(JugArr[21][0].Trim()) + "')"; break; }
                            if (JugArr[21][1].Trim() != "" && JugArr[21][1].Trim() != "/  /") { Where = Where + "AND(Date_C_F_Kh>='" + SqlText(JugArr[21][1].Trim()) + "')"; }
                            if (JugArr[21][2].Trim() != "" && JugArr[21][2].Trim() != "/  /") { Where = Where + "AND(Date_C_F_Kh<='" + SqlText(JugArr[21][2].Trim()) + "')"; }
                            break;
                        // Each two-option flag criterion tests slot 0 first and breaks if it is
                        // true, so slot 1 is consulted only when slot 0 is false. Both false
                        // leaves the flag unfiltered. The flag columns are compared to the text
                        // N'True' or N'False'.
                        case "فاکتور های کنترل شده/نشده":      
                            if (Convert.ToBoolean(JugArr[22][0]) == true) { Where = Where + "AND(Controled_F_Kh=N'True')"; break; }
                            if (Convert.ToBoolean(JugArr[22][1]) == true) { Where = Where + "AND(Controled_F_Kh=N'False')"; }
                            break;
                        case "هزینه سرشکن شده/نشده":      
                            if (Convert.ToBoolean(JugArr[23][0]) == true) { Where = Where + "AND(Haz_Shekan=N'True')"; break; }
                            if (Convert.ToBoolean(JugArr[23][1]) == true) { Where = Where + "AND(Haz_Shekan=N'False')"; }
                            break;
                        // Here the choice is on ID_tbl_F_Kh: slot 0 keeps rows where it is
                        // non-zero, and slot 1 keeps rows where it is zero.
                        case "به فاکتور خرید تبدیل شده/نشده":      
                            if (Convert.ToBoolean(JugArr[24][0]) == true) { Where = Where + "AND(ID_tbl_F_Kh!=0)"; break; }
                            if (Convert.ToBoolean(JugArr[24][1]) == true) { Where = Where + "AND(ID_tbl_F_Kh=0)"; }
                            break;
                        case "صادر کننده":
                            // Slot 0 switches the issuer filter on and slot 1 holds the user id.
                            // int.Parse throws on blank or non-numeric text, which ends in the
                            // message box. Round-tripping through int also normalises the text, so
                            // "007" is emitted as 7.
                            if (Convert.ToBoolean(JugArr[25][0]) == true) { Where = Where + "AND(tbl_F_Kh.ID_tbl_Users=" + int.Parse(JugArr[25][1]).ToString() + ")"; }
                            break;

                    }
                }
                   // This is added after the loop on every run, so suspended rows are excluded
                   // whatever criteria are chosen, and Where is never empty when it reaches the
                   // query.
                   Where = Where + " AND(Is_Suspend_F_Kh=N'False') ";

                // Factors receives the procedure name, an action name, 0L, the current fiscal-year
                // id from GlobalVars, the built Where text and the form's name, and its result
                // replaces dtSearch. If building Where or this call throws, dtSearch keeps its
                // previous value.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh", "Report_Print_F", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where, "frmTaminKonandegan_Anbar");
            }
            catch (Exception ex)
            { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }
    }
}
