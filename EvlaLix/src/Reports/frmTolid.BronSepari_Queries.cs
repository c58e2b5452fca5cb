/*
 * Turns the filter items a user has placed in one of the form's list boxes into a SQL condition
 * string, hands it to a stored procedure, and stores the table that comes back in dtSearch. Each
 * of the four builders clears the shared Where and i fields, walks its list box in order, reads
 * the JugArr row tied to each item caption, and appends AND-prefixed fragments. Text values go
 * through Sql_Str and numbers through Sql_Num before they are concatenated. Type_Call_This_Page
 * picks the report mode passed to the procedure. The cmb handlers fill JugArr row 2 from a group
 * picker dialog, so the product-group filter has an id to use.
 */
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Reports
{
    public partial class frmTolid : Form
    {
        /// <summary>
        /// Returns the trimmed text with each single quote doubled so it can sit inside an N'...'
        /// literal; for example "  a'b " becomes "a''b". Callers add the surrounding quotes and any
        /// LIKE wildcards themselves, and a null value throws from Trim, which the builders' catch
        /// blocks turn into a message box.
        /// </summary>
        private static string Sql_Str(string value)
        {
            return value.Trim().Replace("'", "''");
        }

        /// <summary>
        /// Writes a user-typed number as an invariant-culture numeric literal, or the bare text
        /// NULL when it does not parse. NumberStyles.Number accepts surrounding spaces, a leading
        /// or trailing sign, thousands commas and a decimal point, so " 1,250.5 " becomes "1250.5"
        /// and "-3" stays "-3". Anything else, such as "12a" or an empty string, yields NULL, which
        /// is concatenated unquoted into the condition.
        /// </summary>
        private static string Sql_Num(string value)
        {
            decimal number;
            // Parsing and formatting both use the invariant culture, so the decimal separator in
            // the emitted SQL is '.' whatever the machine's regional settings. decimal keeps the
            // typed scale, so "12.50" is written as 12.50.
            if (decimal.TryParse(value.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                return number.ToString(CultureInfo.InvariantCulture);
            return "NULL";
        }

        /// <summary>
        /// Builds the condition for the send reports filtered by item and runs their summary or
        /// detail variant. For each caption in ListKala it reads one JugArr row. Text captions use
        /// slot 0 for an exact match and slots 1 to 3 for starts-with, contains and ends-with,
        /// checked in that order so only the first non-blank slot applies. Number and date captions
        /// use slot 0 as an exact value and slots 1 and 2 as an inclusive lower and upper bound.
        /// </summary>
        private void Create_Tajmi_Riz_Send_BronSepari_Ba_Kal_Query()
        {
            try
            {
                // Where and i are form fields shared by all the builders, so both are reset here.
                // Without this a second search would keep the previous run's fragments and would
                // start the loop past the end of the list.
                Where = "";
                i = 0;

                // The loop order only decides the order of fragments in Where. The JugArr row read
                // for a caption is fixed by the caption, not by its position i in the list, and a
                // caption that matches no case adds nothing.
                while (i < ListKala.Items.Count)
                {
                    string s = ListKala.Items[i].ToString();
                    switch (s)
                    {
                        case "نام کالا-مواد":
                            // Every fragment starts with AND and has no leading space, so with a
                            // name and a code chosen Where reads like AND(...=N'x')AND(... LIKE
                            // N'y%').
                            if (JugArr[0][0].Trim() != "")//اختیاری نام کالا-مواد
                                Where += "AND(tbl_Kala_Mavad.Name_Kala=N'" + Sql_Str(JugArr[0][0]) + "')";
                            else if (JugArr[0][1].Trim() != "")//شروع با
                                Where += "AND(tbl_Kala.Name_Kala LIKE N'" + Sql_Str(JugArr[0][1]) + "%')";
                            else if (JugArr[0][2].Trim() != "")//شامل
                                Where += "AND(tbl_Kala.Name_Kala LIKE N'%" + Sql_Str(JugArr[0][2]) + "%')";
                            else if (JugArr[0][3].Trim() != "")//پایان با
                                Where += "AND(tbl_Kala.Name_Kala LIKE N'%" + Sql_Str(JugArr[0][3]) + "')";
                            break;
                        // The item code is matched as text, in the same exact-or-LIKE order as the
                        // name, so "12" in slot 1 produces AND(tbl_Kala.Code_Kala LIKE N'12%').
                        case "کد کالا-مواد":
                            if (JugArr[1][0].Trim() != "")//اختیاری
                                Where += "AND(tbl_Kala.Code_Kala=N'" + Sql_Str(JugArr[1][0]) + "')";
                            else if (JugArr[1][1].Trim() != "")//شروع با
                                Where += "AND(tbl_Kala.Code_Kala LIKE N'" + Sql_Str(JugArr[1][1]) + "%')";
                            else if (JugArr[1][2].Trim() != "")//شامل
                                Where += "AND(tbl_Kala.Code_Kala LIKE N'%" + Sql_Str(JugArr[1][2]) + "%')";
                            else if (JugArr[1][3].Trim() != "")//پایان با
                                Where += "AND(tbl_Kala.Code_Kala LIKE N'%" + Sql_Str(JugArr[1][3]) + "')";
                            break;
                        case "گروه کالا-مواد":
                            // Row 2 slot 0 holds the group id written by the cmb handlers. An
                            // empty slot and "0" both mean no group, so only a real id such as
                            // "17" adds AND(tbl_G_Tee.ID_tbl_G_Tee=17).
                            if (JugArr[2][0].Trim() != "" && JugArr[2][0].Trim() != "0")
                                Where += "AND(tbl_G_Tee.ID_tbl_G_Tee=" + Sql_Num(JugArr[2][0]) + ")";
                            break;
                        case "شماره ارسال":
                            // An exact number in slot 0 wins and the range slots are then ignored;
                            // otherwise each bound is added on its own. For example slots {"",
                            // "10", "20"} give AND(Number_BS_Tld>=10)AND(Number_BS_Tld<=20), while
                            // {"", "10", ""} give only the lower bound.
                            if (JugArr[3][0].Trim() != "")//اختیاری
                                Where += "AND(Number_BS_Tld=" + Sql_Num(JugArr[3][0]) + ")";
                            else
                            {
                                if (JugArr[3][1].Trim() != "")//از
                                    Where += "AND(Number_BS_Tld>=" + Sql_Num(JugArr[3][1]) + ")";
                                if (JugArr[3][2].Trim() != "")//تا
                                    Where += "AND(Number_BS_Tld<=" + Sql_Num(JugArr[3][2]) + ")";
                            }

                            break;
                        case "شرح ارسال":
                            // An exact description in slot 0 such as "a'b" becomes
                            // AND(Dc_BS_Tld=N'a''b'), and the LIKE slots are then skipped.
                            if (JugArr[4][0].Trim() != "")//اختیاری
                                Where += "AND(Dc_BS_Tld=N'" + Sql_Str(JugArr[4][0]) + "')";
                            else if (JugArr[4][1].Trim() != "")//شروع با
                                Where += "AND(Dc_BS_Tld LIKE N'" + Sql_Str(JugArr[4][1]) + "%')";
                            else if (JugArr[4][2].Trim() != "")//شامل
                                Where += "AND(Dc_BS_Tld LIKE N'%" + Sql_Str(JugArr[4][2]) + "%')";
                            else if (JugArr[4][3].Trim() != "")//پایان با
                                Where += "AND(Dc_BS_Tld LIKE N'%" + Sql_Str(JugArr[4][3]) + "')";
                            break;
                        // These captions are recognised but add no condition, so choosing them in
                        // the list leaves Where unchanged.
                        case "تعداد ارسال محصول":

                            break;
                        case "نام محصول ارسالی":

                            break;
                        case "کد محصول ارسالی":

                            break;
                        case "نام خط تولید":

                            break;
                        case "نام فرمول تولید":

                            break;
                        case "شماره فرمول تولید":

                            break;
                        case "تاریخ ارسال":
                            // A date slot that trims to "/  /" is treated like an empty one, so
                            // only a slot holding other text produces a condition. The exact date
                            // again overrides the from/to pair, and the dates go into the SQL as
                            // quoted text through Sql_Str, with no date parsing on this side.
                            if (JugArr[11][0].Trim() != "" && JugArr[11][0].Trim() != "/  /")//تاریخ اختیاری
                                Where += "AND(Dt_BS_Tld=N'" + Sql_Str(JugArr[11][0]) + "')";
                            else
                            {
                                if (JugArr[11][1].Trim() != "" && JugArr[11][1].Trim() != "/  /")//از تاریخ
                                    Where += "AND(Dt_BS_Tld>='" + Sql_Str(JugArr[11][1]) + "')";
                                if (JugArr[11][2].Trim() != "" && JugArr[11][2].Trim() != "/  /")//تا تاریخ
                                    Where += "AND(Dt_BS_Tld<='" + Sql_Str(JugArr[11][2]) + "')";
                            }
                            break;
                        case "تاریخ ایجاد":

                            break;
                        case "وضعیت ارسال برون سپاری ها":
                            // Row 13 holds two flags read by Convert.ToBoolean, so each slot must
                            // hold text such as "True" or "False"; any other text throws and ends
                            // in the catch. The first flag keeps sends whose id appears in
                            // tbl_DS_Tld for the current Global_ID_tbl_SalMaly, and the second
                            // keeps those whose id does not. If both are set, the first wins.
                            // Unlike the other fragments, these start with a space.
                            if (Convert.ToBoolean(JugArr[13][0]) == true)
                                Where += " AND tbl_BS_Tld.ID_tbl_BS_Tld in(select ID_tbl_BS_Tld from tbl_DS_Tld where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + ")";
                            else if (Convert.ToBoolean(JugArr[13][1]) == true)
                                Where += " AND tbl_BS_Tld.ID_tbl_BS_Tld not in(select ID_tbl_BS_Tld from tbl_DS_Tld where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + ")";
                            break;
                        case "کاربر سیستم":
                            // When the flag in slot 0 is true, slot 1 must hold an integer user
                            // id. int.Parse throws on anything else, the exception lands in the
                            // catch, and no query runs for that search.
                            if (Convert.ToBoolean(JugArr[14][0]) == true)
                                Where += @"AND(tbl_BS_Tld.ID_tbl_Users=" + int.Parse(JugArr[14][1]) + ")";
                            break;
                    }
                    i++;
                }

                // Type_Call_This_Page selects the mode string passed to Proc_Report_BS_DS_Tld. The
                // two checks are independent, and when neither matches, dtSearch keeps whatever it
                // held before. After the mode come 0, the current Global_ID_tbl_SalMaly, the built
                // Where and the form name.
                if(Type_Call_This_Page== "Tajmi_BS_Ba_Kala")
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Report_BS_DS_Tld", "Tajmi_BS_Ba_Kala", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where, "frmTolid");
                if (Type_Call_This_Page == "Riz_BS_Ba_Kala")
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Report_BS_DS_Tld", "Riz_BS_Ba_Kala", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where, "frmTolid");
            }
            catch (System.Exception Error)
            {
                // Any failure while building or running the query, such as a bad flag, a bad user
                // id or a missing JugArr row, ends here as a right-aligned warning box. dtSearch
                // is then not reassigned, and Where keeps the fragments built so far.
                FarsiMessageBox.MsgBox.ShowMessage(0, Error.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Runs the same loop as the item-based send builder but filters on account fields: rows 0
        /// and 1 filter Name_TarafHesab and Code_TarafHesab, the product-group caption is ignored,
        /// and the result comes from the Tajmi_BS_Ba_Taraf or Riz_BS_Ba_Taraf mode. Rows 3, 4, 11,
        /// 13 and 14 follow the same slot rules as in that builder, so one JugArr layout serves
        /// both.
        /// </summary>
        private void Create_Tajmi_Riz_Send_BronSepari_Ba_Taraf_Query()
        {
            try
            {
                Where = "";
                i = 0;

                while (i < ListKala.Items.Count)
                {
                    string s = ListKala.Items[i].ToString();
                    switch (s)
                    {
                        // Name and code use the four-slot text pattern: slot 0 exact, then
                        // starts-with, contains and ends-with in that order. A value in slot 2 is
                        // therefore ignored whenever slot 0 or slot 1 is filled.
                        case "نام طرفحساب":
                            if (JugArr[0][0].Trim() != "")//اختیاری طرفحساب
                                Where += "AND(Name_TarafHesab=N'" + Sql_Str(JugArr[0][0]) + "')";
                            else if (JugArr[0][1].Trim() != "")//شروع با
                                Where += "AND(Name_TarafHesab LIKE N'" + Sql_Str(JugArr[0][1]) + "%')";
                            else if (JugArr[0][2].Trim() != "")//شامل
                                Where += "AND(Name_TarafHesab LIKE N'%" + Sql_Str(JugArr[0][2]) + "%')";
                            else if (JugArr[0][3].Trim() != "")//پایان با
                                Where += "AND(Name_TarafHesab LIKE N'%" + Sql_Str(JugArr[0][3]) + "')";
                            break;
                        case "کد طرفحساب":
                            if (JugArr[1][0].Trim() != "")//اختیاری طرفحساب
                                Where += "AND(Code_TarafHesab=N'" + Sql_Str(JugArr[1][0]) + "')";
                            else if (JugArr[1][1].Trim() != "")//شروع با
                                Where += "AND(Code_TarafHesab LIKE N'" + Sql_Str(JugArr[1][1]) + "%')";
                            else if (JugArr[1][2].Trim() != "")//شامل
                                Where += "AND(Code_TarafHesab LIKE N'%" + Sql_Str(JugArr[1][2]) + "%')";
                            else if (JugArr[1][3].Trim() != "")//پایان با
                                Where += "AND(Code_TarafHesab LIKE N'%" + Sql_Str(JugArr[1][3]) + "')";
                            break;
                        // Selecting the product group has no effect in this builder, so a group
                        // chosen through cmb is not applied to the account-based send reports.
                        case "گروه کالا-مواد":
                            break;
                        case "شماره ارسال":
                            if (JugArr[3][0].Trim() != "")//اختیاری
                                Where += "AND(Number_BS_Tld=" + Sql_Num(JugArr[3][0]) + ")";
                            else
                            {
                                if (JugArr[3][1].Trim() != "")//از
                                    Where += "AND(Number_BS_Tld>=" + Sql_Num(JugArr[3][1]) + ")";
                                if (JugArr[3][2].Trim() != "")//تا
                                    Where += "AND(Number_BS_Tld<=" + Sql_Num(JugArr[3][2]) + ")";
                            }

                            break;
                        case "شرح ارسال":
                            if (JugArr[4][0].Trim() != "")//اختیاری
                                Where += "AND(Dc_BS_Tld=N'" + Sql_Str(JugArr[4][0]) + "')";
                            else if (JugArr[4][1].Trim() != "")//شروع با
                                Where += "AND(Dc_BS_Tld LIKE N'" + Sql_Str(JugArr[4][1]) + "%')";
                            else if (JugArr[4][2].Trim() != "")//شامل
                                Where += "AND(Dc_BS_Tld LIKE N'%" + Sql_Str(JugArr[4][2]) + "%')";
                            else if (JugArr[4][3].Trim() != "")//پایان با
                                Where += "AND(Dc_BS_Tld LIKE N'%" + Sql_Str(JugArr[4][3]) + "')";
                            break;
                        case "تعداد ارسال محصول":

                            break;
                        case "نام محصول ارسالی":

                            break;
                        case "کد محصول ارسالی":

                            break;
                        case "نام خط تولید":

                            break;
                        case "نام فرمول تولید":

                            break;
                        case "شماره فرمول تولید":

                            break;
                        case "تاریخ ارسال":
                            if (JugArr[11][0].Trim() != "" && JugArr[11][0].Trim() != "/  /")//تاریخ اختیاری
                                Where += "AND(Dt_BS_Tld=N'" + Sql_Str(JugArr[11][0]) + "')";
                            else
                            {
                                if (JugArr[11][1].Trim() != "" && JugArr[11][1].Trim() != "/  /")//از تاریخ
                                    Where += "AND(Dt_BS_Tld>='" + Sql_Str(JugArr[11][1]) + "')";
                                if (JugArr[11][2].Trim() != "" && JugArr[11][2].Trim() != "/  /")//تا تاریخ
                                    Where += "AND(Dt_BS_Tld<='" + Sql_Str(JugArr[11][2]) + "')";
                            }
                            break;
                        case "تاریخ ایجاد":

                            break;
                        case "وضعیت ارسال برون سپاری ها":
                            if (Convert.ToBoolean(JugArr[13][0]) == true)
                                Where += " AND tbl_BS_Tld.ID_tbl_BS_Tld in(select ID_tbl_BS_Tld from tbl_DS_Tld where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + ")";
                            else if (Convert.ToBoolean(JugArr[13][1]) == true)
                                Where += " AND tbl_BS_Tld.ID_tbl_BS_Tld not in(select ID_tbl_BS_Tld from tbl_DS_Tld where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + ")";
                            break;
                        case "کاربر سیستم":
                            if (Convert.ToBoolean(JugArr[14][0]) == true)
                                Where += @"AND(tbl_BS_Tld.ID_tbl_Users=" + int.Parse(JugArr[14][1]) + ")";
                            break;
                    }
                    i++;
                }

                // Only the two account-based modes load data here; an item-based mode in
                // Type_Call_This_Page leaves dtSearch unchanged.
                if (Type_Call_This_Page == "Tajmi_BS_Ba_Taraf")
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Report_BS_DS_Tld", "Tajmi_BS_Ba_Taraf", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where, "frmTolid");
                if (Type_Call_This_Page == "Riz_BS_Ba_Taraf")
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Report_BS_DS_Tld", "Riz_BS_Ba_Taraf", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where, "frmTolid");
            }
            catch (System.Exception Error)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, Error.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Builds the condition for the plain receive list from ListDaryaft_Anboh. It always calls
        /// Proc_tbl_DS_Tld in Load_Dt mode, with no Type_Call_This_Page check. Its JugArr layout
        /// differs from the send builders: row 0 is the receive number, row 1 the send number, and
        /// the user filter sits in row 10.
        /// </summary>
        private void Create_Daryaft_BronSepari_Query()
        {
            try
            {
                Where = "";
                i = 0;
                while (i < ListDaryaft_Anboh.Items.Count)
                {
                    string s = ListDaryaft_Anboh.Items[i].ToString();
                    switch (s)
                    {
                        case "شماره دریافت برون سپاری":
                            // Exact value first, else an inclusive range from slots 1 and 2;
                            // Sql_Num turns "7" into 7 and an unparsable entry into NULL.
                            if (JugArr[0][0].Trim() != "")//اختیاری
                                Where += "AND(Number_DS_Tld=" + Sql_Num(JugArr[0][0]) + ")";
                            else
                            {
                                if (JugArr[0][1].Trim() != "")//از
                                    Where += "AND(Number_DS_Tld>=" + Sql_Num(JugArr[0][1]) + ")";
                                if (JugArr[0][2].Trim() != "")//تا
                                    Where += "AND(Number_DS_Tld<=" + Sql_Num(JugArr[0][2]) + ")";
                            }
                            break;
                        // The send number follows the same exact-or-range rule, here on
                        // Number_BS_Tld from row 1.
                        case "شماره ارسال برون سپاری":
                            if (JugArr[1][0].Trim() != "")//اختیاری
                                Where += "AND(Number_BS_Tld=" + Sql_Num(JugArr[1][0]) + ")";
                            else
                            {
                                if (JugArr[1][1].Trim() != "")//از
                                    Where += "AND(Number_BS_Tld>=" + Sql_Num(JugArr[1][1]) + ")";
                                if (JugArr[1][2].Trim() != "")//تا
                                    Where += "AND(Number_BS_Tld<=" + Sql_Num(JugArr[1][2]) + ")";
                            }

                            break;
                        case "شرح دریافت":
                            if (JugArr[2][0].Trim() != "")//اختیاری
                                Where += "AND(Dc_DS_Tld=N'" + Sql_Str(JugArr[2][0]) + "')";
                            else if (JugArr[2][1].Trim() != "")//شروع با
                                Where += "AND(Dc_DS_Tld LIKE N'" + Sql_Str(JugArr[2][1]) + "%')";
                            else if (JugArr[2][2].Trim() != "")//شامل
                                Where += "AND(Dc_DS_Tld LIKE N'%" + Sql_Str(JugArr[2][2]) + "%')";
                            else if (JugArr[2][3].Trim() != "")//پایان با
                                Where += "AND(Dc_DS_Tld LIKE N'%" + Sql_Str(JugArr[2][3]) + "')";
                            break;
                        case "تعداد دریافت محصول":
                            // The quantity filter accepts decimals, so a range of "1.5" to "10"
                            // yields AND(Tedad_DS_Tld>=1.5)AND(Tedad_DS_Tld<=10).
                            if (JugArr[3][0].Trim() != "")//اختیاری
                                Where += "AND(Tedad_DS_Tld=" + Sql_Num(JugArr[3][0]) + ")";
                            else
                            {
                                if (JugArr[3][1].Trim() != "")//از
                                    Where += "AND(Tedad_DS_Tld>=" + Sql_Num(JugArr[3][1]) + ")";
                                if (JugArr[3][2].Trim() != "")//تا
                                    Where += "AND(Tedad_DS_Tld<=" + Sql_Num(JugArr[3][2]) + ")";
                            }

                            break;
                        case "نام انبار دریافت محصول":
                            // These fragments, like the product ones below, name the
                            // tbl_Anbar_Product and tbl_Kala_Product qualifiers, which the SQL
                            // they are added to has to define for the condition to resolve.
                            if (JugArr[4][0].Trim() != "")//اختیاری
                                Where += "AND(tbl_Anbar_Product.Name_Anbar=N'" + Sql_Str(JugArr[4][0]) + "')";
                            else if (JugArr[4][1].Trim() != "")//شروع با
                                Where += "AND(tbl_Anbar_Product.Name_Anbar LIKE N'" + Sql_Str(JugArr[4][1]) + "%')";
                            else if (JugArr[4][2].Trim() != "")//شامل
                                Where += "AND(tbl_Anbar_Product.Name_Anbar LIKE N'%" + Sql_Str(JugArr[4][2]) + "%')";
                            else if (JugArr[4][3].Trim() != "")//پایان با
                                Where += "AND(tbl_Anbar_Product.Name_Anbar LIKE N'%" + Sql_Str(JugArr[4][3]) + "')";
                            break;
                        case "نام محصول دریافتی":
                            if (JugArr[5][0].Trim() != "")//اختیاری نام کالا-مواد
                                Where += "AND(tbl_Kala_Product.Name_Kala=N'" + Sql_Str(JugArr[5][0]) + "')";
                            else if (JugArr[5][1].Trim() != "")//شروع با
                                Where += "AND(tbl_Kala_Product.Name_Kala LIKE N'" + Sql_Str(JugArr[5][1]) + "%')";
                            else if (JugArr[5][2].Trim() != "")//شامل
                                Where += "AND(tbl_Kala_Product.Name_Kala LIKE N'%" + Sql_Str(JugArr[5][2]) + "%')";
                            else if (JugArr[5][3].Trim() != "")//پایان با
                                Where += "AND(tbl_Kala_Product.Name_Kala LIKE N'%" + Sql_Str(JugArr[5][3]) + "')";
                            break;
                        case "کد محصول دریافتی":
                            // Unlike the send builders, the product code here is handled as a
                            // number. Slot 0 is an exact match and slots 1 and 2 an inclusive
                            // range, all through Sql_Num, so a code such as "A12" becomes NULL.
                            if (JugArr[6][0].Trim() != "")//اختیاری
                                Where += "AND(tbl_Kala_Product.Code_Kala=" + Sql_Num(JugArr[6][0]) + ")";
                            else
                            {
                                if (JugArr[6][1].Trim() != "")//از
                                    Where += "AND(tbl_Kala_Product.Code_Kala>=" + Sql_Num(JugArr[6][1]) + ")";
                                if (JugArr[6][2].Trim() != "")//تا
                                    Where += "AND(tbl_Kala_Product.Code_Kala<=" + Sql_Num(JugArr[6][2]) + ")";
                            }
                            break;
                        case "نام خط تولید":

                            break;
                        case "تاریخ دریافت":
                            // This uses the same date rule as the send reports, with the "/  /"
                            // text counted as empty, applied to Dt_DS_Tld from row 8.
                            if (JugArr[8][0].Trim() != "" && JugArr[8][0].Trim() != "/  /")//تاریخ اختیاری
                                Where += "AND(Dt_DS_Tld=N'" + Sql_Str(JugArr[8][0]) + "')";
                            else
                            {
                                if (JugArr[8][1].Trim() != "" && JugArr[8][1].Trim() != "/  /")//از تاریخ
                                    Where += "AND(Dt_DS_Tld>='" + Sql_Str(JugArr[8][1]) + "')";
                                if (JugArr[8][2].Trim() != "" && JugArr[8][2].Trim() != "/  /")//تا تاریخ
                                    Where += "AND(Dt_DS_Tld<='" + Sql_Str(JugArr[8][2]) + "')";
                            }
                            break;
                        case "تاریخ ایجاد":

                            break;
                        case "کاربر سیستم":
                            // The user filter for receives reads row 10 and compares
                            // tbl_DS_Tld.ID_tbl_Users rather than the send table's column.
                            if (Convert.ToBoolean(JugArr[10][0]) == true)
                                Where += @"AND(tbl_DS_Tld.ID_tbl_Users=" + int.Parse(JugArr[10][1]) + ")";
                            break;
                    }
                    i++;
                }

                // The Load_Dt call runs on every pass that reaches it, even when Where is empty
                // because no list item produced a condition.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_DS_Tld", "Load_Dt", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where, "frmTolid");
            }
            catch (System.Exception Error)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, Error.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Builds the condition for the receive reports grouped by item or by account from List_Ds,
        /// and serves four modes of Proc_Report_BS_DS_Tld. One JugArr layout covers product name
        /// and code (rows 0 and 1), account name and code (2 and 3), the Mbg_Dstm amount (4),
        /// receive number (5), description (6), quantity (7), date (8) and user (9). Because the
        /// loop never checks the mode, account filters also apply in the item modes, and item
        /// filters also apply in the account modes.
        /// </summary>
        private void Create_Tajmi_Riz_Daryaft_BronSepari_Ba_Kal_Query()
        {
            try
            {
                Where = "";
                i = 0;

                while (i < List_Ds.Items.Count)
                {
                    string s = List_Ds.Items[i].ToString();
                    switch (s)
                    {
                        // The product-name and product-code fragments reuse the columns of the
                        // item-based send builder, and the code is matched as text with N'...'
                        // here rather than as a number.
                        case "نام محصول":
                            if (JugArr[0][0].Trim() != "")//اختیاری نام کالا-مواد
                                Where += "AND(tbl_Kala_Mavad.Name_Kala=N'" + Sql_Str(JugArr[0][0]) + "')";
                            else if (JugArr[0][1].Trim() != "")//شروع با
                                Where += "AND(tbl_Kala.Name_Kala LIKE N'" + Sql_Str(JugArr[0][1]) + "%')";
                            else if (JugArr[0][2].Trim() != "")//شامل
                                Where += "AND(tbl_Kala.Name_Kala LIKE N'%" + Sql_Str(JugArr[0][2]) + "%')";
                            else if (JugArr[0][3].Trim() != "")//پایان با
                                Where += "AND(tbl_Kala.Name_Kala LIKE N'%" + Sql_Str(JugArr[0][3]) + "')";
                            break;
                        case "کد محصول":
                            if (JugArr[1][0].Trim() != "")//اختیاری
                                Where += "AND(tbl_Kala.Code_Kala=N'" + Sql_Str(JugArr[1][0]) + "')";
                            else if (JugArr[1][1].Trim() != "")//شروع با
                                Where += "AND(tbl_Kala.Code_Kala LIKE N'" + Sql_Str(JugArr[1][1]) + "%')";
                            else if (JugArr[1][2].Trim() != "")//شامل
                                Where += "AND(tbl_Kala.Code_Kala LIKE N'%" + Sql_Str(JugArr[1][2]) + "%')";
                            else if (JugArr[1][3].Trim() != "")//پایان با
                                Where += "AND(tbl_Kala.Code_Kala LIKE N'%" + Sql_Str(JugArr[1][3]) + "')";
                            break;
                        case "نام طرفحساب":
                            if (JugArr[2][0].Trim() != "")//اختیاری طرفحساب
                                Where += "AND(Name_TarafHesab=N'" + Sql_Str(JugArr[2][0]) + "')";
                            else if (JugArr[2][1].Trim() != "")//شروع با
                                Where += "AND(Name_TarafHesab LIKE N'" + Sql_Str(JugArr[2][1]) + "%')";
                            else if (JugArr[2][2].Trim() != "")//شامل
                                Where += "AND(Name_TarafHesab LIKE N'%" + Sql_Str(JugArr[2][2]) + "%')";
                            else if (JugArr[2][3].Trim() != "")//پایان با
                                Where += "AND(Name_TarafHesab LIKE N'%" + Sql_Str(JugArr[2][3]) + "')";
                            break;
                        case "کد طرفحساب":
                            if (JugArr[3][0].Trim() != "")//اختیاری طرفحساب
                                Where += "AND(Code_TarafHesab=N'" + Sql_Str(JugArr[3][0]) + "')";
                            else if (JugArr[3][1].Trim() != "")//شروع با
                                Where += "AND(Code_TarafHesab LIKE N'" + Sql_Str(JugArr[3][1]) + "%')";
                            else if (JugArr[3][2].Trim() != "")//شامل
                                Where += "AND(Code_TarafHesab LIKE N'%" + Sql_Str(JugArr[3][2]) + "%')";
                            else if (JugArr[3][3].Trim() != "")//پایان با
                                Where += "AND(Code_TarafHesab LIKE N'%" + Sql_Str(JugArr[3][3]) + "')";
                            break;
                        // The amount is numeric: slots {"", "1000", ""} give only
                        // AND(Mbg_Dstm>=1000), and an exact value in slot 0 suppresses both
                        // bounds.
                        case "دستمزد طرفحساب":
                            if (JugArr[4][0].Trim() != "")//اختیاری
                                Where += "AND(Mbg_Dstm=" + Sql_Num(JugArr[4][0]) + ")";
                            else
                            {
                                if (JugArr[4][1].Trim() != "")//از
                                    Where += "AND(Mbg_Dstm>=" + Sql_Num(JugArr[4][1]) + ")";
                                if (JugArr[4][2].Trim() != "")//تا
                                    Where += "AND(Mbg_Dstm<=" + Sql_Num(JugArr[4][2]) + ")";
                            }
                            break;
                        case "شماره دریافت":
                            if (JugArr[5][0].Trim() != "")//اختیاری
                                Where += "AND(Number_DS_Tld=" + Sql_Num(JugArr[5][0]) + ")";
                            else
                            {
                                if (JugArr[5][1].Trim() != "")//از
                                    Where += "AND(Number_DS_Tld>=" + Sql_Num(JugArr[5][1]) + ")";
                                if (JugArr[5][2].Trim() != "")//تا
                                    Where += "AND(Number_DS_Tld<=" + Sql_Num(JugArr[5][2]) + ")";
                            }
                            break;
                        case "شرح دریافت":
                            if (JugArr[6][0].Trim() != "")//اختیاری
                                Where += "AND(Dc_DS_Tld=N'" + Sql_Str(JugArr[6][0]) + "')";
                            else if (JugArr[6][1].Trim() != "")//شروع با
                                Where += "AND(Dc_DS_Tld LIKE N'" + Sql_Str(JugArr[6][1]) + "%')";
                            else if (JugArr[6][2].Trim() != "")//شامل
                                Where += "AND(Dc_DS_Tld LIKE N'%" + Sql_Str(JugArr[6][2]) + "%')";
                            else if (JugArr[6][3].Trim() != "")//پایان با
                                Where += "AND(Dc_DS_Tld LIKE N'%" + Sql_Str(JugArr[6][3]) + "')";
                            break;
                        case "تعداد دریافت محصول متفاوت":
                            if (JugArr[7][0].Trim() != "")//اختیاری
                                Where += "AND(Tedad_DS_Tld=" + Sql_Num(JugArr[7][0]) + ")";
                            else
                            {
                                if (JugArr[7][1].Trim() != "")//از
                                    Where += "AND(Tedad_DS_Tld>=" + Sql_Num(JugArr[7][1]) + ")";
                                if (JugArr[7][2].Trim() != "")//تا
                                    Where += "AND(Tedad_DS_Tld<=" + Sql_Num(JugArr[7][2]) + ")";
                            }

                            break;
                        case "تاریخ دریافت":
                            if (JugArr[8][0].Trim() != "" && JugArr[8][0].Trim() != "/  /")//تاریخ اختیاری
                                Where += "AND(Dt_DS_Tld=N'" + Sql_Str(JugArr[8][0]) + "')";
                            else
                            {
                                if (JugArr[8][1].Trim() != "" && JugArr[8][1].Trim() != "/  /")//از تاریخ
                                    Where += "AND(Dt_DS_Tld>='" + Sql_Str(JugArr[8][1]) + "')";
                                if (JugArr[8][2].Trim() != "" && JugArr[8][2].Trim() != "/  /")//تا تاریخ
                                    Where += "AND(Dt_DS_Tld<='" + Sql_Str(JugArr[8][2]) + "')";
                            }
                            break;
                        case "کاربر سیستم":
                            // The user flag and id sit in row 9 here, not in row 10 as in the
                            // plain receive builder; the slot rules are the same.
                            if (Convert.ToBoolean(JugArr[9][0]) == true)
                                Where += @"AND(tbl_DS_Tld.ID_tbl_Users=" + int.Parse(JugArr[9][1]) + ")";
                            break;
                    }
                    i++;
                }

                // These are four independent mode checks, and at most one can match a given
                // Type_Call_This_Page. The mode string is passed through unchanged as the
                // procedure's second argument.
                if(Type_Call_This_Page== "Tajmi_DS_Ba_Kala")
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Report_BS_DS_Tld", "Tajmi_DS_Ba_Kala", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where, "frmTolid");
                if (Type_Call_This_Page == "Riz_DS_Ba_Kala")
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Report_BS_DS_Tld", "Riz_DS_Ba_Kala", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where, "frmTolid");
                if (Type_Call_This_Page == "Tajmi_DS_Ba_Taraf")
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Report_BS_DS_Tld", "Tajmi_DS_Ba_Taraf", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where, "frmTolid");
                if (Type_Call_This_Page == "Riz_DS_Ba_Taraf")
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Report_BS_DS_Tld", "Riz_DS_Ba_Taraf", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where, "frmTolid");
            }
            catch (System.Exception Error)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, Error.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Space opens the product-group picker and copies the chosen group into cmb and JugArr row
        /// 2, so the group filter in the item-based send builder reads an id rather than typed
        /// text. Keys that could edit the text by hand are suppressed below.
        /// </summary>
        private void cmb_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)//برای باز کردن لیست گروه های کالا
            {
                // The picker is placed 300 pixels right of cmb's left edge, level with its bottom.
                // PointToScreen on the form turns that point into the screen coordinates that
                // Location expects.
                Point Pos = new Point(cmb.Left + 300, cmb.Bottom);
                Point Coordinates = this.PointToScreen(Pos);
                Etelaate_Paye.frmSelect_Group_Kala f = new Etelaate_Paye.frmSelect_Group_Kala("fmKala(Kala)");
                f.Location = Coordinates;
                f.ShowDialog();
                // These two globals are read after ShowDialog returns, however the dialog was
                // closed. JugArr[2][0] gets the id as text for Sql_Num, and JugArr[2][1] keeps the
                // displayed name.
                cmb.Text = ClassLayer.GlobalVars.Global_Ful_Bach_Nam;
                JugArr[2][0] = ClassLayer.GlobalVars.Global_ID_tbl_G_Tee.ToString();
                JugArr[2][1] = cmb.Text;

            }
            // Suppressing the key press keeps Backspace and Delete from removing the chosen
            // group's text, which would leave cmb out of step with JugArr row 2.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete) e.SuppressKeyPress = true;
            // Ctrl+V and Ctrl+X are blocked for the same reason, so paste and cut cannot change
            // the text either.
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X)) e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Opening the drop-down runs the same picker flow as the Space key, with the same
        /// placement and the same writes to cmb.Text and JugArr row 2.
        /// </summary>
        private void cmb_DropDown(object sender, EventArgs e)
        {
            Point Pos = new Point(cmb.Left + 300, cmb.Bottom);
            Point Coordinates = this.PointToScreen(Pos);
            Etelaate_Paye.frmSelect_Group_Kala f = new Etelaate_Paye.frmSelect_Group_Kala("fmKala(Kala)");
            f.Location = Coordinates;
            // ShowDialog blocks until the picker closes, so the globals read next reflect their
            // values at that moment.
            f.ShowDialog();
            cmb.Text = ClassLayer.GlobalVars.Global_Ful_Bach_Nam;
            JugArr[2][0] = ClassLayer.GlobalVars.Global_ID_tbl_G_Tee.ToString();
            JugArr[2][1] = cmb.Text;
        }
    }
}
