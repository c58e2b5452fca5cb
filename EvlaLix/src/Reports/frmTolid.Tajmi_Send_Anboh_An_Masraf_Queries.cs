/*
 * Builds the SQL filter text for several production reports on this form and hands it to a
 * stored-procedure helper, which fills `dtSearch`. Each builder walks the criteria names listed in
 * a list box. For each name it reads the matching row of `JugArr` and appends `AND(...)` fragments
 * to the form field `Where`, and to a parallel local string that targets differently named
 * columns. Where a report needs more than one filter, the parts are joined with `@` and passed as
 * a single argument. Text values go through `Sql_Text` so they can sit inside quoted literals.
 * Numeric values go through `Sql_Number` and are inserted without quotes.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using FarsiMessageBox;

namespace EvlaLix.Reports
{
    public partial class frmTolid : Form
    {
        /// <summary>
        /// Trims the value and doubles each single quote so it can sit inside a `N'...'` literal
        /// without ending it early; for example, " O'Neil " becomes "O''Neil". A null value throws
        /// here, and the callers' catch blocks report it.
        /// </summary>
        private static string Sql_Text(string value)
        {
            return value.Trim().Replace("'", "''");
        }


        /// <summary>
        /// Fills `dtSearch` for the summary or detail report, chosen by `Type_Call_This_Page`. It
        /// walks `ListKala` and builds two filters at once: `Where` over the `*_Send_Tld` columns
        /// and `Where_TK` over the matching `*_TK_Tld` columns, with shared columns repeated in
        /// both. Text criteria use a four-slot cascade in which the first non-empty slot wins.
        /// Numeric and date criteria use an exact slot, or else an independent minimum and maximum.
        /// </summary>
        private void Create_Tajmi_Riz_Send_Tld_Anboh_Ba_An_Query()
        {
            try
            {
                // Holds a complete clause, including its own `Where` keyword, for the
                // received-count status. It stays empty unless one of the first two status flags
                // is set, and it is used only by the detail report.
                string StatusSend_TK = "";
                // Receives the same criteria as `Where`, but against the `TK` column names. Every
                // branch below appends to both strings in the same order, so the two filters stay
                // in step.
                string Where_TK = "";

                // `Where` is a form field, so it is reset here. Otherwise fragments from an
                // earlier search would carry over into this one.
                this.Where = "";
                // The loop counter `i` is also a form-level field rather than a local, and it is
                // reset to 0 before walking the list items.
                i = 0;while (i < this.ListKala.Items.Count) {
                    string ch = ListKala.Items[i].ToString();
                    // Each list item is a criterion label. A label with no matching case adds
                    // nothing, and a label listed twice appends its fragment twice.
                    switch (ch)
                    {
                        case "نام کالا-مواد":
                            // Row 0 holds four alternative inputs: [0] exact match, [1] starts
                            // with, [2] contains, [3] a pattern used as typed. Only the first
                            // non-empty slot is applied, and the others are ignored.
                            if (JugArr[0][0].Trim() != "")
                            {
                                // For example, an exact value "Steel" adds
                                // `AND(tbl_Kala_Mavad.Name_Kala=N'Steel')`. The fragments carry no
                                // separator other than their leading `AND`, so successive criteria
                                // join directly.
                                this.Where = this.Where + "AND(tbl_Kala_Mavad.Name_Kala=N'" + Sql_Text(JugArr[0][0]) + "')";
                                Where_TK = Where_TK + "AND(tbl_Kala_Mavad.Name_Kala=N'" + Sql_Text(JugArr[0][0]) + "')";
                            }
                            else
                            {
                                if (JugArr[0][1].Trim() != "")
                                {
                                    // Prefix search: with `JugArr[0][1]` = "ab", this adds
                                    // `AND(tbl_Kala_Mavad.Name_Kala LIKE N'ab%')`.
                                    this.Where = this.Where + "AND(tbl_Kala_Mavad.Name_Kala LIKE N'" + Sql_Text(JugArr[0][1]) + "%')";
                                    Where_TK = Where_TK + "AND(tbl_Kala_Mavad.Name_Kala LIKE N'" + Sql_Text(JugArr[0][1]) + "%')";
                                }
                                else
                                {
                                    if (JugArr[0][2].Trim() != "")
                                    {
                                        // Contains search: the value is wrapped in `%` on both
                                        // sides, so "ab" matches any name that has "ab" anywhere
                                        // in it.
                                        this.Where = this.Where + "AND(tbl_Kala_Mavad.Name_Kala LIKE N'%" + Sql_Text(JugArr[0][2]) + "%')";
                                        Where_TK = Where_TK + "AND(tbl_Kala_Mavad.Name_Kala LIKE N'%" + Sql_Text(JugArr[0][2]) + "%')";
                                    }
                                    else
                                    {
                                        if (JugArr[0][3].Trim() != "")
                                        {
                                            // The last slot adds no wildcards of its own, so any
                                            // `%` or `_` the user typed act as LIKE wildcards.
                                            this.Where = this.Where + "AND(tbl_Kala_Mavad.Name_Kala LIKE N'" + Sql_Text(JugArr[0][3]) + "')";
                                            Where_TK = Where_TK + "AND(tbl_Kala_Mavad.Name_Kala LIKE N'" + Sql_Text(JugArr[0][3]) + "')";
                                        }
                                    }
                                }
                            }
                            break;
                        case "کد کالا-مواد":
                            // Same four-slot cascade as the name criterion, but on `Code_Kala` in
                            // `tbl_Kala_Mavad`, which is compared here as quoted text.
                            if (JugArr[1][0].Trim() != "")
                            {
                                this.Where = this.Where + "AND(tbl_Kala_Mavad.Code_Kala=N'" + Sql_Text(JugArr[1][0]) + "')";
                                Where_TK = Where_TK + "AND(tbl_Kala_Mavad.Code_Kala=N'" + Sql_Text(JugArr[1][0]) + "')";

                            }
                            else
                            {
                                if (JugArr[1][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(tbl_Kala_Mavad.Code_Kala LIKE N'" + Sql_Text(JugArr[1][1]) + "%')";
                                    Where_TK = Where_TK + "AND(tbl_Kala_Mavad.Code_Kala LIKE N'" + Sql_Text(JugArr[1][1]) + "%')";
                                }
                                else
                                {
                                    if (JugArr[1][2].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(tbl_Kala_Mavad.Code_Kala LIKE N'%" + Sql_Text(JugArr[1][2]) + "%')";
                                        Where_TK = Where_TK + "AND(tbl_Kala_Mavad.Code_Kala LIKE N'%" + Sql_Text(JugArr[1][2]) + "%')";
                                    }
                                    else
                                    {
                                        if (JugArr[1][3].Trim() != "")
                                        {
                                            this.Where = this.Where + "AND(tbl_Kala_Mavad.Code_Kala LIKE N'" + Sql_Text(JugArr[1][3]) + "')";
                                            Where_TK = Where_TK + "AND(tbl_Kala_Mavad.Code_Kala LIKE N'" + Sql_Text(JugArr[1][3]) + "')";
                                        }
                                    }
                                }
                            }
                            break;
                        case "گروه کالا-مواد":
                            // The group id in slot 0 is skipped both when it is blank and when it
                            // is "0", so a zero selection means no group filter.
                            if (JugArr[2][0].Trim() != "" && JugArr[2][0].Trim() != "0")
                            {
                                // `Sql_Number`'s result is inserted without quotes, so the
                                // comparison is numeric on `ID_tbl_G_Tee`.
                                this.Where = this.Where + "AND(tbl_G_Tee.ID_tbl_G_Tee=" + Sql_Number(JugArr[2][0]) + ")";
                                Where_TK = Where_TK + "AND(tbl_G_Tee.ID_tbl_G_Tee=" + Sql_Number(JugArr[2][0]) + ")";
                            }
                            break;
                        case "شماره ارسال":
                            // Numeric pattern: a non-empty slot 0 gives an exact match. Otherwise
                            // slots 1 and 2 are checked independently as lower and upper bounds.
                            if (JugArr[3][0].Trim() != "")
                            {
                                this.Where = this.Where + "AND(Number_Send_Tld=" + Sql_Number(JugArr[3][0]) + ")";
                                // The same number is compared against `Number_Send_Tld` in `Where`
                                // and against `Number_TK_Tld` in `Where_TK`.
                                Where_TK = Where_TK + "AND(Number_TK_Tld=" + Sql_Number(JugArr[3][0]) + ")";
                            }
                            else
                            {
                                if (JugArr[3][1].Trim() != "")
                                {
                                    // Either bound may be given alone. For example, `JugArr[3]` =
                                    // {"", "10", ""} adds only a `>=` clause, which leaves the
                                    // range open above.
                                    this.Where = this.Where + "AND(Number_Send_Tld>=" + Sql_Number(JugArr[3][1]) + ")";
                                    Where_TK = Where_TK + "AND(Number_TK_Tld>=" + Sql_Number(JugArr[3][1]) + ")";
                                }
                                // This check is not inside an else, so when both bounds are given,
                                // both clauses are appended and form a closed range.
                                if (JugArr[3][2].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Number_Send_Tld<=" + Sql_Number(JugArr[3][2]) + ")";
                                    Where_TK = Where_TK + "AND(Number_TK_Tld<=" + Sql_Number(JugArr[3][2]) + ")";
                                }
                            }
                            break;
                        case "شرح ارسال":
                            // Description text uses the four-slot cascade, on `Dc_Send_Tld` for
                            // `Where` and `Dc_TK_Tld` for `Where_TK`.
                            if (JugArr[4][0].Trim() != "")
                            {
                                this.Where = this.Where + "AND(Dc_Send_Tld=N'" + Sql_Text(JugArr[4][0]) + "')";
                                Where_TK = Where_TK + "AND(Dc_TK_Tld=N'" + Sql_Text(JugArr[4][0]) + "')";
                            }
                            else
                            {
                                if (JugArr[4][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Dc_Send_Tld LIKE N'" + Sql_Text(JugArr[4][1]) + "%')";
                                    Where_TK = Where_TK + "AND(Dc_TK_Tld LIKE N'" + Sql_Text(JugArr[4][1]) + "%')";
                                }
                                else
                                {
                                    if (JugArr[4][2].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(Dc_Send_Tld LIKE N'%" + Sql_Text(JugArr[4][2]) + "%')";
                                        Where_TK = Where_TK + "AND(Dc_TK_Tld LIKE N'%" + Sql_Text(JugArr[4][2]) + "%')";
                                    }
                                    else
                                    {
                                        if (JugArr[4][3].Trim() != "")
                                        {
                                            this.Where = this.Where + "AND(Dc_Send_Tld LIKE N'" + Sql_Text(JugArr[4][3]) + "')";
                                            Where_TK = Where_TK + "AND(Dc_TK_Tld LIKE N'" + Sql_Text(JugArr[4][3]) + "')";
                                        }
                                    }
                                }
                            }
                            break;
                        case "تعداد ارسال محصول":
                            // Sent-quantity filter: exact value, or else an optional minimum and
                            // maximum, on `Tedad_Send_Tld` and `Tedad_TK_Tld`.
                            if (JugArr[5][0].Trim() != "")
                            {
                                this.Where = this.Where + "AND(Tedad_Send_Tld=" + Sql_Number(JugArr[5][0]) + ")";
                                Where_TK = Where_TK + "AND(Tedad_TK_Tld=" + Sql_Number(JugArr[5][0]) + ")";
                            }
                            else
                            {
                                if (JugArr[5][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Tedad_Send_Tld>=" + Sql_Number(JugArr[5][1]) + ")";
                                    Where_TK = Where_TK + "AND(Tedad_TK_Tld>=" + Sql_Number(JugArr[5][1]) + ")";
                                }
                                if (JugArr[5][2].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Tedad_Send_Tld<=" + Sql_Number(JugArr[5][2]) + ")";
                                    Where_TK = Where_TK + "AND(Tedad_TK_Tld<=" + Sql_Number(JugArr[5][2]) + ")";
                                }
                            }
                            break;
                        case "نام محصول ارسالی":
                            // Filters on `tbl_Kala.Name_Kala`, which is a different table from the
                            // `tbl_Kala_Mavad` name used by row 0, with the same four-slot
                            // cascade.
                            if (JugArr[6][0].Trim() != "")
                            {
                                this.Where = this.Where + "AND(tbl_Kala.Name_Kala=N'" + Sql_Text(JugArr[6][0]) + "')";
                                Where_TK = Where_TK + "AND(tbl_Kala.Name_Kala=N'" + Sql_Text(JugArr[6][0]) + "')";
                            }
                            else
                            {
                                if (JugArr[6][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(tbl_Kala.Name_Kala LIKE N'" + Sql_Text(JugArr[6][1]) + "%')";
                                    Where_TK = Where_TK + "AND(tbl_Kala.Name_Kala LIKE N'" + Sql_Text(JugArr[6][1]) + "%')";
                                }
                                else
                                {
                                    if (JugArr[6][2].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(tbl_Kala.Name_Kala LIKE N'%" + Sql_Text(JugArr[6][2]) + "%')";
                                        Where_TK = Where_TK + "AND(tbl_Kala.Name_Kala LIKE N'%" + Sql_Text(JugArr[6][2]) + "%')";
                                    }
                                    else
                                    {
                                        if (JugArr[6][3].Trim() != "")
                                        {
                                            this.Where = this.Where + "AND(tbl_Kala.Name_Kala LIKE N'" + Sql_Text(JugArr[6][3]) + "')";
                                            Where_TK = Where_TK + "AND(tbl_Kala.Name_Kala LIKE N'" + Sql_Text(JugArr[6][3]) + "')";
                                        }
                                    }
                                }
                            }
                            break;
                        case "کد محصول ارسالی":
                            if (JugArr[7][0].Trim() != "")
                            {
                                // Unlike the `tbl_Kala_Mavad` code, `tbl_Kala.Code_Kala` is
                                // compared as a number here, with an exact value or a range.
                                this.Where = this.Where + "AND(tbl_Kala.Code_Kala=" + Sql_Number(JugArr[7][0]) + ")";
                                Where_TK = Where_TK + "AND(tbl_Kala.Code_Kala=" + Sql_Number(JugArr[7][0]) + ")";
                            }
                            else
                            {
                                if (JugArr[7][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(tbl_Kala.Code_Kala>=" + Sql_Number(JugArr[7][1]) + ")";
                                    Where_TK = Where_TK + "AND(tbl_Kala.Code_Kala>=" + Sql_Number(JugArr[7][1]) + ")";
                                }
                                if (JugArr[7][2].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(tbl_Kala.Code_Kala<=" + Sql_Number(JugArr[7][2]) + ")";
                                    Where_TK = Where_TK + "AND(tbl_Kala.Code_Kala<=" + Sql_Number(JugArr[7][2]) + ")";
                                }
                            }
                            break;
                        case "نام خط تولید":
                            // Production-line name uses the four-slot cascade. The column name is
                            // the same in both filters.
                            if (JugArr[8][0].Trim() != "")
                            {
                                this.Where = this.Where + "AND(Name_Khat_Tld=N'" + Sql_Text(JugArr[8][0]) + "')";
                                Where_TK = Where_TK + "AND(Name_Khat_Tld=N'" + Sql_Text(JugArr[8][0]) + "')";
                            }
                            else
                            {
                                if (JugArr[8][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Name_Khat_Tld LIKE N'" + Sql_Text(JugArr[8][1]) + "%')";
                                    Where_TK = Where_TK + "AND(Name_Khat_Tld LIKE N'" + Sql_Text(JugArr[8][1]) + "%')";
                                }
                                else
                                {
                                    if (JugArr[8][2].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(Name_Khat_Tld LIKE N'%" + Sql_Text(JugArr[8][2]) + "%')";
                                        Where_TK = Where_TK + "AND(Name_Khat_Tld LIKE N'%" + Sql_Text(JugArr[8][2]) + "%')";
                                    }
                                    else
                                    {
                                        if (JugArr[8][3].Trim() != "")
                                        {
                                            this.Where = this.Where + "AND(Name_Khat_Tld LIKE N'" + Sql_Text(JugArr[8][3]) + "')";
                                            Where_TK = Where_TK + "AND(Name_Khat_Tld LIKE N'" + Sql_Text(JugArr[8][3]) + "')";
                                        }
                                    }
                                }
                            }
                            break;
                        case "نام فرمول تولید":
                            // Formula name uses the four-slot cascade, with the same column in
                            // both filters.
                            if (JugArr[9][0].Trim() != "")
                            {
                                this.Where = this.Where + "AND(Name_Formol_Tld=N'" + Sql_Text(JugArr[9][0]) + "')";
                                Where_TK = Where_TK + "AND(Name_Formol_Tld=N'" + Sql_Text(JugArr[9][0]) + "')";
                            }
                            else
                            {
                                if (JugArr[9][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Name_Formol_Tld LIKE N'" + Sql_Text(JugArr[9][1]) + "%')";
                                    Where_TK = Where_TK + "AND(Name_Formol_Tld LIKE N'" + Sql_Text(JugArr[9][1]) + "%')";
                                }
                                else
                                {
                                    if (JugArr[9][2].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(Name_Formol_Tld LIKE N'%" + Sql_Text(JugArr[9][2]) + "%')";
                                        Where_TK = Where_TK + "AND(Name_Formol_Tld LIKE N'%" + Sql_Text(JugArr[9][2]) + "%')";
                                    }
                                    else
                                    {
                                        if (JugArr[9][3].Trim() != "")
                                        {
                                            this.Where = this.Where + "AND(Name_Formol_Tld LIKE N'" + Sql_Text(JugArr[9][3]) + "')";
                                            Where_TK = Where_TK + "AND(Name_Formol_Tld LIKE N'" + Sql_Text(JugArr[9][3]) + "')";
                                        }
                                    }
                                }
                            }
                            break;
                        case "شماره فرمول تولید":
                            // Formula number: exact value in slot 0, or else an optional range
                            // from slots 1 and 2.
                            if (JugArr[10][0].Trim() != "")
                            {
                                this.Where = this.Where + "AND(Number_Formol_Tld=" + Sql_Number(JugArr[10][0]) + ")";
                                Where_TK = Where_TK + "AND(Number_Formol_Tld=" + Sql_Number(JugArr[10][0]) + ")";
                            }
                            else
                            {
                                if (JugArr[10][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Number_Formol_Tld>=" + Sql_Number(JugArr[10][1]) + ")";
                                    Where_TK = Where_TK + "AND(Number_Formol_Tld>=" + Sql_Number(JugArr[10][1]) + ")";
                                }
                                if (JugArr[10][2].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Number_Formol_Tld<=" + Sql_Number(JugArr[10][2]) + ")";
                                    Where_TK = Where_TK + "AND(Number_Formol_Tld<=" + Sql_Number(JugArr[10][2]) + ")";
                                }
                            }
                            break;
                        case "تاریخ ارسال":
                            // A date slot is treated as empty when it is blank or when it holds "/
                            // /", the text of a masked date box with no digits entered.
                            if (JugArr[11][0].Trim() != "" && JugArr[11][0].Trim() != "/  /")
                            {
                                this.Where = this.Where + "AND(Dt_Send_Tld=N'" + Sql_Text(JugArr[11][0]) + "')";
                                Where_TK = Where_TK + "AND(Dt_TK_Tld=N'" + Sql_Text(JugArr[11][0]) + "')";
                            }
                            else
                            {
                                if (JugArr[11][1].Trim() != "" && JugArr[11][1].Trim() != "/  /")
                                {
                                    // The bounds are compared against the stored date text, on
                                    // `Dt_Send_Tld` in `Where` and `Dt_TK_Tld` in `Where_TK`.
                                    this.Where = this.Where + "AND(Dt_Send_Tld>='" + Sql_Text(JugArr[11][1]) + "')";
                                    Where_TK = Where_TK + "AND(Dt_TK_Tld>='" + Sql_Text(JugArr[11][1]) + "')";
                                }
                                if (JugArr[11][2].Trim() != "" && JugArr[11][2].Trim() != "/  /")
                                {
                                    this.Where = this.Where + "AND(Dt_Send_Tld<='" + Sql_Text(JugArr[11][2]) + "')";
                                    Where_TK = Where_TK + "AND(Dt_TK_Tld<='" + Sql_Text(JugArr[11][2]) + "')";
                                }
                            }
                            break;
                        case "تاریخ ایجاد":
                            // This criterion is accepted but adds no filter to either string.
                            break;
                        case "وضعیت ارسال به تولیدها":
                            // Row 13 holds three flags that are checked in order, and the first
                            // true one wins. `Convert.ToBoolean` accepts "True" or "False" in any
                            // case; any other text throws, which the catch block reports.
                            if (Convert.ToBoolean(JugArr[13][0]) == true)
                            {
                                // This clause starts with `Where` rather than `AND`, and it goes
                                // only into the detail report's status part, not into either `AND`
                                // chain.
                                StatusSend_TK = "Where(Tedad_Daryaft_Tld>0)";

                            }
                            else
                            {
                                if (Convert.ToBoolean(JugArr[13][1]) == true)
                                {
                                    StatusSend_TK = "Where(Tedad_Daryaft_Tld<=0)";

                                }
                                else
                                {
                                    if (Convert.ToBoolean(JugArr[13][2]) == true)
                                    {
                                        // The third flag means no status filter. If none of the
                                        // three flags is true, the result is the same, because
                                        // `StatusSend_TK` keeps its empty start value.
                                        StatusSend_TK = "";
                                    }
                                }
                            }
                            break;
                        case "کاربر سیستم":
                            // `JugArr[14][0]` is a flag that turns on the user filter, and
                            // `JugArr[14][1]` holds the user id.
                            if (Convert.ToBoolean(JugArr[14][0]) == true)
                            {
                                // The id is parsed with `int.Parse` and then formatted back, so
                                // only an integer can reach the SQL. Non-numeric text throws
                                // before anything is appended.
                                this.Where = this.Where + "AND(tbl_Users.ID_tbl_Users=" + int.Parse(JugArr[14][1]).ToString() + ")";
                                Where_TK = Where_TK + "AND(tbl_Users.ID_tbl_Users=" + int.Parse(JugArr[14][1]).ToString() + ")";
                            }
                            break;


                    }
                    i += 1;
                }
                // Only these two page types call the helper. For any other value, `dtSearch` keeps
                // its previous contents, although `Where` has still been rebuilt.
                if (Type_Call_This_Page == "Tajmi_Send_Tld_Anboh_Ba_An")
                {
                    // The summary report receives only `Where`. `StatusSend_TK` and `Where_TK` are
                    // built but not passed.
                    this.dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Send_Tld", "Tajmi_Send_Tld_Anboh_Ba_An", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, this.Where, "frmTolid");
                }
                if (Type_Call_This_Page == "Riz_Send_Tld_Anboh_Ba_An")
                {
                    // The detail argument has three parts joined by `@`: `Where`, the status
                    // clause, and the `TK` filter. For example, "AND(A)" with status
                    // "Where(Tedad_Daryaft_Tld>0)" and `Where_TK` "AND(B)" gives
                    // "AND(A)@Where(Tedad_Daryaft_Tld>0)@AND(B)". With no status, the result is
                    // "AND(A)@@AND(B)", so both separators are always present.
                    this.Where += "@" + StatusSend_TK + "@" + Where_TK;
                    // The procedure-selector string here is "Riz_Send_Tld_Anboh_Ba_Kal", which
                    // differs in its ending from the page type that leads to this call.
                    this.dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Send_Tld", "Riz_Send_Tld_Anboh_Ba_Kal", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, this.Where, "frmTolid");
                }

            }
            catch (Exception Exp)
            {
                // Any failure, such as a bad boolean, an unparsable user id or an error from the
                // helper, is shown in a right-aligned message box. `dtSearch` then keeps its old
                // value, because the assignment happens only after the helper returns.
                MsgBox.ShowMessage(0, Exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
        /// <summary>
        /// Fills `dtSearch` for the material-consumption report from the criteria listed in
        /// `List_Ds`. It uses the same `JugArr` array as the other builder, but with its own row
        /// layout: row 0 product name, row 1 product code, row 8 date. Only those three criteria
        /// add fragments, and the remaining labels are accepted as no-ops.
        /// </summary>
        private void Create_Masraf_Mavad_In_Tolid_Kala_Query()
        {
            try
            {
                // Both filters start empty on every call. `Where` is the form field and `Where_TK`
                // is local to this method.
                this.Where = "";
                string Where_TK = "";

                // The loop reuses the form-level counter `i`, starting from 0, over the items of
                // `List_Ds`.
                i = 0;while (i < this.List_Ds.Items.Count) {
                    string ch = List_Ds.Items[i].ToString();
                    switch (ch)
                    {
                        case "نام محصول":
                            // Product name on `tbl_Kala_Product` uses the four-slot cascade:
                            // exact, starts with, contains, or pattern as typed. The first
                            // non-empty slot wins.
                            if (JugArr[0][0].Trim() != "")
                            {
                                this.Where = this.Where + "AND(tbl_Kala_Product.Name_Kala=N'" + Sql_Text(JugArr[0][0]) + "')";
                                Where_TK = Where_TK + "AND(tbl_Kala_Product.Name_Kala=N'" + Sql_Text(JugArr[0][0]) + "')";
                            }
                            else
                            {
                                if (JugArr[0][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(tbl_Kala_Product.Name_Kala LIKE N'" + Sql_Text(JugArr[0][1]) + "%')";
                                    Where_TK = Where_TK + "AND(tbl_Kala_Product.Name_Kala LIKE N'" + Sql_Text(JugArr[0][1]) + "%')";
                                }
                                else
                                {
                                    if (JugArr[0][2].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(tbl_Kala_Product.Name_Kala LIKE N'%" + Sql_Text(JugArr[0][2]) + "%')";
                                        Where_TK = Where_TK + "AND(tbl_Kala_Product.Name_Kala LIKE N'%" + Sql_Text(JugArr[0][2]) + "%')";
                                    }
                                    else
                                    {
                                        if (JugArr[0][3].Trim() != "")
                                        {
                                            this.Where = this.Where + "AND(tbl_Kala_Product.Name_Kala LIKE N'" + Sql_Text(JugArr[0][3]) + "')";
                                            Where_TK = Where_TK + "AND(tbl_Kala_Product.Name_Kala LIKE N'" + Sql_Text(JugArr[0][3]) + "')";
                                        }
                                    }
                                }
                            }
                            break;
                        case "کد محصول":
                            if (JugArr[1][0].Trim() != "")
                            {
                                // The product code is compared as quoted text, with the same
                                // four-slot cascade as the name.
                                this.Where = this.Where + "AND(tbl_Kala_Product.Code_Kala=N'" + Sql_Text(JugArr[1][0]) + "')";
                                Where_TK = Where_TK + "AND(tbl_Kala_Product.Code_Kala=N'" + Sql_Text(JugArr[1][0]) + "')";

                            }
                            else
                            {
                                if (JugArr[1][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(tbl_Kala_Product.Code_Kala LIKE N'" + Sql_Text(JugArr[1][1]) + "%')";
                                    Where_TK = Where_TK + "AND(tbl_Kala_Product.Code_Kala LIKE N'" + Sql_Text(JugArr[1][1]) + "%')";
                                }
                                else
                                {
                                    if (JugArr[1][2].Trim() != "")
                                    {
                                        this.Where = this.Where + "AND(tbl_Kala_Product.Code_Kala LIKE N'%" + Sql_Text(JugArr[1][2]) + "%')";
                                        Where_TK = Where_TK + "AND(tbl_Kala_Product.Code_Kala LIKE N'%" + Sql_Text(JugArr[1][2]) + "%')";
                                    }
                                    else
                                    {
                                        if (JugArr[1][3].Trim() != "")
                                        {
                                            this.Where = this.Where + "AND(tbl_Kala_Product.Code_Kala LIKE N'" + Sql_Text(JugArr[1][3]) + "')";
                                            Where_TK = Where_TK + "AND(tbl_Kala_Product.Code_Kala LIKE N'" + Sql_Text(JugArr[1][3]) + "')";
                                        }
                                    }
                                }
                            }
                            break;
                        // These labels match but add no condition, so selecting them does not
                        // narrow the result.
                        case "نام طرفحساب":
                            break;
                        case "کد طرفحساب":
                            break;
                        case "دستمزد طرفحساب":
                            break;
                        case "شماره دریافت":
                            break;
                        case "شرح دریافت":
                            break;
                        case "تعداد دریافت محصول متفاوت":
                            break;
                        case "تاریخ":
                            // The date criterion reads row 8 of `JugArr`. It treats a blank or "/
                            // /" slot as empty, and it applies an exact date or an optional range
                            // on the send and `TK` date columns.
                            if (JugArr[8][0].Trim() != "" && JugArr[8][0].Trim() != "/  /")
                            {
                                this.Where = this.Where + "AND(Dt_Send_Tld=N'" + Sql_Text(JugArr[8][0]) + "')";
                                Where_TK = Where_TK + "AND(Dt_TK_Tld=N'" + Sql_Text(JugArr[8][0]) + "')";
                            }
                            else
                            {
                                if (JugArr[8][1].Trim() != "" && JugArr[8][1].Trim() != "/  /")
                                {
                                    this.Where = this.Where + "AND(Dt_Send_Tld>='" + Sql_Text(JugArr[8][1]) + "')";
                                    Where_TK = Where_TK + "AND(Dt_TK_Tld>='" + Sql_Text(JugArr[8][1]) + "')";
                                }
                                if (JugArr[8][2].Trim() != "" && JugArr[8][2].Trim() != "/  /")
                                {
                                    this.Where = this.Where + "AND(Dt_Send_Tld<='" + Sql_Text(JugArr[8][2]) + "')";
                                    Where_TK = Where_TK + "AND(Dt_TK_Tld<='" + Sql_Text(JugArr[8][2]) + "')";
                                }
                            }
                            break;
                        // The user criterion is accepted here without adding a filter, unlike the
                        // other builder, which filters on `ID_tbl_Users`.
                        case "کاربر سیستم":
                            break;


                    }
                    i += 1;
                }
                // The `@` separator is always added, so the argument has two parts even when both
                // are empty. For example, with no active criteria the argument is just "@".
                this.Where = this.Where + "@" + Where_TK;
                // Unlike the other builder, this call does not depend on `Type_Call_This_Page`. It
                // always runs once the loop finishes without an exception.
                this.dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Send_Tld", "Masraf_Mavad_In_Tolid_Kala", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, this.Where, "frmTolid");

            }
            catch (Exception Exp)
            {
                // Errors are shown in the same right-aligned message box. `dtSearch` is left as it
                // was, and `Where` may hold a partly built filter.
                MsgBox.ShowMessage(0, Exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

    }
}
