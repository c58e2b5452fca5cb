/*
 * Reruns a database query every time the text in txtMablagh changes, and binds the rows it returns
 * to DG. The query looks for the trimmed text anywhere inside a J_ column of one of several
 * tables. Type_Page_To_Called and Type_Page_To_Show are read on each change to choose the table
 * and any extra WHERE filters. Every query renames its columns to ID_tbl_F_Kh, N_F_Kh, J_F_Kh,
 * BAG_F_Kh, Date_F_Kh and Name_TarafHesab, so the binding sees the same column set whichever table
 * was searched. Every query keeps only rows whose ID_tbl_SalMaly equals
 * GlobalVars.Global_ID_tbl_SalMaly, and an emptied box hands off to Load_DT.
 */
using ClassLayer;
using FarsiMessageBox;
using System;
using System.Windows.Forms;

namespace EvlaLix.Search_Select
{
    public partial class frmSearch_For_Gest : Form
    {
        /// <summary>
        /// ==========================================
        /// Textbox TextChanged
        /// ==========================================
        /// </summary>
        private void txtMablagh_TextChanged(object sender, EventArgs e)
        {
            // If factors_class.select throws, dt is not reassigned and the binding step below is
            // skipped, so DG keeps the rows from the last search that worked.
            try
            {
                // Whitespace-only text counts as empty: "   " trims to "" and goes to the Load_DT
                // branch instead of building a LIKE N'%%' pattern.
                if (txtMablagh.Text.Trim() != "")
                {
                    // Each single quote is doubled so that a typed apostrophe stays inside the
                    // N'...' literal the queries build. For example, ab'c becomes ab''c, which SQL
                    // Server reads back as ab'c. The LIKE wildcard characters % and _ are left as
                    // typed, so they still work as wildcards inside the pattern.
                    string searchText = txtMablagh.Text.Trim().Replace("'", "''");

                    // This caller is tested before Type_Page_To_Show is read, so it always
                    // searches tbl_F_Kh, whatever table Type_Page_To_Show names.
                    if (Type_Page_To_Called == "Called_For_Send_Tld_Sofaresh")
                    {
                        // The two radio buttons choose between rows that already have a
                        // tbl_F_STld_Sofaresh row and rows that have none. If neither button is
                        // checked, dt is not reassigned and its earlier rows are bound again
                        // below.
                        if (rdoFactor_ErsalShode_BeTolid.Checked == true)
                        {
                            // Keeps tbl_F_Kh rows whose ID appears in tbl_F_STld_Sofaresh, highest
                            // ID first, capped at 300 rows. The left join still applies on top of
                            // the IN filter but adds no selected columns. As a result, a tbl_F_Kh
                            // row linked to two tbl_F_STld_Sofaresh rows is returned twice, and
                            // both copies count toward the 300.
                            dt = factors_class.select("SELECT top(300) tbl_F_Kh.ID_tbl_F_Kh,tbl_F_Kh.N_F_Kh,\r\n" +
                                                    "tbl_F_Kh.J_F_Kh,tbl_F_Kh.BAG_F_Kh,\r\n" +
                                                    "tbl_F_Kh.Date_F_Kh,\r\n" +
                                                    "tbl_TarafHesab.Name_TarafHesab\r\n" +
                                                    "from tbl_F_Kh\r\n" +
                                                    "INNER JOIN tbl_TarafHesab ON tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n" +
													"left join tbl_F_STld_Sofaresh on tbl_F_Kh.ID_tbl_F_Kh=tbl_F_STld_Sofaresh.ID_tbl_F_Kh\r\n" +
                                                    "where tbl_F_Kh.ID_tbl_F_Kh in(select ID_tbl_F_Kh from tbl_F_STld_Sofaresh)\r\n" +
													"AND J_F_Kh LIKE N'%" + searchText + "%' AND tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_F_Kh desc");
                        }
                        else if (rdoFactor_ErsalNaShode_BeTolid.Checked == true)
                        {
                            // Uses the same columns, cap and order as the branch above, but with
                            // NOT IN, so it returns only tbl_F_Kh rows that have no
                            // tbl_F_STld_Sofaresh row. Here the left join never finds a match, so
                            // each row appears once.
                            dt = factors_class.select("SELECT top(300) tbl_F_Kh.ID_tbl_F_Kh,tbl_F_Kh.N_F_Kh,\r\n" +
                                                    "tbl_F_Kh.J_F_Kh,tbl_F_Kh.BAG_F_Kh,\r\n" +
                                                    "tbl_F_Kh.Date_F_Kh,\r\n" +
                                                    "tbl_TarafHesab.Name_TarafHesab\r\n" +
                                                    "from tbl_F_Kh\r\n" +
                                                    "INNER JOIN tbl_TarafHesab ON tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n" +
													"left join tbl_F_STld_Sofaresh on tbl_F_Kh.ID_tbl_F_Kh=tbl_F_STld_Sofaresh.ID_tbl_F_Kh\r\n" +
                                                    "where tbl_F_Kh.ID_tbl_F_Kh not in(select ID_tbl_F_Kh from tbl_F_STld_Sofaresh)\r\n" +
													"AND J_F_Kh LIKE N'%" + searchText + "%' AND tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_F_Kh desc");
                        }
                    }
                    else
                    {
                        // Type_Page_To_Show picks the source table or one of its variants, and
                        // inside each case Type_Page_To_Called picks the filter. There is no
                        // default case: an unlisted name, or a caller with no branch in its case,
                        // leaves dt as it was.
                        switch (Type_Page_To_Show)
                        {
                            // All three names share one block. The first two tests look only at
                            // Type_Page_To_Called, so they apply to all three names. The
                            // Rasid_Anbar branches further down also check which of the three was
                            // passed.
                            case "tbl_F_Kh":
                            case "tbl_F_Kh_Dakheli":
                            case "tbl_F_Kh_Varedati":
                                {
                                    // This caller gets only rows with a nonzero BAG_F_Kh and an
                                    // ID_tbl_G1 of 0, with no row cap. Because it is tested first,
                                    // it wins for all three tbl_F_Kh names.
                                    if (Type_Page_To_Called == "Called_For_Create_Gest")
                                    {
                                        dt = factors_class.select("SELECT tbl_F_Kh.ID_tbl_F_Kh,tbl_F_Kh.N_F_Kh,\r\n" +
                                                                "tbl_F_Kh.J_F_Kh,tbl_F_Kh.BAG_F_Kh,\r\n" +
                                                                "tbl_F_Kh.Date_F_Kh,\r\n" +
                                                                "tbl_TarafHesab.Name_TarafHesab\r\n" +
                                                                "from tbl_F_Kh\r\n" +
                                                                "INNER JOIN tbl_TarafHesab ON\r\n" +
                                                                "tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n" +
                                                                "where BAG_F_Kh !=0 AND ID_tbl_G1=0  AND J_F_Kh LIKE N'%" + searchText + "%' AND tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by tbl_F_Kh.ID_tbl_F_Kh desc");
                                    }
                                    else if (Type_Page_To_Called == "Called_For_Show_And_Edit_Factor_Kharid")
                                    {
                                        // Lists every row whose Is_SuSpend_F_Kh is the text
                                        // N'False', of any Type_Kharid and with no row cap.
                                        dt = factors_class.select("SELECT tbl_F_Kh.ID_tbl_F_Kh,tbl_F_Kh.N_F_Kh,\r\n" +
                                                                "tbl_F_Kh.J_F_Kh,tbl_F_Kh.BAG_F_Kh,\r\n" +
                                                                "tbl_F_Kh.Date_F_Kh,\r\n" +
                                                                "tbl_TarafHesab.Name_TarafHesab\r\n" +
                                                                "from tbl_F_Kh\r\n" +
                                                                "INNER JOIN tbl_TarafHesab ON\r\n" +
                                                                "tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n" +
                                                                "where Is_SuSpend_F_Kh=N'False'  AND J_F_Kh LIKE N'%" + searchText + "%' AND tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by tbl_F_Kh.ID_tbl_F_Kh desc");
                                    }
                                    else if (Type_Page_To_Show == "tbl_F_Kh_Dakheli" && Type_Page_To_Called == "Called_For_Select_Rasid_Anbar_Frm")
                                    {
                                        // Example: Type_Page_To_Show "tbl_F_Kh_Dakheli" with
                                        // Called_For_Select_Rasid_Anbar_Frm reaches this branch
                                        // and adds Type_Kharid N'Kharid_Dakheli' to the suspend
                                        // filter. Plain "tbl_F_Kh" with the same caller matches
                                        // neither this branch nor the next one, so dt is left
                                        // unchanged.
                                        dt = factors_class.select("SELECT tbl_F_Kh.ID_tbl_F_Kh,tbl_F_Kh.N_F_Kh,\r\n" +
                                                                "tbl_F_Kh.J_F_Kh,tbl_F_Kh.BAG_F_Kh,\r\n" +
                                                                "tbl_F_Kh.Date_F_Kh,\r\n" +
                                                                "tbl_TarafHesab.Name_TarafHesab\r\n" +
                                                                "from tbl_F_Kh\r\n" +
                                                                "INNER JOIN tbl_TarafHesab ON\r\n" +
                                                                "tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n" +
                                                                "where Is_SuSpend_F_Kh=N'False' AND Type_Kharid=N'Kharid_Dakheli' AND J_F_Kh LIKE N'%" + searchText + "%' AND tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by tbl_F_Kh.ID_tbl_F_Kh desc");
                                    }
                                    else if (Type_Page_To_Show == "tbl_F_Kh_Varedati" && Type_Page_To_Called == "Called_For_Select_Rasid_Anbar_Frm")
                                    {
                                        // Counterpart of the branch above for "tbl_F_Kh_Varedati".
                                        // It compares Type_Kharid against the literal
                                        // N'Kharid_Varedaty', which is spelled differently from
                                        // the Type_Page_To_Show value.
                                        dt = factors_class.select("SELECT tbl_F_Kh.ID_tbl_F_Kh,tbl_F_Kh.N_F_Kh,\r\n" +
                                                                "tbl_F_Kh.J_F_Kh,tbl_F_Kh.BAG_F_Kh,\r\n" +
                                                                "tbl_F_Kh.Date_F_Kh,\r\n" +
                                                                "tbl_TarafHesab.Name_TarafHesab\r\n" +
                                                                "from tbl_F_Kh\r\n" +
                                                                "INNER JOIN tbl_TarafHesab ON\r\n" +
                                                                "tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n" +
                                                                "where Is_SuSpend_F_Kh=N'False' AND Type_Kharid=N'Kharid_Varedaty' AND J_F_Kh LIKE N'%" + searchText + "%' AND tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by tbl_F_Kh.ID_tbl_F_Kh desc");
                                    }
                                    break;
                                }

                            // Only one caller is handled for tbl_P_Kh. Any other
                            // Type_Page_To_Called leaves dt untouched.
                            case "tbl_P_Kh":
                                {
                                    if (Type_Page_To_Called == "Called_For_Show_And_Edit_Pish_Factor_Kharid")
                                    {
                                        // Lists only rows whose ID_tbl_F_Kh is 0. No tbl_P_Kh
                                        // column fills BAG_F_Kh; the quoted literal '0' does, so
                                        // that position holds the text 0 rather than a column
                                        // value. Dte_P_Kh is renamed to Date_F_Kh so the date
                                        // lines up with the other branches.
                                        dt = factors_class.select("SELECT tbl_P_Kh.ID_tbl_P_Kh AS ID_tbl_F_Kh,\r\n" +
                                                                 "tbl_P_Kh.N_P_Kh AS N_F_Kh,\r\n" +
                                                                 "tbl_P_Kh.J_P_Kh AS J_F_Kh,\r\n" +
                                                                 "'0' AS BAG_F_Kh,\r\n" +
                                                                 "tbl_P_Kh.Dte_P_Kh AS Date_F_Kh,\r\n" +
                                                                 "tbl_TarafHesab.Name_TarafHesab\r\n" +
                                                                 "from tbl_P_Kh \r\n" +
                                                                 "INNER JOIN tbl_TarafHesab ON\r\n" +
                                                                 "tbl_P_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n" +
                                                                 "where ID_tbl_F_Kh=0 AND J_P_Kh LIKE N'%" + searchText + "%' AND tbl_P_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_P_Kh desc");
                                    }
                                    break;
                                }

                            // The aliases map N_BB, J_F_BB, BAG_BB and Dte_BB onto the shared
                            // names, so rows from tbl_BB bind into the same columns as rows from
                            // tbl_F_Kh.
                            case "tbl_BB":
                                {
                                    if (Type_Page_To_Called == "Called_For_Create_Gest")
                                    {
                                        // Follows the same rule as the other
                                        // Called_For_Create_Gest branches: BAG_BB must be nonzero
                                        // and ID_tbl_G1 must be 0, with no row cap.
                                        dt = factors_class.select("SELECT tbl_BB.ID_tbl_BB AS ID_tbl_F_Kh,\r\n" +
                                                                "tbl_BB.N_BB AS N_F_Kh,\r\n" +
                                                                "tbl_BB.J_F_BB AS J_F_Kh,\r\n" +
                                                                "tbl_BB.BAG_BB AS BAG_F_Kh,\r\n" +
                                                                "tbl_BB.Dte_BB AS Date_F_Kh,\r\n" +
                                                                "tbl_TarafHesab.Name_TarafHesab\r\n" +
                                                                "from tbl_BB\r\n" +
                                                                "INNER JOIN tbl_TarafHesab ON\r\n" +
                                                                "tbl_BB.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n" +
                                                                "where BAG_BB!=0 AND ID_tbl_G1=0 AND J_F_BB LIKE N'%" + searchText + "%' AND tbl_BB.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_BB desc");
                                    }
                                    else if (Type_Page_To_Called == "Called_For_Show_And_Edit_Factor_BargashtAz_Kharid" || Type_Page_To_Called == "Called_For_Ersal_Factor")
                                    {
                                        // Called_For_Ersal_Factor is also handled in the tbl_FF
                                        // and tbl_Z cases. Which table it searches depends only on
                                        // Type_Page_To_Show. Here both callers get every tbl_BB
                                        // row of the year that matches the text, with no flag
                                        // filter.
                                        dt = factors_class.select("SELECT tbl_BB.ID_tbl_BB AS ID_tbl_F_Kh,\r\n" +
                                                                "tbl_BB.N_BB AS N_F_Kh,\r\n" +
                                                                "tbl_BB.J_F_BB AS J_F_Kh,\r\n" +
                                                                "tbl_BB.BAG_BB AS BAG_F_Kh,\r\n" +
                                                                "tbl_BB.Dte_BB AS Date_F_Kh,\r\n" +
                                                                "tbl_TarafHesab.Name_TarafHesab\r\n" +
                                                                "from tbl_BB\r\n" +
                                                                "INNER JOIN tbl_TarafHesab ON\r\n" +
                                                                "tbl_BB.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n" +
                                                                "where J_F_BB LIKE N'%" + searchText + "%' AND tbl_BB.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_BB desc");
                                    }
                                    break;
                                }

                            // The three tbl_FF names follow the same layout as the tbl_F_Kh block:
                            // the first two tests look only at the caller, and the last two also
                            // need an exact variant name.
                            case "tbl_FF":
                            case "tbl_FF_Dakheli":
                            case "tbl_FF_Khareji":
                                {
                                    // Tested before the Rasid_Anbar branches, so this caller gets
                                    // the same query for all three tbl_FF names.
                                    if (Type_Page_To_Called == "Called_For_Create_Gest")
                                    {
                                        // Keeps rows with a nonzero BG_F and an ID_tbl_G1 of 0,
                                        // highest ID_tbl_FF first, with no row cap.
                                        dt = factors_class.select("SELECT tbl_FF.ID_tbl_FF AS ID_tbl_F_Kh,\r\n" +
                                                                "tbl_FF.N_F AS N_F_Kh,\r\n" +
                                                                "tbl_FF.J_F AS J_F_Kh,\r\n" +
                                                                "tbl_FF.BG_F AS BAG_F_Kh,\r\n" +
                                                                "tbl_FF.Dt_F AS Date_F_Kh,\r\n" +
                                                                "tbl_TarafHesab.Name_TarafHesab\r\n" +
                                                                "from tbl_FF \r\n" +
                                                                "INNER JOIN tbl_TarafHesab ON\r\n" +
                                                                "tbl_FF.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n" +
                                                                "where BG_F!=0 AND ID_tbl_G1=0 AND J_F LIKE N'%" + searchText + "%' AND tbl_FF.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_FF desc");
                                    }
                                    else if (Type_Page_To_Called == "Called_For_Show_And_Edit_Factor_Forosh" || Type_Page_To_Called == "Called_For_Ersal_Factor" ||
                                             Type_Page_To_Called == "Called_For_Select_Factor_Forosh_In_Bargasht_Az_Forosh")
                                    {
                                        // Three callers share this query. It keeps rows whose
                                        // Spnd_F is N'False', of any Type_Forosh.
                                        // Called_For_Select_Rasid_Anbar_Frm is not in this list,
                                        // so that caller falls through to the two variant branches
                                        // below.
                                        dt = factors_class.select("SELECT tbl_FF.ID_tbl_FF AS ID_tbl_F_Kh,\r\n" +
                                                                "tbl_FF.N_F AS N_F_Kh,\r\n" +
                                                                "tbl_FF.J_F AS J_F_Kh,\r\n" +
                                                                "tbl_FF.BG_F AS BAG_F_Kh,\r\n" +
                                                                "tbl_FF.Dt_F AS Date_F_Kh,\r\n" +
                                                                "tbl_TarafHesab.Name_TarafHesab\r\n" +
                                                                "from tbl_FF \r\n" +
                                                                "INNER JOIN tbl_TarafHesab ON\r\n" +
                                                                "tbl_FF.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n" +
                                                                "where Spnd_F=N'False' AND J_F LIKE N'%" + searchText + "%' AND tbl_FF.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_FF desc");
                                    }
                                    else if (Type_Page_To_Show == "tbl_FF_Dakheli" && Type_Page_To_Called == "Called_For_Select_Rasid_Anbar_Frm")
                                    {
                                        // Unlike the earlier tbl_FF branches, this one is capped
                                        // at 300 rows. It adds Type_Forosh N'Forosh_Dakheli' to
                                        // the Spnd_F filter and runs only when Type_Page_To_Show
                                        // is exactly "tbl_FF_Dakheli"; plain "tbl_FF" with this
                                        // caller leaves dt unchanged.
                                        dt = factors_class.select("SELECT top(300) tbl_FF.ID_tbl_FF AS ID_tbl_F_Kh,\r\n" +
                                                                 "tbl_FF.N_F as N_F_Kh,\r\n" +
                                                                 "tbl_FF.J_F as J_F_Kh,tbl_FF.BG_F as BAG_F_Kh,\r\n" +
                                                                 "tbl_FF.Dt_F as Date_F_Kh,\r\n" +
                                                                 "tbl_TarafHesab.Name_TarafHesab\r\n" +
                                                                 "from tbl_FF \r\n" +
                                                                 "INNER JOIN tbl_TarafHesab ON tbl_FF.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n" +
                                                                 "where Spnd_F=N'False' AND Type_Forosh=N'Forosh_Dakheli' AND J_F LIKE N'%" + searchText + "%' AND tbl_FF.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_FF desc");
                                    }
                                    else if (Type_Page_To_Show == "tbl_FF_Khareji" && Type_Page_To_Called == "Called_For_Select_Rasid_Anbar_Frm")
                                    {
                                        // Counterpart of the branch above for "tbl_FF_Khareji",
                                        // using Type_Forosh N'Forosh_Khareji' and the same 300-row
                                        // cap.
                                        dt = factors_class.select("SELECT top(300) tbl_FF.ID_tbl_FF AS ID_tbl_F_Kh,\r\n" +
                                                                 "tbl_FF.N_F as N_F_Kh,\r\n" +
                                                                 "tbl_FF.J_F as J_F_Kh,tbl_FF.BG_F as BAG_F_Kh,\r\n" +
                                                                 "tbl_FF.Dt_F as Date_F_Kh,\r\n" +
                                                                 "tbl_TarafHesab.Name_TarafHesab\r\n" +
                                                                 "from tbl_FF \r\n" +
                                                                 "INNER JOIN tbl_TarafHesab ON tbl_FF.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n" +
                                                                 "where Spnd_F=N'False' AND Type_Forosh=N'Forosh_Khareji' AND J_F LIKE N'%" + searchText + "%' AND tbl_FF.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_FF desc");
                                    }
                                    break;
                                }

                            // Two callers share one query for tbl_PF. Any other caller leaves dt
                            // untouched.
                            case "tbl_PF":
                                {
                                    if (Type_Page_To_Called == "Called_For_Show_And_Edit_Pish_Factor_Forosh" || Type_Page_To_Called == "Called_For_Convert_Pish_Factor_Forosh_TO_Forosh")
                                    {
                                        // Keeps only rows whose ID_tbl_FF is 0. As in the tbl_P_Kh
                                        // branch, BAG_F_Kh is the quoted literal '0' rather than a
                                        // column of tbl_PF.
                                        dt = factors_class.select("SELECT tbl_PF.ID_tbl_PF AS ID_tbl_F_Kh,\r\n" +
                                                                "tbl_PF.N_PF AS N_F_Kh,\r\n" +
                                                                "tbl_PF.J_PF AS J_F_Kh,\r\n" +
                                                                "'0' AS BAG_F_Kh,\r\n" +
                                                                "tbl_PF.Dt_PF AS Date_F_Kh,\r\n" +
                                                                "tbl_TarafHesab.Name_TarafHesab\r\n" +
                                                                "from tbl_PF \r\n" +
                                                                "INNER JOIN tbl_TarafHesab ON\r\n" +
                                                                "tbl_PF.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n" +
                                                                "where ID_tbl_FF=0 AND J_PF LIKE N'%" + searchText + "%' AND tbl_PF.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_PF desc");
                                    }
                                    break;
                                }

                            // tbl_FBB has the same two-branch layout as tbl_BB: a filtered list
                            // for Called_For_Create_Gest and an unfiltered one for the edit
                            // caller.
                            case "tbl_FBB":
                                {
                                    if (Type_Page_To_Called == "Called_For_Create_Gest")
                                    {
                                        // Requires a nonzero BG_FBB and an ID_tbl_G1 of 0. BG_FBB
                                        // is not prefixed with the table name here, unlike most
                                        // other columns.
                                        dt = factors_class.select("SELECT tbl_FBB.ID_tbl_FBB AS ID_tbl_F_Kh,\r\n" +
                                                                "tbl_FBB.N_FBB AS N_F_Kh,\r\n" +
                                                                "tbl_FBB.J_F_FBB AS J_F_Kh,\r\n" +
                                                                "BG_FBB AS BAG_F_Kh,\r\n" +
                                                                "tbl_FBB.Dt_FBB AS Date_F_Kh,\r\n" +
                                                                "tbl_TarafHesab.Name_TarafHesab\r\n" +
                                                                "from tbl_FBB\r\n" +
                                                                "INNER JOIN tbl_TarafHesab ON\r\n" +
                                                                "tbl_FBB.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n" +
                                                                "where BG_FBB!=0 AND ID_tbl_G1=0 AND J_F_FBB LIKE N'%" + searchText + "%' AND tbl_FBB.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_FBB desc");
                                    }
                                    else if (Type_Page_To_Called == "Called_For_Show_And_Edit_Factor_Bargasht_AZ_Forosh")
                                    {
                                        // Returns every tbl_FBB row of the current ID_tbl_SalMaly
                                        // that matches the text, highest ID first, with no flag
                                        // filter and no cap.
                                        dt = factors_class.select("SELECT tbl_FBB.ID_tbl_FBB AS ID_tbl_F_Kh,\r\n" +
                                                                "tbl_FBB.N_FBB AS N_F_Kh,\r\n" +
                                                                "tbl_FBB.J_F_FBB AS J_F_Kh,\r\n" +
                                                                "BG_FBB AS BAG_F_Kh,\r\n" +
                                                                "tbl_FBB.Dt_FBB AS Date_F_Kh,\r\n" +
                                                                "tbl_TarafHesab.Name_TarafHesab\r\n" +
                                                                "from tbl_FBB\r\n" +
                                                                "INNER JOIN tbl_TarafHesab ON\r\n" +
                                                                "tbl_FBB.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n" +
                                                                "where J_F_FBB LIKE N'%" + searchText + "%' AND tbl_FBB.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_FBB desc");
                                    }
                                    break;
                                }


                            // Both tbl_Z callers share the same query.
                            case "tbl_Z":
                                {
                                    if (Type_Page_To_Called == "Called_For_Show_And_Edit_Factor_Zayeat" || Type_Page_To_Called == "Called_For_Ersal_Factor")
                                    {
                                        // Apart from the text match and ID_tbl_SalMaly, there is
                                        // no filter. BG_Z fills the BAG_F_Kh position directly,
                                        // without the table prefix.
                                        dt = factors_class.select("SELECT tbl_Z.ID_tbl_Z AS ID_tbl_F_Kh,\r\n" +
                                                                "tbl_Z.N_Z AS N_F_Kh,\r\n" +
                                                                "tbl_Z.J_Z AS J_F_Kh,\r\n" +
                                                                "BG_Z AS BAG_F_Kh,\r\n" +
                                                                "tbl_Z.Dt_Z AS Date_F_Kh,\r\n" +
                                                                "tbl_TarafHesab.Name_TarafHesab\r\n" +
                                                                "from tbl_Z\r\n" +
                                                                "INNER JOIN tbl_TarafHesab ON\r\n" +
                                                                "tbl_Z.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n" +
                                                                "where J_Z LIKE N'%" + searchText + "%' AND tbl_Z.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_Z desc");
                                    }
                                    break;
                                }

                            // Only Called_For_Show_And_Edit_Forosh_Khedmat is handled here. Any
                            // other caller with tbl_FF_KHed leaves dt as it was.
                            case "tbl_FF_KHed":
                                {
                                    if (Type_Page_To_Called == "Called_For_Show_And_Edit_Forosh_Khedmat")
                                    {
                                        // Searches J_FF_KHed with no flag filter and no cap,
                                        // highest ID_tbl_FF_KHed first.
                                        dt = factors_class.select("SELECT tbl_FF_KHed.ID_tbl_FF_KHed AS ID_tbl_F_Kh,\r\n" +
                                                                "tbl_FF_KHed.N_FF_KHed AS N_F_Kh,\r\n" +
                                                                "tbl_FF_KHed.J_FF_KHed AS J_F_Kh,\r\n" +
                                                                "tbl_FF_KHed.BG_FF_KHed AS BAG_F_Kh,\r\n" +
                                                                "tbl_FF_KHed.Dt_FF_KHed AS Date_F_Kh,\r\n" +
                                                                "tbl_TarafHesab.Name_TarafHesab\r\n" +
                                                                "from tbl_FF_KHed \r\n" +
                                                                "INNER JOIN tbl_TarafHesab ON\r\n" +
                                                                "tbl_FF_KHed.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n" +
                                                                "where J_FF_KHed LIKE N'%" + searchText + "%' AND tbl_FF_KHed.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_FF_KHed desc");
                                    }
                                    break;
                                }

                            // Handles only Called_For_Show_And_Edit_BargashtAz_Forosh_Khedmat.
                            // Like tbl_FF_KHed, it has no Called_For_Create_Gest branch.
                            case "tbl_FFB_KHed":
                                {
                                    if (Type_Page_To_Called == "Called_For_Show_And_Edit_BargashtAz_Forosh_Khedmat")
                                    {
                                        // Same shape as the tbl_FF_KHed query, reading the
                                        // FFB_KHed columns and ordering by ID_tbl_FFB_KHed.
                                        dt = factors_class.select("SELECT tbl_FFB_KHed.ID_tbl_FFB_KHed AS ID_tbl_F_Kh,\r\n" +
                                                                "tbl_FFB_KHed.N_FFB_KHed AS N_F_Kh,\r\n" +
                                                                "tbl_FFB_KHed.J_FFB_KHed AS J_F_Kh,\r\n" +
                                                                "tbl_FFB_KHed.BG_FFB_KHed AS BAG_F_Kh,\r\n" +
                                                                "tbl_FFB_KHed.Dt_FFB_KHed AS Date_F_Kh,\r\n" +
                                                                "tbl_TarafHesab.Name_TarafHesab\r\n" +
                                                                "from tbl_FFB_KHed \r\n" +
                                                                "INNER JOIN tbl_TarafHesab ON\r\n" +
                                                                "tbl_FFB_KHed.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n" +
                                                                "where J_FFB_KHed LIKE N'%" + searchText + "%' AND tbl_FFB_KHed.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_FFB_KHed desc");
                                    }
                                    break;
                                }
                            // The last case, and the only one that changes the form's controls as
                            // well as dt.
                            case "tbl_Am_D_Nz_Ma":
                                {
                                    // Any other caller with tbl_Am_D_Nz_Ma leaves both the buttons
                                    // and dt unchanged.
                                    if (Type_Page_To_Called == "Called_Factor_For_Bargasht")
                                    {
                                        // The three buttons are made visible before the query
                                        // runs, on every keystroke that reaches this branch. They
                                        // therefore stay visible even if the query then throws.
                                        // Nothing in this handler hides them again.
                                        btnNew.Visible = true;
                                        btnEdit.Visible = true;
                                        btnBlank.Visible = true;
                                        // Keeps up to 300 rows that have an ID_tbl_F_Kh of 0 and
                                        // whose ID_tbl_Am_D_Nz_Ma is not in tbl_BAm_D_Nz_Ma. Here
                                        // BAG_F_Kh is the unquoted number 0, unlike the quoted '0'
                                        // used in the tbl_P_Kh and tbl_PF branches.
                                        dt = factors_class.select("SELECT top(300) ID_tbl_Am_D_Nz_Ma AS ID_tbl_F_Kh,\r\n" +
                                                                "N_AM AS N_F_Kh,\r\n" +
                                                                "J_AM AS J_F_Kh,\r\n" +
                                                                "0 AS BAG_F_Kh,\r\n" +
                                                                "Dt_AM AS Date_F_Kh,\r\n" +
                                                                "tbl_TarafHesab.Name_TarafHesab\r\n" +
                                                                "from tbl_Am_D_Nz_Ma \r\n" +
                                                                "INNER JOIN tbl_TarafHesab ON tbl_Am_D_Nz_Ma.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n" +
                                                                "where  J_AM LIKE N'%" + searchText + "%' and ID_tbl_F_Kh=0 and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly +
                                                                " and ID_tbl_Am_D_Nz_Ma not in(select ID_tbl_Am_D_Nz_Ma from tbl_BAm_D_Nz_Ma) order by ID_tbl_Am_D_Nz_Ma desc");
                                    }

                                    break;
                                }
                        }
                    }
                }
                else if (txtMablagh.Text.Trim() == "")
                    Load_DT();

                // Runs after every path, including the Load_DT path and the paths that leave dt
                // untouched, so the binding is always refreshed from whatever dt holds at this
                // point.
                DG.DataSource = dt;
            }
            catch (Exception ex)
            {
                // Shows ex.Message in a right-aligned box with an OK button, then returns. Nothing
                // is retried here; the next text change simply runs a new query.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
