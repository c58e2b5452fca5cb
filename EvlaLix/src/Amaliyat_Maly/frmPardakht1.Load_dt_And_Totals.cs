/*
 * Loads one PA1 record identified by ID_tbl_PA11 for the current fiscal year into the form's
 * DataTable fields, then works out the payment totals shown on the form. Load_dt fills the record,
 * its last-update row, detail rows, the linked document, the cheque rows with one detail table per
 * cheque, the account withdrawal rows, the other-account rows and the attachments. It then
 * disables editing when the document is permanent or the year has closing documents. The checkbox
 * handler switches which amount sources can be edited and calls Calculate_J_PA, which sums either
 * the cheques alone or all four sources. Key handlers move focus on Enter.
 */
using DorlaRex;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Net.Mail;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Policy;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht1 : Form
    {
        /// <summary>
        /// Runs the queries in a fixed order: the record itself first, so a deleted record ends the
        /// load before anything that depends on it runs. Any exception stops the rest of the load
        /// and is shown in the catch below. Fields filled before the failure keep their new values.
        /// </summary>
        private void Load_dt()
        {
            try
            {
                dt_Old_PA = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_PA1", "Loadt_DT", ID_tbl_PA11, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht1");
                dt_Old_Update = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_PA11, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "tbl_PA1", "frmPardakht1");
                dtRiz_PA = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_PA1", "Riz_PA1", ID_tbl_PA11, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht1");

                // No row means the record no longer exists. The flag is set before Close so that
                // anything reading it during closing sees the value, and the return stops the
                // remaining queries from running on a closed form.
                if (dt_Old_PA.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".برگه پرداخت گروهی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    Close();
                    return;
                }
                
                // Reads the linked document through ID_tbl_S1_Str only after the record is known
                // to exist. Rows[0] assumes the query returns at least one row.
                dt_Old_S = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", ID_tbl_S1_Str, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht1");

                // When the status text matches, the tools are disabled and LState explains why,
                // but there is no return. The remaining tables still load so the data can be
                // viewed read-only.
                if (dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                {
                    Change_Enable_tools(false);
                    LState.Text = "سند برگه پرداخت گروهی جاری دائمی شده است، امکان ویرایش وجود ندارد.";
                }


                // Inner joins drop any cheque row whose D_Ch or Hesab row is missing. Ordering by
                // ID_tbl_P_Ch1 fixes the row order, and the per-cheque tables below rely on that
                // order.
                dt_Old_P_CH = P_Ch_class.select(@"select tbl_D_Ch.N_Ch,
                                                       tbl_D_Ch.ID_tbl_D_Ch,
                                                       tbl_P_Ch1.ID_tbl_PA1,
                                                       tbl_P_Ch1.M_P_Ch,
                                                       tbl_P_Ch1.Dt_S_P_Ch,
                                                       tbl_P_Ch1.ID_tbl_P_Ch1,
                                                       tbl_P_Ch1.Trans_Frm_Old_PCh,
                                                       tbl_Hesab.Number_Hesab,tbl_Hesab.Code_Hesab_Sarfasl_Tafsil_Hesab
                                                       from tbl_P_Ch1 
                                                       INNER JOIN tbl_D_Ch ON tbl_P_Ch1.ID_tbl_D_Ch=tbl_D_Ch.ID_tbl_D_Ch
                                                       INNER JOIN tbl_Hesab ON tbl_D_Ch.ID_tbl_Hesab=tbl_Hesab.ID_tbl_Hesab
                                                       where ID_tbl_PA1=" + ID_tbl_PA11.ToString() + " AND tbl_P_Ch1.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_P_Ch1");

                // Gives one detail table per cheque row at the same index. For example, 3 cheque
                // rows give dt_Old_V_P_ch[0] to [2], each filled from the matching row's
                // ID_tbl_P_Ch1.
                dt_Old_V_P_ch = new DataTable[dt_Old_P_CH.Rows.Count];
                for (int i1 = 0; i1 < dt_Old_P_CH.Rows.Count; i1++)
                {
                    // long.Parse turns the ID into plain numeric text before it is placed in the
                    // query. A non-numeric ID throws here and ends the load through the catch.
                    dt_Old_V_P_ch[i1] = P_Ch_class.select(@"SELECT tbl_V_P_Ch1.*,tbl_D_Ch.ID_tbl_Hesab,tbl_Sarfasl.Name_Hesab_Sarfasl
                                                        FROM  tbl_P_Ch1 
                                                        INNER JOIN tbl_V_P_Ch1 ON tbl_P_Ch1.ID_tbl_P_Ch1 = tbl_V_P_Ch1.ID_tbl_P_Ch1 
                                                        INNER JOIN tbl_D_Ch ON tbl_P_Ch1.ID_tbl_D_Ch = tbl_D_Ch.ID_tbl_D_Ch
                                                        INNER JOIN tbl_Sarfasl ON tbl_V_P_Ch1.Code_Hesab_Sarfasl_Tafsil_V_P_Ch = tbl_Sarfasl.Code_Hesab_Sarfasl 
                                                        where tbl_V_P_Ch1.ID_tbl_P_Ch1=" + long.Parse(dt_Old_P_CH.Rows[i1]["ID_tbl_P_Ch1"].ToString()).ToString() + "  ORDER BY tbl_V_P_Ch1.ID_tbl_V_P_Ch1 ASC");
                }

                

                // Joins each withdrawal to its account and to the account's parent Sarfasl row.
                // The parent's code is aliased Code_Hesab_Sarfasl_Moein_Hesab, so it does not
                // clash with tbl_PA_H1.* columns.
                dt_Old_Bardasht_Az_Hesab = hesab_class.select(@"select tbl_PA_H1.*,
                                                                     tbl_Hesab.Number_Hesab,tbl_Hesab.ID_tbl_Hesab,tbl_Hesab.State,
                                                                     tbl_Hesab.Code_Hesab_Sarfasl_Tafsil_Hesab,tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Sarfasl.Code_Hesab_Sarfasl as Code_Hesab_Sarfasl_Moein_Hesab
                                                                     from tbl_PA_H1 
                                                                     INNER JOIN tbl_Hesab ON tbl_PA_H1.ID_tbl_Hesab=tbl_Hesab.ID_tbl_Hesab
                                                                     inner join tbl_Sarfasl on tbl_Hesab.Parent_ID_tbl_Sarfasl=tbl_Sarfasl.ID_tbl_Sarfasl
                                                                where tbl_PA_H1.ID_tbl_PA1=" + ID_tbl_PA11.ToString() + " AND tbl_PA_H1.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_PA_H1");
                

                // The CASE chooses a display name from the table named in
                // Name_tbl_Self_Hesab_S2_PA_Sayer. Every branch except tbl_Sandog also needs a
                // non-empty Code_Hst_S2_PA_Sayer. A row that matches no branch gets NULL in
                // Name_Hesab_Sarfasl.
                dt_Old_Sayer = hesab_class.select(@"select tbl_PA_Sayer1.*,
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
                                                        from tbl_PA_Sayer1
                                                        INNER JOIN tbl_Sarfasl ON tbl_PA_Sayer1.Code_HsMt_S2_PA_Sayer=tbl_Sarfasl.Code_Hesab_Sarfasl
                                                        where ID_tbl_PA1=" + ID_tbl_PA11.ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_PA_Sayer1");

                // Replaces the shared global attachment table with a new empty one, so attachments
                // left from an earlier use of the global do not mix with this record's files.
                ClassLayer.GlobalVars.dtPeyvast = null; 
                ClassLayer.GlobalVars.dtPeyvast = new DataTable();
                // These six columns define the attachment layout; the loop below writes to the
                // columns by these names.
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("Desc_Files_S1", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("Extention_Files_S1", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("Byte_Files_S1", typeof(System.Byte[]));
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("ID_tbl_Files_S1", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("ExistFile", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("Path_Files_S1", typeof(string));

                dtOld_files_S1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_PA", "Call_Files", ID_tbl_PA11, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht1");
                          
                // Copies each stored file into the global table, marks it "Yes" in ExistFile and
                // leaves its path empty, which sets loaded files apart from rows with a local
                // path.
                for (int i = 0; i < dtOld_files_S1.Rows.Count; i++)
                {
                    // The new row is added first and then addressed as Rows[i]. This works only
                    // because the table was emptied above, so index i is the row just added.
                    DataRow dr = ClassLayer.GlobalVars.dtPeyvast.NewRow();
                    ClassLayer.GlobalVars.dtPeyvast.Rows.Add(dr);
                    ClassLayer.GlobalVars.dtPeyvast.Rows[i]["Desc_Files_S1"] = dtOld_files_S1.Rows[i]["Desc_Files_S1"].ToString();
                    ClassLayer.GlobalVars.dtPeyvast.Rows[i]["Extention_Files_S1"] = dtOld_files_S1.Rows[i]["Extention_Files_S1"].ToString();
                    ClassLayer.GlobalVars.dtPeyvast.Rows[i]["Byte_Files_S1"] = (byte[])dtOld_files_S1.Rows[i]["Byte_Files_S1"];
                    ClassLayer.GlobalVars.dtPeyvast.Rows[i]["ID_tbl_Files_S1"] = dtOld_files_S1.Rows[i]["ID_tbl_Files_S1"].ToString();
                    ClassLayer.GlobalVars.dtPeyvast.Rows[i]["ExistFile"] = "Yes";
                    ClassLayer.GlobalVars.dtPeyvast.Rows[i]["Path_Files_S1"] = "";
                }

                ///چک سال مالی بسته؟
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmPardakht1");
                // Any row of that closing type means the year is closed. The return skips the
                // second check, so LState keeps this message rather than the later one.
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_tools(false);
                    LState.Text = "سال مالی بسته شده است.";
                    return;
                }

                ///چک عملیات بستن حسابهای سودو زیان انجام شده؟
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmPardakht1");
                // Reached only when the year is not closed. A matching document here disables
                // editing in the same way.
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_tools(false);
                    LState.Text = "عملیات بستن حساب های سود و زیانی صورت گرفته است.";
                    return;
                }

                
            }
            catch (Exception ex) { FarsiMessageBox.MsgBox.ShowMessage(0,ex.Message,"خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }

        }

        /// <summary>
        /// On Enter, focus moves to the checkbox when it is enabled; otherwise it skips straight to
        /// the description box.
        /// </summary>
        private void TDate_PA_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (chkUse_AvalD.Enabled)
                    chkUse_AvalD.Focus();
                else
                    txtDesc_PA.Focus();
            }
        }

        private void chkUse_AvalD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtDesc_PA.Focus();
            }
        }

        private void TDesc_PA_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbN_PA1.Focus();
            }

        }

        /// <summary>
        /// Checking the box disables the amount box, the withdrawal button and grid, and the
        /// other-accounts button and grid. Unchecking re-enables them. Either way the totals are
        /// then recalculated.
        /// </summary>
        private void chkUse_AvalD_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkUse_AvalD.Checked)
                {

                    T_Mablag_From_S.Enabled = false;
                    btnAdd_Bardasht_Az_Hesab.Enabled = false;
                    DGBardasht_Az_Hesab.Enabled = false;

                    btnSarfasl.Enabled = false;
                    dgS.Enabled = false;
                }
                else if (!chkUse_AvalD.Checked)
                {
                    T_Mablag_From_S.Enabled = true;
                    btnAdd_Bardasht_Az_Hesab.Enabled = true;
                    DGBardasht_Az_Hesab.Enabled = true;

                    btnSarfasl.Enabled = true;
                    dgS.Enabled = true;
                }
                // Recalculating right after the toggle keeps T_J_PA equal to the sum of only the
                // sources that are now enabled.
                Calculate_J_PA();
        }
            catch (Exception ex) { FarsiMessageBox.MsgBox.ShowMessage(0,ex.Message,"خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }

        }

        /// <summary>
        /// Reads the grids and the amount box, writes each partial sum to its own text box and
        /// writes the grand total to T_J_PA. A parse failure on any cell stops the rest of the
        /// update, and the error is shown.
        /// </summary>
        void Calculate_J_PA()
        {
            try
            {
                if (chkUse_AvalD.Checked)
                {

                    J_PA_Chek = 0;
                    for (int i = 0; i < DGChek.Rows.Count; i++)
                        J_PA_Chek = J_PA_Chek + double.Parse(DGChek["M_P_Ch", i].Value.ToString().Replace(",", "").Trim());
                    T_J_PA_Chek.Text = J_PA_Chek.ToString();

                    // In this branch the total is the cheque sum alone. J_Mablag_From_S, J_PA_H
                    // and J_PA_Sayer keep their earlier values and are not cleared.
                    J_PA = 0;
                    J_PA = J_PA + J_PA_Chek;
                    
                    T_J_PA.Text = J_PA.ToString();

                }
                else if (!chkUse_AvalD.Checked)
                {
                    J_PA_Chek = 0;
                    for (int i = 0; i < DGChek.Rows.Count; i++)
                    {
                        J_PA_Chek = J_PA_Chek + double.Parse(DGChek["M_P_Ch", i].Value.ToString().Replace(",", "").Trim());
                    }
                    T_J_PA_Chek.Text = J_PA_Chek.ToString();

                    // The amount box must hold a number. Empty text throws here, after T_J_PA_Chek
                    // has already been updated, so later boxes keep their old values.
                    J_Mablag_From_S = double.Parse(T_Mablag_From_S.Text.Replace(",", "").Trim());
                    // Copies the raw text, so this box shows the same formatting, commas included,
                    // as the input.
                    T_J_PA_S.Text = T_Mablag_From_S.Text;
                    
                    J_PA_H = 0;
                    for (int i = 0; i < DGBardasht_Az_Hesab.Rows.Count; i++)
                    {
                        J_PA_H = J_PA_H + double.Parse(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", "").Trim());
                    }

                    T_J_PA_H.Text = J_PA_H.ToString();

                    J_PA_Sayer = 0;
                    for (int i = 0; i < dgS.Rows.Count; i++)
                        J_PA_Sayer = J_PA_Sayer + double.Parse(dgS["Mblg_S2_PA_Sayer", i].Value.ToString().Replace(",", "").Trim());
                    T_J_PA_Sayer.Text = J_PA_Sayer.ToString();

                    // Adds the four sources. For example, cheques 500 plus amount 200 plus
                    // withdrawals 300 plus others 0 gives T_J_PA = 1000.
                    J_PA = 0;
                    J_PA = J_PA + J_PA_Chek;
                    J_PA = J_PA + J_Mablag_From_S;
                    J_PA = J_PA + J_PA_H;
                    J_PA = J_PA + J_PA_Sayer;
                    
                    T_J_PA.Text = J_PA.ToString();
                }
            }
            catch (Exception ex) { FarsiMessageBox.MsgBox.ShowMessage(0,ex.Message,"خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }


        /// <summary>
        /// Adds an empty recipient row with ten cells. The sixth, ninth and tenth cells start at
        /// "0", and the seventh holds pictureDel's image.
        /// </summary>
        private void btnAdd_Daryaft_Konandegan_Click(object sender, EventArgs e)
        {
            dgDaryaft_Konandegan.Rows.Add("", "", "", "", "", "0", pictureDel.Image, "", "0", "0");
        }

    }
}
