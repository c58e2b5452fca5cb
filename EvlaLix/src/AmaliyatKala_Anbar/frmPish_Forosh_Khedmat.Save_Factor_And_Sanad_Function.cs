/*
 * Saves a service pre-sale invoice and everything attached to it as one unit of work. It validates
 * the form and checks that the invoice number is unused in the current fiscal year. It then fills
 * Pish_Forosh_Khedmat_class from the controls and inserts the header, reads back its identity, and
 * inserts each grid row through Aglam_Factor_class linked to that identity. The marketer share,
 * the attachments from GlobalVars.dtPeyvast_Factors and a log entry follow, then
 * DataAccessLayer.objTrans is committed. Any failure is turned into an exception whose handler
 * resets state and rolls back, and Save_Final_Factor tells callers "Is_Saved" or "Not_Saved".
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DataLayer;
using System.Data.SqlClient;
using FarsiMessageBox;
using ClassLayer;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmPish_Forosh_Khedmat : Form
    {
        /// <summary>
        /// Returns true only after the commit succeeds; returns false on failed validation, a
        /// duplicate number or any exception.
        /// </summary>
        private bool Save_Factor_And_Sanad_Function()
        {
            try
            {
                // Both checks run before anything is inserted, so these early returns leave
                // nothing to roll back; the finally block still closes con1.
                if (Check_Factor() == false)
                {
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }
                if (Check_TextBoxs() == false)
                {
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }
                // Uniqueness is scoped to the invoice number plus the current fiscal year. A
                // non-numeric number makes long.Parse throw, which lands in the catch block.
                dtSearch = Pish_Forosh_Khedmat_class.select("select N_PFF_KHed from tbl_PFF_KHed where N_PFF_KHed=" + long.Parse(cmbNumber_Factor.Text.Trim()) + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".شماره فاکتور تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // Create_Number_Factor is called before returning, so the form is refreshed
                    // after the duplicate warning.
                    Create_Number_Factor();
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }

                Pish_Forosh_Khedmat_class._Type_tbl_F = "tbl_PFF_KHed";
                Pish_Forosh_Khedmat_class._ID_tbl_FF_KHed = 0;
                Pish_Forosh_Khedmat_class._N_PFF_KHed = long.Parse(cmbNumber_Factor.Text.Trim());
                Pish_Forosh_Khedmat_class._ID_tbl_TarafHesab = long.Parse(tID_tbl_TarafHesab.Text.Trim());
                Pish_Forosh_Khedmat_class._CoeBranch_TarafHesab = txtCoeBranch_TarafHesab.Text.Trim();

                // These fields live on an object that outlives this call, so they are reset here
                // and set only when the header-level referrer applies.
                Pish_Forosh_Khedmat_class._ID_tbl_TarafHesab_Moj = 0;
                Pish_Forosh_Khedmat_class._Pors_Mbg = 0;

                // The header referrer is used only under rdo1 and with a positive id. The rdo2
                // case is handled per row in the loop below.
                if (rdo1.Checked == true && long.Parse(txtID_tbl_TarafHesab_Moj.Text.Trim()) > 0)
                {
                    Pish_Forosh_Khedmat_class._ID_tbl_TarafHesab_Moj = long.Parse(txtID_tbl_TarafHesab_Moj.Text.Trim());
                    Pish_Forosh_Khedmat_class._Pors_Mbg = double.Parse(txtPors_Mbg.Text.Trim().Replace(",", ""));
                }

                Pish_Forosh_Khedmat_class._rdo1 = rdo1.Checked;
                Pish_Forosh_Khedmat_class._rdo2 = rdo2.Checked;
                // Replace strips thousands separators before parsing, e.g. "1,250,000" becomes
                // 1250000.
                Pish_Forosh_Khedmat_class._Tkh_N_PFF_KHed = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                Pish_Forosh_Khedmat_class._Tkh_K_PFF_KHed = 0;
                // The total discount is the row discounts plus the cash discount, e.g. 30,000 +
                // 20,000 = 50,000.
                Pish_Forosh_Khedmat_class._Tkh_A_PFF_KHed = double.Parse(txtMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));

                Pish_Forosh_Khedmat_class._JM_PFF_KHed = double.Parse(txtMablagh_Maliyat.Text.Trim().Replace(",", ""));
                Pish_Forosh_Khedmat_class._JAv_PFF_KHed = double.Parse(txtMablagh_Avarez.Text.Trim().Replace(",", ""));
                Pish_Forosh_Khedmat_class._J_Hz_PFF_KHed = double.Parse(txtHazine_Factor_By_Company.Text.Trim().Replace(",", ""));
                Pish_Forosh_Khedmat_class._J_PFF_KHed = double.Parse(txtCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                Pish_Forosh_Khedmat_class._BG_PFF_KHed = double.Parse(txtBagimande.Text.Trim().Replace(",", ""));

                // Both the main and the secondary totals are taken from the same quantity textbox.
                Pish_Forosh_Khedmat_class._J_Tedad_Asli_PFF_KHed = long.Parse(txtKol_Tedad.Text.Trim());
                Pish_Forosh_Khedmat_class._J_Tedad_Farei_PFF_KHed = long.Parse(txtKol_Tedad.Text.Trim());

                Pish_Forosh_Khedmat_class._Dc_PFF_KHed = txtDesc_Factor.Text.Trim();
                Pish_Forosh_Khedmat_class._Dt_PFF_KHed = txtDate_Factor.Text;

                string[] D_Date;
                // The creation stamp is expected as date_time. Without an underscore, D_Date[1]
                // throws IndexOutOfRangeException, which the catch block handles.
                D_Date = txtDate_Create.Text.Split('_');
                Pish_Forosh_Khedmat_class._Dt_C_PFF_KHed = D_Date[0];
                Pish_Forosh_Khedmat_class._Tm_C_PFF_KHed = D_Date[1];

                Pish_Forosh_Khedmat_class._Conred_PFF_KHed = chkFactor_Controled.Checked;
                Pish_Forosh_Khedmat_class._IS_PR = "چاپ نشده";
                Pish_Forosh_Khedmat_class._Number_Garardad = txtNumber_Garardad.Text.Trim();

                // An empty marketer textbox is stored as 0 instead of being parsed.
                Pish_Forosh_Khedmat_class._ID_tbl_Bzy = txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" ? long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()) : 0;
                Pish_Forosh_Khedmat_class._Prsnt_Bzy = 0;
                Pish_Forosh_Khedmat_class._Pdsh_Bzy = 0;
                // The user id comes from the first row of the permission table, so that table must
                // have at least one row.
                Pish_Forosh_Khedmat_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                // A false return is converted into a bare exception, so the catch block shows its
                // default message and rolls back.
                if (Pish_Forosh_Khedmat_class.Insert_Taransaction() == false)
                    throw new Exception();
                //----- IDENTITY 1
                dtSearch = Pish_Forosh_Khedmat_class.select_Taransaction("select ID_tbl_PFF_KHed from tbl_PFF_KHed where N_PFF_KHed=" + long.Parse(cmbNumber_Factor.Text.Trim()) + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                // The number and fiscal year were just shown to be unused, so this lookup finds
                // the header inserted above.
                ID_tbl_PFF_KHed1 = long.Parse(dtSearch.Rows[0]["ID_tbl_PFF_KHed"].ToString());
                // Tedad_Radif_Str is indexed in step with the grid rows, so it must hold one entry
                // per row in the same order.
                for (int i = 0; i < (DG_F.Rows.Count); i++)
                {
                    Aglam_Factor_class._ID_tbl_Khedmat = long.Parse(DG_F["ID_tbl_Khedmat", i].Value.ToString().Trim());
                    Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(DG_F["ID_tblVahede_Kala", i].Value.ToString().Trim());
                    Aglam_Factor_class._Tedad = Tedad_Radif_Str[i];
                    Aglam_Factor_class._Fi_Bed_Haz = double.Parse(DG_F["P_F_Khedmat", i].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Ba_Takh = double.Parse(DG_F["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Ba_Haz = double.Parse(DG_F["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._M_T_Radf_K = double.Parse(DG_F["Takhfif_Radif_Megdar_Khedmat", i].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._D_T_Radf_K = double.Parse(DG_F["Takhfif_Radif_Darsad_Khedmat", i].Value.ToString().Trim());

                    // Tax and charge amounts are rounded to whole values. Math.Round uses banker's
                    // rounding, e.g. 1234.5 becomes 1234 and 1235.5 becomes 1236.
                    Aglam_Factor_class._MA_Radf_K = Math.Round(double.Parse(DG_F["MA_Radf_K", i].Value.ToString().Trim()));
                    Aglam_Factor_class._Mbg_MA_Radf_K = Math.Round(double.Parse(DG_F["Mbg_MA_Radf_K", i].Value.ToString().Trim()));
                    Aglam_Factor_class._AV_Radf_K = Math.Round(double.Parse(DG_F["AV_Radf_K", i].Value.ToString().Trim()));
                    Aglam_Factor_class._Mbg_AV_Radf_K = Math.Round(double.Parse(DG_F["Mbg_AV_Radf_K", i].Value.ToString().Trim()));
                    Aglam_Factor_class._V_Asl = Tedad_Radif_Str[i];
                    Aglam_Factor_class._V_Fare = Tedad_Radif_Str[i];
                    Aglam_Factor_class._M_KHLS = Math.Round(double.Parse(DG_F["Mablagh_Khales_Radif", i].Value.ToString().Trim().Replace(",", "")));

                    Aglam_Factor_class._ID_tbl_TarafHesab_Moj_Rdf = 0;
                    Aglam_Factor_class._Pors_Dr_Rdf = 0;
                    Aglam_Factor_class._Pors_Mbg_Rdf = 0;

                    // Row-level referrer data is stored only under rdo2 and with a non-zero id;
                    // otherwise the zeros set just above remain.
                    if (rdo2.Checked == true && long.Parse(DG_F["ID_tbl_TarafHesab_Moj_Rdf", i].Value.ToString().Trim()) != 0)
                    {
                        Aglam_Factor_class._ID_tbl_TarafHesab_Moj_Rdf = long.Parse(DG_F["ID_tbl_TarafHesab_Moj_Rdf", i].Value.ToString().Trim());
                        Aglam_Factor_class._Pors_Dr_Rdf = double.Parse(DG_F["Pors_Dr_Rdf", i].Value.ToString().Trim());
                        Aglam_Factor_class._Pors_Mbg_Rdf = double.Parse(DG_F["Pors_Mbg_Rdf", i].Value.ToString().Trim());
                    }
                    // Every row points back to the header identity read above.
                    Aglam_Factor_class._ID_tbl_F = ID_tbl_PFF_KHed1;
                    Aglam_Factor_class._Type_tbl_F = "tbl_PFF_KHed";
                    if (Aglam_Factor_class.Insert_Taransaction() == false)
                        throw new Exception();

                    //----- IDENTITY 2
                    dtSearch = Aglam_Factor_class.select_Taransaction("select ID_tbl_F_Aglm_Khed from tbl_F_Aglm_Khed where ID_tbl_F=" + ID_tbl_PFF_KHed1 + " AND Type_tbl_F=N'tbl_PFF_KHed' AND tbl_F_Aglm_Khed.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_F_Aglm_Khed desc");
                    // The newest row id for this header is written into the grid, so each grid row
                    // ends up holding its stored id.
                    DG_F["ID_tbl_F_Aglm_Khed", i].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm_Khed"].ToString();

                }

                // The marketer share is recorded only when the id is non-empty, not "0" and parses
                // to a non-zero value.
                if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && txtID_tbl_TarafHesab_Bzy.Text.Trim() != "0" && long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()) != 0)
                    if (Sabat_Darsad_Forosh_Bazaryab1() == false)
                        throw new Exception();

                int c = 0;

                // A null attachment table means there are no files, and that step is skipped.
                if (GlobalVars.dtPeyvast_Factors != null)
                {
                    c = GlobalVars.dtPeyvast_Factors.Rows.Count;

                    for (int i = 0; i < c; i++)
                    {
                        files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                        files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                        // The cast requires a byte array in each row; a DBNull value would throw
                        // InvalidCastException.
                        files_F_class._Byte_Files_F = ((byte[])GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"]);
                        files_F_class._ID_tbl_F = ID_tbl_PFF_KHed1;
                        files_F_class._Type_tbl_F = "tbl_PFF_KHed";

                        if (files_F_class.insert_Taransaction() == false)
                            throw new Exception();
                    }
                }

                // The description is cleared first because log_class keeps its value between
                // saves.
                log_class._Log_Description = "";
                log_class._Log_Description += "*ثبت فاکتور پیش فروش خدمت*" + Environment.NewLine;
                log_class._Log_Description += "شماره فاکتور : " + cmbNumber_Factor.Text + Environment.NewLine;
                log_class._Log_Description += "طرفحساب : " + cmbTarafHesab_Factor.Text + Environment.NewLine;
                log_class._Log_Description += "مبلغ فاکتور : " + txtCount_Kol_Mablagh2.Text + Environment.NewLine;

                string Str_Radif = "";

                // Each line adds the service name, quantity and discounted price from
                // dtOld_Factor_Khedmat, separated by "_".
                for (int i = 0; i < dtOld_Factor_Khedmat.Rows.Count; i++)
                {
                    Str_Radif += dtOld_Factor_Khedmat.Rows[i]["Name_Khedmat"].ToString() + " " + dtOld_Factor_Khedmat.Rows[i]["Tedad"].ToString() + "عدد " + dtOld_Factor_Khedmat.Rows[i]["Fi_Ba_Takh"].ToString() + "مبلغ _ ";
                }

                log_class._Log_Description += Str_Radif;
                log_class._Form_Name = "فرم فاکتور پیش فروش خدمت";

                // A failed log insert also throws, so it sends control to the rollback path.
                if (log_class.insert1() == false)
                    throw new Exception();

                // The transaction is nulled after the commit, so the null check in the catch block
                // sees that nothing is pending.
                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;

                btnConvert_To_Factor_Forosh.Enabled = true;
                // The saved invoice is reloaded by its new identity.
                Load_Dt_Forosh_Khedmat_After_Update(ID_tbl_PFF_KHed1);
                Save_Final_Factor = "Is_Saved";

                LState.Text = "فاکتور پیش فروش خدمت ثبت گردید.";
                return true;


            }
            catch (Exception ex)
            {
                // Conversion to a sales invoice stays disabled while the save has not succeeded.
                btnConvert_To_Factor_Forosh.Enabled = false;
                this.Cursor = Cursors.Default;
                LState.Text = "خطا در ثبت اطلاعات.";

                Save_Final_Factor = "Not_Saved";

                // The header id is cleared so later code never uses the id of a rolled-back
                // header.
                ID_tbl_PFF_KHed1 = 0;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                // The guard skips the rollback when no transaction is open.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }

                return false;
            }
            finally
            {
                // This runs on every exit path, including the early validation returns inside try.
                DataAccessLayer.con1.Close();
            }


        }

    }
}
