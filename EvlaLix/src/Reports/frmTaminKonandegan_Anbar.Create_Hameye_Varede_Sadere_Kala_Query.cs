/*
 * Builds a per-item stock balance report from the search choices held in ListKala and JugArr, runs
 * it through Kharid_class.select and leaves the result in dtSearch. Conditions on the item itself
 * collect in the shared Where field and decide which items appear. The date-range choice is copied
 * into eighteen separate fragments, one for each dated outer apply, because the source tables name
 * their date columns differently. The query first gathers the distinct items used in tbl_F_Aglm or
 * tbl_TF_Kala for the fiscal year in ClassLayer.GlobalVars.Global_ID_tbl_SalMaly. One outer apply
 * per source table then sums value and quantity, and the outer select nets these into remaining
 * balances. Any exception is caught and shown in a message box, so a failed run leaves dtSearch as
 * it was.
 */
namespace EvlaLix.Reports
{
    public partial class frmTaminKonandegan_Anbar
    {
        /// <summary>
        /// Builds the per-item stock report for the current fiscal year and stores it in dtSearch.
        /// Each row holds opening balances, debit (incoming) and credit (outgoing) totals in value
        /// and quantity, and the remaining balance on whichever side is larger. Filter values come
        /// from JugArr, one row per entry of ListKala.
        /// </summary>
        private void Create_Hameye_Varede_Sadere_Kala_BaMablagh_Baha_Query()
        {
            // Any failure lands in the catch below and is reported there rather than reaching the
            // caller: a missing JugArr row, a null entry, text that Convert.ToBoolean cannot read,
            // or a SQL error from the query.
            try
            {
                // Prepares user text for the N'...' and '...' literals it is spliced into: the
                // value is trimmed and each single quote is doubled, so ab'c becomes ab''c, which
                // SQL Server reads back as ab'c.
                string Sql_Value(string value)
                {
                    // Trim runs before the quotes are doubled, so leading and trailing spaces
                    // never reach the SQL; a null value throws here and ends in the catch.
                    return value.Trim().Replace("'", "''");
                }

                // F_Kh holds the date conditions for the purchase sum over tbl_F_Kh (Date_F_Kh).
                // Each of these eighteen strings starts empty, is filled only by the date-range
                // case and is appended to exactly one outer apply, so with no date filter every
                // source is summed over the whole fiscal year.
                string F_Kh = "";
                // Date conditions on Dte_BB for the tbl_BB credit sum.
                string BB_Haz = "";
                // Date conditions on Dt_F for the tbl_FF credit sum; the suspend condition is
                // appended after the loop.
                string F_Kh_Haz = "";
                // Date conditions on Dt_FBB for the tbl_FBB debit sum.
                string FBB_Haz = "";
                // Date conditions on Dt_Z for the tbl_Z credit sum.
                string Z_Haz = "";
                // Conditions on tbl_Anb_G.Dt for the tbl_Anb_G rows typed Ezafi_Anbar, which count
                // as debit.
                string Anbar_Anbar = "";
                // Conditions on tbl_Anb_G.Dt again, this time for the rows typed Kasr_Anbar, which
                // count as credit; every branch below writes the same text here as into
                // Anbar_Anbar.
                string Anbar_Anbar_BB_Haz = "";
                // Conditions on tbl_Am_D_Nz_Ma.Dt_AM for its debit sum; the column is
                // table-qualified in the fragment.
                string Anbar_Am_D_Nz_Ma = "";
                // Conditions on tbl_BAm_D_Nz_Ma.Dt_AM for its credit sum.
                string Anbar_BAm_D_Nz_Ma = "";
                // Conditions on Dt_Daryaft_Tld for the tbl_Daryaft_Tld debit sum.
                string Anbar_Daryaft_Tld = "";
                // Conditions on Dt_Send_Tld for the tbl_Send_Tld credit sum.
                string Anbar_Send_Tld = "";
                // Conditions on Dt_Daryaft_Tld_Sofaresh for the tbl_Daryaft_Tld_Sofaresh debit
                // sum.
                string Anbar_Daryaft_Tld_Sofaresh = "";
                // Conditions for the tbl_Send_Tld_Sofaresh credit sum, written against Dt_Begin.
                string Anbar_Send_Tld_Sofaresh = "";
                // Conditions on Dt_TK_Tld for the tbl_TK_Tld rows typed tbl_TK_Tld_Dr, which count
                // as debit.
                string Anbar_TK_Tld_Dr = "";
                // Same column and same text as Anbar_TK_Tld_Dr, but used for the tbl_TK_Tld rows
                // typed tbl_TK_Tld_snd, which count as credit.
                string Anbar_TK_Tld_Snd = "";
                // Conditions on Dt_BS_Tld for the tbl_BS_Tld credit sum.
                string Anbar_BS_Tld = "";
                // Conditions on Dt_DS_Tld for the tbl_DS_Tld debit sum.
                string Anbar_DS_Tld = "";
                // Conditions on Dt_Masraf for the tbl_Masraf credit sum.
                string Anbar_Masraf = "";

                // Where is a class field, so it is reset here; otherwise a second run would still
                // carry the previous run's conditions. It is spliced into both branches of the
                // item union, so every condition must name columns that both joins can reach.
                Where = "";

                // i is a class-level field, not a local, used here as the loop counter. Only
                // criteria whose label is present in ListKala are processed; values left in JugArr
                // for an absent label are ignored.
                for (i = 0; i < ListKala.Items.Count; i++)
                {
                    // The item's ToString text must match a case label exactly; any other text
                    // passes through the switch and adds nothing.
                    string item = ListKala.Items[i].ToString();

                    // Each case reads one fixed JugArr row, row 0 for Name_Kala through row 9 for
                    // sorting, so the label, not its position in ListKala, decides which row is
                    // used.
                    switch (item)
                    {
                        // The four text slots are tried in order and only the first non-blank one
                        // is used. Slot 0 gives an exact match, slot 1 a prefix LIKE (value%),
                        // slot 2 a contains LIKE (%value%), and slot 3 goes to LIKE as typed, so
                        // any % or _ the user enters acts as a wildcard. For example, slots "",
                        // "ab", "x", "" yield AND(Name_Kala LIKE N'ab%'), and slot 2 is ignored.
                        case "نام کالا":
                            {
                                //مساوی
                                if (JugArr[0][0].Trim() != "")
                                    Where = Where + "AND(Name_Kala=N'" + Sql_Value(JugArr[0][0]) + "')";
                                //شروع با
                                else
                                    if (JugArr[0][1].Trim() != "")
                                    Where = Where + "AND(Name_Kala LIKE N'" + Sql_Value(JugArr[0][1]) + "%')";
                                //دارای
                                else
                                    if (JugArr[0][2].Trim() != "")
                                    Where = Where + "AND(Name_Kala LIKE N'%" + Sql_Value(JugArr[0][2]) + "%')";
                                else
                                    if (JugArr[0][3].Trim() != "")
                                    Where = Where + "AND(Name_Kala LIKE N'" + Sql_Value(JugArr[0][3]) + "')";
                            }
                            break;

                        // Same first-non-blank rule as the Name_Kala case, applied to Code_Kala
                        // with JugArr row 1.
                        case "کد کالا":
                            {
                                //مساوی
                                if (JugArr[1][0].Trim() != "")
                                    Where = Where + "AND(Code_Kala=N'" + Sql_Value(JugArr[1][0]) + "')";
                                //شروع با
                                else
                                    if (JugArr[1][1].Trim() != "")
                                    Where = Where + "AND(Code_Kala LIKE N'" + Sql_Value(JugArr[1][1]) + "%')";
                                //دارای
                                else
                                    if (JugArr[1][2].Trim() != "")
                                    Where = Where + "AND(Code_Kala LIKE N'%" + Sql_Value(JugArr[1][2]) + "%')";
                                else
                                    if (JugArr[1][3].Trim() != "")
                                    Where = Where + "AND(Code_Kala LIKE N'" + Sql_Value(JugArr[1][3]) + "')";
                            }
                            break;

                        // Same rule for BarCode_Kala with JugArr row 2.
                        case "بارکد1":
                            {
                                //مساوی
                                if (JugArr[2][0].Trim() != "")
                                    Where = Where + "AND(BarCode_Kala=N'" + Sql_Value(JugArr[2][0]) + "')";
                                //شروع با
                                else
                                    if (JugArr[2][1].Trim() != "")
                                    Where = Where + "AND(BarCode_Kala LIKE N'" + Sql_Value(JugArr[2][1]) + "%')";
                                //دارای
                                else
                                    if (JugArr[2][2].Trim() != "")
                                    Where = Where + "AND(BarCode_Kala LIKE N'%" + Sql_Value(JugArr[2][2]) + "%')";
                                else
                                    if (JugArr[2][3].Trim() != "")
                                    Where = Where + "AND(BarCode_Kala LIKE N'" + Sql_Value(JugArr[2][3]) + "')";
                            }
                            break;

                        // Same rule for BarCode_Kala2 with JugArr row 3.
                        case "بارکد2":
                            {
                                //مساوی
                                if (JugArr[3][0].Trim() != "")
                                    Where = Where + "AND(BarCode_Kala2=N'" + Sql_Value(JugArr[3][0]) + "')";
                                //شروع با
                                else
                                    if (JugArr[3][1].Trim() != "")
                                    Where = Where + "AND(BarCode_Kala2 LIKE N'" + Sql_Value(JugArr[3][1]) + "%')";
                                //دارای
                                else
                                    if (JugArr[3][2].Trim() != "")
                                    Where = Where + "AND(BarCode_Kala2 LIKE N'%" + Sql_Value(JugArr[3][2]) + "%')";
                                else
                                    if (JugArr[3][3].Trim() != "")
                                    Where = Where + "AND(BarCode_Kala2 LIKE N'" + Sql_Value(JugArr[3][3]) + "')";
                            }
                            break;

                        // Only slot 1 of row 4 is read, and a blank, zero or non-numeric value
                        // adds no condition. The value is parsed to long and written back with
                        // ToString, so only a plain integer reaches the SQL: " 12 " becomes
                        // AND(tbl_Kala.ID_tbl_G_Tee=12).
                        case "گروه کالا":
                            {
                                //مساوی
                                if (JugArr[4][1].Trim() != "" && JugArr[4][1].Trim() != "0" && long.TryParse(JugArr[4][1].Trim(), out long ID_G_Tee))
                                    Where = Where + "AND(tbl_Kala.ID_tbl_G_Tee=" + ID_G_Tee.ToString() + ")";
                            }
                            break;

                        // Same first-non-blank rule for Sazande_Kala with JugArr row 5.
                        case "شرکت سازنده":
                            {
                                //مساوی
                                if (JugArr[5][0].Trim() != "")
                                    Where = Where + "AND(Sazande_Kala=N'" + Sql_Value(JugArr[5][0]) + "')";
                                //شروع با
                                else
                                    if (JugArr[5][1].Trim() != "")
                                    Where = Where + "AND(Sazande_Kala LIKE N'" + Sql_Value(JugArr[5][1]) + "%')";
                                //دارای
                                else
                                    if (JugArr[5][2].Trim() != "")
                                    Where = Where + "AND(Sazande_Kala LIKE N'%" + Sql_Value(JugArr[5][2]) + "%')";
                                else
                                    if (JugArr[5][3].Trim() != "")
                                    Where = Where + "AND(Sazande_Kala LIKE N'" + Sql_Value(JugArr[5][3]) + "')";
                            }
                            break;

                        // An exact value in slot 0 wins. Otherwise slots 1 and 2 may each add a
                        // bound, giving an open or a closed range. The text /  / is treated like a
                        // blank entry.
                        case "جستجو بر اساس تاریخ ساخت":
                            {
                                //مساوی
                                if (JugArr[6][0].Trim() != "" && JugArr[6][0].Trim() != "/  /")
                                    Where = Where + "AND(D_S_Kala=N'" + Sql_Value(JugArr[6][0]) + "')";
                                else
                                {
                                    // Inclusive lower bound on D_S_Kala; it is added even when the
                                    // upper slot is blank.
                                    if (JugArr[6][1].Trim() != "" && JugArr[6][1].Trim() != "/  /")
                                        Where = Where + "AND(D_S_Kala>='" + Sql_Value(JugArr[6][1]) + "')";
                                    // Inclusive upper bound. With both slots filled as A and B, an
                                    // item must have A <= D_S_Kala <= B to stay in the list.
                                    if (JugArr[6][2].Trim() != "" && JugArr[6][2].Trim() != "/  /")
                                        Where = Where + "AND(D_S_Kala<='" + Sql_Value(JugArr[6][2]) + "')";
                                }
                            }
                            break;

                        // Mirrors the D_S_Kala case for D_E_Kala, reading JugArr row 7.
                        case "جستجو بر اساس تاریخ انقضا":
                            {
                                //مساوی
                                if (JugArr[7][0].Trim() != "" && JugArr[7][0].Trim() != "/  /")
                                    Where = Where + "AND(D_E_Kala=N'" + Sql_Value(JugArr[7][0]) + "')";
                                else
                                {
                                    // Inclusive lower bound on D_E_Kala, independent of the upper
                                    // slot.
                                    if (JugArr[7][1].Trim() != "" && JugArr[7][1].Trim() != "/  /")
                                        Where = Where + "AND(D_E_Kala>='" + Sql_Value(JugArr[7][1]) + "')";
                                    // Inclusive upper bound on D_E_Kala.
                                    if (JugArr[7][2].Trim() != "" && JugArr[7][2].Trim() != "/  /")
                                        Where = Where + "AND(D_E_Kala<='" + Sql_Value(JugArr[7][2]) + "')";
                                }
                            }
                            break;

                        // This case never touches Where, so it removes no items; it only limits
                        // which movements each outer apply sums. The same entered value goes into
                        // all eighteen fragments under each table's own date column, so every
                        // debit and credit total covers the same period. Opening balances from
                        // tbl_TF_Kala get no date condition.
                        case "جستجو بر اساس بازه تاریخی":
                            {
                                //مساوی
                                if (JugArr[8][0].Trim() != "" && JugArr[8][0].Trim() != "/  /")
                                {
                                    // Exact-day match: each fragment gets an equality on its
                                    // table's date column, with the value as an N'' literal.
                                    F_Kh += "AND(Date_F_Kh=N'" + Sql_Value(JugArr[8][0]) + "')";
                                    BB_Haz += "AND(Dte_BB=N'" + Sql_Value(JugArr[8][0]) + "')";
                                    F_Kh_Haz += "AND(Dt_F=N'" + Sql_Value(JugArr[8][0]) + "')";
                                    FBB_Haz += "AND(Dt_FBB=N'" + Sql_Value(JugArr[8][0]) + "')";
                                    Z_Haz += "AND(Dt_Z=N'" + Sql_Value(JugArr[8][0]) + "')";
                                    // tbl_Anb_G is summed twice, once for Ezafi_Anbar rows and
                                    // once for Kasr_Anbar rows, so its condition is kept in two
                                    // fragments with identical text.
                                    Anbar_Anbar += "AND(tbl_Anb_G.Dt=N'" + Sql_Value(JugArr[8][0]) + "')";
                                    Anbar_Anbar_BB_Haz += "AND(tbl_Anb_G.Dt=N'" + Sql_Value(JugArr[8][0]) + "')";
                                    Anbar_Am_D_Nz_Ma += "AND(tbl_Am_D_Nz_Ma.Dt_AM=N'" + Sql_Value(JugArr[8][0]) + "')";
                                    Anbar_BAm_D_Nz_Ma += "AND(tbl_BAm_D_Nz_Ma.Dt_AM=N'" + Sql_Value(JugArr[8][0]) + "')";
                                    Anbar_Daryaft_Tld += "AND(Dt_Daryaft_Tld=N'" + Sql_Value(JugArr[8][0]) + "')";
                                    Anbar_Send_Tld += "AND(Dt_Send_Tld=N'" + Sql_Value(JugArr[8][0]) + "')";
                                    Anbar_Daryaft_Tld_Sofaresh += "AND(Dt_Daryaft_Tld_Sofaresh=N'" + Sql_Value(JugArr[8][0]) + "')";
                                    // tbl_Send_Tld_Sofaresh is matched on Dt_Begin, unlike the
                                    // other tables, whose date columns carry their own table's
                                    // name.
                                    Anbar_Send_Tld_Sofaresh += "AND(Dt_Begin=N'" + Sql_Value(JugArr[8][0]) + "')";
                                    // Both transfer directions read tbl_TK_Tld.Dt_TK_Tld; their
                                    // outer applies differ only in the Type_tbl_F value they join
                                    // on.
                                    Anbar_TK_Tld_Dr += "AND(Dt_TK_Tld=N'" + Sql_Value(JugArr[8][0]) + "')";
                                    Anbar_TK_Tld_Snd += "AND(Dt_TK_Tld=N'" + Sql_Value(JugArr[8][0]) + "')";
                                    Anbar_BS_Tld += "AND(Dt_BS_Tld=N'" + Sql_Value(JugArr[8][0]) + "')";
                                    Anbar_DS_Tld += "AND(Dt_DS_Tld=N'" + Sql_Value(JugArr[8][0]) + "')";
                                    Anbar_Masraf += "AND(Dt_Masraf=N'" + Sql_Value(JugArr[8][0]) + "')";
                                }
                                else
                                {
                                    // Start of the period, inclusive. Each bound is added on its
                                    // own, so a start value alone counts everything from that day
                                    // onward within the fiscal year.
                                    if (JugArr[8][1].Trim() != "" && JugArr[8][1].Trim() != "/  /")
                                    {
                                        F_Kh += "AND(Date_F_Kh>='" + Sql_Value(JugArr[8][1]) + "')";
                                        BB_Haz += "AND(Dte_BB>='" + Sql_Value(JugArr[8][1]) + "')";
                                        F_Kh_Haz += "AND(Dt_F>='" + Sql_Value(JugArr[8][1]) + "')";
                                        FBB_Haz += "AND(Dt_FBB>='" + Sql_Value(JugArr[8][1]) + "')";
                                        Z_Haz += "AND(Dt_Z>='" + Sql_Value(JugArr[8][1]) + "')";
                                        // Ezafi_Anbar and Kasr_Anbar rows both read tbl_Anb_G.Dt,
                                        // so the bound is written twice with the same text.
                                        Anbar_Anbar += "AND(tbl_Anb_G.Dt>='" + Sql_Value(JugArr[8][1]) + "')";
                                        Anbar_Anbar_BB_Haz += "AND(tbl_Anb_G.Dt>='" + Sql_Value(JugArr[8][1]) + "')";
                                        Anbar_Am_D_Nz_Ma += "AND(tbl_Am_D_Nz_Ma.Dt_AM>='" + Sql_Value(JugArr[8][1]) + "')";
                                        Anbar_BAm_D_Nz_Ma += "AND(tbl_BAm_D_Nz_Ma.Dt_AM>='" + Sql_Value(JugArr[8][1]) + "')";
                                        Anbar_Daryaft_Tld += "AND(Dt_Daryaft_Tld>='" + Sql_Value(JugArr[8][1]) + "')";
                                        Anbar_Send_Tld += "AND(Dt_Send_Tld>='" + Sql_Value(JugArr[8][1]) + "')";
                                        Anbar_Daryaft_Tld_Sofaresh += "AND(Dt_Daryaft_Tld_Sofaresh>='" + Sql_Value(JugArr[8][1]) + "')";
                                        // Lower bound for tbl_Send_Tld_Sofaresh on its Dt_Begin
                                        // column.
                                        Anbar_Send_Tld_Sofaresh += "AND(Dt_Begin>='" + Sql_Value(JugArr[8][1]) + "')";
                                        Anbar_TK_Tld_Dr += "AND(Dt_TK_Tld>='" + Sql_Value(JugArr[8][1]) + "')";
                                        Anbar_TK_Tld_Snd += "AND(Dt_TK_Tld>='" + Sql_Value(JugArr[8][1]) + "')";
                                        Anbar_BS_Tld += "AND(Dt_BS_Tld>='" + Sql_Value(JugArr[8][1]) + "')";
                                        Anbar_DS_Tld += "AND(Dt_DS_Tld>='" + Sql_Value(JugArr[8][1]) + "')";
                                        Anbar_Masraf += "AND(Dt_Masraf>='" + Sql_Value(JugArr[8][1]) + "')";
                                    }

                                    // End of the period, inclusive. When slots 1 and 2 are both
                                    // filled, each fragment carries two conditions, for example
                                    // AND(Dt_Z>='A')AND(Dt_Z<='B').
                                    if (JugArr[8][2].Trim() != "" && JugArr[8][2].Trim() != "/  /")
                                    {
                                        F_Kh += "AND(Date_F_Kh<='" + Sql_Value(JugArr[8][2]) + "')";
                                        BB_Haz += "AND(Dte_BB<='" + Sql_Value(JugArr[8][2]) + "')";
                                        F_Kh_Haz += "AND(Dt_F<='" + Sql_Value(JugArr[8][2]) + "')";
                                        FBB_Haz += "AND(Dt_FBB<='" + Sql_Value(JugArr[8][2]) + "')";
                                        Z_Haz += "AND(Dt_Z<='" + Sql_Value(JugArr[8][2]) + "')";
                                        // Upper bound for both tbl_Anb_G sums, again in two
                                        // identical fragments.
                                        Anbar_Anbar += "AND(tbl_Anb_G.Dt<='" + Sql_Value(JugArr[8][2]) + "')";
                                        Anbar_Anbar_BB_Haz += "AND(tbl_Anb_G.Dt<='" + Sql_Value(JugArr[8][2]) + "')";
                                        Anbar_Am_D_Nz_Ma += "AND(tbl_Am_D_Nz_Ma.Dt_AM<='" + Sql_Value(JugArr[8][2]) + "')";
                                        Anbar_BAm_D_Nz_Ma += "AND(tbl_BAm_D_Nz_Ma.Dt_AM<='" + Sql_Value(JugArr[8][2]) + "')";
                                        Anbar_Daryaft_Tld += "AND(Dt_Daryaft_Tld<='" + Sql_Value(JugArr[8][2]) + "')";
                                        Anbar_Send_Tld += "AND(Dt_Send_Tld<='" + Sql_Value(JugArr[8][2]) + "')";
                                        Anbar_Daryaft_Tld_Sofaresh += "AND(Dt_Daryaft_Tld_Sofaresh<='" + Sql_Value(JugArr[8][2]) + "')";
                                        // Upper bound for tbl_Send_Tld_Sofaresh on Dt_Begin.
                                        Anbar_Send_Tld_Sofaresh += "AND(Dt_Begin<='" + Sql_Value(JugArr[8][2]) + "')";
                                        Anbar_TK_Tld_Dr += "AND(Dt_TK_Tld<='" + Sql_Value(JugArr[8][2]) + "')";
                                        Anbar_TK_Tld_Snd += "AND(Dt_TK_Tld<='" + Sql_Value(JugArr[8][2]) + "')";
                                        Anbar_BS_Tld += "AND(Dt_BS_Tld<='" + Sql_Value(JugArr[8][2]) + "')";
                                        Anbar_DS_Tld += "AND(Dt_DS_Tld<='" + Sql_Value(JugArr[8][2]) + "')";
                                        Anbar_Masraf += "AND(Dt_Masraf<='" + Sql_Value(JugArr[8][2]) + "')";
                                    }
                                }
                            }
                            break;

                        case "مرتب سازی نتیجه جستجو":
                            {
                                if (System.Convert.ToBoolean(JugArr[9][0]))
                                    Where = Where + " order by Datee";
                                else
                                    if (System.Convert.ToBoolean(JugArr[9][1]))
                                    Where = Where + " order by t.Datee,t.ID_tbl_F_Aglm";
                                else
                                if (System.Convert.ToBoolean(JugArr[9][2]))
                                    Where = Where + " order by t.ID_tbl_F_Aglm";
                                else
                                if (System.Convert.ToBoolean(JugArr[9][3]) && Type_Call_This_Page != "MKala")
                                    Where = Where + " order by NF";

                            }
                            break;
                    }
                }

                // Added after the loop, so it applies whether or not a date filter was chosen:
                // only tbl_F_Kh rows whose Is_Suspend_F_Kh equals N'False' count toward
                // Bed_Kharid.
                F_Kh += (" AND(tbl_F_Kh.Is_Suspend_F_Kh=N'False')");
                // The same kind of header-level condition for tbl_FF: only rows with Spnd_F equal
                // to N'False' reach Bes_FF. The other sources rely only on tbl_F_Aglm.Spnd_tbl_F=0
                // inside their apply.
                F_Kh_Haz += (" AND(tbl_FF.Spnd_F=N'False')");

                // t1 takes the union of items used in tbl_F_Aglm and in tbl_TF_Kala for the fiscal
                // year, filtered by Where. Because union drops duplicates, an item found in both
                // appears once. Each outer apply is an aggregate without group by, so it returns
                // exactly one row per item. Every sum is wrapped in iif(... is null,0,...), so an
                // item with no movements gets zeros rather than NULL, and the long additions never
                // turn NULL.
                dtSearch = Kharid_class.select(@"select *,
	   case when (Bed_Ta_Konon+Bed_Aval)>(Bes_Ta_Konon+Bes_Aval)
	   then (Bed_Ta_Konon+Bed_Aval)-(Bes_Ta_Konon+Bes_Aval)
	   else 0
	   end Bed_Mnd,
	   case when (Bes_Ta_Konon+Bes_Aval)>(Bed_Ta_Konon+Bed_Aval)
	   then (Bes_Ta_Konon+Bes_Aval)-(Bed_Ta_Konon+Bed_Aval)
	   else 0
	   end Bes_Mnd,
	   
	   case when (Bed_Tedad_Konon+Bed_Tedad_Aval)>(Bes_Tedad_Konon+Bes_Tedad_Aval)
	   then (Bed_Tedad_Konon+Bed_Tedad_Aval)-(Bes_Tedad_Konon+Bes_Tedad_Aval)
	   else 0
	   end Bed_Tedad_Mnd,
	   case when (Bes_Tedad_Konon+Bes_Tedad_Aval)>(Bed_Tedad_Konon+Bed_Tedad_Aval)
	   then (Bes_Tedad_Konon+Bes_Tedad_Aval)-(Bed_Tedad_Konon+Bed_Tedad_Aval)
	   else 0
	   end Bes_Tedad_Mnd
from
(
	    select  Name_Kala,Code_Kala,
			    Bed_Aval,Bes_Aval,Bed_Tedad_Aval,Bes_Tedad_Aval,

			    t_Kharid.Bed_Kharid+t_FBB.Bed_FBB+t_EzafiAnbar.Bed_Ezafi+t_Am_D_Nz_Ma.Bed_Am_D_Nz_Ma+t_Daryaft.Bed_Daryaft+t_Daryaft_Sof.Bed_Daryaft_Sof+t_tbl_TK_Tld_Dr.Bed_Daryaft_TK+t_tbl_DS_Tld_Dr.Bed_DS_Tld as Bed_Ta_Konon,
			    t_Kharid.Bed_Tedad_Kharid+t_FBB.Bed_Tedad_FBB+t_EzafiAnbar.Bed_Tedad_Ezafi+t_Am_D_Nz_Ma.Bed_Tedad_Am_D_Nz_Ma+t_Daryaft.Bed_Tedad_Daryaft+t_Daryaft_Sof.Bed_Tedad_Daryaft_Sof+t_tbl_TK_Tld_Dr.Bed_Tedad_Daryaft_TK+t_tbl_DS_Tld_Dr.Bed_Tedad_DS_Tld as Bed_Tedad_Konon,

			    t_FF.Bes_FF+t_BB.Bes_BB+t_Z.Bes_Z+t_KasrAnbar.Bes_Kasr+t_BAm_D_Nz_Ma.Bes_BAm_D_Nz_Ma+t_Send.Bes_Send+t_Send_Sofa.Bes_Send_Sofa+t_tbl_TK_Tld_snd.Bes_Send_TK+t_tbl_BS_Tld.Bes_BS_Tld+t_tbl_Masraf.Bes_Masraf as Bes_Ta_Konon,
			    t_FF.Bes_Tedad_FF+t_BB.Bes_Tedad_BB+t_Z.Bes_Tedad_Z+t_KasrAnbar.Bes_Tedad_Kasr+t_BAm_D_Nz_Ma.Bes_Tedad_BAm_D_Nz_Ma+t_Send.Bes_Tedad_Send+t_Send_Sofa.Bes_Tedad_Send_Sofa+t_tbl_TK_Tld_snd.Bes_Tedad_Send_TK+t_tbl_BS_Tld.Bes_Tedad_BS_Tld+t_tbl_Masraf.Bes_Tedad_Masraf as Bes_Tedad_Konon
	    from
	    (
	        select tbl_Kala.ID_tbl_Kala,Name_Kala,Code_Kala
	        FROM  tbl_F_Aglm
	        INNER JOIN dbo.tbl_Anbar ON tbl_F_Aglm.ID_tbl_Anbar = tbl_Anbar.ID_tbl_Anbar
	        INNER JOIN dbo.tbl_Kala ON tbl_F_Aglm.ID_tbl_Kala = tbl_Kala.ID_tbl_Kala
	        INNER JOIN dbo.tbl_G_Tee ON tbl_Kala.ID_tbl_G_Tee = tbl_G_Tee.ID_tbl_G_Tee
	        where (tbl_F_Aglm.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + Where + @"group by tbl_Kala.ID_tbl_Kala,Name_Kala,Code_Kala

            union
            select tbl_Kala.ID_tbl_Kala,Name_Kala,Code_Kala
	        FROM  tbl_TF_Kala
	        INNER JOIN dbo.tbl_Anbar ON tbl_TF_Kala.ID_tbl_Anbar = tbl_Anbar.ID_tbl_Anbar
	        INNER JOIN dbo.tbl_Kala ON tbl_TF_Kala.ID_tbl_Kala = tbl_Kala.ID_tbl_Kala
	        INNER JOIN dbo.tbl_G_Tee ON tbl_Kala.ID_tbl_G_Tee = tbl_G_Tee.ID_tbl_G_Tee
	        where (tbl_TF_Kala.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + Where + @"group by tbl_Kala.ID_tbl_Kala,Name_Kala,Code_Kala
        )as t1

        outer apply 
        (
	        select iif(sum(Avl_Fi_Kala*Avl_Td_Kala) is null,0,sum(Avl_Fi_Kala*Avl_Td_Kala)) as Bed_Aval,0  as Bes_Aval,
		           iif(sum(Avl_Td_Kala) is null,0,sum(Avl_Td_Kala)) as Bed_Tedad_Aval,0 as Bes_Tedad_Aval
	        FROM  tbl_TF_Kala
	        where (ID_tbl_Kala=t1.ID_tbl_Kala)AND(ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + "))as t_Aval" + @"
        outer apply
        (
            select iif(sum(Tedad*Fi_Ba_Haz) is null,0,sum(Tedad*Fi_Ba_Haz)) as Bed_Kharid,0  as Bes_Kharid,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_Kharid,0  as Bes_Tedad_Kharid
	        FROM  tbl_F_Kh
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_F_Kh.ID_tbl_F_Kh = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Kh.Type_tbl_F = tbl_F_Aglm.Type_tbl_F
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_F_Kh.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + F_Kh + ")as t_Kharid" + @"
        outer apply
        (
            select iif(sum(Tedad*Fi_Ba_Haz) is null,0,sum(Tedad*Fi_Ba_Haz)) as Bed_FBB,0  as Bes_FBB,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_FBB,0  as Bes_Tedad_FBB
	        FROM  tbl_FBB
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_FBB.ID_tbl_FBB = dbo.tbl_F_Aglm.ID_tbl_F and tbl_FBB.Type_tbl_F = tbl_F_Aglm.Type_tbl_F
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_FBB.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + FBB_Haz + ")as t_FBB" + @"
        outer apply
        (
            select iif(sum(Tedad*Fi_Ba_Haz) is null,0,sum(Tedad*Fi_Ba_Haz)) as Bed_Am_D_Nz_Ma,0  as Bes_Am_D_Nz_Ma,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_Am_D_Nz_Ma,0  as Bes_Tedad_Am_D_Nz_Ma
	        FROM  tbl_Am_D_Nz_Ma
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Am_D_Nz_Ma.ID_tbl_Am_D_Nz_Ma = dbo.tbl_F_Aglm.ID_tbl_F and tbl_Am_D_Nz_Ma.Type_tbl_F = tbl_F_Aglm.Type_tbl_F
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Am_D_Nz_Ma.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + Anbar_Am_D_Nz_Ma + ")as t_Am_D_Nz_Ma" + @"
        outer apply
        (
            select iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bed_Ezafi,0  as Bes_Ezafi,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_Ezafi,0  as Bes_Tedad_Ezafi
	        FROM  tbl_Anb_G
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Anb_G.ID_tbl_Anb_G = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F ='Ezafi_Anbar'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Anb_G.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + Anbar_Anbar + ")as t_EzafiAnbar" + @"
        outer apply
        (
            select iif(sum(Tedad*Fi_Ba_Haz) is null,0,sum(Tedad*Fi_Ba_Haz)) as Bed_Daryaft,0  as Bes_Daryaft,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_Daryaft,0  as Bes_Tedad_Daryaft
	        FROM  tbl_Daryaft_Tld
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Daryaft_Tld.ID_tbl_Daryaft_Tld = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F ='tbl_Daryaft_Tld'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Daryaft_Tld.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + Anbar_Daryaft_Tld + ")as t_Daryaft" + @"
        outer apply
        (
            select iif(sum(Tedad*Fi_Ba_Haz) is null,0,sum(Tedad*Fi_Ba_Haz)) as Bed_Daryaft_Sof,0  as Bes_Daryaft_Sof,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_Daryaft_Sof,0  as Bes_Tedad_Daryaft_Sof
	        FROM  tbl_Daryaft_Tld_Sofaresh
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Daryaft_Tld_Sofaresh.ID_tbl_Daryaft_Tld_Sofaresh = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F ='tbl_Daryaft_Tld_Sofaresh'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Daryaft_Tld_Sofaresh.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + Anbar_Daryaft_Tld_Sofaresh + ")as t_Daryaft_Sof" + @"
        outer apply
        (
            select iif(sum(Tedad*Fi_Ba_Haz) is null,0,sum(Tedad*Fi_Ba_Haz)) as Bed_Daryaft_TK,0  as Bes_Daryaft_TK,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_Daryaft_TK,0  as Bes_Tedad_Daryaft_TK
	        FROM  tbl_TK_Tld
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_TK_Tld.ID_tbl_TK_Tld = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F ='tbl_TK_Tld_Dr'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_TK_Tld.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + Anbar_TK_Tld_Dr + ")as t_tbl_TK_Tld_Dr" + @"
        outer apply
        (
            select iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bed_DS_Tld,0  as Bes_DS_Tld,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_DS_Tld,0  as Bes_Tedad_DS_Tld
	        FROM  tbl_DS_Tld
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_DS_Tld.ID_tbl_DS_Tld = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F ='tbl_DS_Tld'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_DS_Tld.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + Anbar_DS_Tld + ")as t_tbl_DS_Tld_Dr" + @"
        outer apply 
        (
	        select 0  as Bed_FF,iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bes_FF,
		           0  as Bed_Tedad_FF,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_FF
	        FROM  tbl_FF
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_FF.ID_tbl_FF = dbo.tbl_F_Aglm.ID_tbl_F and tbl_FF.Type_tbl_F = tbl_F_Aglm.Type_tbl_F
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_FF.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + F_Kh_Haz + ")as t_FF" + @"
        outer apply 
        (
	        select 0  as Bed_BB,iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bes_BB,
		           0  as Bed_Tedad_BB,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_BB
	        FROM  tbl_BB
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_BB.ID_tbl_BB = dbo.tbl_F_Aglm.ID_tbl_F and tbl_BB.Type_tbl_F = tbl_F_Aglm.Type_tbl_F
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_BB.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + BB_Haz + ")as t_BB" + @"
        outer apply 
        (
	        select 0  as Bed_Z,iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bes_Z,
		           0  as Bed_Tedad_Z,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_Z
	        FROM  tbl_Z
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Z.ID_tbl_Z = dbo.tbl_F_Aglm.ID_tbl_F and tbl_Z.Type_tbl_F = tbl_F_Aglm.Type_tbl_F
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Z.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + Z_Haz + ")as t_Z " + @"
        outer apply 
        (
	        select 0  as Bed_Kasr,iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bes_Kasr,
		           0  as Bed_Tedad_Kasr,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_Kasr
	        FROM  tbl_Anb_G
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Anb_G.ID_tbl_Anb_G = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F = 'Kasr_Anbar'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Anb_G.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + Anbar_Anbar_BB_Haz + ")as t_KasrAnbar" + @"
        outer apply 
        (
	        select 0  as Bed_BAm_D_Nz_Ma,iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bes_BAm_D_Nz_Ma,
		           0  as Bed_Tedad_BAm_D_Nz_Ma,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_BAm_D_Nz_Ma
	        FROM  tbl_BAm_D_Nz_Ma
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_BAm_D_Nz_Ma.ID_tbl_BAm_D_Nz_Ma = dbo.tbl_F_Aglm.ID_tbl_F and tbl_BAm_D_Nz_Ma.Type_tbl_F = tbl_F_Aglm.Type_tbl_F
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_BAm_D_Nz_Ma.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + Anbar_BAm_D_Nz_Ma + ")as t_BAm_D_Nz_Ma" + @"
        outer apply 
        (
	        select 0  as Bed_Send,iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bes_Send,
		           0  as Bed_Tedad_Send,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_Send
	        FROM  tbl_Send_Tld
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Send_Tld.ID_tbl_Send_Tld = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F = 'tbl_Send_Tld'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Send_Tld.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + Anbar_Send_Tld + ")as t_Send" + @"
        outer apply 
        (
	        select 0  as Bed_Send_Sofa,iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bes_Send_Sofa,
		           0  as Bed_Tedad_Send_Sofa,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_Send_Sofa
	        FROM  tbl_Send_Tld_Sofaresh
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F = 'tbl_Send_Tld_Sofaresh'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Send_Tld_Sofaresh.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + Anbar_Send_Tld_Sofaresh + ")as t_Send_Sofa" + @"
        outer apply 
        (
	        select 0  as Bed_Send_TK,iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bes_Send_TK,
		           0  as Bed_Tedad_Send_TK,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_Send_TK
	        FROM  tbl_TK_Tld
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_TK_Tld.ID_tbl_TK_Tld = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F = 'tbl_TK_Tld_snd'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_TK_Tld.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + Anbar_TK_Tld_Snd + ")as t_tbl_TK_Tld_snd" + @"
        outer apply 
        (
	        select 0  as Bed_BS_Tld,iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bes_BS_Tld,
		           0  as Bed_Tedad_BS_Tld,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_BS_Tld
	        FROM  tbl_BS_Tld
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_BS_Tld.ID_tbl_BS_Tld = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F = 'tbl_BS_Tld'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_BS_Tld.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + Anbar_BS_Tld + ")as t_tbl_BS_Tld" + @"
        outer apply 
        (
            select 0 as Bed_Masraf,iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bes_Masraf,
                   0 as Bed_Tedad_Masraf,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_Masraf
            FROM  tbl_Masraf
            INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Masraf.ID_tbl_Masraf = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F = 'tbl_Masraf'
            where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Masraf.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + Anbar_Masraf + ")as t_tbl_Masraf" + @"
)as t");
            }
            catch (System.Exception exx)
            {
                // The exception message is shown as-is in a right-aligned dialog with one OK
                // button. Nothing is rethrown, and dtSearch keeps whatever it held before this
                // call.
                FarsiMessageBox.MsgBox.ShowMessage(0, exx.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }
    }
}
