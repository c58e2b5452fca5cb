/*
 * Loads a saved pre-sale service invoice into the form's header controls, line grid and shared
 * tables, and reloads its data after an update. It also lists services for the search grid,
 * proposes the next invoice number, and runs the pickers for cmbTarafHesab_Factor and
 * cmbTarafHesab_Moj. The pickers exchange values with the modal frmSearch_Select_Tafsil1 only
 * through ClassLayer.GlobalVars: they write the current control values there, show the dialog,
 * then read the chosen values back. The loaders take the invoice id from the field
 * ID_tbl_PFF_KHed1, so callers must set it first. dtSearch is reused by the attachment load, the
 * service search and the number query, so each call overwrites the previous result.
 */
using ClassLayer;
using FarsiMessageBox;
using EvlaLix.Search_Select;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;


namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmPish_Forosh_Khedmat : Form
    {
        /// <summary>
        /// Fills the whole form from the invoice whose id is in the field ID_tbl_PFF_KHed1. It
        /// reads the header and lines, rebuilds the shared attachment table, fills the grid and
        /// per-line arrays, and loads the cost tables. Only then does it rerun the grid and
        /// commission calculations, so they see the loaded values.
        /// </summary>
        private void Load_Forosh_Khedmat_Information(long ID_tbl_F2)
        {
            try
            {
          

                // An existing invoice is being shown, so its number is locked; the value is filled
                // in below from N_PFF_KHed.
                cmbNumber_Factor.Enabled = false;

                #region خواندن اطلاعات فاکتور

                // Each row of this result is one service line of the invoice; the extra filter
                // limits it to lines whose ID_tbl_F is this invoice.
                dtOld_Factor_Khedmat = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF_KHed_To_Print",
                                       "Load_Pf", ID_tbl_PFF_KHed1, GlobalVars.Global_ID_tbl_SalMaly, "AND tbl_F_Aglm_Khed.ID_tbl_F=" + ID_tbl_PFF_KHed1.ToString(), "frmPish_Forosh_Khedmat");

                // Keeps the last-update record for tbl_PFF_KHed in dt_Old_Update for use outside
                // this method.
                dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public",
                                        "Select_Last_Up", ID_tbl_PFF_KHed1, GlobalVars.Global_ID_tbl_SalMaly, "tbl_PFF_KHed", "frmPish_Forosh_Khedmat");

                // Header values are taken from the first row only, while the grid loop below reads
                // every row. If the invoice has no rows, Rows[0] throws and the catch at the end
                // shows the message, leaving the form partly filled.
                cmbTarafHesab_Factor.Text = dtOld_Factor_Khedmat.Rows[0]["Name_TarafHesab"].ToString();
                txtDev_Code_TarafHesab.Text = dtOld_Factor_Khedmat.Rows[0]["Code_TarafHesab"].ToString();
                tID_tbl_TarafHesab.Text = dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab"].ToString();
                txtDev_Group_TarafHesab.Text = dtOld_Factor_Khedmat.Rows[0]["Name_Group"].ToString();
                // Storing the name in the shared global makes cmbTarafHesab_Factor_TextChanged see
                // the current text as a selected account rather than free text, so it restores the
                // code and ID instead of clearing them.
                ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dtOld_Factor_Khedmat.Rows[0]["Name_TarafHesab"].ToString();
                txtCoeBranch_TarafHesab.Text = dtOld_Factor_Khedmat.Rows[0]["CoeBranch_TarafHesab"].ToString();
                // Both radio states are cast directly from the row; a DBNull value throws
                // InvalidCastException and ends the load in the catch.
                rdo1.Checked = ((bool)dtOld_Factor_Khedmat.Rows[0]["rdo1"]);
                rdo2.Checked = ((bool)dtOld_Factor_Khedmat.Rows[0]["rdo2"]);
                cmbTarafHesab_Moj.Text = dtOld_Factor_Khedmat.Rows[0]["Name_TarafHesab_Moj"].ToString();
                txtID_tbl_TarafHesab_Moj.Text = dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab_Moj"].ToString();
                txtPors_Mbg.Text = dtOld_Factor_Khedmat.Rows[0]["Pors_Mbg"].ToString();
                txtDate_Factor.Text = dtOld_Factor_Khedmat.Rows[0]["Dt_PFF_KHed"].ToString();
                cmbNumber_Factor.Text = dtOld_Factor_Khedmat.Rows[0]["N_PFF_KHed"].ToString();
                txtNumber_Garardad.Text = dtOld_Factor_Khedmat.Rows[0]["Number_Garardad"].ToString();
                // Creation date and time are shown together in one box, joined by an underscore as
                // date_time.
                txtDate_Create.Text = dtOld_Factor_Khedmat.Rows[0]["Dt_C_PFF_KHed"].ToString() + "_" + dtOld_Factor_Khedmat.Rows[0]["Tm_C_PFF_KHed"].ToString();
                txtUsername.Text = dtOld_Factor_Khedmat.Rows[0]["Username"].ToString();
                txtDesc_Factor.Text = dtOld_Factor_Khedmat.Rows[0]["Dc_PFF_KHed"].ToString();
                chkFactor_Controled.Checked = ((bool)dtOld_Factor_Khedmat.Rows[0]["Conred_PFF_KHed"]);

                cmbBazaryab.Text = dtOld_Factor_Khedmat.Rows[0]["Name_Bzy"].ToString();
                txtID_tbl_TarafHesab_Bzy.Text = dtOld_Factor_Khedmat.Rows[0]["ID_tbl_Bzy"].ToString();
                // The box shows the sum of the two stored values. For example, Prsnt_Bzy 2.5 and
                // Pdsh_Bzy 1 display as 3.5. A non-numeric or empty value makes double.Parse
                // throw.
                txtPorsant_Bzy.Text = (double.Parse(dtOld_Factor_Khedmat.Rows[0]["Prsnt_Bzy"].ToString()) + double.Parse(dtOld_Factor_Khedmat.Rows[0]["Pdsh_Bzy"].ToString())).ToString();

                txtKol_Tedad.Text = dtOld_Factor_Khedmat.Rows[0]["J_Tedad_Asli_PFF_KHed"].ToString();
                txtJam_Takhfifat.Text = dtOld_Factor_Khedmat.Rows[0]["Tkh_A_PFF_KHed"].ToString();
                txtTakhfif_Nagdi_Megdar_Factor.Text = dtOld_Factor_Khedmat.Rows[0]["Tkh_N_PFF_KHed"].ToString();
                // The cash discount is recorded in amount mode ("Megdar") with its stored value,
                // and both fields are set before the recalculation calls at the end of the method.
                Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar = "Megdar";
                Takhfif_Nagdi_Megdar = double.Parse(dtOld_Factor_Khedmat.Rows[0]["Tkh_N_PFF_KHed"].ToString());

                txtMablagh_Maliyat.Text = dtOld_Factor_Khedmat.Rows[0]["JM_PFF_KHed"].ToString();
                txtMablagh_Avarez.Text = dtOld_Factor_Khedmat.Rows[0]["JAv_PFF_KHed"].ToString();
                txtCount_Kol_Mablagh2.Text = dtOld_Factor_Khedmat.Rows[0]["J_PFF_KHed"].ToString();
                txtBagimande.Text = dtOld_Factor_Khedmat.Rows[0]["BG_PFF_KHed"].ToString();

                #endregion

                #region تعیین پیوست های فاکتور

                // The shared attachment table is rebuilt from scratch for this invoice. The loop
                // below writes cells by position 0 to 5, so the column order here must stay the
                // same.
                GlobalVars.dtPeyvast_Factors = null;
                GlobalVars.dtPeyvast_Factors = new DataTable();
                GlobalVars.dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(System.String));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(System.String));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(byte[]));
                GlobalVars.dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(System.String));
                GlobalVars.dtPeyvast_Factors.Columns.Add("ExistFile", typeof(System.String));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(System.String));

                // Selects the attachment rows of tbl_Files_F that belong to this invoice and to
                // the tbl_PFF_KHed type.
                dtSearch = Pish_Forosh_Khedmat_class.select("select * from tbl_Files_F where ID_tbl_F=" + ID_tbl_PFF_KHed1.ToString() + " and Type_tbl_F=N'tbl_PFF_KHed'");
                DataRow dr2;
                for (int D_Ch2 = 0; D_Ch2 < dtSearch.Rows.Count; D_Ch2++)
                {
                    // Each row is added empty and then filled through Rows[D_Ch2]. This works
                    // because the table was just created empty, so the new row's index equals the
                    // loop index.
                    dr2 = GlobalVars.dtPeyvast_Factors.NewRow();
                    GlobalVars.dtPeyvast_Factors.Rows.Add(dr2);

                    GlobalVars.dtPeyvast_Factors.Rows[D_Ch2][0] = dtSearch.Rows[D_Ch2]["Desc_Files_F"].ToString();
                    GlobalVars.dtPeyvast_Factors.Rows[D_Ch2][1] = dtSearch.Rows[D_Ch2]["Extention_Files_F"].ToString();
                    // The file content is copied as a byte array; a DBNull in Byte_Files_F makes
                    // the cast throw.
                    GlobalVars.dtPeyvast_Factors.Rows[D_Ch2][2] = (byte[])dtSearch.Rows[D_Ch2]["Byte_Files_F"];
                    GlobalVars.dtPeyvast_Factors.Rows[D_Ch2][3] = dtSearch.Rows[D_Ch2]["ID_tbl_Files_F"].ToString();
                    // Every loaded attachment is marked as already stored ("Yes") with an empty
                    // path, which sets it apart from files added later from disk.
                    GlobalVars.dtPeyvast_Factors.Rows[D_Ch2][4] = "Yes";
                    GlobalVars.dtPeyvast_Factors.Rows[D_Ch2][5] = "";
                }

                #endregion

                #region پر کردن گرید فاکتور

                // One slot per invoice line, so index D_Ch in each array matches the line read in
                // the same loop pass.
                Old_Porsant_Megdar = new double[dtOld_Factor_Khedmat.Rows.Count];
                Old_Porsant_Darsad = new double[dtOld_Factor_Khedmat.Rows.Count];
                Old_Takhfif_Radif_Megdar_Khedmat = new double[dtOld_Factor_Khedmat.Rows.Count];
                Old_Takhfif_Radif_Darsad_Khedmat = new double[dtOld_Factor_Khedmat.Rows.Count];
                Tedad_Radif_Str = new double[dtOld_Factor_Khedmat.Rows.Count];
                Old_Mablagh_Kol = new double[dtOld_Factor_Khedmat.Rows.Count];
                for (int D_Ch = 0; D_Ch < dtOld_Factor_Khedmat.Rows.Count; D_Ch++)
                {
                    Old_Porsant_Megdar[D_Ch] = double.Parse(dtOld_Factor_Khedmat.Rows[D_Ch]["Pors_Mbg_Rdf"].ToString());
                    Old_Porsant_Darsad[D_Ch] = double.Parse(dtOld_Factor_Khedmat.Rows[D_Ch]["Pors_Dr_Rdf"].ToString());
                    Old_Takhfif_Radif_Megdar_Khedmat[D_Ch] = double.Parse(dtOld_Factor_Khedmat.Rows[D_Ch]["M_T_Radf_K"].ToString());
                    Old_Takhfif_Radif_Darsad_Khedmat[D_Ch] = double.Parse(dtOld_Factor_Khedmat.Rows[D_Ch]["D_T_Radf_K"].ToString());
                    Tedad_Radif_Str[D_Ch] = double.Parse(dtOld_Factor_Khedmat.Rows[D_Ch]["Tedad"].ToString());
                    // The line total is quantity times the price after discount. For example,
                    // Tedad 3 and Fi_Ba_Takh 1000 give 3000.
                    Old_Mablagh_Kol[D_Ch] = double.Parse(dtOld_Factor_Khedmat.Rows[D_Ch]["Tedad"].ToString()) * double.Parse(dtOld_Factor_Khedmat.Rows[D_Ch]["Fi_Ba_Takh"].ToString());
                    // Cells are positional and must follow the grid's column order. The trailing
                    // numbers count columns from 1: Tedad is the 5th, D_T_Radf_K the 10th and
                    // ID_tbl_TarafHesab_Moj_Rdf the 15th. The 8th and 11th columns start as "0",
                    // and the 18th holds the delete icon from pictureDel.
                    DG_F.Rows.Add("", dtOld_Factor_Khedmat.Rows[D_Ch]["Name_Khedmat"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[D_Ch]["Cde_Khedmat"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[D_Ch]["Vahede_Name"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[D_Ch]["Tedad"].ToString(), // 5
                                      dtOld_Factor_Khedmat.Rows[D_Ch]["Fi_Bed_Haz"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[D_Ch]["Fi_Ba_Takh"].ToString(),
                                      "0",
                                      dtOld_Factor_Khedmat.Rows[D_Ch]["M_T_Radf_K"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[D_Ch]["D_T_Radf_K"].ToString(), // 10
                                      "0",
                                      dtOld_Factor_Khedmat.Rows[D_Ch]["M_KHLS"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[D_Ch]["Name_TarafHesab_Moj_Rdf"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[D_Ch]["Code_TarafHesab_Moj_Rdf"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[D_Ch]["ID_tbl_TarafHesab_Moj_Rdf"].ToString(), // 15
                                      dtOld_Factor_Khedmat.Rows[D_Ch]["Pors_Dr_Rdf"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[D_Ch]["Pors_Mbg_Rdf"].ToString(), pictureDel.Image,
                                      dtOld_Factor_Khedmat.Rows[D_Ch]["ID_tbl_Khedmat"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[D_Ch]["ID_tblVahede_Kala"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[D_Ch]["MA_Radf_K"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[D_Ch]["Mbg_MA_Radf_K"].ToString(), 
                                      dtOld_Factor_Khedmat.Rows[D_Ch]["AV_Radf_K"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[D_Ch]["Mbg_AV_Radf_K"].ToString(), 
                                      dtOld_Factor_Khedmat.Rows[D_Ch]["IS_A_M_Khedmat"].ToString(),
                                      dtOld_Factor_Khedmat.Rows[D_Ch]["ID_tbl_F_Aglm_Khed"].ToString());
                }

                #endregion

                // Loads every cost row of this invoice into dtOld_hazine.
                dtOld_hazine = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Haz_F", ID_tbl_PFF_KHed1, GlobalVars.Global_ID_tbl_SalMaly,
                                                       "and Type_tbl_F=N'tbl_PFF_KHed' and ID_tbl_F=" + ID_tbl_PFF_KHed1.ToString(), "frmPish_Forosh_Khedmat");

                #region خواندن هزینه های توسط شرکت در فاکتور
                // The same query is narrowed to rows with P_Sh=N'True', which this form shows as
                // costs borne by the company.
                dthazine_By_Company = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Haz_F", ID_tbl_PFF_KHed1,
                                             GlobalVars.Global_ID_tbl_SalMaly, "and P_Sh=N'True' and Type_tbl_F=N'tbl_PFF_KHed' and ID_tbl_F=" +
                                             ID_tbl_PFF_KHed1.ToString(), "frmPish_Forosh_Khedmat");
                // Defaults to "0" when there are no such rows; otherwise it takes Jam_Mbg_DarAmad
                // from the first row.
                txtHazine_Factor_By_Company.Text = "0";
                if (dthazine_By_Company.Rows.Count > 0)
                {
                    txtHazine_Factor_By_Company.Text = dthazine_By_Company.Rows[0]["Jam_Mbg_DarAmad"].ToString();   // جمع هزینه های اضافی در جدول درآمد
                }
                #endregion


                #region محاسبات اعداد در گرید
                // The handlers are called directly with null sender and arguments to rerun the
                // grid totals and then the invoice commission on the loaded data.
                DG_F_CellEndEdit(null, null);

                txtPors_Mbg_Leave(null, null); // محاسبات پورسانت فاکتور
                #endregion


            }
            catch (Exception ex)
            {
                // Any failure while loading, such as a missing row, a bad cast or a parse error,
                // is shown here, and the controls keep whatever was filled before it.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Runs after an update. It reloads the invoice tables (header and lines, last update,
        /// costs, attachments) for the id in ID_tbl_PFF_KHed1 without refilling the controls or the
        /// grid, then calls Check_After_Load.
        /// </summary>
        private void Load_Dt_Forosh_Khedmat_After_Update(long ID_tbl_F2)
        {
            try
            {
             

                cmbNumber_Factor.Enabled = false;

                #region خواندن اطلاعات فاکتور

                dtOld_Factor_Khedmat = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF_KHed_To_Print",
                                        "Load_Pf", ID_tbl_PFF_KHed1, GlobalVars.Global_ID_tbl_SalMaly, "AND tbl_F_Aglm_Khed.ID_tbl_F=" + ID_tbl_PFF_KHed1.ToString(), "frmPish_Forosh_Khedmat");

                // No rows means the invoice no longer exists. The message says it was deleted by
                // another form.
                if (!(dtOld_Factor_Khedmat.Rows.Count > 0))
                {
                    MsgBox.ShowMessage(0, ".فاکتور پیش فروش خدمت توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // The flag is set before Close() so that code run during closing can tell this
                    // path apart, and the return skips the remaining loads.
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    this.Close();
                    return;
                }

                dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public",
                                        "Select_Last_Up", ID_tbl_PFF_KHed1, GlobalVars.Global_ID_tbl_SalMaly, "tbl_PFF_KHed", "frmPish_Forosh_Khedmat");
                #endregion

                #region تعیین هزینه های فاکتور

                // Cost rows are reloaded into dtOld_hazine; unlike the full load, the
                // company-borne subset is not read here.
                dtOld_hazine = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Haz_F", ID_tbl_PFF_KHed1, GlobalVars.Global_ID_tbl_SalMaly,
                                                       "and Type_tbl_F=N'tbl_PFF_KHed' and ID_tbl_F=" + ID_tbl_PFF_KHed1.ToString(), "frmPish_Forosh_Khedmat");

                #endregion

                #region تعیین پیوست های فاکتور

                // Same rebuild as in the full load: six positional columns, and loaded files are
                // marked "Yes" with an empty path.
                GlobalVars.dtPeyvast_Factors = null;
                GlobalVars.dtPeyvast_Factors = new DataTable();
                GlobalVars.dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(System.String));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(System.String));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(byte[]));
                GlobalVars.dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(System.String));
                GlobalVars.dtPeyvast_Factors.Columns.Add("ExistFile", typeof(System.String));
                GlobalVars.dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(System.String));

                dtSearch = Pish_Forosh_Khedmat_class.select("select * from tbl_Files_F where ID_tbl_F=" + ID_tbl_PFF_KHed1.ToString() + " and Type_tbl_F=N'tbl_PFF_KHed'");
                DataRow dr2;
                for (int D_Ch2 = 0; D_Ch2 < dtSearch.Rows.Count; D_Ch2++)
                {
                    dr2 = GlobalVars.dtPeyvast_Factors.NewRow();
                    GlobalVars.dtPeyvast_Factors.Rows.Add(dr2);

                    GlobalVars.dtPeyvast_Factors.Rows[D_Ch2][0] = dtSearch.Rows[D_Ch2]["Desc_Files_F"].ToString();
                    GlobalVars.dtPeyvast_Factors.Rows[D_Ch2][1] = dtSearch.Rows[D_Ch2]["Extention_Files_F"].ToString();
                    GlobalVars.dtPeyvast_Factors.Rows[D_Ch2][2] = (byte[])dtSearch.Rows[D_Ch2]["Byte_Files_F"];
                    GlobalVars.dtPeyvast_Factors.Rows[D_Ch2][3] = dtSearch.Rows[D_Ch2]["ID_tbl_Files_F"].ToString();
                    GlobalVars.dtPeyvast_Factors.Rows[D_Ch2][4] = "Yes";
                    GlobalVars.dtPeyvast_Factors.Rows[D_Ch2][5] = "";
                }

                #endregion

                // Runs only after all the tables above are refreshed, and only when the invoice
                // still exists.
                Check_After_Load();

            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #region جستجو

        /// <summary>
        /// Puts the service list for the search grid into dtSearch. The filter comes from txtSearch
        /// rather than from the parameter, and the columns are aliased with a _DGSearch suffix.
        /// </summary>
        private void Show_Khedmat_List(string Name_Khedmat)
        {
            try
            {
                // An empty or blank search box returns every service, with no WHERE clause.
                if (txtSearch.Text.Trim() == "")
                {
                    dtSearch = khedmat_class.select("select ID_tbl_Khedmat as ID_tbl_Khedmat_DGSearch,\r\n" +
                                              "                                                      Name_Khedmat as Name_Khedmat_DGSearch,\r\n" +
                                              "                                                      Cde_Khedmat as Cde_Khedmat_DGSearch,\r\n" +
                                              "                                                      Shenase_Khedmat\r\n" +

                                              "                                                      from tbl_Khedmat");
                }
                else
                {
                    // Doubling single quotes keeps the N'...' literal intact; for example, O'Neil
                    // becomes O''Neil. Any % or _ typed by the user still acts as a LIKE wildcard.
                    string Search_Text = txtSearch.Text.Trim().Replace("'", "''");
                    dtSearch = khedmat_class.select("select ID_tbl_Khedmat as ID_tbl_Khedmat_DGSearch,\r\n" +
                                                          "                                                      Name_Khedmat as Name_Khedmat_DGSearch,\r\n" +
                                                          "                                                      Cde_Khedmat as Cde_Khedmat_DGSearch,\r\n" +
                                                          "                                                      Shenase_Khedmat\r\n" +

                                                          "                                                      from tbl_Khedmat\r\n" +
                                                          "                                                      where (Name_Khedmat LIKE N'%" + Search_Text + "%' OR Cde_Khedmat LIKE N'%" + Search_Text + "%' OR Shenase_Khedmat LIKE N'%" + Search_Text + "%')");
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        /// <summary>
        /// Proposes the next invoice number as the largest N_PFF_KHed in the current fiscal year
        /// plus one, then moves focus to the account combo.
        /// </summary>
        private void Create_Number_Factor()
        {
            try
            {
                dtSearch = s1_class.select("select MAX(N_PFF_KHed) AS Last_N_PFF_KHed from tbl_PFF_KHed where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // MAX over no rows returns one NULL row, which reads as "", so the first invoice
                // of a year gets "1". If the last number is 41, the proposal is 42.
                if (dtSearch.Rows.Count <= 0) cmbNumber_Factor.Text = "1"; else if (dtSearch.Rows[0]["Last_N_PFF_KHed"].ToString() == "") cmbNumber_Factor.Text = "1"; else cmbNumber_Factor.Text = (long.Parse(dtSearch.Rows[0]["Last_N_PFF_KHed"].ToString()) + 1).ToString();
                cmbTarafHesab_Factor.Focus();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #region بخش طرف حساب

        #region مقدار دهی اولیه و چک کردن بودن اطلاعات
        /// <summary>
        /// Seeds the shared globals from the current account controls, opens the customer picker
        /// modally, and copies the chosen name, group, code and ID back. If the dialog leaves the
        /// globals unchanged, the controls get their old values back.
        /// </summary>
        private void cmbTarafHesab_Factor_DropDown(object sender, EventArgs e)
        {
            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbTarafHesab_Factor.Text;
            ClassLayer.GlobalVars.Global_NameGroup_TarafHesab=txtDev_Group_TarafHesab.Text;
            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = txtDev_Code_TarafHesab.Text;
            ClassLayer.GlobalVars.Global_ID_tbl=tID_tbl_TarafHesab.Text;
            ClassLayer.GlobalVars.Global_Search_Str = txtDev_Code_TarafHesab.Text;
            frmSearch_Select_Tafsil1 f = new frmSearch_Select_Tafsil1("frmPish_Forosh_Khedmat", "tbl_TarafHesab(Moshatry)", "", "Focus_On_Code");
            // The dialog is placed right-aligned under the combo. For example, with Right at 500
            // and a dialog width of 300, its left edge is at x 200, 2 pixels below the combo. The
            // point is then converted from the form's client coordinates to the screen.
            Point _Point = new Point(cmbTarafHesab_Factor.Right - f.Width, cmbTarafHesab_Factor.Bottom + 2);
            Point _PointToScreen = this.PointToScreen(_Point);
            f.Location = _PointToScreen;
            f.ShowDialog();

            // Setting the text raises TextChanged, which now finds a match with the global name
            // and takes the matching branch instead of clearing the fields. The next lines write
            // the same values again.
            cmbTarafHesab_Factor.Text= ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
            txtDev_Group_TarafHesab.Text = ClassLayer.GlobalVars.Global_NameGroup_TarafHesab;
            txtDev_Code_TarafHesab.Text = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
            tID_tbl_TarafHesab.Text = ClassLayer.GlobalVars.Global_ID_tbl;
            cmbNumber_Factor.Focus();
        }

        /// <summary>
        /// Enter opens the same customer picker as the drop-down, with the same seeding and
        /// read-back of the globals.
        /// </summary>
        private void cmbTarafHesab_Factor_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbTarafHesab_Factor.Text;
                    ClassLayer.GlobalVars.Global_NameGroup_TarafHesab = txtDev_Group_TarafHesab.Text;
                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = txtDev_Code_TarafHesab.Text;
                    ClassLayer.GlobalVars.Global_ID_tbl = tID_tbl_TarafHesab.Text;
                    ClassLayer.GlobalVars.Global_Search_Str = txtDev_Code_TarafHesab.Text;
                    frmSearch_Select_Tafsil1 f = new frmSearch_Select_Tafsil1("frmPish_Forosh_Khedmat", "tbl_TarafHesab(Moshatry)", "", "Focus_On_Code");
                    Point _Point = new Point(cmbTarafHesab_Factor.Right - f.Width, cmbTarafHesab_Factor.Bottom + 2);
                    Point _PointToScreen = this.PointToScreen(_Point);
                    f.Location = _PointToScreen;
                    f.ShowDialog();

                    cmbTarafHesab_Factor.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                    txtDev_Group_TarafHesab.Text = ClassLayer.GlobalVars.Global_NameGroup_TarafHesab;
                    txtDev_Code_TarafHesab.Text = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                    tID_tbl_TarafHesab.Text = ClassLayer.GlobalVars.Global_ID_tbl;
                    cmbNumber_Factor.Focus();
                }


                // Keyboard cut and paste are blocked, so the name cannot be pasted in or cut out
                // with Ctrl+X or Ctrl+V.
                if (e.Control && (e.KeyCode == Keys.X || e.KeyCode == Keys.V)) e.SuppressKeyPress = true;

            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        /// <summary>
        /// Tells a chosen account from free text by comparing the combo text with the last name
        /// stored in the global.
        /// </summary>
        private void cmbTarafHesab_Factor_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Typed text that differs from the stored name drops the link to an account: the
                // ID becomes "0", the code is cleared, the group shows "<not selected>", and
                // chkSave_TarafHesab is checked.
                if (cmbTarafHesab_Factor.Text != ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl)
                {
                    tID_tbl_TarafHesab.Text = "0";
                    txtDev_Code_TarafHesab.Text = "";
                    txtDev_Group_TarafHesab.Text = "<انتخاب نشده>";
                    chkSave_TarafHesab.Checked = true;
                }
                else
                    if (cmbTarafHesab_Factor.Text == ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl)
                    {
                        // When the text matches again, for example after the dialog returns, the
                        // group, code and ID are restored from the globals and the save box is
                        // cleared.
                        txtDev_Group_TarafHesab.Text = ClassLayer.GlobalVars.Global_NameGroup_TarafHesab;
                        txtDev_Code_TarafHesab.Text = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        tID_tbl_TarafHesab.Text = ClassLayer.GlobalVars.Global_ID_tbl;
                        chkSave_TarafHesab.Checked = false;
                    }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion

        #region بخش بازاریاب
        #region مقدار دهی اولیه و چک کردن بودن اطلاعات

        /// <summary>
        /// Space opens the employee picker for cmbTarafHesab_Moj, and Enter moves focus to
        /// cmbBazaryab. Backspace, Delete, Ctrl+X and Ctrl+V are suppressed, so together with the
        /// KeyPress filter the text changes mainly through the dialog.
        /// </summary>
        private void cmbTarafHesab_Moj_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    // The search string is cleared so the picker starts with no filter; the
                    // current name and ID are passed through the globals.
                    ClassLayer.GlobalVars.Global_Search_Str = "";
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbTarafHesab_Moj.Text.Trim();
                    ClassLayer.GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab_Moj.Text.Trim();
                    frmSearch_Select_Tafsil1 f = new frmSearch_Select_Tafsil1("frmForosh_Khedmat", "tbl_TarafHesab(Karmand)", "", "Focus_On_Code");
                    // Unlike the customer picker, this dialog is aligned to the combo's left edge.
                    Point _Point = new Point(cmbTarafHesab_Moj.Left, cmbTarafHesab_Moj.Bottom + 2);
                    Point _PointToScreen = this.PointToScreen(_Point);
                    f.Location = _PointToScreen;
                    f.ShowDialog();
                    cmbTarafHesab_Moj.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                    txtID_tbl_TarafHesab_Moj.Text = ClassLayer.GlobalVars.Global_ID_tbl;
                }

                if (e.KeyCode == Keys.Return) cmbBazaryab.Focus();

                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                {
                    e.SuppressKeyPress = true;
                }

                if (e.Control && (e.KeyCode == Keys.X || e.KeyCode == Keys.V)) e.SuppressKeyPress = true;

            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Drop-down opens the same employee picker as Space and writes the returned name and ID
        /// back to the combo and the hidden ID box.
        /// </summary>
        private void cmbTarafHesab_Moj_DropDown(object sender, EventArgs e)
        {
            try
            {
                ClassLayer.GlobalVars.Global_Search_Str = "";
                ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbTarafHesab_Moj.Text.Trim();
                ClassLayer.GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab_Moj.Text.Trim();
                frmSearch_Select_Tafsil1 f = new frmSearch_Select_Tafsil1("frmForosh_Khedmat", "tbl_TarafHesab(Karmand)", "", "Focus_On_Code");
                Point _Point = new Point(cmbTarafHesab_Moj.Left, cmbTarafHesab_Moj.Bottom + 2);
                Point _PointToScreen = this.PointToScreen(_Point);
                f.Location = _PointToScreen;
                f.ShowDialog();
                

                cmbTarafHesab_Moj.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                txtID_tbl_TarafHesab_Moj.Text = ClassLayer.GlobalVars.Global_ID_tbl;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion
        /// <summary>
        /// Marks as handled every character that is a digit, control, letter, punctuation,
        /// separator, surrogate or symbol. Only characters outside all these categories, such as
        /// combining marks, reach the box.
        /// </summary>
        private void cmbTarafHesab_Moj_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar)) e.Handled = true;
            else if (Char.IsControl(e.KeyChar)) e.Handled = true;
            else if (Char.IsLetter(e.KeyChar)) e.Handled = true;
            else if (Char.IsPunctuation(e.KeyChar)) e.Handled = true;
            else if (Char.IsSeparator(e.KeyChar)) e.Handled = true;
            else if (Char.IsSurrogate(e.KeyChar)) e.Handled = true;
            else if (Char.IsSymbol(e.KeyChar)) e.Handled = true;
            else e.Handled = false;
        }
        #endregion

    }
}
