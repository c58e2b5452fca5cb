/*
 * Loads one saved record, picked by ID_tbl_PA1 within the current Global_ID_tbl_SalMaly, into the
 * frmPardakht controls. Load_Information first reads the header row into dt_Old_PA and fills the
 * header controls. It then loads four row sets (P_Ch, Khrj_Ch, PA_H and PA_Sayer) into their grids
 * and keeps each set and its per-row detail tables in the dt_Old_* form fields. After loading, a
 * series of checks on C_B_frm, Trans_Frm_Old_PA, disabled accounts and the linked S1 state locks
 * controls through Change_Enable_tools and writes the reason into LState. Last, it rebuilds the
 * shared GlobalVars.dtPeyvast attachment table and calls Calculate_J_PA.
 */
using System;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

using FarsiMessageBox;
using static ClassLayer.GlobalVars;
namespace EvlaLix.Amaliyat_Maly
{
    #region Default
    public partial class frmPardakht : Form
    {
        /// <summary>
        /// Requires ID_tbl_PA1 to name a stored record, because every step reads dt_Old_PA.Rows[0]
        /// without checking the row count. The order of the locking checks near the end matters:
        /// each later check can override the enable states and LState text set by an earlier one.
        /// </summary>
        private void Load_Information()
        {
            try
            {
                // Header row, filtered by the where clause passed as text. dt_Old_Update receives
                // the latest update entry for the same id in tbl_PA and is stored in a form field;
                // this method never reads it.
                dt_Old_PA = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_PA", "Loadt_DT_Pardakht", 0, Global_ID_tbl_SalMaly, "where ID_tbl_PA=" + ID_tbl_PA1, "frmPardakht");
                dt_Old_Update = Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_PA1, Global_ID_tbl_SalMaly, "tbl_PA", "frmPardakht");

                #region *1402/04/30*
                // Maps the stored Typ_PA code to a fixed position in cmbType_Pardakht, so the
                // combo's item order must stay in step with these seven indexes. An unknown code
                // falls to default and leaves the current selection unchanged.
                switch (dt_Old_PA.Rows[0]["Typ_PA"].ToString())
                {
                    case "Typ_PA_MSH":
                        cmbType_Pardakht.SelectedIndex = 0;
                        break;
                    case "Typ_PA_TA":
                        cmbType_Pardakht.SelectedIndex = 1;
                        break;
                    case "Typ_PA_KA":
                        cmbType_Pardakht.SelectedIndex = 2;
                        break;
                    case "Typ_PA_TAN_Riy":
                        cmbType_Pardakht.SelectedIndex = 3;
                        break;
                    case "Typ_PA_Bank":
                        cmbType_Pardakht.SelectedIndex = 4;
                        break;
                    case "Typ_PA_Sandog":
                        cmbType_Pardakht.SelectedIndex = 5;
                        break;
                    case "Typ_PA_Sarfasl":
                        cmbType_Pardakht.SelectedIndex = 6;
                        break;
                    default:
                        break;
                };
                #endregion *1402/04/30*

                // The Moein fields are copied for every type. Type_Tafsir_In_Sayer is filled here
                // because the next check depends on it.
                cmbMoein.Text = dt_Old_PA.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                txtCode_Moein.Text = dt_Old_PA.Rows[0]["Code_HsMt_S2_PA"].ToString();
                txtID_Moein.Text = dt_Old_PA.Rows[0]["ID_tbl_Sarfasl"].ToString();
                txtType_Tafsir_In_Sayer.Text = dt_Old_PA.Rows[0]["Type_Tafsir_In_Sayer"].ToString();

                // For Typ_PA_Sarfasl with an empty Type_Tafsir_In_Sayer, the counterparty name and
                // code boxes are blanked, but ID_tbl_TarafHesab is still copied. The hidden id box
                // therefore keeps the row's value even though no name is shown.
                if (dt_Old_PA.Rows[0]["Typ_PA"].ToString() == "Typ_PA_Sarfasl" && dt_Old_PA.Rows[0]["Type_Tafsir_In_Sayer"].ToString() == "")
                {
                    cmbTaraf_Hesab.Text = "";
                    txtCode_TarafHesab.Text = "";
                    txtID_tbl_TarafHesab.Text = dt_Old_PA.Rows[0]["ID_tbl_TarafHesab"].ToString();
                }
                else
                {
                    cmbTaraf_Hesab.Text = dt_Old_PA.Rows[0]["Name_TarafHesab"].ToString();
                    txtCode_TarafHesab.Text = dt_Old_PA.Rows[0]["Code_TarafHesab"].ToString();
                    txtID_tbl_TarafHesab.Text = dt_Old_PA.Rows[0]["ID_tbl_TarafHesab"].ToString();
                }

                // Plain copies of the header columns; ToString turns a DBNull into an empty box
                // instead of failing.
                TN_R_S.Text = dt_Old_PA.Rows[0]["N_R_S"].ToString();
                txtDate_PA.Text = dt_Old_PA.Rows[0]["Date_PA"].ToString();
                // Creation stamp shown as date and time joined by an underscore: a Dt_C_PA of D
                // and a Tm_C_PA of T display as D_T.
                TDate_Create.Text = dt_Old_PA.Rows[0]["Dt_C_PA"].ToString() + "_" + dt_Old_PA.Rows[0]["Tm_C_PA"].ToString();
                txtDesc_PA.Text = dt_Old_PA.Rows[0]["Desc_PA"].ToString();
                // Direct cast, so Use_AvalD must come back as a non-null bit; a DBNull here throws
                // and ends the load in the catch block.
                chkUse_AvalD.Checked = (bool)dt_Old_PA.Rows[0]["Use_AvalD"];

                // An ID_tbl_Sandog above zero means a Sandog is linked. If that Sandog is disabled
                // (State false), the form is locked and LState names it, but the combo is still
                // set so the linked entry stays visible.
                if (int.Parse(dt_Old_PA.Rows[0]["ID_tbl_Sandog"].ToString()) > 0)
                {
                    if (!Convert.ToBoolean(dt_Old_PA.Rows[0]["State"].ToString()))
                    {
                        LState.Text = " صندوق استفاده شده " + dt_Old_PA.Rows[0]["Name_Sandog"].ToString() + " در قسمت برداشت نقدی غیر فعال شده است ";
                        Change_Enable_tools(false);
                    }
                    cmbSandog.SelectedValue = dt_Old_PA.Rows[0]["ID_tbl_Sandog"];
                }

                // The amount defaults to M_Frm_S. When a currency is linked (ID_tbl_Arz is not
                // "0"), M_Frm_S_Az replaces it. The PA_H and PA_Sayer amounts below follow the
                // same rule.
                T_Mablag_From_S.Text = dt_Old_PA.Rows[0]["M_Frm_S"].ToString();
                if (dt_Old_PA.Rows[0]["ID_tbl_Arz"].ToString() != "0")
                    T_Mablag_From_S.Text = dt_Old_PA.Rows[0]["M_Frm_S_Az"].ToString();

                // Date and description of the Sandog part, copied as stored.
                TDate_Pardakht_Be_Sandog.Text = dt_Old_PA.Rows[0]["Dat_T_S"].ToString();
                txtDC_Frm_Sandog.Text = dt_Old_PA.Rows[0]["DC_Frm_S"].ToString();

                // Currency fields are filled even when ID_tbl_Arz is "0", so they then show
                // whatever the row holds for no currency.
                cmbName_Arz.Text = dt_Old_PA.Rows[0]["Name_Arz"].ToString();
                lblCode_Arz.Text = dt_Old_PA.Rows[0]["Code_Arz"].ToString();
                txtID_tbl_Arz.Text = dt_Old_PA.Rows[0]["ID_tbl_Arz"].ToString();
                txtMbg_Arz.Text = dt_Old_PA.Rows[0]["Mbg_Arz"].ToString();

                // With a currency attached, the Arz inputs are enabled. Use_AvalD is forced off
                // and disabled, together with both cheque grids and their add buttons.
                if (dt_Old_PA.Rows[0]["ID_tbl_Arz"].ToString() != "0")
                {
                    chkArz.Checked = true;
                    cmbName_Arz.Enabled = true;
                    txtMbg_Arz.Enabled = true;

                    chkUse_AvalD.Checked = false;
                    chkUse_AvalD.Enabled = false;
                    btnAdd_Pardakht_Chek.Enabled = false;
                    DGChek.Enabled = false;

                    btnAdd_Kharj_Check.Enabled = false;
                    DgKhrj_Ch.Enabled = false;
                };

                // Only a positive ID_tbl_S1 loads the linked document into dt_Old_S. With zero,
                // dt_Old_S keeps the value the field already held, and the Vazyat_S1 check near
                // the end reads that value.
                if (long.Parse(dt_Old_PA.Rows[0]["ID_tbl_S1"].ToString()) > 0)
                {
                    // ID_tbl_S1_Str is a form field, so the linked id stays on the form after the
                    // load; the text box mirrors it.
                    ID_tbl_S1_Str = long.Parse(dt_Old_PA.Rows[0]["ID_tbl_S1"].ToString());
                    txtID_tbl_S1.Text = ID_tbl_S1_Str.ToString();
                    dt_Old_S = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", ID_tbl_S1_Str, Global_ID_tbl_SalMaly, "", "frmPardakht");
                }

                // Cheque rows for this record in the current year, joined to tbl_D_Ch for the
                // cheque number and to tbl_Hesab for the account. They are ordered by ID_tbl_P_Ch,
                // so grid row t lines up with data row t.
                dt_Old_P_CH = P_Ch_class.select(@"select tbl_D_Ch.N_Ch,
                                                       tbl_D_Ch.ID_tbl_D_Ch,
                                                       tbl_P_Ch.ID_tbl_PA,
                                                       tbl_P_Ch.M_P_Ch,
                                                       tbl_P_Ch.Dt_S_P_Ch,
                                                       tbl_P_Ch.ID_tbl_P_Ch,
                                                       tbl_P_Ch.ID_tbl_TarafHesab,
                                                       tbl_P_Ch.Trans_Frm_Old_PCh,
                                                       tbl_Hesab.Number_Hesab,tbl_Hesab.Code_Hesab_Sarfasl_Tafsil_Hesab
                                                       from tbl_P_Ch 
                                                       INNER JOIN tbl_D_Ch ON tbl_P_Ch.ID_tbl_D_Ch=tbl_D_Ch.ID_tbl_D_Ch
                                                       INNER JOIN tbl_Hesab ON tbl_D_Ch.ID_tbl_Hesab=tbl_Hesab.ID_tbl_Hesab
                                                       where ID_tbl_PA=" + ID_tbl_PA1 + " AND tbl_P_Ch.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + @" order by tbl_P_Ch.ID_tbl_P_Ch");

                // One detail table per cheque row, indexed the same way as the DGChek rows added
                // below.
                dt_Old_V_P_ch = new DataTable[dt_Old_P_CH.Rows.Count];

                for (int t = 0; t < dt_Old_P_CH.Rows.Count; t++)
                {
                    // Adds a placeholder row with the delete image in its seventh cell, then
                    // overwrites the cells by column name. Indexing by t assumes DGChek was empty
                    // before the load; otherwise t would point at an older row.
                    DGChek.Rows.Add("", "", "", "", "", "", pictureDel.Image, "0", "0", "0", "0", "");
                    DGChek["N_Ch", t].Value = dt_Old_P_CH.Rows[t]["N_Ch"].ToString();
                    DGChek["Number_Hesab", t].Value = dt_Old_P_CH.Rows[t]["Number_Hesab"].ToString();
                    DGChek["M_P_Ch", t].Value = dt_Old_P_CH.Rows[t]["M_P_Ch"].ToString();
                    DGChek["Dt_S_P_Ch", t].Value = dt_Old_P_CH.Rows[t]["Dt_S_P_Ch"].ToString();
                    DGChek["ID_tbl_P_Ch", t].Value = dt_Old_P_CH.Rows[t]["ID_tbl_P_Ch"].ToString();
                    DGChek["ID_tbl_D_Ch", t].Value = dt_Old_P_CH.Rows[t]["ID_tbl_D_Ch"].ToString();
                    DGChek["ID_tbl_PA", t].Value = ID_tbl_PA1;
                    DGChek["Code_Hesab_Sarfasl_Tafsil_Hesab", t].Value = dt_Old_P_CH.Rows[t]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                    DGChek["Trans_Frm_Old_PCh", t].Value = dt_Old_P_CH.Rows[t]["Trans_Frm_Old_PCh"].ToString();

                    // History rows for this cheque from tbl_V_P_Ch, in ascending id order, so the
                    // last row has the highest id.
                    dt_Old_V_P_ch[t] = P_Ch_class.select(@"SELECT    tbl_V_P_Ch.*,
                                                                   tbl_Sarfasl.Name_Hesab_Sarfasl
                                                                   FROM  tbl_P_Ch 
                                                                   INNER JOIN  tbl_V_P_Ch ON 
                                                                   tbl_P_Ch.ID_tbl_P_Ch = tbl_V_P_Ch.ID_tbl_P_Ch 
                                                                   INNER JOIN tbl_Sarfasl ON 
                                                                   tbl_V_P_Ch.Code_Hesab_Sarfasl_Tafsil_V_P_Ch = tbl_Sarfasl.Code_Hesab_Sarfasl 
                                                                   INNER JOIN  tbl_Users ON 
                                                                   tbl_V_P_Ch.ID_tbl_Users = tbl_Users.ID_tbl_Users  
                                                                   where tbl_V_P_Ch.ID_tbl_P_Ch=" + long.Parse(dt_Old_P_CH.Rows[t]["ID_tbl_P_Ch"].ToString()) + "  ORDER BY tbl_V_P_Ch.ID_tbl_V_P_Ch ASC");

                    // The grid's rdoPersian_V_P_Ch is taken from the last history row. Each cheque
                    // is expected to have at least one history row; with none, the index becomes
                    // -1 and the exception reaches the catch block.
                    DGChek["rdoPersian_V_P_Ch", t].Value = dt_Old_V_P_ch[t].Rows[dt_Old_V_P_ch[t].Rows.Count - 1]["rdoPersian_V_P_Ch"].ToString();
                };

                // A BG_P record with no cheques re-enables type and counterparty selection. The
                // next check then disables Moein and counterparty whenever any cheque exists.
                if (dt_Old_P_CH.Rows.Count <= 0 && dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "BG_P")
                {
                    cmbType_Pardakht.Enabled = true;
                    cmbTaraf_Hesab.Enabled = true;
                }

                if (dt_Old_P_CH.Rows.Count > 0)
                {
                    cmbMoein.Enabled = false;
                    cmbTaraf_Hesab.Enabled = false;
                }

                // A record carried over from an earlier year is marked Is_Saved, and its Khrj_Ch
                // rows are read using both the current year and the one before it.
                if (Convert.ToBoolean(dt_Old_PA.Rows[0]["Trans_Frm_Old_PA"].ToString()))
                {
                    Save_PardaKht_And_Sanad = "Is_Saved";

                    DataTable dt1 = new DataTable();
                    int ID_tbl_SalMaly1 = 0;

                    // Lists every year ordered by ID_tbl_SalMaly; the roww column is not used
                    // here. The loop finds the current year and takes the row just before it.
                    // Example: with ids 3, 5 and 8 and a current year of 8, ID_tbl_SalMaly1
                    // becomes 5.
                    dt1 = s1_class.select(@"select *,ROW_NUMBER() over(order by ID_tbl_SalMaly) as roww
                                                   from tbl_SalMaly order by ID_tbl_SalMaly asc");

                    for (int t = 0; t < dt1.Rows.Count; t++)
                    {
                        if (int.Parse(dt1.Rows[t]["ID_tbl_SalMaly"].ToString()) == Global_ID_tbl_SalMaly)
                        {
                            // Reads row t - 1, so the current year must not be the first row of
                            // tbl_SalMaly.
                            ID_tbl_SalMaly1 = int.Parse(dt1.Rows[t - 1]["ID_tbl_SalMaly"].ToString());
                        }
                    }
                    // Proc_tbl_Khrj_Ch receives the record id, the current year and the previous
                    // year found above.
                    dt_Old_Khrj_Ch = Exec_Proc_Func_Sql_class.Proc_tbl_Khrj_Ch("Proc_tbl_Khrj_Ch", "List_Khrj_Chek", ID_tbl_PA1, Global_ID_tbl_SalMaly, ID_tbl_SalMaly1, "", "frmPardakht");
                }
                else
                {
                    // An ordinary record reads its Khrj_Ch list for the current year only, through
                    // Proc_Darayft_Ch.
                    dt_Old_Khrj_Ch = Exec_Proc_Func_Sql_class.Factors("Proc_Darayft_Ch", "List_Khrj_Chek", ID_tbl_PA1, Global_ID_tbl_SalMaly, "", "frmPardakht");
                }

                // One detail table per Khrj_Ch row, indexed like the DgKhrj_Ch rows.
                dt_Old_V_Khrj_Ch = new DataTable[dt_Old_Khrj_Ch.Rows.Count];

                for (int t = 0; t < dt_Old_Khrj_Ch.Rows.Count; t++)
                {
                    // Each row is built in one call, with the values in the grid's column order.
                    // The delete image is the ninth value, followed by ID_tbl_DA,
                    // ID_tbl_Daryaft_Chek, ID_tbl_Khrj_Ch and Trans_Frm_Old_Khrj_Ch. Reordering
                    // the DgKhrj_Ch columns means reordering these arguments too.
                    DgKhrj_Ch.Rows.Add("", dt_Old_Khrj_Ch.Rows[t]["Shomare_Chek"].ToString(), dt_Old_Khrj_Ch.Rows[t]["Name_TarafHesab"].ToString(), dt_Old_Khrj_Ch.Rows[t]["Code_TarafHesab"].ToString(), dt_Old_Khrj_Ch.Rows[t]["Mablagh_Chek"].ToString(), dt_Old_Khrj_Ch.Rows[t]["Dt_D_Chek"].ToString(), dt_Old_Khrj_Ch.Rows[t]["Dt_S_Chek"].ToString(), dt_Old_Khrj_Ch.Rows[t]["rdoPersian_V_Khrj_Ch"].ToString(), pictureDel.Image, dt_Old_Khrj_Ch.Rows[t]["ID_tbl_DA"].ToString(), dt_Old_Khrj_Ch.Rows[t]["ID_tbl_Daryaft_Chek"].ToString(), dt_Old_Khrj_Ch.Rows[t]["ID_tbl_Khrj_Ch"].ToString(), dt_Old_Khrj_Ch.Rows[t]["Trans_Frm_Old_Khrj_Ch"].ToString());

                    // Per-cheque history from tbl_V_Khrj_Ch, in ascending id order, kept in
                    // dt_Old_V_Khrj_Ch[t]. Unlike the P_Ch loop, no grid cell is filled from it
                    // here.
                    dt_Old_V_Khrj_Ch[t] = P_Ch_class.select(@"SELECT tbl_V_Khrj_Ch.*,Name_Hesab_Sarfasl FROM  tbl_V_Khrj_Ch 
                                                        INNER JOIN tbl_Sarfasl ON tbl_V_Khrj_Ch.Code_Hesab_Sarfasl_Tafsil_V_Khrj_Ch = tbl_Sarfasl.Code_Hesab_Sarfasl 
                                                        where ID_tbl_Khrj_Ch=" + long.Parse(dt_Old_Khrj_Ch.Rows[t]["ID_tbl_Khrj_Ch"].ToString()) + " ORDER BY ID_tbl_V_Khrj_Ch ASC");
                };

                // Bank withdrawals for this record, joined to tbl_Hesab for the account number and
                // State, and to the parent tbl_Sarfasl for its name and code.
                dt_Old_Bardasht_Az_Hesab = hesab_class.select(@"select tbl_PA_H.*,
                                                                     tbl_Hesab.Number_Hesab,tbl_Hesab.ID_tbl_Hesab,tbl_Hesab.State,
                                                                     tbl_Hesab.Code_Hesab_Sarfasl_Tafsil_Hesab,tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Sarfasl.Code_Hesab_Sarfasl as Code_Hesab_Sarfasl_Moein_Hesab
                                  from tbl_PA_H 
                                  INNER JOIN tbl_Hesab ON tbl_PA_H.ID_tbl_Hesab=tbl_Hesab.ID_tbl_Hesab
                                  inner join tbl_Sarfasl on tbl_Hesab.Parent_ID_tbl_Sarfasl=tbl_Sarfasl.ID_tbl_Sarfasl
                                  where tbl_PA_H.ID_tbl_PA=" + ID_tbl_PA1 + " AND tbl_PA_H.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + " order by tbl_PA_H.ID_tbl_PA_H");

                for (int t = 0; t < dt_Old_Bardasht_Az_Hesab.Rows.Count; t++)
                {
                    // Each disabled account (State false) locks the form. When several accounts
                    // are disabled, LState ends up naming the last one.
                    if (!Convert.ToBoolean(dt_Old_Bardasht_Az_Hesab.Rows[t]["State"].ToString()))
                    {
                        LState.Text = " حساب بانکی استفاده شده " + dt_Old_Bardasht_Az_Hesab.Rows[t]["Number_Hesab"].ToString() + " در قسمت برداشت از حساب غیر فعال شده است ";
                        Change_Enable_tools(false);
                    }
                    // Placeholder row whose third cell starts as null. That cell is a combo whose
                    // DataSource is set to Lists_cmbHesab_DGHavale before the account number is
                    // assigned, so the assigned text can match an item in the list.
                    DGBardasht_Az_Hesab.Rows.Add("", "0", null, "", "", "0", "", "", pictureDel.Image, "0", "0");

                    // The row just added is the last one. The cast uses as, so a third column that
                    // is not a combo cell would leave c1 null.
                    DataGridViewRow row2 = DGBardasht_Az_Hesab.Rows[DGBardasht_Az_Hesab.Rows.Count - 1];
                    DataGridViewComboBoxCell c1 = row2.Cells[2] as DataGridViewComboBoxCell;

                    c1.DataSource = Lists_cmbHesab_DGHavale;

                    DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", t].Value = dt_Old_Bardasht_Az_Hesab.Rows[t]["Mablag_PA_H"].ToString();
                    if (dt_Old_PA.Rows[0]["ID_tbl_Arz"].ToString() != "0")
                        DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", t].Value = dt_Old_Bardasht_Az_Hesab.Rows[t]["Mablag_PA_H_Az"].ToString();

                    // The account is chosen by its Number_Hesab text, while the ID_tbl_Hesab and
                    // ID_tbl_PA_H columns carry the stored ids.
                    DGBardasht_Az_Hesab["cmbHesab_DGBardasht_Az_Hesab", t].Value = dt_Old_Bardasht_Az_Hesab.Rows[t]["Number_Hesab"].ToString();
                    DGBardasht_Az_Hesab["CodeHesab_DGBardasht_Az_Hesab", t].Value = dt_Old_Bardasht_Az_Hesab.Rows[t]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                    DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", t].Value = dt_Old_Bardasht_Az_Hesab.Rows[t]["DC_PA_H"].ToString();
                    DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", t].Value = dt_Old_Bardasht_Az_Hesab.Rows[t]["Karmozd_PA_H"].ToString();
                    DGBardasht_Az_Hesab["DBank_PA_H_DGBardasht_Az_Hesab", t].Value = dt_Old_Bardasht_Az_Hesab.Rows[t]["DBank_PA_H"].ToString();
                    DGBardasht_Az_Hesab["PA_NH_DGBardasht_Az_Hesab", t].Value = dt_Old_Bardasht_Az_Hesab.Rows[t]["PA_NH"].ToString();
                    DGBardasht_Az_Hesab["ID_tbl_Hesab_DGBardasht_Az_Hesab", t].Value = dt_Old_Bardasht_Az_Hesab.Rows[t]["ID_tbl_Hesab"].ToString();
                    DGBardasht_Az_Hesab["ID_tbl_PA_H", t].Value = dt_Old_Bardasht_Az_Hesab.Rows[t]["ID_tbl_PA_H"].ToString();
                };

                // Other-account rows. Name_Hesab_Sarfasl is resolved by a CASE on
                // Name_tbl_Self_Hesab_S2_PA_Sayer, which looks up a name in the table it names
                // using ID_tbl_Self_Hesab_S2_PA_Sayer. Every branch except tbl_Sandog also
                // requires a non-empty Code_Hst_S2_PA_Sayer. Otherwise, or for an unlisted table
                // name, the result is NULL and shows as an empty cell.
                dt_Old_Sayer = hesab_class.select(@"select tbl_PA_Sayer.*,
                                                    tbl_Sarfasl.Name_Hesab_Sarfasl as Name_Hesab_Sarfasl_Moein,
                                                    case when Name_tbl_Self_Hesab_S2_PA_Sayer=N'tbl_TarafHesab' and Code_Hst_S2_PA_Sayer!=N''
	                                                     then (select Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=ID_tbl_Self_Hesab_S2_PA_Sayer)
                                                    when Name_tbl_Self_Hesab_S2_PA_Sayer=N'tbl_Tankhah' and Code_Hst_S2_PA_Sayer!=N''
	                                                     then (select Name_TarafHesab from tbl_Tankhah
		                                                   INNER JOIN tbl_TarafHesab ON tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
		                                                   where ID_tbl_Tankhah=ID_tbl_Self_Hesab_S2_PA_Sayer)
                                                    when Name_tbl_Self_Hesab_S2_PA_Sayer=N'tbl_Sarfasl' and Code_Hst_S2_PA_Sayer!=N''
	                                                     then (select Name_Hesab_Sarfasl from tbl_Sarfasl where ID_tbl_Sarfasl=ID_tbl_Self_Hesab_S2_PA_Sayer)
                                                    when Name_tbl_Self_Hesab_S2_PA_Sayer=N'tbl_Sandog'
	                                                     then (select Name_Sandog from tbl_Sandog where ID_tbl_Sandog=ID_tbl_Self_Hesab_S2_PA_Sayer)
                                                    when Name_tbl_Self_Hesab_S2_PA_Sayer=N'tbl_Hesab' and Code_Hst_S2_PA_Sayer!=N''
	                                                     then (select Number_Hesab from tbl_Hesab where ID_tbl_Hesab=ID_tbl_Self_Hesab_S2_PA_Sayer)
                                                    when Name_tbl_Self_Hesab_S2_PA_Sayer=N'tbl_SA' and Code_Hst_S2_PA_Sayer!=N''
	                                                     then (select Name_TarafHesab from tbl_SA
		                                                   INNER JOIN tbl_TarafHesab ON tbl_SA.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
		                                                   where ID_tbl_SA=ID_tbl_Self_Hesab_S2_PA_Sayer)
                                                    when Name_tbl_Self_Hesab_S2_PA_Sayer=N'tbl_SayerTafsil' and Code_Hst_S2_PA_Sayer!=N''
	                                                     then (select Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=ID_tbl_Self_Hesab_S2_PA_Sayer)
                                                    end Name_Hesab_Sarfasl 
                                                        from tbl_PA_Sayer 
                                                        INNER JOIN tbl_Sarfasl ON tbl_PA_Sayer.Code_HsMt_S2_PA_Sayer=tbl_Sarfasl.Code_Hesab_Sarfasl
                                                        where ID_tbl_PA=" + ID_tbl_PA1 + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + " order by ID_tbl_PA_Sayer");

                for (int t = 0; t < dt_Old_Sayer.Rows.Count; t++)
                {
                    // Filled by column name, like DGChek. Name_tbl_Self and ID_tbl_Self are stored
                    // in the row, so the source table and id stay with it.
                    dgS.Rows.Add("", "", "", "", "", "", 0, pictureDel.Image, "", 0, 0);
                    dgS["Code_HsMt_S2_PA_Sayer", t].Value = dt_Old_Sayer.Rows[t]["Code_HsMt_S2_PA_Sayer"].ToString();
                    dgS["Name_Hesab_Sarfasl_Moein", t].Value = dt_Old_Sayer.Rows[t]["Name_Hesab_Sarfasl_Moein"].ToString();
                    dgS["Code_Hst_S2_PA_Sayer", t].Value = dt_Old_Sayer.Rows[t]["Code_Hst_S2_PA_Sayer"].ToString();
                    dgS["Name_Hesab_Sarfasl", t].Value = dt_Old_Sayer.Rows[t]["Name_Hesab_Sarfasl"].ToString();
                    dgS["Desc_S2_PA_Sayer", t].Value = dt_Old_Sayer.Rows[t]["Desc_S2_PA_Sayer"].ToString();
                    dgS["Mblg_S2_PA_Sayer", t].Value = dt_Old_Sayer.Rows[t]["Mblg_S2_PA_Sayer"].ToString();

                    if (dt_Old_PA.Rows[0]["ID_tbl_Arz"].ToString() != "0")
                        dgS["Mblg_S2_PA_Sayer", t].Value = dt_Old_Sayer.Rows[t]["Mblg_S2_PA_Sayer_Az"].ToString();

                    dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", t].Value = dt_Old_Sayer.Rows[t]["Name_tbl_Self_Hesab_S2_PA_Sayer"].ToString();
                    dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", t].Value = dt_Old_Sayer.Rows[t]["ID_tbl_Self_Hesab_S2_PA_Sayer"].ToString();
                    dgS["ID_tbl_PA_Sayer", t].Value = dt_Old_Sayer.Rows[t]["ID_tbl_PA_Sayer"].ToString();
                }

                // The cash codes P_N_KH, P_N_FBB_Fo and P_N_FFB_KHed, when opened from another
                // caller (Call_This_Page_For1 not empty), lock everything except delete.
                if ((dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_N_KH" || dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_N_FBB_Fo" || dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_N_FFB_KHed") && Call_This_Page_For1 != "")
                {
                    Change_Enable_tools(false);
                    btnDel.Enabled = true;
                    LState.Text = "پرداخت نقدی برای فاکتور صورت گرفته است.";
                }

                // A carried-over record locks the form but reopens DGChek and save. Because this
                // runs after the earlier checks, it re-enables those two controls even if a
                // currency, a disabled Sandog or a disabled account turned them off.
                if ((bool)dt_Old_PA.Rows[0]["Trans_Frm_Old_PA"])
                {
                    Change_Enable_tools(false);
                    DGChek.Enabled = true;
                    btnSave.Enabled = true;
                    LState.Text = "برگه پرداخت از سال مالی گذشته انتقال یافته است.";
                }

                // Any origin other than BG_P opened directly (Call_This_Page_For1 empty) becomes
                // read-only. The else-if chain only chooses the LState text; an unlisted code
                // locks the form without changing the message.
                if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() != "BG_P" && Call_This_Page_For1 == "")
                {
                    Change_Enable_tools(false);

                    if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_KH")
                        LState.Text = "برگه پرداخت توسط فرم فاکتور خرید ایجاد شده، امکان ویرایش وجود ندارد.";
                    else if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_V_F_KH")
                        LState.Text = "برگه پرداخت توسط فرم قسط بندی برای فاکتور خرید ایجاد شده، امکان ویرایش وجود ندارد.";
                    else if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_N_Kh")
                        LState.Text = "برگه پرداخت نقدی، توسط فرم فاکتور خرید ایجاد شده، امکان ویرایش وجود ندارد.";
                    else if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_FBB_Fo")
                        LState.Text = "برگه پرداخت توسط فرم فاکتور برگشت از فروش ایجاد شده، امکان ویرایش وجود ندارد.";
                    else if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_V_F_FB_Fo")
                        LState.Text = "برگه پرداخت توسط فرم قسط بندی برای فاکتور برگشت از فروش ایجاد شده، امکان ویرایش وجود ندارد.";
                    else if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_N_FBB_Fo")
                        LState.Text = "برگه پرداخت نقدی، توسط فرم فاکتور برگشت از فروش ایجاد شده، امکان ویرایش وجود ندارد.";
                    else if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_N_FFB_KHed")
                        LState.Text = "برگه پرداخت نقدی، توسط فرم فاکتور برگشت از فروش خدمت ایجاد شده، امکان ویرایش وجود ندارد.";
                    else if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_FFB_KHed")
                        LState.Text = "برگه پرداخت نقدی، توسط فرم فاکتور برگشت از فروش خدمت ایجاد شده، امکان ویرایش وجود ندارد.";
                }

                // A linked S1 whose Vazyat_S1 equals the fixed text is the last lock applied, so
                // its LState message replaces any message set before.
                if (dt_Old_S.Rows.Count > 0)
                {
                    if (dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                    {
                        Change_Enable_tools(false);
                        LState.Text = "سند برگه پرداخت جاری دائمی شده است، امکان ویرایش وجود ندارد.";
                    }
                }

                // Starts the shared GlobalVars.dtPeyvast over with six columns, dropping any rows
                // left from an earlier load.
                ClassLayer.GlobalVars.dtPeyvast = null;
                ClassLayer.GlobalVars.dtPeyvast = new DataTable();

                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("Desc_Files_S1", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("Extention_Files_S1", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("Byte_Files_S1", typeof(byte[]));
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("ID_tbl_Files_S1", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("ExistFile", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("Path_Files_S1", typeof(string));

                dtOld_files_S1 = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_PA", "Call_Files", ID_tbl_PA1, Global_ID_tbl_SalMaly, "", "frmPardakht");

                // Copies each stored file with ExistFile set to "Yes" and an empty Path_Files_S1.
                // Columns are written by position 0 to 5, which matches the Add order above.
                // Byte_Files_S1 is cast directly, so a DBNull there throws.
                for (int t = 0; t < dtOld_files_S1.Rows.Count; t++)
                {
                    DataRow drNew = ClassLayer.GlobalVars.dtPeyvast.NewRow();
                    ClassLayer.GlobalVars.dtPeyvast.Rows.Add(drNew);
                    ClassLayer.GlobalVars.dtPeyvast.Rows[t][0] = dtOld_files_S1.Rows[t]["Desc_Files_S1"].ToString();
                    ClassLayer.GlobalVars.dtPeyvast.Rows[t][1] = dtOld_files_S1.Rows[t]["Extention_Files_S1"].ToString();
                    ClassLayer.GlobalVars.dtPeyvast.Rows[t][2] = (byte[])dtOld_files_S1.Rows[t]["Byte_Files_S1"];
                    ClassLayer.GlobalVars.dtPeyvast.Rows[t][3] = dtOld_files_S1.Rows[t]["ID_tbl_Files_S1"].ToString();
                    ClassLayer.GlobalVars.dtPeyvast.Rows[t][4] = "Yes";
                    ClassLayer.GlobalVars.dtPeyvast.Rows[t][5] = "";
                };

                // Called only after all the grids and fields are filled, so it works on the loaded
                // rows.
                Calculate_J_PA();
            }
            catch (Exception ex)
            {
                // Any failure above, such as a missing header row or a failed parse, ends the load
                // and shows the exception message in a right-aligned warning box. Controls filled
                // before the failure keep their values.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
    }
    #endregion *Default*
}
