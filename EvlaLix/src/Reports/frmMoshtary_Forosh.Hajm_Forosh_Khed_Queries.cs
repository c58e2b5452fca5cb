/*
 * Turns the filter values on the form into SQL condition text, runs the stored procedure
 * Proc_Khedmat through Exec_Proc_Func_Sql_class.Kala and stores the result in dtSearch. Each of
 * the two builders first takes a copy of the JugArr grid from Escape_JugArr_For_Sql. It then walks
 * the labels in ListFactor_Khedmat and, for each label, reads a fixed JugArr row. A row's columns
 * hold one of three layouts: exact, prefix, contains and pattern text; an exact value with minimum
 * and maximum bounds; or true/false flags. The conditions collect in separate strings that are
 * joined into one text, with "@" between its two parts, and Type_Call_This_Page picks the mode
 * name passed with it. Both builders read and write the shared fields JugArr, i,
 * ListFactor_Khedmat, Type_Call_This_Page and dtSearch, so the grid and the list must be filled
 * before either builder runs.
 */
using System;
using System.Text;
using System.Windows.Forms;

using System.Data.SqlClient;

using FarsiMessageBox;

using static ClassLayer.GlobalVars;

namespace EvlaLix.Reports
{
    public partial class frmMoshtary_Forosh : Form
    {
        /// <summary>
        /// Returns a copy of JugArr that is ready to be pasted into the filter text. JugArr itself
        /// is left unchanged. A null row stays null and a null cell stays null in the copy. A case
        /// that later reads such a cell calls Trim() on null, which throws, and that error ends in
        /// the catch block of the calling method.
        /// </summary>
        private string[][] Escape_JugArr_For_Sql()
        {
            // The outer array has the same length as JugArr, so a row number in the callers means
            // the same filter in both arrays. A row that is skipped below stays null in the copy.
            string[][] escaped = new string[JugArr.Length][];
            for (int row = 0; row < JugArr.Length; row++)
            {
                if (JugArr[row] == null)
                    continue;

                // Each copied row is sized to its source row, so rows of different lengths keep
                // their column positions. A case that reads a column past the end of its row
                // throws IndexOutOfRangeException, which the caller's catch block reports.
                escaped[row] = new string[JugArr[row].Length];
                for (int col = 0; col < JugArr[row].Length; col++)
                {
                    // Every non-null cell passes through here, including the true/false cells of
                    // rows 13 to 15. Those hold no quotes, so the quote doubling below leaves text
                    // such as True or False as it is.
                    string value = JugArr[row][col];
                    if (value == null)
                        continue;

                    // rows 9 to 11 are written into the query without quotes
                    if (row >= 9 && row <= 11)
                    {
                        // Rows 9 to 11 keep only digits, dots and a leading minus. For example, "
                        // 1,250.5 " becomes "1250.5", "-12a" becomes "-12" and "5-3" becomes "53".
                        // Text with no digits becomes "", and the callers' empty checks then skip
                        // that filter.
                        string trimmed = value.Trim();
                        // Kept characters are collected in order, so the result is never longer
                        // than the trimmed text and keeps the digits in their typed order.
                        StringBuilder number = new StringBuilder();
                        // The index k counts from the start of the trimmed text, so a minus that
                        // follows leading spaces still counts as the first character. For example,
                        // "  -7" trims to "-7" and keeps its sign.
                        for (int k = 0; k < trimmed.Length; k++)
                        {
                            char ch = trimmed[k];
                            // A minus counts only at position 0 of the trimmed text. Any later
                            // minus is dropped, so no sign or operator can follow the first
                            // character.
                            if (char.IsDigit(ch) || ch == '.' || (ch == '-' && k == 0))
                                number.Append(ch);
                        }
                        // A stripped value can hold no quote, so the Replace call below leaves
                        // rows 9 to 11 unchanged.
                        value = number.ToString();
                    }

                    // Every row, numeric rows included, has each single quote doubled. For
                    // example, O'Neil becomes O''Neil, which stays one literal inside the N'...'
                    // quotes the callers add.
                    escaped[row][col] = value.Replace("'", "''");
                }
            }
            // The copy has the same shape as JugArr, with null rows and null cells where the
            // source has them, so the callers can index it exactly as they would index the field.
            return escaped;
        }

        /// <summary>
        /// Builds the customer-side filter for the per-customer report and runs the procedure
        /// picked by Type_Call_This_Page. Any exception is shown in a message box instead of being
        /// passed up, so dtSearch then keeps whatever it held before.
        /// </summary>
        private void Create_Hajm_Forosh_Khed_Ba_Msh_Query()
        {
            // The try covers the copying, every case and the procedure call. A failure in any of
            // them skips the assignment to dtSearch.
            try
            {
                // This local hides the JugArr field, so every case below reads the escaped copy
                // and never the raw form values.
                string[][] JugArr = Escape_JugArr_For_Sql();

                // ID_Kala_Where gathers the service name and executor conditions. Each string
                // starts empty and every appended piece begins with AND, so a string that gets no
                // filters adds nothing to the final text.
                string ID_Kala_Where = "";
                // ID_TarafHesab_Where gathers the customer name, code, group, registration number,
                // province and city conditions, which form the part before "@".
                string ID_TarafHesab_Where = "";
                string St_OrderBy = "";
                // St_Dc first gathers the invoice conditions on the tbl_FF_KHed columns and is
                // then reused to hold the complete filter that is passed to the procedure.
                string St_Dc = "";
                // St_Dc_Not receives the same invoice conditions as St_Dc, written against the
                // tbl_FFB_KHed columns.
                string St_Dc_Not = "";
                
                
                // Only the filters listed in ListFactor_Khedmat are applied, one per list item, in
                // list order. A filter with a filled value that is not in the list is ignored. The
                // loop counter is the field i, not a local.
                for (i = 0; i < ListFactor_Khedmat.Items.Count; i++)
                {
                    
                    // The item text must equal a case label exactly, spaces and the slash
                    // included. A label that matches no case adds nothing. A label listed twice
                    // runs its case twice and appends the same condition a second time.
                    string itemName = ListFactor_Khedmat.Items[i].ToString();
                    switch (itemName)
                    {
                        case "نام مشتری":
                            // For text filters the first non-empty column wins: 0 is an exact
                            // match, 1 is "starts with", 2 is "contains" and 3 is a LIKE pattern
                            // used as typed. In column 3, % and _ from the user act as wildcards,
                            // and in columns 1 and 2 they do too.
                            if (JugArr[0][0].Trim() != "")
                            {
                                // Example: abc in column 0 adds
                                // AND(tbl_TarafHesab.Name_TarafHesab=N'abc'), which matches only
                                // that exact name.
                                ID_TarafHesab_Where += "AND(tbl_TarafHesab.Name_TarafHesab=N'" + JugArr[0][0].Trim() + "')";
                            }
                            else if (JugArr[0][1].Trim() != "")
                            {
                                // Example: abc in column 1 adds AND(tbl_TarafHesab.Name_TarafHesab
                                // LIKE N'abc%'), which matches abc, abcd and any longer name that
                                // starts with abc.
                                ID_TarafHesab_Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + JugArr[0][1].Trim() + "%')";
                            }
                            else if (JugArr[0][2].Trim() != "")
                            {
                                // Column 2 puts % on both sides of the text, so abc also matches
                                // names that only contain abc somewhere in the middle.
                                ID_TarafHesab_Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%" + JugArr[0][2].Trim() + "%')";
                            }
                            else if (JugArr[0][3].Trim() != "")
                            {
                                // Column 3 adds no % of its own. Plain text here therefore behaves
                                // like an exact match, while a typed pattern such as ab_ matches
                                // three-character names that start with ab.
                                ID_TarafHesab_Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + JugArr[0][3].Trim() + "')";
                            }
                            break;
                        // The customer code row is not stripped to digits. Its value goes inside
                        // N'...' quotes like the name, and the four columns work the same way.
                        case "کد مشتری":
                            if (JugArr[1][0].Trim() != "")
                            {
                                ID_TarafHesab_Where += "AND(tbl_TarafHesab.Code_TarafHesab=N'" + JugArr[1][0].Trim() + "')";
                            }
                            else if (JugArr[1][1].Trim() != "")
                            {
                                // Example: 12 in column 1 adds Code_TarafHesab LIKE N'12%', which
                                // matches 12, 120 and any other code that starts with 12.
                                ID_TarafHesab_Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + JugArr[1][1].Trim() + "%')";
                            }
                            else if (JugArr[1][2].Trim() != "")
                            {
                                ID_TarafHesab_Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'%" + JugArr[1][2].Trim() + "%')";
                            }
                            else if (JugArr[1][3].Trim() != "")
                            {
                                ID_TarafHesab_Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + JugArr[1][3].Trim() + "')";
                            }
                            break;
                        case "گروه مشتری":
                            // Group conditions go to the customer part like name and code, and
                            // they test the Name_Group column of tbl_Group_TF.
                            if (JugArr[2][0].Trim() != "")
                            {
                                ID_TarafHesab_Where += "AND(tbl_Group_TF.Name_Group=N'" + JugArr[2][0].Trim() + "')";
                            }
                            else if (JugArr[2][1].Trim() != "")
                            {
                                ID_TarafHesab_Where += "AND(tbl_Group_TF.Name_Group LIKE N'" + JugArr[2][1].Trim() + "%')";
                            }
                            else if (JugArr[2][2].Trim() != "")
                            {
                                ID_TarafHesab_Where += "AND(tbl_Group_TF.Name_Group LIKE N'%" + JugArr[2][2].Trim() + "%')";
                            }
                            else if (JugArr[2][3].Trim() != "")
                            {
                                ID_TarafHesab_Where += "AND(tbl_Group_TF.Name_Group LIKE N'" + JugArr[2][3].Trim() + "')";
                            }
                            break;
                        case "شماره ثبت/کد ملی مشتری":
                            // Only outer spaces are trimmed from row 3 and quotes are doubled.
                            // Dashes or spaces inside a registration number stay part of the
                            // compared text.
                            if (JugArr[3][0].Trim() != "")
                            {
                                ID_TarafHesab_Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab=N'" + JugArr[3][0].Trim() + "')";
                            }
                            else if (JugArr[3][1].Trim() != "")
                            {
                                ID_TarafHesab_Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + JugArr[3][1].Trim() + "%')";
                            }
                            else if (JugArr[3][2].Trim() != "")
                            {
                                ID_TarafHesab_Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'%" + JugArr[3][2].Trim() + "%')";
                            }
                            else if (JugArr[3][3].Trim() != "")
                            {
                                ID_TarafHesab_Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + JugArr[3][3].Trim() + "')";
                            }
                            break;
                        case "استان مشتری":
                            // The province and city columns are written without a table prefix,
                            // while the name, code and group columns name their table.
                            if (JugArr[4][0].Trim() != "")
                            {
                                // The province and city conditions start with a space while the
                                // others do not. Either form follows directly after the previous
                                // closing parenthesis.
                                ID_TarafHesab_Where += " AND(Name_Ostan=N'" + JugArr[4][0].Trim() + "')";
                            }
                            else if (JugArr[4][1].Trim() != "")
                            {
                                ID_TarafHesab_Where += " AND(Name_Ostan LIKE N'" + JugArr[4][1].Trim() + "%')";
                            }
                            else if (JugArr[4][2].Trim() != "")
                            {
                                ID_TarafHesab_Where += " AND(Name_Ostan LIKE N'%" + JugArr[4][2].Trim() + "%')";
                            }
                            else if (JugArr[4][3].Trim() != "")
                            {
                                ID_TarafHesab_Where += " AND(Name_Ostan LIKE N'" + JugArr[4][3].Trim() + "')";
                            }
                            break;
                        case "شهر مشتری":
                            // City uses the same four columns as province, and both go to the
                            // customer part of the filter.
                            if (JugArr[5][0].Trim() != "")
                            {
                                ID_TarafHesab_Where += " AND(Name_SharOstan=N'" + JugArr[5][0].Trim() + "')";
                            }
                            else if (JugArr[5][1].Trim() != "")
                            {
                                ID_TarafHesab_Where += " AND(Name_SharOstan LIKE N'" + JugArr[5][1].Trim() + "%')";
                            }
                            else if (JugArr[5][2].Trim() != "")
                            {
                                ID_TarafHesab_Where += " AND(Name_SharOstan LIKE N'%" + JugArr[5][2].Trim() + "%')";
                            }
                            else if (JugArr[5][3].Trim() != "")
                            {
                                ID_TarafHesab_Where += " AND(Name_SharOstan LIKE N'" + JugArr[5][3].Trim() + "')";
                            }
                            break;
                        case "نام خدمت":
                            // The service name applies only when column 1 is neither empty nor
                            // "0". A name typed with column 1 left at "0" adds no condition.
                            if (JugArr[6][0].Trim() != "" && JugArr[6][1].Trim() != "" && JugArr[6][1].Trim() != "0")
                            {
                                // The service name has only this exact-match form. It goes to
                                // ID_Kala_Where, so in the final text it comes after the invoice
                                // conditions in the part after "@".
                                ID_Kala_Where += "AND(Name_Khedmat=N'"+JugArr[6][0].Trim()+"')";
                            }
                            break;
                        case "نام مجری فاکتور":
                            // In this report the executor filter tests Name_TarafHesab_Moj and
                            // goes to ID_Kala_Where, so it ends up after "@" next to the service
                            // name and does not go to the customer part.
                            if (JugArr[7][0].Trim() != "")
                            {
                                ID_Kala_Where += "AND(Name_TarafHesab_Moj=N'" + JugArr[7][0].Trim() + "')";
                            }
                            else if (JugArr[7][1].Trim() != "")
                            {
                                ID_Kala_Where += "AND(Name_TarafHesab_Moj LIKE N'" + JugArr[7][1].Trim() + "%')";
                            }
                            else if (JugArr[7][2].Trim() != "")
                            {
                                ID_Kala_Where += "AND(Name_TarafHesab_Moj LIKE N'%" + JugArr[7][2].Trim() + "%')";
                            }
                            else if (JugArr[7][3].Trim() != "")
                            {
                                ID_Kala_Where += "AND(Name_TarafHesab_Moj LIKE N'" + JugArr[7][3].Trim() + "')";
                            }
                            break;
                        case "شرح":
                            // The description row uses the four text columns. Its value is quoted,
                            // so the only change the copy makes is doubling any quotes.
                            if (JugArr[8][0].Trim() != "")
                            {
                                // Each invoice condition is built twice, once on the tbl_FF_KHed
                                // columns into St_Dc and once on the tbl_FFB_KHed columns into
                                // St_Dc_Not.
                                St_Dc += "AND(Dc_FF_KHed=N'" + JugArr[8][0].Trim() + "')";
                                St_Dc_Not += "AND(Dc_FFB_KHed=N'" + JugArr[8][0].Trim() + "')";
                            }
                            else if (JugArr[8][1].Trim() != "")
                            {
                                St_Dc += "AND(Dc_FF_KHed LIKE N'" + JugArr[8][1].Trim() + "%')";
                                St_Dc_Not += "AND(Dc_FFB_KHed LIKE N'" + JugArr[8][1].Trim() + "%')";
                            }
                            else if (JugArr[8][2].Trim() != "")
                            {
                                St_Dc += "AND(Dc_FF_KHed LIKE N'%" + JugArr[8][2].Trim() + "%')";
                                St_Dc_Not += "AND(Dc_FFB_KHed LIKE N'%" + JugArr[8][2].Trim() + "%')";
                            }
                            else if (JugArr[8][3].Trim() != "")
                            {
                                St_Dc += "AND(Dc_FF_KHed LIKE N'" + JugArr[8][3].Trim() + "')";
                                St_Dc_Not += "AND(Dc_FFB_KHed LIKE N'" + JugArr[8][3].Trim() + "')";
                            }
                            break;
                        case "مبلغ":
                            // For numeric rows, an exact value in column 0 overrides the range.
                            // Otherwise the bounds in column 1 (minimum) and column 2 (maximum)
                            // are each optional and inclusive. For example, "" and "500" gives
                            // only J_FF_KHed<=500.
                            if (JugArr[9][0].Trim() != "")
                            {
                                // No quotes are added here, which is why Escape_JugArr_For_Sql
                                // strips rows 9 to 11 down to numeric characters.
                                St_Dc += "AND(J_FF_KHed=" + JugArr[9][0].Trim() + ")";
                                // The tbl_FFB_KHed form of each condition gets the same value, so
                                // for rows 8 to 12 St_Dc and St_Dc_Not always receive matching
                                // conditions.
                                St_Dc_Not += "AND(J_FFB_KHed=" + JugArr[9][0].Trim() + ")";
                            }
                            else
                            {
                                // The two bounds are checked on their own, so both can be
                                // appended. For example, 100 and 500 give
                                // AND(J_FF_KHed>=100)AND(J_FF_KHed<=500).
                                if (JugArr[9][1].Trim() != "")
                                {
                                    St_Dc += "AND(J_FF_KHed>=" + JugArr[9][1].Trim() + ")";
                                    St_Dc_Not += "AND(J_FFB_KHed>=" + JugArr[9][1].Trim() + ")";
                                }
                                if (JugArr[9][2].Trim() != "")
                                {
                                    St_Dc += "AND(J_FF_KHed<=" + JugArr[9][2].Trim() + ")";
                                    St_Dc_Not += "AND(J_FFB_KHed<=" + JugArr[9][2].Trim() + ")";
                                }
                            }
                            break;
                        case "شماره فاکتور":
                            // The invoice number follows the amount's rule. For example, 25 in
                            // column 0 gives AND(N_FF_KHed=25), and any bounds in columns 1 and 2
                            // are then ignored, even if they are filled.
                            if (JugArr[10][0].Trim() != "")
                            {
                                St_Dc += "AND(N_FF_KHed=" + JugArr[10][0].Trim() + ")";
                                St_Dc_Not += "AND(N_FFB_KHed=" + JugArr[10][0].Trim() + ")";
                            }
                            else
                            {
                                if (JugArr[10][1].Trim() != "")
                                {
                                    // A lower bound on its own, such as 10, adds
                                    // AND(N_FF_KHed>=10) with no upper limit.
                                    St_Dc += "AND(N_FF_KHed>=" + JugArr[10][1].Trim() + ")";
                                    St_Dc_Not += "AND(N_FFB_KHed>=" + JugArr[10][1].Trim() + ")";
                                }
                                if (JugArr[10][2].Trim() != "")
                                {
                                    St_Dc += "AND(N_FF_KHed<=" + JugArr[10][2].Trim() + ")";
                                    St_Dc_Not += "AND(N_FFB_KHed<=" + JugArr[10][2].Trim() + ")";
                                }
                            }
                            break;
                        case "عطف سند حسابداری":
                            // The document reference column is named with its table,
                            // tbl_FF_KHed.ID_tbl_S1 or tbl_FFB_KHed.ID_tbl_S1, and uses the same
                            // exact-or-range rule.
                            if (JugArr[11][0].Trim() != "")
                            {
                                St_Dc += "AND(tbl_FF_KHed.ID_tbl_S1=" + JugArr[11][0].Trim() + ")";
                                St_Dc_Not += "AND(tbl_FFB_KHed.ID_tbl_S1=" + JugArr[11][0].Trim() + ")";
                            }
                            else
                            {
                                if (JugArr[11][1].Trim() != "")
                                {
                                    St_Dc += "AND(tbl_FF_KHed.ID_tbl_S1>=" + JugArr[11][1].Trim() + ")";
                                    St_Dc_Not += "AND(tbl_FFB_KHed.ID_tbl_S1>=" + JugArr[11][1].Trim() + ")";
                                }
                                if (JugArr[11][2].Trim() != "")
                                {
                                    St_Dc += "AND(tbl_FF_KHed.ID_tbl_S1<=" + JugArr[11][2].Trim() + ")";
                                    St_Dc_Not += "AND(tbl_FFB_KHed.ID_tbl_S1<=" + JugArr[11][2].Trim() + ")";
                                }
                            }
                            break;
                        case "تاریخ فاکتور":
                            // Row 12 is not stripped, and dates are compared as text. "/  /" is
                            // treated as blank, the same as "". The range bounds use '...' while
                            // the exact match uses N'...'.
                            if (JugArr[12][0].Trim() != "" && JugArr[12][0].Trim() != "/  /")
                            {
                                St_Dc += "AND(Dt_FF_KHed=N'" + JugArr[12][0].Trim() + "')";
                                St_Dc_Not += "AND(Dt_FFB_KHed=N'" + JugArr[12][0].Trim() + "')";
                            }
                            else
                            {
                                // Each bound is tested against both blank forms on its own. A
                                // filled lower bound with a blank upper bound adds only the >=
                                // condition.
                                if (JugArr[12][1].Trim() != "" && JugArr[12][1].Trim() != "/  /")
                                {
                                    St_Dc += "AND(Dt_FF_KHed>='" + JugArr[12][1].Trim() + "')";
                                    St_Dc_Not += "AND(Dt_FFB_KHed>='" + JugArr[12][1].Trim() + "')";
                                }
                                if (JugArr[12][2].Trim() != "" && JugArr[12][2].Trim() != "/  /")
                                {
                                    St_Dc += "AND(Dt_FF_KHed<='" + JugArr[12][2].Trim() + "')";
                                    St_Dc_Not += "AND(Dt_FFB_KHed<='" + JugArr[12][2].Trim() + "')";
                                }
                            }
                            break;
                        case "فاکتور های کنترل شده/نشده":
                            //فاکتورهای کنترل شده 
                            if (Convert.ToBoolean(JugArr[13][0]))
                            {
                                St_Dc += "AND(Conred_FF_KHed=N'True')";
                                St_Dc_Not += "AND(Conred_FFB_KHed=N'False')";
                            }
                            else if (Convert.ToBoolean(JugArr[13][1]))  //فاکتورهای کنترل نشده
                            {
                                St_Dc += "AND(Conred_FF_KHed=N'False')";
                                St_Dc_Not += "AND(Conred_FFB_KHed=N'False')";
                            }
                            break;
                        case "صادر کننده":
                            // The issuer filter runs only when the flag in column 0 converts to
                            // true. A false flag leaves column 1 unread, so column 1 may then be
                            // empty without causing an error.
                            if (Convert.ToBoolean(JugArr[14][0]))
                            {
                                // int.Parse throws on empty or non-numeric text. When it succeeds,
                                // only digits and an optional sign are written into the filter.
                                St_Dc += "AND(tbl_FF_KHed.ID_tbl_Users=" + int.Parse(JugArr[14][1]).ToString() + ")";
                                // The second parse reads the same cell and gives the same number,
                                // so both strings get the same id. For example, " 7" parses to 7
                                // and adds AND(tbl_FFB_KHed.ID_tbl_Users=7).
                                St_Dc_Not += "AND(tbl_FFB_KHed.ID_tbl_Users=" + int.Parse(JugArr[14][1]).ToString() + ")";
                            }
                            break;
                        case "مرتب سازی":
                            if (Convert.ToBoolean(JugArr[15][0]))
                                St_OrderBy = " order by ";
                            else if (Convert.ToBoolean(JugArr[15][1]))
                                St_OrderBy = " order by ";
                            else if (Convert.ToBoolean(JugArr[15][2]))
                                St_OrderBy = " order by ";
                            else if (Convert.ToBoolean(JugArr[15][3]))
                                St_OrderBy = " order by ";
                            break;
                    }
                }

                // The final filter is the customer conditions, then "@", then the invoice
                // conditions followed by the service and executor conditions. The "@" separates
                // the two parts, so the order of the pieces matters.
                St_Dc = ID_TarafHesab_Where + "@" + St_Dc + ID_Kala_Where;

                // If Type_Call_This_Page matches neither value, no procedure runs and dtSearch is
                // left as it was.
                if (Type_Call_This_Page == "Riz_Forosh_Khed_Ba_Msh")
                {
                    // Example: customer code 12 in column 0 plus an amount minimum of 100 passes
                    // AND(tbl_TarafHesab.Code_TarafHesab=N'12')@AND(J_FF_KHed>=100). With no
                    // filters at all the text is just "@". Kala receives the procedure name, this
                    // mode name, Global_ID_tbl_SalMaly, two zeros, the filter and the text
                    // frmKardeks_Khedmat, and its return value replaces dtSearch.
                    dtSearch = Exec_Proc_Func_Sql_class.Kala("Proc_Khedmat", "Riz_Forosh_Khed_Ba_Msh", Global_ID_tbl_SalMaly, 0, 0, St_Dc, "frmKardeks_Khedmat");
                }

                // This is a second, separate check and not an else-if. The two values differ, so
                // at most one of the two calls runs.
                if (Type_Call_This_Page == "Tajm_Forosh_Khed_Ba_Msh")
                {
                    dtSearch = Exec_Proc_Func_Sql_class.Kala("Proc_Khedmat", "Tajm_Forosh_Khed_Ba_Msh", Global_ID_tbl_SalMaly, 0, 0, St_Dc, "frmKardeks_Khedmat");
                }
            }
            catch (Exception err)
            {
                // Errors from parsing, from a null cell or from the procedure call all end here.
                // Only the message text is shown, in a right-aligned box.
                MsgBox.ShowMessage(0, err.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Builds the filter for the per-executor report. Executor name conditions go to the first
        /// part and customer conditions to the part after "@".
        /// </summary>
        private void Create_Hajm_Forosh_Khed_Ba_Moj_Query()
        {
            // As in the per-customer method, the try spans the copying, the building and the call.
            // Any exception leaves dtSearch unassigned and shows its message instead.
            try
            {
                // This local hides the JugArr field, so the cases below read the escaped copy.
                string[][] JugArr = Escape_JugArr_For_Sql();

                // Here ID_TarafHesab_Where holds the executor name conditions and forms the first
                // part, while ID_Tarhesab_Where_NotPay holds the customer and service conditions
                // that end up after "@".
                string ID_TarafHesab_Where = "";
                string ID_Tarhesab_Where_NotPay = "";

                string St_OrderBy = "";
                // St_Dc gathers the invoice conditions on tbl_FF_KHed and is later reused for the
                // complete filter. St_Dc_Not gathers the same conditions on the tbl_FFB_KHed
                // columns.
                string St_Dc = "";
                string St_Dc_Not = "";
                
                
                // As in the per-customer method, only the listed filters apply, in list order, and
                // the field i is reused.
                for (i = 0; i < ListFactor_Khedmat.Items.Count; i++)
                {
                    
                    // Matching works as before: the label text must equal a case exactly, labels
                    // that match no case add nothing, and a repeated label appends its condition
                    // again.
                    string itemName = ListFactor_Khedmat.Items[i].ToString();
                    switch (itemName)
                    {
                        case "نام مشتری":
                            // Every customer name mode and the other customer filters go to
                            // ID_Tarhesab_Where_NotPay.
                            if (JugArr[0][0].Trim() != "")
                            {
                                // Only the target string differs from the per-customer method. For
                                // example, abc in column 2 adds AND(tbl_TarafHesab.Name_TarafHesab
                                // LIKE N'%abc%') to the part after "@".
                                ID_Tarhesab_Where_NotPay += "AND(tbl_TarafHesab.Name_TarafHesab=N'" + JugArr[0][0].Trim() + "')";
                            }
                            else if (JugArr[0][1].Trim() != "")
                            {
                                ID_Tarhesab_Where_NotPay += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + JugArr[0][1].Trim() + "%')";
                            }
                            else if (JugArr[0][2].Trim() != "")
                            {
                                ID_Tarhesab_Where_NotPay += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%" + JugArr[0][2].Trim() + "%')";
                            }
                            else if (JugArr[0][3].Trim() != "")
                            {
                                ID_Tarhesab_Where_NotPay += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + JugArr[0][3].Trim() + "')";
                            }
                            break;
                        case "کد مشتری":
                            // The customer code modes are the same as in the per-customer method,
                            // with the first non-empty column chosen, and the condition goes to
                            // the part after "@".
                            if (JugArr[1][0].Trim() != "")
                            {
                                ID_Tarhesab_Where_NotPay += "AND(tbl_TarafHesab.Code_TarafHesab=N'" + JugArr[1][0].Trim() + "')";
                            }
                            else if (JugArr[1][1].Trim() != "")
                            {
                                ID_Tarhesab_Where_NotPay += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + JugArr[1][1].Trim() + "%')";
                            }
                            else if (JugArr[1][2].Trim() != "")
                            {
                                ID_Tarhesab_Where_NotPay += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'%" + JugArr[1][2].Trim() + "%')";
                            }
                            else if (JugArr[1][3].Trim() != "")
                            {
                                ID_Tarhesab_Where_NotPay += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + JugArr[1][3].Trim() + "')";
                            }
                            break;
                        case "گروه مشتری":
                            // The group name is tested on tbl_Group_TF.Name_Group with the same
                            // four columns, and the condition goes to the customer string.
                            if (JugArr[2][0].Trim() != "")
                            {
                                ID_Tarhesab_Where_NotPay += "AND(tbl_Group_TF.Name_Group=N'" + JugArr[2][0].Trim() + "')";
                            }
                            else if (JugArr[2][1].Trim() != "")
                            {
                                ID_Tarhesab_Where_NotPay += "AND(tbl_Group_TF.Name_Group LIKE N'" + JugArr[2][1].Trim() + "%')";
                            }
                            else if (JugArr[2][2].Trim() != "")
                            {
                                ID_Tarhesab_Where_NotPay += "AND(tbl_Group_TF.Name_Group LIKE N'%" + JugArr[2][2].Trim() + "%')";
                            }
                            else if (JugArr[2][3].Trim() != "")
                            {
                                ID_Tarhesab_Where_NotPay += "AND(tbl_Group_TF.Name_Group LIKE N'" + JugArr[2][3].Trim() + "')";
                            }
                            break;
                        case "شماره ثبت/کد ملی مشتری":
                            // The registration number row is quoted text and is not stripped, so
                            // inner characters such as dashes stay in the compared value.
                            if (JugArr[3][0].Trim() != "")
                            {
                                ID_Tarhesab_Where_NotPay += "AND(tbl_TarafHesab.CodeMelli_TarafHesab=N'" + JugArr[3][0].Trim() + "')";
                            }
                            else if (JugArr[3][1].Trim() != "")
                            {
                                ID_Tarhesab_Where_NotPay += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + JugArr[3][1].Trim() + "%')";
                            }
                            else if (JugArr[3][2].Trim() != "")
                            {
                                ID_Tarhesab_Where_NotPay += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'%" + JugArr[3][2].Trim() + "%')";
                            }
                            else if (JugArr[3][3].Trim() != "")
                            {
                                ID_Tarhesab_Where_NotPay += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + JugArr[3][3].Trim() + "')";
                            }
                            break;
                        case "استان مشتری":
                            // The province conditions keep their leading space and unprefixed
                            // column name, the same as in the per-customer method.
                            if (JugArr[4][0].Trim() != "")
                            {
                                ID_Tarhesab_Where_NotPay += " AND(Name_Ostan=N'" + JugArr[4][0].Trim() + "')";
                            }
                            else if (JugArr[4][1].Trim() != "")
                            {
                                ID_Tarhesab_Where_NotPay += " AND(Name_Ostan LIKE N'" + JugArr[4][1].Trim() + "%')";
                            }
                            else if (JugArr[4][2].Trim() != "")
                            {
                                ID_Tarhesab_Where_NotPay += " AND(Name_Ostan LIKE N'%" + JugArr[4][2].Trim() + "%')";
                            }
                            else if (JugArr[4][3].Trim() != "")
                            {
                                ID_Tarhesab_Where_NotPay += " AND(Name_Ostan LIKE N'" + JugArr[4][3].Trim() + "')";
                            }
                            break;
                        case "شهر مشتری":
                            // The city conditions use the four text columns and go to the customer
                            // string after "@".
                            if (JugArr[5][0].Trim() != "")
                            {
                                ID_Tarhesab_Where_NotPay += " AND(Name_SharOstan=N'" + JugArr[5][0].Trim() + "')";
                            }
                            else if (JugArr[5][1].Trim() != "")
                            {
                                ID_Tarhesab_Where_NotPay += " AND(Name_SharOstan LIKE N'" + JugArr[5][1].Trim() + "%')";
                            }
                            else if (JugArr[5][2].Trim() != "")
                            {
                                ID_Tarhesab_Where_NotPay += " AND(Name_SharOstan LIKE N'%" + JugArr[5][2].Trim() + "%')";
                            }
                            else if (JugArr[5][3].Trim() != "")
                            {
                                ID_Tarhesab_Where_NotPay += " AND(Name_SharOstan LIKE N'" + JugArr[5][3].Trim() + "')";
                            }
                            break;
                        case "نام خدمت":
                            if (JugArr[6][0].Trim() != "" && JugArr[6][1].Trim() != "" && JugArr[6][1].Trim() != "0")
                            {
                                // Here the service name also lands in ID_Tarhesab_Where_NotPay, so
                                // it sits after "@" behind the invoice conditions. It still needs
                                // a filled column 1 that is not "0".
                                ID_Tarhesab_Where_NotPay += "AND(Name_Khedmat=N'" + JugArr[6][0].Trim() + "')";
                            }
                            break;
                        case "نام مجری فاکتور":
                        // Both list labels share one handler, so either one filters on the
                        // executor name from row 7.
                        case "نام مجری کلی فاکتور":
                            // Row 7 is matched against Name_TarafHesab with no table prefix, not
                            // against Name_TarafHesab_Moj as in the per-customer method, and the
                            // condition forms the part before "@".
                            if (JugArr[7][0].Trim() != "")
                            {
                                ID_TarafHesab_Where += "AND(Name_TarafHesab=N'" + JugArr[7][0].Trim() + "')";
                            }
                            else if (JugArr[7][1].Trim() != "")
                            {
                                ID_TarafHesab_Where += "AND(Name_TarafHesab LIKE N'" + JugArr[7][1].Trim() + "%')";
                            }
                            else if (JugArr[7][2].Trim() != "")
                            {
                                ID_TarafHesab_Where += "AND(Name_TarafHesab LIKE N'%" + JugArr[7][2].Trim() + "%')";
                            }
                            else if (JugArr[7][3].Trim() != "")
                            {
                                ID_TarafHesab_Where += "AND(Name_TarafHesab LIKE N'" + JugArr[7][3].Trim() + "')";
                            }
                            break;
                        case "شرح":
                            // Description conditions go to both invoice strings in the same four
                            // modes as before, each value quoted.
                            if (JugArr[8][0].Trim() != "")
                            {
                                St_Dc += "AND(Dc_FF_KHed=N'" + JugArr[8][0].Trim() + "')";
                                St_Dc_Not += "AND(Dc_FFB_KHed=N'" + JugArr[8][0].Trim() + "')";
                            }
                            else if (JugArr[8][1].Trim() != "")
                            {
                                St_Dc += "AND(Dc_FF_KHed LIKE N'" + JugArr[8][1].Trim() + "%')";
                                St_Dc_Not += "AND(Dc_FFB_KHed LIKE N'" + JugArr[8][1].Trim() + "%')";
                            }
                            else if (JugArr[8][2].Trim() != "")
                            {
                                St_Dc += "AND(Dc_FF_KHed LIKE N'%" + JugArr[8][2].Trim() + "%')";
                                St_Dc_Not += "AND(Dc_FFB_KHed LIKE N'%" + JugArr[8][2].Trim() + "%')";
                            }
                            else if (JugArr[8][3].Trim() != "")
                            {
                                St_Dc += "AND(Dc_FF_KHed LIKE N'" + JugArr[8][3].Trim() + "')";
                                St_Dc_Not += "AND(Dc_FFB_KHed LIKE N'" + JugArr[8][3].Trim() + "')";
                            }
                            break;
                        case "مبلغ":
                            // The amount uses the exact-or-range rule. For example, a blank exact
                            // value with 0 as the minimum adds only AND(J_FF_KHed>=0) and its
                            // tbl_FFB_KHed twin.
                            if (JugArr[9][0].Trim() != "")
                            {
                                St_Dc += "AND(J_FF_KHed=" + JugArr[9][0].Trim() + ")";
                                St_Dc_Not += "AND(J_FFB_KHed=" + JugArr[9][0].Trim() + ")";
                            }
                            else
                            {
                                if (JugArr[9][1].Trim() != "")
                                {
                                    St_Dc += "AND(J_FF_KHed>=" + JugArr[9][1].Trim() + ")";
                                    St_Dc_Not += "AND(J_FFB_KHed>=" + JugArr[9][1].Trim() + ")";
                                }
                                if (JugArr[9][2].Trim() != "")
                                {
                                    St_Dc += "AND(J_FF_KHed<=" + JugArr[9][2].Trim() + ")";
                                    St_Dc_Not += "AND(J_FFB_KHed<=" + JugArr[9][2].Trim() + ")";
                                }
                            }
                            break;
                        case "شماره فاکتور":
                            // The invoice number is written without quotes, which relies on row 10
                            // having been stripped to numeric characters in the copy.
                            if (JugArr[10][0].Trim() != "")
                            {
                                St_Dc += "AND(N_FF_KHed=" + JugArr[10][0].Trim() + ")";
                                St_Dc_Not += "AND(N_FFB_KHed=" + JugArr[10][0].Trim() + ")";
                            }
                            else
                            {
                                if (JugArr[10][1].Trim() != "")
                                {
                                    St_Dc += "AND(N_FF_KHed>=" + JugArr[10][1].Trim() + ")";
                                    St_Dc_Not += "AND(N_FFB_KHed>=" + JugArr[10][1].Trim() + ")";
                                }
                                if (JugArr[10][2].Trim() != "")
                                {
                                    St_Dc += "AND(N_FF_KHed<=" + JugArr[10][2].Trim() + ")";
                                    St_Dc_Not += "AND(N_FFB_KHed<=" + JugArr[10][2].Trim() + ")";
                                }
                            }
                            break;
                        case "عطف سند حسابداری":
                            // The document reference uses the table-qualified ID_tbl_S1 columns
                            // with the same exact value first, then the optional inclusive bounds.
                            if (JugArr[11][0].Trim() != "")
                            {
                                St_Dc += "AND(tbl_FF_KHed.ID_tbl_S1=" + JugArr[11][0].Trim() + ")";
                                St_Dc_Not += "AND(tbl_FFB_KHed.ID_tbl_S1=" + JugArr[11][0].Trim() + ")";
                            }
                            else
                            {
                                if (JugArr[11][1].Trim() != "")
                                {
                                    St_Dc += "AND(tbl_FF_KHed.ID_tbl_S1>=" + JugArr[11][1].Trim() + ")";
                                    St_Dc_Not += "AND(tbl_FFB_KHed.ID_tbl_S1>=" + JugArr[11][1].Trim() + ")";
                                }
                                if (JugArr[11][2].Trim() != "")
                                {
                                    St_Dc += "AND(tbl_FF_KHed.ID_tbl_S1<=" + JugArr[11][2].Trim() + ")";
                                    St_Dc_Not += "AND(tbl_FFB_KHed.ID_tbl_S1<=" + JugArr[11][2].Trim() + ")";
                                }
                            }
                            break;
                        case "تاریخ فاکتور":
                            // The date row treats both "" and "/  /" as blank, so an empty masked
                            // date field adds no condition.
                            if (JugArr[12][0].Trim() != "" && JugArr[12][0].Trim() != "/  /")
                            {
                                St_Dc += "AND(Dt_FF_KHed=N'" + JugArr[12][0].Trim() + "')";
                                St_Dc_Not += "AND(Dt_FFB_KHed=N'" + JugArr[12][0].Trim() + "')";
                            }
                            else
                            {
                                if (JugArr[12][1].Trim() != "" && JugArr[12][1].Trim() != "/  /")
                                {
                                    St_Dc += "AND(Dt_FF_KHed>='" + JugArr[12][1].Trim() + "')";
                                    St_Dc_Not += "AND(Dt_FFB_KHed>='" + JugArr[12][1].Trim() + "')";
                                }
                                if (JugArr[12][2].Trim() != "" && JugArr[12][2].Trim() != "/  /")
                                {
                                    St_Dc += "AND(Dt_FF_KHed<='" + JugArr[12][2].Trim() + "')";
                                    St_Dc_Not += "AND(Dt_FFB_KHed<='" + JugArr[12][2].Trim() + "')";
                                }
                            }
                            break;
                        case "فاکتور های کنترل شده/نشده":
                            //فاکتورهای کنترل شده 
                            if (Convert.ToBoolean(JugArr[13][0]))
                            {
                                St_Dc += "AND(Conred_FF_KHed=N'True')";
                                St_Dc_Not += "AND(Conred_FFB_KHed=N'False')";
                            }
                            else if (Convert.ToBoolean(JugArr[13][1]))  //فاکتورهای کنترل نشده
                            {
                                St_Dc += "AND(Conred_FF_KHed=N'False')";
                                St_Dc_Not += "AND(Conred_FFB_KHed=N'False')";
                            }
                            break;
                        case "صادر کننده":
                            // The user filter needs the flag in column 0 to be true and an integer
                            // id in column 1.
                            if (Convert.ToBoolean(JugArr[14][0]))
                            {
                                // int.Parse gives FormatException for text such as abc and
                                // OverflowException for numbers outside the int range. Both end in
                                // the catch block before Kala is called.
                                St_Dc += "AND(tbl_FF_KHed.ID_tbl_Users=" + int.Parse(JugArr[14][1]).ToString() + ")";
                                St_Dc_Not += "AND(tbl_FFB_KHed.ID_tbl_Users=" + int.Parse(JugArr[14][1]).ToString() + ")";
                            }
                            break;
                        case "مرتب سازی":
                            if (Convert.ToBoolean(JugArr[15][0]))
                                St_OrderBy = " order by ";
                            else if (Convert.ToBoolean(JugArr[15][1]))
                                St_OrderBy = " order by ";
                            else if (Convert.ToBoolean(JugArr[15][2]))
                                St_OrderBy = " order by ";
                            else if (Convert.ToBoolean(JugArr[15][3]))
                                St_OrderBy = " order by ";
                            break;
                    }
                }

                // The invoice conditions are appended to the executor part first, so they reach
                // the procedure on both sides of "@".
                ID_TarafHesab_Where += St_Dc;

                // The result is the executor and invoice conditions, then "@", then the invoice
                // conditions again followed by the customer and service conditions.
                St_Dc = ID_TarafHesab_Where + "@" + St_Dc + ID_Tarhesab_Where_NotPay;

                // Only these two values of Type_Call_This_Page run a procedure. Any other value
                // leaves dtSearch unchanged.
                if (Type_Call_This_Page == "Riz_Forosh_Khed_Ba_Moj")
                {
                    // Example: executor abc in column 0 and invoice number 25 give
                    // AND(Name_TarafHesab=N'abc')AND(N_FF_KHed=25)@AND(N_FF_KHed=25), with any
                    // customer or service conditions added at the end.
                    dtSearch = Exec_Proc_Func_Sql_class.Kala("Proc_Khedmat", "Riz_Forosh_Khed_Ba_Moj", Global_ID_tbl_SalMaly, 0, 0, St_Dc, "frmKardeks_Khedmat");
                }

                // This check is separate from the one above. The two values differ, so at most one
                // procedure call runs.
                if (Type_Call_This_Page == "Tajm_Forosh_Khed_Ba_Moj")
                {
                    dtSearch = Exec_Proc_Func_Sql_class.Kala("Proc_Khedmat", "Tajm_Forosh_Khed_Ba_Moj", Global_ID_tbl_SalMaly, 0, 0, St_Dc, "frmKardeks_Khedmat");
                }
            }
            catch (Exception err)
            {
                // Only err.Message is shown and nothing is rethrown, so the caller goes on as if
                // the method had finished, with dtSearch unchanged.
                MsgBox.ShowMessage(0, err.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        
    }
}
