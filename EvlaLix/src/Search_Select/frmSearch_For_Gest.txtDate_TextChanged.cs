/*
 * Filters the search grid of frmSearch_For_Gest by a date fragment as the user types into txtDate.
 * Two form fields pick the SQL query. Type_Page_To_Called gives the calling mode, and
 * Type_Page_To_Show gives the source table. Each query is run through factors_class.select and
 * stored in the shared dt field, which is then bound to DG. Each query returns the same six
 * columns under tbl_F_Kh names, so the grid sees one shape whatever table fed it. Clearing the box
 * hands control to Load_DT instead of filtering.
 */
using DevComponents.DotNetBar;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Search_Select
{
    public partial class frmSearch_For_Gest : Form
    {
        /// <summary>
        /// Runs on every change to txtDate, so a query is issued per keystroke. The chosen branch
        /// replaces dt, and dt is then rebound to DG. Any branch whose conditions all fail leaves
        /// dt as it was, so the grid is rebound to the previous result.
        /// </summary>
        private void txtDate_TextChanged(object sender, EventArgs e)
        {
            // A single try wraps both the query and the binding. A failed query therefore never
            // reaches the DG.DataSource assignment, and the grid keeps its previous contents.
            try
            {
                // Doubles each single quote so the typed text stays inside the N'...' literal it
                // is spliced into. For example, input " ab'c " trims to "ab'c" and becomes
                // "ab''c", which yields LIKE N'%ab''c%'.
                string safeDate = txtDate.Text.Trim().Replace("'", "''");
                // Only non-blank text filters. Whitespace-only input trims to "" and goes to the
                // Load_DT branch at the bottom instead.
                if (txtDate.Text.Trim() != "")
                {
                    // The send-to-production mode is tested before the table switch. In this mode
                    // Type_Page_To_Show is ignored, and only tbl_F_Kh rows are searched.
                    if (Type_Page_To_Called == "Called_For_Send_Tld_Sofaresh")
                    {
                        // The two radio buttons split invoices by whether their ID appears in
                        // tbl_F_STld_Sofaresh. If neither is checked, no query runs and dt is left
                        // unchanged.
                        if (rdoFactor_ErsalShode_BeTolid.Checked == true)
                        {
                            // The IN subquery keeps only invoices that have a tbl_F_STld_Sofaresh
                            // row. top(300) caps the result, and the descending ID order makes the
                            // cap keep the 300 highest IDs.
                            dt
 = factors_class.select(@"SELECT top(300) tbl_F_Kh.ID_tbl_F_Kh,tbl_F_Kh.N_F_Kh,
                                                    tbl_F_Kh.J_F_Kh,tbl_F_Kh.BAG_F_Kh,
                                                    tbl_F_Kh.Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_F_Kh
                                                    INNER JOIN tbl_TarafHesab ON tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
													left join tbl_F_STld_Sofaresh on tbl_F_Kh.ID_tbl_F_Kh=tbl_F_STld_Sofaresh.ID_tbl_F_Kh
                                                    where tbl_F_Kh.ID_tbl_F_Kh in(select ID_tbl_F_Kh from tbl_F_STld_Sofaresh)
													AND Date_F_Kh LIKE N'%" + safeDate + @"%' AND tbl_F_Kh.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_F_Kh desc");

                        }
                        else if (rdoFactor_ErsalNaShode_BeTolid.Checked == true)
                        {
                            // Mirror of the query above with NOT IN, returning invoices with no
                            // tbl_F_STld_Sofaresh row. It has the same 300-row cap and descending
                            // ID order.
                            dt
                                                   = factors_class.select(@"SELECT top(300) tbl_F_Kh.ID_tbl_F_Kh,tbl_F_Kh.N_F_Kh,
                                                    tbl_F_Kh.J_F_Kh,tbl_F_Kh.BAG_F_Kh,
                                                    tbl_F_Kh.Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_F_Kh
                                                    INNER JOIN tbl_TarafHesab ON tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
													left join tbl_F_STld_Sofaresh on tbl_F_Kh.ID_tbl_F_Kh=tbl_F_STld_Sofaresh.ID_tbl_F_Kh
                                                    where tbl_F_Kh.ID_tbl_F_Kh not in(select ID_tbl_F_Kh from tbl_F_STld_Sofaresh)
													AND Date_F_Kh LIKE N'%" + safeDate + @"%' AND tbl_F_Kh.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_F_Kh desc");
                        }


                    }
                    else
                    {
                        // The source table is chosen from Type_Page_To_Show. A value with no
                        // matching case falls out of the switch without touching dt.
                        switch (Type_Page_To_Show)
                        {
                            #region tbl_F_Kh
                            // The three tbl_F_Kh variants share one block. The _Dakheli and
                            // _Varedati variants only differ in the last two branches, where
                            // Type_Page_To_Show is tested again.
                            case "tbl_F_Kh":
                            case "tbl_F_Kh_Dakheli":
                            case "tbl_F_Kh_Varedati":


                                // The branches are tested in order. A Called_For_Create_Gest
                                // caller gets the first query even when the variant is _Dakheli or
                                // _Varedati.
                                if (Type_Page_To_Called == "Called_For_Create_Gest")
                                {
                                    // Keeps invoices with a nonzero BAG_F_Kh and ID_tbl_G1 equal
                                    // to 0. Like every query in this switch, it adds the LIKE
                                    // filter on the date column and restricts rows to the current
                                    // Global_ID_tbl_SalMaly. This query has no top() cap.
                                    dt = factors_class.select(@"SELECT tbl_F_Kh.ID_tbl_F_Kh,tbl_F_Kh.N_F_Kh,
                                                    tbl_F_Kh.J_F_Kh,tbl_F_Kh.BAG_F_Kh,
                                                    tbl_F_Kh.Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_F_Kh
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where BAG_F_Kh !=0 AND ID_tbl_G1=0  AND Date_F_Kh LIKE N'%" + safeDate + @"%' AND tbl_F_Kh.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " order by tbl_F_Kh.ID_tbl_F_Kh desc");
                                }

                                else if (Type_Page_To_Called == "Called_For_Show_And_Edit_Factor_Kharid")
                                {
                                    // Keeps rows whose Is_SuSpend_F_Kh column holds the string
                                    // N'False'. The comparison is against text, not a bit value.
                                    dt = factors_class.select(@"SELECT tbl_F_Kh.ID_tbl_F_Kh,tbl_F_Kh.N_F_Kh,
                                                    tbl_F_Kh.J_F_Kh,tbl_F_Kh.BAG_F_Kh,
                                                    tbl_F_Kh.Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_F_Kh
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where Is_SuSpend_F_Kh=N'False'  AND Date_F_Kh LIKE N'%" + safeDate + @"%' AND tbl_F_Kh.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " order by tbl_F_Kh.ID_tbl_F_Kh desc");
                                }

                                else if (Type_Page_To_Show == "tbl_F_Kh_Dakheli" && Type_Page_To_Called == "Called_For_Select_Rasid_Anbar_Frm")
                                {
                                    // Adds Type_Kharid=N'Kharid_Dakheli' to the not-suspended
                                    // filter. It is reached only for the _Dakheli variant opened
                                    // from the Rasid_Anbar selection form.
                                    dt = factors_class.select(@"SELECT tbl_F_Kh.ID_tbl_F_Kh,tbl_F_Kh.N_F_Kh,
                                                    tbl_F_Kh.J_F_Kh,tbl_F_Kh.BAG_F_Kh,
                                                    tbl_F_Kh.Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_F_Kh
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where Is_SuSpend_F_Kh=N'False' AND Type_Kharid=N'Kharid_Dakheli' AND Date_F_Kh LIKE N'%" + safeDate + @"%' AND tbl_F_Kh.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " order by tbl_F_Kh.ID_tbl_F_Kh desc");
                                }


                                else if (Type_Page_To_Show == "tbl_F_Kh_Varedati" && Type_Page_To_Called == "Called_For_Select_Rasid_Anbar_Frm")
                                {
                                    // Same as the _Dakheli branch, but Type_Kharid must equal
                                    // N'Kharid_Varedaty'.
                                    dt = factors_class.select(@"SELECT tbl_F_Kh.ID_tbl_F_Kh,tbl_F_Kh.N_F_Kh,
                                                    tbl_F_Kh.J_F_Kh,tbl_F_Kh.BAG_F_Kh,
                                                    tbl_F_Kh.Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_F_Kh
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where Is_SuSpend_F_Kh=N'False' AND Type_Kharid=N'Kharid_Varedaty' AND Date_F_Kh LIKE N'%" + safeDate + @"%' AND tbl_F_Kh.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " order by tbl_F_Kh.ID_tbl_F_Kh desc");
                                }


                                // Reached with dt unchanged when the caller mode matches none of
                                // the four branches.
                                break;
                            #endregion

                            #region tbl_P_Kh
                            // Pre-invoices from tbl_P_Kh are searched only in the show-and-edit
                            // pre-invoice mode. Any other caller mode leaves dt as it was.
                            case "tbl_P_Kh":


                                if (Type_Page_To_Called == "Called_For_Show_And_Edit_Pish_Factor_Kharid")
                                {
                                    // tbl_P_Kh has no amount column here, so BAG_F_Kh is filled
                                    // with the string literal '0'. The filter ID_tbl_F_Kh=0 keeps
                                    // only pre-invoices whose ID_tbl_F_Kh column is 0. The date
                                    // column is Dte_P_Kh, not Date_F_Kh.
                                    dt = factors_class.select(@"SELECT tbl_P_Kh.ID_tbl_P_Kh AS ID_tbl_F_Kh,
                                                         tbl_P_Kh.N_P_Kh AS N_F_Kh,
                                                         tbl_P_Kh.J_P_Kh AS J_F_Kh,
                                                         '0' AS BAG_F_Kh,
                                                         tbl_P_Kh.Dte_P_Kh AS Date_F_Kh,
                                                         tbl_TarafHesab.Name_TarafHesab
                                                         from tbl_P_Kh 
                                                         INNER JOIN tbl_TarafHesab ON
                                                         tbl_P_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                         where ID_tbl_F_Kh=0 AND Dte_P_Kh LIKE N'%" + safeDate + @"%' AND tbl_P_Kh.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_P_Kh desc");
                                }




                                break;
                            #endregion

                            #region tbl_BB
                            // Rows from tbl_BB are returned under tbl_F_Kh column names. BAG_BB
                            // becomes BAG_F_Kh, and Dte_BB becomes Date_F_Kh.
                            case "tbl_BB":


                                // Same create rule as the tbl_F_Kh case: a nonzero amount and
                                // ID_tbl_G1 equal to 0, here applied to BAG_BB.
                                if (Type_Page_To_Called == "Called_For_Create_Gest")
                                {
                                    dt = factors_class.select(@"SELECT tbl_BB.ID_tbl_BB AS ID_tbl_F_Kh,
                                                    tbl_BB.N_BB AS N_F_Kh,
                                                    tbl_BB.J_F_BB AS J_F_Kh,
                                                    tbl_BB.BAG_BB AS BAG_F_Kh,
                                                    tbl_BB.Dte_BB AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_BB
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_BB.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where BAG_BB!=0 AND ID_tbl_G1=0 AND Dte_BB LIKE N'%" + safeDate + @"%' AND tbl_BB.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_BB desc");
                                }

                                else if (Type_Page_To_Called == "Called_For_Show_And_Edit_Factor_BargashtAz_Kharid" || Type_Page_To_Called == "Called_For_Ersal_Factor")
                                {
                                    // Two caller modes share this branch. It has no status filter,
                                    // so only the date fragment and the SalMaly ID limit the rows.
                                    dt = factors_class.select(@"SELECT tbl_BB.ID_tbl_BB AS ID_tbl_F_Kh,
                                                    tbl_BB.N_BB AS N_F_Kh,
                                                    tbl_BB.J_F_BB AS J_F_Kh,
                                                    tbl_BB.BAG_BB AS BAG_F_Kh,
                                                    tbl_BB.Dte_BB AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_BB
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_BB.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where Dte_BB LIKE N'%" + safeDate + @"%' AND tbl_BB.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_BB desc");
                                }




                                break;
                            #endregion

                            #region tbl_FF
                            // All three tbl_FF variants share one block. The later branches test
                            // Type_Page_To_Show again to apply Type_Forosh.
                            case "tbl_FF":
                            case "tbl_FF_Dakheli":
                            case "tbl_FF_Khareji":




                                // The create mode comes first and wins for every tbl_FF variant.
                                // It requires BG_F!=0 and ID_tbl_G1=0.
                                if (Type_Page_To_Called == "Called_For_Create_Gest")
                                {
                                    // Maps tbl_FF's short column names (N_F, J_F, BG_F, Dt_F) onto
                                    // the common six-column shape the grid expects.
                                    dt = factors_class.select(@"SELECT tbl_FF.ID_tbl_FF AS ID_tbl_F_Kh,
                                                    tbl_FF.N_F AS N_F_Kh,
                                                    tbl_FF.J_F AS J_F_Kh,
                                                    tbl_FF.BG_F AS BAG_F_Kh,
                                                    tbl_FF.Dt_F AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_FF 
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_FF.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where BG_F!=0 AND ID_tbl_G1=0 AND Dt_F LIKE N'%" + safeDate + @"%' AND tbl_FF.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_FF desc");
                                }

                                else if (Type_Page_To_Called == "Called_For_Show_And_Edit_Factor_Forosh" || Type_Page_To_Called == "Called_For_Ersal_Factor" || Type_Page_To_Called == "Called_For_Select_Factor_Forosh_In_Bargasht_Az_Forosh")
                                {
                                    // Three caller modes share this query. Rows are kept when
                                    // Spnd_F holds the string N'False'. It has no top() cap.
                                    dt = factors_class.select(@"SELECT tbl_FF.ID_tbl_FF AS ID_tbl_F_Kh,
                                                    tbl_FF.N_F AS N_F_Kh,
                                                    tbl_FF.J_F AS J_F_Kh,
                                                    tbl_FF.BG_F AS BAG_F_Kh,
                                                    tbl_FF.Dt_F AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_FF 
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_FF.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where Spnd_F=N'False' AND Dt_F LIKE N'%" + safeDate + @"%' AND tbl_FF.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_FF desc");
                                }


                                else if (Type_Page_To_Show == "tbl_FF_Dakheli" && Type_Page_To_Called == "Called_For_Select_Rasid_Anbar_Frm")
                                {
                                    // Reached only for the _Dakheli variant from the Rasid_Anbar
                                    // form. Type_Forosh must equal N'Forosh_Dakheli'. top(300)
                                    // keeps the 300 highest IDs.
                                    dt = factors_class.select(@"SELECT top(300) tbl_FF.ID_tbl_FF AS ID_tbl_F_Kh,
                                                    tbl_FF.N_F as N_F_Kh,
                                                    tbl_FF.J_F as J_F_Kh,tbl_FF.BG_F as BAG_F_Kh,
                                                    tbl_FF.Dt_F as Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_FF 
                                                    INNER JOIN tbl_TarafHesab ON tbl_FF.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where Spnd_F=N'False' AND Type_Forosh=N'Forosh_Dakheli' AND Dt_F LIKE N'%" + safeDate + @"%' AND tbl_FF.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_FF desc");
                                }

                                else if (Type_Page_To_Show == "tbl_FF_Khareji" && Type_Page_To_Called == "Called_For_Select_Rasid_Anbar_Frm")
                                {
                                    // Reached only for the _Khareji variant from the Rasid_Anbar
                                    // form. Type_Forosh must equal N'Forosh_Khareji'. It has the
                                    // same 300-row cap.
                                    dt = factors_class.select(@"SELECT top(300) tbl_FF.ID_tbl_FF AS ID_tbl_F_Kh,
                                                    tbl_FF.N_F as N_F_Kh,
                                                    tbl_FF.J_F as J_F_Kh,tbl_FF.BG_F as BAG_F_Kh,
                                                    tbl_FF.Dt_F as Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_FF 
                                                    INNER JOIN tbl_TarafHesab ON tbl_FF.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where Spnd_F=N'False' AND Type_Forosh=N'Forosh_Khareji' AND Dt_F LIKE N'%" + safeDate + @"%' AND tbl_FF.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_FF desc");
                                }




                                break;
                            #endregion

                            #region tbl_PF
                            // Sales pre-invoices from tbl_PF are searched in two caller modes,
                            // show-and-edit and convert-to-sale. Any other mode leaves dt
                            // unchanged.
                            case "tbl_PF":


                                if (Type_Page_To_Called == "Called_For_Show_And_Edit_Pish_Factor_Forosh" || Type_Page_To_Called == "Called_For_Convert_Pish_Factor_Forosh_TO_Forosh")
                                {
                                    // Like tbl_P_Kh, this query has no amount column, so BAG_F_Kh
                                    // is the string '0'. ID_tbl_FF=0 keeps only pre-invoices whose
                                    // ID_tbl_FF column is 0.
                                    dt = factors_class.select(@"SELECT tbl_PF.ID_tbl_PF AS ID_tbl_F_Kh,
                                                    tbl_PF.N_PF AS N_F_Kh,
                                                    tbl_PF.J_PF AS J_F_Kh,
                                                    '0' AS BAG_F_Kh,
                                                    tbl_PF.Dt_PF AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_PF 
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_PF.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where ID_tbl_FF=0 AND Dt_PF LIKE N'%" + safeDate + @"%' AND tbl_PF.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_PF desc");
                                }




                                break;
                            #endregion

                            #region tbl_FBB
                            // Rows from tbl_FBB follow the same two-mode pattern as tbl_BB: a
                            // filtered create mode and an unfiltered show mode.
                            case "tbl_FBB":


                                // Create mode requires a nonzero BG_FBB and ID_tbl_G1 equal to 0.
                                if (Type_Page_To_Called == "Called_For_Create_Gest")
                                {
                                    // BG_FBB is selected without a table prefix. It resolves only
                                    // because tbl_TarafHesab is not shown to use that column name
                                    // here.
                                    dt = factors_class.select(@"SELECT tbl_FBB.ID_tbl_FBB AS ID_tbl_F_Kh,
                                                    tbl_FBB.N_FBB AS N_F_Kh,
                                                    tbl_FBB.J_F_FBB AS J_F_Kh,
                                                    BG_FBB AS BAG_F_Kh,
                                                    tbl_FBB.Dt_FBB AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_FBB
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_FBB.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where BG_FBB!=0 AND ID_tbl_G1=0 AND Dt_FBB LIKE N'%" + safeDate + @"%' AND tbl_FBB.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_FBB desc");
                                }

                                else if (Type_Page_To_Called == "Called_For_Show_And_Edit_Factor_Bargasht_AZ_Forosh")
                                {
                                    // The show-and-edit mode filters on the date fragment and
                                    // SalMaly ID alone.
                                    dt = factors_class.select(@"SELECT tbl_FBB.ID_tbl_FBB AS ID_tbl_F_Kh,
                                                    tbl_FBB.N_FBB AS N_F_Kh,
                                                    tbl_FBB.J_F_FBB AS J_F_Kh,
                                                    BG_FBB AS BAG_F_Kh,
                                                    tbl_FBB.Dt_FBB AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_FBB
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_FBB.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where Dt_FBB LIKE N'%" + safeDate + @"%' AND tbl_FBB.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_FBB desc");
                                }




                                break;
                            #endregion

                            #region tbl_Z
                            // tbl_Z is searched in two caller modes, one of them the shared
                            // Called_For_Ersal_Factor mode. Other modes leave dt unchanged.
                            case "tbl_Z":


                                // Called_For_Ersal_Factor also appears under tbl_BB and tbl_FF.
                                // The active table decides which of those queries runs for that
                                // mode.
                                if (Type_Page_To_Called == "Called_For_Show_And_Edit_Factor_Zayeat" || Type_Page_To_Called == "Called_For_Ersal_Factor")
                                {
                                    // It has no status or amount filter, so the rows are limited
                                    // only by Dt_Z matching the fragment and by the SalMaly ID.
                                    dt = factors_class.select(@"SELECT tbl_Z.ID_tbl_Z AS ID_tbl_F_Kh,
                                                    tbl_Z.N_Z AS N_F_Kh,
                                                    tbl_Z.J_Z AS J_F_Kh,
                                                    BG_Z AS BAG_F_Kh,
                                                    tbl_Z.Dt_Z AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_Z
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_Z.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where Dt_Z LIKE N'%" + safeDate + @"%' AND tbl_Z.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_Z desc");
                                }




                                break;
                            #endregion

                            #region tbl_FF_KHed
                            // tbl_FF_KHed is searched only in its own show-and-edit mode.
                            case "tbl_FF_KHed":


                                if (Type_Page_To_Called == "Called_For_Show_And_Edit_Forosh_Khedmat")
                                {
                                    // Maps the service-sale columns onto the common shape. Rows
                                    // are filtered by Dt_FF_KHed and SalMaly only.
                                    dt = factors_class.select(@"SELECT tbl_FF_KHed.ID_tbl_FF_KHed AS ID_tbl_F_Kh,
                                                    tbl_FF_KHed.N_FF_KHed AS N_F_Kh,
                                                    tbl_FF_KHed.J_FF_KHed AS J_F_Kh,
                                                    tbl_FF_KHed.BG_FF_KHed AS BAG_F_Kh,
                                                    tbl_FF_KHed.Dt_FF_KHed AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_FF_KHed 
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_FF_KHed.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where Dt_FF_KHed LIKE N'%" + safeDate + @"%' AND tbl_FF_KHed.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_FF_KHed desc");
                                }




                                break;
                            #endregion

                            #region tbl_FFB_KHed
                            // tbl_FFB_KHed is searched only in its own show-and-edit mode.
                            case "tbl_FFB_KHed":


                                if (Type_Page_To_Called == "Called_For_Show_And_Edit_BargashtAz_Forosh_Khedmat")
                                {
                                    // Same mapping pattern as tbl_FF_KHed, using the FFB_KHed
                                    // columns.
                                    dt = factors_class.select(@"SELECT tbl_FFB_KHed.ID_tbl_FFB_KHed AS ID_tbl_F_Kh,
                                                    tbl_FFB_KHed.N_FFB_KHed AS N_F_Kh,
                                                    tbl_FFB_KHed.J_FFB_KHed AS J_F_Kh,
                                                    tbl_FFB_KHed.BG_FFB_KHed AS BAG_F_Kh,
                                                    tbl_FFB_KHed.Dt_FFB_KHed AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_FFB_KHed 
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_FFB_KHed.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where Dt_FFB_KHed LIKE N'%" + safeDate + @"%' AND tbl_FFB_KHed.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_FFB_KHed desc");
                                }




                                break;
                            #endregion

                            #region tbl_Am_D_Nz_Maa
                            // The case label is "tbl_Am_D_Nz_Ma", so Type_Page_To_Show must hold
                            // exactly that string to reach this branch.
                            case "tbl_Am_D_Nz_Ma":

                                // Only Called_Factor_For_Bargasht is handled for this table. Any
                                // other mode leaves both the buttons and dt untouched.
                                if (Type_Page_To_Called == "Called_Factor_For_Bargasht")
                                {
                                    // Makes btnNew, btnEdit and btnBlank visible on every
                                    // keystroke in this mode. Nothing in this method hides them
                                    // again.
                                    btnNew.Visible = btnEdit.Visible = btnBlank.Visible = true;
                                    // BAG_F_Kh is the integer 0 here, not the string '0' used for
                                    // tbl_P_Kh and tbl_PF. The query keeps rows with ID_tbl_F_Kh=0
                                    // whose ID is absent from tbl_BAm_D_Nz_Ma, capped at 300.
                                    // ID_tbl_SalMaly is unprefixed, so it resolves without a table
                                    // name in this join.
                                    dt = factors_class.select(@"SELECT top(300) ID_tbl_Am_D_Nz_Ma AS ID_tbl_F_Kh,
                                                    N_AM AS N_F_Kh,
                                                    J_AM AS J_F_Kh,
                                                    0 AS BAG_F_Kh,
                                                    Dt_AM AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_Am_D_Nz_Ma 
                                                    INNER JOIN tbl_TarafHesab ON tbl_Am_D_Nz_Ma.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where  Dt_AM LIKE N'%" + safeDate + @"%' and ID_tbl_F_Kh=0 and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + @" and ID_tbl_Am_D_Nz_Ma not in(select ID_tbl_Am_D_Nz_Ma from tbl_BAm_D_Nz_Ma) order by ID_tbl_Am_D_Nz_Ma desc");
                                }
                                // Exits the last case, after which control drops to the grid
                                // binding below.
                                break;
                                #endregion 
                        }
                    }


                }
                else if (txtDate.Text.Trim() == "")
                    Load_DT();
                // Binds whatever dt holds at this point. That may be a new query result, the
                // result left by Load_DT, or the previous result when no branch assigned dt.
                DG.DataSource = dt;


            }
            catch (Exception ex)
            {
                // Any exception raised in the try block, such as a failing query from
                // factors_class.select, shows ex.Message in a right-aligned warning box with an OK
                // button. The grid is not rebound, and the method returns normally.
                FarsiMessageBox.MsgBox.ShowMessage(0,
                                (ex.Message), "خطا", "تایید", "بله", "انصراف",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
            }
        }
    }
}
