/*
 * Turns the criteria a user picked in a filter list into SQL WHERE fragments, then passes them
 * with a procedure name and mode to GlobalVars.Exec_Proc_Func_Sql_class.Factors and keeps the
 * result in dtSearch. Each of the three builders walks the labels of ListKala or ListSend_Anboh in
 * order and reads that criterion's values from fixed rows of the shared JugArr field. For each
 * filled criterion it appends one AND(...) clause to the Where field. Before any clause is built,
 * text values are quote-doubled by Escape_Quotes, and numbers pass through To_Number or int.Parse.
 * Type_Call_This_Page chooses which procedure mode runs, and any exception ends in a message box
 * rather than propagating to the caller.
 */
using ClassLayer;
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using DorlaRex;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.OleDb;
namespace EvlaLix.Reports
{
    public partial class frmTolid : Form
    {
        #region Private
        #region Methods

        /// <summary>
        /// Doubles every single quote so a value can sit inside a '...' SQL literal: O'Brien
        /// becomes O''Brien. Null arrays, rows and cells are passed through as null. The input
        /// array is not changed; a new jagged array is returned.
        /// </summary>
        private static string[][] Escape_Quotes(string[][] values)
        {
            // Returning early keeps Select from being called on a null source, which would throw
            // ArgumentNullException.
            if (values == null)
                return null;
            // Every row is rebuilt into a new array with the same length, so fixed indexes still
            // line up afterwards; for example the row {"a'b", null, ""} becomes {"a''b", null,
            // ""}.
            return values.Select(row => row == null ? null : row.Select(v => v == null ? null : v.Replace("'", "''")).ToArray()).ToArray();
        }

        /// <summary>
        /// Parses the text with the invariant culture and writes it back out, so only a plain
        /// number reaches the SQL. For example, "1,250.50" becomes "1250.50". Non-numeric text
        /// throws a FormatException, which the caller's catch turns into the error message box. A
        /// comma decimal such as "3,5" is read as a thousands separator and gives 35.
        /// </summary>
        private static string To_Number(string value)
        {
            // NumberStyles.Number allows surrounding white space, a leading or trailing sign, one
            // decimal point and thousands separators, but no currency symbol or exponent, so "-7"
            // gives "-7" while "1e3" throws. Decimal keeps trailing zeros, so "2.50" stays "2.50",
            // and a value beyond the decimal range throws OverflowException.
            return decimal.Parse(value, NumberStyles.Number, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds the filters for the increase and decrease detail reports with goods. Each
        /// selected criterion adds one AND(...) clause to Where (tbl_Send_Tld columns) and a
        /// matching clause to Where1 (tbl_TK_Tld columns). Shared columns such as the goods, line
        /// and formula filters go into both halves unchanged. Only the send and TK specific columns
        /// differ.
        /// </summary>
        private void Create_Riz_Send_Tld_Afzayesh_Kahesh_Ba_Kal_Query()
        {//Riz_Send_Tld_Afzayesh_Ba_Kal
            // Riz_Send_Tld_Kahesh_Ba_Kal
            try
            {
                // This local copy shadows the field with a quote-doubled version, so every N'...'
                // literal below uses the copy. Reading this.JugArr directly here would bypass the
                // doubling. A null field gives a null copy, and the first index then throws into
                // the catch.
                string[][] JugArr = Escape_Quotes(this.JugArr);

                // Where1 is local and leaves this method only as the part after '@'. Both strings
                // start empty, so a run where no criterion is filled produces just "@".
                string Where1 = "";
                // Where is a form field, so it is reset here to drop clauses left from an earlier
                // report before new ones are appended.
                Where = "";
                i = 0;
                // The clauses follow the order of ListKala.Items, and only the listed criteria are
                // applied. Each case reads a fixed JugArr row, so the row numbers must stay in
                // step with the labels. The field i is reused as the loop counter and is left
                // equal to the item count afterwards.
                for (; i < ListKala.Items.Count; i++)
                {
                    // ToString gives the item's display text, which must equal a case label
                    // exactly. An item whose text matches no label falls through the switch and
                    // adds nothing.
                    string Item = ListKala.Items[i].ToString();
                    // A switch on a string uses ordinal, case-sensitive equality, so a label that
                    // differs by one space or by a different hyphen character is not matched.
                    switch (Item)
                    {

                        case "نام کالا-مواد":
                            // Text criteria are checked in this priority order: [0] exact match,
                            // [1] starts with, [2] contains, [3] a raw LIKE pattern that the user
                            // supplies. Only the first non-empty slot is used. A value in [0]
                            // hides anything typed in the others.
                            if (JugArr[0][0].Trim() != "")
                            {
                                // Trim runs on the already quote-doubled value, so an input of "
                                // Bolt's " becomes the literal N'Bolt''s' with the surrounding
                                // spaces removed.
                                Where = Where + "AND(tbl_Kala_Mavad.Name_Kala=N'" + JugArr[0][0].Trim() + "')";
                                // The decrease half uses the same tbl_Kala_Mavad column, so the
                                // goods name narrows both halves with identical text.
                                Where1 = Where1 + "AND(tbl_Kala_Mavad.Name_Kala=N'" + JugArr[0][0].Trim() + "')";
                            }
                            else if (JugArr[0][1].Trim() != "")
                            {
                                // Slot [1] adds % only at the end, so "Ab" becomes LIKE N'Ab%' and
                                // matches names that begin with Ab. Any % or _ the user types
                                // still acts as a wildcard.
                                Where = Where + "AND(tbl_Kala_Mavad.Name_Kala LIKE N'" + JugArr[0][1].Trim() + "%')";
                                Where1 = Where1 + "AND(tbl_Kala_Mavad.Name_Kala LIKE N'" + JugArr[0][1].Trim() + "%')";
                            }
                            else if (JugArr[0][2].Trim() != "")
                            {
                                // Slot [2] wraps the text in % on both sides, so "Ab" becomes LIKE
                                // N'%Ab%' and matches the text anywhere in the name.
                                Where = Where + "AND(tbl_Kala_Mavad.Name_Kala LIKE N'%" + JugArr[0][2].Trim() + "%')";
                                Where1 = Where1 + "AND(tbl_Kala_Mavad.Name_Kala LIKE N'%" + JugArr[0][2].Trim() + "%')";
                            }
                            else if (JugArr[0][3].Trim() != "")
                            {
                                // Slot [3] adds no % at all, so the trimmed text is the whole
                                // pattern. "A_b" matches only three-character names such as Axb,
                                // and text without wildcards behaves like an equality test.
                                Where = Where + "AND(tbl_Kala_Mavad.Name_Kala LIKE N'" + JugArr[0][3].Trim() + "')";
                                Where1 = Where1 + "AND(tbl_Kala_Mavad.Name_Kala LIKE N'" + JugArr[0][3].Trim() + "')";
                            }
                            else
                            { }
                            // Each break ends only the current item's handling. Later items in the
                            // list append further AND clauses, so every filled criterion narrows
                            // the result further.
                            break;

                        case "کد کالا-مواد":
                            // Up to four slots of this row are read before the code falls through,
                            // so a text row needs at least four entries. A shorter row throws
                            // IndexOutOfRangeException into the catch when its earlier slots are
                            // empty.
                            if (JugArr[1][0].Trim() != "")
                            {
                                // The goods-mavad code is compared as a Unicode string literal,
                                // not through To_Number. That allows the LIKE variants and keeps
                                // leading zeros. The product code further down is numeric instead.
                                Where = Where + "AND(tbl_Kala_Mavad.Code_Kala=N'" + JugArr[1][0].Trim() + "')";
                                Where1 = Where1 + "AND(tbl_Kala_Mavad.Code_Kala=N'" + JugArr[1][0].Trim() + "')";
                            }
                            else if (JugArr[1][1].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala_Mavad.Code_Kala LIKE N'" + JugArr[1][1].Trim() + "%')";
                                Where1 = Where1 + "AND(tbl_Kala_Mavad.Code_Kala LIKE N'" + JugArr[1][1].Trim() + "%')";
                            }
                            else if (JugArr[1][2].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala_Mavad.Code_Kala LIKE N'%" + JugArr[1][2].Trim() + "%')";
                                Where1 = Where1 + "AND(tbl_Kala_Mavad.Code_Kala LIKE N'%" + JugArr[1][2].Trim() + "%')";
                            }
                            else if (JugArr[1][3].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala_Mavad.Code_Kala LIKE N'" + JugArr[1][3].Trim() + "')";
                                Where1 = Where1 + "AND(tbl_Kala_Mavad.Code_Kala LIKE N'" + JugArr[1][3].Trim() + "')";
                            }
                            else
                            { }
                            break;

                        // The group criterion reads only slot [0], as an id. There is no LIKE or
                        // range form for it.
                        case "گروه کالا-مواد":
                            // A group id of "0" is treated the same as empty, so no group filter
                            // is added.
                            if (JugArr[2][0].Trim() != "" && JugArr[2][0].Trim() != "0")
                            {
                                // To_Number turns the trimmed text "0012" into 12, so the id is
                                // written as a plain number without quotes.
                                Where = Where + "AND(tbl_G_Tee.ID_tbl_G_Tee=" + To_Number(JugArr[2][0].Trim()) + ")";
                                Where1 = Where1 + "AND(tbl_G_Tee.ID_tbl_G_Tee=" + To_Number(JugArr[2][0].Trim()) + ")";
                            }
                            else
                            { }
                            break;

                        // This row serves both tables: the send half filters Number_Send_Tld and
                        // the decrease half filters Number_TK_Tld with the same parsed value.
                        case "شماره ارسال":
                            // Numeric criteria use [0] for an exact value, and otherwise [1] as
                            // the lower bound and [2] as the upper bound. Either bound may be
                            // given alone. Both bounds are inclusive, so 5 to 10 keeps 5 and 10.
                            if (JugArr[3][0].Trim() != "")
                            {
                                // An exact value in [0] wins, and any bounds typed in [1] and [2]
                                // are then ignored.
                                Where = Where + "AND(Number_Send_Tld=" + To_Number(JugArr[3][0].Trim()) + ")";
                                // Only the column name differs between the halves. To_Number is
                                // called again on the same text, so both halves receive the same
                                // number.
                                Where1 = Where1 + "AND(Number_TK_Tld=" + To_Number(JugArr[3][0].Trim()) + ")";
                            }
                            else if (JugArr[3][1].Trim() != "" || JugArr[3][2].Trim() != "")
                            {
                                // With [1] = "5" and [2] empty, only AND(Number_Send_Tld>=5) is
                                // added, and the range stays open at the top.
                                if (JugArr[3][1].Trim() != "")
                                {
                                    Where = Where + "AND(Number_Send_Tld>=" + To_Number(JugArr[3][1].Trim()) + ")";
                                    Where1 = Where1 + "AND(Number_TK_Tld>=" + To_Number(JugArr[3][1].Trim()) + ")";
                                }


                                // Both bounds are added independently. If [1] is 10 and [2] is 5,
                                // both clauses still go in and no row can satisfy them together.
                                if (JugArr[3][2].Trim() != "")
                                {
                                    Where = Where + "AND(Number_Send_Tld<=" + To_Number(JugArr[3][2].Trim()) + ")";
                                    Where1 = Where1 + "AND(Number_TK_Tld<=" + To_Number(JugArr[3][2].Trim()) + ")";
                                }
                            }
                            else
                            { }
                            break;

                        // The send description uses the four-slot text rule, with Dc_Send_Tld in
                        // Where and Dc_TK_Tld in Where1.
                        case "شرح ارسال":
                            // A null cell survives Escape_Quotes as null, and Trim on it throws
                            // NullReferenceException. Every slot that this chain can reach must
                            // therefore hold a string, even an empty one.
                            if (JugArr[4][0].Trim() != "")
                            {
                                Where = Where + "AND(Dc_Send_Tld=N'" + JugArr[4][0].Trim() + "')";
                                // The same trimmed, quote-doubled description is compared with
                                // Dc_TK_Tld for the decrease half.
                                Where1 = Where1 + "AND(Dc_TK_Tld=N'" + JugArr[4][0].Trim() + "')";
                            }
                            else if (JugArr[4][1].Trim() != "")
                            {
                                Where = Where + "AND(Dc_Send_Tld LIKE N'" + JugArr[4][1].Trim() + "%')";
                                Where1 = Where1 + "AND(Dc_TK_Tld LIKE N'" + JugArr[4][1].Trim() + "%')";
                            }
                            else if (JugArr[4][2].Trim() != "")
                            {
                                Where = Where + "AND(Dc_Send_Tld LIKE N'%" + JugArr[4][2].Trim() + "%')";
                                Where1 = Where1 + "AND(Dc_TK_Tld LIKE N'%" + JugArr[4][2].Trim() + "%')";
                            }
                            else if (JugArr[4][3].Trim() != "")
                            {
                                Where = Where + "AND(Dc_Send_Tld LIKE N'" + JugArr[4][3].Trim() + "')";
                                // A raw pattern such as "%a_" is passed through as typed, so the
                                // user controls every wildcard in it.
                                Where1 = Where1 + "AND(Dc_TK_Tld LIKE N'" + JugArr[4][3].Trim() + "')";
                            }
                            else
                            { }
                            break;

                        // The product count follows the exact-then-range rule. To_Number accepts
                        // fractions, so "2.5" reaches the SQL as 2.5.
                        case "تعداد ارسال محصول":
                            if (JugArr[5][0].Trim() != "")
                            {
                                Where = Where + "AND(Tedad_Send_Tld=" + To_Number(JugArr[5][0].Trim()) + ")";
                                Where1 = Where1 + "AND(Tedad_TK_Tld=" + To_Number(JugArr[5][0].Trim()) + ")";
                            }
                            else if (JugArr[5][1].Trim() != "" || JugArr[5][2].Trim() != "")
                            {
                                if (JugArr[5][1].Trim() != "")
                                {
                                    // With [1] = "3" and [2] = "7", the send half becomes
                                    // AND(Tedad_Send_Tld>=3)AND(Tedad_Send_Tld<=7), with no space
                                    // between the clauses.
                                    Where = Where + "AND(Tedad_Send_Tld>=" + To_Number(JugArr[5][1].Trim()) + ")";
                                    Where1 = Where1 + "AND(Tedad_TK_Tld>=" + To_Number(JugArr[5][1].Trim()) + ")";
                                }
                                if (JugArr[5][2].Trim() != "")
                                {
                                    Where = Where + "AND(Tedad_Send_Tld<=" + To_Number(JugArr[5][2].Trim()) + ")";
                                    Where1 = Where1 + "AND(Tedad_TK_Tld<=" + To_Number(JugArr[5][2].Trim()) + ")";
                                }
                            }
                            else
                            { }
                            break;

                        // The sent product name filters tbl_Kala.Name_Kala, which is a different
                        // table prefix from the goods-mavad name in row 0.
                        case "نام محصول ارسالی":
                            if (JugArr[6][0].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala.Name_Kala=N'" + JugArr[6][0].Trim() + "')";
                                Where1 = Where1 + "AND(tbl_Kala.Name_Kala=N'" + JugArr[6][0].Trim() + "')";
                            }
                            else if (JugArr[6][1].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala.Name_Kala LIKE N'" + JugArr[6][1].Trim() + "%')";
                                Where1 = Where1 + "AND(tbl_Kala.Name_Kala LIKE N'" + JugArr[6][1].Trim() + "%')";
                            }
                            else if (JugArr[6][2].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala.Name_Kala LIKE N'%" + JugArr[6][2].Trim() + "%')";
                                Where1 = Where1 + "AND(tbl_Kala.Name_Kala LIKE N'%" + JugArr[6][2].Trim() + "%')";
                            }
                            else if (JugArr[6][3].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala.Name_Kala LIKE N'" + JugArr[6][3].Trim() + "')";
                                Where1 = Where1 + "AND(tbl_Kala.Name_Kala LIKE N'" + JugArr[6][3].Trim() + "')";
                            }
                            else
                            { }
                            break;

                        // The sent product code reads row 7 and is shared unchanged by both
                        // halves.
                        case "کد محصول ارسالی":
                            if (JugArr[7][0].Trim() != "")
                            {
                                // Because To_Number parses the code, "007" reaches the SQL as 7,
                                // so leading zeros make no difference to this match.
                                Where = Where + "AND(tbl_Kala.Code_Kala=" + To_Number(JugArr[7][0].Trim()) + ")";
                                Where1 = Where1 + "AND(tbl_Kala.Code_Kala=" + To_Number(JugArr[7][0].Trim()) + ")";
                            }
                            else if (JugArr[7][1].Trim() != "" || JugArr[7][2].Trim() != "")
                            {
                                if (JugArr[7][1].Trim() != "")
                                {
                                    Where = Where + "AND(tbl_Kala.Code_Kala>=" + To_Number(JugArr[7][1].Trim()) + ")";
                                    Where1 = Where1 + "AND(tbl_Kala.Code_Kala>=" + To_Number(JugArr[7][1].Trim()) + ")";
                                }

                                if (JugArr[7][2].Trim() != "")
                                {
                                    Where = Where + "AND(tbl_Kala.Code_Kala<=" + To_Number(JugArr[7][2].Trim()) + ")";
                                    Where1 = Where1 + "AND(tbl_Kala.Code_Kala<=" + To_Number(JugArr[7][2].Trim()) + ")";
                                }
                            }
                            else
                            { }
                            break;

                        // The production line name in row 8 is a column without a table prefix,
                        // and both halves get the same text.
                        case "نام خط تولید":
                            if (JugArr[8][0].Trim() != "")
                            {
                                Where = Where + "AND(Name_Khat_Tld=N'" + JugArr[8][0].Trim() + "')";
                                Where1 = Where1 + "AND(Name_Khat_Tld=N'" + JugArr[8][0].Trim() + "')";
                            }
                            else if (JugArr[8][1].Trim() != "")
                            {
                                Where = Where + "AND(Name_Khat_Tld LIKE N'" + JugArr[8][1].Trim() + "%')";
                                Where1 = Where1 + "AND(Name_Khat_Tld LIKE N'" + JugArr[8][1].Trim() + "%')";
                            }
                            else if (JugArr[8][2].Trim() != "")
                            {
                                Where = Where + "AND(Name_Khat_Tld LIKE N'%" + JugArr[8][2].Trim() + "%')";
                                Where1 = Where1 + "AND(Name_Khat_Tld LIKE N'%" + JugArr[8][2].Trim() + "%')";
                            }
                            else if (JugArr[8][3].Trim() != "")
                            {
                                Where = Where + "AND(Name_Khat_Tld LIKE N'" + JugArr[8][3].Trim() + "')";
                                Where1 = Where1 + "AND(Name_Khat_Tld LIKE N'" + JugArr[8][3].Trim() + "')";
                            }
                            else
                            { }
                            break;

                        // The formula name in row 9 follows the four-slot text priority and is
                        // shared by both halves.
                        case "نام فرمول تولید":
                            if (JugArr[9][0].Trim() != "")
                            {
                                Where = Where + "AND(Name_Formol_Tld=N'" + JugArr[9][0].Trim() + "')";
                                Where1 = Where1 + "AND(Name_Formol_Tld=N'" + JugArr[9][0].Trim() + "')";
                            }
                            else if (JugArr[9][1].Trim() != "")
                            {
                                Where = Where + "AND(Name_Formol_Tld LIKE N'" + JugArr[9][1].Trim() + "%')";
                                Where1 = Where1 + "AND(Name_Formol_Tld LIKE N'" + JugArr[9][1].Trim() + "%')";
                            }
                            else if (JugArr[9][2].Trim() != "")
                            {
                                Where = Where + "AND(Name_Formol_Tld LIKE N'%" + JugArr[9][2].Trim() + "%')";
                                Where1 = Where1 + "AND(Name_Formol_Tld LIKE N'%" + JugArr[9][2].Trim() + "%')";
                            }
                            else if (JugArr[9][3].Trim() != "")
                            {
                                Where = Where + "AND(Name_Formol_Tld LIKE N'" + JugArr[9][3].Trim() + "')";
                                Where1 = Where1 + "AND(Name_Formol_Tld LIKE N'" + JugArr[9][3].Trim() + "')";
                            }
                            else
                            { }
                            break;

                        // The formula number in row 10 follows the exact-then-range numeric rule,
                        // with the same column in both halves.
                        case "شماره فرمول تولید":
                            if (JugArr[10][0].Trim() != "")
                            {
                                Where = Where + "AND(Number_Formol_Tld=" + To_Number(JugArr[10][0].Trim()) + ")";
                                Where1 = Where1 + "AND(Number_Formol_Tld=" + To_Number(JugArr[10][0].Trim()) + ")";
                            }
                            else if (JugArr[10][1].Trim() != "" || JugArr[10][2].Trim() != "")
                            {
                                if (JugArr[10][1].Trim() != "")
                                {
                                    Where = Where + "AND(Number_Formol_Tld>=" + To_Number(JugArr[10][1].Trim()) + ")";
                                    Where1 = Where1 + "AND(Number_Formol_Tld>=" + To_Number(JugArr[10][1].Trim()) + ")";
                                }
                                if (JugArr[10][2].Trim() != "")
                                {
                                    Where = Where + "AND(Number_Formol_Tld<=" + To_Number(JugArr[10][2].Trim()) + ")";
                                    Where1 = Where1 + "AND(Number_Formol_Tld<=" + To_Number(JugArr[10][2].Trim()) + ")";
                                }
                            }
                            else
                            { }
                            break;

                        // The send date in row 11 maps to Dt_Send_Tld in Where and to Dt_TK_Tld in
                        // Where1.
                        case "تاریخ ارسال":
                            // "/  /" is what an empty date box holds, so it counts as no input.
                            // Dates go in as quoted strings and are compared as text. A >= / <=
                            // range is therefore only in date order when every value shares the
                            // same fixed-width year/month/day layout.
                            if (JugArr[11][0].Trim() != "" && JugArr[11][0].Trim() != "/  /")
                            {
                                Where = Where + "AND(Dt_Send_Tld=N'" + JugArr[11][0].Trim() + "')";
                                Where1 = Where1 + "AND(Dt_TK_Tld=N'" + JugArr[11][0].Trim() + "')";
                            }

                            else if (JugArr[11][1].Trim() != "" && JugArr[11][1].Trim() != "/  /" || JugArr[11][2].Trim() != "" && JugArr[11][2].Trim() != "/  /")
                            {
                                // The enclosing test groups as (start filled) || (end filled),
                                // because && binds tighter than ||. Each bound is then checked
                                // again on its own, so a start value alone gives one >= clause and
                                // no upper limit.
                                if (JugArr[11][1].Trim() != "" && JugArr[11][1].Trim() != "/  /")
                                {
                                    // The range bounds use a plain '...' literal, while the exact
                                    // date uses N'...'.
                                    Where = Where + "AND(Dt_Send_Tld>='" + JugArr[11][1].Trim() + "')";
                                    // The decrease half applies the same start bound to Dt_TK_Tld.
                                    Where1 = Where1 + "AND(Dt_TK_Tld>='" + JugArr[11][1].Trim() + "')";
                                }

                                if (JugArr[11][2].Trim() != "" && JugArr[11][2].Trim() != "/  /")
                                {
                                    Where = Where + "AND(Dt_Send_Tld<='" + JugArr[11][2].Trim() + "')";
                                    Where1 = Where1 + "AND(Dt_TK_Tld<='" + JugArr[11][2].Trim() + "')";
                                }
                            }
                            else
                            { }
                            break;

                        // Creation date and send status are in the list but add no filter in this
                        // report.
                        case "تاریخ ایجاد":
                            break;

                        case "وضعیت ارسال به تولیدها":
                            break;

                        // Convert.ToBoolean returns false for a null string and ignores letter
                        // case, so "true" and "True" both enable the filter, and a null flag skips
                        // it.
                        case "کاربر سیستم":
                            // [14][0] must parse as "True"/"False", and [14][1] must be an integer
                            // user id. Any other text throws into the catch, and no query is run.
                            if (Convert.ToBoolean(JugArr[14][0]) == true)
                            {
                                // int.Parse allows surrounding white space, so " 42 " becomes 42,
                                // and only the reformatted integer is placed in the SQL.
                                Where = Where + "AND(tbl_Send_Tld.ID_tbl_Users=" + int.Parse(JugArr[14][1]).ToString() + ")";
                                // The same id is applied to tbl_TK_Tld.ID_tbl_Users, so each half
                                // filters its own table's user column.
                                Where1 = Where1 + "AND(tbl_TK_Tld.ID_tbl_Users=" + int.Parse(JugArr[14][1]).ToString() + ")";
                            }
                            else
                            { }
                            break;
                    }

                }
                // Where holds the send-side filter and Where1 the decrease-side filter, joined by
                // a single '@'. The receiver splits on that character, so neither half may contain
                // '@'. A user value with '@' in it (for example a description) would add another
                // split point.
                Where = Where + "@" + Where1;
                // Only these two call types run a query. For any other Type_Call_This_Page,
                // dtSearch keeps its previous contents.
                if (Type_Call_This_Page == "Riz_Send_Tld_Afzayesh_Ba_Kal")
                {
                    // Factors receives the procedure name, the mode string, 0,
                    // GlobalVars.Global_ID_tbl_SalMaly, the combined '@' filter and the form name.
                    // Its result replaces dtSearch.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Send_Tld1", "Riz_Send_Tld_Afzayesh_Ba_Kal", 0, GlobalVars.Global_ID_tbl_SalMaly, Where, "frmTolid");
                }
                // These are two separate if statements, but at most one can match because
                // Type_Call_This_Page holds a single value.
                if (Type_Call_This_Page == "Riz_Send_Tld_Kahesh_Ba_Kal")
                {
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Send_Tld1", "Riz_Send_Tld_Kahesh_Ba_Kal", 0, GlobalVars.Global_ID_tbl_SalMaly, Where, "frmTolid");
                }


            }
            catch (Exception ex)
            { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید"); }
        }



        /// <summary>
        /// Builds the filter for printing order-based production shipments from the items in
        /// ListSend_Anboh. Only one filter string is built here, with no '@' half. Its JugArr rows
        /// are numbered separately from ListKala's.
        /// </summary>
        private void Create_Print_Ersal_Tolid_Sofareshy_Query()
        {
            // An exception from parsing or indexing jumps to the catch before Factors runs.
            // dtSearch then keeps its old contents, while Where keeps whatever clauses were
            // appended before the failure.
            try
            {
                // As in the increase and decrease builder, this quote-doubled local copy hides the
                // JugArr field for the rest of the method.
                string[][] JugArr = Escape_Quotes(this.JugArr);

                // Where is cleared first, so clauses from an earlier report, including an '@'
                // half, never carry over into this print filter.
                Where = "";
                i = 0;
                // The loop follows ListSend_Anboh, not ListKala. The goods-mavad name, code and
                // group labels have no case here and add nothing even if they appear.
                for (; i < ListSend_Anboh.Items.Count; i++)
                {
                    string Item = ListSend_Anboh.Items[i].ToString();

                    switch (Item)
                    {
                        // Row indexes here follow ListSend_Anboh's own order: 0 number, 1
                        // description, 2 count, 3 product name, 4 product code, 5 line, 8 date, 11
                        // user. Rows 6, 7, 9 and 10 are not read.
                        case "شماره ارسال":
                            // For [0] empty, [1] = "3" and [2] = "8", the result is
                            // AND(Number_Send_Tld_Sofaresh>=3)AND(Number_Send_Tld_Sofaresh<=8).
                            if (JugArr[0][0].Trim() != "")
                            {
                                Where = Where + "AND(Number_Send_Tld_Sofaresh=" + To_Number(JugArr[0][0].Trim()) + ")";
                            }
                            else if (JugArr[0][1].Trim() != "" || JugArr[0][2].Trim() != "")
                            {
                                if (JugArr[0][1].Trim() != "")
                                {
                                    Where = Where + "AND(Number_Send_Tld_Sofaresh>=" + To_Number(JugArr[0][1].Trim()) + ")";
                                }
                                if (JugArr[0][2].Trim() != "")
                                {
                                    Where = Where + "AND(Number_Send_Tld_Sofaresh<=" + To_Number(JugArr[0][2].Trim()) + ")";
                                }
                            }
                            else
                            { }
                            break;

                        // This description label is the short form, not the one matched in the
                        // increase and decrease builder, so the list must carry exactly this text.
                        case "شرح":
                            if (JugArr[1][0].Trim() != "")
                            {
                                // Dc_Send_Tld_Sofaresh uses the same exact, starts-with, contains
                                // and raw-pattern priority as the other text criteria.
                                Where = Where + "AND(Dc_Send_Tld_Sofaresh=N'" + JugArr[1][0].Trim() + "')";
                            }
                            else if (JugArr[1][1].Trim() != "")
                            {
                                Where = Where + "AND(Dc_Send_Tld_Sofaresh LIKE N'" + JugArr[1][1].Trim() + "%')";
                            }
                            else if (JugArr[1][2].Trim() != "")
                            {
                                Where = Where + "AND(Dc_Send_Tld_Sofaresh LIKE N'%" + JugArr[1][2].Trim() + "%')";
                            }
                            else if (JugArr[1][3].Trim() != "")
                            {
                                Where = Where + "AND(Dc_Send_Tld_Sofaresh LIKE N'" + JugArr[1][3].Trim() + "')";
                            }
                            else
                            { }
                            break;

                        // The count in row 2 follows the numeric pattern, so "10" in [1] alone
                        // keeps shipments with a count of at least 10.
                        case "تعداد ارسال محصول":
                            if (JugArr[2][0].Trim() != "")
                            {
                                Where = Where + "AND(Tedad_Send_Tld_Sofaresh=" + To_Number(JugArr[2][0].Trim()) + ")";
                            }
                            else if (JugArr[2][1].Trim() != "" || JugArr[2][2].Trim() != "")
                            {
                                if (JugArr[2][1].Trim() != "")
                                {
                                    Where = Where + "AND(Tedad_Send_Tld_Sofaresh>=" + To_Number(JugArr[2][1].Trim()) + ")";
                                }
                                if (JugArr[2][2].Trim() != "")
                                {
                                    Where = Where + "AND(Tedad_Send_Tld_Sofaresh<=" + To_Number(JugArr[2][2].Trim()) + ")";
                                }
                            }
                            else
                            { }
                            break;

                        // The product name and code use the tbl_Kala_Product prefix here, where
                        // the increase and decrease filter uses tbl_Kala.
                        case "نام محصول ارسالی":
                            if (JugArr[3][0].Trim() != "")
                            {
                                // The exact name is an N'...' equality on the trimmed,
                                // quote-doubled text.
                                Where = Where + "AND(tbl_Kala_Product.Name_Kala=N'" + JugArr[3][0].Trim() + "')";
                            }
                            else if (JugArr[3][1].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala_Product.Name_Kala LIKE N'" + JugArr[3][1].Trim() + "%')";
                            }
                            else if (JugArr[3][2].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala_Product.Name_Kala LIKE N'%" + JugArr[3][2].Trim() + "%')";
                            }
                            else if (JugArr[3][3].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala_Product.Name_Kala LIKE N'" + JugArr[3][3].Trim() + "')";
                            }
                            else
                            { }
                            break;

                        case "کد محصول ارسالی":
                            if (JugArr[4][0].Trim() != "")
                            {
                                // The product code is numeric, so To_Number is used and the code
                                // can be filtered by range, unlike the goods-mavad code, which is
                                // a string.
                                Where = Where + "AND(tbl_Kala_Product.Code_Kala=" + To_Number(JugArr[4][0].Trim()) + ")";
                            }
                            else if (JugArr[4][1].Trim() != "" || JugArr[4][2].Trim() != "")
                            {
                                if (JugArr[4][1].Trim() != "")
                                {
                                    Where = Where + "AND(tbl_Kala_Product.Code_Kala>=" + To_Number(JugArr[4][1].Trim()) + ")";
                                }

                                if (JugArr[4][2].Trim() != "")
                                {
                                    Where = Where + "AND(tbl_Kala_Product.Code_Kala<=" + To_Number(JugArr[4][2].Trim()) + ")";
                                }
                            }
                            else
                            { }
                            break;

                        // The line name in row 5 is written without a table prefix, the same as in
                        // the other builders.
                        case "نام خط تولید":
                            if (JugArr[5][0].Trim() != "")
                            {
                                Where = Where + "AND(Name_Khat_Tld=N'" + JugArr[5][0].Trim() + "')";
                            }
                            else if (JugArr[5][1].Trim() != "")
                            {
                                Where = Where + "AND(Name_Khat_Tld LIKE N'" + JugArr[5][1].Trim() + "%')";
                            }
                            else if (JugArr[5][2].Trim() != "")
                            {
                                Where = Where + "AND(Name_Khat_Tld LIKE N'%" + JugArr[5][2].Trim() + "%')";
                            }
                            else if (JugArr[5][3].Trim() != "")
                            {
                                Where = Where + "AND(Name_Khat_Tld LIKE N'" + JugArr[5][3].Trim() + "')";
                            }
                            else
                            { }
                            break;

                        // Formula name and number are offered but do not narrow this print query.
                        case "نام فرمول تولید":
                            break;

                        case "شماره فرمول تولید":
                            break;

                        case "تاریخ ارسال":
                            // An exact date in [0] takes priority over the range, and "/  /"
                            // counts as empty here as well.
                            if (JugArr[8][0].Trim() != "" && JugArr[8][0].Trim() != "/  /")
                            {
                                // The send date filter applies to Dt_Begin of the order shipment,
                                // not to a send-specific date column.
                                Where = Where + "AND(Dt_Begin=N'" + JugArr[8][0].Trim() + "')";
                            }

                            else if (JugArr[8][1].Trim() != "" && JugArr[8][1].Trim() != "/  /" || JugArr[8][2].Trim() != "" && JugArr[8][2].Trim() != "/  /")
                            {
                                // If [1] is blank or "/  /" and [2] holds a value, only the
                                // Dt_Begin<= clause is added.
                                if (JugArr[8][1].Trim() != "" && JugArr[8][1].Trim() != "/  /")
                                {
                                    Where = Where + "AND(Dt_Begin>='" + JugArr[8][1].Trim() + "')";
                                }

                                if (JugArr[8][2].Trim() != "" && JugArr[8][2].Trim() != "/  /")
                                {
                                    Where = Where + "AND(Dt_Begin<='" + JugArr[8][2].Trim() + "')";
                                }
                            }
                            else
                            { }
                            break;

                        case "تاریخ ایجاد":
                            break;

                        case "وضعیت ارسال به تولیدها":
                            break;

                        case "کاربر سیستم":
                            // This reads row 11 here, not 14, because this list is shorter.
                            if (Convert.ToBoolean(JugArr[11][0]) == true)
                            {
                                // The user id is qualified with tbl_Send_Tld_Sofaresh, and
                                // int.Parse turns " 7 " into 7.
                                Where = Where + "AND(tbl_Send_Tld_Sofaresh.ID_tbl_Users=" + int.Parse(JugArr[11][1]).ToString() + ")";
                            }
                            else
                            { }
                            break;
                    }

                }

                // This always runs, even when Where is empty. An empty filter passes no extra
                // conditions to the procedure.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Send_Tld_Sofaresh", "Print_Send_Tld", 0, GlobalVars.Global_ID_tbl_SalMaly, Where, "frmTolid");
            }
            catch (Exception ex)
            { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید"); }
        }




        /// <summary>
        /// Builds the filter for the order-shipment count and amount reports, in both summary and
        /// detail form, from ListKala. It uses the same JugArr row layout as the increase and
        /// decrease method, but the columns are on the Sofaresh side.
        /// </summary>
        private void Create_Tedad_Mablagh_SendSofaresh_Tld_Riz_Query()
        {
            // A failure part way through leaves Where holding the clauses built so far and
            // dtSearch unchanged, and the error text is shown in the message box.
            try
            {
                string[][] JugArr = Escape_Quotes(this.JugArr);

                // There is no Where1 here. This report sends one filter with no '@' separator,
                // although it shares the row layout of the increase and decrease builder.
                Where = "";
                i = 0;
                // Because rows are indexed as in the increase and decrease builder, JugArr must
                // reach row 14 whenever the user label is listed. Rows 6, 7, 9, 10, 12 and 13 are
                // never read here.
                for (; i < ListKala.Items.Count; i++)
                {
                    string Item = ListKala.Items[i].ToString();
                    switch (Item)
                    {
                        // The goods name in row 0 goes into Where with the usual four-slot
                        // priority.
                        case "نام کالا-مواد":
                            if (JugArr[0][0].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala_Mavad.Name_Kala=N'" + JugArr[0][0].Trim() + "')";
                            }
                            else if (JugArr[0][1].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala_Mavad.Name_Kala LIKE N'" + JugArr[0][1].Trim() + "%')";
                            }
                            else if (JugArr[0][2].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala_Mavad.Name_Kala LIKE N'%" + JugArr[0][2].Trim() + "%')";
                            }
                            else if (JugArr[0][3].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala_Mavad.Name_Kala LIKE N'" + JugArr[0][3].Trim() + "')";
                            }
                            else
                            { }
                            break;

                        // The goods code stays a Unicode string literal here too, so leading zeros
                        // are kept and LIKE patterns work.
                        case "کد کالا-مواد":
                            if (JugArr[1][0].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala_Mavad.Code_Kala=N'" + JugArr[1][0].Trim() + "')";
                            }
                            else if (JugArr[1][1].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala_Mavad.Code_Kala LIKE N'" + JugArr[1][1].Trim() + "%')";
                            }
                            else if (JugArr[1][2].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala_Mavad.Code_Kala LIKE N'%" + JugArr[1][2].Trim() + "%')";
                            }
                            else if (JugArr[1][3].Trim() != "")
                            {
                                Where = Where + "AND(tbl_Kala_Mavad.Code_Kala LIKE N'" + JugArr[1][3].Trim() + "')";
                            }
                            else
                            { }
                            break;

                        // A blank or "0" group adds nothing, while "5" gives
                        // AND(tbl_G_Tee.ID_tbl_G_Tee=5).
                        case "گروه کالا-مواد":
                            if (JugArr[2][0].Trim() != "" && JugArr[2][0].Trim() != "0")
                            {
                                Where = Where + "AND(tbl_G_Tee.ID_tbl_G_Tee=" + To_Number(JugArr[2][0].Trim()) + ")";
                            }
                            else
                            { }
                            break;

                        // The send number is read from row 3, the same row the increase and
                        // decrease builder uses, but here it filters Number_Send_Tld_Sofaresh.
                        case "شماره ارسال":
                            if (JugArr[3][0].Trim() != "")
                            {
                                Where = Where + "AND(Number_Send_Tld_Sofaresh=" + To_Number(JugArr[3][0].Trim()) + ")";
                            }
                            else if (JugArr[3][1].Trim() != "" || JugArr[3][2].Trim() != "")
                            {
                                if (JugArr[3][1].Trim() != "")
                                {
                                    Where = Where + "AND(Number_Send_Tld_Sofaresh>=" + To_Number(JugArr[3][1].Trim()) + ")";
                                }
                                if (JugArr[3][2].Trim() != "")
                                {
                                    Where = Where + "AND(Number_Send_Tld_Sofaresh<=" + To_Number(JugArr[3][2].Trim()) + ")";
                                }
                            }
                            else
                            { }
                            break;

                        // This short description label is the same one the print builder matches,
                        // and here it is read from row 4.
                        case "شرح":
                            if (JugArr[4][0].Trim() != "")
                            {
                                Where = Where + "AND(Dc_Send_Tld_Sofaresh=N'" + JugArr[4][0].Trim() + "')";
                            }
                            else if (JugArr[4][1].Trim() != "")
                            {
                                Where = Where + "AND(Dc_Send_Tld_Sofaresh LIKE N'" + JugArr[4][1].Trim() + "%')";
                            }
                            else if (JugArr[4][2].Trim() != "")
                            {
                                Where = Where + "AND(Dc_Send_Tld_Sofaresh LIKE N'%" + JugArr[4][2].Trim() + "%')";
                            }
                            else if (JugArr[4][3].Trim() != "")
                            {
                                Where = Where + "AND(Dc_Send_Tld_Sofaresh LIKE N'" + JugArr[4][3].Trim() + "')";
                            }
                            else
                            { }
                            break;

                        // The count is read from row 5. To_Number reads "1,000" as one thousand
                        // and writes it as 1000.
                        case "تعداد ارسال محصول":
                            if (JugArr[5][0].Trim() != "")
                            {
                                Where = Where + "AND(Tedad_Send_Tld_Sofaresh=" + To_Number(JugArr[5][0].Trim()) + ")";
                            }
                            else if (JugArr[5][1].Trim() != "" || JugArr[5][2].Trim() != "")
                            {
                                if (JugArr[5][1].Trim() != "")
                                {
                                    Where = Where + "AND(Tedad_Send_Tld_Sofaresh>=" + To_Number(JugArr[5][1].Trim()) + ")";
                                }
                                if (JugArr[5][2].Trim() != "")
                                {
                                    Where = Where + "AND(Tedad_Send_Tld_Sofaresh<=" + To_Number(JugArr[5][2].Trim()) + ")";
                                }
                            }
                            else
                            { }
                            break;

                        // The sent product name and code add no filter here, although rows 6 and 7
                        // still hold their places in the layout.
                        case "نام محصول ارسالی":
                            break;

                        case "کد محصول ارسالی":
                            break;

                        // The line name uses row 8, the same row the increase and decrease builder
                        // reads for it.
                        case "نام خط تولید":
                            if (JugArr[8][0].Trim() != "")
                            {
                                Where = Where + "AND(Name_Khat_Tld=N'" + JugArr[8][0].Trim() + "')";
                            }
                            else if (JugArr[8][1].Trim() != "")
                            {
                                Where = Where + "AND(Name_Khat_Tld LIKE N'" + JugArr[8][1].Trim() + "%')";
                            }
                            else if (JugArr[8][2].Trim() != "")
                            {
                                Where = Where + "AND(Name_Khat_Tld LIKE N'%" + JugArr[8][2].Trim() + "%')";
                            }
                            else if (JugArr[8][3].Trim() != "")
                            {
                                Where = Where + "AND(Name_Khat_Tld LIKE N'" + JugArr[8][3].Trim() + "')";
                            }
                            else
                            { }
                            break;

                        case "نام فرمول تولید":
                            break;

                        case "شماره فرمول تولید":
                            break;

                        // Row 11 is read as in the increase and decrease builder, while the print
                        // builder keeps its dates in row 8.
                        case "تاریخ ارسال":
                            if (JugArr[11][0].Trim() != "" && JugArr[11][0].Trim() != "/  /")
                            {
                                // The date is filtered on Dt_Begin, as in the print query.
                                Where = Where + "AND(Dt_Begin=N'" + JugArr[11][0].Trim() + "')";
                            }

                            else if (JugArr[11][1].Trim() != "" && JugArr[11][1].Trim() != "/  /" || JugArr[11][2].Trim() != "" && JugArr[11][2].Trim() != "/  /")
                            {
                                // Each bound is checked again separately, so a filled end with an
                                // empty start gives only the Dt_Begin<= clause.
                                if (JugArr[11][1].Trim() != "" && JugArr[11][1].Trim() != "/  /")
                                {
                                    Where = Where + "AND(Dt_Begin>='" + JugArr[11][1].Trim() + "')";
                                }

                                if (JugArr[11][2].Trim() != "" && JugArr[11][2].Trim() != "/  /")
                                {
                                    Where = Where + "AND(Dt_Begin<='" + JugArr[11][2].Trim() + "')";
                                }
                            }
                            else
                            { }
                            break;

                        case "تاریخ ایجاد":
                            break;

                        case "وضعیت ارسال به تولیدها":
                            break;

                        // The user flag and id are read from row 14. A "False" flag leaves the
                        // user unfiltered.
                        case "کاربر سیستم":
                            if (Convert.ToBoolean(JugArr[14][0]) == true)
                            {
                                // The id is compared with tbl_Send_Tld_Sofaresh.ID_tbl_Users, the
                                // same column the print builder uses.
                                Where = Where + "AND(tbl_Send_Tld_Sofaresh.ID_tbl_Users=" + int.Parse(JugArr[14][1]).ToString() + ")";
                            }
                            else
                            { }
                            break;
                    }

                }

                // The summary and detail call types send the same filter to different procedure
                // modes. Any other type leaves dtSearch unchanged.
                if (Type_Call_This_Page == "Tedad_Mablagh_SendSofaresh_Tld_Tajmi")
                {
                    // Both modes go to Proc_tbl_Send_Tld, not to the Proc_tbl_Send_Tld1 used by
                    // the increase and decrease reports. The summary type uses Kla_Tajm_Snd1 and
                    // the detail type uses Kla_Riz_Snd1.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Send_Tld", "Kla_Tajm_Snd1", 0, GlobalVars.Global_ID_tbl_SalMaly, Where, "frmTolid");
                }
                if (Type_Call_This_Page == "Tedad_Mablagh_SendSofaresh_Tld_Riz")
                {
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Send_Tld", "Kla_Riz_Snd1", 0, GlobalVars.Global_ID_tbl_SalMaly, Where, "frmTolid");
                }
            }
            catch (Exception ex)
            { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید"); }
        }

        #endregion Methods
        #endregion Private

    }
}
