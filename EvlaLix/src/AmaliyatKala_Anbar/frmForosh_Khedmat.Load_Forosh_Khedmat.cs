/*
 * Loads one saved invoice, keyed by the field ID_tbl_FF_KHed1 and the global fiscal-year ID, and
 * spreads it over the form: header text boxes, the DG_F line grid, per-line arrays of old values,
 * the shared attachment table ClassLayer.GlobalVars.dtPeyvast_Factors and the expense tables.
 * Load_Forosh_Khedmat_Information fills both the controls and the backing tables, then runs the
 * grid and commission handlers so the totals are recomputed. Load_Dt_Forosh_Khedmat_After_Update
 * refreshes only the backing tables and closes the form if the invoice no longer exists. The
 * second method reuses Variable_ID_tbl_S1, which only the first one sets, so the first must have
 * run earlier.
 */
using DorlaRex;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmForosh_Khedmat : Form
    {
        private void Load_Forosh_Khedmat_Information(long ID_tbl_F2)
        {
            try
            {
                // The number combo is disabled while a stored invoice is shown; its text is still
                // set from the loaded row further down.
                cmbNumber_Factor.Enabled = false;
                // Each row of this result is one line item; header fields repeat on every row, so
                // the header is read from Rows[0]. With no rows, Rows[0] throws and the catch
                // below shows the message, leaving the form partly filled.
                dtOld_Factor_Khedmat = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF_KHed_To_Print", "Load_f", ID_tbl_FF_KHed1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND tbl_F_Aglm_Khed.ID_tbl_F=" + ID_tbl_FF_KHed1.ToString(), "frmForosh_Khedmat");
                dt_Old_Update = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_FF_KHed1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "tbl_FF_KHed", "frmForosh_Khedmat");

                cmbTarafHesab_Factor.Text = dtOld_Factor_Khedmat.Rows[0]["Name_TarafHesab"].ToString();
                txtDev_Code_TarafHesab.Text = dtOld_Factor_Khedmat.Rows[0]["Code_TarafHesab"].ToString();
                tID_tbl_TarafHesab.Text = dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab"].ToString();
                txtDev_Group_TarafHesab.Text = dtOld_Factor_Khedmat.Rows[0]["Name_Group"].ToString();
                // Also writes the party name into a global shared with other code, not just into
                // this form.
                ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dtOld_Factor_Khedmat.Rows[0]["Name_TarafHesab"].ToString();
                txtCoeBranch_TarafHesab.Text = dtOld_Factor_Khedmat.Rows[0]["CoeBranch_TarafHesab"].ToString();
                // Direct bool casts need real booleans in rdo1, rdo2 and Conred_FF_KHed; a DBNull
                // there throws into the catch.
                rdo1.Checked = (bool)dtOld_Factor_Khedmat.Rows[0]["rdo1"];
                rdo2.Checked = (bool)dtOld_Factor_Khedmat.Rows[0]["rdo2"];

                cmbTarafHesab_Moj.Text = dtOld_Factor_Khedmat.Rows[0]["Name_TarafHesab_Moj"].ToString();
                txtID_tbl_TarafHesab_Moj.Text = dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab_Moj"].ToString();
                txtPors_Mbg.Text = dtOld_Factor_Khedmat.Rows[0]["Pors_Mbg"].ToString();

                cmbBazaryab.Text = dtOld_Factor_Khedmat.Rows[0]["Name_Bzy"].ToString();
                txtID_tbl_TarafHesab_Bzy.Text = dtOld_Factor_Khedmat.Rows[0]["ID_tbl_Bzy"].ToString();
                // The box shows the sum of two stored columns, e.g. Prsnt_Bzy 2 and Pdsh_Bzy 1.5
                // give "3.5"; double.Parse throws on an empty value.
                txtPorsant_Bzy.Text = (double.Parse(dtOld_Factor_Khedmat.Rows[0]["Prsnt_Bzy"].ToString()) + double.Parse(dtOld_Factor_Khedmat.Rows[0]["Pdsh_Bzy"].ToString())).ToString();

                txtDate_Factor.Text = dtOld_Factor_Khedmat.Rows[0]["Dt_FF_KHed"].ToString();
                cmbNumber_Factor.Text = dtOld_Factor_Khedmat.Rows[0]["N_FF_KHed"].ToString();
                txtNumber_Garardad.Text = dtOld_Factor_Khedmat.Rows[0]["Number_Garardad"].ToString();
                // Creation date and time are joined with an underscore, e.g. a date D and time T
                // become "D_T".
                txtDate_Create.Text = dtOld_Factor_Khedmat.Rows[0]["Dt_C_FF_KHed"].ToString() + "_" + dtOld_Factor_Khedmat.Rows[0]["Tm_C_FF_KHed"].ToString();
                txtUsername.Text = dtOld_Factor_Khedmat.Rows[0]["Username"].ToString();
                txtDesc_Factor.Text = dtOld_Factor_Khedmat.Rows[0]["Dc_FF_KHed"].ToString();
                chkFactor_Controled.Checked = (bool)dtOld_Factor_Khedmat.Rows[0]["Conred_FF_KHed"];

                txtKol_Tedad.Text = dtOld_Factor_Khedmat.Rows[0]["J_Tedad_Asli_FF_KHed"].ToString();
                txtJam_Takhfifat.Text = dtOld_Factor_Khedmat.Rows[0]["Tkh_A_FF_KHed"].ToString();

                txtTakhfif_Nagdi_Megdar_Factor.Text = dtOld_Factor_Khedmat.Rows[0]["Tkh_N_FF_KHed"].ToString();
                // The mode is forced to "Megdar" and the same Tkh_N_FF_KHed value put in the text
                // box is stored as a number, so code that reads this mode works from the saved
                // figure.
                Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar = "Megdar";
                Takhfif_Nagdi_Megdar = double.Parse(dtOld_Factor_Khedmat.Rows[0]["Tkh_N_FF_KHed"].ToString());

                txtMablagh_Maliyat.Text = dtOld_Factor_Khedmat.Rows[0]["JM_FF_KHed"].ToString();

                txtMablagh_Avarez.Text = dtOld_Factor_Khedmat.Rows[0]["JAv_FF_KHed"].ToString();

                txtCount_Kol_Mablagh2.Text = dtOld_Factor_Khedmat.Rows[0]["J_FF_KHed"].ToString();
                txtBagimande.Text = dtOld_Factor_Khedmat.Rows[0]["BG_FF_KHed"].ToString();


                txtAtf_Sanad.Text = dtOld_Factor_Khedmat.Rows[0]["ID_tbl_S1"].ToString();
                // Variable_ID_tbl_S1 keeps the linked voucher ID; it drives the Select_S11 load
                // below and the after-update reload.
                Variable_ID_tbl_S1 = long.Parse(dtOld_Factor_Khedmat.Rows[0]["ID_tbl_S1"].ToString());

                ID_tbl_DA = long.Parse(dtOld_Factor_Khedmat.Rows[0]["ID_tbl_DA"].ToString());
                // Zero means no linked record; then Old_Mablagh_Daryaft_Factor and C_B_frm keep
                // whatever values they already held.
                if (ID_tbl_DA != 0)
                {
                    // The query expects one tbl_DA row for this ID and fiscal year; Rows[0] throws
                    // if none is found.
                    dtSearch = Forosh_Khedmat_class.select("select J_DA,C_B_frm from tbl_DA where ID_tbl_DA=" + ID_tbl_DA.ToString() + " AND tbl_DA.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    Old_Mablagh_Daryaft_Factor = double.Parse(dtSearch.Rows[0]["J_DA"].ToString());
                    C_B_frm = dtSearch.Rows[0]["C_B_frm"].ToString();
                }
                dt_Old_S = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmBargasht_AZ_Forosh");

                //======== Load Files
                ClassLayer.GlobalVars.dtPeyvast_Factors = null;
                // The shared attachment table is rebuilt empty with six columns; the loop below
                // writes by position 0 to 5, so this column order must match it.
                ClassLayer.GlobalVars.dtPeyvast_Factors = new DataTable();
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(byte[]));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("ExistFile", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(string));
                dtSearch = Forosh_Khedmat_class.select("select * from tbl_Files_F where ID_tbl_F=" + ID_tbl_FF_KHed1.ToString() + " and Type_tbl_F=N'tbl_FF_KHed'");
                DataRow thisrow;
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    // The new row is added before it is filled, and because the table starts
                    // empty, Rows[i] is that row.
                    thisrow = ClassLayer.GlobalVars.dtPeyvast_Factors.NewRow();
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows.Add(thisrow);
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][0] = dtSearch.Rows[i]["Desc_Files_F"].ToString();
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][1] = dtSearch.Rows[i]["Extention_Files_F"].ToString();
                    // The byte[] cast throws if Byte_Files_F is DBNull, which ends the load in the
                    // catch.
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][2] = (byte[])dtSearch.Rows[i]["Byte_Files_F"];
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][3] = dtSearch.Rows[i]["ID_tbl_Files_F"].ToString();
                    // Rows taken from the database get ExistFile "Yes" and an empty Path_Files_F,
                    // unlike rows that carry a file path.
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][4] = "Yes";
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][5] = "";
                }
                // These six arrays are sized to the line-item count and indexed by the same i as
                // dtOld_Factor_Khedmat rows.
                Old_Porsant_Megdar = new double[dtOld_Factor_Khedmat.Rows.Count];
                Old_Porsant_Darsad = new double[dtOld_Factor_Khedmat.Rows.Count];
                Old_Takhfif_Radif_Megdar_Khedmat = new double[dtOld_Factor_Khedmat.Rows.Count];
                Old_Takhfif_Radif_Darsad_Khedmat = new double[dtOld_Factor_Khedmat.Rows.Count];
                Tedad_Radif_Str = new double[dtOld_Factor_Khedmat.Rows.Count];
                Old_Mablagh_Kol = new double[dtOld_Factor_Khedmat.Rows.Count];
                for (int i = 0; i < dtOld_Factor_Khedmat.Rows.Count; i++)
                {
                    Old_Porsant_Megdar[i] = double.Parse(dtOld_Factor_Khedmat.Rows[i]["Pors_Mbg_Rdf"].ToString());
                    Old_Porsant_Darsad[i] = double.Parse(dtOld_Factor_Khedmat.Rows[i]["Pors_Dr_Rdf"].ToString());
                    Old_Takhfif_Radif_Megdar_Khedmat[i] = double.Parse(dtOld_Factor_Khedmat.Rows[i]["M_T_Radf_K"].ToString());
                    Old_Takhfif_Radif_Darsad_Khedmat[i] = double.Parse(dtOld_Factor_Khedmat.Rows[i]["D_T_Radf_K"].ToString());
                    Tedad_Radif_Str[i] = double.Parse(dtOld_Factor_Khedmat.Rows[i]["Tedad"].ToString());
                    // Old total per line is quantity times Fi_Ba_Takh, e.g. Tedad 3 and Fi_Ba_Takh
                    // 1500 give 4500.
                    Old_Mablagh_Kol[i] = double.Parse(dtOld_Factor_Khedmat.Rows[i]["Tedad"].ToString()) * double.Parse(dtOld_Factor_Khedmat.Rows[i]["Fi_Ba_Takh"].ToString());
                    // Values are passed by position, so their order must follow the DG_F column
                    // order; the leading "" and the two "0" values fill columns that take no
                    // stored value, and pictureDel.Image fills the delete-icon column.
                    DG_F.Rows.Add("", dtOld_Factor_Khedmat.Rows[i]["Name_Khedmat"].ToString(),
                         dtOld_Factor_Khedmat.Rows[i]["Cde_Khedmat"].ToString(), dtOld_Factor_Khedmat.Rows[i]["Vahede_Name"].ToString()
                         , dtOld_Factor_Khedmat.Rows[i]["Tedad"].ToString(), dtOld_Factor_Khedmat.Rows[i]["Fi_Bed_Haz"].ToString()
                        , dtOld_Factor_Khedmat.Rows[i]["Fi_Ba_Takh"].ToString(), "0", dtOld_Factor_Khedmat.Rows[i]["M_T_Radf_K"].ToString()
                        , dtOld_Factor_Khedmat.Rows[i]["D_T_Radf_K"].ToString(), "0"
                        , dtOld_Factor_Khedmat.Rows[i]["M_KHLS"].ToString(),
                         dtOld_Factor_Khedmat.Rows[i]["Name_TarafHesab_Moj_Rdf"].ToString()
                         , dtOld_Factor_Khedmat.Rows[i]["Code_TarafHesab_Moj_Rdf"].ToString()
                        , dtOld_Factor_Khedmat.Rows[i]["ID_tbl_TarafHesab_Moj_Rdf"].ToString()
                        , dtOld_Factor_Khedmat.Rows[i]["Pors_Dr_Rdf"].ToString()
                        , dtOld_Factor_Khedmat.Rows[i]["Pors_Mbg_Rdf"].ToString(), pictureDel.Image,
                          dtOld_Factor_Khedmat.Rows[i]["ID_tbl_Khedmat"].ToString(), dtOld_Factor_Khedmat.Rows[i]["ID_tblVahede_Kala"].ToString(),
                         dtOld_Factor_Khedmat.Rows[i]["MA_Radf_K"].ToString(), dtOld_Factor_Khedmat.Rows[i]["Mbg_MA_Radf_K"].ToString()
                        , dtOld_Factor_Khedmat.Rows[i]["AV_Radf_K"].ToString(), dtOld_Factor_Khedmat.Rows[i]["Mbg_AV_Radf_K"].ToString(),
                         dtOld_Factor_Khedmat.Rows[i]["IS_A_M_Khedmat"].ToString(), dtOld_Factor_Khedmat.Rows[i]["ID_tbl_F_Aglm_Khed"].ToString());

                }

                // Two loads use the same Haz_F query: the first takes every expense row for this
                // invoice, the second only rows with P_Sh = True.
                dtOld_hazine = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Haz_F", ID_tbl_FF_KHed1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "and Type_tbl_F=N'tbl_FF_KHed' and ID_tbl_F=" + ID_tbl_FF_KHed1.ToString(), "frmForosh_Khedmat");
                dthazine_By_Company = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Haz_F", ID_tbl_FF_KHed1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "and P_Sh=N'True' and Type_tbl_F=N'tbl_FF_KHed' and ID_tbl_F=" + ID_tbl_FF_KHed1.ToString(), "frmForosh_Khedmat");
                // Defaults to "0" so the box is never empty when no company-paid expense row
                // exists; otherwise the first row's Jam_Mbg_DarAmad is shown.
                txtHazine_Factor_By_Company.Text = "0";
                if (dthazine_By_Company.Rows.Count > 0)
                    txtHazine_Factor_By_Company.Text = dthazine_By_Company.Rows[0]["Jam_Mbg_DarAmad"].ToString();


                // Event handlers are called directly with null sender and args to recompute
                // totals; they must run last because they read the grid and text boxes filled
                // above.
                DG_F_CellEndEdit(null, null);
                txtPors_Mbg_Leave(null, null);
            }
            catch (Exception ex)
            {
                // Any failure, such as an empty result, a bad cast or a parse error, ends here as
                // a message box; the fields and tables set before the failure stay as they are.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Reloads the invoice's backing tables after a save without rewriting the controls, then
        /// hands over to Check_After_Load.
        /// </summary>
        private void Load_Dt_Forosh_Khedmat_After_Update(long ID_tbl_F2)
        {
            try
            {
                cmbNumber_Factor.Enabled = false;
                dtOld_Factor_Khedmat = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF_KHed_To_Print", "Load_f", ID_tbl_FF_KHed1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND tbl_F_Aglm_Khed.ID_tbl_F=" + ID_tbl_FF_KHed1.ToString(), "frmForosh_Khedmat");
                // An empty line-item result is taken to mean the invoice was removed elsewhere, so
                // the form is closed instead of reloaded.
                if (!(dtOld_Factor_Khedmat.Rows.Count > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور فروش خدمت توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // The flag is set before Close(), and return skips every remaining load once
                    // the form is closing.
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    this.Close();
                    return;
                }
                // Refreshes dt_Old_Update with the same Select_Last_Up call the first load uses.
                dt_Old_Update = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_FF_KHed1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "tbl_FF_KHed", "frmForosh_Khedmat");

                dtOld_hazine = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Haz_F", ID_tbl_FF_KHed1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "and Type_tbl_F=N'tbl_FF_KHed' and ID_tbl_F=" + ID_tbl_FF_KHed1.ToString(), "frmForosh_Khedmat");
                // Uses Variable_ID_tbl_S1 as left by the earlier full load; this method never
                // reads ID_tbl_S1 again.
                dt_Old_S = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmForosh_Khedmat");
                //======== Load Files
                ClassLayer.GlobalVars.dtPeyvast_Factors = null;
                // The attachment table is rebuilt exactly as in the full load, so both methods
                // leave the shared table with the same columns and values.
                ClassLayer.GlobalVars.dtPeyvast_Factors = new DataTable();
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(byte[]));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("ExistFile", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(string));
                dtSearch = Forosh_Khedmat_class.select("select * from tbl_Files_F where ID_tbl_F=" + ID_tbl_FF_KHed1.ToString() + " and Type_tbl_F=N'tbl_FF_KHed'");
                DataRow thisrow;
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    thisrow = ClassLayer.GlobalVars.dtPeyvast_Factors.NewRow();
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows.Add(thisrow);
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][0] = dtSearch.Rows[i]["Desc_Files_F"].ToString();
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][1] = dtSearch.Rows[i]["Extention_Files_F"].ToString();
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][2] = (byte[])dtSearch.Rows[i]["Byte_Files_F"];
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][3] = dtSearch.Rows[i]["ID_tbl_Files_F"].ToString();
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][4] = "Yes";
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][5] = "";
                }
                // ====================Check After Load
                Check_After_Load();
            }
            catch (Exception ex)
            {
                // Errors are shown the same way as in the full load, and the form stays open.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
