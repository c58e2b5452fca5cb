/*
 * Turns the criteria a user picks into text filter strings for two report queries and passes each
 * to ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors, storing the result in the field
 * dtSearch. Entered values live in the jagged field JugArr, indexed [row][column].
 * Make_Safe_JugArr copies that field, doubling single quotes and blanking non-numeric entries in
 * chosen rows. Each query method then walks the captions in its own list control, maps each
 * caption to a fixed row of the copy, and appends fragments to the shared field Where. JugArr must
 * be filled before either method runs, and the row layout differs between the two methods. Any
 * exception is shown in a message box, and dtSearch then keeps its earlier value.
 */
namespace EvlaLix.Reports
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;
    using System.Data.SqlClient;
    using System.Data.OleDb;

    public partial class frmTaminKonandegan_Anbar : Form
    {
        #region ################################ Functions ################################

        #region ################### Create Query Farsh Ba Entekhab ###################

        /// <summary>
        /// Returns a copy of the field JugArr with the same row shape, or null when the field is
        /// null. Each cell has its single quotes doubled so it can sit inside a quoted SQL literal.
        /// In rows listed in NumericRows, a non-blank cell that does not parse as a plain invariant
        /// decimal becomes "", so callers treat it as not entered. Example with row 9 numeric:
        /// "12.5" and "-3" stay as they are, but "1,000" and "1e3" become "" because neither
        /// thousands separators nor exponents are allowed. "O'Neil" in row 1 becomes "O''Neil".
        /// </summary>
        string[][] Make_Safe_JugArr(params int[] NumericRows)
        {
            // Callers index the result without a null check, so a null here throws once they read
            // any row, and their catch block shows the message.
            if (this.JugArr == null) return null;
            // Only the outer array is sized here; each inner row is allocated below to its source
            // row's own length, so ragged rows keep their shape.
            string[][] Safe = new string[this.JugArr.Length][];
            for (int Row = 0; Row < this.JugArr.Length; Row++)
            {
                // A null source row stays null in the copy; a caller that later reads that row
                // throws inside its own try block.
                if (this.JugArr[Row] == null) continue;
                Safe[Row] = new string[this.JugArr[Row].Length];
                for (int Col = 0; Col < this.JugArr[Row].Length; Col++)
                {
                    string Value = this.JugArr[Row][Col];
                    // Null cells stay null in the copy. Trim on such a cell later throws, while
                    // Convert.ToBoolean(null) returns false, so a null flag cell reads as
                    // unchecked.
                    if (Value == null) continue;
                    // Number is only the out target of TryParse; the parsed value is discarded and
                    // the original text is kept.
                    decimal Number;
                    // The value is trimmed before parsing because the chosen styles allow no
                    // leading or trailing white space. A cell of only spaces skips the test and
                    // passes through unchanged; callers see it as blank after their own Trim.
                    if (NumericRows.Contains(Row) && Value.Trim() != "" &&
                        !decimal.TryParse(Value.Trim(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out Number))
                    {
                        // Blanking instead of throwing lets the callers' non-empty checks skip the
                        // entry, so a mistyped bound just drops that one condition.
                        Safe[Row][Col] = "";
                    }
                    else
                    {
                        // The stored value is not trimmed; callers trim at each use. Numeric cells
                        // that parsed contain no quotes, so Replace leaves them as they are.
                        Safe[Row][Col] = Value.Replace("'", "''");
                    }
                }
            }
            return Safe;
        }

        /// <summary>
        /// Builds the filter for mode Kharid_Riz_Be_Tartib of Proc_Hajm_Kharid, with rows 9 to 19
        /// checked as numeric so only parseable numbers reach their unquoted comparisons. For each
        /// caption in ListKharid, in list order, the matching row adds its conditions; text that
        /// matches no case adds nothing. The suspend filter and the ordering are appended last.
        /// Example: with only the row 9 caption listed and row 9 holding "", "100", "200", Where
        /// becomes "AND(Sh_R_Anb&gt;=100)AND(Sh_R_Anb&lt;=200) AND(Is_Suspend_F_Kh=N'False') ".
        /// </summary>
        void Create_Kharid_Riz_Be_Tartib_Query()
        {
            try
            {
                // This local shadows the field JugArr for the rest of the method, so every read
                // below uses the checked copy instead of the raw entries.
                string[][] JugArr = Make_Safe_JugArr(9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19);
                // Where is a field shared with Create_Top_Low_Kharid_Query. It is reset here so
                // conditions from a previous run do not carry over.
                Where = "";
                string Order = "";
                // i is also a field and serves as the loop counter; after the loop it equals
                // ListKharid.Items.Count.
                i = 0;
                for (; i < ListKharid.Items.Count; i++)
                {
                    // Matching uses the item's exact text, so a caption that differs even by a
                    // space falls through the switch.
                    string ListItem = ListKharid.Items[i].ToString();


                    switch (ListItem)
                    {
                        case "نوع خرید":
                            // Row 0 holds three flags read with Convert.ToBoolean, and the first
                            // true one wins. This case assigns Where instead of appending, so
                            // conditions added by captions earlier in the list are replaced, and
                            // the third flag sets Where to "". A cell that is neither null nor a
                            // true/false string throws FormatException, which ends in the catch.
                            if (Convert.ToBoolean(JugArr[0][0])) { Where = "AND(Type_Kharid=N'Kharid_Dakheli')"; }
                            else if (Convert.ToBoolean(JugArr[0][1])) { Where = "AND(Type_Kharid=N'Kharid_Varedaty')"; }
                            else if (Convert.ToBoolean(JugArr[0][2])) { Where = ""; }
                            break;
                        case "نام تامین کننده":
                            // Text rows 1 to 8 share one column scheme: column 0 is an exact
                            // match, column 1 a starts-with LIKE 'x%', column 2 a contains LIKE
                            // '%x%', and column 3 a LIKE using the user's own wildcards. Only the
                            // first non-empty column is used, e.g. "", "Ab", "zz", "" gives LIKE
                            // N'Ab%' and ignores "zz".
                            if (JugArr[1][0].Trim() != "") { Where += "AND(tbl_TarafHesab.Name_TarafHesab=N'" + JugArr[1][0].Trim() + "')"; }
                            else if (JugArr[1][1].Trim() != "") { Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + JugArr[1][1].Trim() + "%')"; }
                            else if (JugArr[1][2].Trim() != "") { Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%" + JugArr[1][2].Trim() + "%')"; }
                            else if (JugArr[1][3].Trim() != "") { Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + JugArr[1][3].Trim() + "')"; }
                            break;
                        case "کد تامین کننده":
                            // Code_TarafHesab is compared as Unicode text here, not as a number,
                            // so a leading zero matters.
                            if (JugArr[2][0].Trim() != "") { Where += "AND(tbl_TarafHesab.Code_TarafHesab=N'" + JugArr[2][0].Trim() + "')"; }
                            else if (JugArr[2][1].Trim() != "") { Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + JugArr[2][1].Trim() + "%')"; }
                            else if (JugArr[2][2].Trim() != "") { Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'%" + JugArr[2][2].Trim() + "%')"; }
                            else if (JugArr[2][3].Trim() != "") { Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + JugArr[2][3].Trim() + "')"; }
                            break;
                        case "گروه تامین کننده":
                            // The column is qualified with tbl_Group_TF, so the query built from
                            // this string must expose a table under that name for the condition to
                            // resolve.
                            if (JugArr[3][0].Trim() != "") { Where += "AND(tbl_Group_TF.Name_Group=N'" + JugArr[3][0].Trim() + "')"; }
                            else if (JugArr[3][1].Trim() != "") { Where += "AND(tbl_Group_TF.Name_Group LIKE N'" + JugArr[3][1].Trim() + "%')"; }
                            else if (JugArr[3][2].Trim() != "") { Where += "AND(tbl_Group_TF.Name_Group LIKE N'%" + JugArr[3][2].Trim() + "%')"; }
                            else if (JugArr[3][3].Trim() != "") { Where += "AND(tbl_Group_TF.Name_Group LIKE N'" + JugArr[3][3].Trim() + "')"; }
                            break;
                        case "شماره ثبت/کد ملی تامین کننده":
                            if (JugArr[4][0].Trim() != "") { Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab=N'" + JugArr[4][0].Trim() + "')"; }
                            else if (JugArr[4][1].Trim() != "") { Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + JugArr[4][1].Trim() + "%')"; }
                            else if (JugArr[4][2].Trim() != "") { Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'%" + JugArr[4][2].Trim() + "%')"; }
                            else if (JugArr[4][3].Trim() != "") { Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + JugArr[4][3].Trim() + "')"; }
                            break;
                        case "کد اقتصادی تامین کننده":
                            if (JugArr[5][0].Trim() != "") { Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab=N'" + JugArr[5][0].Trim() + "')"; }
                            else if (JugArr[5][1].Trim() != "") { Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + JugArr[5][1].Trim() + "%')"; }
                            else if (JugArr[5][2].Trim() != "") { Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'%" + JugArr[5][2].Trim() + "%')"; }
                            else if (JugArr[5][3].Trim() != "") { Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + JugArr[5][3].Trim() + "')"; }
                            break;
                        case "استان تامین کننده":
                            // Rows 6 and 7 refer to tbl_Ostan1 and tbl_SharOstan1 by those exact
                            // names, so the procedure's query must use them as table names or
                            // aliases.
                            if (JugArr[6][0].Trim() != "") { Where += "AND(tbl_Ostan1.Name_Ostan=N'" + JugArr[6][0].Trim() + "')"; }
                            else if (JugArr[6][1].Trim() != "") { Where += "AND(tbl_Ostan1.Name_Ostan LIKE N'" + JugArr[6][1].Trim() + "%')"; }
                            else if (JugArr[6][2].Trim() != "") { Where += "AND(tbl_Ostan1.Name_Ostan LIKE N'%" + JugArr[6][2].Trim() + "%')"; }
                            else if (JugArr[6][3].Trim() != "") { Where += "AND(tbl_Ostan1.Name_Ostan LIKE N'" + JugArr[6][3].Trim() + "')"; }
                            break;
                        case "شهر تامین کننده":
                            if (JugArr[7][0].Trim() != "") { Where += "AND(tbl_SharOstan1.Name_SharOstan=N'" + JugArr[7][0].Trim() + "')"; }
                            else if (JugArr[7][1].Trim() != "") { Where += "AND(tbl_SharOstan1.Name_SharOstan LIKE N'" + JugArr[7][1].Trim() + "%')"; }
                            else if (JugArr[7][2].Trim() != "") { Where += "AND(tbl_SharOstan1.Name_SharOstan LIKE N'%" + JugArr[7][2].Trim() + "%')"; }
                            else if (JugArr[7][3].Trim() != "") { Where += "AND(tbl_SharOstan1.Name_SharOstan LIKE N'" + JugArr[7][3].Trim() + "')"; }
                            break;
                        case "شرح":
                            // Desc_F_Kh has no table prefix, unlike the supplier columns above.
                            if (JugArr[8][0].Trim() != "") { Where += "AND(Desc_F_Kh=N'" + JugArr[8][0].Trim() + "')"; }
                            else if (JugArr[8][1].Trim() != "") { Where += "AND(Desc_F_Kh LIKE N'" + JugArr[8][1].Trim() + "%')"; }
                            else if (JugArr[8][2].Trim() != "") { Where += "AND(Desc_F_Kh LIKE N'%" + JugArr[8][2].Trim() + "%')"; }
                            else if (JugArr[8][3].Trim() != "") { Where += "AND(Desc_F_Kh LIKE N'" + JugArr[8][3].Trim() + "')"; }
                            break;
                        case "شماره رسید انبار":
                            if (JugArr[9][0].Trim() != "")
                            {
                                // Rows 9 to 19 use column 0 as an exact value. Only when column 0
                                // is blank are columns 1 and 2 used, as inclusive lower and upper
                                // bounds, alone or together. Values go in unquoted;
                                // Make_Safe_JugArr has already blanked anything that is not a
                                // decimal, so such entries are skipped here.
                                Where += "AND(Sh_R_Anb=" + JugArr[9][0].Trim() + ")";
                            }
                            else
                            {
                                // A lower bound alone, e.g. "50", gives just Sh_R_Anb>=50 with no
                                // upper limit.
                                if (JugArr[9][1].Trim() != "") { Where += "AND(Sh_R_Anb>=" + JugArr[9][1].Trim() + ")"; }
                                if (JugArr[9][2].Trim() != "") { Where += "AND(Sh_R_Anb<=" + JugArr[9][2].Trim() + ")"; }
                            }
                            break;
                        case "شماره سفارش":
                            if (JugArr[10][0].Trim() != "")
                            {
                                Where += "AND(Sh_Sofa=" + JugArr[10][0].Trim() + ")";
                            }
                            else
                            {
                                if (JugArr[10][1].Trim() != "") { Where += "AND(Sh_Sofa>=" + JugArr[10][1].Trim() + ")"; }
                                if (JugArr[10][2].Trim() != "") { Where += "AND(Sh_Sofa<=" + JugArr[10][2].Trim() + ")"; }
                            }
                            break;
                        case "تخفیف نقدی":
                            if (JugArr[11][0].Trim() != "")
                            {
                                // A "0" in column 0 is a real filter, Tkh_N_F_Kh=0, not a blank,
                                // since only the empty string is skipped.
                                Where += "AND(Tkh_N_F_Kh=" + JugArr[11][0].Trim() + ")";
                            }
                            else
                            {
                                if (JugArr[11][1].Trim() != "") { Where += "AND(Tkh_N_F_Kh>=" + JugArr[11][1].Trim() + ")"; }
                                if (JugArr[11][2].Trim() != "") { Where += "AND(Tkh_N_F_Kh<=" + JugArr[11][2].Trim() + ")"; }
                            }
                            break;
                        case "تخفیف کلی":
                            if (JugArr[12][0].Trim() != "")
                            {
                                Where += "AND(Tkh_K_F_Kh=" + JugArr[12][0].Trim() + ")";
                            }
                            else
                            {
                                if (JugArr[12][1].Trim() != "") { Where += "AND(Tkh_K_F_Kh>=" + JugArr[12][1].Trim() + ")"; }
                                if (JugArr[12][2].Trim() != "") { Where += "AND(Tkh_K_F_Kh<=" + JugArr[12][2].Trim() + ")"; }
                            }
                            break;
                        case "مالیات":
                            if (JugArr[13][0].Trim() != "")
                            {
                                Where += "AND(JM_F_Kh=" + JugArr[13][0].Trim() + ")";
                            }
                            else
                            {
                                if (JugArr[13][1].Trim() != "") { Where += "AND(JM_F_Kh>=" + JugArr[13][1].Trim() + ")"; }
                                if (JugArr[13][2].Trim() != "") { Where += "AND(JM_F_Kh<=" + JugArr[13][2].Trim() + ")"; }
                            }
                            break;
                        case "عوارض":
                            if (JugArr[14][0].Trim() != "")
                            {
                                Where += "AND(JAv_F_Kh=" + JugArr[14][0].Trim() + ")";
                            }
                            else
                            {
                                if (JugArr[14][1].Trim() != "") { Where += "AND(JAv_F_Kh>=" + JugArr[14][1].Trim() + ")"; }
                                if (JugArr[14][2].Trim() != "") { Where += "AND(JAv_F_Kh<=" + JugArr[14][2].Trim() + ")"; }
                            }
                            break;
                        case "هزینه":
                            if (JugArr[15][0].Trim() != "")
                            {
                                Where += "AND(J_Hz_F_Kh=" + JugArr[15][0].Trim() + ")";
                            }
                            else
                            {
                                if (JugArr[15][1].Trim() != "") { Where += "AND(J_Hz_F_Kh>=" + JugArr[15][1].Trim() + ")"; }
                                if (JugArr[15][2].Trim() != "") { Where += "AND(J_Hz_F_Kh<=" + JugArr[15][2].Trim() + ")"; }
                            }
                            break;
                        case "مبلغ":
                            if (JugArr[16][0].Trim() != "")
                            {
                                Where += "AND(J_F_Kh=" + JugArr[16][0].Trim() + ")";
                            }
                            else
                            {
                                if (JugArr[16][1].Trim() != "") { Where += "AND(J_F_Kh>=" + JugArr[16][1].Trim() + ")"; }
                                if (JugArr[16][2].Trim() != "") { Where += "AND(J_F_Kh<=" + JugArr[16][2].Trim() + ")"; }
                            }
                            break;
                        case "باقیمانده":
                            if (JugArr[17][0].Trim() != "")
                            {
                                Where += "AND(BAG_F_Kh=" + JugArr[17][0].Trim() + ")";
                            }
                            else
                            {
                                if (JugArr[17][1].Trim() != "") { Where += "AND(BAG_F_Kh>=" + JugArr[17][1].Trim() + ")"; }
                                if (JugArr[17][2].Trim() != "") { Where += "AND(BAG_F_Kh<=" + JugArr[17][2].Trim() + ")"; }
                            }
                            break;
                        case "شماره فاکتور":
                            if (JugArr[18][0].Trim() != "")
                            {
                                // If both bounds are given in reverse, e.g. 200 and 100, both
                                // conditions are still added and no row can satisfy them.
                                Where += "AND(N_F_Kh=" + JugArr[18][0].Trim() + ")";
                            }
                            else
                            {
                                if (JugArr[18][1].Trim() != "") { Where += "AND(N_F_Kh>=" + JugArr[18][1].Trim() + ")"; }
                                if (JugArr[18][2].Trim() != "") { Where += "AND(N_F_Kh<=" + JugArr[18][2].Trim() + ")"; }
                            }
                            break;
                        case "شماره سند حسابداری":
                            if (JugArr[19][0].Trim() != "")
                            {
                                // The column is qualified with tbl_S1, so the procedure's query
                                // must include that table for this condition to work.
                                Where += "AND(tbl_S1.Number_S1=" + JugArr[19][0].Trim() + ")";
                            }
                            else
                            {
                                if (JugArr[19][1].Trim() != "") { Where += "AND(tbl_S1.Number_S1>=" + JugArr[19][1].Trim() + ")"; }
                                if (JugArr[19][2].Trim() != "") { Where += "AND(tbl_S1.Number_S1<=" + JugArr[19][2].Trim() + ")"; }
                            }
                            break;
                        case "تاریخ فاکتور":
                            // Date rows count "/  /" as empty, the same as "". A value that is
                            // only "/  /" after trimming therefore adds no condition.
                            if (JugArr[20][0].Trim() != "" && JugArr[20][0].Trim() != "/  /")
                            {
                                // The exact match uses an N'' literal, while the bounds below use
                                // plain quotes without the N prefix.
                                Where += "AND(Date_F_Kh=N'" + JugArr[20][0].Trim() + "')";
                            }
                            else
                            {
                                if (JugArr[20][1].Trim() != "" && JugArr[20][1].Trim() != "/  /") { Where += "AND(Date_F_Kh>='" + JugArr[20][1].Trim() + "')"; }
                                if (JugArr[20][2].Trim() != "" && JugArr[20][2].Trim() != "/  /") { Where += "AND(Date_F_Kh<='" + JugArr[20][2].Trim() + "')"; }
                            }
                            break;
                        case "تاریخ ثبت فاکتور":
                            if (JugArr[21][0].Trim() != "" && JugArr[21][0].Trim() != "/  /")
                            {
                                // Row 21 applies the same exact-or-range scheme to Date_C_F_Kh
                                // instead of Date_F_Kh.
                                Where += "AND(Date_C_F_Kh=N'" + JugArr[21][0].Trim() + "')";
                            }
                            else
                            {
                                if (JugArr[21][1].Trim() != "" && JugArr[21][1].Trim() != "/  /") { Where += "AND(Date_C_F_Kh>='" + JugArr[21][1].Trim() + "')"; }
                                if (JugArr[21][2].Trim() != "" && JugArr[21][2].Trim() != "/  /") { Where += "AND(Date_C_F_Kh<='" + JugArr[21][2].Trim() + "')"; }
                            }
                            break;
                        case "فاکتور های کنترل شده/نشده":
                            // Rows 22 and 23 each hold two flags. The first keeps rows marked
                            // 'True' and the second keeps rows marked 'False'; with neither set,
                            // no condition is added and both kinds are returned.
                            if (Convert.ToBoolean(JugArr[22][0]))
                            {
                                Where += "AND(Controled_F_Kh=N'True')";
                            }
                            else if (Convert.ToBoolean(JugArr[22][1]))
                            {
                                Where += "AND(Controled_F_Kh=N'False')";
                            }
                            break;
                        case "هزینه سرشکن شده/نشده":
                            if (Convert.ToBoolean(JugArr[23][0]))
                            {
                                Where += "AND(Haz_Shekan=N'True')";
                            }
                            else if (Convert.ToBoolean(JugArr[23][1]))
                            {
                                Where += "AND(Haz_Shekan=N'False')";
                            }
                            break;
                        case "به فاکتور خرید تبدیل شده/نشده":
                            if (Convert.ToBoolean(JugArr[24][0]))
                            {
                                // The first flag keeps rows whose ID_tbl_F_Kh is nonzero, and the
                                // second keeps rows where it equals 0.
                                Where += "AND(ID_tbl_F_Kh!=0)";
                            }
                            else if (Convert.ToBoolean(JugArr[24][1]))
                            {
                                Where += "AND(ID_tbl_F_Kh=0)";
                            }
                            break;
                        case "صادر کننده":
                            if (Convert.ToBoolean(JugArr[25][0]))
                            {
                                // Column 1 must hold an integer. int.Parse throws on anything
                                // else, including "", and the catch then stops the whole query.
                                // The parsed number is written back as text, so only digits and an
                                // optional sign reach the string.
                                Where += "AND(tbl_F_Kh.ID_tbl_Users=" + int.Parse(JugArr[25][1]) + ")";
                            }
                            break;
                        case "مرتب سازی":
                            if (Convert.ToBoolean(JugArr[26][0]))
                            {
                                // A single space adds no order by clause; the other two flags
                                // order by N_F_Kh or Date_F_Kh. With no flag set, Order stays "".
                                Order = " ";
                            }
                            else if (Convert.ToBoolean(JugArr[26][1]))
                            {
                                Order = " order by N_F_Kh";
                            }
                            else if (Convert.ToBoolean(JugArr[26][2]))
                            {
                                Order = " order by Date_F_Kh";
                            }
                            break;
                    }
                }
                // This is appended after the loop, so the suspend condition is present whatever
                // captions were listed, even after row 0 clears Where. The order by clause lands
                // at the very end, after all conditions. Example: with Order " order by N_F_Kh"
                // and no other criteria, Where is " AND(Is_Suspend_F_Kh=N'False')  order by
                // N_F_Kh".
                Where += " AND(Is_Suspend_F_Kh=N'False') " + Order;
                // The arguments are the procedure name, the mode name, 0, Global_ID_tbl_SalMaly,
                // the filter string and the form's name. dtSearch changes only if this call
                // returns without throwing.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Hajm_Kharid", "Kharid_Riz_Be_Tartib", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where, "frmTaminKonandegan_Anbar");
            }
            catch (Exception ex) { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message.ToString(), "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }

        #endregion

        #region ###################  ایجاد کوئری برای  فاکتور نوع خرید برحسب مبلغ تامین کننده  ###################

        /// <summary>
        /// Builds the filter for mode Top_Low_Kharid of Proc_Mogayesei_Kharid. Conditions are split
        /// between two strings: Where holds conditions on tbl_TarafHesab, tbl_Group_TF, Name_Anbar
        /// and Date_F_Kh, and Where1 holds conditions on Name_Kala, Code_Kala and Ful_Bach_Nam.
        /// After the loop, the two strings are joined with '@' separators and a sort direction
        /// chosen from row 0. The row layout differs from Create_Kharid_Riz_Be_Tartib_Query: here
        /// rows 6 to 10 hold the Name_Kala, Code_Kala, Ful_Bach_Nam, Name_Anbar and date entries.
        /// </summary>
        void Create_Top_Low_Kharid_Query()
        {
            try
            {
                // With no arguments, NumericRows is empty, so no entry is blanked and every cell
                // only has its quotes doubled.
                string[][] JugArr = Make_Safe_JugArr();
                Where = "";
                // Where1 is local and starts empty on each call, unlike the shared Where field.
                string Where1 = "";
                // The field i is reused as the loop counter and reset here.
                i = 0;
                for (; i < ListMogayesei_Kharid.Items.Count; i++)
                {
                    string ListItem = ListMogayesei_Kharid.Items[i].ToString();

                    switch (ListItem)
                    {
                        // The row 0 caption adds nothing inside the loop; its two flags are read
                        // after the loop to choose asc or desc.
                        case "نوع گزارش":
                            break;
                        case "نام تامین کننده":
                            if (JugArr[1][0].Trim() != "") { Where += "AND(tbl_TarafHesab.Name_TarafHesab=N'" + JugArr[1][0].Trim() + "')"; }
                            else if (JugArr[1][1].Trim() != "") { Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + JugArr[1][1].Trim() + "%')"; }
                            else if (JugArr[1][2].Trim() != "") { Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%" + JugArr[1][2].Trim() + "%')"; }
                            else if (JugArr[1][3].Trim() != "") { Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + JugArr[1][3].Trim() + "')"; }
                            break;
                        case "کد تامین کننده":
                            if (JugArr[2][0].Trim() != "") { Where += "AND(tbl_TarafHesab.Code_TarafHesab=N'" + JugArr[2][0].Trim() + "')"; }
                            else if (JugArr[2][1].Trim() != "") { Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + JugArr[2][1].Trim() + "%')"; }
                            else if (JugArr[2][2].Trim() != "") { Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'%" + JugArr[2][2].Trim() + "%')"; }
                            else if (JugArr[2][3].Trim() != "") { Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + JugArr[2][3].Trim() + "')"; }
                            break;
                        case "گروه تامین کننده":
                            if (JugArr[3][0].Trim() != "") { Where += "AND(tbl_Group_TF.Name_Group=N'" + JugArr[3][0].Trim() + "')"; }
                            else if (JugArr[3][1].Trim() != "") { Where += "AND(tbl_Group_TF.Name_Group LIKE N'" + JugArr[3][1].Trim() + "%')"; }
                            else if (JugArr[3][2].Trim() != "") { Where += "AND(tbl_Group_TF.Name_Group LIKE N'%" + JugArr[3][2].Trim() + "%')"; }
                            else if (JugArr[3][3].Trim() != "") { Where += "AND(tbl_Group_TF.Name_Group LIKE N'" + JugArr[3][3].Trim() + "')"; }
                            break;
                        case "شماره ثبت/کد ملی تامین کننده":
                            if (JugArr[4][0].Trim() != "") { Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab=N'" + JugArr[4][0].Trim() + "')"; }
                            else if (JugArr[4][1].Trim() != "") { Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + JugArr[4][1].Trim() + "%')"; }
                            else if (JugArr[4][2].Trim() != "") { Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'%" + JugArr[4][2].Trim() + "%')"; }
                            else if (JugArr[4][3].Trim() != "") { Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + JugArr[4][3].Trim() + "')"; }
                            break;
                        case "کد اقتصادی تامین کننده":
                            if (JugArr[5][0].Trim() != "") { Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab=N'" + JugArr[5][0].Trim() + "')"; }
                            else if (JugArr[5][1].Trim() != "") { Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + JugArr[5][1].Trim() + "%')"; }
                            else if (JugArr[5][2].Trim() != "") { Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'%" + JugArr[5][2].Trim() + "%')"; }
                            else if (JugArr[5][3].Trim() != "") { Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + JugArr[5][3].Trim() + "')"; }
                            break;
                        case "نام کالا":
                            // Name_Kala and Code_Kala conditions go to Where1 with an AND prefix,
                            // keeping them apart from the conditions in Where.
                            if (JugArr[6][0].Trim() != "") { Where1 += "AND(Name_Kala=N'" + JugArr[6][0].Trim() + "')"; }
                            else if (JugArr[6][1].Trim() != "") { Where1 += "AND(Name_Kala LIKE N'" + JugArr[6][1].Trim() + "%')"; }
                            else if (JugArr[6][2].Trim() != "") { Where1 += "AND(Name_Kala LIKE N'%" + JugArr[6][2].Trim() + "%')"; }
                            else if (JugArr[6][3].Trim() != "") { Where1 += "AND(Name_Kala LIKE N'" + JugArr[6][3].Trim() + "')"; }
                            break;
                        case "کد کالا":
                            if (JugArr[7][0].Trim() != "") { Where1 += "AND(Code_Kala=N'" + JugArr[7][0].Trim() + "')"; }
                            else if (JugArr[7][1].Trim() != "") { Where1 += "AND(Code_Kala LIKE N'" + JugArr[7][1].Trim() + "%')"; }
                            else if (JugArr[7][2].Trim() != "") { Where1 += "AND(Code_Kala LIKE N'%" + JugArr[7][2].Trim() + "%')"; }
                            else if (JugArr[7][3].Trim() != "") { Where1 += "AND(Code_Kala LIKE N'" + JugArr[7][3].Trim() + "')"; }
                            break;
                        case "گروه کالا":
                            // Row 8 writes a fragment that starts with " where(" instead of
                            // "AND(", so the shape of Where1 depends on which of rows 6 to 8 are
                            // filled and in what list order. Example: with only row 8 column 0 set
                            // to "X", Where1 is " where(Ful_Bach_Nam=N'X')".
                            if (JugArr[8][0].Trim() != "") { Where1 += " where(Ful_Bach_Nam=N'" + JugArr[8][0].Trim() + "')"; }
                            else if (JugArr[8][1].Trim() != "") { Where1 += " where(Ful_Bach_Nam LIKE N'" + JugArr[8][1].Trim() + "%')"; }
                            else if (JugArr[8][2].Trim() != "") { Where1 += " where(Ful_Bach_Nam LIKE N'%" + JugArr[8][2].Trim() + "%')"; }
                            else if (JugArr[8][3].Trim() != "") { Where1 += " where(Ful_Bach_Nam LIKE N'" + JugArr[8][3].Trim() + "')"; }
                            break;
                        case "نام انبار":
                            // Row 9 conditions go into Where, not Where1, even though row 9 sits
                            // between the Where1 rows and the date row.
                            if (JugArr[9][0].Trim() != "") { Where += "AND(Name_Anbar=N'" + JugArr[9][0].Trim() + "')"; }
                            else if (JugArr[9][1].Trim() != "") { Where += "AND(Name_Anbar LIKE N'" + JugArr[9][1].Trim() + "%')"; }
                            else if (JugArr[9][2].Trim() != "") { Where += "AND(Name_Anbar LIKE N'%" + JugArr[9][2].Trim() + "%')"; }
                            else if (JugArr[9][3].Trim() != "") { Where += "AND(Name_Anbar LIKE N'" + JugArr[9][3].Trim() + "')"; }
                            break;
                        case "تاریخ":
                            if (JugArr[10][0].Trim() != "" && JugArr[10][0].Trim() != "/  /")
                            {
                                // Row 10 is the date row here, filtering on Date_F_Kh. It uses the
                                // same blank-or-"/  /" rule and the same exact-or-range layout as
                                // rows 20 and 21 of Create_Kharid_Riz_Be_Tartib_Query.
                                Where += "AND(Date_F_Kh=N'" + JugArr[10][0].Trim() + "')";
                            }
                            else
                            {
                                if (JugArr[10][1].Trim() != "" && JugArr[10][1].Trim() != "/  /") { Where += "AND(Date_F_Kh>='" + JugArr[10][1].Trim() + "')"; }
                                if (JugArr[10][2].Trim() != "" && JugArr[10][2].Trim() != "/  /") { Where += "AND(Date_F_Kh<='" + JugArr[10][2].Trim() + "')"; }
                            }
                            break;
                    }
                }
                // The result has three '@'-separated parts: Where plus the suspend condition, then
                // Where1, then the direction. Example: Where "AND(Name_Anbar=N'A')", an empty
                // Where1 and row 0 column 0 "True" give "AND(Name_Anbar=N'A')
                // AND(tbl_F_Kh.Is_Suspend_F_Kh=N'False')@@ asc". If neither flag is true, nothing
                // is appended, so the suspend condition, Where1 and both separators are all left
                // out.
                if (Convert.ToBoolean(JugArr[0][0])) Where += " AND(tbl_F_Kh.Is_Suspend_F_Kh=N'False')@" + Where1 + "@ asc";
                else if (Convert.ToBoolean(JugArr[0][1])) Where += " AND(tbl_F_Kh.Is_Suspend_F_Kh=N'False')@" + Where1 + "@ desc";
                // The argument order matches the call in Create_Kharid_Riz_Be_Tartib_Query, with
                // Proc_Mogayesei_Kharid and Top_Low_Kharid as the names. dtSearch changes only if
                // the call returns.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mogayesei_Kharid", "Top_Low_Kharid", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where, "frmTaminKonandegan_Anbar");
            }
            catch (Exception ex) { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message.ToString(), "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }

        #endregion

        #endregion
    }
}
