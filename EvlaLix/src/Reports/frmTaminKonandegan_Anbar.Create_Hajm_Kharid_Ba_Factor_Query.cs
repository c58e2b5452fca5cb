/*
 * Builds the filter for the invoice-based purchase-volume report and runs it. The method walks the
 * criteria names listed in ListKharid. For each name it reads that criterion's fixed row of
 * JugArr, from row 0 for purchase type through row 25 for issuer, and adds a parenthesized clause
 * to the form field Where. After the loop it adds the suspended-invoice exclusion, passes Where
 * and the fiscal-year id to Exec_Proc_Func_Sql_class.Factors, and stores the result in dtSearch.
 * JugArr must already be filled before this runs, because every selected criterion indexes into
 * it.
 */
using ClassLayer;
using DataLayer;
using DorlaRex;
using System;
using System.Globalization;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;

namespace EvlaLix.Reports
{
    public partial class frmTaminKonandegan_Anbar : Form
    {


        /// <summary>
        /// روال ایجاد 'کوئری' پرس و جو ها
        /// </summary>
        private void Create_Hajm_Kharid_Ba_Factor_Query()
        {
            // Any exception in building the filter or running the query, such as a failed
            // Convert.ToBoolean or int.Parse, is shown in the message box. In that case dtSearch
            // keeps its previous value.
            try
            {
                // Every fragment below begins with AND, so the query the procedure builds must
                // already have a condition in front of the appended text.
                Where = "";
                // Filters are added in the order the criteria appear in ListKharid. The loop
                // counter is the class field i, not a local variable.
                for (i = 0; i < ListKharid.Items.Count; i++)
                {
                    // ToString gives the entry's display text. That text must equal one of the
                    // case labels below character for character. Text that matches no label falls
                    // through the switch and adds nothing to Where.
                    string Item = ListKharid.Items[i].ToString();
                    // Each case label is tied to one JugArr row number. If a label is renamed, it
                    // must keep reading the same row, or it will pick up another criterion's
                    // values.
                    switch (Item)
                    {
                        // Only the first true flag among the three is used. For example, if slots
                        // 0 and 1 were both True, the Kharid_Dakheli clause is written and slot 1
                        // is never read.
                        case "نوع خرید":
                            // This branch assigns Where instead of appending to it, so it drops
                            // any conditions added by criteria listed earlier. Choosing "همه"
                            // clears them as well. JugArr[0] holds three flags, and
                            // Convert.ToBoolean throws on any text other than True or False.
                            if (Convert.ToBoolean(JugArr[0][0]))//خرید داخلی
                                Where = "AND(Type_Kharid=N'Kharid_Dakheli')";
                            else if (Convert.ToBoolean(JugArr[0][1]))//خرید وارداتی
                                Where = "AND(Type_Kharid=N'Kharid_Varedaty')";
                            else if (Convert.ToBoolean(JugArr[0][2]))//همه
                                Where = "";
                            else //No
                            { }
                            break;
                        // Row 1 holds four text slots, and each is read through Trim. A null slot
                        // therefore makes Trim throw a NullReferenceException, which ends in the
                        // catch below, and no query runs.
                        case "نام تامین کننده":
                            // The four slots are tried in order: equals, starts with, contains,
                            // pattern. Only the first non-empty slot is used. Values are trimmed,
                            // so a slot that holds only spaces counts as empty.
                            if (JugArr[1][0].Trim() != "")//مساوی
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab=N'" + Sql_Text(JugArr[1][0].Trim()) + "')";
                            else if (JugArr[1][1].Trim() != "")//شروع با ...
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + Sql_Text(JugArr[1][1].Trim()) + "%')";
                            else if (JugArr[1][2].Trim() != "")//شامل 
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%" + Sql_Text(JugArr[1][2].Trim()) + "%')";
                            else if (JugArr[1][3].Trim() != "")//شروع با ..... و پایان با ...
                                Where += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + Sql_Text(JugArr[1][3].Trim()) + "')";
                            else
                            { }
                            break;
                        // Row 2 applies the same four-slot pattern as the supplier name, but to
                        // Code_TarafHesab. The code is compared as Unicode text, so a starts-with
                        // value of 12 matches both 120 and 12A.
                        case "کد تامین کننده":
                            // The trimmed text is both tested and used to build the clause.
                            // Leading or trailing spaces typed into a slot therefore never take
                            // part in the match.
                            if (JugArr[2][0].Trim() != "")//مساوی
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab=N'" + Sql_Text(JugArr[2][0].Trim()) + "')";
                            else if (JugArr[2][1].Trim() != "")//شروع با ...
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + Sql_Text(JugArr[2][1].Trim()) + "%')";
                            else if (JugArr[2][2].Trim() != "")//شامل 
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'%" + Sql_Text(JugArr[2][2].Trim()) + "%')";
                            else if (JugArr[2][3].Trim() != "")//شروع با ..... و پایان با ...
                                Where += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + Sql_Text(JugArr[2][3].Trim()) + "')";
                            else
                            { }
                            break;
                        // Row 3 matches on tbl_Group_TF.Name_Group. That is a group-table column,
                        // so the clause is valid only in a query where tbl_Group_TF is in scope.
                        case "گروه تامین کننده":
                            if (JugArr[3][0].Trim() != "")//مساوی
                                Where += "AND(tbl_Group_TF.Name_Group=N'" + Sql_Text(JugArr[3][0].Trim()) + "')";
                            else if (JugArr[3][1].Trim() != "")//شروع با ...
                                Where += "AND(tbl_Group_TF.Name_Group LIKE N'" + Sql_Text(JugArr[3][1].Trim()) + "%')";
                            else if (JugArr[3][2].Trim() != "")//شامل 
                                Where += "AND(tbl_Group_TF.Name_Group LIKE N'%" + Sql_Text(JugArr[3][2].Trim()) + "%')";
                            else if (JugArr[3][3].Trim() != "")//شروع با ..... و پایان با ...
                                Where += "AND(tbl_Group_TF.Name_Group LIKE N'" + Sql_Text(JugArr[3][3].Trim()) + "')";
                            else
                            { }
                            break;
                        // Row 4 matches the national id or registration number as text on
                        // CodeMelli_TarafHesab. A contains value of 123 produces LIKE with % on
                        // both sides of the Sql_Text result.
                        case "شماره ثبت/کد ملی تامین کننده":
                            if (JugArr[4][0].Trim() != "")//مساوی
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab=N'" + Sql_Text(JugArr[4][0].Trim()) + "')";
                            else if (JugArr[4][1].Trim() != "")//شروع با ...
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + Sql_Text(JugArr[4][1].Trim()) + "%')";
                            else if (JugArr[4][2].Trim() != "")//شامل 
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'%" + Sql_Text(JugArr[4][2].Trim()) + "%')";
                            else if (JugArr[4][3].Trim() != "")//شروع با ..... و پایان با ...
                                Where += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + Sql_Text(JugArr[4][3].Trim()) + "')";
                            else
                            { }
                            break;
                        // Row 5 is the economic code on CodeEgtesad_TarafHesab. As in every text
                        // criterion, the equals slot outranks the LIKE slots even when those are
                        // also filled.
                        case "کد اقتصادی تامین کننده":
                            if (JugArr[5][0].Trim() != "")//مساوی
                                Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab=N'" + Sql_Text(JugArr[5][0].Trim()) + "')";
                            else if (JugArr[5][1].Trim() != "")//شروع با ...
                                Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + Sql_Text(JugArr[5][1].Trim()) + "%')";
                            else if (JugArr[5][2].Trim() != "")//شامل 
                                Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'%" + Sql_Text(JugArr[5][2].Trim()) + "%')";
                            else if (JugArr[5][3].Trim() != "")//شروع با ..... و پایان با ...
                                Where += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + Sql_Text(JugArr[5][3].Trim()) + "')";
                            else
                            { }
                            break;
                        // Province and city (rows 6 and 7) use bare column names with no table
                        // prefix. They resolve only if exactly one table in the procedure's query
                        // has a column with that name.
                        case "استان تامین کننده":
                            if (JugArr[6][0].Trim() != "")//مساوی
                                Where += "AND(Name_Ostan=N'" + Sql_Text(JugArr[6][0].Trim()) + "')";
                            else if (JugArr[6][1].Trim() != "")//شروع با ...
                                Where += "AND(Name_Ostan LIKE N'" + Sql_Text(JugArr[6][1].Trim()) + "%')";
                            else if (JugArr[6][2].Trim() != "")//شامل 
                                Where += "AND(Name_Ostan LIKE N'%" + Sql_Text(JugArr[6][2].Trim()) + "%')";
                            else if (JugArr[6][3].Trim() != "")//شروع با ..... و پایان با ...
                                Where += "AND(Name_Ostan LIKE N'" + Sql_Text(JugArr[6][3].Trim()) + "')";
                            else
                            { }
                            break;
                        // The city clause is joined to the province clause with AND, so when both
                        // are chosen a row must match each. A city from a different province then
                        // gives no rows.
                        case "شهر تامین کننده":
                            if (JugArr[7][0].Trim() != "")//مساوی
                                Where += "AND(Name_SharOstan=N'" + Sql_Text(JugArr[7][0].Trim()) + "')";
                            else if (JugArr[7][1].Trim() != "")//شروع با ...
                                Where += "AND(Name_SharOstan LIKE N'" + Sql_Text(JugArr[7][1].Trim()) + "%')";
                            else if (JugArr[7][2].Trim() != "")//شامل 
                                Where += "AND(Name_SharOstan LIKE N'%" + Sql_Text(JugArr[7][2].Trim()) + "%')";
                            else if (JugArr[7][3].Trim() != "")//شروع با ..... و پایان با ...
                                Where += "AND(Name_SharOstan LIKE N'" + Sql_Text(JugArr[7][3].Trim()) + "')";
                            else
                            { }
                            break;
                        // Row 8 filters on Desc_F_Kh. The pattern slot (index 3) goes into LIKE as
                        // typed, so the user supplies the wildcards. For example, A%Z keeps text
                        // that starts with A and ends with Z.
                        case "شرح":
                            if (JugArr[8][0].Trim() != "")//مساوی
                                Where += "AND(Desc_F_Kh=N'" + Sql_Text(JugArr[8][0].Trim()) + "')";
                            else if (JugArr[8][1].Trim() != "")//شروع با ...
                                Where += "AND(Desc_F_Kh LIKE N'" + Sql_Text(JugArr[8][1].Trim()) + "%')";
                            else if (JugArr[8][2].Trim() != "")//شامل 
                                Where += "AND(Desc_F_Kh LIKE N'%" + Sql_Text(JugArr[8][2].Trim()) + "%')";
                            else if (JugArr[8][3].Trim() != "")//شروع با ..... و پایان با ...
                                Where += "AND(Desc_F_Kh LIKE N'" + Sql_Text(JugArr[8][3].Trim()) + "')";
                            else
                            { }
                            break;
                        // Rows 9 to 19 are numeric and use three slots instead of four: equals,
                        // from and to. Their values pass through Sql_Number and are written into
                        // the clause without quotes.
                        case "شماره رسید انبار":
                            // A value in the equals slot takes priority, and the from/to slots are
                            // then ignored. From and to are independent, so giving only one of
                            // them makes an open-ended range. Both bounds are inclusive.
                            if (JugArr[9][0].Trim() != "")//مساوی
                                Where += "AND(Sh_R_Anb=" + Sql_Number(JugArr[9][0].Trim()) + ")";
                            else //No
                            {
                                // When from is greater than to, the conditions cannot both be true
                                // and no rows match.
                                if (JugArr[9][1].Trim() != "")//از عدد
                                    Where += "AND(Sh_R_Anb>=" + Sql_Number(JugArr[9][1].Trim()) + ")";
                                // For example, from 100 and to 200 add a >= clause and then a <=
                                // clause. A receipt number of 150 passes both, while 250 fails the
                                // upper bound.
                                if (JugArr[9][2].Trim() != "")//تا عدد
                                    Where += "AND(Sh_R_Anb<=" + Sql_Number(JugArr[9][2].Trim()) + ")";
                            }
                            break;
                        // Row 10 filters the order number Sh_Sofa with the same equals-or-range
                        // rule as the receipt number above.
                        case "شماره سفارش":
                            if (JugArr[10][0].Trim() != "")//مساوی
                                Where += "AND(Sh_Sofa=" + Sql_Number(JugArr[10][0].Trim()) + ")";
                            else //No
                            {
                                if (JugArr[10][1].Trim() != "")//از عدد
                                    Where += "AND(Sh_Sofa>=" + Sql_Number(JugArr[10][1].Trim()) + ")";
                                if (JugArr[10][2].Trim() != "")//تا عدد
                                    Where += "AND(Sh_Sofa<=" + Sql_Number(JugArr[10][2].Trim()) + ")";
                            }
                            break;
                        // Row 11 is the cash discount. A slot holding 0 is not blank, so it still
                        // adds a clause. Only an empty or all-space slot skips the filter.
                        case "تخفیف نقدی":
                            if (JugArr[11][0].Trim() != "")//مساوی
                                Where += "AND(Tkh_N_F_Kh=" + Sql_Number(JugArr[11][0].Trim()) + ")";
                            else //No
                            {
                                if (JugArr[11][1].Trim() != "")//از عدد
                                    Where += "AND(Tkh_N_F_Kh>=" + Sql_Number(JugArr[11][1].Trim()) + ")";
                                if (JugArr[11][2].Trim() != "")//تا عدد
                                    Where += "AND(Tkh_N_F_Kh<=" + Sql_Number(JugArr[11][2].Trim()) + ")";
                            }
                            break;
                        // Row 12 applies the same equals-or-range rule to the overall discount
                        // column Tkh_K_F_Kh.
                        case "تخفیف کلی":
                            if (JugArr[12][0].Trim() != "")//مساوی
                                Where += "AND(Tkh_K_F_Kh=" + Sql_Number(JugArr[12][0].Trim()) + ")";
                            else //No
                            {
                                if (JugArr[12][1].Trim() != "")//از عدد
                                    Where += "AND(Tkh_K_F_Kh>=" + Sql_Number(JugArr[12][1].Trim()) + ")";
                                if (JugArr[12][2].Trim() != "")//تا عدد
                                    Where += "AND(Tkh_K_F_Kh<=" + Sql_Number(JugArr[12][2].Trim()) + ")";
                            }
                            break;
                        // Rows 13 to 17 cover tax, duties, cost, amount and remaining balance.
                        // Each uses its own column but identical logic, so a change to the rule
                        // must be repeated in every one of these cases.
                        case "مالیات":
                            if (JugArr[13][0].Trim() != "")//مساوی
                                Where += "AND(JM_F_Kh=" + Sql_Number(JugArr[13][0].Trim()) + ")";
                            else //No
                            {
                                if (JugArr[13][1].Trim() != "")//از عدد
                                    Where += "AND(JM_F_Kh>=" + Sql_Number(JugArr[13][1].Trim()) + ")";
                                if (JugArr[13][2].Trim() != "")//تا عدد
                                    Where += "AND(JM_F_Kh<=" + Sql_Number(JugArr[13][2].Trim()) + ")";
                            }
                            break;
                        case "عوارض":
                            if (JugArr[14][0].Trim() != "")//مساوی
                                Where += "AND(JAv_F_Kh=" + Sql_Number(JugArr[14][0].Trim()) + ")";
                            else //No
                            {
                                if (JugArr[14][1].Trim() != "")//از عدد
                                    Where += "AND(JAv_F_Kh>=" + Sql_Number(JugArr[14][1].Trim()) + ")";
                                if (JugArr[14][2].Trim() != "")//تا عدد
                                    Where += "AND(JAv_F_Kh<=" + Sql_Number(JugArr[14][2].Trim()) + ")";
                            }
                            break;
                        // If the cost equals slot is filled, only the equals clause on J_Hz_F_Kh
                        // is written. Anything in the from and to slots of row 15 is then never
                        // read.
                        case "هزینه":
                            if (JugArr[15][0].Trim() != "")//مساوی
                                Where += "AND(J_Hz_F_Kh=" + Sql_Number(JugArr[15][0].Trim()) + ")";
                            else //No
                            {
                                if (JugArr[15][1].Trim() != "")//از عدد
                                    Where += "AND(J_Hz_F_Kh>=" + Sql_Number(JugArr[15][1].Trim()) + ")";
                                if (JugArr[15][2].Trim() != "")//تا عدد
                                    Where += "AND(J_Hz_F_Kh<=" + Sql_Number(JugArr[15][2].Trim()) + ")";
                            }
                            break;
                        // For example, an amount range of 5000 to 9000 produces two clauses on
                        // J_F_Kh. An invoice of 7000 passes, and one of 9500 fails the upper
                        // bound.
                        case "مبلغ":
                            if (JugArr[16][0].Trim() != "")//مساوی
                                Where += "AND(J_F_Kh=" + Sql_Number(JugArr[16][0].Trim()) + ")";
                            else //No
                            {
                                if (JugArr[16][1].Trim() != "")//از عدد
                                    Where += "AND(J_F_Kh>=" + Sql_Number(JugArr[16][1].Trim()) + ")";
                                if (JugArr[16][2].Trim() != "")//تا عدد
                                    Where += "AND(J_F_Kh<=" + Sql_Number(JugArr[16][2].Trim()) + ")";
                            }
                            break;
                        case "باقیمانده":
                            // Row 17 is the remaining balance BAG_F_Kh. A to bound given alone
                            // keeps every row at or below that value, with no lower limit.
                            if (JugArr[17][0].Trim() != "")//مساوی
                                Where += "AND(BAG_F_Kh=" + Sql_Number(JugArr[17][0].Trim()) + ")";
                            else //No
                            {
                                if (JugArr[17][1].Trim() != "")//از عدد
                                    Where += "AND(BAG_F_Kh>=" + Sql_Number(JugArr[17][1].Trim()) + ")";
                                if (JugArr[17][2].Trim() != "")//تا عدد
                                    Where += "AND(BAG_F_Kh<=" + Sql_Number(JugArr[17][2].Trim()) + ")";
                            }
                            break;
                        // Row 18 filters the invoice number N_F_Kh, which is written without a
                        // table prefix.
                        case "شماره فاکتور":
                            if (JugArr[18][0].Trim() != "")//مساوی
                                Where += "AND(N_F_Kh=" + Sql_Number(JugArr[18][0].Trim()) + ")";
                            else //No
                            {
                                if (JugArr[18][1].Trim() != "")//از عدد
                                    Where += "AND(N_F_Kh>=" + Sql_Number(JugArr[18][1].Trim()) + ")";
                                if (JugArr[18][2].Trim() != "")//تا عدد
                                    Where += "AND(N_F_Kh<=" + Sql_Number(JugArr[18][2].Trim()) + ")";
                            }
                            break;
                        // Row 19 qualifies the column as tbl_F_Kh.ID_tbl_S1. This ties the match
                        // to the invoice table rather than to any other table in the query that
                        // has the same column.
                        case "عطف سند حسابداری":
                            if (JugArr[19][0].Trim() != "")//مساوی
                                Where += "AND(tbl_F_Kh.ID_tbl_S1=" + Sql_Number(JugArr[19][0].Trim()) + ")";
                            else //No
                            {
                                if (JugArr[19][1].Trim() != "")//از عدد
                                    Where += "AND(tbl_F_Kh.ID_tbl_S1>=" + Sql_Number(JugArr[19][1].Trim()) + ")";
                                if (JugArr[19][2].Trim() != "")//تا عدد
                                    Where += "AND(tbl_F_Kh.ID_tbl_S1<=" + Sql_Number(JugArr[19][2].Trim()) + ")";
                            }
                            break;
                        // Rows 20 and 21 are date criteria. Before a slot is used, it must pass
                        // two checks: it is not blank, and it is not the empty-mask text.
                        case "تاریخ فاکتور":
                            // "/  /" is what the date mask shows when nothing has been typed, so
                            // it is treated as empty just like "". Dates are compared as text, so
                            // the range works only if the stored format sorts in date order.
                            if (JugArr[20][0].Trim() != "" && JugArr[20][0].Trim() != "/  /")//مساوی
                                Where += "AND(Date_F_Kh=N'" + Sql_Text(JugArr[20][0].Trim()) + "')";
                            else //No
                            {
                                // With only the from slot filled, every invoice date whose text
                                // sorts at or after it is kept, with no upper limit. Filling only
                                // the to slot works the same way in the other direction.
                                if (JugArr[20][1].Trim() != "" && JugArr[20][1].Trim() != "/  /")//از
                                    Where += "AND(Date_F_Kh>='" + Sql_Text(JugArr[20][1].Trim()) + "')";
                                if (JugArr[20][2].Trim() != "" && JugArr[20][2].Trim() != "/  /")//تا
                                    Where += "AND(Date_F_Kh<='" + Sql_Text(JugArr[20][2].Trim()) + "')";
                            }
                            break;
                        // Row 21 applies the same date logic to Date_C_F_Kh, separately from the
                        // invoice date above. When both are chosen, their clauses are ANDed and
                        // both must hold.
                        case "تاریخ ثبت فاکتور":
                            if (JugArr[21][0].Trim() != "" && JugArr[21][0].Trim() != "/  /")//مساوی
                                Where += "AND(Date_C_F_Kh=N'" + Sql_Text(JugArr[21][0].Trim()) + "')";
                            else //No
                            {
                                if (JugArr[21][1].Trim() != "" && JugArr[21][1].Trim() != "/  /")//از
                                    Where += "AND(Date_C_F_Kh>='" + Sql_Text(JugArr[21][1].Trim()) + "')";
                                if (JugArr[21][2].Trim() != "" && JugArr[21][2].Trim() != "/  /")//تا
                                    Where += "AND(Date_C_F_Kh<='" + Sql_Text(JugArr[21][2].Trim()) + "')";
                            }
                            break;
                        // Row 22 holds two flags, and slot 0 wins when both are true.
                        // Convert.ToBoolean throws if either slot holds text other than a boolean,
                        // and the catch below reports it.
                        case "فاکتور های کنترل شده/نشده":
                            // The control flag is stored as the text 'True' or 'False'. If neither
                            // option is ticked, no condition is added.
                            if (Convert.ToBoolean(JugArr[22][0]))//فاکتورهای کنترل شده
                                Where += "AND(Controled_F_Kh=N'True')";
                            else if (Convert.ToBoolean(JugArr[22][1]))//فاکتورهای کنترل نشده
                                Where += "AND(Controled_F_Kh=N'False')";
                            else
                            { }
                            break;
                        // Row 23 follows the same two-flag rule as row 22 on the Haz_Shekan
                        // column, checking slot 0 before slot 1.
                        case "هزینه سرشکن شده/نشده":
                            // The cost-distribution flag is stored as the text 'True' or 'False',
                            // the same as the control flag.
                            if (Convert.ToBoolean(JugArr[23][0]))//سرشکن شده
                                Where += "AND(Haz_Shekan=N'True')";
                            else if (Convert.ToBoolean(JugArr[23][1]))//سرشکن نشده
                                Where += "AND(Haz_Shekan=N'False')";
                            else
                            { }
                            break;
                        case "به فاکتور خرید تبدیل شده/نشده":
                            // This criterion adds no condition, even when it is selected.
                            break;
                        // Row 25's id is written into the query as the parsed int, not as the
                        // typed text. For example, 07 appears as 7.
                        case "صادر کننده":
                            // The first slot says whether to limit results to one user. The second
                            // slot must then hold an integer user id. If it does not, int.Parse
                            // throws, and the error is reported by the catch below.
                            if (Convert.ToBoolean(JugArr[25][0]))//فاکتورهای کاربر خاصی یا همه
                                Where += "AND(tbl_F_Kh.ID_tbl_Users=" + int.Parse(JugArr[25][1]) + ")";
                            else
                            { }
                            break;
                    }
                }
                // This is always appended, whatever the user selected, so suspended invoices never
                // appear in this report.
                Where += "AND(tbl_F_Kh.Is_Suspend_F_Kh=N'False')";
                // The filter is limited to the current fiscal year through Global_ID_tbl_SalMaly.
                // The form name is passed along with it.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Hajm_Kharid", "Hajm_Kharid_Ba_Factor", 0, Global_ID_tbl_SalMaly, Where, "frmTaminKonandegan_Anbar");
            }
            catch (Exception x)
            {
                // Only the exception's message is shown, with a single OK button, and the layout
                // is right-aligned.
                _ = FarsiMessageBox.MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                          MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
