/*
 * Filters a search grid as the user types into txtBagimande by re-querying the database with a
 * substring match on the typed text. The text is trimmed, its single quotes are doubled, and it is
 * placed inside a LIKE N'%...%' pattern. Every query is also limited to rows whose ID_tbl_SalMaly
 * equals GlobalVars.Global_ID_tbl_SalMaly. Which table is searched, and which extra conditions
 * apply, depends on the form fields Type_Page_To_Called and Type_Page_To_Show and, for one caller,
 * on two radio buttons. Each query renames its columns to one shared set, so the DataTable left in
 * dt binds to DG the same way whatever its source; an empty box falls back to Load_DT, and any
 * exception is shown in a message box.
 */
using ClassLayer;
using FarsiMessageBox;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace EvlaLix.Search_Select
{
    public partial class frmSearch_For_Gest : Form
    {
        #region Button Desingr
        /// <summary>
        /// TextChanged fires on every change to the box, whether typed, deleted or set from code,
        /// so each keystroke sends a new query. No query is reused between calls; the result lands
        /// in the shared form field dt, and the grid is rebound at the end of the try block
        /// whatever path was taken.
        /// </summary>
        private void txtBagimande_TextChanged(object sender, EventArgs e)
        {
            // The try covers both the query and the DG binding. If select throws, the binding line
            // is skipped and the grid keeps its previous DataSource. The error then goes to the
            // catch below instead of leaving the handler.
            try
            {
                // The trim is applied both here and inside each pattern. Whitespace-only input
                // counts as empty and goes to Load_DT below. Input " 12 " becomes "12" before each
                // single quote in it is doubled and the result is wrapped as N'%12%'.
                if (txtBagimande.Text.Trim() != "")
                {
                    // This caller is tested before Type_Page_To_Show is looked at. For
                    // Called_For_Send_Tld_Sofaresh the switch below is never reached, whatever
                    // page type is set, and results always come from tbl_F_Kh.
                    if (Type_Page_To_Called == "Called_For_Send_Tld_Sofaresh")
                    {
                        // The radio buttons choose between invoices whose ID_tbl_F_Kh appears in
                        // tbl_F_STld_Sofaresh (IN) and those whose ID does not (NOT IN). Both
                        // queries return at most 300 rows, highest ID first. If neither button is
                        // checked, no query runs and dt keeps what it held, which is bound again
                        // below.
                        if (rdoFactor_ErsalShode_BeTolid.Checked)
                        {
                            //فاکتور ارسال شده به تولید//
                            dt = factors_class.select(@"SELECT top(300) tbl_F_Kh.ID_tbl_F_Kh,tbl_F_Kh.N_F_Kh,
                                                    tbl_F_Kh.J_F_Kh,tbl_F_Kh.BAG_F_Kh,
                                                    tbl_F_Kh.Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_F_Kh
                                                    INNER JOIN tbl_TarafHesab ON tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
													left join tbl_F_STld_Sofaresh on tbl_F_Kh.ID_tbl_F_Kh=tbl_F_STld_Sofaresh.ID_tbl_F_Kh
                                                    where tbl_F_Kh.ID_tbl_F_Kh in(select ID_tbl_F_Kh from tbl_F_STld_Sofaresh)
													AND BAG_F_Kh LIKE N'%" + txtBagimande.Text.Trim().Replace("'", "''") + "%' " +
                                                    "AND tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                    " order by ID_tbl_F_Kh desc");
                        }
                        else if (rdoFactor_ErsalNaShode_BeTolid.Checked)
                        {
                            //فاکتور ارسال نشده به تولید//
                            dt = factors_class.select(@"SELECT top(300) tbl_F_Kh.ID_tbl_F_Kh,tbl_F_Kh.N_F_Kh,
                                                    tbl_F_Kh.J_F_Kh,tbl_F_Kh.BAG_F_Kh,
                                                    tbl_F_Kh.Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_F_Kh
                                                    INNER JOIN tbl_TarafHesab ON tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
													left join tbl_F_STld_Sofaresh on tbl_F_Kh.ID_tbl_F_Kh=tbl_F_STld_Sofaresh.ID_tbl_F_Kh
                                                    where tbl_F_Kh.ID_tbl_F_Kh not in(select ID_tbl_F_Kh from tbl_F_STld_Sofaresh)
													AND BAG_F_Kh LIKE N'%" + txtBagimande.Text.Trim().Replace("'", "''") + "%' " +
                                                    "AND tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                    " order by ID_tbl_F_Kh desc");
                        }
                    }
                    else
                    {
                        // Type_Page_To_Show picks the source table, and Type_Page_To_Called inside
                        // each case picks the filter. Any pairing that no case or inner condition
                        // matches runs no query, so dt keeps its earlier contents. Every branch
                        // aliases its columns to ID_tbl_F_Kh, N_F_Kh, J_F_Kh, BAG_F_Kh, Date_F_Kh
                        // and Name_TarafHesab.
                        switch (Type_Page_To_Show)
                        {

                            // The three purchase page types share one block that reads tbl_F_Kh.
                            // Only the last two inner conditions look at Type_Page_To_Show again
                            // to tell them apart.
                            case "tbl_F_Kh":
                            case "tbl_F_Kh_Dakheli":
                            // Ends the shared labels for the purchase types. Whichever of the
                            // three spellings is set, control goes into the same block of four
                            // checks below.
                            case "tbl_F_Kh_Varedati":
                                // The checks run in order and the first one that matches wins.
                                // Called_For_Create_Gest and
                                // Called_For_Show_And_Edit_Factor_Kharid apply to all three
                                // purchase page types. The create query lists only rows with a
                                // nonzero BAG_F_Kh and ID_tbl_G1=0, with no row limit. LIKE
                                // compares BAG_F_Kh as text, so typing 50 also finds 1500 or 2050.
                                if (Type_Page_To_Called == "Called_For_Create_Gest")
                                {
                                    //انتخاب از فاکتورهای خرید در حال ایجاد قبض//
                                    dt = factors_class.select(@"SELECT tbl_F_Kh.ID_tbl_F_Kh,tbl_F_Kh.N_F_Kh,
                                                    tbl_F_Kh.J_F_Kh,tbl_F_Kh.BAG_F_Kh,
                                                    tbl_F_Kh.Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_F_Kh
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where BAG_F_Kh !=0 AND ID_tbl_G1=0 " +
                                                    " AND BAG_F_Kh LIKE N'%" + txtBagimande.Text.Trim().Replace("'", "''") + "%' " +
                                                    "AND tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                    " order by tbl_F_Kh.ID_tbl_F_Kh desc");
                                }
                                else if (Type_Page_To_Called == "Called_For_Show_And_Edit_Factor_Kharid")
                                {
                                    //نمایش و ویرایش فاکتورهای خرید//
                                    dt = factors_class.select(@"SELECT tbl_F_Kh.ID_tbl_F_Kh,tbl_F_Kh.N_F_Kh,
                                                    tbl_F_Kh.J_F_Kh,tbl_F_Kh.BAG_F_Kh,
                                                    tbl_F_Kh.Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_F_Kh
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where Is_SuSpend_F_Kh=N'False' " +
                                                    " AND BAG_F_Kh LIKE N'%" + txtBagimande.Text.Trim().Replace("'", "''") + "%' " +
                                                    "AND tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                    " order by tbl_F_Kh.ID_tbl_F_Kh desc");

                                }
                                else if (Type_Page_To_Show == "tbl_F_Kh_Dakheli" && Type_Page_To_Called == "Called_For_Select_Rasid_Anbar_Frm")
                                {
                                    //نمایش و ویرایش فاکتورهای خرید داخلی//
                                    dt = factors_class.select(@"SELECT tbl_F_Kh.ID_tbl_F_Kh,tbl_F_Kh.N_F_Kh,
                                                    tbl_F_Kh.J_F_Kh,tbl_F_Kh.BAG_F_Kh,
                                                    tbl_F_Kh.Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_F_Kh
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where Is_SuSpend_F_Kh=N'False' AND Type_Kharid=N'Kharid_Dakheli' " +
                                                    " AND BAG_F_Kh LIKE N'%" + txtBagimande.Text.Trim().Replace("'", "''") + "%' " +
                                                    "AND tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                    " order by tbl_F_Kh.ID_tbl_F_Kh desc");
                                }
                                else if (Type_Page_To_Show == "tbl_F_Kh_Varedati" && Type_Page_To_Called == "Called_For_Select_Rasid_Anbar_Frm")
                                {
                                    //نمایش و ویرایش فاکتورهای خرید وارداتی//
                                    dt = factors_class.select(@"SELECT tbl_F_Kh.ID_tbl_F_Kh,tbl_F_Kh.N_F_Kh,
                                                    tbl_F_Kh.J_F_Kh,tbl_F_Kh.BAG_F_Kh,
                                                    tbl_F_Kh.Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_F_Kh
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where Is_SuSpend_F_Kh=N'False' AND Type_Kharid=N'Kharid_Varedaty' " +
                                                    " AND BAG_F_Kh LIKE N'%" + txtBagimande.Text.Trim().Replace("'", "''") + "%' " +
                                                    "AND tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                    " order by tbl_F_Kh.ID_tbl_F_Kh desc");
                                }
                                // Control gets here after at most one of the four purchase
                                // queries. For example, Type_Page_To_Show "tbl_F_Kh" with
                                // Called_For_Select_Rasid_Anbar_Frm matches none of them, because
                                // the Type_Kharid branches need the Dakheli or Varedati page type.
                                // In that case dt is left unchanged.
                                break;

                            // tbl_P_Kh rows are renamed to the tbl_F_Kh column names so the grid
                            // gets the same shape. BAG_F_Kh is the constant string '0' here, not a
                            // stored amount.
                            case "tbl_P_Kh":
                                // Only this caller gets results for tbl_P_Kh. The typed text is
                                // matched against J_P_Kh, not an amount column, and only rows with
                                // ID_tbl_F_Kh=0 are listed. Because BAG_F_Kh is fixed, the text in
                                // this box never filters on an amount in this mode.
                                if (Type_Page_To_Called == "Called_For_Show_And_Edit_Pish_Factor_Kharid")
                                {
                                    //انتخاب از پیش فاکتورهای خرید در حال مشاهده و ویرایش پیش فاکتور//
                                    dt = factors_class.select(@"SELECT tbl_P_Kh.ID_tbl_P_Kh AS ID_tbl_F_Kh,
                                                         tbl_P_Kh.N_P_Kh AS N_F_Kh,
                                                         tbl_P_Kh.J_P_Kh AS J_F_Kh,
                                                         '0' AS BAG_F_Kh,
                                                         tbl_P_Kh.Dte_P_Kh AS Date_F_Kh,
                                                         tbl_TarafHesab.Name_TarafHesab
                                                         from tbl_P_Kh 
                                                         INNER JOIN tbl_TarafHesab ON
                                                         tbl_P_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                         where ID_tbl_F_Kh=0 " +
                                                         " AND J_P_Kh LIKE N'%" + txtBagimande.Text.Trim().Replace("'", "''") + "%' " +
                                                         "AND tbl_P_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                         " order by ID_tbl_P_Kh desc");
                                }
                                break;

                            // tbl_BB columns are aliased into the shared names. The number column
                            // read here is J_F_BB, not a J_BB, so a schema change must keep both
                            // the column name and its alias in step.
                            case "tbl_BB":
                                // For Called_For_Create_Gest, tbl_BB uses the same pair of
                                // conditions as tbl_F_Kh, tbl_FF and tbl_FBB: a nonzero amount and
                                // ID_tbl_G1=0. The two later branches apply neither condition.
                                if (Type_Page_To_Called == "Called_For_Create_Gest")
                                {
                                    //انتخاب از قبض بازگشت از خرید در حال ایجاد قبض//
                                    dt = factors_class.select(@"SELECT tbl_BB.ID_tbl_BB AS ID_tbl_F_Kh,
                                                    tbl_BB.N_BB AS N_F_Kh,
                                                    tbl_BB.J_F_BB AS J_F_Kh,
                                                    tbl_BB.BAG_BB AS BAG_F_Kh,
                                                    tbl_BB.Dte_BB AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_BB
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_BB.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where BAG_BB!=0 AND ID_tbl_G1=0" +
                                                    " AND BAG_BB LIKE N'%" + txtBagimande.Text.Trim().Replace("'", "''") + "%' " +
                                                    "AND tbl_BB.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                    " order by ID_tbl_BB desc");
                                }
                                else if (Type_Page_To_Called == "Called_For_Show_And_Edit_Factor_BargashtAz_Kharid")
                                {
                                    //انتخاب از قبض بازگشت از خرید در مشاهده و ویرایش قبض//
                                    dt = factors_class.select(@"SELECT tbl_BB.ID_tbl_BB AS ID_tbl_F_Kh,
                                                    tbl_BB.N_BB AS N_F_Kh,
                                                    tbl_BB.J_F_BB AS J_F_Kh,
                                                    tbl_BB.BAG_BB AS BAG_F_Kh,
                                                    tbl_BB.Dte_BB AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_BB
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_BB.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where BAG_BB LIKE N'%" + txtBagimande.Text.Trim().Replace("'", "''") + "%' " +
                                                    "AND tbl_BB.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                    " order by ID_tbl_BB desc");
                                }
                                else if (Type_Page_To_Called == "Called_For_Ersal_Factor")
                                {
                                    //بازگشت از خرید برای انتخاب قبض بازگشت از خرید جهت ارسال به حسابداری//
                                    dt = factors_class.select(@"SELECT tbl_BB.ID_tbl_BB AS ID_tbl_F_Kh,
                                                    tbl_BB.N_BB AS N_F_Kh,
                                                    tbl_BB.J_F_BB AS J_F_Kh,
                                                    tbl_BB.BAG_BB AS BAG_F_Kh,
                                                    tbl_BB.Dte_BB AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_BB
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_BB.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where BAG_BB LIKE N'%" + txtBagimande.Text.Trim().Replace("'", "''") + "%' " +
                                                    "AND tbl_BB.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                    " order by ID_tbl_BB desc");
                                }
                                // The show-and-edit query and the Called_For_Ersal_Factor query
                                // for tbl_BB have the same text, filtering only on the pattern and
                                // ID_tbl_SalMaly. Because they sit in separate branches, changing
                                // one leaves the other as it is. Neither has a row limit.
                                break;

                            // Sales invoices come from tbl_FF, whose BG_F, N_F, J_F and Dt_F are
                            // renamed to the shared columns. All five inner branches match the
                            // typed text against BG_F.
                            case "tbl_FF":
                            case "tbl_FF_Dakheli":
                            // Only the spelling tbl_FF_Khareji leads to the
                            // Type_Forosh=N'Forosh_Khareji' branch below, and only tbl_FF_Dakheli
                            // leads to the Forosh_Dakheli one. Plain tbl_FF with
                            // Called_For_Select_Rasid_Anbar_Frm matches neither.
                            case "tbl_FF_Khareji":
                                // The create branch needs a nonzero BG_F and ID_tbl_G1=0. The next
                                // branch serves two callers, show-and-edit and
                                // Called_For_Ersal_Factor, and keeps only rows whose Spnd_F equals
                                // the string N'False'. The last branch, for
                                // Called_For_Select_Factor_Forosh_In_Bargasht_Az_Forosh, uses the
                                // same Spnd_F filter.
                                if (Type_Page_To_Called == "Called_For_Create_Gest")
                                {
                                    //انتخاب فاکتورهای فروش در حال ایجاد قبض//
                                    dt = factors_class.select(@"SELECT tbl_FF.ID_tbl_FF AS ID_tbl_F_Kh,
                                                    tbl_FF.N_F AS N_F_Kh,
                                                    tbl_FF.J_F AS J_F_Kh,
                                                    tbl_FF.BG_F AS BAG_F_Kh,
                                                    tbl_FF.Dt_F AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_FF 
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_FF.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where BG_F!=0 AND ID_tbl_G1=0 " +
                                                    " AND BG_F LIKE N'%" + txtBagimande.Text.Trim().Replace("'", "''") + "%' " +
                                                    "AND tbl_FF.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                    " order by ID_tbl_FF desc");
                                }
                                else if (Type_Page_To_Called == "Called_For_Show_And_Edit_Factor_Forosh" ||
                                         Type_Page_To_Called == "Called_For_Ersal_Factor")
                                {
                                    //نمایش و ویرایش فاکتورهای فروش//
                                    dt = factors_class.select(@"SELECT tbl_FF.ID_tbl_FF AS ID_tbl_F_Kh,
                                                    tbl_FF.N_F AS N_F_Kh,
                                                    tbl_FF.J_F AS J_F_Kh,
                                                    tbl_FF.BG_F AS BAG_F_Kh,
                                                    tbl_FF.Dt_F AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_FF 
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_FF.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where Spnd_F=N'False' " +
                                                     " AND BG_F LIKE N'%" + txtBagimande.Text.Trim().Replace("'", "''") + "%' " +
                                                    "AND tbl_FF.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                    " order by ID_tbl_FF desc");
                                }
                                else if (Type_Page_To_Show == "tbl_FF_Dakheli" && Type_Page_To_Called == "Called_For_Select_Rasid_Anbar_Frm")
                                {
                                    //انتخاب فاکتورهای فروش داخلی//
                                    dt = factors_class.select(@"SELECT top(300) tbl_FF.ID_tbl_FF AS ID_tbl_F_Kh,
                                                    tbl_FF.N_F as N_F_Kh,
                                                    tbl_FF.J_F as J_F_Kh,tbl_FF.BG_F as BAG_F_Kh,
                                                    tbl_FF.Dt_F as Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_FF 
                                                    INNER JOIN tbl_TarafHesab ON tbl_FF.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where Spnd_F=N'False' AND Type_Forosh=N'Forosh_Dakheli' " +
                                                     " AND BG_F LIKE N'%" + txtBagimande.Text.Trim().Replace("'", "''") + "%' " +
                                                    "AND tbl_FF.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                    " order by ID_tbl_FF desc");
                                }
                                else if (Type_Page_To_Show == "tbl_FF_Khareji" && Type_Page_To_Called == "Called_For_Select_Rasid_Anbar_Frm")
                                {
                                    //انتخاب فاکتورهای فروش خارجی//
                                    dt = factors_class.select(@"SELECT top(300) tbl_FF.ID_tbl_FF AS ID_tbl_F_Kh,
                                                    tbl_FF.N_F as N_F_Kh,
                                                    tbl_FF.J_F as J_F_Kh,tbl_FF.BG_F as BAG_F_Kh,
                                                    tbl_FF.Dt_F as Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_FF 
                                                    INNER JOIN tbl_TarafHesab ON tbl_FF.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where Spnd_F=N'False' AND Type_Forosh=N'Forosh_Khareji' " +
                                                    " AND BG_F LIKE N'%" + txtBagimande.Text.Trim().Replace("'", "''") + "%' " +
                                                    "AND tbl_FF.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                    " order by ID_tbl_FF desc");
                                }
                                else if (Type_Page_To_Called == "Called_For_Select_Factor_Forosh_In_Bargasht_Az_Forosh")
                                {
                                    //انتخاب فاکتورهای فروش در حال ایجاد قبض بازگشت از فروش//
                                    dt = factors_class.select(@"SELECT tbl_FF.ID_tbl_FF AS ID_tbl_F_Kh,
                                                    tbl_FF.N_F AS N_F_Kh,
                                                    tbl_FF.J_F AS J_F_Kh,
                                                    tbl_FF.BG_F AS BAG_F_Kh,
                                                    tbl_FF.Dt_F AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_FF 
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_FF.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where Spnd_F=N'False' " +
                                                     " AND BG_F LIKE N'%" + txtBagimande.Text.Trim().Replace("'", "''") + "%' " +
                                                    "AND tbl_FF.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                    " order by ID_tbl_FF desc");
                                }
                                // In this block only the two Called_For_Select_Rasid_Anbar_Frm
                                // branches cap the result at 300 rows. The create, show-and-edit
                                // and return-selection queries return every matching row of the
                                // current ID_tbl_SalMaly.
                                break;

                            // Like tbl_P_Kh, tbl_PF rows get the constant '0' as BAG_F_Kh. The
                            // typed text is matched against J_PF, and only rows with ID_tbl_FF=0
                            // are included.
                            case "tbl_PF":
                                // Show-and-edit and
                                // Called_For_Convert_Pish_Factor_Forosh_TO_Forosh share this one
                                // query. Any other caller with tbl_PF gets no query.
                                if (Type_Page_To_Called == "Called_For_Show_And_Edit_Pish_Factor_Forosh" ||
                                    Type_Page_To_Called == "Called_For_Convert_Pish_Factor_Forosh_TO_Forosh")
                                {
                                    //انتخاب از پیش فاکتورهای فروش در مشاهده و ویرایش پیش فاکتور فروش//
                                    dt = factors_class.select(@"SELECT tbl_PF.ID_tbl_PF AS ID_tbl_F_Kh,
                                                    tbl_PF.N_PF AS N_F_Kh,
                                                    tbl_PF.J_PF AS J_F_Kh,
                                                    '0' AS BAG_F_Kh,
                                                    tbl_PF.Dt_PF AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_PF 
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_PF.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where ID_tbl_FF=0 " +
                                                    " AND J_PF LIKE N'%" + txtBagimande.Text.Trim().Replace("'", "''") + "%' " +
                                                    "AND tbl_PF.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                    " order by ID_tbl_PF desc");
                                }
                                break;

                            // tbl_FBB rows are aliased into the shared columns. BG_FBB is named
                            // without a table prefix in both its select list and its filter.
                            case "tbl_FBB":
                                // The create branch needs a nonzero BG_FBB and ID_tbl_G1=0. The
                                // show-and-edit branch after it filters only on the pattern and
                                // ID_tbl_SalMaly.
                                if (Type_Page_To_Called == "Called_For_Create_Gest")
                                {
                                    //انتخاب قبض بازگشت از فروش در حال ایجاد قبض//
                                    dt = factors_class.select(@"SELECT tbl_FBB.ID_tbl_FBB AS ID_tbl_F_Kh,
                                                    tbl_FBB.N_FBB AS N_F_Kh,
                                                    tbl_FBB.J_F_FBB AS J_F_Kh,
                                                    BG_FBB AS BAG_F_Kh,
                                                    tbl_FBB.Dt_FBB AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_FBB
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_FBB.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where BG_FBB!=0 AND ID_tbl_G1=0 " +
                                                    " AND BG_FBB LIKE N'%" + txtBagimande.Text.Trim().Replace("'", "''") + "%' " +
                                                    "AND tbl_FBB.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                    " order by ID_tbl_FBB desc");
                                }
                                else if (Type_Page_To_Called == "Called_For_Show_And_Edit_Factor_Bargasht_AZ_Forosh")
                                {
                                    //نمایش و ویرایش قبض بازگشت از فروش//
                                    dt = factors_class.select(@"SELECT tbl_FBB.ID_tbl_FBB AS ID_tbl_F_Kh,
                                                    tbl_FBB.N_FBB AS N_F_Kh,
                                                    tbl_FBB.J_F_FBB AS J_F_Kh,
                                                    BG_FBB AS BAG_F_Kh,
                                                    tbl_FBB.Dt_FBB AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_FBB
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_FBB.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where BG_FBB LIKE N'%" + txtBagimande.Text.Trim().Replace("'", "''") + "%' " +
                                                    "AND tbl_FBB.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                    " order by ID_tbl_FBB desc");
                                }
                                // Leaves the tbl_FBB case. Every other Type_Page_To_Called value
                                // runs nothing here.
                                break;

                            // tbl_Z columns are aliased the same way, and BG_Z is the column
                            // matched against the typed text.
                            case "tbl_Z":
                                // Show-and-edit and Called_For_Ersal_Factor share one query with
                                // no status filter and no row limit.
                                if (Type_Page_To_Called == "Called_For_Show_And_Edit_Factor_Zayeat" ||
                                    Type_Page_To_Called == "Called_For_Ersal_Factor")
                                {
                                    //نمایش و ویرایش قبض ضایعات//
                                    dt = factors_class.select(@"SELECT tbl_Z.ID_tbl_Z AS ID_tbl_F_Kh,
                                                    tbl_Z.N_Z AS N_F_Kh,
                                                    tbl_Z.J_Z AS J_F_Kh,
                                                    BG_Z AS BAG_F_Kh,
                                                    tbl_Z.Dt_Z AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_Z
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_Z.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where BG_Z LIKE N'%" + txtBagimande.Text.Trim().Replace("'", "''") + "%' " +
                                                    "AND tbl_Z.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                    " order by ID_tbl_Z desc");
                                }
                                break;

                            // tbl_FF_KHed is searched on BG_FF_KHed and aliased into the shared
                            // columns.
                            case "tbl_FF_KHed":
                                // Called_For_Show_And_Edit_Forosh_Khedmat is the only caller that
                                // gets results for this page type.
                                if (Type_Page_To_Called == "Called_For_Show_And_Edit_Forosh_Khedmat")
                                {
                                    //نمایش و ویرایش فاکتور فروش خدمات//
                                    dt = factors_class.select(@"SELECT tbl_FF_KHed.ID_tbl_FF_KHed AS ID_tbl_F_Kh,
                                                    tbl_FF_KHed.N_FF_KHed AS N_F_Kh,
                                                    tbl_FF_KHed.J_FF_KHed AS J_F_Kh,
                                                    tbl_FF_KHed.BG_FF_KHed AS BAG_F_Kh,
                                                    tbl_FF_KHed.Dt_FF_KHed AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_FF_KHed 
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_FF_KHed.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where BG_FF_KHed LIKE N'%" + txtBagimande.Text.Trim().Replace("'", "''") + "%' " +
                                                    "AND tbl_FF_KHed.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                    " order by ID_tbl_FF_KHed desc");
                                }
                                break;

                            // tbl_FFB_KHed is searched on BG_FFB_KHed with the same aliasing.
                            case "tbl_FFB_KHed":
                                // Only Called_For_Show_And_Edit_BargashtAz_Forosh_Khedmat runs a
                                // query here. The query has no status filter and no row limit.
                                if (Type_Page_To_Called == "Called_For_Show_And_Edit_BargashtAz_Forosh_Khedmat")
                                {
                                    //نمایش و ویرایش قبض بازگشت از فروش خدمات//
                                    dt = factors_class.select(@"SELECT tbl_FFB_KHed.ID_tbl_FFB_KHed AS ID_tbl_F_Kh,
                                                    tbl_FFB_KHed.N_FFB_KHed AS N_F_Kh,
                                                    tbl_FFB_KHed.J_FFB_KHed AS J_F_Kh,
                                                    tbl_FFB_KHed.BG_FFB_KHed AS BAG_F_Kh,
                                                    tbl_FFB_KHed.Dt_FFB_KHed AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_FFB_KHed 
                                                    INNER JOIN tbl_TarafHesab ON
                                                    tbl_FFB_KHed.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where BG_FFB_KHed LIKE N'%" + txtBagimande.Text.Trim().Replace("'", "''") + "%' " +
                                                    "AND tbl_FFB_KHed.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                    " order by ID_tbl_FFB_KHed desc");
                                }
                                break;
                            // tbl_Am_D_Nz_Ma is the one source that also changes the form's
                            // buttons, not just dt.
                            case "tbl_Am_D_Nz_Ma":
                                // Only Called_Factor_For_Bargasht produces rows or shows the
                                // buttons for this page type.
                                if (Type_Page_To_Called == "Called_Factor_For_Bargasht")
                                {
                                    // The three buttons become visible as soon as a non-empty
                                    // search runs in this mode. Nothing in this handler hides them
                                    // again, and they stay visible even if the query below throws.
                                    btnNew.Visible = true;
                                    btnEdit.Visible = true;
                                    btnBlank.Visible = true;
                                    // Returns up to 300 rows, highest ID first, matching the typed
                                    // text against J_AM. BAG_F_Kh is the integer 0 here, where
                                    // tbl_P_Kh and tbl_PF use the string '0'. Rows need
                                    // ID_tbl_F_Kh=0 and must not have their ID in tbl_BAm_D_Nz_Ma.
                                    // The unprefixed ID_tbl_SalMaly and ID_tbl_F_Kh refer to the
                                    // columns of the single table being queried.
                                    dt = factors_class.select(@"SELECT top(300) ID_tbl_Am_D_Nz_Ma AS ID_tbl_F_Kh,
                                                    N_AM AS N_F_Kh,
                                                    J_AM AS J_F_Kh,
                                                    0 AS BAG_F_Kh,
                                                    Dt_AM AS Date_F_Kh,
                                                    tbl_TarafHesab.Name_TarafHesab
                                                    from tbl_Am_D_Nz_Ma 
                                                    INNER JOIN tbl_TarafHesab ON tbl_Am_D_Nz_Ma.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                    where  J_AM LIKE N'%" + txtBagimande.Text.Trim().Replace("'", "''") + "%' and ID_tbl_F_Kh=0 " +
                                                    "and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                    " and ID_tbl_Am_D_Nz_Ma not in(select ID_tbl_Am_D_Nz_Ma from tbl_BAm_D_Nz_Ma) order by ID_tbl_Am_D_Nz_Ma desc");
                                }
                                // Leaves the last case. Any page type not listed in this switch
                                // falls out with no query and no button changes.
                                break;

                        }
                    }


                }

                else if (txtBagimande.Text.Trim() == "")
                    Load_DT();

                // Binding happens on every path that reaches this line: a fresh query, the Load_DT
                // fallback, or no matching branch at all. In the last case the grid is bound again
                // to the same dt it already showed.
                DG.DataSource = dt;
            }
            catch (Exception ex)
            {
                // The exception is not rethrown. The user sees ex.Message in a right-aligned box
                // with a single OK button and can keep typing, and the next keystroke starts a
                // fresh attempt.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
        #endregion
    }
}
