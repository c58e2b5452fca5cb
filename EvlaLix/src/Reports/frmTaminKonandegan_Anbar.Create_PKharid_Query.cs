/*
 * Builds a SQL filter from the criteria picked in a report form's search list, then runs the
 * report query with it. Create_PKharid_Query walks the items of ListKharid. For each item it reads
 * the entered values from the matching row of JugArr and appends an AND(...) clause to the form's
 * Where string. Text values go through Sql_Str and numeric values through Sql_Num before they are
 * spliced in. The finished Where is passed to GlobalVars.Exec_Proc_Func_Sql_class.Factors, and the
 * returned result is stored in dtSearch. Any exception along the way is shown in a message box.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Reports
{
    public partial class frmTaminKonandegan_Anbar : Form
    {
        /// <summary>
        /// Doubles each single quote so a value stays inside the N'...' literal it is placed in,
        /// e.g. O'Neil becomes O''Neil. Only quotes are changed, so % and _ typed by the user still
        /// act as LIKE wildcards.
        /// </summary>
        private static string Sql_Str(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Screens a value that is spliced into SQL without quotes. Only text that parses as a
        /// decimal under the invariant culture gets through.
        /// </summary>
        private static string Sql_Num(string value)
        {
            decimal number;
            // The original string is returned, not the parsed number. The allowed styles permit
            // only a leading sign and a dot. "-12.5" passes unchanged, while "1,000", "1e3" and "
            // 5" all fail because thousands separators, exponents and surrounding spaces are not
            // allowed. Callers trim first, so the space case does not arise from them.
            if (decimal.TryParse(value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number)) return value;
            // Any non-numeric text becomes the SQL literal NULL instead of reaching the query. For
            // example, "abc" for the receipt number yields AND(Sh_R_Anb=NULL).
            return "NULL";
        }

        /// <summary>
        /// The result depends on the order of ListKharid's items, because clauses are appended in
        /// list order. Item texts must equal the case labels exactly; an item with any other text
        /// adds nothing.
        /// </summary>
        private void Create_PKharid_Query()
        {
            try
            {
                // Where is a form field, so it must be cleared here. Otherwise clauses from an
                // earlier search would stay in front of the new ones.
                Where = "";
                // The counter i is a form field, not a local, so its value after the loop equals
                // the item count.
                for (i = 0; i < ListKharid.Items.Count; i++)//برای همه آیتم های داخل لیست جستجو
                {
                    String Item_Name = ListKharid.Items[i].ToString();
                    #region حلقه سوئیچ
                    switch (Item_Name)
                    {
                        case "نوع خرید": //نوع خرید
                            // Unlike every other case, this one assigns Where instead of
                            // appending. It discards any clauses built for earlier list items. If
                            // the third option is set, Where becomes empty. If no option is set,
                            // Where is left as it was.
                            if (Convert.ToBoolean(JugArr[0][0])) Where = "AND(Type_Kharid=N'Kharid_Dakheli')";
                            else if (Convert.ToBoolean(JugArr[0][1])) Where = "AND(Type_Kharid=N'Kharid_Varedaty')";
                            else if (Convert.ToBoolean(JugArr[0][2])) Where = "";
                            break;
                        case "نام تامین کننده": //نام تامین کننده
                            // The four slots of a text criterion are tried in order, and only the
                            // first non-empty one is used. Slot 0 is an exact match. Slot 1 is a
                            // prefix match (value%). Slot 2 is a contains match (%value%). Slot 3
                            // is a LIKE with no added wildcards, so the user's own pattern
                            // applies. For example, {"", "Ali", "", ""} appends
                            // AND(tbl_TarafHesab.Name_TarafHesab LIKE N'Ali%').
                            if (JugArr[1][0].Trim() != "") Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab=N'" + Sql_Str(JugArr[1][0].Trim()) + "')";
                            else if (JugArr[1][1].Trim() != "") Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + Sql_Str(JugArr[1][1].Trim()) + "%')";
                            else if (JugArr[1][2].Trim() != "") Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%" + Sql_Str(JugArr[1][2].Trim()) + "%')";
                            else if (JugArr[1][3].Trim() != "") Where = Where + "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + Sql_Str(JugArr[1][3].Trim()) + "')";
                            break;
                        case "کد تامین کننده": //کد تامین کننده
                            // Supplier code, national/registration code, group, province, city and
                            // description below all follow the same four-slot pattern, each on its
                            // own column.
                            if (JugArr[2][0].Trim() != "") Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab=N'" + Sql_Str(JugArr[2][0].Trim()) + "')";
                            else if (JugArr[2][1].Trim() != "") Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + Sql_Str(JugArr[2][1].Trim()) + "%')";
                            else if (JugArr[2][2].Trim() != "") Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'%" + Sql_Str(JugArr[2][2].Trim()) + "%')";
                            else if (JugArr[2][3].Trim() != "") Where = Where + "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + Sql_Str(JugArr[2][3].Trim()) + "')";
                            break;
                        case "گروه تامین کننده": //گروه تامین کننده
                            if (JugArr[3][0].Trim() != "") Where = Where + "AND(tbl_Group_TF.Name_Group=N'" + Sql_Str(JugArr[3][0].Trim()) + "')";
                            else if (JugArr[3][1].Trim() != "") Where = Where + "AND(tbl_Group_TF.Name_Group LIKE N'" + Sql_Str(JugArr[3][1].Trim()) + "%')";
                            else if (JugArr[3][2].Trim() != "") Where = Where + "AND(tbl_Group_TF.Name_Group LIKE N'%" + Sql_Str(JugArr[3][2].Trim()) + "%')";
                            else if (JugArr[3][3].Trim() != "") Where = Where + "AND(tbl_Group_TF.Name_Group LIKE N'" + Sql_Str(JugArr[3][3].Trim()) + "')";
                            break;
                        case "شماره ثبت/کد ملی تامین کننده": //شماره ثبت
                            if (JugArr[4][0].Trim() != "") Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab=N'" + Sql_Str(JugArr[4][0].Trim()) + "')";
                            else if (JugArr[4][1].Trim() != "") Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + Sql_Str(JugArr[4][1].Trim()) + "%')";
                            else if (JugArr[4][2].Trim() != "") Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'%" + Sql_Str(JugArr[4][2].Trim()) + "%')";
                            else if (JugArr[4][3].Trim() != "") Where = Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + Sql_Str(JugArr[4][3].Trim()) + "')";
                            break;
                        case "کد اقتصادی تامین کننده": //کد اقتصادی
                            if (JugArr[5][0].Trim() != "") Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab=N'" + Sql_Str(JugArr[5][0].Trim()) + "')";
                            else if (JugArr[5][1].Trim() != "") Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + Sql_Str(JugArr[5][1].Trim()) + "%')";
                            else if (JugArr[5][2].Trim() != "") Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'%" + Sql_Str(JugArr[5][2].Trim()) + "%')";
                            else if (JugArr[5][3].Trim() != "") Where = Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + Sql_Str(JugArr[5][3].Trim()) + "')";
                            break;
                        case "استان تامین کننده": //استان
                            if (JugArr[6][0].Trim() != "") Where = Where + "AND(tbl_Ostan1.Name_Ostan=N'" + Sql_Str(JugArr[6][0].Trim()) + "')";
                            else if (JugArr[6][1].Trim() != "") Where = Where + "AND(tbl_Ostan1.Name_Ostan LIKE N'" + Sql_Str(JugArr[6][1].Trim()) + "%')";
                            else if (JugArr[6][2].Trim() != "") Where = Where + "AND(tbl_Ostan1.Name_Ostan LIKE N'%" + Sql_Str(JugArr[6][2].Trim()) + "%')";
                            else if (JugArr[6][3].Trim() != "") Where = Where + "AND(tbl_Ostan1.Name_Ostan LIKE N'" + Sql_Str(JugArr[6][3].Trim()) + "')";
                            break;
                        case "شهر تامین کننده": //شهر
                            if (JugArr[7][0].Trim() != "") Where = Where + "AND(tbl_SharOstan1.Name_SharOstan=N'" + Sql_Str(JugArr[7][0].Trim()) + "')";
                            else if (JugArr[7][1].Trim() != "") Where = Where + "AND(tbl_SharOstan1.Name_SharOstan LIKE N'" + Sql_Str(JugArr[7][1].Trim()) + "%')";
                            else if (JugArr[7][2].Trim() != "") Where = Where + "AND(tbl_SharOstan1.Name_SharOstan LIKE N'%" + Sql_Str(JugArr[7][2].Trim()) + "%')";
                            else if (JugArr[7][3].Trim() != "") Where = Where + "AND(tbl_SharOstan1.Name_SharOstan LIKE N'" + Sql_Str(JugArr[7][3].Trim()) + "')";
                            break;
                        case "شرح": //شرح
                            if (JugArr[8][0].Trim() != "") Where = Where + "AND(Dsc_P_Kh=N'" + Sql_Str(JugArr[8][0].Trim()) + "')";
                            else if (JugArr[8][1].Trim() != "") Where = Where + "AND(Dsc_P_Kh LIKE N'" + Sql_Str(JugArr[8][1].Trim()) + "%')";
                            else if (JugArr[8][2].Trim() != "") Where = Where + "AND(Dsc_P_Kh LIKE N'%" + Sql_Str(JugArr[8][2].Trim()) + "%')";
                            else if (JugArr[8][3].Trim() != "") Where = Where + "AND(Dsc_P_Kh LIKE N'" + Sql_Str(JugArr[8][3].Trim()) + "')";
                            break;
                        case "شماره رسید انبار":
                            // For a numeric criterion, slot 0 is an exact value and takes
                            // precedence. Only when it is empty are slots 1 and 2 read as a lower
                            // and an upper bound.
                            if (JugArr[9][0].Trim() != "") Where = Where + "AND(Sh_R_Anb=" + Sql_Num(JugArr[9][0].Trim()) + ")";
                            else
                            {
                                // The two bounds are independent, so either one alone gives an
                                // open range. For example, {"", "100", "200"} appends
                                // AND(Sh_R_Anb>=100)AND(Sh_R_Anb<=200), and {"", "100", ""}
                                // appends only the first clause.
                                if (JugArr[9][1].Trim() != "") Where = Where + "AND(Sh_R_Anb>=" + Sql_Num(JugArr[9][1].Trim()) + ")";
                                if (JugArr[9][2].Trim() != "") Where = Where + "AND(Sh_R_Anb<=" + Sql_Num(JugArr[9][2].Trim()) + ")";
                            }
                            break;
                        case "شماره سفارش":
                            if (JugArr[10][0].Trim() != "") Where = Where + "AND(Sh_Sofa=" + Sql_Num(JugArr[10][0].Trim()) + ")";
                            else
                            {
                                if (JugArr[10][1].Trim() != "") Where = Where + "AND(Sh_Sofa>=" + Sql_Num(JugArr[10][1].Trim()) + ")";
                                if (JugArr[10][2].Trim() != "") Where = Where + "AND(Sh_Sofa<=" + Sql_Num(JugArr[10][2].Trim()) + ")";
                            }
                            break;

                        case "تخفیف نقدی": //تخفیف نقدی
                             // Order number, cash discount, overall discount, tax, duty, cost,
                             // amount, remainder, invoice number and voucher number all use the
                             // same exact-or-range pattern on their own columns.
                             if (JugArr[11][0].Trim() != "") Where = Where + "AND(Tkh_N_P_Kh=" + Sql_Num(JugArr[11][0].Trim()) + ")";
                            else
                            {
                                if (JugArr[11][1].Trim() != "") Where = Where + "AND(Tkh_N_P_Kh>=" + Sql_Num(JugArr[11][1].Trim()) + ")";
                                if (JugArr[11][2].Trim() != "") Where = Where + "AND(Tkh_N_P_Kh<=" + Sql_Num(JugArr[11][2].Trim()) + ")";
                            }
                            break;
                        case "تخفیف کلی": //تخفیف کلی
                             if (JugArr[12][0].Trim() != "") Where = Where + "AND(Tkh_K_P_Kh=" + Sql_Num(JugArr[12][0].Trim()) + ")";
                            else
                            {
                                if (JugArr[12][1].Trim() != "") Where = Where + "AND(Tkh_K_P_Kh>=" + Sql_Num(JugArr[12][1].Trim()) + ")";
                                if (JugArr[12][2].Trim() != "") Where = Where + "AND(Tkh_K_P_Kh<=" + Sql_Num(JugArr[12][2].Trim()) + ")";
                            }
                            break;
                        case "مالیات": //مالیات
                            if (JugArr[13][0].Trim() != "") Where = Where + "AND(JM_P_Kh=" + Sql_Num(JugArr[13][0].Trim()) + ")";
                            else
                            {
                                if (JugArr[13][1].Trim() != "") Where = Where + "AND(JM_P_Kh>=" + Sql_Num(JugArr[13][1].Trim()) + ")";
                                if (JugArr[13][2].Trim() != "") Where = Where + "AND(JM_P_Kh<=" + Sql_Num(JugArr[13][2].Trim()) + ")";
                            }
                            break;
                        case "عوارض": //عوارض
                            if (JugArr[14][0].Trim() != "") Where = Where + "AND(JAv_P_Kh=" + Sql_Num(JugArr[14][0].Trim()) + ")";
                            else
                            {
                                if (JugArr[14][1].Trim() != "") Where = Where + "AND(JAv_P_Kh>=" + Sql_Num(JugArr[14][1].Trim()) + ")";
                                if (JugArr[14][2].Trim() != "") Where = Where + "AND(JAv_P_Kh<=" + Sql_Num(JugArr[14][2].Trim()) + ")";
                            }
                            break;
                        case "هزینه": //هزینه
                           if (JugArr[15][0].Trim() != "") Where = Where + "AND(J_Hz_P_Kh=" + Sql_Num(JugArr[15][0].Trim()) + ")";
                            else
                            {
                                if (JugArr[15][1].Trim() != "") Where = Where + "AND(J_Hz_P_Kh>=" + Sql_Num(JugArr[15][1].Trim()) + ")";
                                if (JugArr[15][2].Trim() != "") Where = Where + "AND(J_Hz_P_Kh<=" + Sql_Num(JugArr[15][2].Trim()) + ")";
                            }
                            break;
                        case "مبلغ": //مبلغ
                            if (JugArr[16][0].Trim() != "") Where = Where + "AND(J_P_Kh=" + Sql_Num(JugArr[16][0].Trim()) + ")";
                            else
                            {
                                if (JugArr[16][1].Trim() != "") Where = Where + "AND(J_P_Kh>=" + Sql_Num(JugArr[16][1].Trim()) + ")";
                                if (JugArr[16][2].Trim() != "") Where = Where + "AND(J_P_Kh<=" + Sql_Num(JugArr[16][2].Trim()) + ")";
                            }
                            break;
                        case "باقیمانده":
                            if (JugArr[17][0].Trim() != "") Where = Where + "AND(=" + Sql_Num(JugArr[17][0].Trim()) + ")";
                            else
                            {
                                if (JugArr[17][1].Trim() != "") Where = Where + "AND(>=" + Sql_Num(JugArr[17][1].Trim()) + ")";
                                if (JugArr[17][2].Trim() != "") Where = Where + "AND(<=" + Sql_Num(JugArr[17][2].Trim()) + ")";
                            }
                            break;
                        case "شماره فاکتور":
                            if (JugArr[18][0].Trim() != "") Where = Where + "AND(N_P_Kh=" + Sql_Num(JugArr[18][0].Trim()) + ")";
                            else
                            {
                                if (JugArr[18][1].Trim() != "") Where = Where + "AND(N_P_Kh>=" + Sql_Num(JugArr[18][1].Trim()) + ")";
                                if (JugArr[18][2].Trim() != "") Where = Where + "AND(N_P_Kh<=" + Sql_Num(JugArr[18][2].Trim()) + ")";
                            }
                            break;
                        case "شماره سند حسابداری": //شماره سند حسابداری
                            // The voucher number is qualified with tbl_S1, while most of the
                            // numeric columns above are unqualified.
                            if (JugArr[19][0].Trim() != "") Where = Where + "AND(tbl_S1.Number_S1=" + Sql_Num(JugArr[19][0].Trim()) + ")";
                            else 
                            {
                                if (JugArr[19][1].Trim() != "") Where = Where + "AND(tbl_S1.Number_S1>=" + Sql_Num(JugArr[19][1].Trim()) + ")";
                                if (JugArr[19][2].Trim() != "") Where = Where + "AND(tbl_S1.Number_S1<=" + Sql_Num(JugArr[19][2].Trim()) + ")";
                            }
                            break;
                        case "تاریخ فاکتور": //تاریخ فاکتور
                            // For the date criteria, the bare separator text "/  /" is treated
                            // like an empty field. The exact-match value is written as N'...', but
                            // the range bounds are plain '...' literals.
                            if (JugArr[20][0].Trim() != "" && JugArr[20][0].Trim() != "/  /") Where = Where + "AND(Dte_P_Kh=N'" + Sql_Str(JugArr[20][0].Trim()) + "')";
                            else
                            {
                                // The bounds are compared as text, so the range follows the string
                                // order of the stored values.
                                if (JugArr[20][1].Trim() != "" && JugArr[20][1].Trim() != "/  /") Where = Where + "AND(Dte_P_Kh>='" + Sql_Str(JugArr[20][1].Trim()) + "')";
                                if (JugArr[20][2].Trim() != "" && JugArr[20][2].Trim() != "/  /") Where = Where + "AND(Dte_P_Kh<='" + Sql_Str(JugArr[20][2].Trim()) + "')";
                            }
                            break;
                        case "تاریخ ثبت فاکتور": //تاریخ ثبت فاکتور
                            if (JugArr[21][0].Trim() != "" && JugArr[21][0].Trim() != "/  /") Where = Where + "AND(Dte_C_P_Kh=N'" + Sql_Str(JugArr[21][0].Trim()) + "')";
                            else
                            {
                                if (JugArr[21][1].Trim() != "" && JugArr[21][1].Trim() != "/  /") Where = Where + "AND(Dte_C_P_Kh>='" + Sql_Str(JugArr[21][1].Trim()) + "')";
                                if (JugArr[21][2].Trim() != "" && JugArr[21][2].Trim() != "/  /") Where = Where + "AND(Dte_C_P_Kh<='" + Sql_Str(JugArr[21][2].Trim()) + "')";
                            }
                            break;
                        case "فاکتور های کنترل شده/نشده": //فاکتور
                            // The flags are strings read with Convert.ToBoolean. "True" or "False"
                            // in any case is accepted, a null string reads as false, and any other
                            // text throws a FormatException, which lands in the catch. When both
                            // flags are false, no clause is added.
                            if (Convert.ToBoolean(JugArr[22][0])) Where = Where + "AND(Controled_P_Kh=N'True')";
                            else if (Convert.ToBoolean(JugArr[22][1])) Where = Where + "AND(Controled_P_Kh=N'False')";
                            break;
                        case "هزینه سرشکن شده/نشده": //هزینه
                            if (Convert.ToBoolean(JugArr[23][0])) Where = Where + "AND(Haz_Shekan=N'True')";
                            else if (Convert.ToBoolean(JugArr[23][1])) Where = Where + "AND(Haz_Shekan=N'False')";
                            break;
                        case "به فاکتور خرید تبدیل شده/نشده": //فاکتور خرید
                            // A non-zero ID_tbl_F_Kh is the "converted" state and zero is the "not
                            // converted" state. When neither flag is set, the criterion adds
                            // nothing.
                            if (Convert.ToBoolean(JugArr[24][0])) Where = Where + "AND(ID_tbl_F_Kh!=0)";
                            else if (Convert.ToBoolean(JugArr[24][1])) Where = Where + "AND(ID_tbl_F_Kh=0)";
                            break;
                        case "صادر کننده": //صادر کننده
                            // Slot 0 turns the issuer filter on, and slot 1 holds the user ID.
                            // Parsing it with int.Parse and printing it back means only an integer
                            // reaches the SQL, e.g. "007" becomes 7. Text that is not an integer
                            // throws and is reported by the catch.
                            if (Convert.ToBoolean(JugArr[25][0])) Where = Where+"AND(tbl_P_Kh.ID_tbl_Users=" + int.Parse(JugArr[25][1]).ToString() + ")";
                            break;
                    }
                    #endregion
                }
                // Where is passed as one argument together with the current
                // GlobalVars.Global_ID_tbl_SalMaly and the form's name. dtSearch is replaced only
                // when every clause has been built and this call returns.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh", "Report_Print_PF", 0, GlobalVars.Global_ID_tbl_SalMaly, Where, "frmTaminKonandegan_Anbar");
            }
            catch (Exception ex)
            {
                // Every exception ends here, including format errors from the boolean and integer
                // parses and out-of-range indexes in JugArr. The method then returns normally.
                // dtSearch keeps its previous value, and Where may hold only the clauses built
                // before the failure.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
