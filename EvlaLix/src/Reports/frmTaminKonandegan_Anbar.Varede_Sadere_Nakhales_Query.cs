/*
 * Builds a stock balance per item for the current fiscal year by turning the user's search inputs
 * into SQL text and running one large query, whose result table is stored in dtSearch. The
 * captions listed in ListKala choose which rows of JugArr are read. Item filters collect in the
 * shared Where field, and a date range becomes one condition string per movement source. The query
 * lists every item that has document lines or opening-stock rows in the year, sums value and
 * quantity per source with one outer apply each, and nets debit against credit in the outer
 * select. The loop counter i and Where are form members, so both keep their last values after the
 * call.
 */
using ClassLayer;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using DataLayer;
using System;
using System.Windows.Forms;

namespace EvlaLix.Reports
{
    public partial class frmTaminKonandegan_Anbar : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Doubling single quotes keeps a value inside its N'...' literal. The value is also
        /// trimmed, so leading and trailing spaces are never matched.
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Trimming happens before the quotes are doubled, so an input of " ab'c " comes back
            // as "ab''c". Every caller in this file trims the same value in its emptiness test
            // first, so a null never reaches this method from here; a null would make Trim throw.
            return value.Trim().Replace("'", "''");
        }


        /// <summary>
        /// Builds and runs the stock summary for the current fiscal year and stores the result in
        /// dtSearch. If building or running the query fails, dtSearch keeps its previous value and
        /// the error is shown to the user.
        /// </summary>
        private void Create_Hameye_Varede_Sadere_Kala_BaMablagh_Nakhales_Query()
        {
            // A single try covers building the query and running it. An index error from a JugArr
            // row that is shorter than a case expects, a failed Convert.ToBoolean, or a database
            // error all end in the catch below.
            try
            {
                // Each string holds the date conditions for one movement source. Every string
                // starts empty, so an empty string means no date limit for that source.
                string con_F_Kh_Tdl = "";
                // Used by the tbl_BB apply on the credit side, filtered on Dte_BB.
                string con_BB = "";
                // Used by the tbl_FF apply on the credit side, filtered on Dt_F. Like
                // con_F_Kh_Tdl, it later receives a header suspend test.
                string con_FF_Tdl = "";
                // Used by the tbl_FBB apply on the debit side, filtered on Dt_FBB.
                string con_BBef_Tdl_FBB = "";
                // Used by the tbl_Z apply on the credit side, filtered on Dt_Z.
                string con_Z_Avl = "";
                // Used by the apply over tbl_Anb_G rows whose line type is 'Ezafi_Anbar', on the
                // debit side.
                string con_Anb_G_Tdl = "";
                // Holds the same tbl_Anb_G.Dt bounds as con_Anb_G_Tdl, but it goes into the
                // separate 'Kasr_Anbar' apply on the credit side. The two appliers read the same
                // table, so each needs its own copy.
                string con_Anb_G_BKf = "";
                // Used by the tbl_Am_D_Nz_Ma apply on the debit side, filtered on its Dt_AM
                // column.
                string con_Anb_G_DDa = "";
                // Used by the tbl_BAm_D_Nz_Ma apply on the credit side, also filtered on a column
                // named Dt_AM, but qualified with its own table.
                string con_Anb_G_BDa = "";
                // Used by the tbl_Daryaft_Tld apply. That source values its lines as
                // Tedad*Fi_Ba_Haz rather than the M_KHLS column that the invoice-style sources
                // sum.
                string con_Daryaft_Tle = "";
                // Used by the tbl_Send_Tld apply on the credit side, which values its lines as
                // Tedad*Mnd_Fi.
                string con_Send_Tld = "";
                // Used by the tbl_Daryaft_Tld_Sofaresh apply on the debit side, filtered on
                // Dt_Daryaft_Tld_Sofaresh.
                string con_Daryaft_Sofaresh_Tld = "";
                string con_Begin_Tld = "";
                // Goes to the tbl_TK_Tld apply for lines typed 'tbl_TK_Tld_Dr', on the debit side.
                string con_TK_Tld_Durn = "";
                // Carries the same Dt_TK_Tld bounds as con_TK_Tld_Durn, but it feeds the second
                // tbl_TK_Tld apply, for lines typed 'tbl_TK_Tld_snd', on the credit side.
                string con_TK_Tld_Berun = "";
                // Used by the tbl_BS_Tld apply on the credit side, filtered on Dt_BS_Tld.
                string con_BS_Tld = "";
                // Used by the tbl_DS_Tld apply on the debit side, filtered on Dt_DS_Tld.
                string con_DS_Tld = "";
                // Used by the tbl_Masraf apply on the credit side, filtered on Dt_Masraf.
                string con_Masraf = "";


                // Where is rebuilt from empty on every call, so filters from an earlier run do not
                // carry over into this one.
                Where = "";
                //--------------------------------------------
                for (i = 0; i < ListKala.Items.Count; i++)
                {
                    // Only the filters listed in ListKala are applied. JugArr row N holds
                    // the inputs for the filter with the matching caption, so the captions in
                    // these cases must match the list items exactly.
                    switch (ListKala.Items[i].ToString())
                    {
                        // Every fragment starts with "AND(" and no leading space. It lands right
                        // after the closing parenthesis of the fiscal-year test, so the SQL stays
                        // valid. For example, row 0 = {"", "ab", "x", ""} yields only
                        // AND(Name_Kala LIKE N'ab%'), and the "x" is ignored. If a caption appears
                        // twice in ListKala, its fragment is appended twice.
                        case "نام کالا":
                            {
                                // Each text filter has four modes, tried in this order: exact
                                // match, starts with, contains, and a raw LIKE pattern that the
                                // user supplies. The first non-empty mode wins and the rest are
                                // ignored. In the raw mode, wildcards typed by the user keep their
                                // LIKE meaning.
                                if (JugArr[0][0].Trim() != "")
                                    Where = Where + "AND(Name_Kala=N'" + EscapeSql(JugArr[0][0]) + "')";
                                else if (JugArr[0][1].Trim() != "")
                                    Where = Where + "AND(Name_Kala LIKE N'" + EscapeSql(JugArr[0][1]) + "%')";
                                else if (JugArr[0][2].Trim() != "")
                                    Where = Where + "AND(Name_Kala LIKE N'%" + EscapeSql(JugArr[0][2]) + "%')";
                                else if (JugArr[0][3].Trim() != "")
                                    Where = Where + "AND(Name_Kala LIKE N'" + EscapeSql(JugArr[0][3]) + "')";
                                else { }

                                break;
                            }
                        // The item-code filter reads JugArr row 1 and applies the same four-mode
                        // order to Code_Kala.
                        case "کد کالا":
                            {
                                // A value in the exact field hides the other three. With row 1 =
                                // {"A1", "A", "", ""}, only AND(Code_Kala=N'A1') is produced.
                                // Codes are compared as Unicode text, so "01" and "1" do not match
                                // each other.
                                if (JugArr[1][0].Trim() != "")
                                    Where = Where + "AND(Code_Kala=N'" + EscapeSql(JugArr[1][0]) + "')";
                                else if (JugArr[1][1].Trim() != "")
                                    Where = Where + "AND(Code_Kala LIKE N'" + EscapeSql(JugArr[1][1]) + "%')";
                                else if (JugArr[1][2].Trim() != "")
                                    Where = Where + "AND(Code_Kala LIKE N'%" + EscapeSql(JugArr[1][2]) + "%')";
                                else if (JugArr[1][3].Trim() != "")
                                    Where = Where + "AND(Code_Kala LIKE N'" + EscapeSql(JugArr[1][3]) + "')";
                                else { }

                                break;
                            }
                        // The first barcode filter reads JugArr row 2 and works on BarCode_Kala.
                        case "بارکد1":
                            {
                                // In the contains mode, row 2 column 2 = "123" becomes LIKE
                                // N'%123%', which matches any barcode with 123 anywhere in it.
                                if (JugArr[2][0].Trim() != "")
                                    Where = Where + "AND(BarCode_Kala=N'" + EscapeSql(JugArr[2][0]) + "')";
                                else if (JugArr[2][1].Trim() != "")
                                    Where = Where + "AND(BarCode_Kala LIKE N'" + EscapeSql(JugArr[2][1]) + "%')";
                                else if (JugArr[2][2].Trim() != "")
                                    Where = Where + "AND(BarCode_Kala LIKE N'%" + EscapeSql(JugArr[2][2]) + "%')";
                                else if (JugArr[2][3].Trim() != "")
                                    Where = Where + "AND(BarCode_Kala LIKE N'" + EscapeSql(JugArr[2][3]) + "')";
                                else { }

                                break;
                            }
                        // The second barcode filter reads row 3 and works on BarCode_Kala2. It is
                        // independent of row 2, so if both captions are listed, an item has to
                        // satisfy both conditions.
                        case "بارکد2":
                            {
                                // Same mode order as the other text filters. An entry in the raw
                                // pattern field such as "12_4" keeps "_" as a one-character
                                // wildcard.
                                if (JugArr[3][0].Trim() != "")
                                    Where = Where + "AND(BarCode_Kala2=N'" + EscapeSql(JugArr[3][0]) + "')";
                                else if (JugArr[3][1].Trim() != "")
                                    Where = Where + "AND(BarCode_Kala2 LIKE N'" + EscapeSql(JugArr[3][1]) + "%')";
                                else if (JugArr[3][2].Trim() != "")
                                    Where = Where + "AND(BarCode_Kala2 LIKE N'%" + EscapeSql(JugArr[3][2]) + "%')";
                                else if (JugArr[3][3].Trim() != "")
                                    Where = Where + "AND(BarCode_Kala2 LIKE N'" + EscapeSql(JugArr[3][3]) + "')";
                                else { }

                                break;
                            }
                        // Only column 1 of row 4 is read; column 0 plays no part in the query. The
                        // value from SqlNumber is inserted without quotes.
                        case "گروه کالا":
                            {
                                // A group id of "0" means no group is selected, so no condition is
                                // added. Any other non-empty text passes through SqlNumber, and
                                // text that does not parse becomes NULL. A comparison with NULL
                                // matches no rows.
                                if (JugArr[4][1].Trim() != "" && JugArr[4][1].Trim() != "0")
                                    Where = Where + "AND(tbl_Kala.ID_tbl_G_Tee=" + SqlNumber(JugArr[4][1]) + ")";
                                else { }

                                break;
                            }
                        // The manufacturer filter reads row 5 and applies the four text modes to
                        // Sazande_Kala.
                        case "شرکت سازنده":
                            {
                                // Same precedence as the name filter: the exact value wins, then
                                // starts with, then contains, then the raw pattern.
                                if (JugArr[5][0].Trim() != "")
                                    Where = Where + "AND(Sazande_Kala=N'" + EscapeSql(JugArr[5][0]) + "')";
                                else if (JugArr[5][1].Trim() != "")
                                    Where = Where + "AND(Sazande_Kala LIKE N'" + EscapeSql(JugArr[5][1]) + "%')";
                                else if (JugArr[5][2].Trim() != "")
                                    Where = Where + "AND(Sazande_Kala LIKE N'%" + EscapeSql(JugArr[5][2]) + "%')";
                                else if (JugArr[5][3].Trim() != "")
                                    Where = Where + "AND(Sazande_Kala LIKE N'" + EscapeSql(JugArr[5][3]) + "')";
                                else { }

                                break;
                            }
                        // The production-date filter reads row 6 and acts on D_S_Kala. Because it
                        // goes into Where, it narrows the list of items, not the movements that
                        // are summed.
                        case "جستجو بر اساس تاریخ ساخت":
                            {
                                // The value "/  /" is what an empty date field holds, so it is
                                // treated the same as an empty string. The exact-date test and the
                                // range tests are mutually exclusive here: the exact date wins
                                // when both are filled.
                                if (JugArr[6][0].Trim() != "" && JugArr[6][0].Trim() != "/  /")
                                    Where = Where + "AND(D_S_Kala=N'" + EscapeSql(JugArr[6][0]) + "')";
                                else if ((JugArr[6][1].Trim() != "" && JugArr[6][1].Trim() != "/  /")
                                    || (JugArr[6][2].Trim() != "" && JugArr[6][2].Trim() != "/  /"))
                                {
                                    // Either bound can be given alone, which gives an open-ended
                                    // range. The comparison is on strings, so it orders correctly
                                    // only if stored dates share one zero-padded format.
                                    if (JugArr[6][1].Trim() != "" && JugArr[6][1].Trim() != "/  /")
                                        Where = Where + "AND(D_S_Kala>='" + EscapeSql(JugArr[6][1]) + "')";
                                    // This test is separate from the lower-bound test above it. If
                                    // only the upper field is filled, only the <= condition is
                                    // added.
                                    if (JugArr[6][2].Trim() != "" && JugArr[6][2].Trim() != "/  /")
                                        Where = Where + "AND(D_S_Kala<='" + EscapeSql(JugArr[6][2]) + "')";
                                }

                                break;
                            }
                        // The expiry-date filter reads row 7 and follows the production-date
                        // rules, but on D_E_Kala.
                        case "جستجو بر اساس تاریخ انقضا":
                            {
                                // An exact expiry date wins. When it is set, neither bound below
                                // is read, even if one is filled.
                                if (JugArr[7][0].Trim() != "" && JugArr[7][0].Trim() != "/  /")
                                    Where = Where + "AND(D_E_Kala=N'" + EscapeSql(JugArr[7][0]) + "')";
                                else if ((JugArr[7][1].Trim() != "" && JugArr[7][1].Trim() != "/  /")
                                    || (JugArr[7][2].Trim() != "" && JugArr[7][2].Trim() != "/  /"))
                                {
                                    // The lower bound is added only when the exact field was empty
                                    // or held the blank mask.
                                    if (JugArr[7][1].Trim() != "" && JugArr[7][1].Trim() != "/  /")
                                        Where = Where + "AND(D_E_Kala>='" + EscapeSql(JugArr[7][1]) + "')";
                                    // The upper bound is checked on its own, so either bound alone
                                    // gives an open-ended range.
                                    if (JugArr[7][2].Trim() != "" && JugArr[7][2].Trim() != "/  /")
                                        Where = Where + "AND(D_E_Kala<='" + EscapeSql(JugArr[7][2]) + "')";
                                }

                                break;
                            }
                        // These conditions never touch Where, so a date range limits which
                        // movements are summed but not which items are listed. The opening-value
                        // apply over tbl_TF_Kala gets no date condition. As a result, an item with
                        // no movement in the range still appears, with zero current totals and its
                        // full opening value.
                        case "جستجو بر اساس بازه تاریخی":
                            {
                                // A date range is turned into one condition per source table,
                                // because each document table names its date column differently.
                                // The same bound is written into all of them so that every total
                                // covers the same period. Any new movement source needs its own
                                // condition string added here.
                                if (JugArr[8][0].Trim() != "" && JugArr[8][0].Trim() != "/  /")
                                {
                                    // Each apply sums with no GROUP BY, so it returns one row even
                                    // when the date condition matches nothing. The iif turns that
                                    // row's NULL sums into 0, so the additions in the middle
                                    // select never become NULL.
                                    con_F_Kh_Tdl = con_F_Kh_Tdl + "AND(Date_F_Kh=N'" + EscapeSql(JugArr[8][0]) + "')";
                                    con_BB = con_BB + "AND(Dte_BB=N'" + EscapeSql(JugArr[8][0]) + "')";
                                    con_FF_Tdl = con_FF_Tdl + "AND(Dt_F=N'" + EscapeSql(JugArr[8][0]) + "')";
                                    con_BBef_Tdl_FBB = con_BBef_Tdl_FBB + "AND(Dt_FBB=N'" + EscapeSql(JugArr[8][0]) + "')";
                                    con_Z_Avl = con_Z_Avl + "AND(Dt_Z=N'" + EscapeSql(JugArr[8][0]) + "')";
                                    // The Ezafi and Kasr appliers both filter on tbl_Anb_G.Dt, so
                                    // these two lines receive identical text.
                                    con_Anb_G_Tdl = con_Anb_G_Tdl + "AND(tbl_Anb_G.Dt=N'" + EscapeSql(JugArr[8][0]) + "')";
                                    con_Anb_G_BKf = con_Anb_G_BKf + "AND(tbl_Anb_G.Dt=N'" + EscapeSql(JugArr[8][0]) + "')";
                                    // Both Dt_AM columns are qualified with their table name, so
                                    // each condition binds to its own apply's table.
                                    con_Anb_G_DDa = con_Anb_G_DDa + "AND(tbl_Am_D_Nz_Ma.Dt_AM=N'" + EscapeSql(JugArr[8][0]) + "')";
                                    con_Anb_G_BDa = con_Anb_G_BDa + "AND(tbl_BAm_D_Nz_Ma.Dt_AM=N'" + EscapeSql(JugArr[8][0]) + "')";
                                    con_Daryaft_Tle = con_Daryaft_Tle + "AND(Dt_Daryaft_Tld=N'" + EscapeSql(JugArr[8][0]) + "')";
                                    con_Send_Tld = con_Send_Tld + "AND(Dt_Send_Tld=N'" + EscapeSql(JugArr[8][0]) + "')";
                                    con_Daryaft_Sofaresh_Tld = con_Daryaft_Sofaresh_Tld + "AND(Dt_Daryaft_Tld_Sofaresh=N'" + EscapeSql(JugArr[8][0]) + "')";
                                    con_Begin_Tld = con_Begin_Tld + "AND(Dt_Begin=N'" + EscapeSql(JugArr[8][0]) + "')";
                                    // Both tbl_TK_Tld appliers receive identical Dt_TK_Tld text,
                                    // one for incoming lines and one for outgoing lines.
                                    con_TK_Tld_Durn = con_TK_Tld_Durn + "AND(Dt_TK_Tld=N'" + EscapeSql(JugArr[8][0]) + "')";
                                    con_TK_Tld_Berun = con_TK_Tld_Berun + "AND(Dt_TK_Tld=N'" + EscapeSql(JugArr[8][0]) + "')";
                                    con_BS_Tld = con_BS_Tld + "AND(Dt_BS_Tld=N'" + EscapeSql(JugArr[8][0]) + "')";
                                    con_DS_Tld = con_DS_Tld + "AND(Dt_DS_Tld=N'" + EscapeSql(JugArr[8][0]) + "')";
                                    con_Masraf = con_Masraf + "AND(Dt_Masraf=N'" + EscapeSql(JugArr[8][0]) + "')";
                                }
                                else if (JugArr[8][1].Trim() != "" && JugArr[8][1].Trim() != "/  /")
                                {
                                    // This lower-bound branch runs only when the exact-date field
                                    // is empty or holds the blank mask; an exact date skips it.
                                    con_F_Kh_Tdl = con_F_Kh_Tdl + "AND(Date_F_Kh>='" + EscapeSql(JugArr[8][1]) + "')";
                                    con_BB = con_BB + "AND(Dte_BB>='" + EscapeSql(JugArr[8][1]) + "')";
                                    con_FF_Tdl = con_FF_Tdl + "AND(Dt_F>='" + EscapeSql(JugArr[8][1]) + "')";
                                    con_BBef_Tdl_FBB = con_BBef_Tdl_FBB + "AND(Dt_FBB>='" + EscapeSql(JugArr[8][1]) + "')";
                                    con_Z_Avl = con_Z_Avl + "AND(Dt_Z>='" + EscapeSql(JugArr[8][1]) + "')";
                                    con_Anb_G_Tdl = con_Anb_G_Tdl + "AND(tbl_Anb_G.Dt>='" + EscapeSql(JugArr[8][1]) + "')";
                                    con_Anb_G_BKf = con_Anb_G_BKf + "AND(tbl_Anb_G.Dt>='" + EscapeSql(JugArr[8][1]) + "')";
                                    con_Anb_G_DDa = con_Anb_G_DDa + "AND(tbl_Am_D_Nz_Ma.Dt_AM>='" + EscapeSql(JugArr[8][1]) + "')";
                                    con_Anb_G_BDa = con_Anb_G_BDa + "AND(tbl_BAm_D_Nz_Ma.Dt_AM>='" + EscapeSql(JugArr[8][1]) + "')";
                                    con_Daryaft_Tle = con_Daryaft_Tle + "AND(Dt_Daryaft_Tld>='" + EscapeSql(JugArr[8][1]) + "')";
                                    con_Send_Tld = con_Send_Tld + "AND(Dt_Send_Tld>='" + EscapeSql(JugArr[8][1]) + "')";
                                    con_Daryaft_Sofaresh_Tld = con_Daryaft_Sofaresh_Tld + "AND(Dt_Daryaft_Tld_Sofaresh>='" + EscapeSql(JugArr[8][1]) + "')";
                                    con_Begin_Tld = con_Begin_Tld + "AND(Dt_Begin>='" + EscapeSql(JugArr[8][1]) + "')";
                                    con_TK_Tld_Durn = con_TK_Tld_Durn + "AND(Dt_TK_Tld>='" + EscapeSql(JugArr[8][1]) + "')";
                                    con_TK_Tld_Berun = con_TK_Tld_Berun + "AND(Dt_TK_Tld>='" + EscapeSql(JugArr[8][1]) + "')";
                                    con_BS_Tld = con_BS_Tld + "AND(Dt_BS_Tld>='" + EscapeSql(JugArr[8][1]) + "')";
                                    con_DS_Tld = con_DS_Tld + "AND(Dt_DS_Tld>='" + EscapeSql(JugArr[8][1]) + "')";
                                    con_Masraf = con_Masraf + "AND(Dt_Masraf>='" + EscapeSql(JugArr[8][1]) + "')";
                                }

                                // Unlike the item date filters above, this upper-bound test sits
                                // outside the exact/lower chain. An exact date plus an upper date
                                // therefore gives both "=" and "<=" on every source, and the
                                // result is empty if the exact date is past the upper one.
                                if (JugArr[8][2].Trim() != "" && JugArr[8][2].Trim() != "/  /")
                                {
                                    con_F_Kh_Tdl = con_F_Kh_Tdl + "AND(Date_F_Kh<='" + EscapeSql(JugArr[8][2]) + "')";
                                    con_BB = con_BB + "AND(Dte_BB<='" + EscapeSql(JugArr[8][2]) + "')";
                                    con_FF_Tdl = con_FF_Tdl + "AND(Dt_F<='" + EscapeSql(JugArr[8][2]) + "')";
                                    con_BBef_Tdl_FBB = con_BBef_Tdl_FBB + "AND(Dt_FBB<='" + EscapeSql(JugArr[8][2]) + "')";
                                    con_Z_Avl = con_Z_Avl + "AND(Dt_Z<='" + EscapeSql(JugArr[8][2]) + "')";
                                    con_Anb_G_Tdl = con_Anb_G_Tdl + "AND(tbl_Anb_G.Dt<='" + EscapeSql(JugArr[8][2]) + "')";
                                    con_Anb_G_BKf = con_Anb_G_BKf + "AND(tbl_Anb_G.Dt<='" + EscapeSql(JugArr[8][2]) + "')";
                                    con_Anb_G_DDa = con_Anb_G_DDa + "AND(tbl_Am_D_Nz_Ma.Dt_AM<='" + EscapeSql(JugArr[8][2]) + "')";
                                    con_Anb_G_BDa = con_Anb_G_BDa + "AND(tbl_BAm_D_Nz_Ma.Dt_AM<='" + EscapeSql(JugArr[8][2]) + "')";
                                    con_Daryaft_Tle = con_Daryaft_Tle + "AND(Dt_Daryaft_Tld<='" + EscapeSql(JugArr[8][2]) + "')";
                                    con_Send_Tld = con_Send_Tld + "AND(Dt_Send_Tld<='" + EscapeSql(JugArr[8][2]) + "')";
                                    con_Daryaft_Sofaresh_Tld = con_Daryaft_Sofaresh_Tld + "AND(Dt_Daryaft_Tld_Sofaresh<='" + EscapeSql(JugArr[8][2]) + "')";
                                    con_Begin_Tld = con_Begin_Tld + "AND(Dt_Begin<='" + EscapeSql(JugArr[8][2]) + "')";
                                    con_TK_Tld_Durn = con_TK_Tld_Durn + "AND(Dt_TK_Tld<='" + EscapeSql(JugArr[8][2]) + "')";
                                    con_TK_Tld_Berun = con_TK_Tld_Berun + "AND(Dt_TK_Tld<='" + EscapeSql(JugArr[8][2]) + "')";
                                    con_BS_Tld = con_BS_Tld + "AND(Dt_BS_Tld<='" + EscapeSql(JugArr[8][2]) + "')";
                                    con_DS_Tld = con_DS_Tld + "AND(Dt_DS_Tld<='" + EscapeSql(JugArr[8][2]) + "')";
                                    con_Masraf = con_Masraf + "AND(Dt_Masraf<='" + EscapeSql(JugArr[8][2]) + "')";
                                }
                                else { }

                                break;
                            }
                        // The four sort flags are tested in order, and only the first true flag
                        // adds an ORDER BY. The fourth flag is also skipped when
                        // Type_Call_This_Page equals "MKala", so that caller never gets the NF
                        // ordering.
                        case "مرتب سازی نتیجه جستجو":
                            {
                                // The sort is appended to Where, which is then inserted inside
                                // both union branches. Convert.ToBoolean throws on text other than
                                // "True" or "False", and the catch below reports that as a
                                // message.
                                if (Convert.ToBoolean(JugArr[9][0]) == true)
                                    Where = Where + " order by Datee";
                                else if (Convert.ToBoolean(JugArr[9][1]) == true)
                                    Where = Where + " order by t.Datee,t.ID_tbl_F_Aglm";
                                else if (Convert.ToBoolean(JugArr[9][2]) == true)
                                    Where = Where + " order by t.ID_tbl_F_Aglm";
                                else if (Convert.ToBoolean(JugArr[9][3]) == true && Type_Call_This_Page != "MKala")
                                    Where = Where + " order by NF";
                                else { }

                                break;
                            }
                    }
                }

                // These two status conditions are appended after the date loop, so they apply
                // whether or not a date range was chosen. Only the purchase (tbl_F_Kh) and sales
                // (tbl_FF) headers are filtered by their own suspend column in this way.
                con_F_Kh_Tdl = con_F_Kh_Tdl + " AND(tbl_F_Kh.Is_Suspend_F_Kh=N'False')";
                // The header flag Spnd_F is compared with the text 'False', while each apply also
                // requires the line flag Spnd_tbl_F=0. A sales line therefore counts only if both
                // its header and its line pass. In the middle select, Bed_Ta_Konon adds eight
                // debit sources and Bes_Ta_Konon adds ten credit sources. The opening sums from
                // tbl_TF_Kala go only to the debit side, as Avl_Fi_Kala*Avl_Td_Kala for value and
                // Avl_Td_Kala for quantity.
                con_FF_Tdl = con_FF_Tdl + " AND(tbl_FF.Spnd_F=N'False')";

                // The outer select nets each item's debit (incoming) side against its credit
                // (outgoing) side and puts the difference in exactly one of the two balance
                // columns, leaving the other at 0. For example, opening value 100 plus incoming
                // 400 against outgoing 350 gives Bed_Mnd 150 and Bes_Mnd 0. If the two sides are
                // equal, both columns are 0. Quantities are netted the same way, into
                // Bed_Tedad_Mnd and Bes_Tedad_Mnd.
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
	        where (tbl_F_Aglm.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + @")" + Where + @"group by tbl_Kala.ID_tbl_Kala,Name_Kala,Code_Kala

            union
            select tbl_Kala.ID_tbl_Kala,Name_Kala,Code_Kala
	        FROM  tbl_TF_Kala
	        INNER JOIN dbo.tbl_Anbar ON tbl_TF_Kala.ID_tbl_Anbar = tbl_Anbar.ID_tbl_Anbar
	        INNER JOIN dbo.tbl_Kala ON tbl_TF_Kala.ID_tbl_Kala = tbl_Kala.ID_tbl_Kala
	        INNER JOIN dbo.tbl_G_Tee ON tbl_Kala.ID_tbl_G_Tee = tbl_G_Tee.ID_tbl_G_Tee
	        where (tbl_TF_Kala.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + @")" + Where + @"group by tbl_Kala.ID_tbl_Kala,Name_Kala,Code_Kala
        )as t1

        outer apply 
        (
	        select iif(sum(Avl_Fi_Kala*Avl_Td_Kala) is null,0,sum(Avl_Fi_Kala*Avl_Td_Kala)) as Bed_Aval,0  as Bes_Aval,
		           iif(sum(Avl_Td_Kala) is null,0,sum(Avl_Td_Kala)) as Bed_Tedad_Aval,0 as Bes_Tedad_Aval
	        FROM  tbl_TF_Kala
	        where (ID_tbl_Kala=t1.ID_tbl_Kala)AND(ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + @"))as t_Aval
        outer apply
        (
            select iif(sum(M_KHLS) is null,0,sum(M_KHLS)) as Bed_Kharid,0  as Bes_Kharid,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_Kharid,0  as Bes_Tedad_Kharid
	        FROM  tbl_F_Kh
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_F_Kh.ID_tbl_F_Kh = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Kh.Type_tbl_F = tbl_F_Aglm.Type_tbl_F
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + con_F_Kh_Tdl + @")as t_Kharid
        outer apply
        (
            select iif(sum(M_KHLS) is null,0,sum(M_KHLS)) as Bed_FBB,0  as Bes_FBB,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_FBB,0  as Bes_Tedad_FBB
	        FROM  tbl_FBB
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_FBB.ID_tbl_FBB = dbo.tbl_F_Aglm.ID_tbl_F and tbl_FBB.Type_tbl_F = tbl_F_Aglm.Type_tbl_F
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_FBB.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + con_BBef_Tdl_FBB + @")as t_FBB
        outer apply
        (
            select iif(sum(M_KHLS) is null,0,sum(M_KHLS)) as Bed_Am_D_Nz_Ma,0  as Bes_Am_D_Nz_Ma,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_Am_D_Nz_Ma,0  as Bes_Tedad_Am_D_Nz_Ma
	        FROM  tbl_Am_D_Nz_Ma
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Am_D_Nz_Ma.ID_tbl_Am_D_Nz_Ma = dbo.tbl_F_Aglm.ID_tbl_F and tbl_Am_D_Nz_Ma.Type_tbl_F = tbl_F_Aglm.Type_tbl_F
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Am_D_Nz_Ma.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + con_Anb_G_DDa + @")as t_Am_D_Nz_Ma
        outer apply
        (
            select iif(sum(M_KHLS) is null,0,sum(M_KHLS)) as Bed_Ezafi,0  as Bes_Ezafi,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_Ezafi,0  as Bes_Tedad_Ezafi
	        FROM  tbl_Anb_G
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Anb_G.ID_tbl_Anb_G = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F ='Ezafi_Anbar'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Anb_G.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + con_Anb_G_Tdl + @")as t_EzafiAnbar
        outer apply
        (
            select iif(sum(Tedad*Fi_Ba_Haz) is null,0,sum(Tedad*Fi_Ba_Haz)) as Bed_Daryaft,0  as Bes_Daryaft,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_Daryaft,0  as Bes_Tedad_Daryaft
	        FROM  tbl_Daryaft_Tld
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Daryaft_Tld.ID_tbl_Daryaft_Tld = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F ='tbl_Daryaft_Tld'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Daryaft_Tld.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + con_Daryaft_Tle + @")as t_Daryaft
        outer apply
        (
            select iif(sum(Tedad*Fi_Ba_Haz) is null,0,sum(Tedad*Fi_Ba_Haz)) as Bed_Daryaft_Sof,0  as Bes_Daryaft_Sof,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_Daryaft_Sof,0  as Bes_Tedad_Daryaft_Sof
	        FROM  tbl_Daryaft_Tld_Sofaresh
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Daryaft_Tld_Sofaresh.ID_tbl_Daryaft_Tld_Sofaresh = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F ='tbl_Daryaft_Tld_Sofaresh'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Daryaft_Tld_Sofaresh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + con_Daryaft_Sofaresh_Tld + @")as t_Daryaft_Sof
        outer apply
        (
            select iif(sum(Tedad*Fi_Ba_Haz) is null,0,sum(Tedad*Fi_Ba_Haz)) as Bed_Daryaft_TK,0  as Bes_Daryaft_TK,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_Daryaft_TK,0  as Bes_Tedad_Daryaft_TK
	        FROM  tbl_TK_Tld
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_TK_Tld.ID_tbl_TK_Tld = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F ='tbl_TK_Tld_Dr'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_TK_Tld.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + con_TK_Tld_Durn + @")as t_tbl_TK_Tld_Dr
        outer apply
        (
            select iif(sum(Tedad*Fi_Ba_Haz) is null,0,sum(Tedad*Fi_Ba_Haz)) as Bed_DS_Tld,0  as Bes_DS_Tld,
	               iif(sum(Tedad) is null,0,sum(Tedad)) as Bed_Tedad_DS_Tld,0  as Bes_Tedad_DS_Tld
	        FROM  tbl_DS_Tld
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_DS_Tld.ID_tbl_DS_Tld = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F ='tbl_DS_Tld'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_DS_Tld.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + con_DS_Tld + @")as t_tbl_DS_Tld_Dr
        outer apply 
        (
	        select 0  as Bed_FF,iif(sum(M_KHLS) is null,0,sum(M_KHLS)) as Bes_FF,
		           0  as Bed_Tedad_FF,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_FF
	        FROM  tbl_FF
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_FF.ID_tbl_FF = dbo.tbl_F_Aglm.ID_tbl_F and tbl_FF.Type_tbl_F = tbl_F_Aglm.Type_tbl_F
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_FF.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + con_FF_Tdl + @")as t_FF
        outer apply 
        (
	        select 0  as Bed_BB,iif(sum(M_KHLS) is null,0,sum(M_KHLS)) as Bes_BB,
		           0  as Bed_Tedad_BB,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_BB
	        FROM  tbl_BB
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_BB.ID_tbl_BB = dbo.tbl_F_Aglm.ID_tbl_F and tbl_BB.Type_tbl_F = tbl_F_Aglm.Type_tbl_F
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_BB.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + con_BB + @")as t_BB
        outer apply 
        (
	        select 0  as Bed_Z,iif(sum(M_KHLS) is null,0,sum(M_KHLS)) as Bes_Z,
		           0  as Bed_Tedad_Z,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_Z
	        FROM  tbl_Z
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Z.ID_tbl_Z = dbo.tbl_F_Aglm.ID_tbl_F and tbl_Z.Type_tbl_F = tbl_F_Aglm.Type_tbl_F
	        where (tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Z.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + con_Z_Avl + @")as t_Z 
        outer apply 
        (
	        select 0  as Bed_Kasr,iif(sum(M_KHLS) is null,0,sum(M_KHLS)) as Bes_Kasr,
		           0  as Bed_Tedad_Kasr,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_Kasr
	        FROM  tbl_Anb_G
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Anb_G.ID_tbl_Anb_G = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F = 'Kasr_Anbar'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Anb_G.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + con_Anb_G_BKf + @")as t_KasrAnbar
        outer apply 
        (
	        select 0  as Bed_BAm_D_Nz_Ma,iif(sum(M_KHLS) is null,0,sum(M_KHLS)) as Bes_BAm_D_Nz_Ma,
		           0  as Bed_Tedad_BAm_D_Nz_Ma,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_BAm_D_Nz_Ma
	        FROM  tbl_BAm_D_Nz_Ma
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_BAm_D_Nz_Ma.ID_tbl_BAm_D_Nz_Ma = dbo.tbl_F_Aglm.ID_tbl_F and tbl_BAm_D_Nz_Ma.Type_tbl_F = tbl_F_Aglm.Type_tbl_F
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_BAm_D_Nz_Ma.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + con_Anb_G_BDa + @")as t_BAm_D_Nz_Ma
        outer apply 
        (
	        select 0  as Bed_Send,iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bes_Send,
		           0  as Bed_Tedad_Send,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_Send
	        FROM  tbl_Send_Tld
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Send_Tld.ID_tbl_Send_Tld = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F = 'tbl_Send_Tld'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Send_Tld.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + con_Send_Tld + @")as t_Send
        outer apply 
        (
	        select 0  as Bed_Send_Sofa,iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bes_Send_Sofa,
		           0  as Bed_Tedad_Send_Sofa,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_Send_Sofa
	        FROM  tbl_Send_Tld_Sofaresh
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F = 'tbl_Send_Tld_Sofaresh'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Send_Tld_Sofaresh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + con_Begin_Tld + @")as t_Send_Sofa
        outer apply 
        (
	        select 0  as Bed_Send_TK,iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bes_Send_TK,
		           0  as Bed_Tedad_Send_TK,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_Send_TK
	        FROM  tbl_TK_Tld
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_TK_Tld.ID_tbl_TK_Tld = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F = 'tbl_TK_Tld_snd'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_TK_Tld.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + con_TK_Tld_Berun + @")as t_tbl_TK_Tld_snd
        outer apply 
        (
	        select 0  as Bed_BS_Tld,iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bes_BS_Tld,
		           0  as Bed_Tedad_BS_Tld,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_BS_Tld
	        FROM  tbl_BS_Tld
	        INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_BS_Tld.ID_tbl_BS_Tld = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F = 'tbl_BS_Tld'
	        where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_BS_Tld.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")" + con_BS_Tld + @")as t_tbl_BS_Tld
        outer apply 
        (
            select 0 as Bed_Masraf,iif(sum(Tedad*Mnd_Fi) is null,0,sum(Tedad*Mnd_Fi)) as Bes_Masraf,
                   0 as Bed_Tedad_Masraf,iif(sum(Tedad) is null,0,sum(Tedad)) as Bes_Tedad_Masraf
            FROM  tbl_Masraf
            INNER JOIN dbo.tbl_F_Aglm ON dbo.tbl_Masraf.ID_tbl_Masraf = dbo.tbl_F_Aglm.ID_tbl_F and tbl_F_Aglm.Type_tbl_F = 'tbl_Masraf'
            where (tbl_F_Aglm.Spnd_tbl_F=0)AND(tbl_F_Aglm.ID_tbl_Kala=t1.ID_tbl_Kala)AND(tbl_Masraf.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() +@")" + con_Masraf + @")as t_tbl_Masraf
)as t");
            }
            catch (Exception exj)
            {
                // Any failure, from the conversion above or from the database, is shown as a
                // right-aligned message box and then swallowed, so the caller cannot tell a failed
                // run from a successful one.
                FarsiMessageBox.MsgBox.ShowMessage(0, exj.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
