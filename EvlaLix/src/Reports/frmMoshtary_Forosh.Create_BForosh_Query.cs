/*
 * Builds the search condition for the sales report from the criteria the user picked, then runs
 * the sales query with it. Create_BForosh_Query walks the ListForosh items, and each item's text
 * decides which row of JugArr is read and which column is filtered. The resulting clauses of the
 * form AND(...) are collected in the Where member. Text criteria pass through SqlText and numeric
 * ones through SqlNumber before being joined into the SQL. After the loop, Where goes with
 * GlobalVars' ID_tbl_SalMaly value to Factors and the result lands in dtSearch, so JugArr must be
 * filled before this runs.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace EvlaLix.Reports
{
    public partial class frmMoshtary_Forosh : Form
    {
        #region --------- SearchOption ---------

        ///<summary> Create Query For Search Options </summary>
        private void Create_BForosh_Query()
        {
            // Any exception in the loop or the query call ends up in the catch below, and Where
            // then holds whatever was built so far. Examples are a FormatException from
            // Convert.ToBoolean or int.Parse, or a NullReferenceException from trimming a null
            // JugArr entry. In that case Factors is never reached and dtSearch keeps its previous
            // value.
            try
            {
                // Where is a form member, so it is cleared first; without this, criteria from the
                // previous search would be appended to the new ones.
                Where = "";
                // The counter i is a form member, not a local, and equals ListForosh.Items.Count
                // after the loop. Only criteria present in ListForosh produce conditions; an item
                // listed twice adds its clause twice.
                for (i = 0; i < ListForosh.Items.Count; i++)
                {
                    // The item's displayed text must match a case label exactly; text that matches
                    // no label adds nothing, so renaming an item in the list without changing it
                    // here silently drops that criterion.
                    switch (ListForosh.Items[i].ToString())
                    {
                        case "نوع فروش":
                            // JugArr[0] holds three flags as text. Convert.ToBoolean accepts
                            // "True" or "False" in any letter case, treats null as false and
                            // throws on any other text. The first two flags restrict
                            // Type_Bargasht_Forosh to one of two values.
                            if (Convert.ToBoolean(JugArr[0][0]))
                            { Where = "AND(Type_Bargasht_Forosh=N'Bargasht_Forosh_Dakheli')"; }
                            else
                            {
                                // Checked only when the first flag is false, so at most one
                                // sale-type clause is produced.
                                if (Convert.ToBoolean(JugArr[0][1]))
                                { Where = "AND(Type_Bargasht_Forosh=N'Bargasht_Forosh_Khareji')"; }
                                else
                                {
                                    // The third flag sets Where to empty, so no sale-type
                                    // restriction applies; when no flag is true, Where is left as
                                    // it was.
                                    if (Convert.ToBoolean(JugArr[0][2]))
                                    { Where = ""; }
                                }
                            }
                            break;
                        case "نام مشتری":
                            // Text criteria use four slots checked in order, and only the first
                            // non-empty one adds a clause. Slot 0 is an exact match, slot 1 a
                            // prefix match (value%), slot 2 a contains match (%value%), and slot 3
                            // is LIKE with the text as typed. For example, slot 2 holding "ab"
                            // gives AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%ab%').
                            if (JugArr[1][0].Trim() != "")
                            { Where += "AND(tbl_TarafHesab.Name_TarafHesab=N'" + SqlText(JugArr[1][0]) + "')"; }
                            else
                            {
                                // A slot holding only spaces counts as empty because of the Trim,
                                // and SqlText trims again before quoting.
                                if (JugArr[1][1].Trim() != "")
                                { Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + SqlText(JugArr[1][1]) + "%')"; }
                                else
                                {
                                    // The % wildcards are added outside SqlText, so they are never
                                    // doubled or altered by the quoting step.
                                    if (JugArr[1][2].Trim() != "")
                                    { Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%" + SqlText(JugArr[1][2]) + "%')"; }
                                    else
                                    {
                                        // Slot 3 adds no wildcards of its own, so any % or _ the
                                        // user typed act as wildcards; without them it behaves
                                        // much like the exact match in slot 0.
                                        if (JugArr[1][3].Trim() != "")
                                        { Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + SqlText(JugArr[1][3]) + "')"; }
                                    }
                                }
                            }
                            break;
                        case "کد مشتری":
                            // Same four-slot pattern applied to Code_TarafHesab. The code is
                            // compared as a Unicode string, not a number, so a prefix search on
                            // "12" also finds "120".
                            if (JugArr[2][0].Trim() != "")
                            { Where += "AND(tbl_TarafHesab.Code_TarafHesab=N'" + SqlText(JugArr[2][0]) + "')"; }
                            else
                            {
                                if (JugArr[2][1].Trim() != "")
                                { Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + SqlText(JugArr[2][1]) + "%')"; }
                                else
                                {
                                    if (JugArr[2][2].Trim() != "")
                                    { Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'%" + SqlText(JugArr[2][2]) + "%')"; }
                                    else
                                    {
                                        if (JugArr[2][3].Trim() != "")
                                        { Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + SqlText(JugArr[2][3]) + "')"; }
                                    }
                                }
                            }
                            break;
                        case "گروه مشتری":
                            // Filters on the group name with the tbl_Group_TF prefix instead of a
                            // tbl_TarafHesab column, with the same slot order.
                            if (JugArr[3][0].Trim() != "")
                            { Where += "AND(tbl_Group_TF.Name_Group=N'" + SqlText(JugArr[3][0]) + "')"; }
                            else
                            {
                                if (JugArr[3][1].Trim() != "")
                                { Where += "AND(tbl_Group_TF.Name_Group LIKE N'" + SqlText(JugArr[3][1]) + "%')"; }
                                else
                                {
                                    if (JugArr[3][2].Trim() != "")
                                    { Where += "AND(tbl_Group_TF.Name_Group LIKE N'%" + SqlText(JugArr[3][2]) + "%')"; }
                                    else
                                    {
                                        if (JugArr[3][3].Trim() != "")
                                        { Where += "AND(tbl_Group_TF.Name_Group LIKE N'" + SqlText(JugArr[3][3]) + "')"; }
                                    }
                                }
                            }
                            break;
                        case "شماره ثبت/کد ملی مشتری":
                            // CodeMelli_TarafHesab is also matched as text, so leading zeros in
                            // the entered value affect the result.
                            if (JugArr[4][0].Trim() != "")
                            { Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab=N'" + SqlText(JugArr[4][0]) + "')"; }
                            else
                            {
                                if (JugArr[4][1].Trim() != "")
                                { Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + SqlText(JugArr[4][1]) + "%')"; }
                                else
                                {
                                    if (JugArr[4][2].Trim() != "")
                                    { Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'%" + SqlText(JugArr[4][2]) + "%')"; }
                                    else
                                    {
                                        if (JugArr[4][3].Trim() != "")
                                        { Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + SqlText(JugArr[4][3]) + "')"; }
                                    }
                                }
                            }
                            break;
                        case "کد اقتصادی مشتری":
                            // Same slot rules, applied to CodeEgtesad_TarafHesab.
                            if (JugArr[5][0].Trim() != "")
                            { Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab=N'" + SqlText(JugArr[5][0]) + "')"; }
                            else
                            {
                                if (JugArr[5][1].Trim() != "")
                                { Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + SqlText(JugArr[5][1]) + "%')"; }
                                else
                                {
                                    if (JugArr[5][2].Trim() != "")
                                    { Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'%" + SqlText(JugArr[5][2]) + "%')"; }
                                    else
                                    {
                                        if (JugArr[5][3].Trim() != "")
                                        { Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + SqlText(JugArr[5][3]) + "')"; }
                                    }
                                }
                            }
                            break;
                        case "استان مشتری":
                            // Name_Ostan, and Name_SharOstan below, carry no table prefix in the
                            // clause. They must therefore resolve to a single column wherever this
                            // condition is used.
                            if (JugArr[6][0].Trim() != "")
                            { Where += "AND(Name_Ostan=N'" + SqlText(JugArr[6][0]) + "')"; }
                            else
                            {
                                if (JugArr[6][1].Trim() != "")
                                { Where += "AND(Name_Ostan LIKE N'" + SqlText(JugArr[6][1]) + "%')"; }
                                else
                                {
                                    if (JugArr[6][2].Trim() != "")
                                    { Where += "AND(Name_Ostan LIKE N'%" + SqlText(JugArr[6][2]) + "%')"; }
                                    else
                                    {
                                        if (JugArr[6][3].Trim() != "")
                                        { Where += "AND(Name_Ostan LIKE N'" + SqlText(JugArr[6][3]) + "')"; }
                                    }
                                }
                            }
                            break;
                        case "شهر مشتری":
                            if (JugArr[7][0].Trim() != "")
                            { Where += "AND(Name_SharOstan=N'" + SqlText(JugArr[7][0]) + "')"; }
                            else
                            {
                                if (JugArr[7][1].Trim() != "")
                                { Where += "AND(Name_SharOstan LIKE N'" + SqlText(JugArr[7][1]) + "%')"; }
                                else
                                {
                                    if (JugArr[7][2].Trim() != "")
                                    { Where += "AND(Name_SharOstan LIKE N'%" + SqlText(JugArr[7][2]) + "%')"; }
                                    else
                                    {
                                        if (JugArr[7][3].Trim() != "")
                                        { Where += "AND(Name_SharOstan LIKE N'" + SqlText(JugArr[7][3]) + "')"; }
                                    }
                                }
                            }
                            break;
                        case "نام بازاریاب":
                            // Uses the tbl_TarafHesab1 prefix, not tbl_TarafHesab, and filters on
                            // Name_Bzy with the usual four slots.
                            if (JugArr[8][0].Trim() != "")
                            { Where += "AND(tbl_TarafHesab1.Name_Bzy=N'" + SqlText(JugArr[8][0]) + "')"; }
                            else
                            {
                                if (JugArr[8][1].Trim() != "")
                                { Where += "AND(tbl_TarafHesab1.Name_Bzy LIKE N'" + SqlText(JugArr[8][1]) + "%')"; }
                                else
                                {
                                    if (JugArr[8][2].Trim() != "")
                                    { Where += "AND(tbl_TarafHesab1.Name_Bzy LIKE N'%" + SqlText(JugArr[8][2]) + "%')"; }
                                    else
                                    {
                                        if (JugArr[8][3].Trim() != "")
                                        { Where += "AND(tbl_TarafHesab1.Name_Bzy LIKE N'" + SqlText(JugArr[8][3]) + "')"; }
                                    }
                                }
                            }
                            break;
                        case "شرح":
                            // Dc_FBB follows the same four-slot text rules.
                            if (JugArr[9][0].Trim() != "")
                            { Where += "AND(Dc_FBB=N'" + SqlText(JugArr[9][0]) + "')"; }
                            else
                            {
                                if (JugArr[9][1].Trim() != "")
                                { Where += "AND(Dc_FBB LIKE N'" + SqlText(JugArr[9][1]) + "%')"; }
                                else
                                {
                                    if (JugArr[9][2].Trim() != "")
                                    { Where += "AND(Dc_FBB LIKE N'%" + SqlText(JugArr[9][2]) + "%')"; }
                                    else
                                    {
                                        if (JugArr[9][3].Trim() != "")
                                        { Where += "AND(Dc_FBB LIKE N'" + SqlText(JugArr[9][3]) + "')"; }
                                    }
                                }
                            }
                            break;
                        case "شماره رسید انبار":
                            // Numeric criteria use three slots. Slot 0 is an exact value; when it
                            // is empty, slots 1 and 2 add a lower and an upper bound
                            // independently. For example, "100" in slot 1 alone gives
                            // AND(Sh_R_Anb>=100), and "100" with "200" gives
                            // AND(Sh_R_Anb>=100)AND(Sh_R_Anb<=200).
                            if (JugArr[10][0].Trim() != "")
                            { Where += "AND(Sh_R_Anb=" + SqlNumber(JugArr[10][0]) + ")"; }
                            else
                            {
                                // Both bounds are inclusive; inverted bounds such as 200 and 100
                                // simply match no rows.
                                if (JugArr[10][1].Trim() != "")
                                { Where += "AND(Sh_R_Anb>=" + SqlNumber(JugArr[10][1]) + ")"; }
                                // This is not an else branch, so the upper bound is added whether
                                // or not a lower bound was.
                                if (JugArr[10][2].Trim() != "")
                                { Where += "AND(Sh_R_Anb<=" + SqlNumber(JugArr[10][2]) + ")"; }
                            }
                            break;
                        case "شماره سفارش":
                            // SqlNumber turns non-numeric text into NULL. Entering "abc" here
                            // gives AND(Sh_Sofa=NULL), which under the usual SQL null comparison
                            // matches no row instead of failing.
                            if (JugArr[11][0].Trim() != "")
                            { Where += "AND(Sh_Sofa=" + SqlNumber(JugArr[11][0]) + ")"; }
                            else
                            {
                                if (JugArr[11][1].Trim() != "")
                                { Where += "AND(Sh_Sofa>=" + SqlNumber(JugArr[11][1]) + ")"; }
                                if (JugArr[11][2].Trim() != "")
                                { Where += "AND(Sh_Sofa<=" + SqlNumber(JugArr[11][2]) + ")"; }
                            }
                            break;
                        case "تخفیف نقدی":
                            // The discount, tax, charge, amount and remainder criteria below all
                            // use the same exact-or-range layout. SqlNumber accepts decimals, so
                            // "12.5" is passed on as 12.5.
                            if (JugArr[12][0].Trim() != "")
                            { Where += "AND(Tkh_N_FBB=" + SqlNumber(JugArr[12][0]) + ")"; }
                            else
                            {
                                if (JugArr[12][1].Trim() != "")
                                { Where += "AND(Tkh_N_FBB>=" + SqlNumber(JugArr[12][1]) + ")"; }
                                if (JugArr[12][2].Trim() != "")
                                { Where += "AND(Tkh_N_FBB<=" + SqlNumber(JugArr[12][2]) + ")"; }
                            }
                            break;
                        case "تخفیف کلی":
                            if (JugArr[13][0].Trim() != "")
                            { Where += "AND(Tkh_K_FBB=" + SqlNumber(JugArr[13][0]) + ")"; }
                            else
                            {
                                if (JugArr[13][1].Trim() != "")
                                { Where += "AND(Tkh_K_FBB>=" + SqlNumber(JugArr[13][1]) + ")"; }
                                if (JugArr[13][2].Trim() != "")
                                { Where += "AND(Tkh_K_FBB<=" + SqlNumber(JugArr[13][2]) + ")"; }
                            }
                            break;
                        case "مالیات":
                            if (JugArr[14][0].Trim() != "")
                            { Where += "AND(JM_FBB=" + SqlNumber(JugArr[14][0]) + ")"; }
                            else
                            {
                                if (JugArr[14][1].Trim() != "")
                                { Where += "AND(JM_FBB>=" + SqlNumber(JugArr[14][1]) + ")"; }
                                if (JugArr[14][2].Trim() != "")
                                { Where += "AND(JM_FBB<=" + SqlNumber(JugArr[14][2]) + ")"; }
                            }
                            break;
                        case "عوارض":
                            if (JugArr[15][0].Trim() != "")
                            { Where += "AND(JAv_FBB=" + SqlNumber(JugArr[15][0]) + ")"; }
                            else
                            {
                                if (JugArr[15][1].Trim() != "")
                                { Where += "AND(JAv_FBB>=" + SqlNumber(JugArr[15][1]) + ")"; }
                                if (JugArr[15][2].Trim() != "")
                                { Where += "AND(JAv_FBB<=" + SqlNumber(JugArr[15][2]) + ")"; }
                            }
                            break;
                        case "هزینه":
                            if (JugArr[16][0].Trim() != "")
                            { Where += "AND(J_Hz_FBB=" + SqlNumber(JugArr[16][0]) + ")"; }
                            else
                            {
                                if (JugArr[16][1].Trim() != "")
                                { Where += "AND(J_Hz_FBB>=" + SqlNumber(JugArr[16][1]) + ")"; }
                                if (JugArr[16][2].Trim() != "")
                                { Where += "AND(J_Hz_FBB<=" + SqlNumber(JugArr[16][2]) + ")"; }
                            }
                            break;
                        case "مبلغ":
                            // SqlNumber accepts thousands separators, so "1,250" is written into
                            // the clause as 1250.
                            if (JugArr[17][0].Trim() != "")
                            { Where += "AND(J_F_FBB=" + SqlNumber(JugArr[17][0]) + ")"; }
                            else
                            {
                                if (JugArr[17][1].Trim() != "")
                                { Where += "AND(J_F_FBB>=" + SqlNumber(JugArr[17][1]) + ")"; }
                                if (JugArr[17][2].Trim() != "")
                                { Where += "AND(J_F_FBB<=" + SqlNumber(JugArr[17][2]) + ")"; }
                            }
                            break;
                        case "باقیمانده":
                            if (JugArr[18][0].Trim() != "")
                            { Where += "AND(BG_FBB=" + SqlNumber(JugArr[18][0]) + ")"; }
                            else
                            {
                                if (JugArr[18][1].Trim() != "")
                                { Where += "AND(BG_FBB>=" + SqlNumber(JugArr[18][1]) + ")"; }
                                if (JugArr[18][2].Trim() != "")
                                { Where += "AND(BG_FBB<=" + SqlNumber(JugArr[18][2]) + ")"; }
                            }
                            break;
                        case "شماره فاکتور":
                            // N_FBB is compared as a number, so "007" becomes 7 after SqlNumber.
                            if (JugArr[19][0].Trim() != "")
                            { Where += "AND(N_FBB=" + SqlNumber(JugArr[19][0]) + ")"; }
                            else
                            {
                                if (JugArr[19][1].Trim() != "")
                                { Where += "AND(N_FBB>=" + SqlNumber(JugArr[19][1]) + ")"; }
                                if (JugArr[19][2].Trim() != "")
                                { Where += "AND(N_FBB<=" + SqlNumber(JugArr[19][2]) + ")"; }
                            }
                            break;
                        case "شماره سند حسابداری":
                            // The condition is on tbl_S1.Number_S1, so the query receiving Where
                            // has to provide that table prefix.
                            if (JugArr[20][0].Trim() != "")
                            { Where += "AND(tbl_S1.Number_S1=" + SqlNumber(JugArr[20][0]) + ")"; }
                            else
                            {
                                if (JugArr[20][1].Trim() != "")
                                { Where += "AND(tbl_S1.Number_S1>=" + SqlNumber(JugArr[20][1]) + ")"; }
                                if (JugArr[20][2].Trim() != "")
                                { Where += "AND(tbl_S1.Number_S1<=" + SqlNumber(JugArr[20][2]) + ")"; }
                            }
                            break;
                        case "تاریخ فاکتور":
                            // Dates are compared as text, and a value equal to "/  /" after
                            // trimming is treated like a blank one. An untouched date entry
                            // therefore adds nothing. The exact match uses an N-prefixed literal.
                            if ((JugArr[21][0].Trim() != "") && (JugArr[21][0].Trim() != @"/  /"))
                            { Where += @"AND(Dt_FBB=N'" + SqlText(JugArr[21][0]) + @"')"; }
                            else
                            {
                                // Range bounds compare Dt_FBB as strings, so ordering is lexical.
                                // This matches date order only when every value uses the same
                                // fixed-width layout with the largest unit first.
                                if ((JugArr[21][1].Trim() != "") && (JugArr[21][1].Trim() != @"/  /"))
                                { Where += @"AND(Dt_FBB>='" + SqlText(JugArr[21][1]) + @"')"; }
                                // As with the numeric ranges, the upper date bound is added
                                // independently of the lower one.
                                if ((JugArr[21][2].Trim() != "") && (JugArr[21][2].Trim() != @"/  /"))
                                { Where += @"AND(Dt_FBB<='" + SqlText(JugArr[21][2]) + @"')"; }
                            }
                            break;
                        case "تاریخ ثبت فاکتور":
                            // Same date rules, applied to Dt_C_FBB.
                            if ((JugArr[22][0].Trim() != "") && (JugArr[22][0].Trim() != @"/  /"))
                            { Where += @"AND(Dt_C_FBB=N'" + SqlText(JugArr[22][0]) + @"')"; }
                            else
                            {
                                if ((JugArr[22][1].Trim() != "") && (JugArr[22][1].Trim() != @"/  /"))
                                { Where += @"AND(Dt_C_FBB>='" + SqlText(JugArr[22][1]) + @"')"; }
                                if ((JugArr[22][2].Trim() != "") && (JugArr[22][2].Trim() != @"/  /"))
                                { Where += @"AND(Dt_C_FBB<='" + SqlText(JugArr[22][2]) + @"')"; }
                            }
                            break;
                        case "فاکتور های کنترل شده/نشده":
                            // Conred_FBB is matched against the text 'True' or 'False', and the
                            // first true flag in JugArr[23] wins.
                            if (Convert.ToBoolean(JugArr[23][0]))
                            { Where += @"AND(Conred_FBB=N'True')"; }
                            else
                            {
                                // When neither flag is true, no clause is added and both kinds of
                                // rows stay in the result.
                                if (Convert.ToBoolean(JugArr[23][1]))
                                { Where += @"AND(Conred_FBB=N'False')"; }
                            }
                            break;
                        case "صادر کننده":
                            // Row 25 holds an on/off flag in slot 0 and a user id in slot 1. The
                            // id is parsed and rewritten as an integer before it is joined in. A
                            // non-integer id throws, the catch shows the error, and no search
                            // runs.
                            if (Convert.ToBoolean(JugArr[25][0]))
                            { Where += @"AND(tbl_FBB.ID_tbl_Users=" + int.Parse(JugArr[25][1]).ToString() + @")"; }
                            break;
                    }
                }
                // Reached only when every item was handled without an exception. The whole Where
                // text goes as one argument together with the other fixed arguments and
                // ID_tbl_SalMaly from GlobalVars, and the returned result replaces dtSearch.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FBB", "Call_FBB", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Where, "frmMoshtary_Forosh");
            }
            catch (Exception ex)
            { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }

        ///<summary> Trimmed text with quotes doubled for a SQL string literal </summary>
        private static string SqlText(string value)
        {
            // Trims the text and doubles each single quote so it stays inside the quoted literal;
            // for example, it's becomes it''s. % and _ are left untouched, so they still act as
            // LIKE wildcards. A null value throws a NullReferenceException, which the caller's
            // catch reports.
            return value.Trim().Replace("'", "''");
        }

        ///<summary> Trimmed number for a SQL condition, NULL when it is not a number </summary>
        private static string SqlNumber(string value)
        {
            decimal number;
            // NumberStyles.Number allows surrounding whitespace, a leading sign, a decimal point
            // and thousands separators, all read with invariant culture. So "-3.5" parses as -3.5
            // and "3,5" parses as 35. Writing the number back with invariant culture keeps a dot
            // as the decimal separator whatever the machine's locale.
            if (decimal.TryParse(value.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out number))
            { return number.ToString(CultureInfo.InvariantCulture); }
            // Any text that is not a decimal, including a value beyond decimal's range, becomes
            // the SQL keyword NULL instead of raising an error.
            return "NULL";
        }
        #endregion --------- End Region SearchOption ---------
    }
}
