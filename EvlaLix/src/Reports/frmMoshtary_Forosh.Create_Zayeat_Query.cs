/*
 * Turns the search criteria the user picked into a chain of SQL conditions and runs the report
 * query with them. The form's ListForosh list decides which criteria apply and in what order. The
 * jagged JugArr array holds the entered values, one row per criterion. Each condition is appended
 * to the shared Where field, and the finished string goes to Exec_Proc_Func_Sql_class.Factors,
 * whose result is stored in the dtSearch field. A failure while building or running the query is
 * shown in a message box instead of propagating.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using FarsiMessageBox;
using DevComponents.DotNetBar;
using static ClassLayer.GlobalVars;
using EvlaLix.Reports;

namespace EvlaLix.Reports
{
    public partial class frmMoshtary_Forosh : Form
    {
        /// <summary>
        /// Relies on the form fields Where, i, JugArr, ListForosh and dtSearch, so JugArr must
        /// already be filled for every criterion listed in ListForosh. A missing row, or a null
        /// entry that a case trims, throws, and the catch below turns that into a message.
        /// </summary>
        private void Create_Zayeat_Query()
        {
            // One try covers both building and executing, so a bad value in any criterion stops
            // the whole search, and dtSearch keeps whatever it held before.
            try
            {
                // Reset first because Where is a field; without this a second search would append
                // to the previous call's conditions.
                Where = "";
                // i is a form field, not a local, so other code reading it sees it change during
                // the loop. Items are visited in list order, so conditions appear in Where in that
                // order, and a caption listed twice adds its condition twice.
                for (i = 0; i <= ListForosh.Items.Count - 1; i++)
                {
                    // Dispatch on the item's display text; a caption that matches no case adds
                    // nothing. Each case reads its own JugArr row, and no case here reads rows 8
                    // or 24.
                    switch (ListForosh.Items[i].ToString())
                    {
                        // Text criteria try four columns in order and use only the first non-blank
                        // one: 0 gives an exact match, 1 a starts-with LIKE, 2 a contains LIKE,
                        // and 3 a LIKE with the pattern as typed, so wildcards the user enters
                        // take effect. Example: the row {"", " Ali ", "x", ""} trims column 1 to
                        // "Ali", appends the LIKE with SqlText("Ali") followed by %, and ignores
                        // column 2.
                        case "نام مشتری":
                            // Every fragment starts with AND and has no separating space, so
                            // fragments chain directly. The finished string begins with AND when
                            // any criterion applied and is empty when none did.
                            if (JugArr[1][0].Trim() != "")
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab=N'" + SqlText(JugArr[1][0].Trim()) + "')";
                            else if (JugArr[1][1].Trim() != "")
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + SqlText(JugArr[1][1].Trim()) + "%')";
                            else if (JugArr[1][2].Trim() != "")
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%" + SqlText(JugArr[1][2].Trim()) + "%')";
                            else if (JugArr[1][3].Trim() != "")
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + SqlText(JugArr[1][3].Trim()) + "')";
                            break;
                        // Same four-column scheme, applied to the customer code compared as an N''
                        // Unicode literal.
                        case "کد مشتری":
                            if (JugArr[2][0].Trim() != "")
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab=N'" + SqlText(JugArr[2][0].Trim()) + "')";
                            else if (JugArr[2][1].Trim() != "")
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + SqlText(JugArr[2][1].Trim()) + "%')";
                            else if (JugArr[2][2].Trim() != "")
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'%" + SqlText(JugArr[2][2].Trim()) + "%')";
                            else if (JugArr[2][3].Trim() != "")
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + SqlText(JugArr[2][3].Trim()) + "')";
                            break;
                        // The group name uses the same exact, prefix, contains, raw-pattern order,
                        // but against tbl_Group_TF rather than tbl_TarafHesab.
                        case "گروه مشتری":
                            if (JugArr[3][0].Trim() != "")
                                Where += "AND(tbl_Group_TF.Name_Group=N'" + SqlText(JugArr[3][0].Trim()) + "')";
                            else if (JugArr[3][1].Trim() != "")
                                Where += "AND(tbl_Group_TF.Name_Group LIKE N'" + SqlText(JugArr[3][1].Trim()) + "%')";
                            else if (JugArr[3][2].Trim() != "")
                                Where += "AND(tbl_Group_TF.Name_Group LIKE N'%" + SqlText(JugArr[3][2].Trim()) + "%')";
                            else if (JugArr[3][3].Trim() != "")
                                Where += "AND(tbl_Group_TF.Name_Group LIKE N'" + SqlText(JugArr[3][3].Trim()) + "')";
                            break;
                        case "شماره ثبت/کد ملی مشتری":
                            if (JugArr[4][0].Trim() != "")
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab=N'" + SqlText(JugArr[4][0].Trim()) + "')";
                            else if (JugArr[4][1].Trim() != "")
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + SqlText(JugArr[4][1].Trim()) + "%')";
                            else if (JugArr[4][2].Trim() != "")
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'%" + SqlText(JugArr[4][2].Trim()) + "%')";
                            else if (JugArr[4][3].Trim() != "")
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + SqlText(JugArr[4][3].Trim()) + "')";
                            break;
                        case "کد اقتصادی مشتری":
                            if (JugArr[5][0].Trim() != "")
                                Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab=N'" + SqlText(JugArr[5][0].Trim()) + "')";
                            else if (JugArr[5][1].Trim() != "")
                                Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + SqlText(JugArr[5][1].Trim()) + "%')";
                            else if (JugArr[5][2].Trim() != "")
                                Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'%" + SqlText(JugArr[5][2].Trim()) + "%')";
                            else if (JugArr[5][3].Trim() != "")
                                Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + SqlText(JugArr[5][3].Trim()) + "')";
                            break;
                        // Name_Ostan and Name_SharOstan, in the next case, are written without a
                        // table prefix, unlike the customer columns above.
                        case "استان مشتری":
                            if (JugArr[6][0].Trim() != "")
                                Where += "AND(Name_Ostan=N'" + SqlText(JugArr[6][0].Trim()) + "')";
                            else if (JugArr[6][1].Trim() != "")
                                Where += "AND(Name_Ostan LIKE N'" + SqlText(JugArr[6][1].Trim()) + "%')";
                            else if (JugArr[6][2].Trim() != "")
                                Where += "AND(Name_Ostan LIKE N'%" + SqlText(JugArr[6][2].Trim()) + "%')";
                            else if (JugArr[6][3].Trim() != "")
                                Where += "AND(Name_Ostan LIKE N'" + SqlText(JugArr[6][3].Trim()) + "')";
                            break;
                        case "شهر مشتری":
                            if (JugArr[7][0].Trim() != "")
                                Where += "AND(Name_SharOstan=N'" + SqlText(JugArr[7][0].Trim()) + "')";
                            else if (JugArr[7][1].Trim() != "")
                                Where += "AND(Name_SharOstan LIKE N'" + SqlText(JugArr[7][1].Trim()) + "%')";
                            else if (JugArr[7][2].Trim() != "")
                                Where += "AND(Name_SharOstan LIKE N'%" + SqlText(JugArr[7][2].Trim()) + "%')";
                            else if (JugArr[7][3].Trim() != "")
                                Where += "AND(Name_SharOstan LIKE N'" + SqlText(JugArr[7][3].Trim()) + "')";
                            break;
                        // Dc_Z is read from row 9; the text cases skip straight from row 7.
                        case "شرح":
                            if (JugArr[9][0].Trim() != "")
                                Where += "AND(Dc_Z=N'" + SqlText(JugArr[9][0].Trim()) + "')";
                            else if (JugArr[9][1].Trim() != "")
                                Where += "AND(Dc_Z LIKE N'" + SqlText(JugArr[9][1].Trim()) + "%')";
                            else if (JugArr[9][2].Trim() != "")
                                Where += "AND(Dc_Z LIKE N'%" + SqlText(JugArr[9][2].Trim()) + "%')";
                            else if (JugArr[9][3].Trim() != "")
                                Where += "AND(Dc_Z LIKE N'" + SqlText(JugArr[9][3].Trim()) + "')";
                            break;
                        // Numeric criteria use three columns. Column 0 is an exact value and, when
                        // set, the range columns are ignored. Otherwise column 1 adds a >= lower
                        // bound and column 2 a <= upper bound, independently, so either end may
                        // stay open. Values pass through SqlNumber and are not quoted. Example:
                        // the row {"", "100", ""} appends only the Sh_R_Anb >= condition, an
                        // open-ended range.
                        case "شماره رسید انبار":
                            if (JugArr[10][0].Trim() != "")
                                Where += "AND(Sh_R_Anb=" + SqlNumber(JugArr[10][0].Trim()) + ")";
                            else
                            {
                                if (JugArr[10][1].Trim() != "")
                                    Where += "AND(Sh_R_Anb>=" + SqlNumber(JugArr[10][1].Trim()) + ")";
                                // A separate if, not else-if, so with both bounds filled, for
                                // example 100 and 200, two fragments are appended and both must
                                // hold. A lower bound above the upper bound simply matches no
                                // rows.
                                if (JugArr[10][2].Trim() != "")
                                    Where += "AND(Sh_R_Anb<=" + SqlNumber(JugArr[10][2].Trim()) + ")";
                            }
                            break;
                        // Sh_Sofa, and the discount, tax and charge columns in the cases after it,
                        // follow the same exact-or-range rule on their own rows, 11 through 16.
                        case "شماره سفارش":
                            if (JugArr[11][0].Trim() != "")
                                Where += "AND(Sh_Sofa=" + SqlNumber(JugArr[11][0].Trim()) + ")";
                            else
                            {
                                if (JugArr[11][1].Trim() != "")
                                    Where += "AND(Sh_Sofa>=" + SqlNumber(JugArr[11][1].Trim()) + ")";
                                if (JugArr[11][2].Trim() != "")
                                    Where += "AND(Sh_Sofa<=" + SqlNumber(JugArr[11][2].Trim()) + ")";
                            }
                            break;
                        case "تخفیف نقدی":
                            if (JugArr[12][0].Trim() != "")
                                Where += "AND(Tkh_N_Z=" + SqlNumber(JugArr[12][0].Trim()) + ")";
                            else
                            {
                                if (JugArr[12][1].Trim() != "")
                                    Where += "AND(Tkh_N_Z>=" + SqlNumber(JugArr[12][1].Trim()) + ")";
                                if (JugArr[12][2].Trim() != "")
                                    Where += "AND(Tkh_N_Z<=" + SqlNumber(JugArr[12][2].Trim()) + ")";
                            }
                            break;
                        case "تخفیف کلی":
                            if (JugArr[13][0].Trim() != "")
                                Where += "AND(Tkh_K_Z=" + SqlNumber(JugArr[13][0].Trim()) + ")";
                            else
                            {
                                if (JugArr[13][1].Trim() != "")
                                    Where += "AND(Tkh_K_Z>=" + SqlNumber(JugArr[13][1].Trim()) + ")";
                                if (JugArr[13][2].Trim() != "")
                                    Where += "AND(Tkh_K_Z<=" + SqlNumber(JugArr[13][2].Trim()) + ")";
                            }
                            break;
                        case "مالیات":
                            if (JugArr[14][0].Trim() != "")
                                Where += "AND(JM_Z=" + SqlNumber(JugArr[14][0].Trim()) + ")";
                            else
                            {
                                if (JugArr[14][1].Trim() != "")
                                    Where += "AND(JM_Z>=" + SqlNumber(JugArr[14][1].Trim()) + ")";
                                if (JugArr[14][2].Trim() != "")
                                    Where += "AND(JM_Z<=" + SqlNumber(JugArr[14][2].Trim()) + ")";
                            }
                            break;
                        case "عوارض":
                            if (JugArr[15][0].Trim() != "")
                                Where += "AND(JAv_Z=" + SqlNumber(JugArr[15][0].Trim()) + ")";
                            else
                            {
                                if (JugArr[15][1].Trim() != "")
                                    Where += "AND(JAv_Z>=" + SqlNumber(JugArr[15][1].Trim()) + ")";
                                if (JugArr[15][2].Trim() != "")
                                    Where += "AND(JAv_Z<=" + SqlNumber(JugArr[15][2].Trim()) + ")";
                            }
                            break;
                        case "هزینه":
                            if (JugArr[16][0].Trim() != "")
                                Where += "AND(J_Hz_Z=" + SqlNumber(JugArr[16][0].Trim()) + ")";
                            else
                            {
                                if (JugArr[16][1].Trim() != "")
                                    Where += "AND(J_Hz_Z>=" + SqlNumber(JugArr[16][1].Trim()) + ")";
                                if (JugArr[16][2].Trim() != "")
                                    Where += "AND(J_Hz_Z<=" + SqlNumber(JugArr[16][2].Trim()) + ")";
                            }
                            break;
                        // J_Z, BG_Z and N_Z use the same rule on rows 17 to 19, again without a
                        // table prefix.
                        case "مبلغ":
                            if (JugArr[17][0].Trim() != "")
                                Where += "AND(J_Z=" + SqlNumber(JugArr[17][0].Trim()) + ")";
                            else
                            {
                                if (JugArr[17][1].Trim() != "")
                                    Where += "AND(J_Z>=" + SqlNumber(JugArr[17][1].Trim()) + ")";
                                if (JugArr[17][2].Trim() != "")
                                    Where += "AND(J_Z<=" + SqlNumber(JugArr[17][2].Trim()) + ")";
                            }
                            break;
                        case "باقیمانده":
                            if (JugArr[18][0].Trim() != "")
                                Where += "AND(BG_Z=" + SqlNumber(JugArr[18][0].Trim()) + ")";
                            else
                            {
                                if (JugArr[18][1].Trim() != "")
                                    Where += "AND(BG_Z>=" + SqlNumber(JugArr[18][1].Trim()) + ")";
                                if (JugArr[18][2].Trim() != "")
                                    Where += "AND(BG_Z<=" + SqlNumber(JugArr[18][2].Trim()) + ")";
                            }
                            break;
                        case "شماره فاکتور":
                            if (JugArr[19][0].Trim() != "")
                                Where += "AND(N_Z=" + SqlNumber(JugArr[19][0].Trim()) + ")";
                            else
                            {
                                if (JugArr[19][1].Trim() != "")
                                    Where += "AND(N_Z>=" + SqlNumber(JugArr[19][1].Trim()) + ")";
                                if (JugArr[19][2].Trim() != "")
                                    Where += "AND(N_Z<=" + SqlNumber(JugArr[19][2].Trim()) + ")";
                            }
                            break;
                        // Number_S1 is the only numeric criterion qualified with a table name,
                        // tbl_S1.
                        case "شماره سند حسابداری":
                            if (JugArr[20][0].Trim() != "")
                                Where += "AND(tbl_S1.Number_S1=" + SqlNumber(JugArr[20][0].Trim()) + ")";
                            else
                            {
                                if (JugArr[20][1].Trim() != "")
                                    Where += "AND(tbl_S1.Number_S1>=" + SqlNumber(JugArr[20][1].Trim()) + ")";
                                if (JugArr[20][2].Trim() != "")
                                    Where += "AND(tbl_S1.Number_S1<=" + SqlNumber(JugArr[20][2].Trim()) + ")";
                            }
                            break;
                        // Dates follow the numeric layout but compare quoted text. After trimming,
                        // a value equal to "/  /" counts as blank, just like an empty string. The
                        // range checks are text comparisons, so they follow date order only when
                        // every date is written in the same fixed-width form.
                        case "تاریخ فاکتور":
                            if (JugArr[21][0].Trim() != "" && JugArr[21][0].Trim() != "/  /")
                                Where += "AND(Dt_Z=N'" + SqlText(JugArr[21][0].Trim()) + "')";
                            else
                            {
                                if (JugArr[21][1].Trim() != "" && JugArr[21][1].Trim() != "/  /")
                                    Where += "AND(Dt_Z>='" + SqlText(JugArr[21][1].Trim()) + "')";
                                if (JugArr[21][2].Trim() != "" && JugArr[21][2].Trim() != "/  /")
                                    Where += "AND(Dt_Z<='" + SqlText(JugArr[21][2].Trim()) + "')";
                            }
                            break;
                        // Same handling for Dt_C_Z, read from row 22.
                        case "تاریخ ثبت فاکتور":
                            if (JugArr[22][0].Trim() != "" && JugArr[22][0].Trim() != "/  /")
                                Where += "AND(Dt_C_Z=N'" + SqlText(JugArr[22][0].Trim()) + "')";
                            else
                            {
                                if (JugArr[22][1].Trim() != "" && JugArr[22][1].Trim() != "/  /")
                                    Where += "AND(Dt_C_Z>='" + SqlText(JugArr[22][1].Trim()) + "')";
                                if (JugArr[22][2].Trim() != "" && JugArr[22][2].Trim() != "/  /")
                                    Where += "AND(Dt_C_Z<='" + SqlText(JugArr[22][2].Trim()) + "')";
                            }
                            break;
                        // Row 23 holds two flag strings read with Convert.ToBoolean. If column 0
                        // is true, only rows whose Conred_Z is 'True' are kept. Otherwise, if
                        // column 1 is true, only rows with 'False' are kept. If neither is set, no
                        // filter is added. A string other than True or False (any case,
                        // surrounding whitespace allowed) throws FormatException, which is caught
                        // below, while a null string reads as false.
                        case "فاکتور های کنترل شده/نشده":
                            if (Convert.ToBoolean(JugArr[23][0]))
                                Where += "AND(Conred_Z=N'True')";
                            else if (Convert.ToBoolean(JugArr[23][1]))
                                Where += "AND(Conred_Z=N'False')";
                            break;
                        // Row 25 column 0 is the flag that enables this filter, and column 1 is
                        // the user ID. int.Parse makes the ID a whole number before it is placed
                        // unquoted in the SQL. A non-numeric or out-of-range ID throws and lands
                        // in the catch.
                        case "صادر کننده":
                            if (Convert.ToBoolean(JugArr[25][0]))
                                Where += "AND(tbl_Z.ID_tbl_Users="
                                         + int.Parse(JugArr[25][1]) + ")";
                            break;
                    }
                }
                // Runs once, after all listed criteria are appended. It passes the procedure and
                // action names, 0, the global Global_ID_tbl_SalMaly value, the built Where string
                // and this form's name. dtSearch is replaced only when this call returns without
                // throwing.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Z", "Report_Print_Z",
                    0, Global_ID_tbl_SalMaly, Where, "frmMoshtary_Forosh");
            }
            catch (Exception po)
            {
                // Shows the exception text in a right-aligned message box with an OK button and
                // exclamation icon. The exception is not rethrown, so a caller can only notice the
                // failure by dtSearch not having changed.
                FarsiMessageBox.MsgBox.ShowMessage(
                    0, po.Message, "خطا", "تایید", "بله",
                    "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign
                );
            }
        }


    }
}
