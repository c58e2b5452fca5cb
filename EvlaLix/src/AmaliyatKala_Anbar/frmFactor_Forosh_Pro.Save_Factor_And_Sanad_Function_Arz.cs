/*
 * Saves a sales invoice whose amounts are scaled by the multiplier in txtMbg_Arz, then builds its
 * accounting voucher. Validation helpers run first. The header is then inserted through
 * factor_Forosh_class and its new ID is read back into ID_FF1. Each DgFactor row is priced from
 * stock records when they exist and inserted through Aglam_Factor_class. Attachments follow;
 * unless the save is a suspension, a voucher header (s1_class) and its rows (s2_class) are
 * written, a log entry is added and DataAccessLayer.objTrans is committed. Form fields such as
 * Save_Final_Factor, ID_FF1 and Variable_ID_tbl_S1 carry state between these steps and back to the
 * caller.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using DataLayer;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using Microsoft.Win32.TaskScheduler;
using System.IO.Compression;
using System.Media;
using Dropbox.Api;
using Dropbox.Api.Files;
using System.Diagnostics.Eventing.Reader;
using System.Security.Cryptography;
using DorlaRex;
using CrystalDecisions.Shared;
using System.Security.Policy;
using Point = System.Drawing.Point;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Forosh_Pro : Form
    {

        /// <summary>
        /// Returns true when the invoice is stored, either in full or as a suspended invoice.
        /// Returns false when a check fails or an exception is caught. Save_Final_Factor is set to
        /// "Is_Saved" or "Not_Saved" to match on every path except the sequence failure further
        /// down. Any parse, database or indexing exception raised in the try block ends in the
        /// catch.
        /// </summary>
        private bool Save_Factor_And_Sanad_Function_Arz()
        {
            try
            {
                // The five validation helpers run in this fixed order, and the first one that
                // returns false stops the save. The method itself has inserted nothing yet, so a
                // failure here only marks Save_Final_Factor as "Not_Saved".
                if (!Check_Factor())
                {
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }
                if (!Check_TextBoxs())
                {
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }
                if (!Check_Hesab_DarAmad())
                {
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }
                if (!Check_Validation_Hazine())
                {
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }
                if (!Check_Validation_Barname())
                {
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }
                // Checks that the typed invoice number is not already used in the current fiscal
                // year (GlobalVars.Global_ID_tbl_SalMaly). long.Parse throws FormatException on
                // non-numeric text such as an empty combo, and that lands in the catch block. On a
                // duplicate, a warning is shown and Create_Number_Factor is called before false is
                // returned, so the user has to save again.
                dtSearch = factor_Forosh_class.select("select N_F from tbl_FF where N_F=" + long.Parse(cmbNumber_Factor.Text.Trim()) + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".شماره فاکتور تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
           MessageBoxOptions.RightAlign);
                    Create_Number_Factor();
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }





                // The first row of GlobalVars.dtSettings picks which stock check runs: the plain
                // check when chkMnd_Kala_From_Rasid_Havale reads false, otherwise the variant
                // ending in 1. Convert.ToBoolean on a string accepts only "True" or "False" (any
                // case, surrounding spaces ignored), so any other stored text throws into the
                // catch.
                if (!System.Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()))
                {
                    if (!Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber())
                    {
                        Save_Final_Factor = "Not_Saved";
                        return false;
                    }
                }
                else
                {
                    if (!Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber1())
                    {
                        Save_Final_Factor = "Not_Saved";
                        return false;
                    }
                }
                // Two more business checks run after the stock check, and either one returning
                // false stops the save with "Not_Saved".
                if (!Alarm_Ke_Tedad_KamtarAz_Nogte_Sofaresh_Mibashad())
                {
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }
                if (!Check_Gimat_Forosh_Az_Kharid_Payin_Ast())
                {
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }



                // Header amounts are stored in pairs. The plain field holds the form value
                // multiplied by txtMbg_Arz and rounded to a whole number, and the _Az field keeps
                // the form value as typed. Commas are stripped before parsing. Example: txtMbg_Arz
                // "42,000" and TMablagh_Maliyat "12.5" give _JM_F = Math.Round(12.5 × 42000) =
                // 525000 and _JM_F_Az = 12.5.
                factor_Forosh_class.Set_Arz_Fields();
                factor_Forosh_class._ID_tbl_Arz = int.Parse(txtID_tbl_Arz.Text);
                factor_Forosh_class._Mbg_Arz = double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                // The rounded fields use Math.Round with its default midpoint rule, which rounds
                // half to even. A product of 1250.5 is stored as 1250, and 1251.5 as 1252.
                factor_Forosh_class._Tkh_N_F = Math.Round(double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                factor_Forosh_class._Tkh_N_F_Az = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                // The total discount adds the row discounts in TMablagh_Takhfif_RadifHaye_KalaHa
                // to the cash discount before multiplying. For example, 3 + 2 = 5, and 5 × 42000 =
                // 210000 for _Tkh_A_F, while _Tkh_A_F_Az stays 5.
                factor_Forosh_class._Tkh_A_F = Math.Round((double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""))) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                factor_Forosh_class._Tkh_A_F_Az = double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + (double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")));
                factor_Forosh_class._JM_F = Math.Round(double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                factor_Forosh_class._JM_F_Az = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));
                factor_Forosh_class._JAv_F = Math.Round(double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                factor_Forosh_class._JAv_F_Az = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                factor_Forosh_class._J_Hz_F = Math.Round(double.Parse(txtHazine_Factor.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                factor_Forosh_class._J_Hz_F_Az = double.Parse(txtHazine_Factor.Text.Trim().Replace(",", ""));
                // _J_F uses the same rounded expression that later gives the voucher total _J_S1,
                // so the invoice header and the voucher header hold equal totals.
                factor_Forosh_class._J_F = Math.Round(double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                factor_Forosh_class._J_F_Az = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                factor_Forosh_class._BG_F = Math.Round(double.Parse(TBagimande.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                factor_Forosh_class._BG_F_Az = double.Parse(TBagimande.Text.Trim().Replace(",", ""));
                factor_Forosh_class._Type_tbl_F = "tbl_FF";
                // _Type_Forosh is set only when one of the two sale-type radio buttons is checked;
                // if neither is, the property keeps whatever value the class instance already
                // held. The same two radio buttons later choose the voucher descriptions and which
                // dtSetting_Hesab columns supply the sales, tax, Avarez, discount and cost
                // accounts.
                if (rdoForosh_Dakheli.Checked)
                    factor_Forosh_class._Type_Forosh = "Forosh_Dakheli";
                else if (rdoForosh_Khareji.Checked)
                    factor_Forosh_class._Type_Forosh = "Forosh_Khareji";
                factor_Forosh_class._N_F = long.Parse(cmbNumber_Factor.Text.Trim());
                factor_Forosh_class._ID_tbl_TarafHesab = long.Parse(txtID_tbl_TarafHesab.Text.Trim());
                factor_Forosh_class._ID_tbl_Partner_Branch = 0;
                // The partner branch ID stays 0 unless the combo has a ValueMember, a selected
                // value and non-blank text. Only then is SelectedValue parsed as a long.
                if (cmbtbl_Partner_Branch.ValueMember != null && cmbtbl_Partner_Branch.SelectedValue != null &&
                    cmbtbl_Partner_Branch.Text.Trim() != "")
                    factor_Forosh_class._ID_tbl_Partner_Branch = long.Parse(cmbtbl_Partner_Branch.SelectedValue.ToString());
                // txtID_tbl_TarafHesab_Bzy is parsed unconditionally here. An empty box therefore
                // throws FormatException into the catch before the later nonzero test on the same
                // box is reached.
                factor_Forosh_class._ID_tbl_Bzy = long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim());
                factor_Forosh_class._Typ_Haz = cmbTyp_Haz.SelectedIndex;
                factor_Forosh_class._J_Tedad_Asl_F = double.Parse(txtKol_Tedad_Asli.Text.Trim());
                factor_Forosh_class._J_Tedad_Fare_F = double.Parse(txtKol_Tedad_Farei.Text.Trim());
                factor_Forosh_class._Dc_F = txtDesc_Factor.Text.Trim();
                // _Pf_F starts at 0 here. It is only replaced after the line loop, through
                // Update_Profit_Factor, when chkIsHavale is checked.
                factor_Forosh_class._Pf_F = 0;
                factor_Forosh_class._Prsnt_Bzy = 0;
                factor_Forosh_class._Pdsh_Bzy = 0;
                factor_Forosh_class._Sh_Sofa = txtShomare_Sofaresh.Text.Trim();
                factor_Forosh_class._Sh_R_Anb = txtShomare_Rasid_Anbar.Text.Trim();
                factor_Forosh_class._Sh_F_Taraf = "";
                factor_Forosh_class._Dt_Sar_F = "";
                factor_Forosh_class._Dt_F = txtDate_Factor.Text;
                // The creation date passes DateTime.Now through Tarikh_Shamsi.miladi_to_shamsi,
                // while _Dt_F keeps the date text typed in txtDate_Factor. The time uses the
                // 24-hour "HH:mm:ss" pattern, for example 14:05:09.
                factor_Forosh_class._Dt_C_F = Tarikh_Shamsi.miladi_to_shamsi(System.DateTime.Now);
                factor_Forosh_class._Tm_C_F = System.DateTime.Now.ToString("HH:mm:ss");
                factor_Forosh_class._Conred_F = chkFactor_Controled.Checked;
                factor_Forosh_class._IsHavale = chkIsHavale.Checked;
                factor_Forosh_class._Haz_Shekan = chkHaz_Shekan.Checked;
                factor_Forosh_class._Spnd_F = false;
                // Save_Factor_For_Suspending is compared with the exact text "yes". The same test
                // later marks each line and makes the method return before any voucher is built.
                if (Save_Factor_For_Suspending == "yes")
                    factor_Forosh_class._Spnd_F = true;
                factor_Forosh_class._ID_tbl_DA = 0;
                factor_Forosh_class._ID_tbl_G1 = 0;
                factor_Forosh_class._ID_tbl_S1 = 0;
                factor_Forosh_class._ID_tbl_Ers = 0;
                factor_Forosh_class._IS_PR = "چاپ نشده";
                // An empty pre-invoice number is stored as 0; any other text must parse as a long.
                if (txtNumber_PishFactor.Text.Trim() == "")
                    factor_Forosh_class._N_PF = 0;
                else factor_Forosh_class._N_PF = long.Parse(txtNumber_PishFactor.Text.Trim());
                // The user ID comes from the first row of GlobalVars.dtPermissionUser, so that
                // table needs at least one row or the indexer throws into the catch.
                factor_Forosh_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                factor_Forosh_class.Insert();
                // After the header insert, its new ID is looked up by invoice number and fiscal
                // year through Proc_tbl_FF with the "Select_ID_F" action. Exactly one row is
                // accepted. None, or more than one, throws a plain Exception, which the catch
                // reports and where ID_FF1 is reset to 0.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Select_ID_F", long.Parse(cmbNumber_Factor.Text.Trim()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");
                if (dtSearch.Rows.Count <= 0)
                    throw new Exception();
                if (dtSearch.Rows.Count == 1)
                    ID_FF1 = long.Parse(dtSearch.Rows[0]["ID_tbl_FF"].ToString());
                if (dtSearch.Rows.Count > 1)
                    throw new Exception();
                // Three running totals are cleared before the line loop: the cost of rows whose jj
                // flag is false, the cost of rows whose jj flag is true, and the profit. They are
                // form fields, so values from an earlier save would otherwise carry over into this
                // one.
                Mablagh_Bahaye_Tamam_Shode = 0;
                Mablagh_Kala_Javayez_Jensi = 0;
                Profit_Factor = 0;
                // The loop counter i is a form field shared with the attachment and warehouse
                // loops below. Tedad_Radif_Str is indexed by the same grid row number, so it needs
                // an entry for every row of DgFactor.
                for (i = 0; i < DgFactor.Rows.Count; i++)
                {
                    // Mablagh is reset for each row; it only gets a value in the stock-history
                    // branches below.
                    Mablagh = 0;
                    Aglam_Factor_class.Set_Arz_Fields();



                    // Line amounts are also stored in pairs. The plain field is the grid value
                    // times txtMbg_Arz, not rounded, and the _Az field keeps the grid value.
                    // Example: Fi_Ba_Haz "1,500" with a multiplier of 40 gives _Fi_Ba_Haz = 60000
                    // and _Fi_Ba_Haz_Az = 1500.
                    Aglam_Factor_class._Fi_Bed_Haz = double.Parse(DgFactor["Fi_Bed_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Bed_Haz_Az = double.Parse(DgFactor["Fi_Bed_Haz", i].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Ba_Takh = double.Parse(DgFactor["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Ba_Takh_Az = double.Parse(DgFactor["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Ba_Haz = double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Ba_Haz_Az = double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._M_T_Radf_K = double.Parse(DgFactor["Takhfif_Radif_Megdar_Kala", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._M_T_Radf_K_Az = double.Parse(DgFactor["Takhfif_Radif_Megdar_Kala", i].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._M_T_Radf_K2 = double.Parse(DgFactor["Takhfif_Radif_Megdar_Kala2", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._M_T_Radf_K_Az2 = double.Parse(DgFactor["Takhfif_Radif_Megdar_Kala2", i].Value.ToString().Trim().Replace(",", ""));
                    // Unlike the other amount cells, the MA_Radf_K, AV_Radf_K and M_AV_Radf_K
                    // cells are parsed without stripping commas, so they must hold text
                    // double.Parse accepts as it is. A null cell makes .Value.ToString() throw
                    // NullReferenceException, which the catch reports.
                    Aglam_Factor_class._MA_Radf_K = double.Parse(DgFactor["MA_Radf_K", i].Value.ToString().Trim()) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._MA_Radf_K_Az = double.Parse(DgFactor["MA_Radf_K", i].Value.ToString().Trim());
                    Aglam_Factor_class._AV_Radf_K = double.Parse(DgFactor["AV_Radf_K", i].Value.ToString().Trim()) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._AV_Radf_K_Az = double.Parse(DgFactor["AV_Radf_K", i].Value.ToString().Trim());
                    Aglam_Factor_class._M_AV_Radf_K = double.Parse(DgFactor["M_AV_Radf_K", i].Value.ToString().Trim()) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._M_AV_Radf_K_Az = double.Parse(DgFactor["M_AV_Radf_K", i].Value.ToString().Trim());
                    Aglam_Factor_class._M_KHLS = double.Parse(DgFactor["Mablagh_Khales_Radif", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._M_KHLS_Az = double.Parse(DgFactor["Mablagh_Khales_Radif", i].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._jj = false;
                    // The row is marked jj only when its cell is non-null, non-empty and converts
                    // to true. A null or empty cell counts as false without reaching
                    // Convert.ToBoolean.
                    if (DgFactor["jj", i].Value != null && DgFactor["jj", i].Value.ToString() != ""
                        && System.Convert.ToBoolean(DgFactor["jj", i].Value.ToString()))
                        Aglam_Factor_class._jj = true;
                    // The item ID is parsed as a long, and the warehouse and unit IDs as ints. A
                    // value outside those ranges throws OverflowException into the catch.
                    Aglam_Factor_class._ID_tbl_Kala = long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString().Trim());
                    Aglam_Factor_class._ID_tbl_Anbar = int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString().Trim());
                    Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(DgFactor["ID_tblVahede_Kala", i].Value.ToString().Trim());
                    // Both _Tedad and _Tedad_Sadere take the row quantity from Tedad_Radif_Str
                    // rather than from a grid cell.
                    Aglam_Factor_class._Tedad = Tedad_Radif_Str[i];
                    // The Darsad discount cells, V_Asl and V_Fare are stored as read, with no
                    // multiplier applied.
                    Aglam_Factor_class._D_T_Radf_K = double.Parse(DgFactor["Takhfif_Radif_Darsad_Kala", i].Value.ToString().Trim());
                    Aglam_Factor_class._D_T_Radf_K2 = double.Parse(DgFactor["Takhfif_Radif_Darsad_Kala2", i].Value.ToString().Trim());
                    Aglam_Factor_class._V_Asl = double.Parse(DgFactor["V_Asl", i].Value.ToString().Trim());
                    Aglam_Factor_class._V_Fare = double.Parse(DgFactor["V_Fare", i].Value.ToString().Trim());
                    Aglam_Factor_class._Tedad_Sadere = Tedad_Radif_Str[i];



                    // Two stock lookups run for the row's item and warehouse in the current fiscal
                    // year: "Select_Last_Bah_Kala" and "Select_Last_Bah_Kala_From_Eftetahye". The
                    // first result takes priority; the second is used only when the first is
                    // empty.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.BahKala("Proc_Kala", "Select_Last_Bah_Kala", GlobalVars.Global_ID_tbl_SalMaly, long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString().Trim()), int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString().Trim()), 0, "", "frmFactor_Forosh");
                    dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_class.BahKala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", GlobalVars.Global_ID_tbl_SalMaly, long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString().Trim()), int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString().Trim()), 0, "", "frmFactor_Forosh");



                    // With neither lookup returning a row, the sale is costed at its own price,
                    // Fi_Ba_Haz times txtMbg_Arz, and the remaining stock goes negative by the
                    // sold quantity. Example: quantity 5, Fi_Ba_Haz 1500 and multiplier 40 give
                    // _Fi_Sadere = _Mnd_Fi = 60000. They also give _Mablagh_Sadere = 300000,
                    // _Mnd_Megdar = -5 and _Mnd_Mablagh = -300000.
                    if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                    {
                        Aglam_Factor_class._Fi_Sadere = double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._Mablagh_Sadere = Math.Round((double)Tedad_Radif_Str[i] * (double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))));
                        Aglam_Factor_class._Mnd_Megdar = Tedad_Radif_Str[i] * -1;
                        Aglam_Factor_class._Mnd_Fi = double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._Mnd_Mablagh = Tedad_Radif_Str[i] * (double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))) * -1;
                        // Only rows whose jj flag is false add to Mablagh_Bahaye_Tamam_Shode.
                        // Mablagh_Bah_Radif is still written into the grid for every row, and that
                        // cell later feeds the jj total and the per-warehouse credit rows.
                        if (!Aglam_Factor_class._jj)
                            Mablagh_Bahaye_Tamam_Shode += Math.Round((double)Tedad_Radif_Str[i] * (double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))));
                        DgFactor["Mablagh_Bah_Radif", i].Value = Math.Round((double)Tedad_Radif_Str[i] * (double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))));
                        // In this branch the profit is the converted line amount minus quantity ×
                        // converted price.
                        Profit_Factor += (double.Parse(DgFactor["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))) - (double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))) * (double)Tedad_Radif_Str[i];
                    }
                    else
                    {
                        // With a latest stock record, its Mnd_Fi is the unit cost, used as read
                        // and not multiplied by txtMbg_Arz. The remaining quantity and value are
                        // the record's figures minus this sale. Example: Mnd_Megdar 20, Mnd_Fi
                        // 100000, Mnd_Mablagh 2000000 and quantity 5 give _Mnd_Megdar = 15,
                        // _Mablagh_Sadere = 500000 and _Mnd_Mablagh = 1500000.
                        if (dtSearch.Rows.Count > 0)
                        {
                            Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                            Aglam_Factor_class._Mablagh_Sadere = Math.Round((double)Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) - Tedad_Radif_Str[i];
                            Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                            Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - ((double)Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                            if (!Aglam_Factor_class._jj)
                                Mablagh_Bahaye_Tamam_Shode += Math.Round((double)Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                            DgFactor["Mablagh_Bah_Radif", i].Value = Math.Round((double)Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                            // Row profit is the M_P_AZ_TK_Haz amount times the multiplier, minus
                            // quantity × Mnd_Fi, and it is added to Profit_Factor. Example: 15000
                            // × 40 = 600000, minus 5 × 100000, adds 100000.
                            Mablagh = ((double.Parse(DgFactor["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))) - (double)Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                            Profit_Factor += Mablagh;
                        }
                        else if (dtSearch1.Rows.Count > 0)
                        {
                            // The fallback record gives the unit cost from Last_Bah_Tam_Kala and
                            // the starting quantity from Avl_Td_Kala, while the remaining value
                            // still starts from its Mnd_Mablagh column. Profit is computed as in
                            // the branch above, using Last_Bah_Tam_Kala as the unit cost.
                            Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                            Aglam_Factor_class._Mablagh_Sadere = Math.Round((double)Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) - Tedad_Radif_Str[i];
                            Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                            Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) - ((double)Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                            if (!Aglam_Factor_class._jj)
                                Mablagh_Bahaye_Tamam_Shode += Math.Round((double)Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                            DgFactor["Mablagh_Bah_Radif", i].Value = Math.Round((double)Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                            Mablagh = ((double.Parse(DgFactor["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))) - ((double)Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString())));
                            Profit_Factor += Mablagh;
                        }
                    }
                    // The cost of jj rows is summed separately, from the grid cell just written,
                    // after removing commas.
                    if (Aglam_Factor_class._jj)
                        Mablagh_Kala_Javayez_Jensi += double.Parse(DgFactor["Mablagh_Bah_Radif", i].Value.ToString().Replace(",", ""));
                    // The line is tied to the header through ID_FF1, which only exists after the
                    // header insert and the ID lookup above.
                    Aglam_Factor_class._ID_tbl_F = ID_FF1;
                    Aglam_Factor_class._Type_tbl_F = "tbl_FF";



                    Aglam_Factor_class._Spnd_tbl_F = false;
                    if (Save_Factor_For_Suspending == "yes")
                        Aglam_Factor_class._Spnd_tbl_F = true;
                    // After each line insert, "Select_ID_tbl_F_Aglm" is queried for the invoice,
                    // and the ID in the first returned row is written into the grid's
                    // ID_tbl_F_Aglm cell. An empty result throws IndexOutOfRangeException into the
                    // catch.
                    Aglam_Factor_class.Insert();
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Select_ID_tbl_F_Aglm", ID_FF1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");
                    DgFactor["ID_tbl_F_Aglm", i].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm"].ToString();
                }
                // With chkIsHavale checked, the accumulated profit is rounded, shown in txtPf_F
                // and written to the header through Update_Profit_Factor using ID_FF1.
                if (chkIsHavale.Checked)
                {
                    txtPf_F.Text = Math.Round(Profit_Factor).ToString();
                    factor_Forosh_class._ID_tbl_FF = ID_FF1;
                    factor_Forosh_class._Pf_F = Math.Round(Profit_Factor);
                    factor_Forosh_class.Update_Profit_Factor();
                }
                // Attachments waiting in GlobalVars.dtPeyvast_Factors are inserted only when that
                // table is not null. Each row's description, extension and bytes go in under the
                // new invoice ID.
                int countafz = 0;
                if (GlobalVars.dtPeyvast_Factors != null)
                {
                    countafz = GlobalVars.dtPeyvast_Factors.Rows.Count;
                    for (i = 0; i < countafz; i++)
                    {
                        files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                        files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                        // The Byte_Files_F cell is cast directly to byte[], so a DBNull or any
                        // other value there throws InvalidCastException into the catch.
                        files_F_class._Byte_Files_F = (byte[])GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];
                        files_F_class._ID_tbl_F = ID_FF1;
                        files_F_class._Type_tbl_F = "tbl_FF";
                        files_F_class.insert();
                        // After each insert, the highest ID_tbl_Files_F for this invoice is read
                        // back and stored into the same row of dtPeyvast_Factors, linking the
                        // in-memory row to its database record.
                        dtSearch = files_F_class.select("select ID_tbl_Files_F from tbl_Files_F where ID_tbl_F=" + ID_FF1 + " AND Type_tbl_F=N'tbl_FF' order by ID_tbl_Files_F desc");
                        GlobalVars.dtPeyvast_Factors.Rows[i]["ID_tbl_Files_F"] = dtSearch.Rows[0]["ID_tbl_Files_F"].ToString();
                    }
                }

                // A suspended save stops here with "Is_Saved" and true. For it, no voucher, log
                // entry, commit of DataAccessLayer.objTrans or Update_Last_Price_Forosh_Kala call
                // happens in this method.
                if (Save_Factor_For_Suspending == "yes")
                {
                    Save_Final_Factor = "Is_Saved";
                    return true;
                }

                // The voucher number is one more than the highest Number_S1 in the current fiscal
                // year. When the year has none, MAX returns NULL, which reads as empty text, and
                // the number becomes 2. Example: highest 57 gives 58. The loop repeats the lookup
                // while the chosen number already exists.
                Mablagh = 0;
                long NumberS1 = 0;
                int c = 1;
                while (c == 1)
                {
                    dtSearch = s1_class.select("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                        NumberS1 = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                    else
                        NumberS1 = 2;
                    dtSearch = s1_class.select("select Number_S1 from tbl_S1 where Number_S1=" + NumberS1 + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    if (dtSearch.Rows.Count > 0)
                        c = 1;
                    else
                        c = 0;
                }
                // The voucher's row ID comes from a per-year SQL Server sequence named
                // "Seq_ID_tbl_S1_" plus the fiscal-year ID, for example Seq_ID_tbl_S1_3 for year
                // ID 3. A value that already exists in tbl_S1 for that year is discarded and the
                // next one is drawn.
                c = 1;
                string sequenceName;
                while (c == 1)
                {
                    sequenceName = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly.ToString();
                    dtSearch = s1_class.select("SELECT NEXT VALUE FOR " + sequenceName + " AS Last_ID_tbl_S1");
                    if (dtSearch.Rows.Count > 0)
                    {
                        Variable_ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                        dtSearch = s1_class.select("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + Variable_ID_tbl_S1 + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                        if (dtSearch.Rows.Count > 0)
                        {
                            c = 1;
                            Variable_ID_tbl_S1 = 0;
                        }
                        else
                            c = 0;
                    }
                    else
                    {
                        // If the sequence query returns no row, a warning is shown and false is
                        // returned straight away, bypassing the catch. Save_Final_Factor, ID_FF1
                        // and txtAtf_Sanad therefore keep their current values.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
          MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                // The chosen ID is shown in txtAtf_Sanad and used as the voucher's key. The
                // voucher date is the invoice date from txtDate_Factor, while its creation date
                // and time come from the clock.
                txtAtf_Sanad.Text = Variable_ID_tbl_S1.ToString();
                s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                s1_class._Number_S1 = NumberS1;
                s1_class._Date_S1 = txtDate_Factor.Text;
                s1_class._Time_S1 = System.DateTime.Now.ToString("HH:mm:ss");
                if (rdoForosh_Dakheli.Checked)
                    s1_class._Desc_S1 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() +
                        " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                else if (rdoForosh_Khareji.Checked)
                    s1_class._Desc_S1 = " بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() +
                       " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                // The type, English type and status are fixed values for each voucher created by
                // this method.
                s1_class._Type_S1 = "سایر سیستم ها";
                s1_class._Type_ES1 = "Sayer";
                s1_class._Vazyat_S1 = "موقت";
                // The voucher total is the invoice total converted to rial, like its lines.
                s1_class._J_S1 = Math.Round(double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                s1_class._Date_C_S1 = Tarikh_Shamsi.miladi_to_shamsi(System.DateTime.Now);
                s1_class._Time_C_S1 = System.DateTime.Now.ToString("HH:mm:ss");
                s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                // The voucher header is inserted before any row because each s2_class row carries
                // Variable_ID_tbl_S1. Update_ID_tbl_S1 then links the invoice to the voucher
                // through ID_FF1.
                s1_class.Insert();
                factor_Forosh_class._ID_tbl_FF = ID_FF1;
                factor_Forosh_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                factor_Forosh_class.Update_ID_tbl_S1();
                // Mablagh here is the party's amount before the multiplier: tax plus Avarez plus
                // txtMablagh_Koll minus the cash discount. Example: 90 + 10 + 1000 − 50 = 1050.
                // With a multiplier of 40 the debit below is 42000, while _Mbg_Arz1 and
                // _Mbg_Arz_Mabna keep 1050. txtHazine_Factor is not part of this sum.
                Mablagh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) +
                double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) +
                double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) - double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                // The party's row uses the fixed account code 110301, whose name is read from
                // tbl_Sarfasl. Its upper codes, 1103 and 11, are written as literals. Rows[0]
                // throws into the catch if no account has that code.
                dtSearch = factor_Forosh_class.select("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'");
                // The party row carries the form's account-party name, code and ID, tying the
                // debit to tbl_TarafHesab.
                s2_class._Name_Hst_S2 = cmbTarafHesab_Factor.Text.Trim();
                s2_class._Code_Hst_S2 = txtDev_Code_TarafHesab.Text.Trim();
                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                s2_class._Code_HsMt_S2 = "110301";
                s2_class._Code_HsKt_S2 = "1103";
                s2_class._Code_HsGt_S2 = "11";
                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                if (rdoForosh_Dakheli.Checked)
                    s2_class._Desc_S2 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() +
                        " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                else if (rdoForosh_Khareji.Checked)
                    s2_class._Desc_S2 = " بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() +
                       " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                s2_class._Bedehkar_S2 = Mablagh * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                s2_class._Bestankar_S2 = 0;
                s2_class.Set_Arz_Fields();
                s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                s2_class._Mbg_Arz1 = Mablagh;
                // _Tmbg is set to 1, the same unmultiplied amount goes into both _Mbg_Arz1 and
                // _Mbg_Arz_Mabna, and _Mbg_Arz_Riyal holds the txtMbg_Arz multiplier. The sales,
                // tax, Avarez and discount rows below follow the same pattern.
                s2_class._Tmbg = 1;
                s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                s2_class._Mbg_Arz_Mabna = Mablagh;
                s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                s2_class._Created_By_Tb_I_S2 = ID_FF1;
                s2_class.Insert();


                // The Bzy step runs only for a nonzero ID in txtID_tbl_TarafHesab_Bzy. A false
                // result from Sabat_Darsad_Forosh_Bazaryab is turned into an exception so the
                // catch reports the failure.
                if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && txtID_tbl_TarafHesab_Bzy.Text.Trim() != "0" && long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()) != 0)
                    if (!Sabat_Darsad_Forosh_Bazaryab())
                        throw new Exception();



                // The domestic and foreign branches are identical except for two things. The
                // dtSetting_Hesab account columns end in _F_D or _F_V, and the descriptions
                // differ. A change to one branch usually needs the same change in the other.
                if (rdoForosh_Dakheli.Checked)
                {
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_F_D"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_F_D"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_F_D"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_D"].ToString();
                    // The upper account codes are cut from the Moen code: its first four
                    // characters and its first two characters. Example: "610101" gives "6101" and
                    // "61". A code shorter than four characters makes Substring throw
                    // ArgumentOutOfRangeException into the catch.
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_D"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_D"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_F_D"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_F_D"].ToString());
                    s2_class._Desc_S2 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0;
                    // The sales credit is txtMablagh_Koll times the multiplier. With chkHaz_Shekan
                    // checked, txtHazine_Factor times the multiplier is taken off. Example: 1000
                    // and 100 with a multiplier of 40 give 40000 without the box and 36000 with
                    // it.
                    if (!chkHaz_Shekan.Checked)
                    {
                        s2_class._Bestankar_S2 = (double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""))) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    }
                    else if (chkHaz_Shekan.Checked)
                    {
                        s2_class._Bestankar_S2 = ((double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""))) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""))) -
                            (double.Parse(txtHazine_Factor.Text.Trim().Replace(",", ""))) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    }
                    // All rows reuse one s2_class instance, so each row assigns its account,
                    // amounts and links again before its own Insert.
                    s2_class.Set_Arz_Fields();
                    s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                    s2_class._Mbg_Arz1 = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                    s2_class._Tmbg = 1;
                    s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                    s2_class._Mbg_Arz_Mabna = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                    s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;
                    s2_class.Insert();
                    // The tax row is written only when TMablagh_Maliyat is above zero. It credits
                    // the tax account with the tax times the multiplier and keeps the unmultiplied
                    // tax in the _Arz fields.
                    if (double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) > 0)
                    {
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Mal_F_D"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Mal_F_D"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Mal_F_D"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_F_D"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_D"].ToString());
                        s2_class._Desc_S2 = " مالیات بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        s2_class.Set_Arz_Fields();
                        s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                        s2_class._Mbg_Arz1 = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));
                        s2_class._Tmbg = 1;
                        s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                        s2_class._Mbg_Arz_Mabna = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));
                        s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        s2_class.Insert();
                    }
                    // The Avarez row follows the same rule as the tax row, using TMablagh_Avarez
                    // and the _AV_ setting columns.
                    if (double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) > 0)
                    {
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_AV_F_D"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_AV_F_D"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_AV_F_D"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_F_D"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_F_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_F_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_AV_F_D"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_F_D"].ToString());
                        s2_class._Desc_S2 = " عوارض بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        s2_class.Set_Arz_Fields();
                        s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                        s2_class._Mbg_Arz1 = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                        s2_class._Tmbg = 1;
                        s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                        s2_class._Mbg_Arz_Mabna = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                        s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        s2_class.Insert();
                    }
                    // The cash discount is the one debit among these rows. The discount times the
                    // multiplier goes to the discount account, matching its subtraction from
                    // Mablagh in the party's debit.
                    if (double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) > 0)
                    {
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Tkh_F_D"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Tkh_F_D"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Tkh_F_D"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_D"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Tkh_F_D"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_F_D"].ToString());
                        s2_class._Desc_S2 = " تخفيف نقدی بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class.Set_Arz_Fields();
                        s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                        s2_class._Mbg_Arz1 = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                        s2_class._Tmbg = 1;
                        s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                        s2_class._Mbg_Arz_Mabna = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                        s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        s2_class.Insert();
                    }
                    // The cost-of-goods debit is written only with chkIsHavale checked. It uses
                    // Mablagh_Bahaye_Tamam_Shode rounded, with no further multiplier applied here.
                    // This row assigns none of _ID_tbl_Arz1, _Mbg_Arz1, _Tmbg, the _Mabna fields
                    // or _Mbg_Arz_Riyal.
                    if (chkIsHavale.Checked)
                    {
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Bah_F_D"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Bah_F_D"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Bah_F_D"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_D"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Bah_F_D"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_D"].ToString());
                        s2_class._Desc_S2 = " بهای تمام شده کالای فروش رفته داخلی به شماره فاکتور " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = Math.Round(Mablagh_Bahaye_Tamam_Shode);
                        s2_class._Bestankar_S2 = 0;
                        s2_class.Set_Arz_Fields();
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        s2_class.Insert();
                    }
                }

                else if (rdoForosh_Khareji.Checked)
                {
                    // The foreign-sale credit reads the _F_V columns of dtSetting_Hesab and
                    // applies the same chkHaz_Shekan deduction as the domestic branch.
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_F_V"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_F_V"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_F_V"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_V"].ToString();
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_V"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_V"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_F_V"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_F_V"].ToString());
                    s2_class._Desc_S2 = " بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0;
                    if (!chkHaz_Shekan.Checked)
                    {
                        s2_class._Bestankar_S2 = (double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""))) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    }
                    else if (chkHaz_Shekan.Checked)
                    {
                        s2_class._Bestankar_S2 = ((double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""))) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""))) -
                            (double.Parse(txtHazine_Factor.Text.Trim().Replace(",", ""))) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    }
                    s2_class.Set_Arz_Fields();
                    s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                    s2_class._Mbg_Arz1 = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                    s2_class._Tmbg = 1;
                    s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                    s2_class._Mbg_Arz_Mabna = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                    s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;
                    s2_class.Insert();
                    // The foreign tax row is written only for a tax above zero.
                    if (double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) > 0)
                    {
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Mal_F_V"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Mal_F_V"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Mal_F_V"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_F_V"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_V"].ToString());
                        s2_class._Desc_S2 = " مالیات بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        s2_class.Set_Arz_Fields();
                        s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                        s2_class._Mbg_Arz1 = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));
                        s2_class._Tmbg = 1;
                        s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                        s2_class._Mbg_Arz_Mabna = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));
                        s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        s2_class.Insert();
                    }
                    // The foreign Avarez row is written only for an amount above zero.
                    if (double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) > 0)
                    {
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_AV_F_V"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_AV_F_V"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_AV_F_V"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_F_V"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_F_V"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_F_V"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_AV_F_V"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_F_V"].ToString());
                        s2_class._Desc_S2 = " عوارض بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        s2_class.Set_Arz_Fields();
                        s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                        s2_class._Mbg_Arz1 = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                        s2_class._Tmbg = 1;
                        s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                        s2_class._Mbg_Arz_Mabna = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                        s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        s2_class.Insert();
                    }
                    // The foreign cash-discount debit is written only for a discount above zero.
                    if (double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) > 0)
                    {
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Tkh_F_V"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Tkh_F_V"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Tkh_F_V"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_V"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_V"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_V"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Tkh_F_V"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_F_V"].ToString());
                        s2_class._Desc_S2 = " تخفيف نقدی بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class.Set_Arz_Fields();
                        s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                        s2_class._Mbg_Arz1 = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                        s2_class._Tmbg = 1;
                        s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                        s2_class._Mbg_Arz_Mabna = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                        s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        s2_class.Insert();
                    }
                    // The foreign cost-of-goods debit is written only with chkIsHavale checked. It
                    // carries Mablagh_Bahaye_Tamam_Shode rounded, with no further multiplier
                    // applied here.
                    if (chkIsHavale.Checked)
                    {
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Bah_F_V"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Bah_F_V"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Bah_F_V"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_V"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_V"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_V"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Bah_F_V"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_V"].ToString());
                        s2_class._Desc_S2 = " بهای تمام شده کالای فروش رفته خارجی به شماره فاکتور " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = Math.Round(Mablagh_Bahaye_Tamam_Shode);
                        s2_class._Bestankar_S2 = 0;
                        s2_class.Set_Arz_Fields();
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        s2_class.Insert();
                    }
                }
                // With chkIsHavale checked, the cost is credited per warehouse. Rows are grouped
                // by ID_tbl_Anbar, and the Mogayese_Shode_Ast grid column serves as a visited
                // mark.
                if (chkIsHavale.Checked)
                {
                    // Every row is first marked with the text "False"; the comparison below tests
                    // that exact text.
                    for (i = 0; i < DgFactor.Rows.Count; i++)
                        DgFactor["Mogayese_Shode_Ast", i].Value = "False";
                    bool anbar_tekrari = false;
                    for (i = 0; i < DgFactor.Rows.Count; i++)
                    {
                        Mablagh = 0;
                        anbar_tekrari = false;
                        // The inner scan starts at i itself, so row i counts while it is still
                        // unmarked, then picks up each later unmarked row with the same warehouse.
                        // Example: warehouses A, B, A with costs 100, 200, 300. At i = 0 the scan
                        // sums 400 and marks rows 0 and 2. At i = 1 it sums 200. At i = 2 the row
                        // is already marked, so nothing is added.
                        for (int j = i; j < DgFactor.Rows.Count; j++)
                        {
                            if (int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString()) == int.Parse(DgFactor["ID_tbl_Anbar", j].Value.ToString()) && DgFactor["Mogayese_Shode_Ast", j].Value.ToString() == "False")
                            {
                                anbar_tekrari = true;
                                DgFactor["Mogayese_Shode_Ast", j].Value = "True";
                                Mablagh += Math.Round(double.Parse(DgFactor["Mablagh_Bah_Radif", j].Value.ToString().Trim().Replace(",", "")));
                            }
                        }
                        // A credit row is written when the group's sum is nonzero or when at least
                        // one unmarked row was found. For an already grouped row, Mablagh stays 0
                        // and anbar_tekrari stays false, so no row is added.
                        if (Math.Round(Mablagh) != 0 || anbar_tekrari)
                        {
                            // The warehouse and its ledger account name come from tbl_Anbar joined
                            // to tbl_Sarfasl on the warehouse's Moein code. Rows[0] throws into
                            // the catch if either is missing.
                            dtSearch = kala_class.select(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                              where ID_tbl_Anbar=" + int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString().Trim()));
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                            if (rdoForosh_Dakheli.Checked)
                                s2_class._Desc_S2 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim()
                                    + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            else if (rdoForosh_Khareji.Checked)
                                s2_class._Desc_S2 = " بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() +
                                   " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            s2_class._Bedehkar_S2 = 0;
                            // The credit is the rounded sum of Mablagh_Bah_Radif over the group,
                            // jj rows included, whereas the cost-of-goods debit above left jj rows
                            // out.
                            s2_class._Bestankar_S2 = Math.Round(Mablagh);
                            s2_class.Set_Arz_Fields();
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            s2_class.Insert();
                        }
                    }
                }
                // Load_DT_For_Factor_Information_After_Update runs before the log entry is written
                // and before objTrans is committed.
                Load_DT_For_Factor_Information_After_Update();
                log_class._Log_Description = "";
                // The log text lists the invoice number, account party, voucher ID and invoice
                // total, each on its own line. The total is TCount_Kol_Mablagh2 times the
                // multiplier, without rounding.
                log_class._Log_Description += "*ثبت فاکتور فروش*" + Environment.NewLine;
                log_class._Log_Description += "شماره فاکتور : " + cmbNumber_Factor.Text + Environment.NewLine;
                log_class._Log_Description += "طرفحساب : " + cmbTarafHesab_Factor.Text + Environment.NewLine;
                log_class._Log_Description += "شماره عطف سند : " + Variable_ID_tbl_S1.ToString() + Environment.NewLine;
                log_class._Log_Description += "مبلغ فاکتور : " + (Convert.ToDouble(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) *
                       Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""))).ToString() + Environment.NewLine;
                // Each row of dtOld_Factor is appended as item name, warehouse, quantity and
                // Fi_Ba_Haz with fixed Persian labels, and entries are separated by "_ ". An empty
                // table adds nothing.
                string missinigs = "";
                for (i = 0; i < dtOld_Factor.Rows.Count; i++)
                {
                    missinigs += dtOld_Factor.Rows[i]["Name_Kala"].ToString() + " " + dtOld_Factor.Rows[i]["Name_Anbar"].ToString() + "انبار " + dtOld_Factor.Rows[i]["Tedad"].ToString() + "عدد " + dtOld_Factor.Rows[i]["Fi_Ba_Haz"].ToString() + "مبلغ _ ";
                }
                log_class._Log_Description += missinigs;
                log_class._Form_Name = "فرم فاکتور فروش";
                // A failed log insert is turned into an exception, so the catch runs and the
                // commit below is not reached.
                if (!log_class.insert1())
                    throw new Exception();
                // The commit comes only after the header, lines, attachments, voucher rows and log
                // entry are all written. The shared DataAccessLayer.objTrans is then disposed and
                // set to null.
                DataLayer.DataAccessLayer.objTrans.Commit();
                DataLayer.DataAccessLayer.objTrans.Dispose();
                DataLayer.DataAccessLayer.objTrans = null;
                // Update_Last_Price_Forosh_Kala runs after the commit, once objTrans has been
                // cleared.
                Update_Last_Price_Forosh_Kala();

                // Success is reported to the caller through Save_Final_Factor and to the user
                // through the LState label.
                Save_Final_Factor = "Is_Saved";
                LState.Text = "فاکتور فروش ثبت گردید.";
                return true;
            }
            catch (Exception ex)
            {
                // The catch resets the cursor, status label and save flag, and zeroes
                // txtAtf_Sanad, Variable_ID_tbl_S1 and ID_FF1, so the form no longer holds IDs
                // from the failed attempt. For the bare new Exception() throws above, the message
                // shown is the framework's default text.
                this.Cursor = Cursors.Default;
                LState.Text = "خطا در ثبت اطلاعات.";
                Save_Final_Factor = "Not_Saved";
                txtAtf_Sanad.Text = "0";
                Variable_ID_tbl_S1 = 0;
                ID_FF1 = 0;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
