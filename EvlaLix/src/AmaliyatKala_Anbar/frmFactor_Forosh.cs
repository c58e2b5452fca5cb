/*
 * Loads one stored record, keyed by ID_FF1 and GlobalVars.Global_ID_tbl_SalMaly, into the form
 * through GlobalVars.Exec_Proc_Func_Sql_class.Factors. Load_Factor_Information copies the header
 * values into controls and adds each line to the grid DG, reading either the *_Az column set or
 * the plain column set depending on txtID_tbl_Arz. For every grid row it calls Load_cmbVahed_DG
 * and Load_cmbAnbar_DG to fill and select that row's combo cells. Both load methods rebuild
 * GlobalVars.dtPeyvast_Factors from the Files_F rows and recompute txtSayer_DarAmad and
 * txtHazine_Factor from the Haz_F and Load_Barname results.
 * Load_DT_For_Factor_Information_After_Update refreshes only the data tables and those two totals,
 * closes the form when the record no longer exists, and then calls Check_After_Load. Shared fields
 * such as dtSearch are overwritten by each method, so their contents only hold right after the
 * query that filled them.
 */
using ClassLayer;
using FarsiMessageBox;
using System;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Forosh : Form
    {
        /// <summary>
        /// Full load of the record for ID_FF1 into every control and the grid. Rows are added with
        /// DG.Rows.Add and then read back as DG row i, so DG must be empty before the call. Any
        /// exception (a missing row, an unparsable number, a DBNull cast) stops the load part-way
        /// and leaves the form partly filled before the message is shown.
        /// </summary>
        private void Load_Factor_Information()
        {
            try
            {
                // The number combo is locked once a stored record is shown, so the loaded number
                // can't be edited.
                cmbNumber_Factor.Enabled = false;

                // Header values below are read from row 0 only and line values from every row i.
                // An empty result makes the first Rows[0] access throw, which ends up in the catch
                // at the bottom; this method has no explicit row-count check.
                dtOld_Factor = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Load_F", ID_FF1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");
                dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_FF1, GlobalVars.Global_ID_tbl_SalMaly, "tbl_FF", "frmFactor_Forosh");

                // When Type_Forosh matches neither string, neither radio button is touched and
                // both keep their previous state.
                if (dtOld_Factor.Rows[0]["Type_Forosh"].ToString() == "Forosh_Dakheli") rdoForosh_Dakheli.Checked = true;
                else if (dtOld_Factor.Rows[0]["Type_Forosh"].ToString() == "Forosh_Khareji") rdoForosh_Khareji.Checked = true;

                cmbTarafHesab_Factor.Text = dtOld_Factor.Rows[0]["Name_TarafHesab"].ToString();
                txtDev_Code_TarafHesab.Text = dtOld_Factor.Rows[0]["Code_TarafHesab"].ToString();
                txtID_tbl_TarafHesab.Text = dtOld_Factor.Rows[0]["ID_tbl_TarafHesab"].ToString();
                txtDev_Group_TarafHesab.Text = dtOld_Factor.Rows[0]["Name_Group"].ToString();
                GlobalVars.Global_Name_Hesab_Sarfasl = dtOld_Factor.Rows[0]["Name_TarafHesab"].ToString();
                cmbBazaryab.Text = dtOld_Factor.Rows[0]["Name_Bzy"].ToString();
                txtID_tbl_TarafHesab_Bzy.Text = dtOld_Factor.Rows[0]["ID_tbl_Bzy"].ToString();
                // Two stored values are added into one text box; for example Prsnt_Bzy 2 and
                // Pdsh_Bzy 0.5 show as "2.5". double.Parse uses the current culture, and an empty
                // value throws and aborts the load.
                txtPorsant_Bzy.Text = (double.Parse(dtOld_Factor.Rows[0]["Prsnt_Bzy"].ToString()) + double.Parse(dtOld_Factor.Rows[0]["Pdsh_Bzy"].ToString())).ToString();
                txtPf_F.Text = dtOld_Factor.Rows[0]["Pf_F"].ToString();
                cmbName_Arz.Text = dtOld_Factor.Rows[0]["Name_Arz"].ToString();
                lblCode_Arz.Text = dtOld_Factor.Rows[0]["Code_Arz"].ToString();
                txtID_tbl_Arz.Text = dtOld_Factor.Rows[0]["ID_tbl_Arz"].ToString();

                txtMbg_Arz.Text = dtOld_Factor.Rows[0]["Mbg_Arz"].ToString();

                // All three arrays have one slot per loaded row, indexed by the same i as the grid
                // rows added below.
                Old_Takhfif_Radif_Megdar_Kala = new double[dtOld_Factor.Rows.Count];
                Old_Takhfif_Radif_Darsad_Kala = new double[dtOld_Factor.Rows.Count];
                Tedad_Radif_Str = new double[dtOld_Factor.Rows.Count];

                // Any text other than "0" selects the *_Az columns for totals and line amounts;
                // "0" selects the plain columns.
                if (txtID_tbl_Arz.Text != "0")
                {
                    chkArz.Checked = true;
                    cmbName_Arz.Enabled = true;
                    txtMbg_Arz.Enabled = true;
                    // In this branch btnSuspend and btnGest are disabled and the jj column becomes
                    // read-only before any row is added.
                    btnSuspend.Enabled = false;
                    btnGest.Enabled = false;
                    DG.Columns["jj"].ReadOnly = true;

                    txtJam_Takhfifat.Text = dtOld_Factor.Rows[0]["Tkh_A_F_Az"].ToString();
                    txtTakhfif_Nagdi_Megdar_Factor.Text = dtOld_Factor.Rows[0]["Tkh_N_F_Az"].ToString();
                    // The mode string "Megdar" is stored together with the parsed amount in
                    // Takhfif_Nagdi_Megdar, and the same pair is set for the Koly values.
                    Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar = "Megdar";
                    Takhfif_Nagdi_Megdar = double.Parse(dtOld_Factor.Rows[0]["Tkh_N_F_Az"].ToString());
                    // Tkh_K_F has no _Az variant here; both branches read the same column.
                    txtTakhfif_Koly_Megdar_Factor.Text = dtOld_Factor.Rows[0]["Tkh_K_F"].ToString();
                    Takhfif_Kolly_Megdar = double.Parse(dtOld_Factor.Rows[0]["Tkh_K_F"].ToString());
                    Mohasebe_TakhfifKoly_Be_Sort_Darsad_Megdar = "Megdar";
                    TMablagh_Maliyat.Text = dtOld_Factor.Rows[0]["JM_F_Az"].ToString();
                    TMablagh_Avarez.Text = dtOld_Factor.Rows[0]["JAv_F_Az"].ToString();
                    TCount_Kol_Mablagh2.Text = dtOld_Factor.Rows[0]["J_F_Az"].ToString();
                    TBagimande.Text = dtOld_Factor.Rows[0]["BG_F_Az"].ToString();
                    for (int i = 0; i < dtOld_Factor.Rows.Count; i++)
                    {
                        // The Old_ arrays always take the plain M_T_Radf_K and D_T_Radf_K columns,
                        // even though the grid in this branch shows M_T_Radf_K_Az.
                        Old_Takhfif_Radif_Megdar_Kala[i] = double.Parse(dtOld_Factor.Rows[i]["M_T_Radf_K"].ToString());
                        Old_Takhfif_Radif_Darsad_Kala[i] = double.Parse(dtOld_Factor.Rows[i]["D_T_Radf_K"].ToString());
                        Tedad_Radif_Str[i] = double.Parse(dtOld_Factor.Rows[i]["Tedad"].ToString());

                        // Values are positional and must follow the grid's column order. Slots 3
                        // and 4 stay null because column 4 is the combo cell filled by
                        // Load_cmbVahed_DG, and pictureDel.Image fills the image column.
                        // Reordering or inserting columns in the designer shifts every later
                        // value.
                        DG.Rows.Add("", dtOld_Factor.Rows[i]["Name_Kala"].ToString(), dtOld_Factor.Rows[i]["Code_Kala"].ToString(), null, null,
                            dtOld_Factor.Rows[i]["V_Asl"].ToString(), dtOld_Factor.Rows[i]["V_Fare"].ToString(), dtOld_Factor.Rows[i]["Tedad"].ToString(), "0", dtOld_Factor.Rows[i]["Fi_Bed_Haz_Az"].ToString(),
                            dtOld_Factor.Rows[i]["Fi_Ba_Takh_Az"].ToString(), dtOld_Factor.Rows[i]["Fi_Ba_Haz_Az"].ToString(), "0", dtOld_Factor.Rows[i]["M_T_Radf_K_Az"].ToString(), dtOld_Factor.Rows[i]["D_T_Radf_K"].ToString(),
                            "0", "0", dtOld_Factor.Rows[i]["M_AV_Radf_K_Az"].ToString(), dtOld_Factor.Rows[i]["M_KHLS_Az"].ToString(), dtOld_Factor.Rows[i]["jj"].ToString(), pictureDel.Image,
                            dtOld_Factor.Rows[i]["ID_tbl_Anbar"].ToString(), dtOld_Factor.Rows[i]["ID_tbl_Kala"].ToString(), dtOld_Factor.Rows[i]["ID_tblVahede_Kala"].ToString(), dtOld_Factor.Rows[i]["MA_Radf_K"].ToString(),
                            dtOld_Factor.Rows[i]["AV_Radf_K"].ToString(), dtOld_Factor.Rows[i]["MO_Az_FO_Kala"].ToString(), dtOld_Factor.Rows[i]["ID_tbl_F_Aglm"].ToString(), "0", "False");
                        // ID_tbl_Kala is read back from DG row i, which is the row just added only
                        // while DG started empty.
                        Load_cmbVahed_DG(DG["ID_tbl_Kala", i].Value.ToString(), i, dtOld_Factor.Rows[i]["ID_tblVahede_Kala"].ToString());
                        Load_cmbAnbar_DG(DG["ID_tbl_Kala", i].Value.ToString(), i, dtOld_Factor.Rows[i]["ID_tbl_Anbar"].ToString());
                        // The Name_Anbar cell is locked after Load_cmbAnbar_DG has set it, so the
                        // stored value stays selected.
                        DG["Name_Anbar", i].ReadOnly = true;
                    }
                }
                else
                {
                    chkArz.Checked = false;
                    // Mirror of the branch above, using the plain columns for totals, unit prices,
                    // line discount, other amounts and net amount.
                    txtJam_Takhfifat.Text = dtOld_Factor.Rows[0]["Tkh_A_F"].ToString();
                    txtTakhfif_Nagdi_Megdar_Factor.Text = dtOld_Factor.Rows[0]["Tkh_N_F"].ToString();
                    Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar = "Megdar";
                    Takhfif_Nagdi_Megdar = double.Parse(dtOld_Factor.Rows[0]["Tkh_N_F"].ToString());
                    txtTakhfif_Koly_Megdar_Factor.Text = dtOld_Factor.Rows[0]["Tkh_K_F"].ToString();
                    Takhfif_Kolly_Megdar = double.Parse(dtOld_Factor.Rows[0]["Tkh_K_F"].ToString());
                    Mohasebe_TakhfifKoly_Be_Sort_Darsad_Megdar = "Megdar";
                    TMablagh_Maliyat.Text = dtOld_Factor.Rows[0]["JM_F"].ToString();
                    TMablagh_Avarez.Text = dtOld_Factor.Rows[0]["JAv_F"].ToString();
                    TCount_Kol_Mablagh2.Text = dtOld_Factor.Rows[0]["J_F"].ToString();
                    TBagimande.Text = dtOld_Factor.Rows[0]["BG_F"].ToString();
                    for (int i = 0; i < dtOld_Factor.Rows.Count; i++)
                    {
                        Old_Takhfif_Radif_Megdar_Kala[i] = double.Parse(dtOld_Factor.Rows[i]["M_T_Radf_K"].ToString());
                        Old_Takhfif_Radif_Darsad_Kala[i] = double.Parse(dtOld_Factor.Rows[i]["D_T_Radf_K"].ToString());
                        Tedad_Radif_Str[i] = double.Parse(dtOld_Factor.Rows[i]["Tedad"].ToString());

                        // Same positional layout as the Add call in the other branch; a column
                        // change must be made in both places.
                        DG.Rows.Add("", dtOld_Factor.Rows[i]["Name_Kala"].ToString(), dtOld_Factor.Rows[i]["Code_Kala"].ToString(), null, null,
                            dtOld_Factor.Rows[i]["V_Asl"].ToString(), dtOld_Factor.Rows[i]["V_Fare"].ToString(), dtOld_Factor.Rows[i]["Tedad"].ToString(), "0", dtOld_Factor.Rows[i]["Fi_Bed_Haz"].ToString(),
                            dtOld_Factor.Rows[i]["Fi_Ba_Takh"].ToString(), dtOld_Factor.Rows[i]["Fi_Ba_Haz"].ToString(), "0", dtOld_Factor.Rows[i]["M_T_Radf_K"].ToString(), dtOld_Factor.Rows[i]["D_T_Radf_K"].ToString(),
                            "0", "0", dtOld_Factor.Rows[i]["M_AV_Radf_K"].ToString(), dtOld_Factor.Rows[i]["M_KHLS"].ToString(), dtOld_Factor.Rows[i]["jj"].ToString(), pictureDel.Image,
                            dtOld_Factor.Rows[i]["ID_tbl_Anbar"].ToString(), dtOld_Factor.Rows[i]["ID_tbl_Kala"].ToString(), dtOld_Factor.Rows[i]["ID_tblVahede_Kala"].ToString(), dtOld_Factor.Rows[i]["MA_Radf_K"].ToString(),
                            dtOld_Factor.Rows[i]["AV_Radf_K"].ToString(), dtOld_Factor.Rows[i]["MO_Az_FO_Kala"].ToString(), dtOld_Factor.Rows[i]["ID_tbl_F_Aglm"].ToString(), "0", "False");

                        Load_cmbVahed_DG(DG["ID_tbl_Kala", i].Value.ToString(), i, dtOld_Factor.Rows[i]["ID_tblVahede_Kala"].ToString());
                        Load_cmbAnbar_DG(DG["ID_tbl_Kala", i].Value.ToString(), i, dtOld_Factor.Rows[i]["ID_tbl_Anbar"].ToString());
                        DG["Name_Anbar", i].ReadOnly = true;
                    }
                }
                // The fields from here on come from columns that have no _Az variant, so they are
                // filled after either branch.
                txtDate_Factor.Text = dtOld_Factor.Rows[0]["Dt_F"].ToString();
                cmbNumber_Factor.Text = dtOld_Factor.Rows[0]["N_F"].ToString();
                // Date and time are joined with an underscore; for example Dt_C_F "X" and Tm_C_F
                // "Y" give "X_Y".
                txtDate_Create.Text = dtOld_Factor.Rows[0]["Dt_C_F"].ToString() + "_" + dtOld_Factor.Rows[0]["Tm_C_F"].ToString();

                txtUsername.Text = dtOld_Factor.Rows[0]["Username"].ToString();
                txtNumber_PishFactor.Text = dtOld_Factor.Rows[0]["N_PF"].ToString();
                txtShomare_Rasid_Anbar.Text = dtOld_Factor.Rows[0]["Sh_R_Anb"].ToString();
                txtShomare_Sofaresh.Text = dtOld_Factor.Rows[0]["Sh_Sofa"].ToString();
                txtDesc_Factor.Text = dtOld_Factor.Rows[0]["Dc_F"].ToString();
                // Convert.ToBoolean on the raw cell value throws on DBNull, and that exception is
                // caught below.
                chkFactor_Controled.Checked = System.Convert.ToBoolean(dtOld_Factor.Rows[0]["Conred_F"]);
                txtKol_Tedad_Asli.Text = dtOld_Factor.Rows[0]["J_Tedad_Asl_F"].ToString();
                txtKol_Tedad_Farei.Text = dtOld_Factor.Rows[0]["J_Tedad_Fare_F"].ToString();
                txtAtf_Sanad.Text = dtOld_Factor.Rows[0]["ID_tbl_S1"].ToString();
                // Variable_ID_tbl_S1 is used by the Select_S11 query below and again by
                // Load_DT_For_Factor_Information_After_Update, so this assignment must run before
                // either query.
                Variable_ID_tbl_S1 = long.Parse(dtOld_Factor.Rows[0]["ID_tbl_S1"].ToString());

                // Spnd_F is converted from its string form, which accepts "True" or "False" in any
                // case and throws on other text; the result is kept as "yes" or "no".
                if (System.Convert.ToBoolean(dtOld_Factor.Rows[0]["Spnd_F"].ToString())) Save_Factor_For_Suspending = "yes";
                else Save_Factor_For_Suspending = "no";

                ID_tbl_DA = long.Parse(dtOld_Factor.Rows[0]["ID_tbl_DA"].ToString());
                // Old_Mablagh_Daryaft_Factor ends up as J_DA plus J_G1; for example 1000 and 250
                // give 1250. The plain assignment must come before the += further down, or J_DA
                // would be lost.
                Old_Mablagh_Daryaft_Factor = double.Parse(dtOld_Factor.Rows[0]["J_DA"].ToString());

                C_B_frm = dtOld_Factor.Rows[0]["C_B_frm"].ToString();

                ID_tbl_G1 = long.Parse(dtOld_Factor.Rows[0]["ID_tbl_G1"].ToString());
                Old_Mablagh_Daryaft_Factor += double.Parse(dtOld_Factor.Rows[0]["J_G1"].ToString());

                dt_Old_S = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");

                // The shared table is replaced with a new empty one, so attachments from a
                // previous record don't carry over. Rows below are filled by column index, so the
                // column order here must match indexes 0 to 5.
                GlobalVars.dtPeyvast_Factors = null;
                GlobalVars.dtPeyvast_Factors = new DataTable();
                GlobalVars.dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(byte[]));
                GlobalVars.dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("ExistFile", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(string));

                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Files_F", ID_FF1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");
                DataRow drDG;
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    // The new row is added first and then filled through Rows[i]; that is the same
                    // row only because the table was just created empty. The byte[] cast throws if
                    // Byte_Files_F is DBNull.
                    drDG = GlobalVars.dtPeyvast_Factors.NewRow();
                    GlobalVars.dtPeyvast_Factors.Rows.Add(drDG);
                    GlobalVars.dtPeyvast_Factors.Rows[i][0] = dtSearch.Rows[i]["Desc_Files_F"].ToString();
                    GlobalVars.dtPeyvast_Factors.Rows[i][1] = dtSearch.Rows[i]["Extention_Files_F"].ToString();
                    GlobalVars.dtPeyvast_Factors.Rows[i][2] = (byte[])dtSearch.Rows[i]["Byte_Files_F"];
                    GlobalVars.dtPeyvast_Factors.Rows[i][3] = dtSearch.Rows[i]["ID_tbl_Files_F"].ToString();
                    // Rows loaded from storage get ExistFile "Yes" and an empty Path_Files_F.
                    GlobalVars.dtPeyvast_Factors.Rows[i][4] = "Yes";
                    GlobalVars.dtPeyvast_Factors.Rows[i][5] = "";
                }
                // The extra filter text is built from ID_FF1; since it is a long, only digits and
                // a possible minus sign go into the text.
                dtBarname = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Barname", "Load_Barname", ID_FF1, GlobalVars.Global_ID_tbl_SalMaly, "and Type_tbl_F=N'tbl_FF' and ID_tbl_F=" + ID_FF1.ToString(), "frmFactor_Forosh");

                dthazine = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Haz_F", ID_FF1, GlobalVars.Global_ID_tbl_SalMaly, "and Type_tbl_F=N'tbl_FF' and ID_tbl_F=" + ID_FF1.ToString(), "frmFactor_Forosh");
                // The box starts at "0", takes the Haz_F total if there is one, and then adds the
                // Load_Barname amount. For example 300 and 200 give "500", and with no Haz_F row 0
                // + 200 gives "200". Commas are removed before parsing because the box may hold
                // grouped text.
                txtSayer_DarAmad.Text = "0";
                // chkArz was set earlier in this method, so the _Az choice here matches the branch
                // used for the grid.
                if (chkArz.Checked)
                {
                    if (dthazine.Rows.Count > 0)
                        txtSayer_DarAmad.Text = dthazine.Rows[0]["Jam_Mbg_DarAmad_Az"].ToString();
                    if (dtBarname.Rows.Count > 0)
                        txtSayer_DarAmad.Text = (double.Parse(txtSayer_DarAmad.Text.Replace(",", "")) + double.Parse(dtBarname.Rows[0]["Mbg_DarAmad_Barname_Az"].ToString())).ToString();
                }
                else
                {
                    if (dthazine.Rows.Count > 0)
                        txtSayer_DarAmad.Text = dthazine.Rows[0]["Jam_Mbg_DarAmad"].ToString();
                    if (dtBarname.Rows.Count > 0)
                        txtSayer_DarAmad.Text = (double.Parse(txtSayer_DarAmad.Text.Replace(",", "")) + double.Parse(dtBarname.Rows[0]["Mbg_DarAmad_Barname"].ToString())).ToString();
                }
                // Same pattern as the other amount: start at "0", take the Haz_F value if present,
                // then add the Barname value.
                txtHazine_Factor.Text = "0";
                if (chkArz.Checked)
                {
                    if (dthazine.Rows.Count > 0)
                        txtHazine_Factor.Text = dthazine.Rows[0]["Jam_Mbg_Bahaye_DarAmad_Az"].ToString();
                    if (dtBarname.Rows.Count > 0)
                        txtHazine_Factor.Text = (double.Parse(txtHazine_Factor.Text.Replace(",", "")) + double.Parse(dtBarname.Rows[0]["Mbg_Bah_Barname_Az"].ToString())).ToString();
                }
                else
                {
                    if (dthazine.Rows.Count > 0)
                        txtHazine_Factor.Text = dthazine.Rows[0]["Jam_Mbg_Bahaye_DarAmad"].ToString();
                    if (dtBarname.Rows.Count > 0)
                        txtHazine_Factor.Text = (double.Parse(txtHazine_Factor.Text.Replace(",", "")) + double.Parse(dtBarname.Rows[0]["Mbg_Bah_Barname"].ToString())).ToString();
                }
                // The grid's end-edit handler runs once with null sender and null arguments after
                // all rows are in place. If it reads either argument, the resulting exception is
                // caught below.
                DG_CellEndEdit(null, null);
            }
            catch (Exception f)
            {
                // On failure only a message is shown; the controls keep whatever was filled before
                // the exception.
                MsgBox.ShowMessage(0, f.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Refresh after an update: it re-reads the record but leaves DG and the header controls
        /// alone. It relies on Variable_ID_tbl_S1 and chkArz already being set by an earlier full
        /// load or by the user.
        /// </summary>
        private void Load_DT_For_Factor_Information_After_Update()
        {
            try
            {
                cmbNumber_Factor.Enabled = false;

                // dtOld_Factor is replaced with the current stored state and used here only to
                // check that the record still exists.
                dtOld_Factor = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Load_F", ID_FF1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");

                // No rows means the record was removed elsewhere. The flag is set before Close so
                // closing code can tell this case apart, and the return stops the queries below
                // from running after the form is closed.
                if (dtOld_Factor.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".فاکتور فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    Close();
                    return;
                }
                dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_FF1, GlobalVars.Global_ID_tbl_SalMaly, "tbl_FF", "frmFactor_Forosh");

                // Variable_ID_tbl_S1 is not re-read from the refreshed dtOld_Factor, so this query
                // uses the value from the last full load.
                dt_Old_S = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");

                // Rebuilt exactly as in the full load; column order must match the index-based
                // fills below.
                GlobalVars.dtPeyvast_Factors = null;
                GlobalVars.dtPeyvast_Factors = new DataTable();
                GlobalVars.dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(byte[]));
                GlobalVars.dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("ExistFile", typeof(string));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(string));

                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Files_F", ID_FF1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");
                DataRow drDG;
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    drDG = GlobalVars.dtPeyvast_Factors.NewRow();
                    GlobalVars.dtPeyvast_Factors.Rows.Add(drDG);
                    GlobalVars.dtPeyvast_Factors.Rows[i][0] = dtSearch.Rows[i]["Desc_Files_F"].ToString();
                    GlobalVars.dtPeyvast_Factors.Rows[i][1] = dtSearch.Rows[i]["Extention_Files_F"].ToString();
                    GlobalVars.dtPeyvast_Factors.Rows[i][2] = (byte[])dtSearch.Rows[i]["Byte_Files_F"];
                    GlobalVars.dtPeyvast_Factors.Rows[i][3] = dtSearch.Rows[i]["ID_tbl_Files_F"].ToString();
                    GlobalVars.dtPeyvast_Factors.Rows[i][4] = "Yes";
                    GlobalVars.dtPeyvast_Factors.Rows[i][5] = "";
                }
                dtBarname = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Barname", "Load_Barname", ID_FF1, GlobalVars.Global_ID_tbl_SalMaly, "and Type_tbl_F=N'tbl_FF' and ID_tbl_F=" + ID_FF1.ToString(), "frmFactor_Forosh");

                dthazine = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Haz_F", ID_FF1, GlobalVars.Global_ID_tbl_SalMaly, "and Type_tbl_F=N'tbl_FF' and ID_tbl_F=" + ID_FF1.ToString(), "frmFactor_Forosh");
                txtSayer_DarAmad.Text = "0";
                // The _Az choice follows the current state of chkArz rather than anything read in
                // this method.
                if (chkArz.Checked)
                {
                    if (dthazine.Rows.Count > 0)
                        txtSayer_DarAmad.Text = dthazine.Rows[0]["Jam_Mbg_DarAmad_Az"].ToString();
                    if (dtBarname.Rows.Count > 0)
                        txtSayer_DarAmad.Text = (double.Parse(txtSayer_DarAmad.Text.Replace(",", "")) + double.Parse(dtBarname.Rows[0]["Mbg_DarAmad_Barname_Az"].ToString())).ToString();
                }
                else
                {
                    if (dthazine.Rows.Count > 0)
                        txtSayer_DarAmad.Text = dthazine.Rows[0]["Jam_Mbg_DarAmad"].ToString();
                    if (dtBarname.Rows.Count > 0)
                        txtSayer_DarAmad.Text = (double.Parse(txtSayer_DarAmad.Text.Replace(",", "")) + double.Parse(dtBarname.Rows[0]["Mbg_DarAmad_Barname"].ToString())).ToString();
                }
                txtHazine_Factor.Text = "0";
                if (chkArz.Checked)
                {
                    if (dthazine.Rows.Count > 0)
                        txtHazine_Factor.Text = dthazine.Rows[0]["Jam_Mbg_Bahaye_DarAmad_Az"].ToString();
                    if (dtBarname.Rows.Count > 0)
                        txtHazine_Factor.Text = (double.Parse(txtHazine_Factor.Text.Replace(",", "")) + double.Parse(dtBarname.Rows[0]["Mbg_Bah_Barname_Az"].ToString())).ToString();
                }
                else
                {
                    if (dthazine.Rows.Count > 0)
                        txtHazine_Factor.Text = dthazine.Rows[0]["Jam_Mbg_Bahaye_DarAmad"].ToString();
                    if (dtBarname.Rows.Count > 0)
                        txtHazine_Factor.Text = (double.Parse(txtHazine_Factor.Text.Replace(",", "")) + double.Parse(dtBarname.Rows[0]["Mbg_Bah_Barname"].ToString())).ToString();
                }

                // Check_After_Load runs only when every step above succeeded; any exception skips
                // it.
                Check_After_Load();

            }
            catch (Exception cc)
            {
                MsgBox.ShowMessage(0, cc.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Fills the combo cell at column index 4 of Row_Index with unit names: every Vahede_Name
        /// joined through ID_tblVahede_Farei, then the first one joined through ID_tblVahede_Asli.
        /// It then sets the Vahede_Name cell. Both ids are parsed to long before they go into the
        /// SQL text, so non-numeric input throws FormatException before any query runs.
        /// </summary>
        private void Load_cmbVahed_DG(string ID_tbl_Kala_Str, int Row_Index, string ID_Selected_Vahede)
        {
            try
            {
                // arr_Vahed is cleared first, so after the early return below it stays null rather
                // than holding another item's units.
                arr_Vahed = null;

                dtSearch = kala_class.select(@"select Vahede_Name from tbl_Zarayeb
                                               inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Farei=tblVahede_Kala.ID_tblVahede_Kala
                                               where ID_tbl_Kala=" + long.Parse(ID_tbl_Kala_Str));

                dtSearch1 = kala_class.select(@"select top(1) Vahede_Name from tbl_Zarayeb
                                               inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Asli=tblVahede_Kala.ID_tblVahede_Kala
                                               where ID_tbl_Kala=" + long.Parse(ID_tbl_Kala_Str));

                // The message and early return happen only when both lookups are empty; in that
                // case the cell is left without a data source.
                if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".واحد سنجش برای کالای انتخاب شده، تعریف نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // The size is the secondary count plus the primary count, which top(1) limits to
                // at most one. For example, 2 secondary units and 1 primary give length 3: indexes
                // 0 and 1 hold the secondary names and index 2 holds the primary.
                arr_Vahed = new string[dtSearch.Rows.Count + dtSearch1.Rows.Count];
                // i is declared outside the loop so that it ends at dtSearch.Rows.Count, the slot
                // after the secondary names; that slot receives the primary unit and is reused as
                // the default selection below.
                int i = 0;
                for (; i < dtSearch.Rows.Count; i++)
                    arr_Vahed[i] = dtSearch.Rows[i]["Vahede_Name"].ToString();
                arr_Vahed[i] = dtSearch1.Rows[0]["Vahede_Name"].ToString();

                // The cell is taken by index 4, not by name, so this depends on the combo column
                // staying at that position.
                DataGridViewComboBoxCell FMF_product_Deleted = DG.Rows[Row_Index].Cells[4] as DataGridViewComboBoxCell;
                // The item list is set before Value so the chosen name is among the items; a
                // DataGridViewComboBoxCell whose value is not in its items raises the grid's
                // DataError.
                FMF_product_Deleted.DataSource = arr_Vahed;

                // "0" means no stored unit, so the primary unit at arr_Vahed[i] becomes the
                // default; any other value is looked up by id to get its name.
                if (ID_Selected_Vahede != "0")
                {
                    dtSearch = kala_class.select("select Vahede_Name from tblVahede_Kala where ID_tblVahede_Kala=" + long.Parse(ID_Selected_Vahede));
                    DG["Vahede_Name", Row_Index].Value = dtSearch.Rows[0]["Vahede_Name"].ToString();
                }
                else
                    DG["Vahede_Name", Row_Index].Value = arr_Vahed[i];
            }
            catch (Exception ff)
            {
                // Errors here only show a message, and the caller's loop goes on to the next row.
                MsgBox.ShowMessage(0, ff.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
