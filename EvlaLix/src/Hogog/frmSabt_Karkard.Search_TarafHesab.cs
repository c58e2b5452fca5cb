/*
 * Fills the grid dg with one row of zeroed work-record values for each active account that passes
 * the filter chosen by three radio buttons and whose latest personnel order passes date checks for
 * the selected month. Search_TarafHesab reads the month from the shared field Current_Index_Mah,
 * builds a first-of-month date from the fiscal-year start in GlobalVars, queries accounts through
 * S1_Class.select, screens each with Tarikh_Shamsi, and appends a row. The twelve month handlers
 * set Current_Index_Mah and Current_Text_Mah before calling it, and the three filter handlers call
 * it directly. Nothing runs while Fisrt_Page_Load is true, so the form must clear that flag before
 * any search has effect.
 */
using ClassLayer;
using System;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using EvlaLix.Hogog;

namespace EvlaLix.Hogog
{
    public partial class frmSabt_Karkard : Form
    {

        #region متدهای سفارشی 
        /// <summary>
        /// Rebuilds the grid from scratch on each call, so rows never carry over between searches.
        /// The three filter branches are separate ifs rather than else-ifs: if more than one filter
        /// button were checked the grid would get each branch's rows in turn, and with none checked
        /// it is left empty. Any exception, such as a cell name that matches no grid column, lands
        /// in the catch and leaves whatever rows were already added.
        /// </summary>
        private void Search_TarafHesab()
        {
            try
            {
                // Guard for the loading phase: while the flag is set the grid keeps its contents
                // and the cursor is untouched, so control events raised during setup run no
                // queries.
                if (Fisrt_Page_Load == true) return;
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Unbinding comes before Rows.Clear because the rows of a data-bound grid cannot
                // be cleared directly; every row added below is an unbound row.
                dg.DataSource = null;
                dg.Rows.Clear();

                //همه طرف حساب ها
                if (rdoAll_TarafHesab.Checked == true)
                {
                    // The first five characters of the fiscal-year start are kept as year plus
                    // slash, then the zero-padded month and day 01 are appended. Example: if those
                    // characters are NNNN/ and Current_Index_Mah is 7, the result is NNNN/07/01;
                    // with 11 it is NNNN/11/01. This relies on the start date beginning with a
                    // four-digit year and a slash.
                    string Hesab_Date = GlobalVars.Global_BeginDate_SalMaly.Substring(0, 5);
                    if (Current_Index_Mah < 10) Hesab_Date = Hesab_Date + "0" + Current_Index_Mah.ToString() + "/" + "01";
                    else Hesab_Date = Hesab_Date + Current_Index_Mah.ToString() + "/" + "01";

                    // Returns every account with State=1 and Karmand_TarafHesab=1, joined by OUTER
                    // APPLY to the single tbl_Sdr_Hkm row with the highest ID_tbl_Sdr_Hkm for that
                    // account. OUTER APPLY keeps accounts that have no such row, with Dt_Sdr,
                    // Dt_RSdr and Dt_ESdr empty, so the date checks below decide whether they
                    // stay. Rows come back ordered by account ID, which becomes the grid order.
                    dtSearch = S1_Class.select(@"select * from
                                                (
	                                                select Code_TarafHesab,Name_TarafHesab,ID_tbl_TarafHesab
	                                                from tbl_TarafHesab 
	                                                where State=1 and Karmand_TarafHesab=1
                                                )as t
                                                outer apply
                                                (
	                                                select top(1)Dt_Sdr,Dt_RSdr,Dt_ESdr	
	                                                from tbl_Sdr_Hkm 
	                                                where ID_tbl_TarafHesab=t.ID_tbl_TarafHesab
	                                                order by ID_tbl_Sdr_Hkm desc
                                                )as tt
                                                order by ID_tbl_TarafHesab");

                    // i is a form-level field, not a local, so each search overwrites it and any
                    // other member using it shares that value.
                    for (i = 0; i <= dtSearch.Rows.Count - 1; i++)
                    {
                        #region چک کردن تاریخ سددر و ختم در حکم کارگزینی طرف حساب

                        // The account is skipped when Tarikh_Shamsi.Check_Date_IS_Lower_Or_No
                        // returns false for the month date against Dt_RSdr from the account's
                        // latest order.
                        if (Tarikh_Shamsi.Check_Date_IS_Lower_Or_No(Hesab_Date, dtSearch.Rows[i]["Dt_RSdr"].ToString()) == false) continue;
                        // The end date is split on slashes; the end-date test is skipped only when
                        // the first three parts are all blank, so the indexing expects at least
                        // three parts and an end date counts as absent only in that form.
                        string[] Dt_ESdr = dtSearch.Rows[i]["Dt_ESdr"].ToString().Split('/');
                        if ((Dt_ESdr[0].Trim() == "" && Dt_ESdr[1].Trim() == "") && Dt_ESdr[2].Trim() == "")
                        {
                        }
                        else
                        {
                            // With an end date present, the account is also dropped when
                            // Check_Date_IS_Higher_Or_No returns false for the month date against
                            // Dt_ESdr.
                            if (Tarikh_Shamsi.Check_Date_IS_Higher_Or_No(Hesab_Date, dtSearch.Rows[i]["Dt_ESdr"].ToString()) == false) continue;
                        }

                        #endregion

                        // Both lookup tables are read again for each account that passes the date
                        // checks, yet their rows are used only while the grid is still empty;
                        // later rows take their layout from the first row instead.
                        dtSearch1 = S1_Class.select("select * from tbl_Nbt");
                        dtMorakhasi = S1_Class.select("select * from tbl_Morakhasi");

                        //اگر در جدول یک ردیف هم وجود نداشته باشد
                        if (dg.Rows.Count <= 0)
                        {
                            // The first accepted account gets a freshly added row whose cells are
                            // set one by one by column name; this row then serves as the template
                            // every later account copies.
                            int N = dg.Rows.Add();
                            DataGridViewRow newrow = dg.Rows[N];

                            // Hour cells take the text 000:00 and count cells take 0; the template
                            // branch below tells the two kinds apart by the colon, so a new hour
                            // column must be initialised here with a colon value or later rows
                            // will show 0 in it.
                            newrow.Cells[clmRadif.Name].Value = "";
                            newrow.Cells[Code_TarafHesab.Name].Value = dtSearch.Rows[i]["Code_TarafHesab"].ToString();
                            newrow.Cells[Name_TarafHesab.Name].Value = dtSearch.Rows[i]["Name_TarafHesab"].ToString();
                            newrow.Cells[ID_tbl_TarafHesab.Name].Value = dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString();
                            newrow.Cells[ID_tbl_Sdr_Hkm.Name].Value = "0";
                            newrow.Cells["Nam_Vszman"].Value = "";
                            newrow.Cells[ID_tbl_VSzman.Name].Value = "0";
                            newrow.Cells[Karkard_Roz.Name].Value = "0";
                            newrow.Cells[Karkard_Sat.Name].Value = "000:00";
                            newrow.Cells[Karkard.Name].Value = "0";
                            newrow.Cells[Karkard_K_Rz.Name].Value = "0";
                            newrow.Cells[Karkard_Roz_Bim.Name].Value = "0";
                            newrow.Cells[EzefKar_Sat_Sat.Name].Value = "000:00";
                            newrow.Cells[EzefKar_Tatil_Sat.Name].Value = "000:00";
                            newrow.Cells[Kar_Tatil_Sat.Name].Value = "000:00";
                            newrow.Cells[Ezef_Tld_Sat.Name].Value = "000:00";
                            newrow.Cells[Mamor_Roz.Name].Value = "0";
                            newrow.Cells[Mamor_Sat.Name].Value = "000:00";
                            newrow.Cells[Morkhs_Roz.Name].Value = "0";
                            newrow.Cells[Morkhs_Sat.Name].Value = "000:00";
                            newrow.Cells[M_R_S.Name].Value = "0";
                            newrow.Cells[M_R_S1.Name].Value = "0";
                            newrow.Cells[Zkh_Morkhs.Name].Value = "0";
                            newrow.Cells[Ghibt_Roz.Name].Value = "0";
                            newrow.Cells[Bimary_Roz.Name].Value = "0";
                            newrow.Cells[Takhir_Sat.Name].Value = "000:00";
                            newrow.Cells[Kasr_Kar_Sat.Name].Value = "000:00";
                            newrow.Cells[Kasr_Kar_Sat_Bedon_Tamas.Name].Value = "000:00";
                            newrow.Cells[Baz_Kh_Morkhs_Roz.Name].Value = "0";
                            newrow.Cells[Sat_Baz_Kh_Morkhs.Name].Value = "000:00";
                            newrow.Cells[ID_tbl_Aglm_Sabt_Karkard.Name].Value = "0";


                            // Each leave type in tbl_Morakhasi has a pair of columns named
                            // Morakhasi plus its ID and ID_tbl_Morakhasi plus its ID. Types whose
                            // Type_Morakhasi is 0 get 0, any other type gets 000:00. Example: a
                            // row with ID 4 and type 1 sets Morakhasi4 to 000:00 and
                            // ID_tbl_Morakhasi4 to 0. A tbl_Morakhasi row with no matching grid
                            // column makes Cells throw, and the search ends in the catch.
                            for (int j = 0; j < dtMorakhasi.Rows.Count; j++)
                            {
                                newrow.Cells["Morakhasi" + dtMorakhasi.Rows[j]["ID_tbl_Morakhasi"].ToString()].Value = "000:00";
                                if (dtMorakhasi.Rows[j]["Type_Morakhasi"].ToString() == "0")
                                    newrow.Cells["Morakhasi" + dtMorakhasi.Rows[j]["ID_tbl_Morakhasi"].ToString()].Value = "0";
                                newrow.Cells["ID_tbl_Morakhasi" + dtMorakhasi.Rows[j]["ID_tbl_Morakhasi"].ToString()].Value = "0";
                            }

                            // Each tbl_Nbt row likewise needs columns Nobat plus its ID and
                            // ID_tbl_Nbt plus its ID, both set to 0, with the same failure if a
                            // column is absent.
                            for (int j = 0; j < dtSearch1.Rows.Count; j++)
                            {
                                newrow.Cells["Nobat" + dtSearch1.Rows[j]["ID_tbl_Nbt"].ToString()].Value = "0";
                                newrow.Cells["ID_tbl_Nbt" + dtSearch1.Rows[j]["ID_tbl_Nbt"].ToString()].Value = "0";
                            }
                        }
                        //اگر در جدول یک ردیف هم وجود داشته باشد
                        else if (dg.Rows.Count > 0)
                        {
                            // For each account after the first, row 0 is cloned to get the same
                            // cell set, then every cell is assigned a value by its position in row
                            // 0.
                            DataGridViewRow dr = new DataGridViewRow();
                            dr = (DataGridViewRow)dg.Rows[0].Clone();

                            int Col_Index = 0;
                            foreach (DataGridViewCell x in dg.Rows[0].Cells)
                            {
                                // Positions 1, 2 and 3 receive the account code, name and ID and
                                // position 5 is blanked, so the grid's column order must keep the
                                // matching columns at those indexes. Every other position is
                                // zeroed in the format found in row 0's cell at that index.
                                if (Col_Index == 1)
                                    dr.Cells[Col_Index].Value = dtSearch.Rows[i]["Code_TarafHesab"].ToString();
                                else if (Col_Index == 2)
                                    dr.Cells[Col_Index].Value = dtSearch.Rows[i]["Name_TarafHesab"].ToString();
                                else if (Col_Index == 3)
                                    dr.Cells[Col_Index].Value = dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString();
                                else if (Col_Index == 5)
                                    dr.Cells[Col_Index].Value = "";
                                else
                                {
                                    // Dt_ESdr is reused as scratch here. A row 0 value containing
                                    // a colon, such as 000:00, splits into two or more parts and
                                    // yields 000:00; one without, such as 0 or an empty string,
                                    // yields 0, so row 0's empty first cell becomes 0 in later
                                    // rows.
                                    Dt_ESdr = x.Value.ToString().Split(':');
                                    if (Dt_ESdr.Length > 1)
                                        dr.Cells[Col_Index].Value = "000:00";
                                    else
                                        dr.Cells[Col_Index].Value = "0";
                                }

                                Col_Index++;
                            }
                            // The filled clone is appended after the existing rows, which keeps
                            // the query's ID order.
                            dg.Rows.Add(dr);
                        }

                    }
                }

                //طرف حساب هایی که حدود تمام هاشان محاسبه نشده
                if (rdoNo_Mohasebe_TarafHesab.Checked == true)
                {
                    // Month date for the not-yet-computed filter, built the same way from the
                    // fiscal-year start and Current_Index_Mah.
                    string Hesab_Date = GlobalVars.Global_BeginDate_SalMaly.Substring(0, 5);
                    if (Current_Index_Mah < 10) Hesab_Date = Hesab_Date + "0" + Current_Index_Mah.ToString() + "/" + "01";
                    else Hesab_Date = Hesab_Date + Current_Index_Mah.ToString() + "/" + "01";

                    // Same account and latest-order query, narrowed by NOT IN to accounts with no
                    // tbl_Aglm_Sabt_Karkard row linked to a tbl_Sabt_Karkard record for the
                    // current fiscal year ID and month. Both values are placed into the SQL text
                    // by string concatenation.
                    dtSearch = S1_Class.select(@"
                                            select * from
                                            (
	                                            select Code_TarafHesab,Name_TarafHesab,ID_tbl_TarafHesab
	                                            from tbl_TarafHesab 
	                                            where State=1 and Karmand_TarafHesab=1
                                            )as t
                                            outer apply
                                            (
	                                            select top(1)Dt_Sdr,Dt_RSdr,Dt_ESdr	
	                                            from tbl_Sdr_Hkm 
	                                            where ID_tbl_TarafHesab=t.ID_tbl_TarafHesab
	                                            order by ID_tbl_Sdr_Hkm desc
                                            )as tt
                                            where ID_tbl_TarafHesab not in
                                            ( 
	                                            select ID_tbl_TarafHesab
	                                            from tbl_Sabt_Karkard
	                                            inner join tbl_Aglm_Sabt_Karkard on tbl_Sabt_Karkard.ID_tbl_Sabt_Karkard=tbl_Aglm_Sabt_Karkard.ID_tbl_Sabt_Karkard
	                                            where tbl_Sabt_Karkard.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and tbl_Sabt_Karkard.Mh=" + Current_Index_Mah.ToString() + " )" + @"
                                            order by ID_tbl_TarafHesab");

                    // From here the loop matches the all-accounts branch: date screening, then
                    // either the named-column first row or a zeroed clone of row 0.
                    for (i = 0; i <= dtSearch.Rows.Count - 1; i++)
                    {
                        #region چک کردن تاریخ سددر و ختم در حکم کارگزینی طرف حساب

                        // An account with no tbl_Sdr_Hkm row reaches this check with an empty
                        // Dt_RSdr; whether it stays depends only on what Check_Date_IS_Lower_Or_No
                        // returns for that.
                        if (Tarikh_Shamsi.Check_Date_IS_Lower_Or_No(Hesab_Date, dtSearch.Rows[i]["Dt_RSdr"].ToString()) == false) continue;
                        string[] Dt_ESdr = dtSearch.Rows[i]["Dt_ESdr"].ToString().Split('/');
                        if ((Dt_ESdr[0].Trim() == "" && Dt_ESdr[1].Trim() == "") && Dt_ESdr[2].Trim() == "")
                        {
                        }
                        else
                        {
                            if (Tarikh_Shamsi.Check_Date_IS_Higher_Or_No(Hesab_Date, dtSearch.Rows[i]["Dt_ESdr"].ToString()) == false) continue;
                        }

                        #endregion

                        // Lookup tables are re-read per accepted account here too.
                        dtSearch1 = S1_Class.select("select * from tbl_Nbt");
                        dtMorakhasi = S1_Class.select("select * from tbl_Morakhasi");

                        //اگر در جدول یک ردیف هم وجود نداشته باشد
                        if (dg.Rows.Count <= 0)
                        {
                            // The grid was cleared at the start, so the first account that passes
                            // this filter always builds the template row for it.
                            int N = dg.Rows.Add();
                            DataGridViewRow newrow = dg.Rows[N];

                            newrow.Cells[clmRadif.Name].Value = "";
                            newrow.Cells[Code_TarafHesab.Name].Value = dtSearch.Rows[i]["Code_TarafHesab"].ToString();
                            newrow.Cells[Name_TarafHesab.Name].Value = dtSearch.Rows[i]["Name_TarafHesab"].ToString();
                            newrow.Cells[ID_tbl_TarafHesab.Name].Value = dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString();
                            newrow.Cells[ID_tbl_Sdr_Hkm.Name].Value = "0";
                            newrow.Cells["Nam_Vszman"].Value = "";
                            newrow.Cells[ID_tbl_VSzman.Name].Value = "0";
                            newrow.Cells[Karkard_Roz.Name].Value = "0";
                            newrow.Cells[Karkard_Sat.Name].Value = "000:00";
                            newrow.Cells[Karkard.Name].Value = "0";
                            newrow.Cells[Karkard_K_Rz.Name].Value = "0";
                            newrow.Cells[Karkard_Roz_Bim.Name].Value = "0";
                            newrow.Cells[EzefKar_Sat_Sat.Name].Value = "000:00";
                            newrow.Cells[EzefKar_Tatil_Sat.Name].Value = "000:00";
                            newrow.Cells[Kar_Tatil_Sat.Name].Value = "000:00";
                            newrow.Cells[Ezef_Tld_Sat.Name].Value = "000:00";
                            newrow.Cells[Mamor_Roz.Name].Value = "0";
                            newrow.Cells[Mamor_Sat.Name].Value = "000:00";
                            newrow.Cells[Morkhs_Roz.Name].Value = "0";
                            newrow.Cells[Morkhs_Sat.Name].Value = "000:00";
                            newrow.Cells[M_R_S.Name].Value = "0";
                            newrow.Cells[M_R_S1.Name].Value = "0";
                            newrow.Cells[Zkh_Morkhs.Name].Value = "0";
                            newrow.Cells[Ghibt_Roz.Name].Value = "0";
                            newrow.Cells[Bimary_Roz.Name].Value = "0";
                            newrow.Cells[Takhir_Sat.Name].Value = "000:00";
                            newrow.Cells[Kasr_Kar_Sat.Name].Value = "000:00";
                            newrow.Cells[Kasr_Kar_Sat_Bedon_Tamas.Name].Value = "000:00";
                            newrow.Cells[Baz_Kh_Morkhs_Roz.Name].Value = "0";
                            newrow.Cells[Sat_Baz_Kh_Morkhs.Name].Value = "000:00";
                            newrow.Cells[ID_tbl_Aglm_Sabt_Karkard.Name].Value = "0";


                            // Leave and shift columns are initialised exactly as in the first
                            // branch; a change to this column set has to be made in all three
                            // branches to keep them alike.
                            for (int j = 0; j < dtMorakhasi.Rows.Count; j++)
                            {
                                newrow.Cells["Morakhasi" + dtMorakhasi.Rows[j]["ID_tbl_Morakhasi"].ToString()].Value = "000:00";
                                if (dtMorakhasi.Rows[j]["Type_Morakhasi"].ToString() == "0")
                                    newrow.Cells["Morakhasi" + dtMorakhasi.Rows[j]["ID_tbl_Morakhasi"].ToString()].Value = "0";
                                newrow.Cells["ID_tbl_Morakhasi" + dtMorakhasi.Rows[j]["ID_tbl_Morakhasi"].ToString()].Value = "0";
                            }

                            for (int j = 0; j < dtSearch1.Rows.Count; j++)
                            {
                                newrow.Cells["Nobat" + dtSearch1.Rows[j]["ID_tbl_Nbt"].ToString()].Value = "0";
                                newrow.Cells["ID_tbl_Nbt" + dtSearch1.Rows[j]["ID_tbl_Nbt"].ToString()].Value = "0";
                            }
                        }
                        //اگر در جدول یک ردیف هم وجود داشته باشد
                        else if (dg.Rows.Count > 0)
                        {
                            // Clone-and-zero path identical to the first branch, including the
                            // fixed positions 1, 2, 3 and 5.
                            DataGridViewRow dr = new DataGridViewRow();
                            dr = (DataGridViewRow)dg.Rows[0].Clone();

                            int Col_Index = 0;
                            foreach (DataGridViewCell x in dg.Rows[0].Cells)
                            {
                                if (Col_Index == 1)
                                    dr.Cells[Col_Index].Value = dtSearch.Rows[i]["Code_TarafHesab"].ToString();
                                else if (Col_Index == 2)
                                    dr.Cells[Col_Index].Value = dtSearch.Rows[i]["Name_TarafHesab"].ToString();
                                else if (Col_Index == 3)
                                    dr.Cells[Col_Index].Value = dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString();
                                else if (Col_Index == 5)
                                    dr.Cells[Col_Index].Value = "";
                                else
                                {
                                    Dt_ESdr = x.Value.ToString().Split(':');
                                    if (Dt_ESdr.Length > 1)
                                        dr.Cells[Col_Index].Value = "000:00";
                                    else
                                        dr.Cells[Col_Index].Value = "0";
                                }

                                Col_Index++;
                            }
                            dg.Rows.Add(dr);
                        }

                    }
                }

                //طرف حساب هایی که حدود تمام هاشان محاسبه شده

                if (rdoMohasebe_TarafHesab.Checked == true)
                {
                    // Month date for the computed-accounts filter, derived the same way.
                    string Hesab_Date = GlobalVars.Global_BeginDate_SalMaly.Substring(0, 5);
                    if (Current_Index_Mah < 10) Hesab_Date = Hesab_Date + "0" + Current_Index_Mah.ToString() + "/" + "01";
                    else Hesab_Date = Hesab_Date + Current_Index_Mah.ToString() + "/" + "01";

                    // IN keeps only accounts that already have at least one tbl_Aglm_Sabt_Karkard
                    // row under a tbl_Sabt_Karkard record for the current fiscal year and month,
                    // the complement of the NOT IN filter. Even so, each row added below holds
                    // zeros and blanks, not stored figures.
                    dtSearch = S1_Class.select(@"
                                            select * from
                                            (
	                                            select Code_TarafHesab,Name_TarafHesab,ID_tbl_TarafHesab
	                                            from tbl_TarafHesab 
	                                            where State=1 and Karmand_TarafHesab=1
                                            )as t
                                            outer apply
                                            (
	                                            select top(1)Dt_Sdr,Dt_RSdr,Dt_ESdr	
	                                            from tbl_Sdr_Hkm 
	                                            where ID_tbl_TarafHesab=t.ID_tbl_TarafHesab
	                                            order by ID_tbl_Sdr_Hkm desc
                                            )as tt
                                            where ID_tbl_TarafHesab in
                                            ( select ID_tbl_TarafHesab
	                                            from tbl_Sabt_Karkard
	                                            inner join tbl_Aglm_Sabt_Karkard on tbl_Sabt_Karkard.ID_tbl_Sabt_Karkard=tbl_Aglm_Sabt_Karkard.ID_tbl_Sabt_Karkard
	                                            where tbl_Sabt_Karkard.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and tbl_Sabt_Karkard.Mh=" + Current_Index_Mah.ToString() + " )" + @"
                                            order by ID_tbl_TarafHesab");

                    // Same screening and row-building loop as the other two branches.
                    for (i = 0; i <= dtSearch.Rows.Count - 1; i++)
                    {
                        #region چک کردن تاریخ سددر و ختم در حکم کارگزینی طرف حساب

                        // Skips the account when the month date fails the Dt_RSdr check, as in the
                        // other branches.
                        if (Tarikh_Shamsi.Check_Date_IS_Lower_Or_No(Hesab_Date, dtSearch.Rows[i]["Dt_RSdr"].ToString()) == false) continue;
                        string[] Dt_ESdr = dtSearch.Rows[i]["Dt_ESdr"].ToString().Split('/');
                        if ((Dt_ESdr[0].Trim() == "" && Dt_ESdr[1].Trim() == "") && Dt_ESdr[2].Trim() == "")
                        {
                        }
                        else
                        {
                            if (Tarikh_Shamsi.Check_Date_IS_Higher_Or_No(Hesab_Date, dtSearch.Rows[i]["Dt_ESdr"].ToString()) == false) continue;
                        }

                        #endregion

                        // Re-read once more per accepted account.
                        dtSearch1 = S1_Class.select("select * from tbl_Nbt");
                        dtMorakhasi = S1_Class.select("select * from tbl_Morakhasi");

                        //اگر در جدول یک ردیف هم وجود نداشته باشد
                        if (dg.Rows.Count <= 0)
                        {
                            // Template row for this filter, built on the first passing account.
                            int N = dg.Rows.Add();
                            DataGridViewRow newrow = dg.Rows[N];

                            newrow.Cells[clmRadif.Name].Value = "";
                            newrow.Cells[Code_TarafHesab.Name].Value = dtSearch.Rows[i]["Code_TarafHesab"].ToString();
                            newrow.Cells[Name_TarafHesab.Name].Value = dtSearch.Rows[i]["Name_TarafHesab"].ToString();
                            newrow.Cells[ID_tbl_TarafHesab.Name].Value = dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString();
                            newrow.Cells[ID_tbl_Sdr_Hkm.Name].Value = "0";
                            newrow.Cells["Nam_Vszman"].Value = "";
                            newrow.Cells[ID_tbl_VSzman.Name].Value = "0";
                            newrow.Cells[Karkard_Roz.Name].Value = "0";
                            newrow.Cells[Karkard_Sat.Name].Value = "000:00";
                            newrow.Cells[Karkard.Name].Value = "0";
                            newrow.Cells[Karkard_K_Rz.Name].Value = "0";
                            newrow.Cells[Karkard_Roz_Bim.Name].Value = "0";
                            newrow.Cells[EzefKar_Sat_Sat.Name].Value = "000:00";
                            newrow.Cells[EzefKar_Tatil_Sat.Name].Value = "000:00";
                            newrow.Cells[Kar_Tatil_Sat.Name].Value = "000:00";
                            newrow.Cells[Ezef_Tld_Sat.Name].Value = "000:00";
                            newrow.Cells[Mamor_Roz.Name].Value = "0";
                            newrow.Cells[Mamor_Sat.Name].Value = "000:00";
                            newrow.Cells[Morkhs_Roz.Name].Value = "0";
                            newrow.Cells[Morkhs_Sat.Name].Value = "000:00";
                            newrow.Cells[M_R_S.Name].Value = "0";
                            newrow.Cells[M_R_S1.Name].Value = "0";
                            newrow.Cells[Zkh_Morkhs.Name].Value = "0";
                            newrow.Cells[Ghibt_Roz.Name].Value = "0";
                            newrow.Cells[Bimary_Roz.Name].Value = "0";
                            newrow.Cells[Takhir_Sat.Name].Value = "000:00";
                            newrow.Cells[Kasr_Kar_Sat.Name].Value = "000:00";
                            newrow.Cells[Kasr_Kar_Sat_Bedon_Tamas.Name].Value = "000:00";
                            newrow.Cells[Baz_Kh_Morkhs_Roz.Name].Value = "0";
                            newrow.Cells[Sat_Baz_Kh_Morkhs.Name].Value = "000:00";
                            newrow.Cells[ID_tbl_Aglm_Sabt_Karkard.Name].Value = "0";


                            // Leave columns zeroed as count or hour values by Type_Morakhasi, as
                            // above.
                            for (int j = 0; j < dtMorakhasi.Rows.Count; j++)
                            {
                                newrow.Cells["Morakhasi" + dtMorakhasi.Rows[j]["ID_tbl_Morakhasi"].ToString()].Value = "000:00";
                                if (dtMorakhasi.Rows[j]["Type_Morakhasi"].ToString() == "0")
                                    newrow.Cells["Morakhasi" + dtMorakhasi.Rows[j]["ID_tbl_Morakhasi"].ToString()].Value = "0";
                                newrow.Cells["ID_tbl_Morakhasi" + dtMorakhasi.Rows[j]["ID_tbl_Morakhasi"].ToString()].Value = "0";
                            }

                            for (int j = 0; j < dtSearch1.Rows.Count; j++)
                            {
                                newrow.Cells["Nobat" + dtSearch1.Rows[j]["ID_tbl_Nbt"].ToString()].Value = "0";
                                newrow.Cells["ID_tbl_Nbt" + dtSearch1.Rows[j]["ID_tbl_Nbt"].ToString()].Value = "0";
                            }
                        }
                        //اگر در جدول یک ردیف هم وجود داشته باشد
                        else if (dg.Rows.Count > 0)
                        {
                            // Later accounts copy row 0 and get code, name and ID at positions 1
                            // to 3.
                            DataGridViewRow dr = new DataGridViewRow();
                            dr = (DataGridViewRow)dg.Rows[0].Clone();

                            int Col_Index = 0;
                            foreach (DataGridViewCell x in dg.Rows[0].Cells)
                            {
                                if (Col_Index == 1)
                                    dr.Cells[Col_Index].Value = dtSearch.Rows[i]["Code_TarafHesab"].ToString();
                                else if (Col_Index == 2)
                                    dr.Cells[Col_Index].Value = dtSearch.Rows[i]["Name_TarafHesab"].ToString();
                                else if (Col_Index == 3)
                                    dr.Cells[Col_Index].Value = dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString();
                                else if (Col_Index == 5)
                                    dr.Cells[Col_Index].Value = "";
                                else
                                {
                                    Dt_ESdr = x.Value.ToString().Split(':');
                                    if (Dt_ESdr.Length > 1)
                                        dr.Cells[Col_Index].Value = "000:00";
                                    else
                                        dr.Cells[Col_Index].Value = "0";
                                }

                                Col_Index++;
                            }
                            dg.Rows.Add(dr);
                        }

                    }
                }
                // Reached only when no exception occurred; focus moves to the grid and the wait
                // cursor set at the start is cleared.
                dg.Focus();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is reset before the message box so it does not stay busy while the
                // error is shown; the grid keeps any rows added before the failure.
                this.Cursor = System.Windows.Forms.Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                               MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion
        #region رویداد های فروم

        /// <summary>
        /// This handler does not test Checked, and CheckedChanged is raised both for the button
        /// being cleared and the one being set, so one filter switch can run the search twice; each
        /// run clears the grid first.
        /// </summary>
        private void rdoAll_TarafHesab_CheckedChanged(object sender, EventArgs e)
        {
            Search_TarafHesab();
        }

        /// <summary>
        /// Same behaviour as the all-accounts handler: no Checked test before searching.
        /// </summary>
        private void rdoNo_Mohasebe_TarafHesab_CheckedChanged(object sender, EventArgs e)
        {
            Search_TarafHesab();
        }

        /// <summary>
        /// Same behaviour as the other two filter handlers.
        /// </summary>
        private void rdoMohasebe_TarafHesab_CheckedChanged(object sender, EventArgs e)
        {
            Search_TarafHesab();
        }


        /// <summary>
        /// Month handlers set the shared month before searching; the Checked test means only the
        /// newly selected month runs a search, not the one being cleared. Current_Index_Mah feeds
        /// both the month date and the SQL month filter.
        /// </summary>
        private void rdo1_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo1.Checked == true)
            {
                Current_Index_Mah = 1;
                // Current_Text_Mah keeps the button caption; Search_TarafHesab does not read it.
                Current_Text_Mah = rdo1.Text;
                Search_TarafHesab();
            }
        }

        private void rdo2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo2.Checked == true)
            {
                // Month 2 gives a padded month date ending in /02/01.
                Current_Index_Mah = 2;
                Current_Text_Mah = rdo2.Text;
                Search_TarafHesab();
            }
        }

        private void rdo3_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo3.Checked == true)
            {
                // Month 3, same pattern as month 1.
                Current_Index_Mah = 3;
                Current_Text_Mah = rdo3.Text;
                Search_TarafHesab();
            }
        }

        private void rdo4_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo4.Checked == true)
            {
                // Month 4, same pattern.
                Current_Index_Mah = 4;
                Current_Text_Mah = rdo4.Text;
                Search_TarafHesab();
            }
        }

        private void rdo5_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo5.Checked == true)
            {
                // Month 5, same pattern.
                Current_Index_Mah = 5;
                Current_Text_Mah = rdo5.Text;
                Search_TarafHesab();
            }
        }

        private void rdo6_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo6.Checked == true)
            {
                // Month 6, same pattern.
                Current_Index_Mah = 6;
                Current_Text_Mah = rdo6.Text;
                Search_TarafHesab();
            }
        }

        private void rdo7_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo7.Checked == true)
            {
                // Month 7 gives a month date ending in /07/01.
                Current_Index_Mah = 7;
                Current_Text_Mah = rdo7.Text;
                Search_TarafHesab();
            }
        }

        private void rdo8_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo8.Checked == true)
            {
                // Month 8, same pattern.
                Current_Index_Mah = 8;
                Current_Text_Mah = rdo8.Text;
                Search_TarafHesab();
            }
        }

        private void rdo9_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo9.Checked == true)
            {
                // Month 9 is the last month that gets a leading zero in the month date.
                Current_Index_Mah = 9;
                Current_Text_Mah = rdo9.Text;
                Search_TarafHesab();
            }
        }

        private void rdo10_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo10.Checked == true)
            {
                // From month 10 the number already has two digits, so the month date gets no
                // leading zero: NNNN/10/01.
                Current_Index_Mah = 10;
                Current_Text_Mah = rdo10.Text;
                Search_TarafHesab();
            }
        }

        private void rdo11_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo11.Checked == true)
            {
                // Month 11 gives NNNN/11/01 and 11 in the SQL month filter.
                Current_Index_Mah = 11;
                Current_Text_Mah = rdo11.Text;
                Search_TarafHesab();
            }
        }

        private void rdo12_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo12.Checked == true)
            {
                // Month 12 is the highest value set by these handlers, giving NNNN/12/01.
                Current_Index_Mah = 12;
                Current_Text_Mah = rdo12.Text;
                Search_TarafHesab();
            }
        }

        #endregion


    }
}
