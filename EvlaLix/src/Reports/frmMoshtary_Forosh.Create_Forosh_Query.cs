/*
 * Builds the filter text for a sales-invoice report and runs the matching stored-procedure call.
 * Create_Forosh_Query walks the labels in ListForosh, and for each label it reads that filter's
 * fixed row in JugArr. It appends AND-prefixed SQL fragments to the Where field, always adding one
 * final clause, and then passes Where to GlobalVars.Exec_Proc_Func_Sql_class.Factors. The
 * procedure and mode come from Type_Call_This_Page. The result goes into dtSearch. Numeric inputs
 * are normalised through Sql_Number and text inputs through Sql_Text before being put into the
 * string.
 */
namespace EvlaLix.Reports
{
    using ClassLayer;
    using FarsiMessageBox;
    using System;
    using System.Data;
    using System.Globalization;
    using System.Windows.Forms;

    public partial class frmMoshtary_Forosh : Form
    {

        /// <summary>
        /// Turns user text into a numeric SQL literal, or the bare word NULL when the text does not
        /// parse. Invariant culture keeps the decimal point as '.' whatever the machine's regional
        /// settings are.
        /// </summary>
        private static string Sql_Number(string value)
        {
            decimal number;
            // NumberStyles.Number allows surrounding whitespace, a leading or trailing sign, one
            // decimal point and comma group separators. For example, "1,250.5" parses, while "12a"
            // and "" fail. Parsing accepts only ASCII digits, so text typed with other digit
            // characters also fails here.
            if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
            {
                // Re-emits the parsed value with the invariant culture, dropping group separators.
                // For example, "1,250.5" becomes 1250.5, and "-7" stays -7. Because decimal keeps
                // its scale, "12.50" comes back as 12.50.
                return number.ToString(CultureInfo.InvariantCulture);
            }
            // An unparsable value yields a fragment such as AND(N_F=NULL). Under standard SQL null
            // comparison, that fragment matches no rows, so the query still runs and simply
            // returns nothing.
            return "NULL";
        }

        /// <summary>
        /// Fills Where from the filter list and JugArr, and then loads dtSearch. JugArr must hold
        /// at least 26 rows, one per filter label below, and each row needs the slots that its case
        /// reads. If a label in ListForosh matches no case, it adds nothing. Any exception is
        /// reported to the user, and dtSearch then keeps whatever value it had before.
        /// </summary>
        private void Create_Forosh_Query()
        {
            try
            {
                // Where is a form field rather than a local, so it is reset first. Without this
                // reset, clauses from an earlier search would stay at the front of the new filter.
                this.Where = "";
                // The loop counter is also a field, i. It is restarted here because other code on
                // the form could leave it at any value.
                this.i = 0;
                // The order of items in ListForosh decides the order in which fragments are
                // appended. Each fragment starts with AND, so Where is a chain of conjuncts with
                // no leading WHERE keyword.
                while (this.i < this.ListForosh.Items.Count)
                {
                    // Each item is matched by its display text. The case labels must therefore
                    // equal the list item strings exactly, including spacing and the '/'
                    // characters.
                    string str = this.ListForosh.Items[this.i].ToString();
                    switch (str)
                    {
                        // This filter reads three flag slots as booleans and takes the first one
                        // that is true. It assigns Where directly instead of concatenating onto
                        // it.
                        case "نوع فروش":
                            // Convert.ToBoolean accepts "True" or "False" in any letter case and
                            // returns false for a null string. Any other text throws a
                            // FormatException, which ends the whole method in the catch block.
                            if (Convert.ToBoolean(this.JugArr[0][0]))
                            {
                                this.Where = "AND(Type_Forosh=N'Forosh_Dakheli')";
                            }
                            else if (Convert.ToBoolean(this.JugArr[0][1]))
                            {
                                this.Where = "AND(Type_Forosh=N'Forosh_Khareji')";
                            }
                            else if (Convert.ToBoolean(this.JugArr[0][2]))
                            {
                                // When the third flag is chosen, Where is set to an empty string,
                                // so no sale-type clause is written.
                                this.Where = "";
                            }
                            break;
                        // Text filters share a pattern across four slots: slot 0 is an exact
                        // match, slot 1 is a prefix match, slot 2 is a substring match, and slot 3
                        // is a LIKE using the text as given. Only the first non-blank slot is
                        // used, and the later slots are ignored.
                        case "نام مشتری":
                            // Blank or whitespace-only input counts as empty because of Trim. A
                            // row of all-blank slots therefore adds no condition for that filter.
                            if (this.JugArr[1][0].Trim() != "")
                            {
                                this.Where = this.Where + "AND(tbl_TarafHesab.Name_TarafHesab=N'" + Sql_Text(this.JugArr[1][0].Trim()) + "')";
                            }
                            else if (this.JugArr[1][1].Trim() != "")
                            {
                                // A trailing % turns the value into a prefix match. For example,
                                // Ali becomes LIKE N'Ali%', which matches names beginning with
                                // that text.
                                this.Where = this.Where + "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + Sql_Text(this.JugArr[1][1].Trim()) + "%')";
                            }
                            else if (this.JugArr[1][2].Trim() != "")
                            {
                                // With % on both sides, the value may appear anywhere in the
                                // column. For example, Ali becomes LIKE N'%Ali%'.
                                this.Where = this.Where + "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%" + Sql_Text(this.JugArr[1][2].Trim()) + "%')";
                            }
                            else if (this.JugArr[1][3].Trim() != "")
                            {
                                // No wildcard is added here. The pattern is exactly what Sql_Text
                                // returns, so any % or _ that reaches the query acts as a LIKE
                                // wildcard.
                                this.Where = this.Where + "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + Sql_Text(this.JugArr[1][3].Trim()) + "')";
                            }
                            break;
                        // The customer code is compared as a Unicode string, even though it is a
                        // code. A value such as 0012 must therefore match the stored text,
                        // including any leading zeros.
                        case "کد مشتری":
                            if (this.JugArr[2][0].Trim() != "")
                            {
                                this.Where = this.Where + "AND(tbl_TarafHesab.Code_TarafHesab=N'" + Sql_Text(this.JugArr[2][0].Trim()) + "')";
                            }
                            else if (this.JugArr[2][1].Trim() != "")
                            {
                                this.Where = this.Where + "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + Sql_Text(this.JugArr[2][1].Trim()) + "%')";
                            }
                            else if (this.JugArr[2][2].Trim() != "")
                            {
                                this.Where = this.Where + "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'%" + Sql_Text(this.JugArr[2][2].Trim()) + "%')";
                            }
                            else if (this.JugArr[2][3].Trim() != "")
                            {
                                this.Where = this.Where + "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + Sql_Text(this.JugArr[2][3].Trim()) + "')";
                            }
                            break;
                        // Filters on the group name through the tbl_Group_TF column, using the
                        // same four-slot text rules.
                        case "گروه مشتری":
                            if (this.JugArr[3][0].Trim() != "")
                            {
                                this.Where = this.Where + "AND(tbl_Group_TF.Name_Group=N'" + Sql_Text(this.JugArr[3][0].Trim()) + "')";
                            }
                            else if (this.JugArr[3][1].Trim() != "")
                            {
                                this.Where = this.Where + "AND(tbl_Group_TF.Name_Group LIKE N'" + Sql_Text(this.JugArr[3][1].Trim()) + "%')";
                            }
                            else if (this.JugArr[3][2].Trim() != "")
                            {
                                this.Where = this.Where + "AND(tbl_Group_TF.Name_Group LIKE N'%" + Sql_Text(this.JugArr[3][2].Trim()) + "%')";
                            }
                            else if (this.JugArr[3][3].Trim() != "")
                            {
                                this.Where = this.Where + "AND(tbl_Group_TF.Name_Group LIKE N'" + Sql_Text(this.JugArr[3][3].Trim()) + "')";
                            }
                            break;
                        // Uses the same four-slot text rules for the national or registration
                        // number column of tbl_TarafHesab.
                        case "شماره ثبت/کد ملی مشتری":
                            if (this.JugArr[4][0].Trim() != "")
                            {
                                this.Where = this.Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab=N'" + Sql_Text(this.JugArr[4][0].Trim()) + "')";
                            }
                            else if (this.JugArr[4][1].Trim() != "")
                            {
                                this.Where = this.Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + Sql_Text(this.JugArr[4][1].Trim()) + "%')";
                            }
                            else if (this.JugArr[4][2].Trim() != "")
                            {
                                this.Where = this.Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'%" + Sql_Text(this.JugArr[4][2].Trim()) + "%')";
                            }
                            else if (this.JugArr[4][3].Trim() != "")
                            {
                                this.Where = this.Where + "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + Sql_Text(this.JugArr[4][3].Trim()) + "')";
                            }
                            break;
                        // Uses the same four-slot text rules for the economic code column of
                        // tbl_TarafHesab.
                        case "کد اقتصادی مشتری":
                            if (this.JugArr[5][0].Trim() != "")
                            {
                                this.Where = this.Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab=N'" + Sql_Text(this.JugArr[5][0].Trim()) + "')";
                            }
                            else if (this.JugArr[5][1].Trim() != "")
                            {
                                this.Where = this.Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + Sql_Text(this.JugArr[5][1].Trim()) + "%')";
                            }
                            else if (this.JugArr[5][2].Trim() != "")
                            {
                                this.Where = this.Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'%" + Sql_Text(this.JugArr[5][2].Trim()) + "%')";
                            }
                            else if (this.JugArr[5][3].Trim() != "")
                            {
                                this.Where = this.Where + "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + Sql_Text(this.JugArr[5][3].Trim()) + "')";
                            }
                            break;
                        // The province and city filters use column names without a table prefix.
                        // Each name must resolve to exactly one source in the query that the
                        // procedure builds around Where.
                        case "استان مشتری":
                            if (this.JugArr[6][0].Trim() != "")
                            {
                                this.Where = this.Where + "AND(Name_Ostan=N'" + Sql_Text(this.JugArr[6][0].Trim()) + "')";
                            }
                            else if (this.JugArr[6][1].Trim() != "")
                            {
                                this.Where = this.Where + "AND(Name_Ostan LIKE N'" + Sql_Text(this.JugArr[6][1].Trim()) + "%')";
                            }
                            else if (this.JugArr[6][2].Trim() != "")
                            {
                                this.Where = this.Where + "AND(Name_Ostan LIKE N'%" + Sql_Text(this.JugArr[6][2].Trim()) + "%')";
                            }
                            else if (this.JugArr[6][3].Trim() != "")
                            {
                                this.Where = this.Where + "AND(Name_Ostan LIKE N'" + Sql_Text(this.JugArr[6][3].Trim()) + "')";
                            }
                            break;
                        // Uses the same four-slot text rules for the city name column.
                        case "شهر مشتری":
                            if (this.JugArr[7][0].Trim() != "")
                            {
                                this.Where = this.Where + "AND(Name_SharOstan=N'" + Sql_Text(this.JugArr[7][0].Trim()) + "')";
                            }
                            else if (this.JugArr[7][1].Trim() != "")
                            {
                                this.Where = this.Where + "AND(Name_SharOstan LIKE N'" + Sql_Text(this.JugArr[7][1].Trim()) + "%')";
                            }
                            else if (this.JugArr[7][2].Trim() != "")
                            {
                                this.Where = this.Where + "AND(Name_SharOstan LIKE N'%" + Sql_Text(this.JugArr[7][2].Trim()) + "%')";
                            }
                            else if (this.JugArr[7][3].Trim() != "")
                            {
                                this.Where = this.Where + "AND(Name_SharOstan LIKE N'" + Sql_Text(this.JugArr[7][3].Trim()) + "')";
                            }
                            break;
                        // This filter uses tbl_TarafHesab1 rather than tbl_TarafHesab. It
                        // therefore tests a different row source from the customer-name filter,
                        // even though the column name is the same.
                        case "نام بازاریاب":
                            if (this.JugArr[8][0].Trim() != "")
                            {
                                this.Where = this.Where + "AND(tbl_TarafHesab1.Name_TarafHesab=N'" + Sql_Text(this.JugArr[8][0].Trim()) + "')";
                            }
                            else if (this.JugArr[8][1].Trim() != "")
                            {
                                this.Where = this.Where + "AND(tbl_TarafHesab1.Name_TarafHesab LIKE N'" + Sql_Text(this.JugArr[8][1].Trim()) + "%')";
                            }
                            else if (this.JugArr[8][2].Trim() != "")
                            {
                                this.Where = this.Where + "AND(tbl_TarafHesab1.Name_TarafHesab LIKE N'%" + Sql_Text(this.JugArr[8][2].Trim()) + "%')";
                            }
                            else if (this.JugArr[8][3].Trim() != "")
                            {
                                this.Where = this.Where + "AND(tbl_TarafHesab1.Name_TarafHesab LIKE N'" + Sql_Text(this.JugArr[8][3].Trim()) + "')";
                            }
                            break;
                        // Uses the same four-slot text rules for the description column Dc_F.
                        case "شرح":
                            if (this.JugArr[9][0].Trim() != "")
                            {
                                this.Where = this.Where + "AND(Dc_F=N'" + Sql_Text(this.JugArr[9][0].Trim()) + "')";
                            }
                            else if (this.JugArr[9][1].Trim() != "")
                            {
                                this.Where = this.Where + "AND(Dc_F LIKE N'" + Sql_Text(this.JugArr[9][1].Trim()) + "%')";
                            }
                            else if (this.JugArr[9][2].Trim() != "")
                            {
                                this.Where = this.Where + "AND(Dc_F LIKE N'%" + Sql_Text(this.JugArr[9][2].Trim()) + "%')";
                            }
                            else if (this.JugArr[9][3].Trim() != "")
                            {
                                this.Where = this.Where + "AND(Dc_F LIKE N'" + Sql_Text(this.JugArr[9][3].Trim()) + "')";
                            }
                            break;
                        // Numeric filters use three slots: slot 0 is an exact value, while slot 1
                        // is a lower bound and slot 2 an upper bound. Both bounds are inclusive.
                        case "شماره رسید انبار":
                            if (this.JugArr[10][0].Trim() != "")
                            {
                                // An exact value wins outright. When slot 0 is filled, any bounds
                                // typed in slots 1 and 2 are ignored.
                                this.Where = this.Where + "AND(Sh_R_Anb=" + Sql_Number(this.JugArr[10][0].Trim()) + ")";
                            }
                            else
                            {
                                // The two bounds are independent, so one or both may be given. For
                                // example, 100 and 500 produce
                                // AND(Sh_R_Anb>=100)AND(Sh_R_Anb<=500). If the minimum is larger
                                // than the maximum, the result is simply an empty range.
                                if (this.JugArr[10][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Sh_R_Anb>=" + Sql_Number(this.JugArr[10][1].Trim()) + ")";
                                }
                                if (this.JugArr[10][2].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Sh_R_Anb<=" + Sql_Number(this.JugArr[10][2].Trim()) + ")";
                                }
                            }
                            break;
                        // Order number filter, using the same exact-or-range rules as above.
                        case "شماره سفارش":
                            if (this.JugArr[11][0].Trim() != "")
                            {
                                this.Where = this.Where + "AND(Sh_Sofa=" + Sql_Number(this.JugArr[11][0].Trim()) + ")";
                            }
                            else
                            {
                                if (this.JugArr[11][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Sh_Sofa>=" + Sql_Number(this.JugArr[11][1].Trim()) + ")";
                                }
                                if (this.JugArr[11][2].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Sh_Sofa<=" + Sql_Number(this.JugArr[11][2].Trim()) + ")";
                                }
                            }
                            break;
                        // Cash discount amount filter, using the same exact-or-range rules.
                        case "تخفیف نقدی":
                            if (this.JugArr[12][0].Trim() != "")
                            {
                                this.Where = this.Where + "AND(Tkh_N_F=" + Sql_Number(this.JugArr[12][0].Trim()) + ")";
                            }
                            else
                            {
                                if (this.JugArr[12][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Tkh_N_F>=" + Sql_Number(this.JugArr[12][1].Trim()) + ")";
                                }
                                if (this.JugArr[12][2].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Tkh_N_F<=" + Sql_Number(this.JugArr[12][2].Trim()) + ")";
                                }
                            }
                            break;
                        // Total discount amount filter, using the same exact-or-range rules.
                        case "تخفیف کلی":
                            if (this.JugArr[13][0].Trim() != "")
                            {
                                this.Where = this.Where + "AND(Tkh_K_F=" + Sql_Number(this.JugArr[13][0].Trim()) + ")";
                            }
                            else
                            {
                                if (this.JugArr[13][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Tkh_K_F>=" + Sql_Number(this.JugArr[13][1].Trim()) + ")";
                                }
                                if (this.JugArr[13][2].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(Tkh_K_F<=" + Sql_Number(this.JugArr[13][2].Trim()) + ")";
                                }
                            }
                            break;
                        // Tax amount filter, using the same exact-or-range rules.
                        case "مالیات":
                            if (this.JugArr[14][0].Trim() != "")
                            {
                                this.Where = this.Where + "AND(JM_F=" + Sql_Number(this.JugArr[14][0].Trim()) + ")";
                            }
                            else
                            {
                                if (this.JugArr[14][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(JM_F>=" + Sql_Number(this.JugArr[14][1].Trim()) + ")";
                                }
                                if (this.JugArr[14][2].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(JM_F<=" + Sql_Number(this.JugArr[14][2].Trim()) + ")";
                                }
                            }
                            break;
                        // Levy amount filter, using the same exact-or-range rules.
                        case "عوارض":
                            if (this.JugArr[15][0].Trim() != "")
                            {
                                this.Where = this.Where + "AND(JAv_F=" + Sql_Number(this.JugArr[15][0].Trim()) + ")";
                            }
                            else
                            {
                                if (this.JugArr[15][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(JAv_F>=" + Sql_Number(this.JugArr[15][1].Trim()) + ")";
                                }
                                if (this.JugArr[15][2].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(JAv_F<=" + Sql_Number(this.JugArr[15][2].Trim()) + ")";
                                }
                            }
                            break;
                        // Cost amount filter, using the same exact-or-range rules.
                        case "هزینه":
                            if (this.JugArr[16][0].Trim() != "")
                            {
                                this.Where = this.Where + "AND(J_Hz_F=" + Sql_Number(this.JugArr[16][0].Trim()) + ")";
                            }
                            else
                            {
                                if (this.JugArr[16][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(J_Hz_F>=" + Sql_Number(this.JugArr[16][1].Trim()) + ")";
                                }
                                if (this.JugArr[16][2].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(J_Hz_F<=" + Sql_Number(this.JugArr[16][2].Trim()) + ")";
                                }
                            }
                            break;
                        // Invoice amount filter, using the same exact-or-range rules.
                        case "مبلغ":
                            if (this.JugArr[17][0].Trim() != "")
                            {
                                this.Where = this.Where + "AND(J_F=" + Sql_Number(this.JugArr[17][0].Trim()) + ")";
                            }
                            else
                            {
                                if (this.JugArr[17][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(J_F>=" + Sql_Number(this.JugArr[17][1].Trim()) + ")";
                                }
                                if (this.JugArr[17][2].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(J_F<=" + Sql_Number(this.JugArr[17][2].Trim()) + ")";
                                }
                            }
                            break;
                        // Remaining balance filter, using the same exact-or-range rules.
                        case "باقیمانده":
                            if (this.JugArr[18][0].Trim() != "")
                            {
                                this.Where = this.Where + "AND(BG_F=" + Sql_Number(this.JugArr[18][0].Trim()) + ")";
                            }
                            else
                            {
                                if (this.JugArr[18][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(BG_F>=" + Sql_Number(this.JugArr[18][1].Trim()) + ")";
                                }
                                if (this.JugArr[18][2].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(BG_F<=" + Sql_Number(this.JugArr[18][2].Trim()) + ")";
                                }
                            }
                            break;
                        // Invoice number filter, using the same exact-or-range rules.
                        case "شماره فاکتور":
                            if (this.JugArr[19][0].Trim() != "")
                            {
                                this.Where = this.Where + "AND(N_F=" + Sql_Number(this.JugArr[19][0].Trim()) + ")";
                            }
                            else
                            {
                                if (this.JugArr[19][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(N_F>=" + Sql_Number(this.JugArr[19][1].Trim()) + ")";
                                }
                                if (this.JugArr[19][2].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(N_F<=" + Sql_Number(this.JugArr[19][2].Trim()) + ")";
                                }
                            }
                            break;
                        // This filter goes through tbl_S1, so it depends on that table being part
                        // of the query that receives Where.
                        case "شماره سند حسابداری":
                            if (this.JugArr[20][0].Trim() != "")
                            {
                                this.Where = this.Where + "AND(tbl_S1.Number_S1=" + Sql_Number(this.JugArr[20][0].Trim()) + ")";
                            }
                            else
                            {
                                if (this.JugArr[20][1].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(tbl_S1.Number_S1>=" + Sql_Number(this.JugArr[20][1].Trim()) + ")";
                                }
                                if (this.JugArr[20][2].Trim() != "")
                                {
                                    this.Where = this.Where + "AND(tbl_S1.Number_S1<=" + Sql_Number(this.JugArr[20][2].Trim()) + ")";
                                }
                            }
                            break;
                        // Date filters follow the exact-or-range pattern, but compare the value as
                        // text rather than through Sql_Number. Ranges are therefore ordered by
                        // string comparison of the stored date format.
                        case "تاریخ فاکتور":
                            // A slot counts as empty when it is blank or equals the literal "/  /"
                            // after trimming. Any other text, including a partly typed date, is
                            // used as it stands.
                            if ((this.JugArr[21][0].Trim() != "") && (this.JugArr[21][0].Trim() != "/  /"))
                            {
                                this.Where = this.Where + "AND(Dt_F=N'" + Sql_Text(this.JugArr[21][0].Trim()) + "')";
                            }
                            else
                            {
                                if ((this.JugArr[21][1].Trim() != "") && (this.JugArr[21][1].Trim() != "/  /"))
                                {
                                    // The range bounds are written as '...' without the N prefix,
                                    // while the exact match uses N'...'.
                                    this.Where = this.Where + "AND(Dt_F>='" + Sql_Text(this.JugArr[21][1].Trim()) + "')";
                                }
                                if ((this.JugArr[21][2].Trim() != "") && (this.JugArr[21][2].Trim() != "/  /"))
                                {
                                    this.Where = this.Where + "AND(Dt_F<='" + Sql_Text(this.JugArr[21][2].Trim()) + "')";
                                }
                            }
                            break;
                        // Registration date filter on Dt_C_F, using the same text-date rules as
                        // the invoice date above.
                        case "تاریخ ثبت فاکتور":
                            if ((this.JugArr[22][0].Trim() != "") && (this.JugArr[22][0].Trim() != "/  /"))
                            {
                                this.Where = this.Where + "AND(Dt_C_F=N'" + Sql_Text(this.JugArr[22][0].Trim()) + "')";
                            }
                            else
                            {
                                if ((this.JugArr[22][1].Trim() != "") && (this.JugArr[22][1].Trim() != "/  /"))
                                {
                                    this.Where = this.Where + "AND(Dt_C_F>='" + Sql_Text(this.JugArr[22][1].Trim()) + "')";
                                }
                                if ((this.JugArr[22][2].Trim() != "") && (this.JugArr[22][2].Trim() != "/  /"))
                                {
                                    this.Where = this.Where + "AND(Dt_C_F<='" + Sql_Text(this.JugArr[22][2].Trim()) + "')";
                                }
                            }
                            break;
                        // Slot 0 true selects controlled invoices and slot 1 true selects
                        // uncontrolled ones. If both are false, no condition is added. The value
                        // is compared as the strings 'True' or 'False'.
                        case "فاکتور های کنترل شده/نشده":
                            // Slot 0 is checked first, so if both flags are true, only the first
                            // branch applies.
                            if (Convert.ToBoolean(this.JugArr[23][0]))
                            {
                                this.Where += "AND(Conred_F=N'True')";
                            }
                            else if (Convert.ToBoolean(this.JugArr[23][1]))
                            {
                                this.Where += "AND(Conred_F=N'False')";
                            }
                            break;
                        // The cost-allocation flag on Haz_Shekan follows the same two-flag rule,
                        // compared as the text 'True' or 'False'.
                        case "هزینه سرشکن شده/نشده":
                            if (Convert.ToBoolean(this.JugArr[24][0]))
                            {
                                this.Where += "AND(Haz_Shekan=N'True')";
                            }
                            else if (Convert.ToBoolean(this.JugArr[24][1]))
                            {
                                this.Where += "AND(Haz_Shekan=N'False')";
                            }
                            break;
                        // Slot 0 enables the issuing-user filter, and slot 1 must then hold the
                        // user id.
                        case "صادر کننده":
                            if (Convert.ToBoolean(this.JugArr[25][0]))
                            {
                                // int.Parse throws on an empty or non-integer id. Round-tripping
                                // through ToString means only digits and an optional sign reach
                                // the query.
                                this.Where = this.Where + "AND(tbl_FF.ID_tbl_Users=" + int.Parse(this.JugArr[25][1]).ToString() + ")";
                            }
                            break;
                    }
                    // Advances the field-based counter. The loop ends once every list item has
                    // been visited, and an empty list leaves Where empty at this point.
                    this.i++;
                }
                // This clause is appended after the loop, so Where is never empty when it is sent,
                // and every query excludes rows whose Spnd_F is not 'False'.
                this.Where = this.Where + " AND(tbl_FF.Spnd_F=N'False')";
                // The first four modes pass Proc_Sod with the mode name itself as the second
                // argument. Any other value, including an unset one, falls through to the
                // Proc_tbl_FF report call.
                if (this.Type_Call_This_Page == "Sod_Ba_Factors")
                {
                    // Each call also passes 0 and the current fiscal-year id from GlobalVars. The
                    // form name is passed as the last argument, and the returned table replaces
                    // dtSearch.
                    this.dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Sod", "Sod_Ba_Factors", 0L, GlobalVars.Global_ID_tbl_SalMaly, this.Where, "frmMoshtary_Forosh");
                }
                else if (this.Type_Call_This_Page == "Sod_Ba_Msh")
                {
                    this.dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Sod", "Sod_Ba_Msh", 0L, GlobalVars.Global_ID_tbl_SalMaly, this.Where, "frmMoshtary_Forosh");
                }
                else if (this.Type_Call_This_Page == "Sod_Ba_Kala")
                {
                    this.dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Sod", "Sod_Ba_Kala", 0L, GlobalVars.Global_ID_tbl_SalMaly, this.Where, "frmMoshtary_Forosh");
                }
                else if (this.Type_Call_This_Page == "Sod_Ba_Bzy")
                {
                    this.dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Sod", "Sod_Ba_Bzy", 0L, GlobalVars.Global_ID_tbl_SalMaly, this.Where, "frmMoshtary_Forosh");
                }
                else
                {
                    // This is the default path, used when Type_Call_This_Page matches none of the
                    // four Sod modes.
                    this.dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Report_Print_F", 0L, GlobalVars.Global_ID_tbl_SalMaly, this.Where, "frmMoshtary_Forosh");
                }
            }
            catch (Exception exception)
            {
                // Shows the exception text in a right-aligned message box with a single OK button.
                // Execution then returns normally, and Where may hold a partly built filter.
                MsgBox.ShowMessage(0, exception.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
