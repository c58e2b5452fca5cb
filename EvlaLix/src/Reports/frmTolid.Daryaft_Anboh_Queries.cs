/*
 * Turns the search criteria a user picked into a SQL filter string, then loads the matching
 * production-receipt rows into dtSearch. All four methods follow one pattern. Each walks the
 * labels in ListDaryaft_Anboh, reads the entered values for every recognised label from a fixed
 * row of JugArr, and appends "AND(...)" clauses to the Where field. The finished Where goes to
 * GlobalVars.Exec_Proc_Func_Sql_class.Factors together with the current fiscal-year id, and the
 * result replaces dtSearch. The detail method has its own row layout and procedure, while the
 * three grouped methods share another layout and let Type_Call_This_Page choose the action. JugArr
 * and the list must be filled before a call, every call overwrites Where and i, and any exception
 * is shown in a message box and swallowed.
 */
using ClassLayer;
using DataLayer;
using FarsiMessageBox;
using DorlaRex;
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EvlaLix.Reports
{
    public partial class frmTolid : Form
    {
        /// <summary>
        /// Builds the filter for the receipt-detail report and loads the result into dtSearch. Each
        /// criterion label in ListDaryaft_Anboh adds one or more "AND(...)" clauses, read from a
        /// fixed JugArr row. This method reads rows 0 to 8 and row 10, and never row 9. Rows are
        /// picked by exact label text, so a label that is reworded in the list silently drops its
        /// filter.
        /// </summary>
        private void Create_Daryaft_Tolid_Anboh_Query()
        {
            // Everything from clearing Where to loading dtSearch is inside one try block. If a
            // JugArr row or column does not exist, or Trim is called on a null cell, the exception
            // lands in the message box like any other error, and Where is left partly built.
            try
            {
                // Where is rebuilt from scratch on each call, so clauses from an earlier search do
                // not pile up.
                this.Where = "";
                // The loop index is a field, not a local, and it is left equal to Items.Count when
                // the loop ends.
                this.i = 0;
                // Items.Count is read again on every pass, and items are handled in list order.
                // Clauses therefore appear in Where in the order their labels appear in the list.
                // With an empty list the body never runs and Where stays "".
                while (this.i < this.ListDaryaft_Anboh.Items.Count)
                {
                    // Each list item is matched against fixed labels, and an item matching none of
                    // them adds nothing. A label listed twice appends the same clause twice from
                    // the same row. That gives the same rows, because all clauses are joined with
                    // AND.
                    string text = this.ListDaryaft_Anboh.Items[this.i].ToString();
                    // a is just a second name for text, and the label tests below compare a. The
                    // == tests are ordinal and case-sensitive, so a label must match character for
                    // character, spaces included. Text that looks the same but uses different
                    // Unicode characters matches no label.
                    string a;
                    // Only a non-null item text goes through the label tests. Anything else is
                    // skipped.
                    if ((a = text) != null)
                    {
                        // The labels form one if/else ladder. Each list item is tested from the
                        // top and stops at its first match, so it reads only that criterion's
                        // JugArr row.
                        if (a == "شماره دریافت از تولید")
                        {
                            // An exact value in column 0 takes precedence. When it is filled, the
                            // from and to columns (1 and 2) are ignored.
                            if (this.JugArr[0][0].Trim() != "")
                            {
                                // The value goes into the SQL without quotes, so Sql_Number strips
                                // it down to digits and dots. Example: "12 pcs" becomes 12, and
                                // "-5" becomes 5.
                                this.Where = this.Where + "AND(Number_Daryaft_Tld=" + Sql_Number(this.JugArr[0][0].Trim()) + ")";
                            }
                            else
                            {
                                // The from and to bounds are independent, and either one alone
                                // gives an open-ended range. Example: from 10, to 20 gives
                                // "AND(Number_Daryaft_Tld>=10)AND(Number_Daryaft_Tld<=20)".
                                if (this.JugArr[0][1].Trim() != "")
                                {
                                    // Example: column 0 blank, column 1 "100" and column 2 blank
                                    // gives only "AND(Number_Daryaft_Tld>=100)". Reversed bounds,
                                    // such as from 50 and to 20, are not swapped: both clauses are
                                    // added and no row can satisfy them.
                                    this.Where = this.Where + "AND(Number_Daryaft_Tld>=" + Sql_Number(this.JugArr[0][1].Trim()) + ")";
                                }
                                // This test is not inside an else, so the upper bound is added
                                // whether or not the lower bound was.
                                if (this.JugArr[0][2].Trim() != "")
                                {
                                    // Whatever Sql_Number returns sits between the operator and
                                    // the closing parenthesis with no quotes, so it has to be text
                                    // the SQL side reads as a number.
                                    this.Where = this.Where + "AND(Number_Daryaft_Tld<=" + Sql_Number(this.JugArr[0][2].Trim()) + ")";
                                }
                            }
                        }
                        else
                        {
                            // Only the detail report has the dispatch-number criterion. That is
                            // why its rows sit one lower here than in the grouped methods.
                            if (a == "شماره ارسال به تولید")
                            {
                                // This method alone reads row 1 for this criterion. A value made
                                // only of spaces trims to "" and counts as blank, so the range
                                // columns are used instead.
                                if (this.JugArr[1][0].Trim() != "")
                                {
                                    // Example: "42" in column 0 gives "AND(Number_Send_Tld=42)",
                                    // and columns 1 and 2 are never read.
                                    this.Where = this.Where + "AND(Number_Send_Tld=" + Sql_Number(this.JugArr[1][0].Trim()) + ")";
                                }
                                else
                                {
                                    // Reached only when column 0 is blank. If columns 1 and 2 are
                                    // blank too, the label is in the list but adds nothing, so it
                                    // does not narrow the result.
                                    if (this.JugArr[1][1].Trim() != "")
                                    {
                                        // The lower bound uses >=, so a row equal to the entered
                                        // value is kept.
                                        this.Where = this.Where + "AND(Number_Send_Tld>=" + Sql_Number(this.JugArr[1][1].Trim()) + ")";
                                    }
                                    // The upper bound uses <=. Example: from 5 and to 5 together
                                    // behave like an exact match on 5, but they produce two
                                    // clauses instead of one.
                                    if (this.JugArr[1][2].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(Number_Send_Tld<=" + Sql_Number(this.JugArr[1][2].Trim()) + ")";
                                    }
                                }
                            }
                            else
                            {
                                // A text criterion can read column 3 when columns 0 to 2 are
                                // blank, so its row needs at least four columns. A shorter row
                                // throws at that read and ends in the catch block.
                                if (a == "شرح دریافت")
                                {
                                    // Text criteria use only the first non-empty column. Column 0
                                    // is equality, column 1 is starts-with, column 2 is contains,
                                    // and column 3 is a free pattern. Later columns are ignored
                                    // once an earlier one is filled.
                                    if (this.JugArr[2][0].Trim() != "")
                                    {
                                        // The N prefix marks the literal as Unicode, so Persian
                                        // text is compared without being narrowed to a single-byte
                                        // code page. Equality matches the whole stored value, and
                                        // trailing spaces typed by the user were already removed
                                        // by Trim.
                                        this.Where = this.Where + "AND(Dc_Daryaft_Tld=N'" + Sql_Text(this.JugArr[2][0].Trim()) + "')";
                                    }
                                    else
                                    {
                                        // Starts-with is used only when column 0 is blank. Once
                                        // column 0 is filled, columns 1 to 3 are not consulted,
                                        // even if they hold values.
                                        if (this.JugArr[2][1].Trim() != "")
                                        {
                                            // Example: "ab" in column 1 gives AND(Dc_Daryaft_Tld
                                            // LIKE N'ab%'). Sql_Text leaves % and _ untouched, so
                                            // they still act as wildcards inside the typed value.
                                            this.Where = this.Where + "AND(Dc_Daryaft_Tld LIKE N'" + Sql_Text(this.JugArr[2][1].Trim()) + "%')";

                                        }
                                        else
                                        {
                                            // Example: "pipe" in column 2 gives
                                            // "AND(Dc_Daryaft_Tld LIKE N'%pipe%')", which matches
                                            // the word anywhere in the description, including at
                                            // the very start or end.
                                            if (this.JugArr[2][2].Trim() != "")
                                            {
                                                this.Where = this.Where + "AND(Dc_Daryaft_Tld LIKE N'%" + Sql_Text(this.JugArr[2][2].Trim()) + "%')";
                                            }
                                            else
                                            {
                                                // Column 3 is used as the whole LIKE pattern, and no
                                                // wildcard is added. The user's own % and _ decide
                                                // the match. A value with neither acts as an
                                                // equality test.
                                                if (this.JugArr[2][3].Trim() != "")
                                                {
                                                    // Example: "a_c" in column 3 gives LIKE N'a_c',
                                                    // which matches any three-character description that
                                                    // starts with a and ends with c.
                                                    this.Where = this.Where + "AND(Dc_Daryaft_Tld LIKE N'" + Sql_Text(this.JugArr[2][3].Trim()) + "')";
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Same precedence as the receipt number: the exact value in
                                    // column 0, otherwise the from and to bounds.
                                    if (a == "تعداد دریافت محصول")
                                    {
                                        // Quantity follows the numeric pattern, so only columns 0
                                        // to 2 of row 3 are read. Unlike the text criteria, a
                                        // numeric row can have three columns without failing.
                                        if (this.JugArr[3][0].Trim() != "")
                                        {
                                            // Example: "12" in column 0 gives
                                            // "AND(Tedad_Daryaft_Tld=12)", and any range typed in
                                            // columns 1 and 2 is ignored.
                                            this.Where = this.Where + "AND(Tedad_Daryaft_Tld=" + Sql_Number(this.JugArr[3][0].Trim()) + ")";
                                        }
                                        else
                                        {
                                            // Reached only with an empty exact value. The two
                                            // bounds below are independent, so a lone "to" value
                                            // of 30 gives only "AND(Tedad_Daryaft_Tld<=30)".
                                            if (this.JugArr[3][1].Trim() != "")
                                            {
                                                this.Where = this.Where + "AND(Tedad_Daryaft_Tld>=" + Sql_Number(this.JugArr[3][1].Trim()) + ")";
                                            }
                                            // Checked even when the lower bound above was blank,
                                            // which gives an open-ended range below the upper
                                            // limit.
                                            if (this.JugArr[3][2].Trim() != "")
                                            {
                                                this.Where = this.Where + "AND(Tedad_Daryaft_Tld<=" + Sql_Number(this.JugArr[3][2].Trim()) + ")";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Warehouse name reads row 4 and uses the four-column text
                                        // precedence. Its column names carry the
                                        // tbl_Anbar_IN_Daryaft prefix, unlike the other text
                                        // criteria in this method.
                                        if (a == "نام انبار دریافت محصول")
                                        {
                                            // An exact warehouse name in column 0 wins. None of
                                            // the three pattern columns below is looked at when it
                                            // is filled.
                                            if (this.JugArr[4][0].Trim() != "")
                                            {
                                                // Here the warehouse name is qualified with
                                                // tbl_Anbar_IN_Daryaft. The grouped reports filter
                                                // on a bare Name_Anbar instead. Each name has to
                                                // match a column the called procedure's query
                                                // exposes.
                                                this.Where = this.Where + "AND(tbl_Anbar_IN_Daryaft.Name_Anbar=N'" + Sql_Text(this.JugArr[4][0].Trim()) + "')";
                                            }
                                            else
                                            {
                                                // Example: "North" in column 1 gives
                                                // "AND(tbl_Anbar_IN_Daryaft.Name_Anbar LIKE
                                                // N'North%')", which matches every warehouse whose
                                                // name begins with that text.
                                                if (this.JugArr[4][1].Trim() != "")
                                                {
                                                    this.Where = this.Where + "AND(tbl_Anbar_IN_Daryaft.Name_Anbar LIKE N'" + Sql_Text(this.JugArr[4][1].Trim()) + "%')";
                                                }
                                                else
                                                {
                                                    // Contains is the third choice and is reached only
                                                    // when both the exact and the starts-with columns
                                                    // are blank.
                                                    if (this.JugArr[4][2].Trim() != "")
                                                    {
                                                        this.Where = this.Where + "AND(tbl_Anbar_IN_Daryaft.Name_Anbar LIKE N'%" + Sql_Text(this.JugArr[4][2].Trim()) + "%')";
                                                    }
                                                    else
                                                    {
                                                        // The free-pattern column is the last choice. If all
                                                        // four columns are blank, the label adds no clause.
                                                        if (this.JugArr[4][3].Trim() != "")
                                                        {
                                                            this.Where = this.Where + "AND(tbl_Anbar_IN_Daryaft.Name_Anbar LIKE N'" + Sql_Text(this.JugArr[4][3].Trim()) + "')";
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Product name reads row 5 and is qualified with
                                            // tbl_Kala, so the procedure's query has to join that
                                            // table for the clause to resolve.
                                            if (a == "نام محصول دریافتی")
                                            {
                                                // Column 0 holds the exact product name. When it is
                                                // filled, the pattern columns of row 5 are skipped.
                                                if (this.JugArr[5][0].Trim() != "")
                                                {
                                                    this.Where = this.Where + "AND(tbl_Kala.Name_Kala=N'" + Sql_Text(this.JugArr[5][0].Trim()) + "')";
                                                }
                                                else
                                                {
                                                    if (this.JugArr[5][1].Trim() != "")
                                                    {
                                                        // Example: "Bolt" in column 1 gives
                                                        // "AND(tbl_Kala.Name_Kala LIKE N'Bolt%')". Case
                                                        // sensitivity of the match depends on the database
                                                        // collation, not on this code.
                                                        this.Where = this.Where + "AND(tbl_Kala.Name_Kala LIKE N'" + Sql_Text(this.JugArr[5][1].Trim()) + "%')";
                                                    }
                                                    else
                                                    {
                                                        if (this.JugArr[5][2].Trim() != "")
                                                        {
                                                            // The value is wrapped in % on both sides, so it
                                                            // matches anywhere inside the product name.
                                                            this.Where = this.Where + "AND(tbl_Kala.Name_Kala LIKE N'%" + Sql_Text(this.JugArr[5][2].Trim()) + "%')";
                                                        }
                                                        else
                                                        {
                                                            if (this.JugArr[5][3].Trim() != "")
                                                            {
                                                                // The user's text is the whole pattern. With no
                                                                // wildcard in it, the clause matches only an
                                                                // identical name, just like column 0.
                                                                this.Where = this.Where + "AND(tbl_Kala.Name_Kala LIKE N'" + Sql_Text(this.JugArr[5][3].Trim()) + "')";
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Product code reads row 6 and follows the numeric
                                                // pattern: an exact code, or an inclusive range from
                                                // columns 1 and 2.
                                                if (a == "کد محصول دریافتی")
                                                {
                                                    if (this.JugArr[6][0].Trim() != "")
                                                    {
                                                        // The product code is compared as a bare number,
                                                        // passed through Sql_Number like the other numeric
                                                        // criteria.
                                                        this.Where = this.Where + "AND(tbl_Kala.Code_Kala=" + Sql_Number(this.JugArr[6][0].Trim()) + ")";
                                                    }
                                                    else
                                                    {
                                                        // The range is used only when no exact code is
                                                        // given. Example: from 100 and to 199 gives two
                                                        // clauses bounding Code_Kala to that span.
                                                        if (this.JugArr[6][1].Trim() != "")
                                                        {
                                                            this.Where = this.Where + "AND(tbl_Kala.Code_Kala>=" + Sql_Number(this.JugArr[6][1].Trim()) + ")";
                                                        }
                                                        // Like the other upper bounds, this is tested on its
                                                        // own, so a lone upper limit is allowed.
                                                        if (this.JugArr[6][2].Trim() != "")
                                                        {
                                                            this.Where = this.Where + "AND(tbl_Kala.Code_Kala<=" + Sql_Number(this.JugArr[6][2].Trim()) + ")";
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Production-line name reads row 7, and the column
                                                    // Name_Khat_Tld has no table prefix in any of the
                                                    // four methods.
                                                    if (a == "نام خط تولید")
                                                    {
                                                        if (this.JugArr[7][0].Trim() != "")
                                                        {
                                                            // Same four-column text precedence as the
                                                            // description criterion, applied to the
                                                            // production-line name.
                                                            this.Where = this.Where + "AND(Name_Khat_Tld=N'" + Sql_Text(this.JugArr[7][0].Trim()) + "')";
                                                        }
                                                        else
                                                        {
                                                            // Starts-with on the line name is chosen only when
                                                            // column 0 is blank, and it stops columns 2 and 3
                                                            // from being read.
                                                            if (this.JugArr[7][1].Trim() != "")
                                                            {
                                                                this.Where = this.Where + "AND(Name_Khat_Tld LIKE N'" + Sql_Text(this.JugArr[7][1].Trim()) + "%')";
                                                            }
                                                            else
                                                            {
                                                                // Example: "Line" in column 2 gives
                                                                // "AND(Name_Khat_Tld LIKE N'%Line%')", which matches
                                                                // every line whose name contains that word.
                                                                if (this.JugArr[7][2].Trim() != "")
                                                                {
                                                                    this.Where = this.Where + "AND(Name_Khat_Tld LIKE N'%" + Sql_Text(this.JugArr[7][2].Trim()) + "%')";
                                                                }
                                                                else
                                                                {
                                                                    // Last text choice for the line name. A blank row 7
                                                                    // leaves the criterion without effect.
                                                                    if (this.JugArr[7][3].Trim() != "")
                                                                    {
                                                                        this.Where = this.Where + "AND(Name_Khat_Tld LIKE N'" + Sql_Text(this.JugArr[7][3].Trim()) + "')";
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Date reads row 8 and has no pattern columns. It
                                                        // uses an exact value or a from and to pair, like
                                                        // the numeric criteria, but the values stay quoted
                                                        // text.
                                                        if (a == "تاریخ دریافت")
                                                        {
                                                            // "/  /" is treated the same as a blank field, so a
                                                            // date box holding only its separators adds no date
                                                            // filter. The same check guards the from and to
                                                            // columns below.
                                                            if (this.JugArr[8][0].Trim() != "" && this.JugArr[8][0].Trim() != "/  /")
                                                            {
                                                                // The exact date goes in as quoted text and never
                                                                // through Sql_Number, so it matches only a stored
                                                                // value with the same separators and padding.
                                                                this.Where = this.Where + "AND(Dt_Daryaft_Tld=N'" + Sql_Text(this.JugArr[8][0].Trim()) + "')";
                                                            }
                                                            else
                                                            {
                                                                // Both tests are needed: a box cleared to spaces
                                                                // trims to "", while an untouched masked box trims
                                                                // to "/  /". A partly filled box equals neither and
                                                                // is used as it stands.
                                                                if (this.JugArr[8][1].Trim() != "" && this.JugArr[8][1].Trim() != "/  /")
                                                                {
                                                                    // The bounds are compared as text, not as dates. The
                                                                    // range therefore holds only when every stored and
                                                                    // entered date uses one fixed-width layout. This
                                                                    // literal has no N prefix, while the exact-date
                                                                    // comparison above does.
                                                                    this.Where = this.Where + "AND(Dt_Daryaft_Tld>='" + Sql_Text(this.JugArr[8][1].Trim()) + "')";
                                                                }
                                                                // Independent of the lower bound. Example: a blank
                                                                // from and a filled to gives only the "<=" clause.
                                                                if (this.JugArr[8][2].Trim() != "" && this.JugArr[8][2].Trim() != "/  /")
                                                                {
                                                                    this.Where = this.Where + "AND(Dt_Daryaft_Tld<='" + Sql_Text(this.JugArr[8][2].Trim()) + "')";
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // The user criterion reads row 10, the last row this
                                                            // method touches. Its column 0 is a flag and column
                                                            // 1 an id, rather than a value and its bounds.
                                                            if (a == "کاربر سیستم")
                                                            {
                                                                // Column 0 of the user row is a flag string.
                                                                // Convert.ToBoolean reads "True" or "False" in any
                                                                // letter case. A null string counts as false. Any
                                                                // other text throws FormatException and ends up in
                                                                // the catch block.
                                                                if (Convert.ToBoolean(this.JugArr[10][0]))
                                                                {
                                                                    // int.Parse accepts only an integer in column 1. A
                                                                    // blank or non-numeric value throws FormatException,
                                                                    // so no data is loaded. Clauses already added stay
                                                                    // in Where, but dtSearch is not reassigned.
                                                                    this.Where = this.Where + "AND(tbl_Daryaft_Tld.ID_tbl_Users=" + int.Parse(this.JugArr[10][1]) + ")";
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                    // The condition above compares only i with the count, so without this
                    // increment the loop would never end. Each item is visited exactly once per
                    // call.
                    this.i++;
                }
                // This runs even when Where is still empty, which means no criterion contributed a
                // clause. Every clause starts with "AND(" and none is stripped, so a non-empty
                // Where always begins with AND. The call passes 0L and the current fiscal-year id
                // together with the filter.
                this.dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Daryaft_Tld", "Daryaft_Tld_Print", 0L, GlobalVars.Global_ID_tbl_SalMaly, this.Where, "frmTolid");
            }
            catch (Exception ex)
            {
                // Every failure ends here: a bad boolean, a bad user id, or an error from Factors.
                // Nothing is rethrown. Because the assignment to dtSearch was never reached,
                // dtSearch keeps whatever the previous search left in it.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Builds the filter for the product-grouped report and loads either the totals or the
        /// detail, depending on Type_Call_This_Page. This method has no dispatch-number criterion,
        /// so the rows shift by one compared with the detail method. Description is row 1, quantity
        /// 2, product name 3, product code 4, warehouse 5, production line 6, date 7 and user 9.
        /// Row 8 is never read. JugArr has to be filled in this layout before the method is called.
        /// </summary>
        private void Create_Tajmi_Riz_Daryaft_Tld_Anboh_Ba_Kal_Query()
        {
            // The same single try block as the detail method covers building and loading, so any
            // index or parse error aborts both.
            try
            {
                // Where is reset so that only the current selection is sent.
                this.Where = "";
                // i is a shared field, so it has to be reset here. Otherwise the value left by an
                // earlier call, equal to Items.Count, would skip this loop entirely.
                this.i = 0;
                // Items are visited in list order. Because every clause is joined with AND, the
                // order changes the text of Where but not the rows that match.
                while (this.i < this.ListDaryaft_Anboh.Items.Count)
                {
                    // ToString gives the text used in the label tests. A dispatch-number label in
                    // this list matches nothing here, because this method has no branch for it.
                    string text = this.ListDaryaft_Anboh.Items[this.i].ToString();
                    string a;
                    // Only a non-null text enters the ladder. Otherwise the item is skipped and i
                    // still advances below.
                    if ((a = text) != null)
                    {
                        // Receipt number reads row 0, which is laid out the same way in all four
                        // methods.
                        if (a == "شماره دریافت از تولید")
                        {
                            if (this.JugArr[0][0].Trim() != "")
                            {
                                // Same rule as the detail report: an exact number in column 0
                                // overrides the from and to bounds.
                                this.Where = this.Where + "AND(Number_Daryaft_Tld=" + Sql_Number(this.JugArr[0][0].Trim()) + ")";
                            }
                            else
                            {
                                // Example: from "7" and to "9" gives
                                // "AND(Number_Daryaft_Tld>=7)AND(Number_Daryaft_Tld<=9)".
                                if (this.JugArr[0][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Number_Daryaft_Tld>=" + Sql_Number(this.JugArr[0][1].Trim()) + ")";
                                }
                                // The upper bound stands on its own and is added even when the
                                // lower one is blank.
                                if (this.JugArr[0][2].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Number_Daryaft_Tld<=" + Sql_Number(this.JugArr[0][2].Trim()) + ")";
                                }
                            }
                        }
                        else
                        {
                            // Description reads row 1 in this method and must have four columns,
                            // because column 3 is read when the first three are blank.
                            if (a == "شرح دریافت")
                            {
                                if (this.JugArr[1][0].Trim() != "")
                                {
                                    // Same four-column text precedence as the detail report, read
                                    // from row 1 here instead of row 2.
                                    this.Where = this.Where + "AND(Dc_Daryaft_Tld=N'" + Sql_Text(this.JugArr[1][0].Trim()) + "')";
                                }
                                else
                                {
                                    // Starts-with is used only when the exact description is
                                    // blank.
                                    if (this.JugArr[1][1].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(Dc_Daryaft_Tld LIKE N'" + Sql_Text(this.JugArr[1][1].Trim()) + "%')";
                                    }
                                    else
                                    {
                                        // Example: "box" in column 2 gives "AND(Dc_Daryaft_Tld
                                        // LIKE N'%box%')".
                                        if (this.JugArr[1][2].Trim() != "")
                                        {
                                            this.Where = this.Where + "AND(Dc_Daryaft_Tld LIKE N'%" + Sql_Text(this.JugArr[1][2].Trim()) + "%')";
                                        }
                                        else
                                        {
                                            // If column 3 is also blank, the description label
                                            // adds nothing to Where.
                                            if (this.JugArr[1][3].Trim() != "")
                                            {
                                                this.Where = this.Where + "AND(Dc_Daryaft_Tld LIKE N'" + Sql_Text(this.JugArr[1][3].Trim()) + "')";
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Quantity reads row 2 here. Only three columns are used: exact,
                                // from and to.
                                if (a == "تعداد دریافت محصول")
                                {
                                    // An exact quantity overrides the range columns of the same
                                    // row.
                                    if (this.JugArr[2][0].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(Tedad_Daryaft_Tld=" + Sql_Number(this.JugArr[2][0].Trim()) + ")";
                                    }
                                    else
                                    {
                                        // Example: from "10" alone gives
                                        // "AND(Tedad_Daryaft_Tld>=10)", with no upper limit.
                                        if (this.JugArr[2][1].Trim() != "")
                                        {
                                            this.Where = this.Where + "AND(Tedad_Daryaft_Tld>=" + Sql_Number(this.JugArr[2][1].Trim()) + ")";
                                        }
                                        // Added independently of the lower bound, so both may
                                        // appear together.
                                        if (this.JugArr[2][2].Trim() != "")
                                        {
                                            this.Where = this.Where + "AND(Tedad_Daryaft_Tld<=" + Sql_Number(this.JugArr[2][2].Trim()) + ")";
                                        }
                                    }
                                }
                                else
                                {
                                    // Product name reads row 3 and uses the four-column text
                                    // precedence, with the tbl_Kala prefix.
                                    if (a == "نام محصول دریافتی")
                                    {
                                        if (this.JugArr[3][0].Trim() != "")
                                        {
                                            // Product name is row 3 in this method, but row 5 in
                                            // the detail method.
                                            this.Where = this.Where + "AND(tbl_Kala.Name_Kala=N'" + Sql_Text(this.JugArr[3][0].Trim()) + "')";
                                        }
                                        else
                                        {
                                            // Example: "Pan" in column 1 gives
                                            // "AND(tbl_Kala.Name_Kala LIKE N'Pan%')", matching
                                            // names that begin with that text.
                                            if (this.JugArr[3][1].Trim() != "")
                                            {
                                                this.Where = this.Where + "AND(tbl_Kala.Name_Kala LIKE N'" + Sql_Text(this.JugArr[3][1].Trim()) + "%')";
                                            }
                                            else
                                            {
                                                // Contains is tried only after the exact and the
                                                // starts-with columns are both found blank.
                                                if (this.JugArr[3][2].Trim() != "")
                                                {
                                                    this.Where = this.Where + "AND(tbl_Kala.Name_Kala LIKE N'%" + Sql_Text(this.JugArr[3][2].Trim()) + "%')";
                                                }
                                                else
                                                {
                                                    // The free pattern in column 3 is taken exactly as
                                                    // typed, with no % added around it.
                                                    if (this.JugArr[3][3].Trim() != "")
                                                    {
                                                        this.Where = this.Where + "AND(tbl_Kala.Name_Kala LIKE N'" + Sql_Text(this.JugArr[3][3].Trim()) + "')";
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Product code reads row 4 with the numeric pattern, and
                                        // its value is placed in the SQL without quotes.
                                        if (a == "کد محصول دریافتی")
                                        {
                                            // An exact code in column 0 overrides the range in
                                            // columns 1 and 2.
                                            if (this.JugArr[4][0].Trim() != "")
                                            {
                                                this.Where = this.Where + "AND(tbl_Kala.Code_Kala=" + Sql_Number(this.JugArr[4][0].Trim()) + ")";
                                            }
                                            else
                                            {
                                                // Example: from "200" and a blank to gives
                                                // "AND(tbl_Kala.Code_Kala>=200)".
                                                if (this.JugArr[4][1].Trim() != "")
                                                {
                                                    this.Where = this.Where + "AND(tbl_Kala.Code_Kala>=" + Sql_Number(this.JugArr[4][1].Trim()) + ")";
                                                }
                                                // Checked even when no lower bound was added.
                                                if (this.JugArr[4][2].Trim() != "")
                                                {
                                                    this.Where = this.Where + "AND(tbl_Kala.Code_Kala<=" + Sql_Number(this.JugArr[4][2].Trim()) + ")";
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Warehouse name reads row 5 in this method and is
                                            // written without a table prefix.
                                            if (a == "نام انبار دریافت محصول")
                                            {
                                                if (this.JugArr[5][0].Trim() != "")
                                                {
                                                    // A bare Name_Anbar, with no table prefix, unlike
                                                    // the detail method.
                                                    this.Where = this.Where + "AND(Name_Anbar=N'" + Sql_Text(this.JugArr[5][0].Trim()) + "')";
                                                }
                                                else
                                                {
                                                    // Starts-with on the warehouse name, chosen only
                                                    // when column 0 is blank.
                                                    if (this.JugArr[5][1].Trim() != "")
                                                    {
                                                        this.Where = this.Where + "AND(Name_Anbar LIKE N'" + Sql_Text(this.JugArr[5][1].Trim()) + "%')";
                                                    }
                                                    else
                                                    {
                                                        // Example: "Depot" in column 2 gives "AND(Name_Anbar
                                                        // LIKE N'%Depot%')".
                                                        if (this.JugArr[5][2].Trim() != "")
                                                        {
                                                            this.Where = this.Where + "AND(Name_Anbar LIKE N'%" + Sql_Text(this.JugArr[5][2].Trim()) + "%')";
                                                        }
                                                        else
                                                        {
                                                            // Last text choice. If it is blank too, the
                                                            // warehouse label contributes nothing.
                                                            if (this.JugArr[5][3].Trim() != "")
                                                            {
                                                                this.Where = this.Where + "AND(Name_Anbar LIKE N'" + Sql_Text(this.JugArr[5][3].Trim()) + "')";
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Production-line name reads row 6 and uses the same
                                                // four-column text precedence.
                                                if (a == "نام خط تولید")
                                                {
                                                    // An exact line name in column 0 overrides the
                                                    // pattern columns.
                                                    if (this.JugArr[6][0].Trim() != "")
                                                    {
                                                        this.Where = this.Where + "AND(Name_Khat_Tld=N'" + Sql_Text(this.JugArr[6][0].Trim()) + "')";
                                                    }
                                                    else
                                                    {
                                                        // Example: "A" in column 1 gives "AND(Name_Khat_Tld
                                                        // LIKE N'A%')", matching every line name that starts
                                                        // with A.
                                                        if (this.JugArr[6][1].Trim() != "")
                                                        {
                                                            this.Where = this.Where + "AND(Name_Khat_Tld LIKE N'" + Sql_Text(this.JugArr[6][1].Trim()) + "%')";
                                                        }
                                                        else
                                                        {
                                                            // Contains search, reached only when columns 0 and 1
                                                            // are blank.
                                                            if (this.JugArr[6][2].Trim() != "")
                                                            {
                                                                this.Where = this.Where + "AND(Name_Khat_Tld LIKE N'%" + Sql_Text(this.JugArr[6][2].Trim()) + "%')";
                                                            }
                                                            else
                                                            {
                                                                // The free pattern is used as typed. Without any
                                                                // wildcard it behaves like an equality test.
                                                                if (this.JugArr[6][3].Trim() != "")
                                                                {
                                                                    this.Where = this.Where + "AND(Name_Khat_Tld LIKE N'" + Sql_Text(this.JugArr[6][3].Trim()) + "')";
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Date reads row 7 here. The exact date takes
                                                    // precedence over the from and to columns, as with
                                                    // the numeric criteria.
                                                    if (a == "تاریخ دریافت")
                                                    {
                                                        // "/  /" counts as blank here as well. Only row 7 is
                                                        // used for dates in this method.
                                                        if (this.JugArr[7][0].Trim() != "" && this.JugArr[7][0].Trim() != "/  /")
                                                        {
                                                            // Compared as Unicode text, so the entered value has
                                                            // to match the stored text character for character.
                                                            this.Where = this.Where + "AND(Dt_Daryaft_Tld=N'" + Sql_Text(this.JugArr[7][0].Trim()) + "')";
                                                        }
                                                        else
                                                        {
                                                            // A lower date bound goes in as a plain quoted
                                                            // literal and is compared as text.
                                                            if (this.JugArr[7][1].Trim() != "" && this.JugArr[7][1].Trim() != "/  /")
                                                            {
                                                                this.Where = this.Where + "AND(Dt_Daryaft_Tld>='" + Sql_Text(this.JugArr[7][1].Trim()) + "')";
                                                            }
                                                            // The upper date bound is added independently, so a
                                                            // one-sided date range is possible.
                                                            if (this.JugArr[7][2].Trim() != "" && this.JugArr[7][2].Trim() != "/  /")
                                                            {
                                                                this.Where = this.Where + "AND(Dt_Daryaft_Tld<='" + Sql_Text(this.JugArr[7][2].Trim()) + "')";
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The user criterion reads row 9 in this method.
                                                        // Column 0 decides, through Convert.ToBoolean,
                                                        // whether any clause is added at all.
                                                        if (a == "کاربر سیستم")
                                                        {
                                                            // The user flag and id come from row 9 here, not row
                                                            // 10 as in the detail method.
                                                            if (Convert.ToBoolean(this.JugArr[9][0]))
                                                            {
                                                                // The user id is matched on tbl_Users.ID_tbl_Users,
                                                                // not tbl_Daryaft_Tld.ID_tbl_Users as in the detail
                                                                // method.
                                                                this.Where = this.Where + "AND(tbl_Users.ID_tbl_Users=" + int.Parse(this.JugArr[9][1]) + ")";
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Advances the shared index. When the loop ends, i equals Items.Count, so a
                    // later method must reset it before looping again.
                    this.i++;
                }
                // Only these two Type_Call_This_Page values load data. Any other value rebuilds
                // Where but leaves dtSearch as it was. The two values differ, so at most one call
                // runs.
                if (this.Type_Call_This_Page == "Tajmi_Daryaft_Tld_Anboh_Ba_Kal")
                {
                    // The grouped reports use Proc_tbl_Send_Tld, while the detail report uses
                    // Proc_tbl_Daryaft_Tld. The action name picks totals or detail.
                    this.dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Send_Tld", "Tajmi_Daryaft_Tld_Anboh_Ba_Kal", 0L, GlobalVars.Global_ID_tbl_SalMaly, this.Where, "frmTolid");
                }
                // This is a separate if and not an else. Because the two strings differ, at most
                // one of the two calls runs.
                if (this.Type_Call_This_Page == "Riz_Daryaft_Tld_Anboh_Ba_Kal")
                {
                    // The same Where text goes to both actions of Proc_tbl_Send_Tld, so both have
                    // to expose the column names used in the clauses above.
                    this.dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Send_Tld", "Riz_Daryaft_Tld_Anboh_Ba_Kal", 0L, GlobalVars.Global_ID_tbl_SalMaly, this.Where, "frmTolid");
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and swallowed. dtSearch is not updated for this search.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Builds the filter for the report grouped by production line. It uses the same criteria
        /// and the same JugArr row layout as the product-grouped method, so both rely on one way of
        /// filling JugArr. Type_Call_This_Page selects which of the two actions runs.
        /// </summary>
        private void Create_Tajmi_Riz_Daryaft_Tld_Anboh_Ba_Khat_Tld_Query()
        {
            // One try block covers clause building and loading, just as in the other methods.
            try
            {
                // Where is reset so that only the current selection is sent.
                this.Where = "";
                // The shared index is reset here, so this loop does not inherit the end value from
                // an earlier search.
                this.i = 0;
                // Items.Count is read on each pass. An empty list skips straight to the load with
                // an empty Where.
                while (this.i < this.ListDaryaft_Anboh.Items.Count)
                {
                    // The item text is taken through ToString and then compared, unchanged,
                    // against fixed labels.
                    string text = this.ListDaryaft_Anboh.Items[this.i].ToString();
                    string a;
                    // A null item text skips the whole ladder, so that item has no effect.
                    if ((a = text) != null)
                    {
                        // Receipt number reads row 0. Here too the exact value in column 0 wins
                        // over the range.
                        if (a == "شماره دریافت از تولید")
                        {
                            if (this.JugArr[0][0].Trim() != "")
                            {
                                this.Where = this.Where + "AND(Number_Daryaft_Tld=" + Sql_Number(this.JugArr[0][0].Trim()) + ")";
                            }
                            else
                            {
                                // Example: from "3" and a blank to gives
                                // "AND(Number_Daryaft_Tld>=3)" only.
                                if (this.JugArr[0][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Number_Daryaft_Tld>=" + Sql_Number(this.JugArr[0][1].Trim()) + ")";
                                }
                                // The upper limit is independent of the lower one and uses an
                                // inclusive <= comparison.
                                if (this.JugArr[0][2].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Number_Daryaft_Tld<=" + Sql_Number(this.JugArr[0][2].Trim()) + ")";
                                }
                            }
                        }
                        else
                        {
                            // Description reads row 1 and can reach column 3, so that row needs
                            // four entries.
                            if (a == "شرح دریافت")
                            {
                                // The exact description is compared as a Unicode literal, and the
                                // pattern columns are then skipped.
                                if (this.JugArr[1][0].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Dc_Daryaft_Tld=N'" + Sql_Text(this.JugArr[1][0].Trim()) + "')";
                                }
                                else
                                {
                                    // Example: "new" in column 1 gives "AND(Dc_Daryaft_Tld LIKE
                                    // N'new%')".
                                    if (this.JugArr[1][1].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(Dc_Daryaft_Tld LIKE N'" + Sql_Text(this.JugArr[1][1].Trim()) + "%')";
                                    }
                                    else
                                    {
                                        // Contains search on the description, chosen only when
                                        // columns 0 and 1 are blank.
                                        if (this.JugArr[1][2].Trim() != "")
                                        {
                                            this.Where = this.Where + "AND(Dc_Daryaft_Tld LIKE N'%" + Sql_Text(this.JugArr[1][2].Trim()) + "%')";
                                        }
                                        else
                                        {
                                            // Free pattern in column 3, taken as typed. A blank
                                            // value means no description clause.
                                            if (this.JugArr[1][3].Trim() != "")
                                            {
                                                this.Where = this.Where + "AND(Dc_Daryaft_Tld LIKE N'" + Sql_Text(this.JugArr[1][3].Trim()) + "')";
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Quantity reads row 2 with the exact-or-range rule.
                                if (a == "تعداد دریافت محصول")
                                {
                                    // An exact quantity overrides both bounds.
                                    if (this.JugArr[2][0].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(Tedad_Daryaft_Tld=" + Sql_Number(this.JugArr[2][0].Trim()) + ")";
                                    }
                                    else
                                    {
                                        // Example: to "50" with a blank from gives only
                                        // "AND(Tedad_Daryaft_Tld<=50)", from the next test.
                                        if (this.JugArr[2][1].Trim() != "")
                                        {
                                            this.Where = this.Where + "AND(Tedad_Daryaft_Tld>=" + Sql_Number(this.JugArr[2][1].Trim()) + ")";
                                        }
                                        if (this.JugArr[2][2].Trim() != "")
                                        {
                                            this.Where = this.Where + "AND(Tedad_Daryaft_Tld<=" + Sql_Number(this.JugArr[2][2].Trim()) + ")";
                                        }
                                    }
                                }
                                else
                                {
                                    // Product name reads row 3 and is qualified with tbl_Kala, so
                                    // the line-grouped query also has to expose that table.
                                    if (a == "نام محصول دریافتی")
                                    {
                                        // An exact name in column 0 stops the pattern columns from
                                        // being read.
                                        if (this.JugArr[3][0].Trim() != "")
                                        {
                                            this.Where = this.Where + "AND(tbl_Kala.Name_Kala=N'" + Sql_Text(this.JugArr[3][0].Trim()) + "')";
                                        }
                                        else
                                        {
                                            // Starts-with on the product name, chosen when column
                                            // 0 is blank.
                                            if (this.JugArr[3][1].Trim() != "")
                                            {
                                                this.Where = this.Where + "AND(tbl_Kala.Name_Kala LIKE N'" + Sql_Text(this.JugArr[3][1].Trim()) + "%')";
                                            }
                                            else
                                            {
                                                // Example: "Red" in column 2 gives
                                                // "AND(tbl_Kala.Name_Kala LIKE N'%Red%')".
                                                if (this.JugArr[3][2].Trim() != "")
                                                {
                                                    this.Where = this.Where + "AND(tbl_Kala.Name_Kala LIKE N'%" + Sql_Text(this.JugArr[3][2].Trim()) + "%')";
                                                }
                                                else
                                                {
                                                    // The free pattern is the last choice, and a blank
                                                    // value adds nothing.
                                                    if (this.JugArr[3][3].Trim() != "")
                                                    {
                                                        this.Where = this.Where + "AND(tbl_Kala.Name_Kala LIKE N'" + Sql_Text(this.JugArr[3][3].Trim()) + "')";
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Product code reads row 4 and stays numeric, with no
                                        // quotes in the clause.
                                        if (a == "کد محصول دریافتی")
                                        {
                                            // An exact code wins over the range.
                                            if (this.JugArr[4][0].Trim() != "")
                                            {
                                                this.Where = this.Where + "AND(tbl_Kala.Code_Kala=" + Sql_Number(this.JugArr[4][0].Trim()) + ")";
                                            }
                                            else
                                            {
                                                // Example: from "1" and to "9" gives two inclusive
                                                // bounds on Code_Kala.
                                                if (this.JugArr[4][1].Trim() != "")
                                                {
                                                    this.Where = this.Where + "AND(tbl_Kala.Code_Kala>=" + Sql_Number(this.JugArr[4][1].Trim()) + ")";
                                                }
                                                if (this.JugArr[4][2].Trim() != "")
                                                {
                                                    this.Where = this.Where + "AND(tbl_Kala.Code_Kala<=" + Sql_Number(this.JugArr[4][2].Trim()) + ")";
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Warehouse name reads row 5 and uses the bare
                                            // Name_Anbar column.
                                            if (a == "نام انبار دریافت محصول")
                                            {
                                                // An exact warehouse name overrides the three
                                                // pattern columns.
                                                if (this.JugArr[5][0].Trim() != "")
                                                {
                                                    this.Where = this.Where + "AND(Name_Anbar=N'" + Sql_Text(this.JugArr[5][0].Trim()) + "')";
                                                }
                                                else
                                                {
                                                    // Example: "East" in column 1 gives "AND(Name_Anbar
                                                    // LIKE N'East%')".
                                                    if (this.JugArr[5][1].Trim() != "")
                                                    {
                                                        this.Where = this.Where + "AND(Name_Anbar LIKE N'" + Sql_Text(this.JugArr[5][1].Trim()) + "%')";
                                                    }
                                                    else
                                                    {
                                                        // Contains search on the warehouse name, reached
                                                        // only when columns 0 and 1 are blank.
                                                        if (this.JugArr[5][2].Trim() != "")
                                                        {
                                                            this.Where = this.Where + "AND(Name_Anbar LIKE N'%" + Sql_Text(this.JugArr[5][2].Trim()) + "%')";
                                                        }
                                                        else
                                                        {
                                                            // The free pattern is used as typed. A blank value
                                                            // leaves the warehouse unfiltered.
                                                            if (this.JugArr[5][3].Trim() != "")
                                                            {
                                                                this.Where = this.Where + "AND(Name_Anbar LIKE N'" + Sql_Text(this.JugArr[5][3].Trim()) + "')";
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Production-line text filters on Name_Khat_Tld,
                                                // from row 6.
                                                if (a == "نام خط تولید")
                                                {
                                                    // An exact line name in column 0 overrides the
                                                    // pattern columns of row 6.
                                                    if (this.JugArr[6][0].Trim() != "")
                                                    {
                                                        this.Where = this.Where + "AND(Name_Khat_Tld=N'" + Sql_Text(this.JugArr[6][0].Trim()) + "')";
                                                    }
                                                    else
                                                    {
                                                        // Starts-with on the line name, chosen only when the
                                                        // exact value is blank.
                                                        if (this.JugArr[6][1].Trim() != "")
                                                        {
                                                            this.Where = this.Where + "AND(Name_Khat_Tld LIKE N'" + Sql_Text(this.JugArr[6][1].Trim()) + "%')";
                                                        }
                                                        else
                                                        {
                                                            // Example: "Pack" in column 2 gives
                                                            // "AND(Name_Khat_Tld LIKE N'%Pack%')".
                                                            if (this.JugArr[6][2].Trim() != "")
                                                            {
                                                                this.Where = this.Where + "AND(Name_Khat_Tld LIKE N'%" + Sql_Text(this.JugArr[6][2].Trim()) + "%')";
                                                            }
                                                            else
                                                            {
                                                                // The free pattern is the last option for the line
                                                                // name.
                                                                if (this.JugArr[6][3].Trim() != "")
                                                                {
                                                                    this.Where = this.Where + "AND(Name_Khat_Tld LIKE N'" + Sql_Text(this.JugArr[6][3].Trim()) + "')";
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Date reads row 7, with an exact value or from and
                                                    // to bounds in columns 0 to 2.
                                                    if (a == "تاریخ دریافت")
                                                    {
                                                        // "/  /" counts as blank, as in the other methods.
                                                        if (this.JugArr[7][0].Trim() != "" && this.JugArr[7][0].Trim() != "/  /")
                                                        {
                                                            // An exact date is compared as Unicode text, and the
                                                            // range columns are then skipped.
                                                            this.Where = this.Where + "AND(Dt_Daryaft_Tld=N'" + Sql_Text(this.JugArr[7][0].Trim()) + "')";
                                                        }
                                                        else
                                                        {
                                                            // The lower date bound is compared as text, so it
                                                            // only orders correctly when both sides use the same
                                                            // layout.
                                                            if (this.JugArr[7][1].Trim() != "" && this.JugArr[7][1].Trim() != "/  /")
                                                            {
                                                                this.Where = this.Where + "AND(Dt_Daryaft_Tld>='" + Sql_Text(this.JugArr[7][1].Trim()) + "')";
                                                            }
                                                            // The upper date bound stands on its own, so an open
                                                            // start is allowed.
                                                            if (this.JugArr[7][2].Trim() != "" && this.JugArr[7][2].Trim() != "/  /")
                                                            {
                                                                this.Where = this.Where + "AND(Dt_Daryaft_Tld<='" + Sql_Text(this.JugArr[7][2].Trim()) + "')";
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The user criterion reads row 9, as in the
                                                        // product-grouped method.
                                                        if (a == "کاربر سیستم")
                                                        {
                                                            // The user filter runs only when the row 9 flag
                                                            // reads as true. A non-integer id in column 1 throws
                                                            // and is reported in the catch block.
                                                            if (Convert.ToBoolean(this.JugArr[9][0]))
                                                            {
                                                                // Example: flag "True" and id "7" give
                                                                // "AND(tbl_Users.ID_tbl_Users=7)". A value beyond
                                                                // the int range throws OverflowException, which is
                                                                // caught below.
                                                                this.Where = this.Where + "AND(tbl_Users.ID_tbl_Users=" + int.Parse(this.JugArr[9][1]) + ")";
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Advances the shared index so that each list item is processed once.
                    this.i++;
                }
                // Only these two values of Type_Call_This_Page load data. Any other value leaves
                // dtSearch unchanged.
                if (this.Type_Call_This_Page == "Tajmi_Daryaft_Tld_Anboh_Ba_Khat_Tld")
                {
                    // Totals action for the line-grouped report. It receives the same Where and
                    // fiscal-year id as the other calls.
                    this.dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Send_Tld", "Tajmi_Daryaft_Tld_Anboh_Ba_Khat_Tld", 0L, GlobalVars.Global_ID_tbl_SalMaly, this.Where, "frmTolid");
                }
                // Checked separately from the totals value. Because the two strings differ, only
                // one call can run.
                if (this.Type_Call_This_Page == "Riz_Daryaft_Tld_Anboh_Ba_Khat_Tld")
                {
                    this.dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Send_Tld", "Riz_Daryaft_Tld_Anboh_Ba_Kal", 0L, GlobalVars.Global_ID_tbl_SalMaly, this.Where, "frmTolid");
                }
            }
            catch (Exception ex)
            {
                // The error text is shown with fixed caption and button labels, right-aligned.
                // Nothing is rethrown, so dtSearch keeps its earlier contents.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Builds the filter for the warehouse-grouped report. It uses the same criteria and row
        /// layout as the other two grouped methods, and Type_Call_This_Page picks the action.
        /// </summary>
        private void Create_Tajmi_Riz_Daryaft_Tld_Anboh_Ba_An_Query()
        {
            // One try block for building and loading, like the other three methods.
            try
            {
                // Where is reset so that only the current selection is sent.
                this.Where = "";
                // The shared index is reset so that this loop starts at the first list item
                // whatever an earlier search left in i.
                this.i = 0;
                // Loops over the chosen labels in order. With no labels chosen, Where stays "" and
                // the load still runs.
                while (this.i < this.ListDaryaft_Anboh.Items.Count)
                {
                    // The item's ToString text is what gets compared with the fixed labels below.
                    string text = this.ListDaryaft_Anboh.Items[this.i].ToString();
                    string a;
                    // A null text skips the ladder, and the item adds nothing.
                    if ((a = text) != null)
                    {
                        // Receipt number reads row 0, using the exact-or-range rule shared by all
                        // four methods.
                        if (a == "شماره دریافت از تولید")
                        {
                            if (this.JugArr[0][0].Trim() != "")
                            {
                                this.Where = this.Where + "AND(Number_Daryaft_Tld=" + Sql_Number(this.JugArr[0][0].Trim()) + ")";
                            }
                            else
                            {
                                // Example: from "20" and to "40" gives
                                // "AND(Number_Daryaft_Tld>=20)AND(Number_Daryaft_Tld<=40)".
                                if (this.JugArr[0][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Number_Daryaft_Tld>=" + Sql_Number(this.JugArr[0][1].Trim()) + ")";
                                }
                                // The upper bound is added whether or not a lower bound was given.
                                if (this.JugArr[0][2].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Number_Daryaft_Tld<=" + Sql_Number(this.JugArr[0][2].Trim()) + ")";
                                }
                            }
                        }
                        else
                        {
                            // Description reads row 1 and needs four columns, since column 3 is
                            // read when the others are blank.
                            if (a == "شرح دریافت")
                            {
                                // An exact description in column 0 overrides the pattern columns.
                                if (this.JugArr[1][0].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Dc_Daryaft_Tld=N'" + Sql_Text(this.JugArr[1][0].Trim()) + "')";
                                }
                                else
                                {
                                    // Example: "old" in column 1 gives "AND(Dc_Daryaft_Tld LIKE
                                    // N'old%')".
                                    if (this.JugArr[1][1].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(Dc_Daryaft_Tld LIKE N'" + Sql_Text(this.JugArr[1][1].Trim()) + "%')";
                                    }
                                    else
                                    {
                                        // Contains search, reached only when the exact and the
                                        // starts-with columns are blank.
                                        if (this.JugArr[1][2].Trim() != "")
                                        {
                                            this.Where = this.Where + "AND(Dc_Daryaft_Tld LIKE N'%" + Sql_Text(this.JugArr[1][2].Trim()) + "%')";
                                        }
                                        else
                                        {
                                            // Free pattern as typed. If it is blank, the
                                            // description label has no effect.
                                            if (this.JugArr[1][3].Trim() != "")
                                            {
                                                this.Where = this.Where + "AND(Dc_Daryaft_Tld LIKE N'" + Sql_Text(this.JugArr[1][3].Trim()) + "')";
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Quantity reads row 2, with an exact value or inclusive bounds.
                                if (a == "تعداد دریافت محصول")
                                {
                                    // An exact quantity overrides both range columns.
                                    if (this.JugArr[2][0].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(Tedad_Daryaft_Tld=" + Sql_Number(this.JugArr[2][0].Trim()) + ")";
                                    }
                                    else
                                    {
                                        // Example: from "1" alone gives
                                        // "AND(Tedad_Daryaft_Tld>=1)", which leaves out rows with
                                        // a quantity of 0 or less.
                                        if (this.JugArr[2][1].Trim() != "")
                                        {
                                            this.Where = this.Where + "AND(Tedad_Daryaft_Tld>=" + Sql_Number(this.JugArr[2][1].Trim()) + ")";
                                        }
                                        if (this.JugArr[2][2].Trim() != "")
                                        {
                                            this.Where = this.Where + "AND(Tedad_Daryaft_Tld<=" + Sql_Number(this.JugArr[2][2].Trim()) + ")";
                                        }
                                    }
                                }
                                else
                                {
                                    // Product name reads row 3 and is qualified with tbl_Kala.
                                    if (a == "نام محصول دریافتی")
                                    {
                                        // An exact product name in column 0 overrides the pattern
                                        // columns.
                                        if (this.JugArr[3][0].Trim() != "")
                                        {
                                            this.Where = this.Where + "AND(tbl_Kala.Name_Kala=N'" + Sql_Text(this.JugArr[3][0].Trim()) + "')";
                                        }
                                        else
                                        {
                                            // Starts-with on the product name, chosen only when
                                            // column 0 is blank.
                                            if (this.JugArr[3][1].Trim() != "")
                                            {
                                                this.Where = this.Where + "AND(tbl_Kala.Name_Kala LIKE N'" + Sql_Text(this.JugArr[3][1].Trim()) + "%')";
                                            }
                                            else
                                            {
                                                // Example: "Cap" in column 2 gives
                                                // "AND(tbl_Kala.Name_Kala LIKE N'%Cap%')".
                                                if (this.JugArr[3][2].Trim() != "")
                                                {
                                                    this.Where = this.Where + "AND(tbl_Kala.Name_Kala LIKE N'%" + Sql_Text(this.JugArr[3][2].Trim()) + "%')";
                                                }
                                                else
                                                {
                                                    // The free pattern is the last option. A blank value
                                                    // adds no product-name clause.
                                                    if (this.JugArr[3][3].Trim() != "")
                                                    {
                                                        this.Where = this.Where + "AND(tbl_Kala.Name_Kala LIKE N'" + Sql_Text(this.JugArr[3][3].Trim()) + "')";
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Product code reads row 4 and is inserted without quotes.
                                        if (a == "کد محصول دریافتی")
                                        {
                                            // An exact code overrides the range columns.
                                            if (this.JugArr[4][0].Trim() != "")
                                            {
                                                this.Where = this.Where + "AND(tbl_Kala.Code_Kala=" + Sql_Number(this.JugArr[4][0].Trim()) + ")";
                                            }
                                            else
                                            {
                                                // Example: to "500" with a blank from gives only the
                                                // "<=" clause, from the test below.
                                                if (this.JugArr[4][1].Trim() != "")
                                                {
                                                    this.Where = this.Where + "AND(tbl_Kala.Code_Kala>=" + Sql_Number(this.JugArr[4][1].Trim()) + ")";
                                                }
                                                if (this.JugArr[4][2].Trim() != "")
                                                {
                                                    this.Where = this.Where + "AND(tbl_Kala.Code_Kala<=" + Sql_Number(this.JugArr[4][2].Trim()) + ")";
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Warehouse name reads row 5 and filters the report
                                            // that is grouped by warehouse.
                                            if (a == "نام انبار دریافت محصول")
                                            {
                                                // Warehouse text filters on the bare Name_Anbar, as
                                                // in the other grouped methods.
                                                if (this.JugArr[5][0].Trim() != "")
                                                {
                                                    this.Where = this.Where + "AND(Name_Anbar=N'" + Sql_Text(this.JugArr[5][0].Trim()) + "')";
                                                }
                                                else
                                                {
                                                    // Starts-with on the warehouse name, used only when
                                                    // the exact value is blank.
                                                    if (this.JugArr[5][1].Trim() != "")
                                                    {
                                                        this.Where = this.Where + "AND(Name_Anbar LIKE N'" + Sql_Text(this.JugArr[5][1].Trim()) + "%')";
                                                    }
                                                    else
                                                    {
                                                        // Example: "Main" in column 2 gives "AND(Name_Anbar
                                                        // LIKE N'%Main%')".
                                                        if (this.JugArr[5][2].Trim() != "")
                                                        {
                                                            this.Where = this.Where + "AND(Name_Anbar LIKE N'%" + Sql_Text(this.JugArr[5][2].Trim()) + "%')";
                                                        }
                                                        else
                                                        {
                                                            // The free pattern is the last choice for the
                                                            // warehouse name.
                                                            if (this.JugArr[5][3].Trim() != "")
                                                            {
                                                                this.Where = this.Where + "AND(Name_Anbar LIKE N'" + Sql_Text(this.JugArr[5][3].Trim()) + "')";
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Production-line name reads row 6 with the
                                                // four-column text precedence.
                                                if (a == "نام خط تولید")
                                                {
                                                    // An exact line name overrides the pattern columns.
                                                    if (this.JugArr[6][0].Trim() != "")
                                                    {
                                                        this.Where = this.Where + "AND(Name_Khat_Tld=N'" + Sql_Text(this.JugArr[6][0].Trim()) + "')";
                                                    }
                                                    else
                                                    {
                                                        // Example: "B" in column 1 gives "AND(Name_Khat_Tld
                                                        // LIKE N'B%')".
                                                        if (this.JugArr[6][1].Trim() != "")
                                                        {
                                                            this.Where = this.Where + "AND(Name_Khat_Tld LIKE N'" + Sql_Text(this.JugArr[6][1].Trim()) + "%')";
                                                        }
                                                        else
                                                        {
                                                            // Contains search on the line name, reached only
                                                            // when columns 0 and 1 are blank.
                                                            if (this.JugArr[6][2].Trim() != "")
                                                            {
                                                                this.Where = this.Where + "AND(Name_Khat_Tld LIKE N'%" + Sql_Text(this.JugArr[6][2].Trim()) + "%')";
                                                            }
                                                            else
                                                            {
                                                                // The free pattern is used as typed, and a blank
                                                                // value means no line filter.
                                                                if (this.JugArr[6][3].Trim() != "")
                                                                {
                                                                    this.Where = this.Where + "AND(Name_Khat_Tld LIKE N'" + Sql_Text(this.JugArr[6][3].Trim()) + "')";
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Date reads row 7, with an exact value or a from
                                                    // and to pair.
                                                    if (a == "تاریخ دریافت")
                                                    {
                                                        // "/  /" counts as blank, as in the other methods.
                                                        if (this.JugArr[7][0].Trim() != "" && this.JugArr[7][0].Trim() != "/  /")
                                                        {
                                                            // An exact date, compared as Unicode text, makes the
                                                            // range columns irrelevant.
                                                            this.Where = this.Where + "AND(Dt_Daryaft_Tld=N'" + Sql_Text(this.JugArr[7][0].Trim()) + "')";
                                                        }
                                                        else
                                                        {
                                                            // The lower date bound is compared as text, so it
                                                            // depends on a consistent stored layout.
                                                            if (this.JugArr[7][1].Trim() != "" && this.JugArr[7][1].Trim() != "/  /")
                                                            {
                                                                this.Where = this.Where + "AND(Dt_Daryaft_Tld>='" + Sql_Text(this.JugArr[7][1].Trim()) + "')";
                                                            }
                                                            // The upper date bound is added independently of the
                                                            // lower one.
                                                            if (this.JugArr[7][2].Trim() != "" && this.JugArr[7][2].Trim() != "/  /")
                                                            {
                                                                this.Where = this.Where + "AND(Dt_Daryaft_Tld<='" + Sql_Text(this.JugArr[7][2].Trim()) + "')";
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The user criterion reads row 9, with the flag in
                                                        // column 0 and the id in column 1.
                                                        if (a == "کاربر سیستم")
                                                        {
                                                            // Only a flag that parses as true adds the user
                                                            // clause. "False" or a null cell leaves Where
                                                            // unchanged for this label.
                                                            if (Convert.ToBoolean(this.JugArr[9][0]))
                                                            {
                                                                // int.Parse accepts surrounding whitespace and a
                                                                // leading sign, so " 12 " becomes 12. Anything else
                                                                // throws, which skips the load below.
                                                                this.Where = this.Where + "AND(tbl_Users.ID_tbl_Users=" + int.Parse(this.JugArr[9][1]) + ")";
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Moves to the next chosen label. Every item is handled once per call.
                    this.i++;
                }
                // Only these two values of Type_Call_This_Page load data. Any other value leaves
                // dtSearch unchanged.
                if (this.Type_Call_This_Page == "Tajmi_Daryaft_Tld_Anboh_Ba_An")
                {
                    // Totals action for the warehouse-grouped report, using the Where string built
                    // above and the current fiscal-year id.
                    this.dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Send_Tld", "Tajmi_Daryaft_Tld_Anboh_Ba_An", 0L, GlobalVars.Global_ID_tbl_SalMaly, this.Where, "frmTolid");
                }
                // A separate test. Since the two values differ, only one load can run, and any
                // other value loads nothing.
                if (this.Type_Call_This_Page == "Riz_Daryaft_Tld_Anboh_Ba_An")
                {
                    this.dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Send_Tld", "Riz_Daryaft_Tld_Anboh_Ba_Kal", 0L, GlobalVars.Global_ID_tbl_SalMaly, this.Where, "frmTolid");
                }
            }
            catch (Exception ex)
            {
                // Reports the failure with the same fixed captions as the other methods. Because
                // the exception is swallowed, the caller gets no sign that dtSearch was not
                // refreshed.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }


    }
}
