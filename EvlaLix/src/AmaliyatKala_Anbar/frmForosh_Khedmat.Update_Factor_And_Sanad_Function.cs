/*
 * Saves an edit to an existing service sales invoice and rebuilds its accounting voucher as one
 * unit of work. Update_Factor_And_Sanad_Function first runs Check_Factor and Check_TextBoxs, then
 * rewrites the invoice header, its grid rows and its attachments. It then updates the voucher
 * header, deletes the voucher lines this invoice created earlier, and posts fresh debit and credit
 * lines built from the form's totals, the dtSetting_Hesab account settings and the company-charge
 * table. After the log entry it commits DataAccessLayer.objTrans; any step that reports false is
 * turned into an exception so the catch rolls the transaction back. After the commit it refreshes
 * form state and sends whichever SMS and email notices the settings enable.
 */
using DevComponents.DotNetBar;
using FarsiMessageBox;
using Microsoft.Win32.TaskScheduler;
using System;
using System.IO;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Media;
using System.Net.Mail;
using ClassLayer;
using System.Timers;
using CrystalDecisions.Shared;
using DataLayer;
using System.Drawing.Imaging;
using EvlaLix.Properties;
using CrystalDecisions.CrystalReports.Engine;
using System.Linq;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Xml .XPath;
using System.Xml;
using DorlaRex;
using Newtonsoft.Json;
using System.IO.Compression;
using System.Net.Http;
using Dropbox.Api;
using Dropbox.Api.Files;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmForosh_Khedmat : Form
    {

        #region ======================================================================== اجرای دکمه
        /// <summary>
        /// Returns true only when everything up to the commit and the post-commit reload succeeded;
        /// the result is also mirrored in Save_Final_Factor ("Is_Saved" or "Not_Saved") and in the
        /// LState status label. It depends on form state that must already be loaded for the open
        /// invoice: ID_tbl_FF_KHed1, Variable_ID_tbl_S1, dt_Old_S, dtSetting_Hesab,
        /// dthazine_By_Company, dtOld_Factor_Khedmat and Tedad_Radif_Str.
        /// </summary>
        bool Update_Factor_And_Sanad_Function()
        {
            bool Stat = false;
            try
            {
                // The two validation checks run before any write, so a failed check returns
                // without touching the database. The finally block still closes
                // DataAccessLayer.con1 on these early returns.
                if (Check_Factor() == false)
                {
                    this.Save_Final_Factor = "Not_Saved";
                    return false;
                }
                if (Check_TextBoxs() == false)
                {
                    this.Save_Final_Factor = "Not_Saved";
                    return false;
                }

                #region ==================== Save Main Factor
                //======== 1
                Forosh_Khedmat_class._ID_tbl_TarafHesab = long.Parse(tID_tbl_TarafHesab.Text.Trim());
                // The text boxes hold grouped amounts such as 1,250,000, so every amount below has
                // its commas removed before double.Parse. IDs and counts are parsed as they stand,
                // so they must be plain digits.
                Forosh_Khedmat_class._CoeBranch_TarafHesab = txtCoeBranch_TarafHesab.Text.Trim();
                // The invoice-level commission fields default to zero and are filled only in
                // invoice-level mode (rdo1) with a commission party set. Because of the
                // short-circuit &&, txtID_tbl_TarafHesab_Moj is parsed only when rdo1 is checked.
                Forosh_Khedmat_class._ID_tbl_TarafHesab_Moj = 0;
                Forosh_Khedmat_class._Pors_Mbg = 0;
                if (rdo1.Checked == true && long.Parse(txtID_tbl_TarafHesab_Moj.Text.Trim()) > 0)
                {
                    Forosh_Khedmat_class._ID_tbl_TarafHesab_Moj = long.Parse(txtID_tbl_TarafHesab_Moj.Text.Trim());
                    Forosh_Khedmat_class._Pors_Mbg = double.Parse(txtPors_Mbg.Text.Trim().Replace(",", ""));
                }
                Forosh_Khedmat_class._rdo1 = rdo1.Checked;
                Forosh_Khedmat_class._rdo2 = rdo2.Checked;
                Forosh_Khedmat_class._Tkh_N_FF_KHed = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                Forosh_Khedmat_class._Tkh_K_FF_KHed = 0;
                // The total discount stored on the header is the sum of the row discounts and the
                // invoice's cash discount. For example, 30,000 of row discounts plus 50,000 cash
                // discount is stored as 80,000, while the cash part alone goes into _Tkh_N_FF_KHed
                // above.
                Forosh_Khedmat_class._Tkh_A_FF_KHed = double.Parse(txtMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                Forosh_Khedmat_class._JM_FF_KHed = double.Parse(txtMablagh_Maliyat.Text.Trim().Replace(",", ""));
                Forosh_Khedmat_class._JAv_FF_KHed = double.Parse(txtMablagh_Avarez.Text.Trim().Replace(",", ""));
                Forosh_Khedmat_class._J_Hz_FF_KHed = double.Parse(txtHazine_Factor_By_Company.Text.Trim().Replace(",", ""));
                Forosh_Khedmat_class._J_FF_KHed = double.Parse(txtCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                Forosh_Khedmat_class._BG_FF_KHed = double.Parse(txtBagimande.Text.Trim().Replace(",", ""));
                Forosh_Khedmat_class._J_Tedad_Asli_FF_KHed = long.Parse(txtKol_Tedad.Text.Trim());
                Forosh_Khedmat_class._J_Tedad_Farei_FF_KHed = long.Parse(txtKol_Tedad.Text.Trim());
                Forosh_Khedmat_class._Dc_FF_KHed = txtDesc_Factor.Text.Trim();
                Forosh_Khedmat_class._Dt_FF_KHed = txtDate_Factor.Text;
                Forosh_Khedmat_class._Conred_FF_KHed = chkFactor_Controled.Checked;
                Forosh_Khedmat_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                Forosh_Khedmat_class._ID_tbl_Bzy = long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim());
                Forosh_Khedmat_class._Prsnt_Bzy = 0;
                Forosh_Khedmat_class._Pdsh_Bzy = 0;
                Forosh_Khedmat_class._Number_Garardad = txtNumber_Garardad.Text.Trim();

                // The acting user is taken from the first row of GlobalVars.dtPermissionUser, so
                // that table must hold at least one row.
                Forosh_Khedmat_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                // The header update is keyed by ID_tbl_FF_KHed1. A false return becomes an
                // exception so that control reaches the catch, which rolls back
                // DataAccessLayer.objTrans if it is set.
                Forosh_Khedmat_class._ID_tbl_FF_KHed = this.ID_tbl_FF_KHed1;
                if (Forosh_Khedmat_class.Update_Taransaction() == false)
                    throw new Exception();
                // The last-update stamp is written by a separate call. It uses the current date
                // passed through Tarikh_Shamsi.miladi_to_shamsi and the current time as HH:mm:ss,
                // and the ID is assigned again before that call.
                Forosh_Khedmat_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(System.DateTime.Now);
                Forosh_Khedmat_class._Tm_Up = System.DateTime.Now.ToString("HH:mm:ss");
                Forosh_Khedmat_class._ID_tbl_FF_KHed = this.ID_tbl_FF_KHed1;
                if (Forosh_Khedmat_class.Update_LastUp_Taransaction() == false)
                    throw new Exception();

                //======== 3
                int jj;
                string H = "";

                // Each grid row is written back. An ID_tbl_F_Aglm_Khed of "0" marks a row added
                // during this edit, which is inserted; any other value is the key of a stored row,
                // which is updated. Tedad_Radif_Str is indexed by the same row number i, so it
                // must have an entry for every grid row.
                for (int i = 0; i < ((DataGridView)DG_F).Rows.Count; i++)
                {
                    if (((DataGridView)DG_F)["ID_tbl_F_Aglm_Khed", i].Value.ToString().Trim() == "0")
                    {
                        Aglam_Factor_class._ID_tbl_Khedmat = long.Parse(((DataGridView)DG_F)["ID_tbl_Khedmat",i].Value.ToString().Trim());
                        Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(((DataGridView)DG_F)["ID_tblVahede_Kala",i].Value.ToString().Trim());
                        Aglam_Factor_class._Tedad = Tedad_Radif_Str[i];
                        Aglam_Factor_class._Fi_Bed_Haz = double.Parse(((DataGridView)DG_F)["P_F_Khedmat",i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._Fi_Ba_Takh = double.Parse(((DataGridView)DG_F)["Fi_Ba_Takh",i].Value.ToString().Trim().Replace(",", ""));
                        // Both _Fi_Ba_Takh and _Fi_Ba_Haz are filled from the Fi_Ba_Takh column.
                        Aglam_Factor_class._Fi_Ba_Haz = double.Parse(((DataGridView)DG_F)["Fi_Ba_Takh",i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._M_T_Radf_K = double.Parse(((DataGridView)DG_F)["Takhfif_Radif_Megdar_Khedmat",i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._D_T_Radf_K = double.Parse(((DataGridView)DG_F)["Takhfif_Radif_Darsad_Khedmat",i].Value.ToString().Trim());
                        // Math.Round with no mode rounds halves to the even neighbour, so a tax
                        // value of 2.5 is stored as 2 and 3.5 as 4. The same applies to the other
                        // rounded row amounts.
                        Aglam_Factor_class._MA_Radf_K = Math.Round(double.Parse(((DataGridView)DG_F)["MA_Radf_K",i].Value.ToString().Trim()));
                        Aglam_Factor_class._Mbg_MA_Radf_K = Math.Round(double.Parse(((DataGridView)DG_F)["Mbg_MA_Radf_K",i].Value.ToString().Trim()));
                        Aglam_Factor_class._AV_Radf_K = Math.Round(double.Parse(((DataGridView)DG_F)["AV_Radf_K",i].Value.ToString().Trim()));
                        Aglam_Factor_class._Mbg_AV_Radf_K = Math.Round(double.Parse(((DataGridView)DG_F)["Mbg_AV_Radf_K",i].Value.ToString().Trim()));
                        Aglam_Factor_class._V_Asl = Tedad_Radif_Str[i];
                        Aglam_Factor_class._V_Fare = Tedad_Radif_Str[i];
                        Aglam_Factor_class._M_KHLS = Math.Round(double.Parse(((DataGridView)DG_F)["Mablagh_Khales_Radif",i].Value.ToString().Trim().Replace(",", "")));
                        Aglam_Factor_class._ID_tbl_TarafHesab_Moj_Rdf = 0;
                        Aglam_Factor_class._Pors_Dr_Rdf = 0;
                        Aglam_Factor_class._Pors_Mbg_Rdf = 0;
                        // Per-row commission values are kept only in row-level mode (rdo2) and
                        // only for rows whose commission party ID is not 0; otherwise the three
                        // fields stay at the zeros set just above.
                        if (rdo2.Checked == true && long.Parse(((DataGridView)DG_F)["ID_tbl_TarafHesab_Moj_Rdf",i].Value.ToString().Trim()) != 0)
                        {
                            Aglam_Factor_class._ID_tbl_TarafHesab_Moj_Rdf = long.Parse(((DataGridView)DG_F)["ID_tbl_TarafHesab_Moj_Rdf",i].Value.ToString().Trim());
                            Aglam_Factor_class._Pors_Dr_Rdf = double.Parse(((DataGridView)DG_F)["Pors_Dr_Rdf",i].Value.ToString().Trim());
                            Aglam_Factor_class._Pors_Mbg_Rdf = double.Parse(((DataGridView)DG_F)["Pors_Mbg_Rdf",i].Value.ToString().Trim());
                        }
                        Aglam_Factor_class._ID_tbl_F = this.ID_tbl_FF_KHed1;
                        // The row is tied to its parent by both the invoice ID and the table-name
                        // string "tbl_FF_KHed". The same pair is used for attachments and voucher
                        // lines, and the lookup below filters on it as well.
                        Aglam_Factor_class._Type_tbl_F = "tbl_FF_KHed";

                        if (Aglam_Factor_class.Insert_Taransaction() == false)
                            throw new Exception();
                        // The key of the new row is read back as the highest ID_tbl_F_Aglm_Khed
                        // for this invoice and type in the current fiscal year. For this to be the
                        // row just inserted, the insert must produce the largest ID so far.
                        dtSearch = Aglam_Factor_class.select_Taransaction("select ID_tbl_F_Aglm_Khed from tbl_F_Aglm_Khed where ID_tbl_F=" + this.ID_tbl_FF_KHed1.ToString() + " AND Type_tbl_F=N'tbl_FF_KHed' AND tbl_F_Aglm_Khed.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_F_Aglm_Khed desc");

                        ((DataGridView)DG_F)["ID_tbl_F_Aglm_Khed", i].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm_Khed"].ToString();
                    }
                    else
                    {
                        Aglam_Factor_class._ID_tbl_Khedmat = long.Parse(((DataGridView)DG_F)["ID_tbl_Khedmat",i].Value.ToString().Trim());
                        Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(((DataGridView)DG_F)["ID_tblVahede_Kala",i].Value.ToString().Trim());
                        Aglam_Factor_class._Tedad = Tedad_Radif_Str[i];
                        Aglam_Factor_class._Fi_Bed_Haz = double.Parse(((DataGridView)DG_F)["P_F_Khedmat",i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._Fi_Ba_Takh = double.Parse(((DataGridView)DG_F)["Fi_Ba_Takh",i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._Fi_Ba_Haz = double.Parse(((DataGridView)DG_F)["Fi_Ba_Takh",i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._M_T_Radf_K = double.Parse(((DataGridView)DG_F)["Takhfif_Radif_Megdar_Khedmat",i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._D_T_Radf_K = double.Parse(((DataGridView)DG_F)["Takhfif_Radif_Darsad_Khedmat",i].Value.ToString().Trim());
                        Aglam_Factor_class._MA_Radf_K = Math.Round(double.Parse(((DataGridView)DG_F)["MA_Radf_K",i].Value.ToString().Trim()));
                        Aglam_Factor_class._Mbg_MA_Radf_K = Math.Round(double.Parse(((DataGridView)DG_F)["Mbg_MA_Radf_K",i].Value.ToString().Trim()));
                        Aglam_Factor_class._AV_Radf_K = Math.Round(double.Parse(((DataGridView)DG_F)["AV_Radf_K",i].Value.ToString().Trim()));
                        Aglam_Factor_class._Mbg_AV_Radf_K = Math.Round(double.Parse(((DataGridView)DG_F)["Mbg_AV_Radf_K",i].Value.ToString().Trim()));
                        Aglam_Factor_class._V_Asl = Tedad_Radif_Str[i];
                        Aglam_Factor_class._V_Fare = Tedad_Radif_Str[i];
                        Aglam_Factor_class._M_KHLS = Math.Round(double.Parse(((DataGridView)DG_F)["Mablagh_Khales_Radif",i].Value.ToString().Trim().Replace(",", "")));
                        Aglam_Factor_class._ID_tbl_TarafHesab_Moj_Rdf = 0;
                        Aglam_Factor_class._Pors_Dr_Rdf = 0;
                        Aglam_Factor_class._Pors_Mbg_Rdf = 0;
                        if (rdo2.Checked == true && long.Parse(((DataGridView)DG_F)["ID_tbl_TarafHesab_Moj_Rdf",i].Value.ToString().Trim()) != 0)
                        {
                            Aglam_Factor_class._ID_tbl_TarafHesab_Moj_Rdf = long.Parse(((DataGridView)DG_F)["ID_tbl_TarafHesab_Moj_Rdf",i].Value.ToString().Trim());
                            Aglam_Factor_class._Pors_Dr_Rdf = double.Parse(((DataGridView)DG_F)["Pors_Dr_Rdf",i].Value.ToString().Trim());
                            Aglam_Factor_class._Pors_Mbg_Rdf = double.Parse(((DataGridView)DG_F)["Pors_Mbg_Rdf",i].Value.ToString().Trim());
                        }

                        // Existing rows are updated by their own key, which is taken from the grid
                        // cell.
                        Aglam_Factor_class._ID_tbl_F_Aglm_Khed = long.Parse(((DataGridView)DG_F)["ID_tbl_F_Aglm_Khed",i].Value.ToString().Trim());
                        if (Aglam_Factor_class.Update_Taransaction() == false)
                            throw new Exception();
                    }
                }

                //======== 4
                jj = 0;
                // A null GlobalVars.dtPeyvast_Factors leaves the stored attachments untouched. A
                // non-null table, even an empty one, first deletes every attachment of this
                // invoice and then re-inserts exactly the rows the table holds, so an empty table
                // removes them all.
                if (GlobalVars.dtPeyvast_Factors != null)
                {
                    files_F_class._ID_tbl_F = this.ID_tbl_FF_KHed1;
                    files_F_class._Type_tbl_F = "tbl_FF_KHed";
                    if (files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction() == false)
                        throw new Exception();

                    jj = GlobalVars.dtPeyvast_Factors.Rows.Count;
                    for (int i = 0; i < jj; i++)
                    {
                        files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                        files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                        // The cast requires Byte_Files_F to hold a byte array; a DBNull value
                        // throws InvalidCastException and aborts the whole save.
                        files_F_class._Byte_Files_F = (byte[])GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];

                        files_F_class._ID_tbl_F = this.ID_tbl_FF_KHed1;
                        files_F_class._Type_tbl_F = "tbl_FF_KHed";
                        if (files_F_class.insert_Taransaction() == false)
                            throw new Exception();
                    }
                }
                #endregion
                #region ==================== Save Sanad And Sanad_Grid
                // The voucher header takes the invoice date and total, the current time and a
                // description built from the invoice number and the party name. It is keyed by
                // Variable_ID_tbl_S1.
                s1_class._Date_S1 = txtDate_Factor.Text;
                s1_class._Time_S1 = System.DateTime.Now.ToString("HH:mm:ss");
                s1_class._Desc_S1 = " فاکتور فروش خدمت به شماره " + this.cmbNumber_Factor.Text.Trim() + " - طرف حساب " + this.cmbTarafHesab_Factor.Text.Trim();
                s1_class._J_S1 = double.Parse(txtCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                s1_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                if (s1_class.Update_Taransaction() == false)
                    throw new Exception();
                #region ----------------update Last_Update
                s1_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(System.DateTime.Now);
                s1_class._Tm_Up = System.DateTime.Now.ToString("HH:mm:ss");
                s1_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                if (s1_class.Update_LastUp_Taransaction() == false)
                    throw new Exception();
                #endregion
                #region ----------------delete Sanad_Grid
                // Only voucher lines whose Created_By_Tb_N_S2 is "tbl_FF_KHed" are deleted; lines
                // in dt_Old_S that came from any other source stay on the voucher. All lines
                // inserted below are tagged the same way, so the next edit removes them in turn.
                for (int i = 0; i < dt_Old_S.Rows.Count; i++)
                {
                    if (dt_Old_S.Rows[i]["Created_By_Tb_N_S2"].ToString() == "tbl_FF_KHed")
                    {
                        s2_class._ID_tbl_S2 = long.Parse(dt_Old_S.Rows[i]["ID_tbl_S2"].ToString());
                        if (s2_class.Delete_Taransaction() == false)
                            throw new Exception();
                    }
                }
                #endregion
                #region ----------------Save Sanad_Grid
                //==== حسابهای تفصیلی و کل
                Mablagh = double.Parse(txtMablagh_Maliyat.Text.Trim().Replace(",", "")) + double.Parse(txtMablagh_Avarez.Text.Trim().Replace(",", "")) + double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) - double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                // The account name for the fixed code 110301 comes from tbl_Sarfasl, while its
                // parent codes "1103" and "11" are its first four and first two characters. This
                // is the same split that Substring(0, 4) and Substring(0, 2) apply to the codes
                // read from settings further down.
                dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'");
                s2_class._Name_Hst_S2 = this.cmbTarafHesab_Factor.Text.Trim();
                s2_class._Code_Hst_S2 = this.txtDev_Code_TarafHesab.Text.Trim();
                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                s2_class._Code_HsMt_S2 = "110301";
                s2_class._Code_HsKt_S2 = "1103";
                s2_class._Code_HsGt_S2 = "11";
                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(this.tID_tbl_TarafHesab.Text);
                s2_class._Desc_S2 = " بابت فاکتور فروش خدمت به شماره " + this.cmbNumber_Factor.Text.Trim() + " - طرف حساب " + this.cmbTarafHesab_Factor.Text.Trim();
                s2_class._Bedehkar_S2 = Mablagh;
                s2_class._Bestankar_S2 = 0;
                s2_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                s2_class._Created_By_Tb_I_S2 = this.ID_tbl_FF_KHed1;
                if (s2_class.Insert_Taransaction() == false)
                    throw new Exception();

                //==== حسابهای تفصیلی و کل
                if (double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) > 0)
                {
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_Tkhf_Khed"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_Tkhf_Khed"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_Tkhf_Khed"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Tkhf_Khed"].ToString();
                    // Group and total-level codes are cut from the subsidiary code, so each
                    // configured code must be at least four characters or Substring throws
                    // ArgumentOutOfRangeException and the save is rolled back.
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Tkhf_Khed"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Tkhf_Khed"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Tkhf_Khed"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkhf_Khed"].ToString());
                    s2_class._Desc_S2 = " تخفیفات بابت فاکتور فروش خدمت به شماره" + this.cmbNumber_Factor.Text.Trim() + " - طرف حساب " + this.cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                    s2_class._Created_By_Tb_I_S2 = this.ID_tbl_FF_KHed1;
                    if (s2_class.Insert_Taransaction() == false)
                        throw new Exception();
                }

                //==== حسابهای تفصیلی و کل
                Mablagh = double.Parse(txtMablagh_Maliyat.Text.Trim().Replace(",", ""));
                if (dthazine_By_Company.Rows.Count > 0)
                    Mablagh = Mablagh - double.Parse(dthazine_By_Company.Rows[0]["Jam_Mbg_Maliyat_DarAmad"].ToString());
                // No line is posted when the remaining tax is zero or negative.
                if (Mablagh > 0)
                {
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_Mal_Khed"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_Mal_Khed"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_Mal_Khed"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Mal_Khed"].ToString();
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Mal_Khed"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Mal_Khed"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_Khed"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_Khed"].ToString());
                    s2_class._Desc_S2 = " مالیات بابت فاکتور فروش خدمت به شماره" + this.cmbNumber_Factor.Text.Trim() + " - طرف حساب " + this.cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0;
                    s2_class._Bestankar_S2 = Mablagh;
                    s2_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                    s2_class._Created_By_Tb_I_S2 = this.ID_tbl_FF_KHed1;
                    if (s2_class.Insert_Taransaction() == false)
                        throw new Exception();
                }

                //==== حسابهای تفصیلی و کل
                if (double.Parse(txtMablagh_Avarez.Text.Trim().Replace(",", "")) > 0)
                {
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_Av_Khed"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_Av_Khed"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_Av_Khed"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Av_Khed"].ToString();
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Av_Khed"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Av_Khed"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Av_Khed"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Av_Khed"].ToString());
                    s2_class._Desc_S2 = " عوارض بابت فاکتور فروش خدمت به شماره" + this.cmbNumber_Factor.Text.Trim() + " - طرف حساب " + this.cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0;
                    s2_class._Bestankar_S2 = double.Parse(txtMablagh_Avarez.Text.Trim().Replace(",", ""));
                    s2_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                    s2_class._Created_By_Tb_I_S2 = this.ID_tbl_FF_KHed1;
                    if (s2_class.Insert_Taransaction() == false)
                        throw new Exception();
                }

                //==== حسابهای تفصیلی و کل
                s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_DrAmad_Khed"].ToString();
                s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_DrAmad_Khed"].ToString();
                s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_DrAmad_Khed"].ToString();
                s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_DrAmad_Khed"].ToString();
                s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_DrAmad_Khed"].ToString().Substring(0, 4);
                s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_DrAmad_Khed"].ToString().Substring(0, 2);
                s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_DrAmad_Khed"].ToString();
                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_DrAmad_Khed"].ToString());
                s2_class._Desc_S2 = " بابت فاکتور فروش خدمت به شماره" + this.cmbNumber_Factor.Text.Trim() + " - طرف حساب " + this.cmbTarafHesab_Factor.Text.Trim();
                s2_class._Bedehkar_S2 = 0;
                s2_class._Bestankar_S2 = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                s2_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                s2_class._Created_By_Tb_I_S2 = this.ID_tbl_FF_KHed1;
                if (s2_class.Insert_Taransaction() == false)
                    throw new Exception();

                //==== حسابهای تفصیلی و کل
                if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && txtID_tbl_TarafHesab_Bzy.Text.Trim() != "0" && long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()) != 0)
                    if (this.Sabat_Darsad_Forosh_Bazaryab() == false)
                        throw new Exception();

                // Commission lines are posted only when the chkSbt_Snd_Pors_Khed setting is true.
                // The first branch uses the invoice-level amount (rdo1); the second uses per-row
                // amounts (rdo2).
                if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkSbt_Snd_Pors_Khed"].ToString()) == true)
                {
                    // In invoice-level mode, one pair of lines is posted: a debit of txtPors_Mbg
                    // to the commission account from settings, and a credit of the same amount to
                    // the commission party under the fixed code 210209. The party's code is looked
                    // up by ID.
                    if (rdo1.Checked == true && long.Parse(txtID_tbl_TarafHesab_Moj.Text.Trim()) > 0 && double.Parse(txtPors_Mbg.Text.Trim().Replace(",", "")) > 0)
                    {
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsMoj_Khed"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsMoj_Khed"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_PorsMoj_Khed"].ToString());
                        s2_class._Desc_S2 = " بابت فاکتور فروش خدمت به شماره" + this.cmbNumber_Factor.Text.Trim() + " -ثبت هزینه پورسانت  -طرف حساب " + this.cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = double.Parse(txtPors_Mbg.Text.Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                        s2_class._Created_By_Tb_I_S2 = this.ID_tbl_FF_KHed1;
                        if (s2_class.Insert_Taransaction() == false)
                            throw new Exception();

                        //==== حسابهای تفصیلی و کل
                        dtSearch = s1_class.select_Taransaction("select Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(this.txtID_tbl_TarafHesab_Moj.Text).ToString());
                        s2_class._Name_Hst_S2 = this.cmbTarafHesab_Moj.Text.Trim();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210209'");
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = "210209";
                        s2_class._Code_HsKt_S2 = "2102";
                        s2_class._Code_HsGt_S2 = "21";
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(this.txtID_tbl_TarafHesab_Moj.Text);
                        s2_class._Desc_S2 = " بابت فاکتور فروش خدمت به شماره" + this.cmbNumber_Factor.Text.Trim() + " -ثبت هزینه پورسانت  -طرف حساب " + this.cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(txtPors_Mbg.Text.Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                        s2_class._Created_By_Tb_I_S2 = this.ID_tbl_FF_KHed1;
                        if (s2_class.Insert_Taransaction() == false)
                            throw new Exception();
                    }
                    // In row-level mode, the whole txtJam_Porsant is debited to the commission
                    // account in one line. Matching credits are then posted per commission party,
                    // built from the grid rows.
                    if (rdo2.Checked == true && double.Parse(txtJam_Porsant.Text.Trim().Replace(",", "")) > 0)
                    {
                        //==== حسابهای تفصیلی و کل
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsMoj_Khed"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsMoj_Khed"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_PorsMoj_Khed"].ToString());
                        s2_class._Desc_S2 = " بابت فاکتور فروش خدمت به شماره" + this.cmbNumber_Factor.Text.Trim() + " -ثبت هزینه پورسانت  -طرف حساب " + this.cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = double.Parse(txtJam_Porsant.Text.Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                        s2_class._Created_By_Tb_I_S2 = this.ID_tbl_FF_KHed1;
                        if (s2_class.Insert_Taransaction() == false)
                            throw new Exception();
                        //==== حسابهای تفصیلی و کل
                        int I = 0;
                        // jjj holds one marker per grid row, starting at 0, and a row is set to 1
                        // once its amount has been added to a party's group. This ensures that
                        // each row is counted once.
                        int[] jjj = new int[((DataGridView)DG_F).Rows.Count];
                        jjj = Enumerable.Repeat(I, jjj.Length).ToArray();
                        // Rows are grouped by commission party. For each row I, the row itself and
                        // every later unmarked row with the same party ID are summed. For example,
                        // with rows for parties 5 (100.4), 7 (200) and 5 (300.3), I=0 sums rows 0
                        // and 2 to 400.7, I=1 takes 200, and I=2 finds its row already marked and
                        // sums nothing.
                        for (I = 0; I < ((DataGridView)DG_F).Rows.Count; I++)
                        {
                            Mablagh = 0;
                            for (int j = I; j < ((DataGridView)DG_F).Rows.Count; j++)
                            {
                                if (long.Parse(((DataGridView)DG_F)["ID_tbl_TarafHesab_Moj_Rdf", I].Value.ToString()) == long.Parse(((DataGridView)DG_F)["ID_tbl_TarafHesab_Moj_Rdf", j].Value.ToString()) && jjj[j] == 0)
                                {
                                    jjj[j] = 1;
                                    Mablagh = Mablagh + double.Parse(((DataGridView)DG_F)["Pors_Mbg_Rdf", j].Value.ToString().Trim().Replace(",", ""));
                                }
                            }
                            // Each group is rounded before the check and the credit, so the 400.7
                            // group above is posted as 401. A group that rounds to 0, such as the
                            // empty sum for an already-marked row, posts no line.
                            if (Math.Round(Mablagh) > 0)
                            {
                                // The party's name and code are fetched from tbl_TarafHesab using
                                // the row's commission party ID. The account name for 210209 is
                                // also fetched again on each group.
                                dtSearch = s1_class.select_Taransaction("select Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(((DataGridView)DG_F)["ID_tbl_TarafHesab_Moj_Rdf", I].Value.ToString()).ToString());
                                s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                                dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210209'");
                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                s2_class._Code_HsMt_S2 = "210209";
                                s2_class._Code_HsKt_S2 = "2102";
                                s2_class._Code_HsGt_S2 = "21";
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(((DataGridView)DG_F)["ID_tbl_TarafHesab_Moj_Rdf", I].Value.ToString());
                                s2_class._Desc_S2 = " بابت فاکتور فروش خدمت به شماره" + this.cmbNumber_Factor.Text.Trim() + " -ثبت هزینه پورسانت  -طرف حساب " + this.cmbTarafHesab_Factor.Text.Trim();
                                s2_class._Bedehkar_S2 = 0;
                                s2_class._Bestankar_S2 = Math.Round(Mablagh);
                                s2_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                                s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                                s2_class._Created_By_Tb_I_S2 = this.ID_tbl_FF_KHed1;
                                if (s2_class.Insert_Taransaction() == false)
                                    throw new Exception();
                            }
                        }
                    }
                }

                // dthazine_By_Company is reloaded inside the transaction with company charges for
                // this invoice whose P_Sh is 'True'. The rows and totals used from here on reflect
                // the current database state, not the earlier copy.
                dthazine_By_Company = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_FF"
                , "Haz_F"
                , this.ID_tbl_FF_KHed1
                , GlobalVars.Global_ID_tbl_SalMaly
                , "and P_Sh=N'True' and Type_tbl_F=N'tbl_FF_KHed' and ID_tbl_F=" + this.ID_tbl_FF_KHed1.ToString()
                , "frmForosh_Khedmat");
                //======
                for (int i = 0; i < dthazine_By_Company.Rows.Count; i++)
                {
                    // Each charge row with income above zero posts a balanced pair: a party debit
                    // under 110301 and a credit to that row's own income account. Both use the
                    // same Mbg_DarAmad amount.
                    if (double.Parse(dthazine_By_Company.Rows[i]["Mbg_DarAmad"].ToString()) > 0)
                    {
                        //==== حسابهای تفصیلی و کل
                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'");
                        s2_class._Name_Hst_S2 = this.cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Code_Hst_S2 = this.txtDev_Code_TarafHesab.Text.Trim();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = "110301";
                        s2_class._Code_HsKt_S2 = "1103";
                        s2_class._Code_HsGt_S2 = "11";
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(this.tID_tbl_TarafHesab.Text);
                        s2_class._Desc_S2 = " اضافات و درآمد بابت فاکتور فروش خدمت به شماره " + this.cmbNumber_Factor.Text.Trim() + " - طرف حساب " + this.cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = double.Parse(dthazine_By_Company.Rows[i]["Mbg_DarAmad"].ToString());
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                        s2_class._Created_By_Tb_I_S2 = this.ID_tbl_FF_KHed1;
                        if (s2_class.Insert_Taransaction() == false)
                            throw new Exception();

                        //==== حسابهای تفصیلی و کل
                        s2_class._Name_Hst_S2 = dthazine_By_Company.Rows[i]["Nam_Tafsl_DarAmad"].ToString();
                        s2_class._Code_Hst_S2 = dthazine_By_Company.Rows[i]["Cd_Tafsl_DarAmad"].ToString();
                        s2_class._Name_HsMt_S2 = dthazine_By_Company.Rows[i]["Nam_Moen_DarAmad"].ToString();
                        s2_class._Code_HsMt_S2 = dthazine_By_Company.Rows[i]["Cd_Moen_DarAmad"].ToString();
                        s2_class._Code_HsKt_S2 = dthazine_By_Company.Rows[i]["Cd_Moen_DarAmad"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dthazine_By_Company.Rows[i]["Cd_Moen_DarAmad"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dthazine_By_Company.Rows[i]["Name_tbl_Hesab_DarAmad"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dthazine_By_Company.Rows[i]["ID_tbl_Hesab_DarAmad"].ToString());
                        s2_class._Desc_S2 = " اضافات و درآمد بابت فاکتور فروش خدمت به شماره " + this.cmbNumber_Factor.Text.Trim() + " - طرف حساب " + this.cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(dthazine_By_Company.Rows[i]["Mbg_DarAmad"].ToString());
                        s2_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                        s2_class._Created_By_Tb_I_S2 = this.ID_tbl_FF_KHed1;
                        if (s2_class.Insert_Taransaction() == false)
                            throw new Exception();

                        //==== حسابهای تفصیلی و کل
                        if (double.Parse(dthazine_By_Company.Rows[i]["Mbg_Bahaye_DarAmad"].ToString()) > 0)
                        {
                            s2_class._Name_Hst_S2 = dthazine_By_Company.Rows[i]["Nam_Tafsl_Bahaye_DarAmad"].ToString();
                            s2_class._Code_Hst_S2 = dthazine_By_Company.Rows[i]["Cd_Tafsl_Bahaye_DarAmad"].ToString();
                            s2_class._Name_HsMt_S2 = dthazine_By_Company.Rows[i]["Nam_Moen_Bahaye_DarAmad"].ToString();
                            s2_class._Code_HsMt_S2 = dthazine_By_Company.Rows[i]["Cd_Moen_Bahaye_DarAmad"].ToString();
                            s2_class._Code_HsKt_S2 = dthazine_By_Company.Rows[i]["Cd_Moen_Bahaye_DarAmad"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dthazine_By_Company.Rows[i]["Cd_Moen_Bahaye_DarAmad"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dthazine_By_Company.Rows[i]["Name_tbl_Hesab_Bahaye_DarAmad"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dthazine_By_Company.Rows[i]["ID_tbl_Hesab_Bahaye_DarAmad"].ToString());
                            s2_class._Desc_S2 = " هزینه(مبلغ بهای تمام شده اضافات و درآمد) بابت فاکتور فروش خدمت به شماره " + this.cmbNumber_Factor.Text.Trim();
                            s2_class._Bedehkar_S2 = double.Parse(dthazine_By_Company.Rows[i]["Mbg_Bahaye_DarAmad"].ToString());
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                            s2_class._Created_By_Tb_I_S2 = this.ID_tbl_FF_KHed1;
                            if (s2_class.Insert_Taransaction() == false)
                                throw new Exception();

                            //==== حسابهای تفصیلی و کل
                            s2_class._Name_Hst_S2 = dthazine_By_Company.Rows[i]["Name_TarafHesab"].ToString();
                            s2_class._Code_Hst_S2 = dthazine_By_Company.Rows[i]["Code_TarafHesab"].ToString();
                            s2_class._Code_HsMt_S2 = "210101";
                            s2_class._Code_HsKt_S2 = "2101";
                            s2_class._Code_HsGt_S2 = "21";
                            dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dthazine_By_Company.Rows[i]["ID_tbl_TarafHesab"].ToString());
                            s2_class._Desc_S2 = " هزینه(مبلغ بهای تمام شده اضافات و درآمد) بابت فاکتور فروش خدمت به شماره " + this.cmbNumber_Factor.Text.Trim();
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = double.Parse(dthazine_By_Company.Rows[i]["Mbg_Bahaye_DarAmad"].ToString()) + double.Parse(dthazine_By_Company.Rows[i]["Mbg_Maliyat_Bahaye_DarAmad"].ToString());
                            s2_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                            s2_class._Created_By_Tb_I_S2 = this.ID_tbl_FF_KHed1;
                            if (s2_class.Insert_Taransaction() == false)
                                throw new Exception();
                        }
                    }
                }

                //==== حسابهای تفصیلی و کل
                if (dthazine_By_Company.Rows.Count > 0)
                {
                    if (double.Parse(dthazine_By_Company.Rows[0]["Jam_Mbg_Maliyat_DarAmad"].ToString()) > 0)
                    {
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_Mal_Khed"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_Mal_Khed"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_Mal_Khed"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Mal_Khed"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Mal_Khed"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Mal_Khed"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_Khed"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_Khed"].ToString());
                        s2_class._Desc_S2 = " مالیات اضافات و درآمد فاکتور فروش خدمت به شماره " + this.cmbNumber_Factor.Text;
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(dthazine_By_Company.Rows[0]["Jam_Mbg_Maliyat_DarAmad"].ToString());
                        s2_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                        s2_class._Created_By_Tb_I_S2 = this.ID_tbl_FF_KHed1;
                        if (s2_class.Insert_Taransaction() == false)
                            throw new Exception();
                    }
                    // The summed tax on charge costs is debited to the account returned for code
                    // 110403001 by Proc_tbl_S1's select_Code_Name_Sarfasl. Together with the
                    // per-row cost debits, this matches the cost-plus-tax credits to suppliers
                    // when the total equals the sum of the rows' tax amounts.
                    if (double.Parse(dthazine_By_Company.Rows[0]["Jam_Mbg_Maliyat_Bahaye_DarAmad"].ToString()) > 0)
                    {
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1"
                        , "select_Code_Name_Sarfasl"
                        , 0
                        , GlobalVars.Global_ID_tbl_SalMaly
                        , "110403001"
                        , "frmForosh_Khedmat");
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        s2_class._Desc_S2 = " مالیات هزینه(مبلغ بهای تمام شده اضافات و درآمد) فاکتور فروش خدمت به شماره " + this.cmbNumber_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = double.Parse(dthazine_By_Company.Rows[0]["Jam_Mbg_Maliyat_Bahaye_DarAmad"].ToString());
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                        s2_class._Created_By_Tb_I_S2 = this.ID_tbl_FF_KHed1;
                        if (s2_class.Insert_Taransaction() == false)
                            throw new Exception();
                    }
                }
                #endregion
                #region --------------------Save Log
                // The log entry is built and inserted before the commit, so a failed log insert
                // also rolls back the invoice and voucher changes.
                log_class._Log_Description = "";
                log_class._Log_Description += "*ویرایش فاکتور فروش خدمت*" + Environment.NewLine;
                log_class._Log_Description += "شماره فاکتور : " + this.cmbNumber_Factor.Text + Environment.NewLine;
                log_class._Log_Description += "طرفحساب : " + this.cmbTarafHesab_Factor.Text + Environment.NewLine;
                log_class._Log_Description += "شماره عطف سند : " + this.Variable_ID_tbl_S1.ToString() + Environment.NewLine;
                log_class._Log_Description += "مبلغ فاکتور : " + this.txtCount_Kol_Mablagh2.Text + Environment.NewLine;
                // The item list in the log comes from dtOld_Factor_Khedmat rather than from the
                // grid. Each entry gives the name, quantity and Fi_Ba_Takh.
                H = "";
                for (int kt = 0; kt < dtOld_Factor_Khedmat.Rows.Count; kt++)
                {
                    H += dtOld_Factor_Khedmat.Rows[kt]["Name_Khedmat"].ToString() + " " + dtOld_Factor_Khedmat.Rows[kt]["Tedad"].ToString() + "عدد " + dtOld_Factor_Khedmat.Rows[kt]["Fi_Ba_Takh"].ToString() + "مبلغ _ ";
                }
                log_class._Log_Description += H;
                log_class._Form_Name = "فرم فاکتور فروش خدمت";
                if (log_class.insert1() == false)
                    throw new Exception();
                #endregion -----------------------Save Log
                // Committing makes every write above permanent in one step. The transaction is
                // then disposed and set to null, so the catch block below sees no open transaction
                // to roll back.
                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;

                // The next two calls run after the commit. If either throws, the catch reports an
                // edit error and sets Not_Saved, but the committed changes remain because objTrans
                // is already null.
                Update_Last_P_F_Khedmat();
                Load_Dt_Forosh_Khedmat_After_Update(this.ID_tbl_FF_KHed1);
                #endregion

                this.Save_Final_Factor = "Is_Saved";
                LState.Text = "فاکتور فروش خدمت ویرایش گردید.";
                Stat = true;
                #region  Email And Sms
                // Each notification setting is first checked for an empty string, which is what
                // ToString gives for a DBNull value, and only then cast to bool. The click
                // handlers are called directly with null sender and event arguments.
                if (GlobalVars.dtSettings.Rows[0]["chkSmsBoss"].ToString() != "")
                    if ((bool)GlobalVars.dtSettings.Rows[0]["chkSmsBoss"] == true)
                        SmsBoss_Click(null, null);

                if (GlobalVars.dtSettings.Rows[0]["chkEmailBoss"].ToString() != "")
                    if ((bool)GlobalVars.dtSettings.Rows[0]["chkEmailBoss"] == true)
                        EmailBoss1_Click(null, null);

                if (GlobalVars.dtSettings.Rows[0]["chkSmsCustomer"].ToString() != "")
                    if ((bool)GlobalVars.dtSettings.Rows[0]["chkSmsCustomer"] == true)
                        SmsCustomer_Click(null, null);



                if (GlobalVars.dtSettings.Rows[0]["chkEmailCustomer"].ToString() != "")
                    if ((bool)GlobalVars.dtSettings.Rows[0]["chkEmailCustomer"] == true)
                        EmailCustomer1_Click(null, null);
                #endregion
                return Stat;
            }
            catch (Exception ex)
            {
                // The catch restores the default cursor, shows the exception message in a
                // right-aligned box and marks the invoice as not saved. Exceptions thrown by the
                // bare new Exception() calls carry only the default message text.
                Cursor = Cursors.Default;
                LState.Text = "خطا در ویرایش اطلاعات.";
                this.Save_Final_Factor = "Not_Saved";
                MsgBox.ShowMessage(0, ex.Message
                  , "خطا"
                  , "تایید"
                  , "بله"
                  , "انصراف"
                  , MessageBoxButtons.OK
                  , MessageBoxIcon.Exclamation
                  , MessageBoxDefaultButton.Button1
                  , MessageBoxOptions.RightAlign);
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
                return Stat;
            }
            finally
            {
                // The finally block closes DataAccessLayer.con1 on every exit path, including the
                // early validation returns and returns after an error.
                DataAccessLayer.con1.Close();
            }
        }
        #endregion ----------------------------------------------------------------

    }
}
