/*
 * Fills the service sales-return form from a saved invoice and keeps the counterparty pickers in
 * step with shared state. The first loader copies header fields from the first result row into the
 * form's controls, caches per-line amounts in parallel arrays, and fills the DG_F grid. It then
 * rebuilds the shared attachment table and reruns the grid and commission handlers. The
 * after-update loader only refreshes the cached tables and attachments before calling
 * Check_After_Load. The number helpers propose the next invoice number for the current fiscal
 * year, and the pickers pass values to and from frmSearch_Select_Tafsil1 through GlobalVars fields
 * around a modal ShowDialog.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Drawing.Printing;
using ClassLayer;
using static ClassLayer.GlobalVars;
using System.Net.Http;
using System.Net.Http.Headers;
using EvlaLix;
using EvlaLix.Search_Select;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmForosh_Khedmat : Form
    {
        #region b)Ravand Load Etelaat Forosh Khedmat
        /// <summary>
        /// Every query here is keyed by the form field ID_tbl_FF_KHed1 and by
        /// GlobalVars.Global_ID_tbl_SalMaly, so ID_tbl_FF_KHed1 must hold the invoice id before the
        /// call. An empty result throws at the first Rows[0] and ends in the catch below before any
        /// control is filled.
        /// </summary>
        private void Load_BargashtAz_Forosh_Khedmat_Information(long ID_tbl_F2)
        {
            try
            {
                // Locks the invoice number so it cannot be edited while a stored invoice is shown.
                cmbNumber_Factor.Enabled = false;
                // The result rows carry both header columns and per-line columns. Header columns
                // are read from row 0 only, and line columns are read from every row in the grid
                // loop below.
                dtOld_Factor_Khedmat = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FFB_KHed_To_Print", "Print_f", ID_tbl_FF_KHed1, GlobalVars.Global_ID_tbl_SalMaly, "AND tbl_F_Aglm_Khed.ID_tbl_F=" + ID_tbl_FF_KHed1.ToString(), "frmForosh_Khedmat");
                dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_FF_KHed1, GlobalVars.Global_ID_tbl_SalMaly, "tbl_FFB_KHed", "frmForosh_Khedmat");

                // The global is set before the combo text, so that
                // cmbTarafHesab_Factor_TextChanged, when it handles this combo, finds the names
                // equal and leaves chkSave_TarafHesab unchecked instead of resetting the id. The
                // next lines then overwrite the code, id and group boxes with this invoice's
                // values.
                Global_Name_Hesab_Sarfasl = dtOld_Factor_Khedmat.Rows[0]["Name_TarafHesab"].ToString();
                cmbTarafHesab_Factor.Text = dtOld_Factor_Khedmat.Rows[0]["Name_TarafHesab"].ToString();
                txtDev_Code_TarafHesab.Text = dtOld_Factor_Khedmat.Rows[0]["Code_TarafHesab"].ToString();
                tID_tbl_TarafHesab.Text = dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab"].ToString();
                txtDev_Group_TarafHesab.Text = dtOld_Factor_Khedmat.Rows[0]["Name_Group"].ToString();
                txtCoeBranch_TarafHesab.Text = dtOld_Factor_Khedmat.Rows[0]["CoeBranch_TarafHesab"].ToString();

                // bool.Parse accepts only "True" or "False" in any letter case. A NULL column,
                // whose ToString is empty, therefore throws FormatException and aborts the load.
                rdo1.Checked = bool.Parse(dtOld_Factor_Khedmat.Rows[0]["rdo1"].ToString());
                rdo2.Checked = bool.Parse(dtOld_Factor_Khedmat.Rows[0]["rdo2"].ToString());

                cmbTarafHesab_Moj.Text = dtOld_Factor_Khedmat.Rows[0]["Name_TarafHesab_Moj"].ToString();
                txtID_tbl_TarafHesab_Moj.Text = dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab_Moj"].ToString();

                txtPors_Mbg.Text = dtOld_Factor_Khedmat.Rows[0]["Pors_Mbg"].ToString();

                cmbBazaryab.Text = dtOld_Factor_Khedmat.Rows[0]["Name_Bzy"].ToString();
                txtID_tbl_TarafHesab_Bzy.Text = dtOld_Factor_Khedmat.Rows[0]["ID_tbl_Bzy"].ToString();
                // Shows the sum of the two stored values, e.g. 2 and 0.5 give "2.5". Both are
                // parsed with the current culture's number format.
                txtPorsant_Bzy.Text = (double.Parse(dtOld_Factor_Khedmat.Rows[0]["Prsnt_Bzy"].ToString()) + double.Parse(dtOld_Factor_Khedmat.Rows[0]["Pdsh_Bzy"].ToString())).ToString();

                txtDate_Factor.Text = dtOld_Factor_Khedmat.Rows[0]["Dt_FFB_KHed"].ToString();
                cmbNumber_Factor.Text = dtOld_Factor_Khedmat.Rows[0]["N_FFB_KHed"].ToString();
                // The creation date and time are joined with an underscore into a single box.
                txtDate_Create.Text = dtOld_Factor_Khedmat.Rows[0]["Dt_C_FFB_KHed"].ToString() + "_" + dtOld_Factor_Khedmat.Rows[0]["Tm_C_FFB_KHed"].ToString();
                txtUsername.Text = dtOld_Factor_Khedmat.Rows[0]["Username"].ToString();
                txtDesc_Factor.Text = dtOld_Factor_Khedmat.Rows[0]["Dc_FFB_KHed"].ToString();

                chkFactor_Controled.Checked = bool.Parse(dtOld_Factor_Khedmat.Rows[0]["Conred_FFB_KHed"].ToString());

                txtKol_Tedad.Text = dtOld_Factor_Khedmat.Rows[0]["J_Tedad_Asli_FFB_KHed"].ToString();
                txtJam_Takhfifat.Text = dtOld_Factor_Khedmat.Rows[0]["Tkh_A_FFB_KHed"].ToString();

                txtTakhfif_Nagdi_Megdar_Factor.Text = dtOld_Factor_Khedmat.Rows[0]["Tkh_N_FFB_KHed"].ToString();
                // Marks the cash discount as an amount rather than a percentage, and keeps that
                // amount as a number in Takhfif_Nagdi_Megdar to match the text shown above.
                Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar = "Megdar";
                Takhfif_Nagdi_Megdar = double.Parse(dtOld_Factor_Khedmat.Rows[0]["Tkh_N_FFB_KHed"].ToString());
                txtMablagh_Maliyat.Text = dtOld_Factor_Khedmat.Rows[0]["JM_FFB_KHed"].ToString();
                txtMablagh_Avarez.Text = dtOld_Factor_Khedmat.Rows[0]["JAv_FFB_KHed"].ToString();
                txtCount_Kol_Mablagh2.Text = dtOld_Factor_Khedmat.Rows[0]["J_FFB_KHed"].ToString();
                txtBagimande.Text = dtOld_Factor_Khedmat.Rows[0]["BG_FFB_KHed"].ToString();
                txtAtf_Sanad.Text = dtOld_Factor_Khedmat.Rows[0]["ID_tbl_S1"].ToString();
                // Variable_ID_tbl_S1 must be set here, before the document query below. The
                // after-update loader reuses this value without reading it again.
                Variable_ID_tbl_S1 = long.Parse(dtOld_Factor_Khedmat.Rows[0]["ID_tbl_S1"].ToString());

                ID_tbl_PA = long.Parse(dtOld_Factor_Khedmat.Rows[0]["ID_tbl_PA"].ToString());

                // With an ID_tbl_PA of zero the lookup is skipped, and Old_Mablagh_Daryaft_Factor
                // and C_B_frm keep whatever values they already held.
                if (ID_tbl_PA != 0)
                {
                    // If no tbl_PA row matches in this fiscal year, Rows[0] throws and the catch
                    // skips the rest of the load, including the attachments and the grid.
                    dtSearch = Forosh_Khedmat_class.select("select J_PA,C_B_frm from tbl_PA where ID_tbl_PA=" + ID_tbl_PA.ToString() + " AND tbl_PA.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    Old_Mablagh_Daryaft_Factor = double.Parse(dtSearch.Rows[0]["J_PA"].ToString());
                    C_B_frm = dtSearch.Rows[0]["C_B_frm"].ToString();
                }
                // Depends on the Variable_ID_tbl_S1 parsed just above.
                dt_Old_S = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmForosh_Khedmat");


                // GlobalVars.dtPeyvast_Factors is shared through GlobalVars, so rebuilding it
                // replaces any attachment list already there. Its six columns are written by
                // position in the loop below, so their declared order must stay as it is.
                GlobalVars.dtPeyvast_Factors = null;
                GlobalVars.dtPeyvast_Factors = new DataTable();
                GlobalVars.dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(Byte[]));
                GlobalVars.dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("ExistFile", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(string));

                // Every row copied from tbl_Files_F is given ExistFile "Yes" and an empty
                // Path_Files_F, so no loaded attachment carries a file path.
                dtSearch = Forosh_Khedmat_class.select("select * from tbl_Files_F where ID_tbl_F=" + ID_tbl_FF_KHed1 + " and Type_tbl_F=N'tbl_FFB_KHed'");
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    DataRow dr;
                    dr = GlobalVars.dtPeyvast_Factors.NewRow();
                    // Each row is appended before it is filled. Because the table starts empty,
                    // the row appended in pass i sits at index i, which the indexed writes below
                    // rely on.
                    GlobalVars.dtPeyvast_Factors.Rows.Add(dr);

                    GlobalVars.dtPeyvast_Factors.Rows[i][0] = dtSearch.Rows[i]["Desc_Files_F"].ToString();
                    GlobalVars.dtPeyvast_Factors.Rows[i][1] = dtSearch.Rows[i]["Extention_Files_F"].ToString();
                    // The cast needs a byte array. A NULL Byte_Files_F is DBNull, throws
                    // InvalidCastException, and ends the load in the catch.
                    GlobalVars.dtPeyvast_Factors.Rows[i][2] = (byte[])dtSearch.Rows[i]["Byte_Files_F"];
                    GlobalVars.dtPeyvast_Factors.Rows[i][3] = dtSearch.Rows[i]["ID_tbl_Files_F"].ToString();
                    GlobalVars.dtPeyvast_Factors.Rows[i][4] = "Yes";
                    GlobalVars.dtPeyvast_Factors.Rows[i][5] = "";
                }


                // The six arrays are sized to the row count and filled in the same loop that adds
                // grid rows, so entry i belongs to the i-th line added.
                Old_Porsant_Megdar = new double[dtOld_Factor_Khedmat.Rows.Count];
                Old_Porsant_Darsad = new double[dtOld_Factor_Khedmat.Rows.Count];
                Old_Takhfif_Radif_Megdar_Khedmat = new double[dtOld_Factor_Khedmat.Rows.Count];
                Old_Takhfif_Radif_Darsad_Khedmat = new double[dtOld_Factor_Khedmat.Rows.Count];
                Tedad_Radif_Str = new double[dtOld_Factor_Khedmat.Rows.Count];
                Old_Mablagh_Kol = new double[dtOld_Factor_Khedmat.Rows.Count];
                for (int i = 0; i < dtOld_Factor_Khedmat.Rows.Count; i++)
                {
                    Old_Porsant_Megdar[i] = double.Parse(dtOld_Factor_Khedmat.Rows[i]["Pors_Dr_Rdf"].ToString());
                    Old_Porsant_Darsad[i] = double.Parse(dtOld_Factor_Khedmat.Rows[i]["Pors_Mbg_Rdf"].ToString());
                    Old_Takhfif_Radif_Megdar_Khedmat[i] = double.Parse(dtOld_Factor_Khedmat.Rows[i]["M_T_Radf_K"].ToString());
                    Old_Takhfif_Radif_Darsad_Khedmat[i] = double.Parse(dtOld_Factor_Khedmat.Rows[i]["D_T_Radf_K"].ToString());
                    Tedad_Radif_Str[i] = double.Parse(dtOld_Factor_Khedmat.Rows[i]["Tedad"].ToString());
                    // Old_Mablagh_Kol is quantity times Fi_Ba_Takh, e.g. Tedad 3 and Fi_Ba_Takh
                    // 1200 give 3600.
                    Old_Mablagh_Kol[i] = double.Parse(dtOld_Factor_Khedmat.Rows[i]["Tedad"].ToString()) * double.Parse(dtOld_Factor_Khedmat.Rows[i]["Fi_Ba_Takh"].ToString());

                    // Arguments map by position to DG_F's columns, so adding, removing or
                    // reordering a grid column means changing this list. The leading empty string,
                    // the two literal "0" cells and pictureDel.Image do not come from the result.
                    // Rows are appended to whatever DG_F already holds.
                    DG_F.Rows.Add("",
                                      dtOld_Factor_Khedmat.Rows[i]["Name_Khedmat"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[i]["Cde_Khedmat"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[i]["Vahede_Name"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[i]["Tedad"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[i]["Fi_Bed_Haz"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[i]["Fi_Ba_Takh"].ToString(),
                                      "0",
                                      dtOld_Factor_Khedmat.Rows[i]["M_T_Radf_K"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[i]["D_T_Radf_K"].ToString(),
                                      "0",
                                      dtOld_Factor_Khedmat.Rows[i]["M_KHLS"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[i]["Name_TarafHesab_Moj_Rdf"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[i]["Code_TarafHesab_Moj_Rdf"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[i]["ID_tbl_TarafHesab_Moj_Rdf"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[i]["Pors_Dr_Rdf"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[i]["Pors_Mbg_Rdf"].ToString(),
                                      pictureDel.Image,
                                      dtOld_Factor_Khedmat.Rows[i]["ID_tbl_Khedmat"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[i]["ID_tblVahede_Kala"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[i]["MA_Radf_K"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[i]["Mbg_MA_Radf_K"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[i]["AV_Radf_K"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[i]["Mbg_AV_Radf_K"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[i]["IS_A_M_Khedmat"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[i]["ID_tbl_F_Aglm_Khed"].ToString()
                                      );
                }
                // dtOld_hazine holds all cost rows of this invoice. dthazine_By_Company runs the
                // same query narrowed to P_Sh 'True', and only Jam_Hazine_By_Company from its
                // first row is shown.
                dtOld_hazine = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Haz_F", ID_tbl_FF_KHed1, GlobalVars.Global_ID_tbl_SalMaly, "and Type_tbl_F=N'tbl_FFB_KHed' and ID_tbl_F=" + ID_tbl_FF_KHed1.ToString(), "frmForosh_Khedmat");
                dthazine_By_Company = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Haz_F", ID_tbl_FF_KHed1, GlobalVars.Global_ID_tbl_SalMaly, "and P_Sh=N'True' and Type_tbl_F=N'tbl_FFB_KHed' and ID_tbl_F=" + ID_tbl_FF_KHed1.ToString(), "frmForosh_Khedmat");
                // Defaults to "0" so the box is not left with an earlier value when no matching
                // cost row exists.
                this.txtHazine_Factor_By_Company.Text = "0";
                if (dthazine_By_Company.Rows.Count > 0)
                {
                    this.txtHazine_Factor_By_Company.Text = dthazine_By_Company.Rows[0]["Jam_Hazine_By_Company"].ToString();
                }


                // Both handlers are invoked directly, with null sender and arguments, after every
                // control and grid row is set, so whatever they compute sees the complete loaded
                // invoice. Any change to them must keep null arguments working on this path.
                DG_F_CellEndEdit(null, null);
                txtPors_Mbg_Leave(null, null);
            }
            catch (Exception ex)
            {
                // A failure stops the load where it occurred and only the exception message is
                // shown. Controls already set keep their values.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message);
            }
        }
        #endregion

        #region c)Ravand Load etelaat Forosh Khedmat After Update
        /// <summary>
        /// Keyed by ID_tbl_FF_KHed1 and the fiscal year like the first loader, but it leaves the
        /// header controls and DG_F untouched. It refreshes the cached tables and the shared
        /// attachment table, then hands over to Check_After_Load.
        /// </summary>
        private void Load_Dt_BargashtAz_Forosh_Khedmat_After_Update(long ID_tbl_F2)
        {
            try
            {
                cmbNumber_Factor.Enabled = false;
                dtOld_Factor_Khedmat = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FFB_KHed_To_Print", "Print_f", ID_tbl_FF_KHed1, GlobalVars.Global_ID_tbl_SalMaly, "AND tbl_F_Aglm_Khed.ID_tbl_F=" + ID_tbl_FF_KHed1.ToString(), "frmForosh_Khedmat");
                // An empty result means the invoice rows are gone; the message says another form
                // deleted the sales-return service invoice, and the form is closed.
                if (dtOld_Factor_Khedmat.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور برگشت از فروش خدمت توسط فرم دیگری حذف شده است");
                    // The flag is set before Close() so it is already in place when closing
                    // handlers run during that call.
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    this.Close();

                    // Close() does not end this method, so without the return the code below would
                    // go on loading for a closed form.
                    return;
                }
                dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_FF_KHed1, GlobalVars.Global_ID_tbl_SalMaly, "tbl_FFB_KHed", "frmForosh_Khedmat");
                dtOld_hazine = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Haz_F", ID_tbl_FF_KHed1, GlobalVars.Global_ID_tbl_SalMaly, "and Type_tbl_F=N'tbl_FFB_KHed' and ID_tbl_F=" + ID_tbl_FF_KHed1.ToString(), "frmForosh_Khedmat");
                // Uses the Variable_ID_tbl_S1 set by the earlier load, because this method does
                // not re-read ID_tbl_S1 from the refreshed rows.
                dt_Old_S = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmForosh_Khedmat");
                GlobalVars.dtPeyvast_Factors = null;
                GlobalVars.dtPeyvast_Factors = new DataTable();
                GlobalVars.dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(Byte[]));
                GlobalVars.dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("ExistFile", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(string));

                dtSearch = Forosh_Khedmat_class.select("select * from tbl_Files_F where ID_tbl_F=" + ID_tbl_FF_KHed1 + " and Type_tbl_F=N'tbl_FFB_KHed'");
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    DataRow dr;
                    dr = GlobalVars.dtPeyvast_Factors.NewRow();
                    GlobalVars.dtPeyvast_Factors.Rows.Add(dr);

                    GlobalVars.dtPeyvast_Factors.Rows[i][0] = dtSearch.Rows[i]["Desc_Files_F"].ToString();
                    GlobalVars.dtPeyvast_Factors.Rows[i][1] = dtSearch.Rows[i]["Extention_Files_F"].ToString();
                    GlobalVars.dtPeyvast_Factors.Rows[i][2] = (byte[])dtSearch.Rows[i]["Byte_Files_F"];
                    GlobalVars.dtPeyvast_Factors.Rows[i][3] = dtSearch.Rows[i]["ID_tbl_Files_F"].ToString();
                    GlobalVars.dtPeyvast_Factors.Rows[i][4] = "Yes";
                    GlobalVars.dtPeyvast_Factors.Rows[i][5] = "";
                }


                // Runs only after the tables and attachments above are refreshed, so
                // Check_After_Load sees the current data.
                Check_After_Load();

            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message);
            }
        }
        #endregion

        #region d)Akharin Number Factor Forosh Khedmat
        //AKhrin Number Factor Forosh_Khedmat
        private void Create_Number_Factor()
        {
            try
            {

                // MAX with no GROUP BY returns one row, holding NULL when the fiscal year has no
                // tbl_FF_KHed rows. That NULL turns into an empty string and gives "1"; otherwise
                // the maximum plus one is used, e.g. 41 gives 42. The count comes from
                // tbl_FF_KHed, not from tbl_FFB_KHed.
                dtSearch = s1_class.select("select MAX(N_FF_KHed) AS Last_N_FF_KHed from tbl_FF_KHed where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    if (dtSearch.Rows[0]["Last_N_FF_KHed"].ToString() != "")
                        cmbNumber_Factor.Text = (long.Parse(dtSearch.Rows[0]["Last_N_FF_KHed"].ToString()) + 1).ToString();
                    else
                        cmbNumber_Factor.Text = "1";
                }
                else
                    cmbNumber_Factor.Text = "1";
                cmbTarafHesab_Factor.Focus();
            }
            catch (Exception ex)
            {

                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message);
            }
        }

        /// <summary>
        /// Works like Create_Number_Factor but takes the maximum N_FFB_KHed from tbl_FFB_KHed, so
        /// these numbers follow that table's own sequence within each fiscal year.
        /// </summary>
        private void Create_Number_BFactor()
        {
            try
            {

                dtSearch = s1_class.select("select MAX(N_FFB_KHed) AS Last_N_FFB_KHed from tbl_FFB_KHed where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                if (dtSearch.Rows.Count > 0)
                {
                    if (dtSearch.Rows[0]["Last_N_FFB_KHed"].ToString() != "")
                        cmbNumber_Factor.Text = (long.Parse(dtSearch.Rows[0]["Last_N_FFB_KHed"].ToString()) + 1).ToString();
                    else
                        cmbNumber_Factor.Text = "1";
                }
                else
                    cmbNumber_Factor.Text = "1";
                cmbTarafHesab_Factor.Focus();
            }
            catch (Exception ex)
            {

                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message);
            }
        }
        #endregion

        #region i)cmbTarafHesab_Factor
        /// <summary>
        /// The search dialog works through the Global_* fields. The current name, group, code and
        /// id are copied in before it opens and copied back after it closes, so a dialog that
        /// changes nothing restores the earlier values. Global_Search_Str is seeded with the code.
        /// </summary>
        private void cmbTarafHesab_Factor_DropDown(object sender, EventArgs e)
        {
            Global_Name_Hesab_Sarfasl = cmbTarafHesab_Factor.Text;
            Global_NameGroup_TarafHesab = txtDev_Group_TarafHesab.Text;
            Global_Code_Hesab_Sarfasl = txtDev_Code_TarafHesab.Text;
            Global_ID_tbl = tID_tbl_TarafHesab.Text;
            Global_Search_Str = txtDev_Code_TarafHesab.Text;
            frmSearch_Select_Tafsil1 f = new frmSearch_Select_Tafsil1("frmForosh_Khedmat", "tbl_TarafHesab(Moshatry)", "", "Focus_On_Code");
            Point P1 = new Point();
            // Right-aligns the dialog with the combo, e.g. Right 500 and a width of 300 give X
            // 200, with Y two pixels below. Right and Bottom are in the parent's coordinates while
            // PointToScreen is the form's, so the position is exact only when the form itself is
            // the parent.
            P1.X = cmbTarafHesab_Factor.Right - f.Width;
            P1.Y = cmbTarafHesab_Factor.Bottom + 2;
            Point p2 = PointToScreen(P1);
            f.Location = p2;
            // ShowDialog blocks until the dialog closes, so the lines below read the globals only
            // after the user's choice.
            f.ShowDialog();

            // Setting Text first lets cmbTarafHesab_Factor_TextChanged, when it handles this
            // combo, match the global name and clear chkSave_TarafHesab. The three boxes are then
            // set again explicitly.
            cmbTarafHesab_Factor.Text = Global_Name_Hesab_Sarfasl;
            txtDev_Group_TarafHesab.Text = Global_NameGroup_TarafHesab;
            txtDev_Code_TarafHesab.Text = Global_Code_Hesab_Sarfasl;
            tID_tbl_TarafHesab.Text = Global_ID_tbl;
            cmbNumber_Factor.Focus();
        }

        private void cmbTarafHesab_Factor_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter opens the same dialog with the same global hand-off and placement as
                // cmbTarafHesab_Factor_DropDown, so a change to one path needs the same change in
                // the other.
                if (e.KeyCode == Keys.Return)
                {
                    Global_Name_Hesab_Sarfasl = cmbTarafHesab_Factor.Text;
                    Global_NameGroup_TarafHesab = txtDev_Group_TarafHesab.Text;
                    Global_Code_Hesab_Sarfasl = txtDev_Code_TarafHesab.Text;
                    Global_ID_tbl = tID_tbl_TarafHesab.Text;
                    Global_Search_Str = txtDev_Code_TarafHesab.Text;
                    frmSearch_Select_Tafsil1 f = new frmSearch_Select_Tafsil1("frmForosh_Khedmat", "tbl_TarafHesab(Moshatry)", "", "Focus_On_Code");
                    Point P1 = new Point();
                    P1.X = cmbTarafHesab_Factor.Right - f.Width;
                    P1.Y = cmbTarafHesab_Factor.Bottom + 2;
                    Point p2 = PointToScreen(P1);
                    f.Location = p2;
                    f.ShowDialog();

                    cmbTarafHesab_Factor.Text = Global_Name_Hesab_Sarfasl;
                    txtDev_Group_TarafHesab.Text = Global_NameGroup_TarafHesab;
                    txtDev_Code_TarafHesab.Text = Global_Code_Hesab_Sarfasl;
                    tID_tbl_TarafHesab.Text = Global_ID_tbl;
                    cmbNumber_Factor.Focus();
                }
                // Ctrl+X and Ctrl+V are swallowed, so the name cannot be cut or pasted from the
                // keyboard.
                if (e.Control)
                {
                    if ((e.KeyCode == Keys.X) || (e.KeyCode == Keys.V))
                        e.SuppressKeyPress = true;
                }


            }
            catch (Exception ex)
            {

                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message);
            }
        }

        /// <summary>
        /// A name that differs from Global_Name_Hesab_Sarfasl counts as unselected: the id drops to
        /// "0", the code empties, the group shows "&lt;انتخاب نشده&gt;" and chkSave_TarafHesab is
        /// checked. Typing back the exact stored name restores the stored group, code and id and
        /// clears the check. The comparison is exact and case-sensitive, so a trailing space counts
        /// as a different name.
        /// </summary>
        private void cmbTarafHesab_Factor_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbTarafHesab_Factor.Text != Global_Name_Hesab_Sarfasl)
                {

                    tID_tbl_TarafHesab.Text = "0";
                    txtDev_Code_TarafHesab.Text = "";
                    txtDev_Group_TarafHesab.Text = "<انتخاب نشده>";
                    chkSave_TarafHesab.Checked = true;
                }
                else if (cmbTarafHesab_Factor.Text == Global_Name_Hesab_Sarfasl)
                {
                    txtDev_Group_TarafHesab.Text = Global_NameGroup_TarafHesab;
                    txtDev_Code_TarafHesab.Text = Global_Code_Hesab_Sarfasl;
                    tID_tbl_TarafHesab.Text = Global_ID_tbl;
                    chkSave_TarafHesab.Checked = false;
                }
            }
            catch (Exception ex)
            {

                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message);
            }
        }
        #endregion

        #region j)CmbTarafHesab_Moj
        /// <summary>
        /// Unlike the customer picker, this clears Global_Search_Str, trims the name and id, and
        /// places the dialog left-aligned under the combo. After the dialog closes it loads a
        /// commission value for the chosen party.
        /// </summary>
        private void cmbTarafHesab_Moj_DropDown(object sender, EventArgs e)
        {
            try
            {
                Global_Search_Str = "";
                Global_Name_Hesab_Sarfasl = cmbTarafHesab_Moj.Text.Trim();
                Global_ID_tbl = txtID_tbl_TarafHesab_Moj.Text.Trim();
                frmSearch_Select_Tafsil1 f = new frmSearch_Select_Tafsil1("frmForosh_Khedmat", "tbl_TarafHesab(Karmand)", "", "Focus_On_Code");
                Point P1 = new Point();
                P1.X = cmbTarafHesab_Moj.Left;
                P1.Y = cmbTarafHesab_Moj.Bottom + 2;
                Point p2 = PointToScreen(P1);
                f.Location = p2;
                f.ShowDialog();
                cmbTarafHesab_Moj.Text = Global_Name_Hesab_Sarfasl;
                txtID_tbl_TarafHesab_Moj.Text = Global_ID_tbl;
                // An empty or "0" id counts as no selection and zeroes both commission boxes. Any
                // other non-numeric id makes long.Parse throw, and the catch reports it.
                if (Global_ID_tbl != "" && Global_ID_tbl != "0")
                {
                    // Takes Pors_Mbg from the tbl_FF_KHed row with the highest ID_tbl_FF_KHed for
                    // this party, across all fiscal years, since no year filter is applied.
                    dtSearch = s1_class.select("select top(1)Pors_Mbg from tbl_FF_KHed where ID_tbl_TarafHesab_Moj=" + long.Parse(Global_ID_tbl).ToString() + " order by ID_tbl_FF_KHed desc");
                    if (dtSearch.Rows.Count > 0)
                    {
                        this.txtPors_Mbg.Text = dtSearch.Rows[0]["Pors_Mbg"].ToString();
                        // Only this branch runs txtPors_Mbg_Leave; the other branches set
                        // txtPors_Mbg and txtPors_Drsd to "0" directly.
                        txtPors_Mbg_Leave(null, null);
                    }
                    else
                    {
                        this.txtPors_Mbg.Text = "0";
                        this.txtPors_Drsd.Text = "0";
                    }
                }
                else
                {
                    this.txtPors_Mbg.Text = "0";
                    this.txtPors_Drsd.Text = "0";
                }

            }
            catch (Exception ex)
            {

                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message);
            }
        }
        #endregion
    }
}
