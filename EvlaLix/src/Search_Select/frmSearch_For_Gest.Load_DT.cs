/*
 * Picks, from the form's caller mode and document type, which action buttons to show and which SQL
 * query fills the form's dt table through factors_class.select. Load_DT reads Type_Page_To_Called,
 * Type_Page_To_Show and GlobalVars.Global_ID_tbl_SalMaly. It writes btnNew, btnEdit, btnBlank and
 * dt. The send-to-production mode is handled first, from two radio buttons. Every other mode goes
 * through a button switch and then a query switch, both keyed on the same document type. Both
 * strings must be set before the call, because unmatched values leave the buttons and dt as they
 * were.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Linq;
using ClassLayer;

namespace EvlaLix.Search_Select
{
    public partial class frmSearch_For_Gest : Form
    {
        /// <summary>
        /// Fills dt with at most 300 rows of the current fiscal year
        /// (GlobalVars.Global_ID_tbl_SalMaly), newest ID first, and sets which action buttons show.
        /// Every query renames its columns to the tbl_F_Kh names (ID_tbl_F_Kh, N_F_Kh, J_F_Kh,
        /// BAG_F_Kh, Date_F_Kh, plus Name_TarafHesab), so one grid layout serves every document
        /// type. If no branch matches the current Type_Page_To_Show and Type_Page_To_Called pair,
        /// dt is not assigned and keeps whatever it held before.
        /// </summary>
        private void Load_DT()
        {
            // The send-to-production mode is checked before Type_Page_To_Show and ignores it
            // entirely, so only purchase invoices are listed here. If neither radio button is
            // checked, no query runs and dt keeps its old rows.
            if (Type_Page_To_Called == "Called_For_Send_Tld_Sofaresh")
            {
                // Both buttons are shown before either radio button is tested, so they become
                // visible even when neither radio button is checked and no query runs.
                btnEdit.Visible = true;
                btnBlank.Visible = true;

                // The radio buttons choose between the two opposite subqueries below, so together
                // they split this year's purchases into those already sent to production and those
                // not yet sent.
                if (this.rdoFactor_ErsalShode_BeTolid.Checked == true)
                {
                    // Only purchases that have a row in tbl_F_STld_Sofaresh are kept, via the IN
                    // subquery. The INNER JOIN drops any invoice whose ID_tbl_TarafHesab has no
                    // match in tbl_TarafHesab.
                    dt = factors_class.select(@"SELECT top(300) tbl_F_Kh.ID_tbl_F_Kh,tbl_F_Kh.N_F_Kh,
                                            tbl_F_Kh.J_F_Kh,tbl_F_Kh.BAG_F_Kh,
                                            tbl_F_Kh.Date_F_Kh,
                                            tbl_TarafHesab.Name_TarafHesab
                                            from tbl_F_Kh
                                            INNER JOIN tbl_TarafHesab ON tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
											left join tbl_F_STld_Sofaresh on tbl_F_Kh.ID_tbl_F_Kh=tbl_F_STld_Sofaresh.ID_tbl_F_Kh
                                            where tbl_F_Kh.ID_tbl_F_Kh in(select ID_tbl_F_Kh from tbl_F_STld_Sofaresh)
											and tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_F_Kh desc");
                }
                else if (this.rdoFactor_ErsalNaShode_BeTolid.Checked == true)
                {
                    // This is the mirror of the query above: the NOT IN subquery keeps only
                    // purchases with no row in tbl_F_STld_Sofaresh.
                    dt = factors_class.select(@"SELECT top(300) tbl_F_Kh.ID_tbl_F_Kh,tbl_F_Kh.N_F_Kh,
                                            tbl_F_Kh.J_F_Kh,tbl_F_Kh.BAG_F_Kh,
                                            tbl_F_Kh.Date_F_Kh,
                                            tbl_TarafHesab.Name_TarafHesab
                                            from tbl_F_Kh
                                            INNER JOIN tbl_TarafHesab ON tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
											left join tbl_F_STld_Sofaresh on tbl_F_Kh.ID_tbl_F_Kh=tbl_F_STld_Sofaresh.ID_tbl_F_Kh
                                            where tbl_F_Kh.ID_tbl_F_Kh not in(select ID_tbl_F_Kh from tbl_F_STld_Sofaresh)
											and tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_F_Kh desc");
                }
            }
            else
            {
                // The first switch only sets button visibility. The second switch below picks the
                // query. Any pair of values not listed here leaves the buttons as they already
                // were, so their visibility then depends on earlier state.
                switch (Type_Page_To_Show)
                {
                    // The three purchase variants share one button rule here. Dakheli and Varedati
                    // differ only in the query switch below.
                    case "tbl_F_Kh":
                    case "tbl_F_Kh_Dakheli":
                    case "tbl_F_Kh_Varedati":
                        // Show-and-edit callers hide Edit and Blank. Callers that pick a document
                        // for another form show them.
                        if (Type_Page_To_Called == "Called_For_Show_And_Edit_Factor_Kharid")
                        {
                            // The show-and-edit caller opens documents for editing elsewhere, so
                            // this form hides its own Edit and Blank buttons for that caller.
                            btnEdit.Visible = false;
                            btnBlank.Visible = false;
                        }
                        else if (Type_Page_To_Called == "Called_For_Create_Gest"
                            || Type_Page_To_Called == "Called_For_Select_Rasid_Anbar_Frm")
                        {
                            // Called_For_Create_Gest and Called_For_Select_Rasid_Anbar_Frm both
                            // make the buttons visible. The query switch later lists different
                            // rows for each of these two callers.
                            btnEdit.Visible = true;
                            btnBlank.Visible = true;
                        }
                        // Any other caller, such as Called_For_Ersal_Factor, reaches this break
                        // with Edit and Blank unchanged from earlier state.
                        break;
                    // For purchase pre-invoices only the show-and-edit caller changes the buttons,
                    // and no branch here ever makes them visible.
                    case "tbl_P_Kh":
                        // This is the only caller value the query switch accepts for tbl_P_Kh, so
                        // every other caller leaves both the buttons and dt unchanged.
                        if (Type_Page_To_Called == "Called_For_Show_And_Edit_Pish_Factor_Kharid")
                        {
                            btnEdit.Visible = false;
                            btnBlank.Visible = false;
                        }
                        // btnNew is never touched in this case or in any case above the
                        // service-sale cases.
                        break;
                    // Purchase returns accept Called_For_Ersal_Factor for the visible set, whereas
                    // purchases accept Called_For_Select_Rasid_Anbar_Frm instead.
                    case "tbl_BB":
                        if (Type_Page_To_Called == "Called_For_Show_And_Edit_Factor_BargashtAz_Kharid")
                        {
                            btnEdit.Visible = false;
                            btnBlank.Visible = false;
                        }
                        else if (Type_Page_To_Called == "Called_For_Create_Gest" || Type_Page_To_Called == "Called_For_Ersal_Factor")
                        {
                            // Both callers that reach this branch also get a matching query in the
                            // second switch, so here the visible buttons always come with a
                            // refreshed dt.
                            btnEdit.Visible = true;
                            btnBlank.Visible = true;
                        }
                        // A caller outside the three values tested above leaves the buttons and,
                        // in the query switch, dt unchanged.
                        break;
                    // The sales variants accept four picking callers.
                    // Called_For_Select_Factor_Forosh_In_Bargasht_Az_Forosh appears only in this
                    // group.
                    case "tbl_FF":
                    case "tbl_FF_Dakheli":
                    case "tbl_FF_Khareji":
                        if (Type_Page_To_Called == "Called_For_Show_And_Edit_Factor_Forosh")
                        {
                            btnEdit.Visible = false;
                            btnBlank.Visible = false;
                        }
                        else if (Type_Page_To_Called == "Called_For_Create_Gest"
                            || Type_Page_To_Called == "Called_For_Ersal_Factor"
                            || Type_Page_To_Called == "Called_For_Select_Rasid_Anbar_Frm"
                            || Type_Page_To_Called == "Called_For_Select_Factor_Forosh_In_Bargasht_Az_Forosh")
                        {
                            // These four callers make the buttons visible for every sales variant.
                            // The query switch, however, gives Called_For_Select_Rasid_Anbar_Frm
                            // rows only for the Dakheli and Khareji variants.
                            btnEdit.Visible = true;
                            btnBlank.Visible = true;
                        }
                        // Plain tbl_FF with Called_For_Select_Rasid_Anbar_Frm stops here with the
                        // buttons shown, and later gets no query.
                        break;
                    // Sale pre-invoices have one hiding caller and one showing caller. Both also
                    // load the same list in the query switch.
                    case "tbl_PF":
                        if (Type_Page_To_Called == "Called_For_Show_And_Edit_Pish_Factor_Forosh")
                        {
                            btnEdit.Visible = false;
                            btnBlank.Visible = false;
                        }
                        // This is a separate if rather than else-if. The two caller values cannot
                        // both match, so the result is the same either way.
                        if (Type_Page_To_Called == "Called_For_Convert_Pish_Factor_Forosh_TO_Forosh")
                        {
                            // Converting a pre-invoice to a sale needs a row picked from this
                            // form, which is why the buttons are shown for this caller.
                            btnEdit.Visible = true;
                            btnBlank.Visible = true;
                        }
                        // For any other caller the buttons and, later, dt keep their earlier
                        // values.
                        break;
                    // Here the visible branch is tested before the hidden one. The two caller
                    // values differ, so the order changes nothing.
                    case "tbl_FBB":
                        if (Type_Page_To_Called == "Called_For_Create_Gest")
                        {
                            // Called_For_Create_Gest shows the buttons for every document type
                            // that handles it in this switch, except tbl_P_Kh and tbl_PF, which do
                            // not test it.
                            btnEdit.Visible = true;
                            btnBlank.Visible = true;
                        }
                        else if (Type_Page_To_Called == "Called_For_Show_And_Edit_Factor_Bargasht_AZ_Forosh")
                        {
                            btnEdit.Visible = false;
                            btnBlank.Visible = false;
                        }
                        // Sale returns test no send or select caller, so Called_For_Ersal_Factor
                        // leaves these buttons unchanged.
                        break;
                    // Waste documents pair a hiding show-and-edit caller with a showing send
                    // caller, the same pattern as tbl_PF.
                    case "tbl_Z":
                        if (Type_Page_To_Called == "Called_For_Show_And_Edit_Factor_Zayeat")
                        {
                            btnEdit.Visible = false;
                            btnBlank.Visible = false;
                        }
                        // This is a separate if, as in the tbl_PF case. The caller values are
                        // distinct, so at most one branch applies.
                        if (Type_Page_To_Called == "Called_For_Ersal_Factor")
                        {
                            // Called_For_Ersal_Factor makes the buttons visible for tbl_BB, the
                            // sales types and tbl_Z alike.
                            btnEdit.Visible = true;
                            btnBlank.Visible = true;
                        }
                        // Other callers fall through with the buttons unchanged and, in the query
                        // switch, with dt unchanged.
                        break;
                    // For service sales, New and Edit are always hidden and Blank is always shown,
                    // whatever the caller.
                    case "tbl_FF_KHed":
                        // btnNew changes only in this case and the two below. For every other
                        // document type it keeps its earlier visibility.
                        btnNew.Visible = false;
                        btnEdit.Visible = false;
                        // Blank is shown even for callers for which the query switch loads
                        // nothing, so it can then act on the previous contents of dt.
                        btnBlank.Visible = true;
                        break;
                    // Service-sale returns get the same fixed button set as service sales.
                    case "tbl_FFB_KHed":
                        // This has the same three assignments as the case above, but it is kept as
                        // a separate label.
                        btnNew.Visible = false;
                        btnEdit.Visible = false;
                        btnBlank.Visible = true;
                        break;
                    // For tbl_Am_D_Nz_Ma, all three buttons are always shown, whatever the caller.
                    case "tbl_Am_D_Nz_Ma":
                        // All three buttons are shown for every caller, but the query switch fills
                        // dt only for Called_Factor_For_Bargasht.
                        btnNew.Visible = true;
                        btnEdit.Visible = true;
                        btnBlank.Visible = true;
                        // A Type_Page_To_Show with no case in this switch leaves all three buttons
                        // unchanged and, because the query switch has the same labels, also dt.
                        break;
                }


                // This switch repeats the labels of the first one. Each case picks a query from
                // Type_Page_To_Called and, where variants share a case, from Type_Page_To_Show
                // again. For example, tbl_FF_Khareji with Called_For_Ersal_Factor reaches the
                // second tbl_FF branch, not the Khareji one, because that branch is tested first.
                switch (Type_Page_To_Show)
                {
                    // For Called_For_Create_Gest and show-and-edit the variant is not checked.
                    // Dakheli and Varedati then get the same list as plain tbl_F_Kh, with no
                    // Type_Kharid filter.
                    case "tbl_F_Kh":
                    case "tbl_F_Kh_Dakheli":
                    case "tbl_F_Kh_Varedati":
                        // When the window is opened for Called_For_Create_Gest, only invoices with
                        // a nonzero BAG_F_Kh and ID_tbl_G1 equal to 0 are listed.
                        if (Type_Page_To_Called == "Called_For_Create_Gest")
                        {
                            // The fiscal year is concatenated into the SQL text. With
                            // Global_ID_tbl_SalMaly equal to 5, for example, the condition ends in
                            // tbl_F_Kh.ID_tbl_SalMaly=5 and only that year's rows are kept. If 450
                            // rows match, top(300) with descending ID keeps the 300 highest IDs.
                            dt = factors_class.select(@"SELECT top(300) tbl_F_Kh.ID_tbl_F_Kh,tbl_F_Kh.N_F_Kh,
                                                    tbl_F_Kh.J_F_Kh,tbl_F_Kh.BAG_F_Kh,
                                                    tbl_F_Kh.Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_F_Kh
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where BAG_F_Kh!=0 AND ID_tbl_G1=0 
                                                    AND tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_F_Kh desc");
                        }
                        else if (Type_Page_To_Called == "Called_For_Show_And_Edit_Factor_Kharid")
                        {
                            // The suspend flag is stored as text and is compared with the literal
                            // N'False', so any other stored value excludes the row.
                            dt = factors_class.select(@"SELECT top(300) tbl_F_Kh.ID_tbl_F_Kh,tbl_F_Kh.N_F_Kh,
                                                    tbl_F_Kh.J_F_Kh,tbl_F_Kh.BAG_F_Kh,
                                                    tbl_F_Kh.Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_F_Kh 
                                                    INNER JOIN tbl_TarafHesab ON tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where Is_SuSpend_F_Kh=N'False'
                                                    AND tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_F_Kh desc");
                        }
                        else if (Type_Page_To_Show == "tbl_F_Kh_Dakheli"
                             && Type_Page_To_Called == "Called_For_Select_Rasid_Anbar_Frm")
                        {
                            // This has the same filter as the show-and-edit query plus
                            // Type_Kharid=N'Kharid_Dakheli'. It is reached only for the Dakheli
                            // variant, because the earlier branches test the caller alone.
                            dt = factors_class.select(@"SELECT top(300) tbl_F_Kh.ID_tbl_F_Kh,tbl_F_Kh.N_F_Kh,
                                                    tbl_F_Kh.J_F_Kh,tbl_F_Kh.BAG_F_Kh,
                                                    tbl_F_Kh.Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_F_Kh 
                                                    INNER JOIN tbl_TarafHesab ON tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where Is_SuSpend_F_Kh=N'False' AND Type_Kharid=N'Kharid_Dakheli'
                                                    AND tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_F_Kh desc");
                        }
                        else if (Type_Page_To_Show == "tbl_F_Kh_Varedati"
                            && Type_Page_To_Called == "Called_For_Select_Rasid_Anbar_Frm")
                        {
                            // This mirrors the Dakheli branch with N'Kharid_Varedaty'. A purchase
                            // whose Type_Kharid holds any other value is listed by neither branch.
                            dt = factors_class.select(@"SELECT top(300) tbl_F_Kh.ID_tbl_F_Kh,tbl_F_Kh.N_F_Kh,
                                                    tbl_F_Kh.J_F_Kh,tbl_F_Kh.BAG_F_Kh,
                                                    tbl_F_Kh.Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_F_Kh 
                                                    INNER JOIN tbl_TarafHesab ON tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where Is_SuSpend_F_Kh=N'False' AND Type_Kharid=N'Kharid_Varedaty'
                                                    AND tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_F_Kh desc");
                        }

                        // Plain tbl_F_Kh with Called_For_Select_Rasid_Anbar_Frm reaches this break
                        // with dt unchanged, because the last two branches need a variant. The
                        // first switch still made Edit and Blank visible for that pair.
                        break;
                    // Purchase pre-invoices are read from tbl_P_Kh. Every column is renamed to the
                    // tbl_F_Kh names so that the grid columns match.
                    case "tbl_P_Kh":
                        // No other caller is handled, so tbl_P_Kh opened by, for example,
                        // Called_For_Create_Gest keeps the previous dt.
                        if (Type_Page_To_Called == "Called_For_Show_And_Edit_Pish_Factor_Kharid")
                        {
                            // Purchase pre-invoices have no amount column, so BAG_F_Kh is filled
                            // with the text '0'. Only pre-invoices whose ID_tbl_F_Kh is 0 are
                            // listed.
                            dt = factors_class.select(@"SELECT top(300) tbl_P_Kh.ID_tbl_P_Kh AS ID_tbl_F_Kh,
                                                         tbl_P_Kh.N_P_Kh AS N_F_Kh,
                                                         tbl_P_Kh.J_P_Kh AS J_F_Kh,
                                                         '0' AS BAG_F_Kh,
                                                         tbl_P_Kh.Dte_P_Kh AS Date_F_Kh,
                                                        tbl_TarafHesab.Name_TarafHesab
                                                         from tbl_P_Kh 
                                                        INNER JOIN tbl_TarafHesab ON tbl_P_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                         where ID_tbl_F_Kh=0
                                                         AND tbl_P_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_P_Kh desc");
                        }
                        // At this point dt holds either the pre-invoice list or whatever an
                        // earlier call left in it.
                        break;
                    // Purchase returns come from tbl_BB, with ID_tbl_BB renamed to ID_tbl_F_Kh. A
                    // later read of that column therefore holds a tbl_BB key, not a purchase key.
                    case "tbl_BB":
                        // Called_For_Create_Gest uses the same nonzero-amount and ID_tbl_G1 = 0
                        // filter as purchases, applied to BAG_BB.
                        if (Type_Page_To_Called == "Called_For_Create_Gest")
                        {
                            // A return with BAG_BB equal to 0, or with an ID_tbl_G1 other than 0,
                            // is left out of this list.
                            dt = factors_class.select(@"SELECT top(300) tbl_BB.ID_tbl_BB AS ID_tbl_F_Kh,
                                                    tbl_BB.N_BB AS N_F_Kh,
                                                    tbl_BB.J_F_BB AS J_F_Kh,
                                                    tbl_BB.BAG_BB AS BAG_F_Kh,
                                                    tbl_BB.Dte_BB AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_BB
                                                    INNER JOIN tbl_TarafHesab ON tbl_BB.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where BAG_BB!=0 AND ID_tbl_G1=0
                                                    AND tbl_BB.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_BB desc");
                        }
                        else if (Type_Page_To_Called == "Called_For_Show_And_Edit_Factor_BargashtAz_Kharid" || Type_Page_To_Called == "Called_For_Ersal_Factor")
                        {
                            // This query has no WHERE clause. The fiscal-year test sits in the ON
                            // condition of the inner join, which for an inner join keeps the same
                            // rows as a WHERE test would. No suspend or amount filter applies.
                            dt = factors_class.select(@"SELECT top(300) tbl_BB.ID_tbl_BB AS ID_tbl_F_Kh,
                                                    tbl_BB.N_BB AS N_F_Kh,
                                                    tbl_BB.J_F_BB AS J_F_Kh,
                                                    tbl_BB.BAG_BB AS BAG_F_Kh,
                                                    tbl_BB.Dte_BB AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_BB
                                                    INNER JOIN tbl_TarafHesab ON tbl_BB.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    AND tbl_BB.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_BB desc");
                        }
                        // Callers other than the three tested above leave dt unchanged for
                        // purchase returns.
                        break;
                    // The sales variants share one case. The caller is tested first, and the
                    // variant is tested only for Called_For_Select_Rasid_Anbar_Frm.
                    case "tbl_FF":
                    case "tbl_FF_Dakheli":
                    case "tbl_FF_Khareji":
                        // Sales use the same Called_For_Create_Gest rule, with BG_F as the amount
                        // column.
                        if (Type_Page_To_Called == "Called_For_Create_Gest")
                        {
                            // The Dakheli and Khareji variants also land here for
                            // Called_For_Create_Gest, so this list is never narrowed by
                            // Type_Forosh.
                            dt = factors_class.select(@"SELECT top(300) tbl_FF.ID_tbl_FF AS ID_tbl_F_Kh,
                                                    tbl_FF.N_F AS N_F_Kh,
                                                    tbl_FF.J_F AS J_F_Kh,
                                                    tbl_FF.BG_F AS BAG_F_Kh,
                                                    tbl_FF.Dt_F AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_FF 
                                                    INNER JOIN tbl_TarafHesab ON tbl_FF.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where BG_F!=0 AND ID_tbl_G1=0
                                                    AND tbl_FF.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_FF desc");
                        }
                        else if (Type_Page_To_Called == "Called_For_Show_And_Edit_Factor_Forosh"
                            || Type_Page_To_Called == "Called_For_Ersal_Factor"
                            || Type_Page_To_Called == "Called_For_Select_Factor_Forosh_In_Bargasht_Az_Forosh")
                        {
                            // Three callers share this query. Only sales whose Spnd_F is stored as
                            // the text N'False' are listed, and rows without a matching
                            // tbl_TarafHesab entry are dropped by the inner join.
                            dt = factors_class.select(@"SELECT top(300) tbl_FF.ID_tbl_FF AS ID_tbl_F_Kh,
                                                    tbl_FF.N_F AS N_F_Kh,
                                                    tbl_FF.J_F AS J_F_Kh,
                                                    tbl_FF.BG_F AS BAG_F_Kh,
                                                    tbl_FF.Dt_F AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_FF 
                                                    INNER JOIN tbl_TarafHesab ON tbl_FF.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where Spnd_F=N'False'
                                                    AND tbl_FF.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_FF desc");
                        }
                        else if (Type_Page_To_Show == "tbl_FF_Dakheli"
                            && Type_Page_To_Called == "Called_For_Select_Rasid_Anbar_Frm")
                        {
                            // This is the show-and-edit sales filter plus
                            // Type_Forosh=N'Forosh_Dakheli', reached only for the Dakheli variant
                            // with the store-receipt caller.
                            dt = factors_class.select(@"SELECT top(300) tbl_FF.ID_tbl_FF AS ID_tbl_F_Kh,
                                                    tbl_FF.N_F AS N_F_Kh,
                                                    tbl_FF.J_F AS J_F_Kh,
                                                    tbl_FF.BG_F AS BAG_F_Kh,
                                                    tbl_FF.Dt_F AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_FF 
                                                    INNER JOIN tbl_TarafHesab ON tbl_FF.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where Spnd_F=N'False' AND Type_Forosh=N'Forosh_Dakheli'AND tbl_FF.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_FF desc");
                        }
                        else if (Type_Page_To_Show == "tbl_FF_Khareji"
                            && Type_Page_To_Called == "Called_For_Select_Rasid_Anbar_Frm")
                        {
                            // This matches the Dakheli query with N'Forosh_Khareji'. A sale with
                            // any other Type_Forosh value is offered by neither branch.
                            dt = factors_class.select(@"SELECT top(300) tbl_FF.ID_tbl_FF AS ID_tbl_F_Kh,
                                                    tbl_FF.N_F AS N_F_Kh,
                                                    tbl_FF.J_F AS J_F_Kh,
                                                    tbl_FF.BG_F AS BAG_F_Kh,
                                                    tbl_FF.Dt_F AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_FF 
                                                    INNER JOIN tbl_TarafHesab ON tbl_FF.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where Spnd_F=N'False' AND Type_Forosh=N'Forosh_Khareji'AND tbl_FF.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_FF desc");
                        }
                        // Plain tbl_FF with Called_For_Select_Rasid_Anbar_Frm ends here with dt
                        // unchanged, even though the first switch showed the buttons.
                        break;
                    // Sale pre-invoices come from tbl_PF, renamed to the tbl_F_Kh column names.
                    case "tbl_PF":
                        // These are exactly the two callers that the first switch handles for
                        // tbl_PF, so button visibility and the query always change together here.
                        if (Type_Page_To_Called == "Called_For_Show_And_Edit_Pish_Factor_Forosh"
                            || Type_Page_To_Called == "Called_For_Convert_Pish_Factor_Forosh_TO_Forosh")
                        {
                            // Both the edit caller and the convert-to-sale caller list only sale
                            // pre-invoices whose ID_tbl_FF is 0. BAG_F_Kh is the text '0', because
                            // pre-invoices carry no amount.
                            dt = factors_class.select(@"SELECT top(300) tbl_PF.ID_tbl_PF AS ID_tbl_F_Kh,
                                                    tbl_PF.N_PF AS N_F_Kh,
                                                    tbl_PF.J_PF AS J_F_Kh,
                                                    '0' AS BAG_F_Kh,
                                                    tbl_PF.Dt_PF AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_PF 
                                                    INNER JOIN tbl_TarafHesab ON tbl_PF.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where ID_tbl_FF=0
                                                    AND tbl_PF.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_PF desc");
                        }
                        // Any other caller keeps the earlier dt for tbl_PF.
                        break;
                    // Sale returns come from tbl_FBB, with BG_FBB supplying the amount column.
                    case "tbl_FBB":
                        // A return with BG_FBB equal to 0, or with an ID_tbl_G1 other than 0, is
                        // left out of this list.
                        if (Type_Page_To_Called == "Called_For_Create_Gest")
                        {
                            // The amount is selected from BG_FBB, and the filter tests BG_FBB
                            // together with ID_tbl_G1.
                            dt = factors_class.select(@"SELECT top(300) tbl_FBB.ID_tbl_FBB AS ID_tbl_F_Kh,
                                                    tbl_FBB.N_FBB AS N_F_Kh,
                                                    tbl_FBB.J_F_FBB AS J_F_Kh,
                                                    BG_FBB AS BAG_F_Kh,
                                                    tbl_FBB.Dt_FBB AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_FBB  
                                                    INNER JOIN tbl_TarafHesab ON tbl_FBB.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where BG_FBB!=0 AND ID_tbl_G1=0
                                                    AND tbl_FBB.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_FBB desc");
                        }
                        else if (Type_Page_To_Called == "Called_For_Show_And_Edit_Factor_Bargasht_AZ_Forosh")
                        {
                            // Show-and-edit lists every sale return of the year, with no suspend
                            // or amount filter.
                            dt = factors_class.select(@"SELECT top(300) tbl_FBB.ID_tbl_FBB AS ID_tbl_F_Kh,
                                                    tbl_FBB.N_FBB AS N_F_Kh,
                                                    tbl_FBB.J_F_FBB AS J_F_Kh,
                                                    BG_FBB AS BAG_F_Kh,
                                                    tbl_FBB.Dt_FBB AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_FBB
                                                    INNER JOIN tbl_TarafHesab ON tbl_FBB.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where tbl_FBB.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_FBB desc");
                        }
                        // Sale returns have no send or select caller in this switch, so such
                        // callers leave dt unchanged.
                        break;
                    // Waste documents come from tbl_Z, with BG_Z renamed to BAG_F_Kh.
                    case "tbl_Z":
                        // These match the two callers tested for tbl_Z in the button switch,
                        // hiding and showing the buttons respectively.
                        if (Type_Page_To_Called == "Called_For_Show_And_Edit_Factor_Zayeat"
                            || Type_Page_To_Called == "Called_For_Ersal_Factor")
                        {
                            // Waste documents are listed unfiltered apart from the fiscal year,
                            // for both the edit caller and the send caller.
                            dt = factors_class.select(@"SELECT top(300) tbl_Z.ID_tbl_Z AS ID_tbl_F_Kh,
                                                    tbl_Z.N_Z AS N_F_Kh,
                                                    tbl_Z.J_Z AS J_F_Kh,
                                                    BG_Z AS BAG_F_Kh,
                                                    tbl_Z.Dt_Z AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_Z
                                                    INNER JOIN tbl_TarafHesab ON tbl_Z.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where tbl_Z.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_Z desc");
                        }
                        // Callers other than these two leave dt as it was for tbl_Z.
                        break;
                    // In the first switch, service sales always get New and Edit hidden and Blank
                    // shown, whatever the caller.
                    case "tbl_FF_KHed":
                        // Rows are limited only by fiscal year and by the inner join with
                        // tbl_TarafHesab.
                        if (Type_Page_To_Called == "Called_For_Show_And_Edit_Forosh_Khedmat")
                        {
                            // Service sales are listed only for the show-and-edit caller. Any
                            // other caller leaves dt unchanged.
                            dt = factors_class.select(@"SELECT top(300) tbl_FF_KHed.ID_tbl_FF_KHed AS ID_tbl_F_Kh,
                                                    tbl_FF_KHed.N_FF_KHed AS N_F_Kh,
                                                    tbl_FF_KHed.J_FF_KHed AS J_F_Kh,
                                                    tbl_FF_KHed.BG_FF_KHed AS BAG_F_Kh,
                                                    tbl_FF_KHed.Dt_FF_KHed AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_FF_KHed 
                                                    INNER JOIN tbl_TarafHesab ON tbl_FF_KHed.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where tbl_FF_KHed.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_FF_KHed desc");
                        }
                        // For any caller other than Called_For_Show_And_Edit_Forosh_Khedmat the
                        // buttons were still set above, but dt is not refreshed.
                        break;
                    // Service-sale returns come from tbl_FFB_KHed, with BG_FFB_KHed as the amount.
                    case "tbl_FFB_KHed":
                        // The caller value here differs from the service-sale one, so each service
                        // table answers only its own show-and-edit caller.
                        if (Type_Page_To_Called == "Called_For_Show_And_Edit_BargashtAz_Forosh_Khedmat")
                        {
                            // Service-sale returns follow the same rule: only the show-and-edit
                            // caller runs a query.
                            dt = factors_class.select(@"SELECT top(300) tbl_FFB_KHed.ID_tbl_FFB_KHed AS ID_tbl_F_Kh,
                                                    tbl_FFB_KHed.N_FFB_KHed AS N_F_Kh,
                                                    tbl_FFB_KHed.J_FFB_KHed AS J_F_Kh,
                                                    tbl_FFB_KHed.BG_FFB_KHed AS BAG_F_Kh,
                                                    tbl_FFB_KHed.Dt_FFB_KHed AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_FFB_KHed 
                                                    INNER JOIN tbl_TarafHesab ON tbl_FFB_KHed.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where tbl_FFB_KHed.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_FFB_KHed desc");
                        }
                        // This break is reached with dt unchanged for every caller except the one
                        // tested above.
                        break;
                    // The case label matches the first switch, where all three buttons are shown
                    // whatever the caller.
                    case "tbl_Am_D_Nz_Ma":

                        // Called_Factor_For_Bargasht appears only here and is not tested in the
                        // button switch, where this type shows all buttons for every caller.
                        if (Type_Page_To_Called == "Called_Factor_For_Bargasht")
                        {
                            // Only rows whose ID_tbl_F_Kh is 0 and whose ID is not yet in
                            // tbl_BAm_D_Nz_Ma are offered. A document that already has a row there
                            // therefore cannot be picked again. BAG_F_Kh is the number 0 here, not
                            // the text '0' used for pre-invoices.
                            dt = factors_class.select(@"SELECT top(300) ID_tbl_Am_D_Nz_Ma AS ID_tbl_F_Kh,
                                                    N_AM AS N_F_Kh,
                                                    J_AM AS J_F_Kh,
                                                    0 AS BAG_F_Kh,
                                                    Dt_AM AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_Am_D_Nz_Ma 
                                                    INNER JOIN tbl_TarafHesab ON tbl_Am_D_Nz_Ma.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where ID_tbl_F_Kh=0 and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and ID_tbl_Am_D_Nz_Ma not in(select ID_tbl_Am_D_Nz_Ma from tbl_BAm_D_Nz_Ma) order by ID_tbl_Am_D_Nz_Ma desc");
                        }
                        // Any other caller ends here with dt unchanged. A Type_Page_To_Show with
                        // no label in this switch also leaves dt as it was.
                        break;

                }
            }
        }


    }
}
