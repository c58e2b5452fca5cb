/*
 * Saves edits to an existing sales invoice priced in a foreign currency and rebuilds its
 * accounting voucher. The form is validated first. The invoice header is then rewritten, storing
 * each amount both as entered and multiplied by the rate in txtMbg_Arz. Every grid row is inserted
 * or updated while cost and profit are recomputed, and the attachments are replaced. A suspended
 * save deletes the voucher and stops there; otherwise the voucher header is created or updated,
 * its lines from this form are deleted and posted again, a log entry is written and the last sale
 * prices are refreshed.
 */
using System;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Security.Principal;
using ClassLayer.Amaliyat_Paye;
using static ClassLayer.GlobalVars;
using DataLayer;
using System.IO.Compression;
using System.Management;
using DorlaRex;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Forosh : Form
    {
        #region Update_Factor_And_Sanad_Function_Arz
        /// <summary>
        /// Returns true once the invoice, and its voucher unless the save is suspended, has been
        /// written, and false after a failed check or any exception. ID_FF1 must name a stored
        /// invoice. dtSettings, dtSetting_Hesab and dtPermissionUser must each hold at least one
        /// row, because their first row is read without a count check. Form fields such as
        /// dtSearch, dtSearch1, Mablagh and Variable_ID_tbl_S1 are reused as scratch between steps,
        /// so each read depends on the assignment just before it.
        /// </summary>
        private bool Update_Factor_And_Sanad_Function_Arz()
        {
            // The single try block covers every step. A parse error in any text box or grid cell,
            // or a query that returns no row where Rows[0] is read, ends in the catch below.
            // Database writes already made by earlier steps are not undone there.
            try
            {

                // Check_Factor and Check_TextBoxs run before anything is read from the database,
                // so either of them failing stops the save with nothing written and
                // Save_Final_Factor set to "Not_Saved".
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
                // Reads the Spnd_F flag as currently stored for this invoice. Together with
                // Save_Factor_For_Suspending it selects which checks run below. Rows[0] is read
                // directly, so the invoice must exist for the current fiscal year or the catch
                // takes over.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Spnd_F", ID_FF1, Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");
                Boolean Spnd_F = Convert.ToBoolean(dtSearch.Rows[0]["Spnd_F"].ToString());

                // A suspended save skips the stock, reorder-point and price checks, whether or not
                // the stored invoice is suspended. A Save_Factor_For_Suspending value other than
                // "yes" or "no" matches no branch and also skips them.
                if (Save_Factor_For_Suspending == "yes" && Spnd_F)
                {

                }
                else if (Save_Factor_For_Suspending == "no" && Spnd_F)
                {
                    // This branch releases a stored suspended invoice with a normal save. When
                    // chkGenerate_And_Sanad_Baha_Kala is on, stock in the selected warehouses is
                    // checked. chkMnd_Kala_From_Rasid_Havale picks the method:
                    // Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber when it is off, and the variant
                    // ending in 1 when it is on.
                    if (Convert.ToBoolean(dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                    {
                        if (!Convert.ToBoolean(dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()))
                        {
                            if (!Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber())
                            {
                                // A stock failure also writes "no" back into
                                // Save_Factor_For_Suspending before returning, so the next attempt
                                // starts in normal-save mode.
                                Save_Final_Factor = "Not_Saved";
                                Save_Factor_For_Suspending = "no";
                                return false;
                            }
                        }
                        else
                        {
                            if (!Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber1())
                            {
                                Save_Final_Factor = "Not_Saved";
                                Save_Factor_For_Suspending = "no";
                                return false;
                            }
                        }
                    }
                    // The reorder-point alarm and the check for a sale price below the purchase
                    // price run whether or not the stock check ran. Each of them can stop the save
                    // on its own.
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
                }
                else
                {
                    // From here on the stored invoice is not suspended. Saving it as suspended
                    // skips every check. A normal save runs the same sequence as above, except
                    // that stock is always checked with the first method, whatever
                    // chkMnd_Kala_From_Rasid_Havale says.
                    if (Save_Factor_For_Suspending == "yes" && !Spnd_F)
                    {

                    }
                    else if (Save_Factor_For_Suspending == "no" && !Spnd_F)
                    {
                        if (Convert.ToBoolean(dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                        {
                            // Unlike the branch for a suspended invoice,
                            // chkMnd_Kala_From_Rasid_Havale is not consulted here. Only
                            // Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber decides whether stock
                            // is sufficient.
                            if (!Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber())
                            {
                                Save_Final_Factor = "Not_Saved";
                                Save_Factor_For_Suspending = "no";
                                return false;
                            }
                        }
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
                    }
                }

                // Set_Arz_Fields runs before the header's currency amounts are assigned, so any
                // value it gives those fields is replaced by the assignments that follow.
                factor_Forosh_class.Set_Arz_Fields();

                // Every amount from here on is parsed after trimming and removing thousands
                // separators, so "40,000" becomes 40000. A blank box throws, because double.Parse
                // rejects an empty string.
                factor_Forosh_class._ID_tbl_Arz = int.Parse(txtID_tbl_Arz.Text);
                // _Mbg_Arz is the rate. In each pair below, the _Az field keeps the
                // foreign-currency figure as typed, and the plain field keeps that figure times
                // this rate, rounded to a whole number.
                factor_Forosh_class._Mbg_Arz = double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));

                // Example: a cash discount of 12.5 at a rate of 40000 gives _Tkh_N_F = 500000 and
                // _Tkh_N_F_Az = 12.5.
                factor_Forosh_class._Tkh_N_F = Math.Round(double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                factor_Forosh_class._Tkh_N_F_Az = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));

                // Tkh_K_F has no _Az column: it keeps the amount as entered, which the reopen reads back.
                factor_Forosh_class._Tkh_K_F = double.Parse(txtTakhfif_Koly_Megdar_Factor.Text.Trim().Replace(",", ""));

                // The total discount adds the row discounts, the cash discount and the general
                // discount before converting. For instance 3 + 2 + 5 = 10 in currency at rate 1000
                // gives _Tkh_A_F = 10000 and _Tkh_A_F_Az = 10.
                factor_Forosh_class._Tkh_A_F = Math.Round((double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Koly_Megdar_Factor.Text.Trim().Replace(",", ""))) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                factor_Forosh_class._Tkh_A_F_Az = double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Koly_Megdar_Factor.Text.Trim().Replace(",", ""));

                // Tax and levy totals follow the same pattern: the rounded converted value goes in
                // the plain field and the currency value in _Az.
                factor_Forosh_class._JM_F = Math.Round(double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                factor_Forosh_class._JM_F_Az = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));

                factor_Forosh_class._JAv_F = Math.Round(double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                factor_Forosh_class._JAv_F_Az = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                //---
                factor_Forosh_class._J_Hz_F = Math.Round(double.Parse(txtHazine_Factor.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                factor_Forosh_class._J_Hz_F_Az = double.Parse(txtHazine_Factor.Text.Trim().Replace(",", ""));
                //-------
                factor_Forosh_class._J_F = Math.Round(double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                // _J_F is the invoice grand total from TCount_Kol_Mablagh2, converted and rounded.
                // The voucher header further down stores this same total as entered, without the
                // rate.
                factor_Forosh_class._J_F_Az = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                //-----
                factor_Forosh_class._BG_F = Math.Round(double.Parse(TBagimande.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                // The remaining balance from TBagimande is stored the same way, converted and as
                // entered.
                factor_Forosh_class._BG_F_Az = double.Parse(TBagimande.Text.Trim().Replace(",", ""));

                // The sale type follows the two radio buttons. With neither checked, _Type_Forosh
                // keeps whatever the shared header object last held.
                if (rdoForosh_Dakheli.Checked) factor_Forosh_class._Type_Forosh = "Forosh_Dakheli";
                else if (rdoForosh_Khareji.Checked) factor_Forosh_class._Type_Forosh = "Forosh_Khareji";
                // Both party ids must hold numbers at this point. txtID_tbl_TarafHesab_Bzy is
                // parsed here with long.Parse, which throws on an empty string.
                factor_Forosh_class._ID_tbl_TarafHesab = long.Parse(txtID_tbl_TarafHesab.Text.Trim());
                // _ID_tbl_Partner_Branch, _Typ_Haz, _Prsnt_Bzy and _Pdsh_Bzy are written as 0 on
                // every edit through this path.
                factor_Forosh_class._ID_tbl_Partner_Branch = 0;
                factor_Forosh_class._ID_tbl_Bzy = long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim());
                factor_Forosh_class._Typ_Haz = 0;
                // The quantity totals are parsed without removing commas, so these two boxes must
                // hold plain numbers.
                factor_Forosh_class._J_Tedad_Asl_F = double.Parse(txtKol_Tedad_Asli.Text.Trim());
                factor_Forosh_class._J_Tedad_Fare_F = double.Parse(txtKol_Tedad_Farei.Text.Trim());
                factor_Forosh_class._Dc_F = txtDesc_Factor.Text.Trim();
                // _Pf_F receives Profit_Factor as it stands before the row loop below recomputes
                // it. The recomputed value is written later by Update_Profit_Factor, and only when
                // chkGenerate_And_Sanad_Baha_Kala is on.
                factor_Forosh_class._Pf_F = Profit_Factor;
                factor_Forosh_class._Prsnt_Bzy = 0;
                factor_Forosh_class._Pdsh_Bzy = 0;
                factor_Forosh_class._Sh_Sofa = txtShomare_Sofaresh.Text.Trim();
                factor_Forosh_class._Sh_R_Anb = txtShomare_Rasid_Anbar.Text.Trim();
                // The counterparty invoice number and the due date are cleared to empty strings on
                // every edit.
                factor_Forosh_class._Sh_F_Taraf = "";
                factor_Forosh_class._Dt_Sar_F = "";
                factor_Forosh_class._Dt_F = txtDate_Factor.Text;
                factor_Forosh_class._Conred_F = chkFactor_Controled.Checked;
                // _IsHavale mirrors chkGenerate_And_Sanad_Baha_Kala. It is reset to false first,
                // so turning the setting off clears it on the next edit.
                factor_Forosh_class._IsHavale = false;
                if (Convert.ToBoolean(dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString())) factor_Forosh_class._IsHavale = true;
                factor_Forosh_class._Haz_Shekan = false;
                // _Spnd_F is true only for a suspended save. A suspended invoice that is saved
                // normally therefore has the flag cleared here.
                factor_Forosh_class._Spnd_F = false;
                if (Save_Factor_For_Suspending == "yes") factor_Forosh_class._Spnd_F = true;
                // The header keeps whatever voucher id Variable_ID_tbl_S1 holds now. When a new
                // voucher is created further down, Update_ID_tbl_S1 links the invoice to it.
                factor_Forosh_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                // An empty pre-invoice number is stored as 0. Any other text must parse as a long.
                if (txtNumber_PishFactor.Text.Trim() == "") factor_Forosh_class._N_PF = 0;
                else factor_Forosh_class._N_PF = long.Parse(txtNumber_PishFactor.Text.Trim());
                factor_Forosh_class._ID_tbl_Users = int.Parse(dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                factor_Forosh_class._ID_tbl_FF = ID_FF1;
                // Update writes the header fields set above. Update_LastUp then stamps the
                // modification date, converted to Shamsi by Tarikh_Shamsi, and the time as
                // HH:mm:ss. _ID_tbl_FF is assigned again before each call.
                factor_Forosh_class.Update();

                factor_Forosh_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                factor_Forosh_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                factor_Forosh_class._ID_tbl_FF = ID_FF1;
                factor_Forosh_class.Update_LastUp();

                // These three accumulators are form fields, so they are zeroed here; otherwise
                // totals from a previous save would carry into this one.
                // Mablagh_Bahaye_Tamam_Shode collects the cost of rows not flagged jj,
                // Mablagh_Kala_Javayez_Jensi collects the cost of jj rows, and Profit_Factor
                // collects the converted profit.
                Mablagh_Bahaye_Tamam_Shode = 0;
                Mablagh_Kala_Javayez_Jensi = 0;
                Profit_Factor = 0;
                // Each pass fills the shared Aglam_Factor_class object for one grid row and
                // decides its cost price. It then adds to the totals and writes the row's cost
                // into the Mablagh_Bah_Radif cell, which the warehouse postings at the end group
                // by warehouse.
                for (int i = 0; i < DG.Rows.Count; i++)
                {
                    // Mablagh is reset to hold only this row's profit.
                    Mablagh = 0;
                    Aglam_Factor_class.Set_Arz_Fields();
                    // Each price pair stores the grid value times the rate and the grid value as
                    // shown. Unlike the header, these products are not rounded, so 12.345 at rate
                    // 1000 is stored as 12345.
                    Aglam_Factor_class._Fi_Bed_Haz = double.Parse(DG["Fi_Bed_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Bed_Haz_Az = double.Parse(DG["Fi_Bed_Haz", i].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Ba_Takh = double.Parse(DG["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Ba_Takh_Az = double.Parse(DG["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Ba_Haz = double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Ba_Haz_Az = double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._M_T_Radf_K = double.Parse(DG["Takhfif_Radif_Megdar_Kala", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._M_T_Radf_K_Az = double.Parse(DG["Takhfif_Radif_Megdar_Kala", i].Value.ToString().Trim().Replace(",", ""));
                    // The MA_Radf_K, AV_Radf_K and M_AV_Radf_K cells are parsed without removing
                    // commas. They must hold plain numbers, or the parse throws and the save ends
                    // in the catch.
                    Aglam_Factor_class._MA_Radf_K = double.Parse(DG["MA_Radf_K", i].Value.ToString().Trim()) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._MA_Radf_K_Az = double.Parse(DG["MA_Radf_K", i].Value.ToString().Trim());
                    Aglam_Factor_class._AV_Radf_K = double.Parse(DG["AV_Radf_K", i].Value.ToString().Trim()) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._AV_Radf_K_Az = double.Parse(DG["AV_Radf_K", i].Value.ToString().Trim());
                    Aglam_Factor_class._M_AV_Radf_K = double.Parse(DG["M_AV_Radf_K", i].Value.ToString().Trim()) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._M_AV_Radf_K_Az = double.Parse(DG["M_AV_Radf_K", i].Value.ToString().Trim());
                    Aglam_Factor_class._M_KHLS = double.Parse(DG["Mablagh_Khales_Radif", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._M_KHLS_Az = double.Parse(DG["Mablagh_Khales_Radif", i].Value.ToString().Trim().Replace(",", ""));
                    // A null cell in any of these id columns throws on ToString, which also ends
                    // the save in the catch.
                    Aglam_Factor_class._ID_tbl_Kala = long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim());
                    Aglam_Factor_class._ID_tbl_Anbar = int.Parse(DG["ID_tbl_Anbar", i].Value.ToString().Trim());
                    Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(DG["ID_tblVahede_Kala", i].Value.ToString().Trim());
                    // Tedad_Radif_Str[i] supplies the row quantity for both _Tedad and
                    // _Tedad_Sadere. It needs at least as many entries as the grid has rows.
                    Aglam_Factor_class._Tedad = Tedad_Radif_Str[i];
                    Aglam_Factor_class._D_T_Radf_K = double.Parse(DG["Takhfif_Radif_Darsad_Kala", i].Value.ToString().Trim());
                    Aglam_Factor_class._V_Asl = double.Parse(DG["V_Asl", i].Value.ToString().Trim());
                    Aglam_Factor_class._V_Fare = double.Parse(DG["V_Fare", i].Value.ToString().Trim());
                    Aglam_Factor_class._Tedad_Sadere = Tedad_Radif_Str[i];
                    // Rows are tied to the invoice by ID_FF1 together with the table name
                    // "tbl_FF".
                    Aglam_Factor_class._ID_tbl_F = ID_FF1;
                    Aglam_Factor_class._Type_tbl_F = "tbl_FF";
                    // A stored row id of "0" marks a row not yet saved: it takes the insert path.
                    // Any other id takes the update path through Update8.
                    if (DG["ID_tbl_F_Aglm", i].Value.ToString().Trim() == "0")
                    {
                        // jj becomes true only when the cell is non-null, non-empty and parses as
                        // true. "False" or a blank cell leaves it false, and a non-boolean string
                        // throws.
                        Aglam_Factor_class._jj = false;
                        if (DG["jj", i].Value != null && DG["jj", i].Value.ToString() != "" && Convert.ToBoolean(DG["jj", i].Value.ToString())) Aglam_Factor_class._jj = true;
                        // There are two cost sources. Select_Last_Bah_Kala returns the item's
                        // latest running balance (Mnd_Fi, Mnd_Megdar, Mnd_Mablagh).
                        // Select_Last_Bah_Kala_From_Eftetahye returns opening-balance figures
                        // (Last_Bah_Tam_Kala, Avl_Td_Kala, Mnd_Mablagh). When both return rows,
                        // the running balance wins.
                        dtSearch = Exec_Proc_Func_Sql_class.Kala("Proc_Kala", "Select_Last_Bah_Kala", Global_ID_tbl_SalMaly, long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim()), 0, "", "frmFactor_Forosh");
                        dtSearch1 = Exec_Proc_Func_Sql_class.Kala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", Global_ID_tbl_SalMaly, long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim()), 0, "", "frmFactor_Forosh");
                        // With neither source, the converted sale price stands in as cost.
                        // Example: quantity 4, Fi_Ba_Haz 10, rate 1000 gives Fi_Sadere 10000,
                        // Mablagh_Sadere 40000, Mnd_Megdar -4, Mnd_Mablagh -40000 and
                        // Mablagh_Bah_Radif 40000.
                        if (dtSearch.Rows.Count <= 0 && !(dtSearch1.Rows.Count > 0))
                        {
                            if (dtSearch.Rows.Count <= 0 && !(dtSearch1.Rows.Count > 0))
                            {
                                Aglam_Factor_class._Fi_Sadere = double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                                Aglam_Factor_class._Mablagh_Sadere = Math.Round((Tedad_Radif_Str[i]) * (double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))));
                                Aglam_Factor_class._Mnd_Megdar = (Tedad_Radif_Str[i]) * -1;
                                Aglam_Factor_class._Mnd_Fi = double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                                Aglam_Factor_class._Mnd_Mablagh = (Tedad_Radif_Str[i]) * (double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))) * -1;
                                // The row's cost is added to Mablagh_Bahaye_Tamam_Shode only when
                                // it is not a jj row. jj rows are summed separately after the
                                // branch.
                                if (!Aglam_Factor_class._jj) Mablagh_Bahaye_Tamam_Shode += Math.Round((Tedad_Radif_Str[i]) * (double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))));
                                DG["Mablagh_Bah_Radif", i].Value = Math.Round((Tedad_Radif_Str[i]) * (double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))));
                                // In this no-history case the profit added is the row amount less
                                // price × quantity, both times the rate, like the other branches.
                                Profit_Factor += (double.Parse(DG["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) - double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * Tedad_Radif_Str[i]) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            }
                        }
                        else
                        {
                            // With a running balance, the remaining quantity and amount are
                            // reduced by this row. Mnd_Fi is used as stored, without the rate.
                            // Example: Mnd_Megdar 10, Mnd_Fi 2500, Mnd_Mablagh 25000 and quantity
                            // 4 give Mnd_Megdar 6, Mnd_Mablagh 15000 and Mablagh_Sadere 10000.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                Aglam_Factor_class._Mablagh_Sadere = Math.Round((Tedad_Radif_Str[i]) * (double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString())));
                                Aglam_Factor_class._Mnd_Megdar = (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString())) - (Tedad_Radif_Str[i]);
                                Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                Aglam_Factor_class._Mnd_Mablagh = (double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString())) - ((Tedad_Radif_Str[i]) * (double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString())));
                                if (!Aglam_Factor_class._jj) Mablagh_Bahaye_Tamam_Shode += Math.Round((Tedad_Radif_Str[i]) * (double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString())));
                                DG["Mablagh_Bah_Radif", i].Value = Math.Round((Tedad_Radif_Str[i]) * (double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString())));
                                // The row profit is the row amount M_P_AZ_TK_Haz times the rate,
                                // less quantity times cost price. For instance 50 × 1000 − 4 ×
                                // 2500 = 40000 is added to Profit_Factor.
                                Mablagh = double.Parse(DG["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")) - ((Tedad_Radif_Str[i]) * (double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString())));
                                Profit_Factor += Mablagh;
                            }
                            else if (dtSearch1.Rows.Count > 0)
                            {
                                // From opening balances, the cost price is Last_Bah_Tam_Kala and
                                // the remaining quantity starts from Avl_Td_Kala. The remaining
                                // amount starts from this table's Mnd_Mablagh, with the same
                                // subtraction as above.
                                Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                Aglam_Factor_class._Mablagh_Sadere = Math.Round((Tedad_Radif_Str[i]) * (double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString())));
                                Aglam_Factor_class._Mnd_Megdar = (double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString())) - (Tedad_Radif_Str[i]);
                                Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                Aglam_Factor_class._Mnd_Mablagh = (double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString())) - ((Tedad_Radif_Str[i]) * (double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString())));
                                if (!Aglam_Factor_class._jj) Mablagh_Bahaye_Tamam_Shode += Math.Round((Tedad_Radif_Str[i]) * (double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString())));
                                DG["Mablagh_Bah_Radif", i].Value = Math.Round((Tedad_Radif_Str[i]) * (double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString())));
                                Mablagh = double.Parse(DG["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")) - ((Tedad_Radif_Str[i]) * (double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString())));
                                Profit_Factor += Mablagh;
                            }
                        }
                        // jj rows add the cost just written to Mablagh_Bah_Radif, whichever branch
                        // wrote it, so they count here rather than in Mablagh_Bahaye_Tamam_Shode.
                        if (Aglam_Factor_class._jj) Mablagh_Kala_Javayez_Jensi += double.Parse(DG["Mablagh_Bah_Radif", i].Value.ToString().Replace(",", ""));
                        // The row's suspended flag follows the save mode, like the header's
                        // _Spnd_F.
                        Aglam_Factor_class._Spnd_tbl_F = false;
                        if (Save_Factor_For_Suspending == "yes") Aglam_Factor_class._Spnd_tbl_F = true;
                        Aglam_Factor_class.Insert();
                        // After Insert, the new row id is read back through Select_ID_tbl_F_Aglm
                        // for this invoice and stored in the grid. A later save of the same form
                        // then sends this row down the update path instead of inserting it again.
                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Select_ID_tbl_F_Aglm", ID_FF1, Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");
                        DG["ID_tbl_F_Aglm", i].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm"].ToString();

                    }
                    else
                    {
                        // Existing rows use the same jj rule as new rows.
                        Aglam_Factor_class._jj = false;
                        if (DG["jj", i].Value != null && DG["jj", i].Value.ToString() != "" && Convert.ToBoolean(DG["jj", i].Value.ToString())) Aglam_Factor_class._jj = true;
                        // Select_Last_Bah_Kala1 receives this row's own ID_tbl_F_Aglm as the extra
                        // argument, where the insert path passes 0. The opening-balance query is
                        // the same in both paths.
                        dtSearch = Exec_Proc_Func_Sql_class.Kala("Proc_Kala", "Select_Last_Bah_Kala1", Global_ID_tbl_SalMaly, long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim()), long.Parse(DG["ID_tbl_F_Aglm", i].Value.ToString().Trim()), "", "frmFactor_Forosh");
                        dtSearch1 = Exec_Proc_Func_Sql_class.Kala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", Global_ID_tbl_SalMaly, long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim()), 0, "", "frmFactor_Forosh");
                        // With no cost history, the cost falls back to the converted sale price as
                        // for new rows. This branch adds no profit for the row and sets no
                        // _Fi_Sadere or _Mnd_* values.
                        if (dtSearch.Rows.Count <= 0 && !(dtSearch1.Rows.Count > 0))
                        {
                            if (!Aglam_Factor_class._jj) Mablagh_Bahaye_Tamam_Shode += Math.Round((Tedad_Radif_Str[i]) * (double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))));
                            DG["Mablagh_Bah_Radif", i].Value = Math.Round((Tedad_Radif_Str[i]) * (double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))));
                        }
                        else
                        {
                            // With a cost source, only the cost total, the grid cost cell and the
                            // profit are recomputed. The running-balance fields on
                            // Aglam_Factor_class are not assigned on this path.
                            if (dtSearch.Rows.Count > 0)
                            {
                                if (!Aglam_Factor_class._jj) Mablagh_Bahaye_Tamam_Shode += Math.Round((Tedad_Radif_Str[i]) * (double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString())));
                                DG["Mablagh_Bah_Radif", i].Value = Math.Round((Tedad_Radif_Str[i]) * (double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString())));
                                Mablagh = double.Parse(DG["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")) - ((Tedad_Radif_Str[i]) * (double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString())));
                                Profit_Factor += Mablagh;
                            }
                            else if (dtSearch1.Rows.Count > 0)
                            {
                                if (!Aglam_Factor_class._jj) Mablagh_Bahaye_Tamam_Shode += Math.Round((Tedad_Radif_Str[i]) * (double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString())));
                                DG["Mablagh_Bah_Radif", i].Value = Math.Round((Tedad_Radif_Str[i]) * (double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString())));
                                Mablagh = double.Parse(DG["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")) - ((Tedad_Radif_Str[i]) * (double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString())));
                                Profit_Factor += Mablagh;
                            }
                        }
                        Aglam_Factor_class._Spnd_tbl_F = false;
                        if (Save_Factor_For_Suspending == "yes") Aglam_Factor_class._Spnd_tbl_F = true;
                        // Update8 finds the row by the id held in the grid, so that cell must
                        // still contain the stored row id.
                        Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(DG["ID_tbl_F_Aglm", i].Value.ToString().Trim());
                        Aglam_Factor_class.Update8();
                        // In this path jj cost is collected after the update, while the insert
                        // path collects it before Insert. Both read the same Mablagh_Bah_Radif
                        // cell set in this pass.
                        if (Aglam_Factor_class._jj) Mablagh_Kala_Javayez_Jensi += double.Parse(DG["Mablagh_Bah_Radif", i].Value.ToString().Replace(",", ""));
                    }
                }
                // The recomputed profit is shown in txtPf_F and saved rounded, so 40000.6 becomes
                // 40001. When chkGenerate_And_Sanad_Baha_Kala is off, the header keeps the value
                // written at _Pf_F above.
                if (Convert.ToBoolean(dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                {
                    txtPf_F.Text = Math.Round(Profit_Factor).ToString();
                    factor_Forosh_class._ID_tbl_FF = ID_FF1;
                    factor_Forosh_class._Pf_F = Math.Round(Profit_Factor);
                    factor_Forosh_class.Update_Profit_Factor();
                }
                int c = 0;
                // When dtPeyvast_Factors is null, the stored attachments are left as they are.
                // Otherwise every file row for this invoice is deleted and each row of the table
                // is inserted again, so files removed from the table disappear from the database.
                if (dtPeyvast_Factors != null)
                {
                    files_F_class._ID_tbl_F = ID_FF1;
                    files_F_class._Type_tbl_F = "tbl_FF";
                    files_F_class.delete_By_ID_And_Type_tbl_F();
                    c = dtPeyvast_Factors.Rows.Count;
                    for (int i = 0; i < c; i++)
                    {
                        files_F_class._Desc_Files_F = dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                        files_F_class._Extention_Files_F = dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                        //----
                        files_F_class._Byte_Files_F = (byte[])dtPeyvast_Factors.Rows[i]["Byte_Files_F"];
                        files_F_class._ID_tbl_F = ID_FF1;
                        files_F_class._Type_tbl_F = "tbl_FF";
                        files_F_class.insert();
                        // After each insert, the highest ID_tbl_Files_F for this invoice is read
                        // back and written into the table row. This keeps the in-memory ids in
                        // step with the rows just created.
                        dtSearch = files_F_class.select("select ID_tbl_Files_F from tbl_Files_F where ID_tbl_F=" + ID_FF1.ToString() + " AND Type_tbl_F=N'tbl_FF' order by ID_tbl_Files_F desc");
                        dtPeyvast_Factors.Rows[i]["ID_tbl_Files_F"] = dtSearch.Rows[0]["ID_tbl_Files_F"].ToString();
                    }
                }
                // A suspended save deletes every S2 line listed in dt_Old_S, whatever created it,
                // then the voucher's attachments and its S1 header. Variable_ID_tbl_S1 is reset to
                // 0, so the next normal save creates a fresh voucher. It returns before the
                // voucher posting, the log entry and Update_Last_Price_Forosh_Kala.
                if (Save_Factor_For_Suspending == "yes")
                {
                    for (int i = 0; i < dt_Old_S.Rows.Count; i++)
                    {
                        s2_class._ID_tbl_S2 = long.Parse(dt_Old_S.Rows[i]["ID_tbl_S2"].ToString());
                        s2_class.Delete();
                    }
                    files_S1_class._ID_tbl = Variable_ID_tbl_S1;
                    files_S1_class._Typ_Tbl = "tbl_S1";
                    files_S1_class.delete_By_ID_Typ_tbl();
                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s1_class.Delete();
                    Variable_ID_tbl_S1 = 0;
                    Save_Final_Factor = "Is_Saved";
                   
                    Load_DT_For_Factor_Information_After_Update();
                    return true;
                }
                //---------------------------------------------------------------------Sanad
                if (Variable_ID_tbl_S1 == 0)
                {
                    // The voucher number is one more than the highest Number_S1 in the fiscal
                    // year, so a highest of 57 gives 58. When the year has no vouchers, MAX
                    // returns NULL, which reads as an empty string, and the number starts at 2.
                    // The loop repeats while the chosen number is already present.
                    long Insert_Number_S1 = 0;
                    int flag = 1;
                    while (flag == 1)
                    {
                        dtSearch = s1_class.select("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);
                        if (dtSearch.Rows.Count > 0)
                        {
                            if (dtSearch.Rows[0]["Last_Number_S1"].ToString() == "")
                            {
                                Insert_Number_S1 = 2;
                            }
                            else Insert_Number_S1 = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                        }
                        else Insert_Number_S1 = 2;
                        dtSearch = s1_class.select("select Number_S1 from tbl_S1 where Number_S1=" + Insert_Number_S1 + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);
                        if (dtSearch.Rows.Count > 0) flag = 1;
                        else flag = 0;
                    }
                    // The voucher id comes from a SQL sequence named per fiscal year;
                    // Global_ID_tbl_SalMaly 3 uses Seq_ID_tbl_S1_3. If the id drawn already exists
                    // in tbl_S1 for the year, it is discarded and another is drawn.
                    flag = 1;
                    while (flag == 1)
                    {
                        string Seq_name = "Seq_ID_tbl_S1_" + Global_ID_tbl_SalMaly;

                        dtSearch = s1_class.select("SELECT NEXT VALUE FOR " + Seq_name + @" AS Last_ID_tbl_S1");
                        if (dtSearch.Rows.Count > 0)
                        {
                            Variable_ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                            dtSearch = s1_class.select("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + Variable_ID_tbl_S1 + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);
                            if (dtSearch.Rows.Count > 0)
                            {
                                flag = 1;
                                Variable_ID_tbl_S1 = 0;
                            }
                            else flag = 0;
                        }
                        else
                        {
                            // When the sequence returns no row, a message is shown and false is
                            // returned. The invoice header and rows written above stay saved, and
                            // Save_Final_Factor is not changed on this path.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    //----------------
                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    // A new voucher header takes the invoice date and the current time. Its
                    // description is built from the sale type, the invoice number and the party
                    // name shown on the form.
                    s1_class._Number_S1 = Insert_Number_S1;
                    s1_class._Date_S1 = txtDate_Factor.Text;
                    s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                    if (rdoForosh_Dakheli.Checked) s1_class._Desc_S1 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    else if (rdoForosh_Khareji.Checked) s1_class._Desc_S1 = " بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    // The type, English type code and status are fixed strings on every voucher
                    // created here.
                    s1_class._Type_S1 = "سایر سیستم ها";
                    s1_class._Type_ES1 = "Sayer";
                    s1_class._Vazyat_S1 = "موقت";
                    // _J_S1 is the invoice total as entered in currency, not multiplied by the
                    // rate.
                    s1_class._J_S1 = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                    // Text before the first underscore in txtDate_Create becomes the creation
                    // date, and the text after it the creation time. Without an underscore,
                    // array12[1] throws.
                    string[] array12 = txtDate_Create.Text.Split('_');
                    s1_class._Date_C_S1 = array12[0];
                    s1_class._Time_C_S1 = array12[1];
                    s1_class._ID_tbl_Users = int.Parse(dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    s1_class.Insert();
                    // Update_ID_tbl_S1 links the invoice to the new voucher. The header Update
                    // above had sent the old value, 0.
                    factor_Forosh_class._ID_tbl_FF = ID_FF1;
                    factor_Forosh_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    factor_Forosh_class.Update_ID_tbl_S1();
                }
                else
                {
                    // For an existing voucher, the date, time, description, total and user are
                    // refreshed and then the modification stamp. Number_S1 and the creation stamp
                    // keep their stored values.
                    s1_class._Date_S1 = txtDate_Factor.Text;
                    s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                    if (rdoForosh_Dakheli.Checked) s1_class._Desc_S1 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    else if (rdoForosh_Khareji.Checked) s1_class._Desc_S1 = " بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s1_class._J_S1 = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                    s1_class._ID_tbl_Users = int.Parse(dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s1_class.Update();

                    s1_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    s1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s1_class.Update_LastUp();

                    // Only old lines whose Created_By_Tb_N_S2 is "tbl_FF" are deleted, so lines
                    // from other sources on the same voucher remain. The lines from this form are
                    // posted again below.
                    for (int i = 0; i < dt_Old_S.Rows.Count; i++)
                    {
                        if (dt_Old_S.Rows[i]["Created_By_Tb_N_S2"].ToString() == "tbl_FF")
                        {
                            s2_class._ID_tbl_S2 = long.Parse(dt_Old_S.Rows[i]["ID_tbl_S2"].ToString());
                            s2_class.Delete();
                        }
                    }
                }

                // Mablagh is the customer's amount in currency: gross + tax + levy − general
                // discount − cash discount. With 1000, 90, 10, 50 and 20 at rate 2, the customer
                // debit is 2060 and the cash-discount debit 40, while sales 1900, tax 180 and levy
                // 20 are credited: 2100 on each side.
                Mablagh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) + double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) + double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) - double.Parse(txtTakhfif_Koly_Megdar_Factor.Text.Trim().Replace(",", "")) - double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                // The customer line always posts to account 110301, with group code 1103 and
                // top-level code 11. Only the account name is read from tbl_Sarfasl, and that row
                // must exist.
                dtSearch = factor_Forosh_class.select("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'");
                s2_class._Name_Hst_S2 = cmbTarafHesab_Factor.Text.Trim();
                s2_class._Code_Hst_S2 = txtDev_Code_TarafHesab.Text.Trim();
                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                s2_class._Code_HsMt_S2 = "110301";
                s2_class._Code_HsKt_S2 = "1103";
                s2_class._Code_HsGt_S2 = "11";
                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                // The customer debit is rounded. The sales, tax, levy and discount amounts posted
                // below are not, so a fractional rate can leave the sides differing by the
                // rounding.
                s2_class._Bedehkar_S2 = Math.Round(Mablagh * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                s2_class._Bestankar_S2 = 0;
                // Currency fields are set the same way on each line: both currency ids are the
                // invoice currency, both currency amounts are the unconverted figure, _Tmbg is 1
                // and _Mbg_Arz_Riyal carries the rate.
                s2_class.Set_Arz_Fields();
                s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                s2_class._Mbg_Arz1 = Mablagh;
                s2_class._Tmbg = 1;
                s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                s2_class._Mbg_Arz_Mabna = Mablagh;
                s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                s2_class._Created_By_Tb_I_S2 = ID_FF1;
                // After the customer line, a marketer with a non-empty, non-zero id is posted by
                // Sabat_Darsad_Forosh_Bazaryab. If that returns false, a bare Exception is thrown,
                // so the catch shows its default message and returns false with the lines inserted
                // so far kept.
                s2_class.Insert();

                //------------درصد فروش بازاریاب
                if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && txtID_tbl_TarafHesab_Bzy.Text.Trim() != "0" && long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()) != 0)
                    if (!Sabat_Darsad_Forosh_Bazaryab()) throw new Exception();
                //-------------
                for (int i = 0; i < dthazine.Rows.Count; i++)
                {
                    // Each expense row with M_Haz_F above 0 gets two lines of equal amount: a
                    // debit on the expense account and a credit on the party who bears it. Rows
                    // with zero or negative amounts are skipped. M_Haz_F is posted as stored,
                    // without the rate, and M_Haz_F_Az is the currency amount.
                    if (double.Parse(dthazine.Rows[i]["M_Haz_F"].ToString()) > 0)
                    {
                        //--------هزینه بدهکار
                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, Global_ID_tbl_SalMaly, dthazine.Rows[i]["C_Hst_Haz_F"].ToString(), "frmFactor_Forosh");
                        // The expense account's name, codes and parent codes come from the
                        // select_Code_Name_Sarfasl lookup, keyed by the C_Hst_Haz_F code of the
                        // row.
                        s2_class._Name_Hst_S2 = dthazine.Rows[i]["N_Hst_Haz_F"].ToString();
                        s2_class._Code_Hst_S2 = dthazine.Rows[i]["C_Hst_Haz_F"].ToString();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dthazine.Rows[i]["ID_tbl_Sarfasl"].ToString());
                        if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " هزینه بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " هزینه بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = double.Parse(dthazine.Rows[i]["M_Haz_F"].ToString());
                        s2_class._Bestankar_S2 = 0;
                        s2_class.Set_Arz_Fields();
                        s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                        s2_class._Mbg_Arz1 = double.Parse(dthazine.Rows[i]["M_Haz_F_Az"].ToString());
                        s2_class._Tmbg = 1;
                        s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                        s2_class._Mbg_Arz_Mabna = double.Parse(dthazine.Rows[i]["M_Haz_F_Az"].ToString());
                        s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        s2_class.Insert();
                        // The crediting party's name and code are read from tbl_TarafHesab by the
                        // row's ID_tbl_TarafHesab_Haz.
                        dtSearch = hazine_class.select(@"select Code_TarafHesab,Name_TarafHesab from tbl_TarafHesab
                                                         where ID_tbl_TarafHesab=" + long.Parse(dthazine.Rows[i]["ID_tbl_TarafHesab_Haz"].ToString()));
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                        // The group codes are prefixes of the account code, so "110301" gives
                        // "1103" and "11". A code shorter than four characters throws in
                        // Substring.
                        s2_class._Code_HsMt_S2 = dthazine.Rows[i]["Code_HsMt_S2_Haz"].ToString();
                        s2_class._Code_HsKt_S2 = dthazine.Rows[i]["Code_HsMt_S2_Haz"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dthazine.Rows[i]["Code_HsMt_S2_Haz"].ToString().Substring(0, 2);
                        // Single quotes in the code are doubled before the code is placed in the
                        // SQL literal.
                        dtSearch = factor_Forosh_class.select("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dthazine.Rows[i]["Code_HsMt_S2_Haz"].ToString().Replace("'", "''") + "'");
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dthazine.Rows[i]["ID_tbl_TarafHesab_Haz"].ToString());
                        if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " طرف حساب بستانکار بابت هزینه در فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim() + "-جهت ثبت هزینه";
                        else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " طرف حساب بستانکار بابت هزینه در فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim() + "-جهت ثبت هزینه";
                        // The credit side takes the same amount as the expense debit above, so
                        // each expense pair nets to zero on the voucher.
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(dthazine.Rows[i]["M_Haz_F"].ToString());
                        s2_class.Set_Arz_Fields();
                        s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                        s2_class._Mbg_Arz1 = double.Parse(dthazine.Rows[i]["M_Haz_F_Az"].ToString());
                        s2_class._Tmbg = 1;
                        s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                        s2_class._Mbg_Arz_Mabna = double.Parse(dthazine.Rows[i]["M_Haz_F_Az"].ToString());
                        s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        s2_class.Insert();
                    }
                }
                //-----------
                if (rdoForosh_Dakheli.Checked)
                {
                    // An internal sale takes its accounts from the dtSetting_Hesab columns ending
                    // in _F_D, and an external sale from those ending in _F_V. With neither button
                    // checked, no sales, tax, levy, cash-discount or cost line is posted.
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_F_D"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_F_D"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_F_D"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_D"].ToString();
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_D"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_D"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_F_D"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_F_D"].ToString());
                    s2_class._Desc_S2 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    // The sales credit is the gross amount less the general discount, before tax
                    // and levy. Tax and levy are credited separately, and the cash discount is
                    // debited, so that the voucher offsets the customer debit.
                    s2_class._Bedehkar_S2 = 0;
                    s2_class._Bestankar_S2 = (double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) - double.Parse(txtTakhfif_Koly_Megdar_Factor.Text.Trim().Replace(",", ""))) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    s2_class.Set_Arz_Fields();
                    s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                    // The currency amount recorded here is the gross txtMablagh_Koll, while the
                    // converted credit above subtracts the general discount first.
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
                    // The tax line is posted only when tax is above 0. It is credited with tax
                    // times rate, unrounded.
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
                    // The levy line is posted only when the levy is above 0, credited the same way
                    // as tax.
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
                    // A cash discount above 0 is debited at its converted amount, which balances
                    // the customer debit that already had it subtracted.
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
                    //--------
                    if (Convert.ToBoolean(dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                    {
                        //سند حسابداری بهاي تمام شده کالاي فروش رفته داخلي
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Bah_F_D"].ToString();
                        // The cost-of-goods-sold debit is the rounded Mablagh_Bahaye_Tamam_Shode,
                        // which covers non-jj rows and is already in converted terms.
                        // Set_Arz_Fields is called, but this line gets no currency amounts. Its
                        // credits are the warehouse lines posted at the end.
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
                    // External sales mirror the internal block line for line, taking their
                    // accounts from the _F_V setting columns.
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
                    s2_class._Bestankar_S2 = (double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) - double.Parse(txtTakhfif_Koly_Megdar_Factor.Text.Trim().Replace(",", ""))) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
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
                    if (Convert.ToBoolean(dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                    {
                        // The external cost line takes the same rounded cost total, on the
                        // accounts in the _Bah_F_V columns.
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
                //-----------تفصیل انبار
                if (Convert.ToBoolean(dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                {
                    // Warehouse credits group grid rows by ID_tbl_Anbar, and the
                    // Mogayese_Shode_Ast column marks rows already counted. Every mark is reset
                    // first, so marks left by a previous save do not hide rows.
                    for (int j = 0; j < DG.Rows.Count; j++) DG["Mogayese_Shode_Ast", j].Value = "False";
                    bool Flag_Mogayese = false;
                    for (int i = 0; i < DG.Rows.Count; i++)
                    {
                        Mablagh = 0;
                        Flag_Mogayese = false;
                        // For each row i, every unmarked row from i onward in the same warehouse
                        // is marked and its cost added. With warehouses A, B, A costing 100, 50
                        // and 30: row 0 posts A = 130, row 1 posts B = 50, and row 2 is already
                        // marked.
                        for (int j = i; j < DG.Rows.Count; j++)
                        {
                            if (int.Parse(DG["ID_tbl_Anbar", i].Value.ToString()) == int.Parse(DG["ID_tbl_Anbar", j].Value.ToString()) && DG["Mogayese_Shode_Ast", j].Value.ToString() == "False")
                            {
                                Flag_Mogayese = true;
                                DG["Mogayese_Shode_Ast", j].Value = "True";
                                Mablagh += Math.Round(double.Parse(DG["Mablagh_Bah_Radif", j].Value.ToString().Trim().Replace(",", "")));
                            }
                        }
                        // A line is posted when the sum is non-zero or at least one row was newly
                        // marked. Each warehouse therefore gets exactly one line, even when its
                        // total is 0, and a row consumed earlier posts nothing.
                        if (Math.Round(Mablagh) != 0 || Flag_Mogayese)
                        {
                            // The warehouse's name, code and account come from tbl_Anbar joined to
                            // tbl_Sarfasl on its account code. The group codes are prefixes of
                            // that code, as for the other lines.
                            dtSearch = kala_class.select(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                              where ID_tbl_Anbar=" + int.Parse(DG["ID_tbl_Anbar", i].Value.ToString().Trim()));
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                            if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            s2_class._Bedehkar_S2 = 0;
                            // The credit is the rounded per-warehouse sum of Mablagh_Bah_Radif.
                            // That cell is set for every row, jj rows included.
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
                // The invoice data is reloaded after the voucher has been posted. The suspended
                // path makes the same call before returning.
                Load_DT_For_Factor_Information_After_Update();
                //---------------------------------------------------------Log
                log_class._Log_Description = "";
                // The log text records the invoice number, the party, the voucher id and the total
                // converted by the rate, then lists item, warehouse, quantity and price for each
                // row of dtOld_Factor.
                log_class._Log_Description += "*ویرایش فاکتور فروش*" + Environment.NewLine;
                log_class._Log_Description += "شماره فاکتور : " + cmbNumber_Factor.Text + Environment.NewLine;
                log_class._Log_Description += "طرفحساب : " + cmbTarafHesab_Factor.Text + Environment.NewLine;
                log_class._Log_Description += "شماره عطف سند : " + Variable_ID_tbl_S1 + Environment.NewLine;
                log_class._Log_Description += "مبلغ فاکتور : " + (Convert.ToDouble(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""))).ToString() + Environment.NewLine;
                string New_Factors = "";
                for (int i = 0; i < dtOld_Factor.Rows.Count; i++)
                {
                    New_Factors += dtOld_Factor.Rows[i]["Name_Kala"].ToString() + " " + dtOld_Factor.Rows[i]["Name_Anbar"].ToString() + "انبار " + dtOld_Factor.Rows[i]["Tedad"].ToString() + "عدد " + dtOld_Factor.Rows[i]["Fi_Ba_Haz"].ToString() + "مبلغ _ ";
                }
                log_class._Log_Description += New_Factors;
                log_class._Form_Name = "فرم فاکتور فروش";
                // One log row is inserted for each successful normal save. Suspended saves return
                // earlier and write none.
                log_class.insert();
                //------------------
                Update_Last_Price_Forosh_Kala();
                // Update_Last_Price_Forosh_Kala runs before this point, so a save counts as
                // "Is_Saved" only after the last sale prices are refreshed.
                Save_Final_Factor = "Is_Saved";
                LState.Text = "فاکتور فروش ویرایش گردید.";
                return true;
            }
            catch (Exception exc)
            {
                // Any exception resets the cursor, sets the status label and Save_Final_Factor,
                // and shows the exception message. The method then returns false, with the writes
                // made before the failure left in place.
                this.Cursor = Cursors.Default;
                LState.Text = "خطا در ویرایش اطلاعات.";
                Save_Final_Factor = "Not_Saved";
                FarsiMessageBox.MsgBox.ShowMessage(0, exc.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        #endregion
    }
}
