/*
 * Loads one existing frmPardakht1 record, identified by ID_tbl_PA11 and
 * GlobalVars.Global_ID_tbl_SalMaly, back into the form. It reads the header row and fills the text
 * boxes and cash-box combo, then fills the grids dgDaryaft_Konandegan, DGChek, DGBardasht_Az_Hesab
 * and dgS from their queries. It then locks controls through Change_Enable_tools and sets LState
 * according to account state, transfer flag, creating source and document status. Finally it
 * rebuilds the shared GlobalVars.dtPeyvast attachment table and calls Calculate_J_PA. The whole
 * sequence runs inside one try block, so the first exception stops loading and leaves the form
 * partly filled.
 */
using ClassLayer;
using DataLayer;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Windows.Forms;
using EvlaLix;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht1 : Form
    {
        /// <summary>
        /// Reads every value from row 0 of dt_Old_PA, so the id must match exactly one header row.
        /// With no row, Rows[0] throws and the catch at the end reports it. Each grid row is
        /// addressed by the loop index i, so the grids must be empty before the call for index i to
        /// be the row just added.
        /// </summary>
        private void Load_Information()
        {
            try
            {
                // Header row of the record, fetched with the "Loadt_DT" action for this id and
                // SalMaly id; it is read at several points down to the C_B_frm checks.
                this.dt_Old_PA = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_PA1", "Loadt_DT", this.ID_tbl_PA11, GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht1");
                // Result of the "Select_Last_Up" action for the same id against "tbl_PA1", stored
                // in dt_Old_Update.
                this.dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", this.ID_tbl_PA11, GlobalVars.Global_ID_tbl_SalMaly, "tbl_PA1", "frmPardakht1");
                this.TN_R_S.Text = this.dt_Old_PA.Rows[0]["N_R_S"].ToString();
                this.txtDate_PA.Text = this.dt_Old_PA.Rows[0]["Date_PA"].ToString();
                this.txtDesc_PA.Text = this.dt_Old_PA.Rows[0]["Desc_PA"].ToString();
                // Direct cast, so Use_AvalD must come back as a non-null boolean column; DBNull
                // would throw an InvalidCastException here.
                this.chkUse_AvalD.Checked = (bool)this.dt_Old_PA.Rows[0]["Use_AvalD"];
                // A positive ID_tbl_Sandog means a cash box is attached; for 0 or less the combo
                // is left untouched and the state check below is skipped.
                if (int.Parse(dt_Old_PA.Rows[0]["ID_tbl_Sandog"].ToString()) > 0)
                {
                    // The row value's string form is "True" or "False", which
                    // Convert.ToBoolean(string) parses back, so a false State marks an inactive
                    // cash box. The message naming Name_Sandog goes to LState and controls are
                    // locked, but the combo is still set below.
                    if(!Convert.ToBoolean(dt_Old_PA.Rows[0]["State"].ToString()))
                    {
                        LState.Text = " صندوق استفاده شده " + dt_Old_PA.Rows[0]["Name_Sandog"].ToString()  + " در قسمت برداشت نقدی غیر فعال شده است ";
                        Change_Enable_tools(false);
                    }
                    this.cmbSandog.SelectedValue = int.Parse(this.dt_Old_PA.Rows[0]["ID_tbl_Sandog"].ToString());
                }
                this.T_Mablag_From_S.Text = this.dt_Old_PA.Rows[0]["M_Frm_S"].ToString();
                this.TDate_Pardakht_Be_Sandog.Text = this.dt_Old_PA.Rows[0]["Dat_T_S"].ToString();
                this.txtDC_Frm_Sandog.Text = this.dt_Old_PA.Rows[0]["DC_Frm_S"].ToString();
                // Parsed as long, so a non-numeric or empty ID_tbl_S1 throws before the document
                // row is fetched.
                this.ID_tbl_S1_Str = long.Parse(this.dt_Old_PA.Rows[0]["ID_tbl_S1"].ToString());
                this.txtID_tbl_S1.Text = this.ID_tbl_S1_Str.ToString();
                // Document row for ID_tbl_S1_Str; only its Vazyat_S1 column is read, near the end
                // of this method.
                this.dt_Old_S = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", this.ID_tbl_S1_Str, GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht1");
                this.dtRiz_PA = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_PA1", "Riz_PA1", this.ID_tbl_PA11, GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht1");
                for (int i = 0; i < this.dtRiz_PA.Rows.Count; i++)
                {
                    // Values are positional and must follow the grid's column order: a blank first
                    // cell, account codes and names, Mbg, the delete icon from pictureDel, then
                    // the self-account table name, its id and ID_tbl_Riz_PA1.
                    this.dgDaryaft_Konandegan.Rows.Add(new object[] { "", this.dtRiz_PA.Rows[i]["Code_HsMt_Riz_PA1"].ToString(),
                                                                            this.dtRiz_PA.Rows[i]["Name_HsMt_Riz_PA1"].ToString(),
                                                                            this.dtRiz_PA.Rows[i]["Code_Hst_Riz_PA1"].ToString(),
                                                                            this.dtRiz_PA.Rows[i]["Name_Hst_Riz_PA1"].ToString(),
                                                                            this.dtRiz_PA.Rows[i]["Mbg"].ToString(),
                                                                            pictureDel.Image,
                                                                            this.dtRiz_PA.Rows[i]["Name_tbl_Self_Hesab_Riz_PA1"].ToString(),
                                                                            this.dtRiz_PA.Rows[i]["ID_tbl_Self_Hesab_Riz_PA1"].ToString(),
                                                                            this.dtRiz_PA.Rows[i]["ID_tbl_Riz_PA1"].ToString()
                    });
                }
                // Runs the grid's end-edit handler once with null sender and arguments after all
                // receiver rows exist, so anything it recalculates from the grid sees the loaded
                // rows. The handler has to accept null arguments for this call to work.
                dgDaryaft_Konandegan_CellEndEdit(null, null);
                // Cheque rows of this record in the current SalMaly, each joined to its cheque
                // (tbl_D_Ch) and that cheque's bank account (tbl_Hesab). The inner joins drop any
                // tbl_P_Ch1 row without a matching cheque and account, and the rows are ordered by
                // ID_tbl_P_Ch1.
                this.dt_Old_P_CH = P_Ch_class.select("select tbl_D_Ch.N_Ch,\r\n                                                       tbl_D_Ch.ID_tbl_D_Ch,\r\n                                                       tbl_P_Ch1.ID_tbl_PA1,\r\n                                                       tbl_P_Ch1.M_P_Ch,\r\n                                                       tbl_P_Ch1.Dt_S_P_Ch,\r\n                                                       tbl_P_Ch1.ID_tbl_P_Ch1,\r\n                                                       tbl_P_Ch1.Trans_Frm_Old_PCh,\r\n                                                       tbl_Hesab.Number_Hesab,tbl_Hesab.Code_Hesab_Sarfasl_Tafsil_Hesab\r\n                                                       from tbl_P_Ch1 \r\n                                                       INNER JOIN tbl_D_Ch ON tbl_P_Ch1.ID_tbl_D_Ch=tbl_D_Ch.ID_tbl_D_Ch\r\n                                                       INNER JOIN tbl_Hesab ON tbl_D_Ch.ID_tbl_Hesab=tbl_Hesab.ID_tbl_Hesab\r\n                                                       where ID_tbl_PA1=" + this.ID_tbl_PA11.ToString() + " AND tbl_P_Ch1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by tbl_P_Ch1.ID_tbl_P_Ch1");
                // One DataTable slot per cheque row; slot i holds the tbl_V_P_Ch1 history read for
                // DGChek row i.
                this.dt_Old_V_P_ch = new DataTable[this.dt_Old_P_CH.Rows.Count];
                for (int i = 0; i < this.dt_Old_P_CH.Rows.Count; i++)
                {
                    // Adds a placeholder row of 12 values with the delete icon in the seventh
                    // cell; the named cells are then filled through index i.
                    this.DGChek.Rows.Add(new object[] { "", "", "", "", "", "", this.pictureDel.Image, "0", "0", "0","0","" });
                    this.DGChek["N_Ch", i].Value = this.dt_Old_P_CH.Rows[i]["N_Ch"].ToString();
                    this.DGChek["Number_Hesab", i].Value = dt_Old_P_CH.Rows[i]["Number_Hesab"].ToString();
                    this.DGChek["M_P_Ch", i].Value = this.dt_Old_P_CH.Rows[i]["M_P_Ch"].ToString();
                    this.DGChek["Dt_S_P_Ch", i].Value = this.dt_Old_P_CH.Rows[i]["Dt_S_P_Ch"].ToString();
                    this.DGChek["ID_tbl_P_Ch1", i].Value = this.dt_Old_P_CH.Rows[i]["ID_tbl_P_Ch1"].ToString();
                    this.DGChek["ID_tbl_D_Ch", i].Value = this.dt_Old_P_CH.Rows[i]["ID_tbl_D_Ch"].ToString();
                    this.DGChek["ID_tbl_PA1", i].Value = this.ID_tbl_PA11;
                    this.DGChek["Code_Hesab_Sarfasl_Tafsil_Hesab", i].Value = this.dt_Old_P_CH.Rows[i]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                    this.DGChek["Trans_Frm_Old_PCh", i].Value = this.dt_Old_P_CH.Rows[i]["Trans_Frm_Old_PCh"].ToString();
                    // Round-tripping ID_tbl_P_Ch1 through long.Parse means only a numeric value
                    // reaches the query text; a non-numeric one throws. The result is sorted by
                    // ID_tbl_V_P_Ch1 ascending.
                    dt_Old_V_P_ch[i] = P_Ch_class.select("SELECT  tbl_V_P_Ch1.*,tbl_Sarfasl.Name_Hesab_Sarfasl\r\n                                                        FROM  tbl_P_Ch1 \r\n                                                        INNER JOIN tbl_V_P_Ch1 ON tbl_P_Ch1.ID_tbl_P_Ch1 = tbl_V_P_Ch1.ID_tbl_P_Ch1 \r\n                                                        INNER JOIN tbl_Sarfasl ON tbl_V_P_Ch1.Code_Hesab_Sarfasl_Tafsil_V_P_Ch = tbl_Sarfasl.Code_Hesab_Sarfasl \r\n                                                        INNER JOIN tbl_Users ON  tbl_V_P_Ch1.ID_tbl_Users = tbl_Users.ID_tbl_Users  \r\n                                                        where tbl_V_P_Ch1.ID_tbl_P_Ch1=" + long.Parse(this.dt_Old_P_CH.Rows[i]["ID_tbl_P_Ch1"].ToString()).ToString() + "  ORDER BY tbl_V_P_Ch1.ID_tbl_V_P_Ch1 ASC");
                    // Takes rdoPersian_V_P_Ch from the last, highest-id history row. With three
                    // rows that is Rows[2]; with none, the index is -1 and the exception ends the
                    // load in the catch.
                    this.DGChek["rdoPersian_V_P_Ch", i].Value = this.dt_Old_V_P_ch[i].Rows[this.dt_Old_V_P_ch[i].Rows.Count - 1]["rdoPersian_V_P_Ch"].ToString();
                }
                // Bank withdrawal lines of this record with account number, id, State, detail code
                // and the parent heading's name and code. Rows whose account or parent heading has
                // no match are left out by the inner joins.
                this.dt_Old_Bardasht_Az_Hesab = hesab_class.select("select tbl_PA_H1.*,\r\n                                                                     tbl_Hesab.Number_Hesab,tbl_Hesab.ID_tbl_Hesab,tbl_Hesab.State,\r\n                                                                     tbl_Hesab.Code_Hesab_Sarfasl_Tafsil_Hesab,tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Sarfasl.Code_Hesab_Sarfasl as Code_Hesab_Sarfasl_Moein_Hesab\r\n                                                                     from tbl_PA_H1 \r\n                                                                     INNER JOIN tbl_Hesab ON tbl_PA_H1.ID_tbl_Hesab=tbl_Hesab.ID_tbl_Hesab\r\n                                                                     inner join tbl_Sarfasl on tbl_Hesab.Parent_ID_tbl_Sarfasl=tbl_Sarfasl.ID_tbl_Sarfasl\r\n                                                                     where tbl_PA_H1.ID_tbl_PA1=" + this.ID_tbl_PA11.ToString() + " AND tbl_PA_H1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by tbl_PA_H1.ID_tbl_PA_H1");
                for (int i = 0; i < this.dt_Old_Bardasht_Az_Hesab.Rows.Count; i++)
                {
                    // Each withdrawal line whose account State is false overwrites LState and
                    // locks controls. If several are inactive, only the last one's Number_Hesab
                    // stays in the message.
                    if (!Convert.ToBoolean(dt_Old_Bardasht_Az_Hesab.Rows[i]["State"].ToString()))
                    {
                        LState.Text = " حساب بانکی استفاده شده " + dt_Old_Bardasht_Az_Hesab.Rows[i]["Number_Hesab"].ToString() + " در قسمت برداشت از حساب غیر فعال شده است ";
                        Change_Enable_tools(false);
                    }
                    // Placeholder row whose third cell is null because it is a combo cell filled
                    // below.
                    this.DGBardasht_Az_Hesab.Rows.Add(new object[] { "", "0", null, "", "", "0", "", "", this.pictureDel.Image,"0","0" });
                    int num = this.DGBardasht_Az_Hesab.Rows.Count;
                    // The new row is the last one; its cell at index 2 is cast to a combo cell and
                    // given Lists_cmbHesab_DGHavale as its items. This has to happen before the
                    // account number is assigned, since a combo cell value missing from its items
                    // raises the grid's DataError.
                    DataGridViewComboBoxCell dataGridViewComboBoxCell = this.DGBardasht_Az_Hesab.Rows[num - 1].Cells[2] as DataGridViewComboBoxCell;
                    dataGridViewComboBoxCell.DataSource = this.Lists_cmbHesab_DGHavale;
                    this.DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", i].Value = this.dt_Old_Bardasht_Az_Hesab.Rows[i]["Mablag_PA_H"].ToString();
                    this.DGBardasht_Az_Hesab["cmbHesab_DGBardasht_Az_Hesab", i].Value = this.dt_Old_Bardasht_Az_Hesab.Rows[i]["Number_Hesab"].ToString();
                    this.DGBardasht_Az_Hesab["CodeHesab_DGBardasht_Az_Hesab", i].Value = this.dt_Old_Bardasht_Az_Hesab.Rows[i]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                    this.DGBardasht_Az_Hesab["DC_PA_H_DGBardasht_Az_Hesab", i].Value = this.dt_Old_Bardasht_Az_Hesab.Rows[i]["DC_PA_H"].ToString();
                    this.DGBardasht_Az_Hesab["Karmozd_PA_H_DGBardasht_Az_Hesab", i].Value = this.dt_Old_Bardasht_Az_Hesab.Rows[i]["Karmozd_PA_H"].ToString();
                    this.DGBardasht_Az_Hesab["DBank_PA_H_DGBardasht_Az_Hesab", i].Value = this.dt_Old_Bardasht_Az_Hesab.Rows[i]["DBank_PA_H"].ToString();
                    this.DGBardasht_Az_Hesab["PA_NH_DGBardasht_Az_Hesab", i].Value = this.dt_Old_Bardasht_Az_Hesab.Rows[i]["PA_NH"].ToString();
                    this.DGBardasht_Az_Hesab["ID_tbl_Hesab_DGBardasht_Az_Hesab", i].Value = this.dt_Old_Bardasht_Az_Hesab.Rows[i]["ID_tbl_Hesab"].ToString();
                    this.DGBardasht_Az_Hesab["ID_tbl_PA_H1", i].Value = this.dt_Old_Bardasht_Az_Hesab.Rows[i]["ID_tbl_PA_H1"].ToString();
                }
                // Other lines of this record, with the heading name from tbl_Sarfasl via
                // Code_HsMt_S2_PA_Sayer. Name_Hesab_Sarfasl is chosen by a CASE on
                // Name_tbl_Self_Hesab_S2_PA_Sayer; every branch except tbl_Sandog also needs a
                // non-empty Code_Hst_S2_PA_Sayer. When no branch matches the value is NULL, which
                // ToString turns into an empty cell.
                this.dt_Old_Sayer = hesab_class.select("select tbl_PA_Sayer1.*,\r\n                                                    tbl_Sarfasl.Name_Hesab_Sarfasl as Name_Hesab_Sarfasl_Moein,\r\n                                                    case when Name_tbl_Self_Hesab_S2_PA_Sayer=N'tbl_TarafHesab' and Code_Hst_S2_PA_Sayer!=N''\r\n\t                                                     then (select Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=ID_tbl_Self_Hesab_S2_PA_Sayer)\r\n                                                    when Name_tbl_Self_Hesab_S2_PA_Sayer=N'tbl_Tankhah' and Code_Hst_S2_PA_Sayer!=N''\r\n\t                                                     then (select Name_TarafHesab from tbl_Tankhah\r\n\t\t\t                                                   INNER JOIN tbl_TarafHesab ON tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n\t\t\t                                                   where ID_tbl_Tankhah=ID_tbl_Self_Hesab_S2_PA_Sayer)\r\n                                                    when Name_tbl_Self_Hesab_S2_PA_Sayer=N'tbl_Sarfasl' and Code_Hst_S2_PA_Sayer!=N''\r\n\t                                                     then (select Name_Hesab_Sarfasl from tbl_Sarfasl where ID_tbl_Sarfasl=ID_tbl_Self_Hesab_S2_PA_Sayer)\r\n                                                    when Name_tbl_Self_Hesab_S2_PA_Sayer=N'tbl_Sandog'\r\n\t                                                     then (select Name_Sandog from tbl_Sandog where ID_tbl_Sandog=ID_tbl_Self_Hesab_S2_PA_Sayer)\r\n                                                    when Name_tbl_Self_Hesab_S2_PA_Sayer=N'tbl_Hesab' and Code_Hst_S2_PA_Sayer!=N''\r\n\t                                                     then (select Number_Hesab from tbl_Hesab where ID_tbl_Hesab=ID_tbl_Self_Hesab_S2_PA_Sayer)\r\n                                                    when Name_tbl_Self_Hesab_S2_PA_Sayer=N'tbl_SA' and Code_Hst_S2_PA_Sayer!=N''\r\n\t                                                     then (select Name_TarafHesab from tbl_SA\r\n\t\t\t                                                   INNER JOIN tbl_TarafHesab ON tbl_SA.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n\t\t\t                                        where ID_tbl_SA=ID_tbl_Self_Hesab_S2_PA_Sayer)\r\n                                                    when Name_tbl_Self_Hesab_S2_PA_Sayer=N'tbl_SayerTafsil' and Code_Hst_S2_PA_Sayer!=N''\r\n\t\t\t                                              then (select Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=ID_tbl_Self_Hesab_S2_PA_Sayer)\r\n                                                    end Name_Hesab_Sarfasl \r\n                                                        from tbl_PA_Sayer1 \r\n                                                        INNER JOIN tbl_Sarfasl ON tbl_PA_Sayer1.Code_HsMt_S2_PA_Sayer=tbl_Sarfasl.Code_Hesab_Sarfasl\r\n                                                        where ID_tbl_PA1=" + this.ID_tbl_PA11.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_PA_Sayer1");
                for (int i = 0; i < this.dt_Old_Sayer.Rows.Count; i++)
                {
                    // Placeholder of 11 values with numeric zeros in the seventh, tenth and
                    // eleventh cells and the delete icon eighth, overwritten by the named
                    // assignments below.
                    this.dgS.Rows.Add(new object[] { "", "", "", "", "", "", 0, this.pictureDel.Image, "", 0, 0 });
                    this.dgS["Code_HsMt_S2_PA_Sayer", i].Value = dt_Old_Sayer.Rows[i]["Code_HsMt_S2_PA_Sayer"].ToString();
                    this.dgS["Name_Hesab_Sarfasl_Moein", i].Value = dt_Old_Sayer.Rows[i]["Name_Hesab_Sarfasl_Moein"].ToString();
                    this.dgS["Code_Hst_S2_PA_Sayer", i].Value = dt_Old_Sayer.Rows[i]["Code_Hst_S2_PA_Sayer"].ToString();
                    this.dgS["Name_Hesab_Sarfasl", i].Value = dt_Old_Sayer.Rows[i]["Name_Hesab_Sarfasl"].ToString();
                    this.dgS["Desc_S2_PA_Sayer", i].Value = dt_Old_Sayer.Rows[i]["Desc_S2_PA_Sayer"].ToString();
                    this.dgS["Mblg_S2_PA_Sayer", i].Value = dt_Old_Sayer.Rows[i]["Mblg_S2_PA_Sayer"].ToString();
                    this.dgS["Name_tbl_Self_Hesab_S2_PA_Sayer", i].Value = dt_Old_Sayer.Rows[i]["Name_tbl_Self_Hesab_S2_PA_Sayer"].ToString();
                    this.dgS["ID_tbl_Self_Hesab_S2_PA_Sayer", i].Value = dt_Old_Sayer.Rows[i]["ID_tbl_Self_Hesab_S2_PA_Sayer"].ToString();
                    this.dgS["ID_tbl_PA_Sayer1", i].Value = dt_Old_Sayer.Rows[i]["ID_tbl_PA_Sayer1"].ToString();
                }
                // Cast requires a non-null bit column. For a record carried over from the previous
                // SalMaly, controls are locked but DGChek and btnSave are turned back on, so only
                // cheques can be edited and saved. Any Change_Enable_tools(false) from the later
                // checks runs after this re-enabling.
                if ((bool)dt_Old_PA.Rows[0]["Trans_Frm_Old_PA"])
                {
                    Change_Enable_tools(false);
                    DGChek.Enabled = true;
                    btnSave.Enabled = true;
                    LState.Text = "برگه پرداخت گروهی از سال مالی گذشته انتقال یافته است.";
                }
                // Each C_B_frm value below follows one pattern. The matching table's last update
                // for ID_tbl_Called_This_Page goes into dt_Old_Update_Mos_Pyk_Pardakht. An empty
                // Call_This_Page_For1 locks the form with a message. Call_This_Page_For1 equal to
                // the same value only freezes the receivers grid. Here "P_Ms" pairs with "tbl_Ms".
                if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_Ms") dt_Old_Update_Mos_Pyk_Pardakht = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Called_This_Page, GlobalVars.Global_ID_tbl_SalMaly, "tbl_Ms", "frmPardakht1");
                // Example: C_B_frm "P_Ms" and Call_This_Page_For1 "" lead to
                // Change_Enable_tools(false) and the creation-source message in LState. Any other
                // non-empty Call_This_Page_For1 matches neither branch and leaves the form
                // editable.
                if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_Ms" && Call_This_Page_For1 == "")
                {
                    Change_Enable_tools(false);
                    if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_Ms") LState.Text = "برگه پرداخت گروهی توسط مساعده پرسنل ایجاد شده، امکان ویرایش وجود ندارد.";
                }
                // Opened from the creating screen itself: the rest stays editable, but receiver
                // rows can neither be edited nor selected.
                if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_Ms" && Call_This_Page_For1 == "P_Ms")
                {
                    dgDaryaft_Konandegan.ReadOnly = true; dgDaryaft_Konandegan.Enabled = false;
                }
                // Same pattern with "P_Eyd" mapped to table "tbl_Eyd".
                if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_Eyd") dt_Old_Update_Mos_Pyk_Pardakht = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Called_This_Page, GlobalVars.Global_ID_tbl_SalMaly, "tbl_Eyd", "frmPardakht1");
                if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_Eyd" && Call_This_Page_For1 == "")
                {
                    Change_Enable_tools(false);
                    if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_Eyd") LState.Text = "برگه پرداخت گروهی توسط عیدی پرسنل ایجاد شده، امکان ویرایش وجود ندارد.";
                }
                if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_Eyd" && Call_This_Page_For1 == "P_Eyd")
                {
                    dgDaryaft_Konandegan.ReadOnly = true; dgDaryaft_Konandegan.Enabled = false;
                }
                // Same pattern with "P_Pyk" mapped to table "tbl_Pyk".
                if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_Pyk") dt_Old_Update_Mos_Pyk_Pardakht = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Called_This_Page, GlobalVars.Global_ID_tbl_SalMaly, "tbl_Pyk", "frmPardakht1");
                if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_Pyk" && Call_This_Page_For1 == "")
                {
                    Change_Enable_tools(false);
                    if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_Pyk") LState.Text = "برگه پرداخت گروهی توسط پایانکار ایجاد شده، امکان ویرایش وجود ندارد.";
                }
                if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_Pyk" && Call_This_Page_For1 == "P_Pyk")
                {
                    dgDaryaft_Konandegan.ReadOnly = true; dgDaryaft_Konandegan.Enabled = false;
                }
                // Same pattern with "P_Pardakht_Hog" mapped to table "tbl_Pardakht_Hog".
                if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_Pardakht_Hog") dt_Old_Update_Mos_Pyk_Pardakht = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Called_This_Page, GlobalVars.Global_ID_tbl_SalMaly, "tbl_Pardakht_Hog", "frmPardakht1");
                if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_Pardakht_Hog" && Call_This_Page_For1 == "")
                {
                    Change_Enable_tools(false);
                    if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_Pardakht_Hog") LState.Text = "برگه پرداخت گروهی توسط پرداخت حقوق ایجاد شده، امکان ویرایش وجود ندارد.";
                }
                if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_Pardakht_Hog" && Call_This_Page_For1 == "P_Pardakht_Hog")
                {
                    dgDaryaft_Konandegan.ReadOnly = true; dgDaryaft_Konandegan.Enabled = false;
                }
                // Same pattern with "P_Bazkh_Morkhs" mapped to table "tbl_Bazkh_Morkhs".
                if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_Bazkh_Morkhs") dt_Old_Update_Mos_Pyk_Pardakht = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Called_This_Page, GlobalVars.Global_ID_tbl_SalMaly, "tbl_Bazkh_Morkhs", "frmPardakht1");
                if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_Bazkh_Morkhs" && Call_This_Page_For1 == "")
                {
                    Change_Enable_tools(false);
                    if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_Bazkh_Morkhs") LState.Text = "برگه پرداخت گروهی توسط بازخرید مرخصی ایجاد شده، امکان ویرایش وجود ندارد.";
                }
                if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_Bazkh_Morkhs" && Call_This_Page_For1 == "P_Bazkh_Morkhs")
                {
                    dgDaryaft_Konandegan.ReadOnly = true; dgDaryaft_Konandegan.Enabled = false;
                }
                // Same pattern, except that the C_B_frm value "P_tbl_Moh_Porsant" keeps its "P_"
                // prefix in front of the table name "tbl_Moh_Porsant".
                if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_tbl_Moh_Porsant") dt_Old_Update_Mos_Pyk_Pardakht = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Called_This_Page, GlobalVars.Global_ID_tbl_SalMaly, "tbl_Moh_Porsant", "frmPardakht1");
                if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_tbl_Moh_Porsant" && Call_This_Page_For1 == "")
                {
                    Change_Enable_tools(false);
                    if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_tbl_Moh_Porsant") LState.Text = "برگه پرداخت گروهی توسط پورسانت بازاریاب ایجاد شده، امکان ویرایش وجود ندارد.";
                }
                if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_tbl_Moh_Porsant" && Call_This_Page_For1 == "P_tbl_Moh_Porsant")
                {
                    dgDaryaft_Konandegan.ReadOnly = true; dgDaryaft_Konandegan.Enabled = false;
                }                
                // When the document's Vazyat_S1 equals this literal, controls are locked. This
                // check runs last, so its message replaces any LState text set above.
                if (dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                {
                    Change_Enable_tools(false);
                    LState.Text = "سند برگه پرداخت گروهی جاری دائمی شده است، امکان ویرایش وجود ندارد.";
                }
                // Replaces the shared attachment table with an empty one, so no rows left by an
                // earlier load remain. The six columns are added in a fixed order because the loop
                // below writes them by index 0 to 5.
                GlobalVars.dtPeyvast = null;
                GlobalVars.dtPeyvast = new DataTable();
                GlobalVars.dtPeyvast.Columns.Add("Desc_Files_S1", typeof(string));
                GlobalVars.dtPeyvast.Columns.Add("Extention_Files_S1", typeof(string));
                GlobalVars.dtPeyvast.Columns.Add("Byte_Files_S1", typeof(byte[]));
                GlobalVars.dtPeyvast.Columns.Add("ID_tbl_Files_S1", typeof(string));
                GlobalVars.dtPeyvast.Columns.Add("ExistFile", typeof(string));
                GlobalVars.dtPeyvast.Columns.Add("Path_Files_S1", typeof(string));
                // Attached files of this record, fetched with the "Call_Files" action.
                this.dtOld_files_S1 = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_PA1", "Call_Files", this.ID_tbl_PA11, GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht1");
                for (int i = 0; i < this.dtOld_files_S1.Rows.Count; i++)
                {
                    DataRow row;
                    // The new row is added first and then written through Rows[i]. This matches
                    // the row just added only because dtPeyvast was recreated empty above.
                    row = ClassLayer.GlobalVars.dtPeyvast.NewRow();
                    ClassLayer.GlobalVars.dtPeyvast.Rows.Add(row);
                    ClassLayer.GlobalVars.dtPeyvast.Rows[i][0] = dtOld_files_S1.Rows[i]["Desc_Files_S1"].ToString(); //**Old_Name_File
                    ClassLayer.GlobalVars.dtPeyvast.Rows[i][1] = dtOld_files_S1.Rows[i]["Extention_Files_S1"].ToString(); //***Old_Extention_File
                    // Direct cast, so a file row whose Byte_Files_S1 is DBNull throws and ends the
                    // load in the catch.
                    ClassLayer.GlobalVars.dtPeyvast.Rows[i][2] = (byte[])dtOld_files_S1.Rows[i]["Byte_Files_S1"]; //***Old_Source_File
                    ClassLayer.GlobalVars.dtPeyvast.Rows[i][3] = dtOld_files_S1.Rows[i]["ID_tbl_Files_S1"].ToString();
                    // Each copied row gets "Yes" in ExistFile and an empty Path_Files_S1.
                    ClassLayer.GlobalVars.dtPeyvast.Rows[i][4] = "Yes";
                    ClassLayer.GlobalVars.dtPeyvast.Rows[i][5] = "";
                }
                // Called only after all grids and the attachment table are filled, so it works on
                // the fully loaded data.
                Calculate_J_PA();
            }
            catch (Exception ex)
            {
                // Any failure above shows only ex.Message in a right-aligned box. Values and rows
                // already placed on the form stay as they are.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
