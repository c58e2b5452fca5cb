/*
 * Loads one existing tbl_DA record, chosen by ID_tbl_DA1 and Global_ID_tbl_SalMaly, into the
 * form's controls and grids. It starts with the header row in dt_Old_DA. It then fills the cheque
 * grid, each with its tbl_V_Ch history, followed by the tbl_DA_K, tbl_DA_H and tbl_DA_Sayer grids.
 * Totals are recalculated once those grids hold their rows. A series of lock rules then disables
 * editing according to row states, C_B_frm, Trans_Frm_Old_DA and the linked document's status.
 * Finally it rebuilds the shared ClassLayer.GlobalVars.dtPeyvast table from the record's stored
 * files.
 */
using static ClassLayer.GlobalVars;
using Microsoft.Win32;
using System;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmDaryaft : Form
    {
        /// <summary>
        /// Rows are written by loop index right after each Rows.Add, so DGChek, DGKartkhan,
        /// DGHavale and dgS must be empty on entry. Results stay in the dt_Old_* fields and
        /// dtPeyvast, where the form's other methods can read them.
        /// </summary>
        private void Load_Information()
        {
            // An exception at any step skips every step after it and only shows its message.
            // Causes include a missing row, an int or long parse, a direct cast or an index of -1.
            // Controls filled before the failure keep their values.
            try
            {


                // Rows[0] of this table is read throughout with no count check. A result with no
                // rows therefore throws on first use, and loading ends in the catch below.
                dt_Old_DA = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_DA", "Loadt_DT_Daryaft", 0, Global_ID_tbl_SalMaly, "where ID_tbl_DA=" + ID_tbl_DA1, "frmDaryaft");

                // dt_Old_Update is only stored here; nothing else in this method reads it.
                dt_Old_Update = Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_DA1, Global_ID_tbl_SalMaly, "tbl_DA", "frmDaryaft");


                // Maps the stored type string to a fixed combo position, so the combo's item order
                // must match indexes 0 to 6. A string that matches no case leaves SelectedIndex as
                // it was.
                switch (dt_Old_DA.Rows[0]["Typ_DA"].ToString())
                {
                    case "Typ_DA_MSH":
                        cmbType_Daryaft.SelectedIndex = 0;
                        break;
                    case "Typ_DA_TA":
                        cmbType_Daryaft.SelectedIndex = 1;
                        break;
                    case "Typ_DA_KA":
                        cmbType_Daryaft.SelectedIndex = 2;
                        break;
                    case "Typ_DA_TAN_Riy":
                        cmbType_Daryaft.SelectedIndex = 3;
                        break;
                    case "Typ_DA_Sandog":
                        cmbType_Daryaft.SelectedIndex = 4;
                        break;
                    case "Typ_DA_Hesab":
                        cmbType_Daryaft.SelectedIndex = 5;
                        break;
                    case "Typ_DA_Sarfasl":
                        cmbType_Daryaft.SelectedIndex = 6;
                        break;
                }







                cmbMoein.Text = dt_Old_DA.Rows[0]["Name_Hesab_Sarfasl"].ToString();



                txtCode_Moein.Text = dt_Old_DA.Rows[0]["Code_HsMt_S2_DA"].ToString();
                txtID_Moein.Text = dt_Old_DA.Rows[0]["ID_tbl_Sarfasl"].ToString();



                txtType_Tafsir_In_Sayer.Text = dt_Old_DA.Rows[0]["Type_Tafsir_In_Sayer"].ToString();

                // For a Typ_DA_Sarfasl record with an empty Type_Tafsir_In_Sayer, the party name
                // and code are blanked but the party ID is still copied. The ID field can
                // therefore hold a value while the visible party fields are empty.
                if (dt_Old_DA.Rows[0]["Typ_DA"].ToString() == "Typ_DA_Sarfasl" && dt_Old_DA.Rows[0]["Type_Tafsir_In_Sayer"].ToString() == "")
                {

                    cmbTarafHesab.Text = "";
                    txtCode_TarafHesab.Text = "";
                    txtID_tbl_TarafHesab.Text = dt_Old_DA.Rows[0]["ID_tbl_TarafHesab"].ToString();


                }

                else
                {
                    cmbTarafHesab.Text = dt_Old_DA.Rows[0]["Name_TarafHesab"].ToString();


                    txtCode_TarafHesab.Text = dt_Old_DA.Rows[0]["Code_TarafHesab"].ToString();
                    txtID_tbl_TarafHesab.Text = dt_Old_DA.Rows[0]["ID_tbl_TarafHesab"].ToString();
                }



                txtDate_DA.Text = dt_Old_DA.Rows[0]["Dt_DA"].ToString();

                // Creation date and time are joined with an underscore, so a date D and time T
                // display as D_T.
                TDate_Create.Text = dt_Old_DA.Rows[0]["Dt_C_DA"].ToString() + "_" + dt_Old_DA.Rows[0]["Tm_C_DA"].ToString(); ;

                txtDesc_DA.Text = dt_Old_DA.Rows[0]["Dc_DA"].ToString(); ;





                // A direct cast, so Use_AvalD must hold a boolean; a DBNull value throws here.
                chkUse_AvalD.Checked = (bool)dt_Old_DA.Rows[0]["Use_AvalD"];




                // The name is written as SelectedText first. SelectedValue is set only for a
                // positive ID, and only after the State check below.
                cmbSandog.SelectedText = dt_Old_DA.Rows[0]["Name_Sandog"].ToString();
                // int.Parse of the ID text. Zero or a negative value means no tbl_Sandog row is
                // linked, so the State check and the SelectedValue assignment are skipped.
                if (int.Parse(dt_Old_DA.Rows[0]["ID_tbl_Sandog"].ToString()) > 0)
                {


                    // A linked row with State false locks the form through
                    // Change_Enable_tools(false). btnDel is then re-enabled so the record can
                    // still be deleted, and LState shows why editing is blocked. The tbl_DA_K and
                    // tbl_DA_H loops below use the same pattern.
                    if (!Convert.ToBoolean(dt_Old_DA.Rows[0]["State"].ToString()))
                    {

                        Change_Enable_tools(false);
                        btnDel.Enabled = true;
                        LState.Text = "امکان ویرایش برگه دریافت وجود ندارد صندوق غیر فعال شده است";
                    }




                    cmbSandog.SelectedValue = dt_Old_DA.Rows[0]["ID_tbl_Sandog"];
                }



                // The amount defaults to M_to_S, and a non-"0" ID_tbl_Arz replaces it with
                // M_to_S_Az. The same replacement applies to the tbl_DA_H and tbl_DA_Sayer amounts
                // further down.
                T_Mablag_to_S.Text = dt_Old_DA.Rows[0]["M_to_S"].ToString();

                if (dt_Old_DA.Rows[0]["ID_tbl_Arz"].ToString() != "0")
                    T_Mablag_to_S.Text = dt_Old_DA.Rows[0]["M_to_S_Az"].ToString();

                TDate_Daryaft_Be_Sandog.Text = dt_Old_DA.Rows[0]["Dat_To_S"].ToString();
                TN_R_S.Text = dt_Old_DA.Rows[0]["N_R_S"].ToString();
                txtDC_To_Sandog.Text = dt_Old_DA.Rows[0]["DC_To_S"].ToString();



                cmbName_Arz.Text = dt_Old_DA.Rows[0]["Name_Arz"].ToString();
                lblCode_Arz.Text = dt_Old_DA.Rows[0]["Code_Arz"].ToString();




                txtID_tbl_Arz.Text = dt_Old_DA.Rows[0]["ID_tbl_Arz"].ToString();
                txtMbg_Arz.Text = dt_Old_DA.Rows[0]["Mbg_Arz"].ToString();
                // Tests the text just copied from ID_tbl_Arz. When it is set, the Arz combo and
                // amount are enabled, and both cheque entry and tbl_DA_K entry are disabled.
                if (txtID_tbl_Arz.Text != "0")


                {

                    chkArz.Checked = true;

                    cmbName_Arz.Enabled = true;
                    txtMbg_Arz.Enabled = true;


                    btnAdd_Daryaft_Chek.Enabled = false;

                    DGChek.Enabled = false;

                    btnAdd_Kartkhan.Enabled = false;
                    DGKartkhan.Enabled = false;




                }

                // dt_Old_S is reloaded only for a positive ID_tbl_S1. Otherwise the status check
                // near the end reads whatever dt_Old_S already holds.
                if (long.Parse(dt_Old_DA.Rows[0]["ID_tbl_S1"].ToString()) > 0)
                {




                    ID_tbl_S1_Str = long.Parse(dt_Old_DA.Rows[0]["ID_tbl_S1"].ToString());
                    txtID_tbl_S1.Text = dt_Old_DA.Rows[0]["ID_tbl_S1"].ToString();
                    dt_Old_S = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", ID_tbl_S1_Str, Global_ID_tbl_SalMaly, "", "frmDaryaft");
                }







                // The inner joins to tbl_Bank and tbl_BanchBank list a cheque only when both
                // lookups match. Ordering by ID_tbl_Daryaft_Chek keeps grid rows in the order they
                // were stored.
                dt_Old_Chek = daryaft_Chek_class.select(@"select tbl_Daryaft_Chek.Shomare_Chek,
                                                       tbl_Daryaft_Chek.ID_tbl_DA,
                                                       tbl_Daryaft_Chek.PN,
                                                       tbl_Daryaft_Chek.Mablagh_Chek,
                                                       tbl_Daryaft_Chek.Dt_D_Chek,
                                                       tbl_Daryaft_Chek.Dt_S_Chek,
                                                       tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek,
                                                       tbl_Daryaft_Chek.ID_tbl_TarafHesab,Number_Hesab_Chek,
                                                       tbl_Daryaft_Chek.Number_Hesab_Chek,
                                                       tbl_Daryaft_Chek.Trans_Frm_Old_DCh,
                                                       tbl_Bank.Name_Bank,
                                                       tbl_BanchBank.Name_BanchBank
                                                       from tbl_Daryaft_Chek 
                                                       INNER JOIN tbl_Bank ON
                                                       tbl_Daryaft_Chek.ID_tbl_Bank=tbl_Bank.ID_tbl_Bank
                                                       INNER JOIN tbl_BanchBank ON
                                                       tbl_Daryaft_Chek.ID_tbl_BanchBank=tbl_BanchBank.ID_tbl_BanchBank
                                                       where  ID_tbl_DA=" + ID_tbl_DA1 + " AND tbl_Daryaft_Chek.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + " order by tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek");
                // One history table per cheque, indexed like dt_Old_Chek, so dt_Old_V_ch[t]
                // belongs to grid row t.
                dt_Old_V_ch = new DataTable[dt_Old_Chek.Rows.Count];

                for (int t = 0; t < dt_Old_Chek.Rows.Count; t++)
                {


                    // Adds thirteen placeholder cells with pictureDel.Image in the tenth. The
                    // named cells are then overwritten through index t, which is the new row only
                    // because the grid started empty.
                    DGChek.Rows.Add("", "", "", "", "", "", "", "", "", pictureDel.Image, "", "", "");


                    DGChek["Shomare_Chek", t].Value = dt_Old_Chek.Rows[t]["Shomare_Chek"].ToString();
                    DGChek["PN", t].Value = dt_Old_Chek.Rows[t]["PN"].ToString();
                    DGChek["Name_Bank", t].Value = dt_Old_Chek.Rows[t]["Name_Bank"].ToString();
                    DGChek["Name_BanchBank", t].Value = dt_Old_Chek.Rows[t]["Name_BanchBank"].ToString();
                    DGChek["Mablagh_Chek", t].Value = dt_Old_Chek.Rows[t]["Mablagh_Chek"].ToString();
                    DGChek["Dt_D_Chek", t].Value = dt_Old_Chek.Rows[t]["Dt_D_Chek"].ToString();
                    DGChek["Dt_S_Chek", t].Value = dt_Old_Chek.Rows[t]["Dt_S_Chek"].ToString();

                    DGChek["Number_Hesab_Chek", t].Value = dt_Old_Chek.Rows[t]["Number_Hesab_Chek"].ToString();

                    DGChek["ID_tbl_Daryaft_Chek", t].Value = dt_Old_Chek.Rows[t]["ID_tbl_Daryaft_Chek"].ToString();


                    DGChek["ID_tbl_DA_DGChek", t].Value = dt_Old_Chek.Rows[t]["ID_tbl_DA"].ToString();

                    DGChek["Trans_Frm_Old_DCh", t].Value = dt_Old_Chek.Rows[t]["Trans_Frm_Old_DCh"].ToString();





                    // Loads this cheque's tbl_V_Ch history, joined to tbl_Sarfasl and tbl_Users
                    // and ordered oldest first by ID_tbl_V_Ch. Because the joins are inner, a
                    // history row missing either match is left out.
                    dt_Old_V_ch[t] = daryaft_Chek_class.select(@"SELECT    tbl_V_Ch.*,
                                                                   tbl_Sarfasl.Name_Hesab_Sarfasl
                                                                   FROM  tbl_Daryaft_Chek 
                                                                   INNER JOIN  tbl_V_Ch ON 
                                                                    tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek = tbl_V_Ch.ID_tbl_Daryaft_Chek 
                                                                   INNER JOIN tbl_Sarfasl ON 
                                                                    tbl_V_Ch.Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek = tbl_Sarfasl.Code_Hesab_Sarfasl 
                                                                    INNER JOIN  tbl_Users ON 
                                                                    tbl_V_Ch.ID_tbl_Users = tbl_Users.ID_tbl_Users  
                                                                   where tbl_V_Ch.ID_tbl_Daryaft_Chek=" + long.Parse(dt_Old_Chek.Rows[t]["ID_tbl_Daryaft_Chek"].ToString()) + " AND tbl_Daryaft_Chek.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + @" order by tbl_V_Ch.ID_tbl_V_Ch");


                    // The last history row is the newest, so its rdoPersian_V_Ch becomes the row's
                    // status text. A cheque with no history rows gives index Rows.Count - 1 = -1,
                    // which throws and ends loading.
                    DGChek["rdoPersian_Chek_Text", t].Value = dt_Old_V_ch[t].Rows[dt_Old_V_ch[t].Rows.Count - 1]["rdoPersian_V_Ch"].ToString();


                    // Called once per cheque row, after that row is filled; the final call sees
                    // every loaded cheque.
                    Calculate_Ras_Check();
                }


                // Type and party combos are enabled only for a BG_D record with no cheques. Once
                // any cheque exists, the next block disables the Moein and party combos, so the
                // party cannot change under existing cheques.
                if (dt_Old_Chek.Rows.Count <= 0 && dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "BG_D")
                {

                    cmbType_Daryaft.Enabled = true;
                    cmbTarafHesab.Enabled = true;

                }






                if (dt_Old_Chek.Rows.Count > 0)
                {

                    cmbMoein.Enabled = false;
                    cmbTarafHesab.Enabled = false;


                }

                // Each tbl_DA_K row is joined to its tbl_Hesab row. Any row whose State is false
                // locks the form, and the grid is still filled.
                dt_Old_Kartkhan = hesab_class.select(@"select *
                                                        from tbl_DA_K 
                                                        INNER JOIN tbl_Hesab ON
                                                        tbl_DA_K.ID_tbl_Hesab=tbl_Hesab.ID_tbl_Hesab
                                                        where tbl_DA_K.ID_tbl_DA=" + ID_tbl_DA1 + " AND tbl_DA_K.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + " order by tbl_DA_K.ID_tbl_DA_K");
                for (int cc = 0; cc < dt_Old_Kartkhan.Rows.Count; cc++)
                {


                    if (!Convert.ToBoolean(dt_Old_Kartkhan.Rows[cc]["State"].ToString()))
                    {

                        Change_Enable_tools(false);
                        btnDel.Enabled = true;
                        LState.Text = "امکان ویرایش برگه دریافت وجود ندارد حساب بانکی در قسمت کارتخوان غیر فعال شده است";
                    }

                    // Twelve placeholder cells, with the combo cell at index 2 left null and
                    // pictureDel.Image at index 9.
                    DGKartkhan.Rows.Add("", "0", null, "", "", "", "", "", "", pictureDel.Image, "0", "0");
                    int dg = DGKartkhan.Rows.Count;
                    // The just-added row is taken as the last row. Its combo cell gets
                    // Lists_cmbHesab_DGKartkhan as DataSource before Number_Hesab is written, so
                    // the written value has list items to match.
                    DataGridViewComboBoxCell cao = DGKartkhan.Rows[dg - 1].Cells[2] as DataGridViewComboBoxCell;

                    cao.DataSource = Lists_cmbHesab_DGKartkhan;
                    DGKartkhan["Mablag_DA_K_DGKartkhan", cc].Value = dt_Old_Kartkhan.Rows[cc]["Mablag_DA_K"].ToString();
                    DGKartkhan["cmbHesab_DGKartkhan", cc].Value = dt_Old_Kartkhan.Rows[cc]["Number_Hesab"].ToString();

                    DGKartkhan["CodeHesab_DGKartkhan", cc].Value = dt_Old_Kartkhan.Rows[cc]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                    DGKartkhan["DC_DA_K_DGKartkhan", cc].Value = dt_Old_Kartkhan.Rows[cc]["DC_DA_K"].ToString();
                    DGKartkhan["Dat_DA_K_DGKartkhan", cc].Value = dt_Old_Kartkhan.Rows[cc]["Dat_DA_K"].ToString();
                    DGKartkhan["PortHesab_DGKartkhan", cc].Value = dt_Old_Kartkhan.Rows[cc]["Port_Kartkhan_Hesab"].ToString();
                    DGKartkhan["Peygiry_Nu", cc].Value = dt_Old_Kartkhan.Rows[cc]["Peygiry_Nu"].ToString();
                    DGKartkhan["Traction_Nu", cc].Value = dt_Old_Kartkhan.Rows[cc]["Traction_Nu"].ToString();

                    DGKartkhan["ID_tbl_Hesab_DGKartkhan", cc].Value = dt_Old_Kartkhan.Rows[cc]["ID_tbl_Hesab"].ToString();

                    DGKartkhan["ID_tbl_DA_K", cc].Value = dt_Old_Kartkhan.Rows[cc]["ID_tbl_DA_K"].ToString();
                }







                // Same steps as the tbl_DA_K load, with ten placeholder cells and the combo at
                // cell index 4.
                dt_Old_Havale = hesab_class.select(@"select *
                                                        from tbl_DA_H 
                                                        INNER JOIN tbl_Hesab ON
                                                        tbl_DA_H.ID_tbl_Hesab=tbl_Hesab.ID_tbl_Hesab
                                                        where ID_tbl_DA=" + ID_tbl_DA1 + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + " order by tbl_DA_H.ID_tbl_DA_H");
                for (int t = 0; t < dt_Old_Havale.Rows.Count; t++)
                {

                    if (!Convert.ToBoolean(dt_Old_Havale.Rows[t]["State"].ToString()))
                    {

                        Change_Enable_tools(false);
                        btnDel.Enabled = true;
                        LState.Text = "امکان ویرایش برگه دریافت وجود ندارد حساب بانکی در قسمت حواله غیر فعال شده است";
                    }

                    DGHavale.Rows.Add("", "", "", "0", null, "", "", pictureDel.Image, "0", "0");
                    int i = DGHavale.Rows.Count;
                    DataGridViewComboBoxCell cb = DGHavale.Rows[i - 1].Cells[4] as DataGridViewComboBoxCell;

                    // The DataSource is set before the account number is written, for the same
                    // reason as in the tbl_DA_K grid.
                    cb.DataSource = Lists_cmbHesab_DGHavale;
                    DGHavale["NumberHavale_DGHavale", t].Value = dt_Old_Havale.Rows[t]["N_H"].ToString();
                    DGHavale["DateHavale_DGHavale", t].Value = dt_Old_Havale.Rows[t]["Date_H"].ToString();
                    DGHavale["Mablag_DA_H_DGHavale", t].Value = dt_Old_Havale.Rows[t]["Mablag_DA_H"].ToString();

                    if (dt_Old_DA.Rows[0]["ID_tbl_Arz"].ToString() != "0")
                        DGHavale["Mablag_DA_H_DGHavale", t].Value = dt_Old_Havale.Rows[t]["Mablag_DA_H_Az"].ToString();



                    DGHavale["cmbHesab_DGHavale", t].Value = dt_Old_Havale.Rows[t]["Number_Hesab"].ToString();

                    DGHavale["CodeHesab_DGHavale", t].Value = dt_Old_Havale.Rows[t]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                    DGHavale["DC_DA_H_DGHavale", t].Value = dt_Old_Havale.Rows[t]["DC_DA_H"].ToString();

                    DGHavale["ID_tbl_Hesab_DGHavale", t].Value = dt_Old_Havale.Rows[t]["ID_tbl_Hesab"].ToString();
                    DGHavale["ID_tbl_DA_H", t].Value = dt_Old_Havale.Rows[t]["ID_tbl_DA_H"].ToString();
                }


                // The CASE takes a display name from whichever table
                // Name_tbl_Self_Hesab_S2_DA_Sayer names, keyed by ID_tbl_Self_Hesab_S2_DA_Sayer.
                // tbl_Tankhah and tbl_SA reach the name through tbl_TarafHesab. An empty
                // Code_Hst_S2_DA_Sayer or an unlisted table name yields NULL, which ToString turns
                // into an empty cell. The inner join to tbl_Sarfasl supplies
                // Name_Hesab_Sarfasl_Moein.
                dt_Old_Sayer = hesab_class.select(@"select tbl_DA_Sayer.*,
                                                    tbl_Sarfasl.Name_Hesab_Sarfasl as Name_Hesab_Sarfasl_Moein,
                                                    case when Name_tbl_Self_Hesab_S2_DA_Sayer=N'tbl_TarafHesab' and Code_Hst_S2_DA_Sayer!=N''
	                                                     then (select Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=ID_tbl_Self_Hesab_S2_DA_Sayer)
                                                    when Name_tbl_Self_Hesab_S2_DA_Sayer=N'tbl_Tankhah' and Code_Hst_S2_DA_Sayer!=N''
	                                                     then (select Name_TarafHesab from tbl_Tankhah
			                                                   INNER JOIN tbl_TarafHesab ON tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
			                                                   where ID_tbl_Tankhah=ID_tbl_Self_Hesab_S2_DA_Sayer)
                                                    when Name_tbl_Self_Hesab_S2_DA_Sayer=N'tbl_Sarfasl' and Code_Hst_S2_DA_Sayer!=N''
	                                                     then (select Name_Hesab_Sarfasl from tbl_Sarfasl where ID_tbl_Sarfasl=ID_tbl_Self_Hesab_S2_DA_Sayer)
                                                    when Name_tbl_Self_Hesab_S2_DA_Sayer=N'tbl_Sandog' and Code_Hst_S2_DA_Sayer!=N''
	                                                     then (select Name_Sandog from tbl_Sandog where ID_tbl_Sandog=ID_tbl_Self_Hesab_S2_DA_Sayer)
                                                    when Name_tbl_Self_Hesab_S2_DA_Sayer=N'tbl_Hesab' and Code_Hst_S2_DA_Sayer!=N''
	                                                     then (select Number_Hesab from tbl_Hesab where ID_tbl_Hesab=ID_tbl_Self_Hesab_S2_DA_Sayer)
                                                    when Name_tbl_Self_Hesab_S2_DA_Sayer=N'tbl_SA' and Code_Hst_S2_DA_Sayer!=N''
	                                                     then (select Name_TarafHesab from tbl_SA
			                                                   INNER JOIN tbl_TarafHesab ON tbl_SA.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
			                                                   where ID_tbl_SA=ID_tbl_Self_Hesab_S2_DA_Sayer)
                                                    end Name_Hesab_Sarfasl 
                                                    from tbl_DA_Sayer 
                                                    INNER JOIN tbl_Sarfasl ON tbl_DA_Sayer.Code_HsMt_S2_DA_Sayer=tbl_Sarfasl.Code_Hesab_Sarfasl
                                                    where ID_tbl_DA=" + ID_tbl_DA1 + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + " order by ID_tbl_DA_Sayer");
                // Eleven placeholder cells, with numeric zeros at indexes 6, 9 and 10. As with the
                // other grids, index t must be the row just added.
                for (int t = 0; t < dt_Old_Sayer.Rows.Count; t++)
                {
                    (dgS).Rows.Add("", "", "", "", "", "", 0, pictureDel.Image, "", 0, 0);

                    (dgS)["Code_HsMt_S2_DA_Sayer", t].Value = dt_Old_Sayer.Rows[t]["Code_HsMt_S2_DA_Sayer"].ToString();


                    (dgS)["Name_Hesab_Sarfasl_Moein", t].Value = dt_Old_Sayer.Rows[t]["Name_Hesab_Sarfasl_Moein"].ToString();

                    (dgS)["Code_Hst_S2_DA_Sayer", t].Value = dt_Old_Sayer.Rows[t]["Code_Hst_S2_DA_Sayer"].ToString();
                    (dgS)["Name_Hesab_Sarfasl", t].Value = dt_Old_Sayer.Rows[t]["Name_Hesab_Sarfasl"].ToString();
                    (dgS)["Desc_S2_DA_Sayer", t].Value = dt_Old_Sayer.Rows[t]["Desc_S2_DA_Sayer"].ToString();
                    (dgS)["Mblg_S2_DA_Sayer", t].Value = dt_Old_Sayer.Rows[t]["Mblg_S2_DA_Sayer"].ToString();

                    if (dt_Old_DA.Rows[0]["ID_tbl_Arz"].ToString() != "0")
                        (dgS)["Mblg_S2_DA_Sayer", t].Value = dt_Old_Sayer.Rows[t]["Mblg_S2_DA_Sayer_Az"].ToString();

                    (dgS)["Name_tbl_Self_Hesab_S2_DA_Sayer", t].Value = dt_Old_Sayer.Rows[t]["Name_tbl_Self_Hesab_S2_DA_Sayer"].ToString();

                    (dgS)["ID_tbl_Self_Hesab_S2_DA_Sayer", t].Value = dt_Old_Sayer.Rows[t]["ID_tbl_Self_Hesab_S2_DA_Sayer"].ToString();
                    (dgS)["ID_tbl_DA_Sayer", t].Value = dt_Old_Sayer.Rows[t]["ID_tbl_DA_Sayer"].ToString();




                }

                // Runs once, after every grid holds its loaded rows.
                Calculate_J_DA();




                // Several lock rules can match from here on. Each match overwrites LState.Text, so
                // the last one decides the message. These first two apply only when
                // Call_This_Page_For1 is non-empty, and both keep btnDel enabled.
                if ((dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_N_F_B_AZ_Kh" ||
                    dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_N_F_F" ||
                    dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_N_Z_F" ||
                    dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_N_FF_KHed"
                    )
                    && Call_This_Page_For1 != "")
                {

                    Change_Enable_tools(false);
                    btnDel.Enabled = true;
                    LState.Text = "دریافت نقدی برای فاکتور صورت گرفته است.";
                }






                // Same rule as the block above, for the second group of C_B_frm codes and with its
                // own message.
                if ((dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_K_F_F" ||
    dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_K_F_B_AZ_Kh" ||
    dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_K_Z_F" ||
    dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_K_FF_KHed"
    )
    && Call_This_Page_For1 != "")
                {

                    Change_Enable_tools(false);
                    btnDel.Enabled = true;
                    LState.Text = "دریافت از طریق کارتخوان برای فاکتور صورت گرفته است.";
                }





                // A record with Trans_Frm_Old_DA set is locked, then the cheque grid and btnSave
                // are re-enabled. btnDel is not touched here.
                if ((bool)dt_Old_DA.Rows[0]["Trans_Frm_Old_DA"])
                {

                    Change_Enable_tools(false);
                    DGChek.Enabled = true;
                    btnSave.Enabled = true;
                    LState.Text = "برگه دریافت از سال مالی گذشته انتقال یافته است.";



                }



                // Applies when Call_This_Page_For1 is empty. Any record whose C_B_frm is not BG_D
                // is locked, and btnDel is not re-enabled. The else-if chain only chooses the
                // message; a code outside the list keeps the previous LState text. Example:
                // "D_N_F_F" with an empty caller skips the block at 407 and lands here. With a
                // non-empty caller it matches 407 instead and keeps btnDel enabled.
                if (dt_Old_DA.Rows[0]["C_B_frm"].ToString() != "BG_D" && Call_This_Page_For1 == "")
                {
                    Change_Enable_tools(false);

                    if (dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_F_F")
                        LState.Text = "برگه دریافت توسط فرم فاکتور فروش ایجاد شده، امکان ویرایش وجود ندارد.";


                    else if (dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_F_VM_F")
                        LState.Text = "برگه دریافت توسط فرم قسط بندی برای فاکتور فروش ایجاد شده، امکان ویرایش وجود ندارد.";



                    else if (dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_N_F_F")
                        LState.Text = "برگه دریافت نقدی، توسط فرم فاکتور فروش ایجاد شده، امکان ویرایش وجود ندارد.";



                    else if (dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_K_F_F")
                        LState.Text = "برگه دریافت از طریق کارتخوان، توسط فرم فاکتور فروش ایجاد شده، امکان ویرایش وجود ندارد.";



                    else if (dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_F_B_Az_Kh")
                        LState.Text = "برگه دریافت توسط فرم فاکتور برگشت از خرید ایجاد شده، امکان ویرایش وجود ندارد.";



                    else if (dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_N_F_B_AZ_Kh")
                        LState.Text = "برگه دریافت نقدی، توسط فرم فاکتور برگشت از خرید ایجاد شده، امکان ویرایش وجود ندارد.";



                    else if (dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_K_F_B_AZ_Kh")
                        LState.Text = "برگه دریافت از طریق کارتخوان، توسط فرم فاکتور برگشت از خرید ایجاد شده، امکان ویرایش وجود ندارد.";



                    else if (dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_V_F_B_Az_KH")
                        LState.Text = "برگه دریافت توسط فرم قسط بندی برای فاکتور برگشت از خرید ایجاد شده، امکان ویرایش وجود ندارد.";



                    else if (dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_F_Z")
                        LState.Text = "برگه دریافت توسط فرم فاکتور ضایعات ایجاد شده، امکان ویرایش وجود ندارد.";



                    else if (dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_N_Z_F")
                        LState.Text = "برگه دریافت نقدی، توسط فرم فاکتور ضایعات ایجاد شده، امکان ویرایش وجود ندارد.";



                    else if (dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_K_Z_F")
                        LState.Text = "برگه دریافت از طریق کارتخوان، توسط فرم فاکتور ضایعات ایجاد شده، امکان ویرایش وجود ندارد.";



                    else if (dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_FF_KHed")
                        LState.Text = "برگه دریافت توسط فرم فاکتور فروش خدمت ایجاد شده، امکان ویرایش وجود ندارد.";



                    else if (dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_N_FF_KHed")
                        LState.Text = "برگه دریافت نقدی، توسط فرم فاکتور فروش خدمت ایجاد شده، امکان ویرایش وجود ندارد.";



                    else if (dt_Old_DA.Rows[0]["C_B_frm"].ToString() == "D_K_FF_KHed")
                        LState.Text = "برگه دریافت از طریق کارتخوان، توسط فرم فاکتور فروش خدمت ایجاد شده، امکان ویرایش وجود ندارد.";

                }


                // The last lock rule. When the first dt_Old_S row's Vazyat_S1 equals the literal
                // compared here, it locks the form and overrides any earlier message; btnDel is
                // left as it was.
                if (dt_Old_S.Rows.Count > 0 && dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                {
                    Change_Enable_tools(false);

                    LState.Text = "سند برگه دریافت جاری دائمی شده است، امکان ویرایش وجود ندارد.";



                }




                // dtPeyvast is shared through ClassLayer.GlobalVars. It is replaced by a new
                // six-column table whose column order matches the positional writes below: 0
                // description, 1 extension, 2 bytes, 3 file ID, 4 ExistFile, 5 path.
                ClassLayer.GlobalVars.dtPeyvast = null;
                ClassLayer.GlobalVars.dtPeyvast = new DataTable();
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("Desc_Files_S1", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("Extention_Files_S1", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("Byte_Files_S1", typeof(byte[]));
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("ID_tbl_Files_S1", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("ExistFile", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("Path_Files_S1", typeof(string));

                // Files are fetched through the Call_Files action of Proc_tbl_DA for the same
                // ID_tbl_DA1 and Global_ID_tbl_SalMaly.
                dtOld_files_S1 = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_DA", "Call_Files", ID_tbl_DA1, Global_ID_tbl_SalMaly, "", "frmDaryaft");
                for (int i = 0; i < dtOld_files_S1.Rows.Count; i++)
                {
                    DataRow relRow = ClassLayer.GlobalVars.dtPeyvast.NewRow();
                    // The row is added before it is filled, so Rows[i] addresses it. This works
                    // because the table was created empty just above.
                    ClassLayer.GlobalVars.dtPeyvast.Rows.Add(relRow);

                    ClassLayer.GlobalVars.dtPeyvast.Rows[i][0] = dtOld_files_S1.Rows[i]["Desc_Files_S1"].ToString();
                    ClassLayer.GlobalVars.dtPeyvast.Rows[i][1] = dtOld_files_S1.Rows[i]["Extention_Files_S1"].ToString();
                    // A direct cast, so Byte_Files_S1 must hold a byte array; a DBNull value
                    // throws.
                    ClassLayer.GlobalVars.dtPeyvast.Rows[i][2] = (byte[])(dtOld_files_S1.Rows[i]["Byte_Files_S1"]);
                    ClassLayer.GlobalVars.dtPeyvast.Rows[i][3] = dtOld_files_S1.Rows[i]["ID_tbl_Files_S1"].ToString();
                    // Every loaded file is marked "Yes" in ExistFile and gets an empty path.
                    ClassLayer.GlobalVars.dtPeyvast.Rows[i][4] = "Yes";
                    ClassLayer.GlobalVars.dtPeyvast.Rows[i][5] = "";

                }


            }
            catch (Exception exx)
            {

                // Shows the exception text in a right-aligned dialog. Nothing is rethrown, so the
                // caller is not told that loading stopped early.
                FarsiMessageBox.MsgBox.ShowMessage(0, exx.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }


        }
    }
}
