/*
 * Writes a sales invoice in stages. It first runs the validation checks and picks a free invoice
 * number. It then inserts the header and one record per DG row with its cost figures, followed by
 * the optional profit update and the attachments. A suspended invoice is committed at that point;
 * otherwise the method goes on to create a voucher header with its debit and credit lines, write a
 * log entry and commit. IDs flow forward: ID_FF1 links rows, files and voucher lines to the
 * header, and Variable_ID_tbl_S1 links the lines to their voucher. Mablagh_Bahaye_Tamam_Shode and
 * Mablagh_Kala_Javayez_Jensi are summed while rows are written and then decide which voucher lines
 * are posted and their amounts. The DG cells and Tedad_Radif_Str must already hold what
 * DG_CellEndEdit computes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using DataLayer;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using ClassLayer.Amaliyat_Paye;
using ClassLayer;
using FarsiMessageBox;
using Point = System.Drawing.Point;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Forosh : Form
    {


        #region Save_Factor_And_Sanad_Function
        /// <summary>
        /// Saves the sales invoice, its rows and attachments, then its accounting voucher lines,
        /// and logs the action. Every *_Taransaction call shares DataAccessLayer.objTrans, so one
        /// failing step throws and rolls back all of them in the catch. Returns true only after a
        /// commit or a suspended save. Save_Final_Factor is set to "Is_Saved" or "Not_Saved" on
        /// every path except the voucher-sequence failure below.
        /// </summary>
        private bool Save_Factor_And_Sanad_Function()
        {
            // From here, any failure ends in the catch below: a parse of form text, a missing
            // result row, or a false insert result. Only the guard checks and the voucher-sequence
            // failure return false directly.
            try
            {
                //............. Check_Factor
                if (!Check_Factor())
                {
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }
                //............. Check_TextBoxs
                if (!Check_TextBoxs())
                {
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }



                #region Create_Number_Factor
                // Picks an invoice number that is free in this fiscal year. When the typed number
                // is taken, it is raised by one and checked again; for example, if 15 exists, 16
                // is tried next. If the procedure reports no last number, the text becomes "1" and
                // the loop checks that value. This lookup uses s1_class.select, not the
                // transaction variant.
                int A = 1;
                while (A == 1)
                {
                    // cmbNumber_Factor must hold a number; long.Parse throws on empty or
                    // non-numeric text before anything is written. The query matches only the
                    // current fiscal year, so the same number may exist in other years.
                    dtSearch = s1_class.select("select  N_F from tbl_FF where N_F=" + long.Parse(cmbNumber_Factor.Text.Trim()).ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    if (dtSearch.Rows.Count > 0)
                    {
                        A = 1;
                        // Last_N_F is only checked for being non-empty. The next candidate is the
                        // current text plus one, so if 15 and 16 are both taken, the loop tries
                        // 17, one query per step.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "N_F", 0, GlobalVars.Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");
                        if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_N_F"].ToString() != "") cmbNumber_Factor.Text = (long.Parse(cmbNumber_Factor.Text) + 1).ToString();
                        else cmbNumber_Factor.Text = "1";
                    }
                    else A = 0;
                }
                #endregion


                #region Check_Mojodi_Kala
                // Stock is checked only when cost posting is on. The setting
                // chkMnd_Kala_From_Rasid_Havale chooses which of the two checks runs.
                if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                {
                    if (!Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()))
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
                }
                #endregion


                #region Alarm_Ke_Tedad_KamtarAz_Nogte_Sofaresh_Mibashad
                // Each check below shows its own prompt. A false result leaves nothing written,
                // because the inserts start after these checks.
                if (!Alarm_Ke_Tedad_KamtarAz_Nogte_Sofaresh_Mibashad())
                {
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }
                #endregion


                #region Check_Gimat_Forosh_Az_Kharid_Payin_Ast
                if (!Check_Gimat_Forosh_Az_Kharid_Payin_Ast())
                {
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }
                #endregion


                #region Insert_F_.......

                #region F
                // Header values come from the form's boxes with thousands separators removed. Any
                // empty or non-numeric box makes its parse throw before the header insert.
                factor_Forosh_class.Set_Arz_Fields();
                factor_Forosh_class._Type_tbl_F = "tbl_FF";
                if (rdoForosh_Dakheli.Checked) factor_Forosh_class._Type_Forosh = "Forosh_Dakheli";
                else if (rdoForosh_Khareji.Checked) factor_Forosh_class._Type_Forosh = "Forosh_Khareji";
                // This is the number the loop above settled on, which was free in this fiscal year
                // when it was checked.
                factor_Forosh_class._N_F = long.Parse(cmbNumber_Factor.Text.Trim());
                factor_Forosh_class._ID_tbl_TarafHesab = long.Parse(txtID_tbl_TarafHesab.Text.Trim());
                // _ID_tbl_Partner_Branch, _Typ_Haz and the link IDs set further down are always 0
                // here.
                factor_Forosh_class._ID_tbl_Partner_Branch = 0;
                // txtID_tbl_TarafHesab_Bzy is parsed with no empty check, so it must hold a
                // number, such as 0 when no marketer is chosen. The commission step later treats 0
                // as no marketer.
                factor_Forosh_class._ID_tbl_Bzy = long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim());
                factor_Forosh_class._Tkh_N_F = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                factor_Forosh_class._Tkh_K_F = double.Parse(txtTakhfif_Koly_Megdar_Factor.Text.Trim().Replace(",", ""));
                // The total discount adds the row discounts, cash discount and general discount;
                // for example, 1,000 + 500 + 200 = 1,700.
                factor_Forosh_class._Tkh_A_F = double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Koly_Megdar_Factor.Text.Trim().Replace(",", ""));
                // The tax and duty totals are the values DG_CellEndEdit wrote into
                // TMablagh_Maliyat and TMablagh_Avarez, including any fraction kept under chkArz.
                factor_Forosh_class._JM_F = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));
                factor_Forosh_class._JAv_F = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                factor_Forosh_class._J_Hz_F = double.Parse(txtHazine_Factor.Text.Trim().Replace(",", ""));
                factor_Forosh_class._Typ_Haz = 0;
                // _J_F and _BG_F come from the total and remaining-amount boxes.
                factor_Forosh_class._J_F = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                factor_Forosh_class._BG_F = double.Parse(TBagimande.Text.Trim().Replace(",", ""));
                // The quantity totals are parsed without removing commas, so these boxes must hold
                // plain numbers.
                factor_Forosh_class._J_Tedad_Asl_F = double.Parse(txtKol_Tedad_Asli.Text.Trim());
                factor_Forosh_class._J_Tedad_Fare_F = double.Parse(txtKol_Tedad_Farei.Text.Trim());
                factor_Forosh_class._Dc_F = txtDesc_Factor.Text.Trim();
                // Profit is written as 0 at first, because it is known only after the per-row cost
                // lookups below.
                factor_Forosh_class._Pf_F = 0;
                factor_Forosh_class._Prsnt_Bzy = 0;
                factor_Forosh_class._Pdsh_Bzy = 0;
                factor_Forosh_class._Sh_Sofa = txtShomare_Sofaresh.Text.Trim();
                factor_Forosh_class._Sh_R_Anb = txtShomare_Rasid_Anbar.Text.Trim();
                factor_Forosh_class._Sh_F_Taraf = "";
                factor_Forosh_class._Dt_Sar_F = "";
                // The invoice date from txtDate_Factor is also used as the voucher date further
                // down.
                factor_Forosh_class._Dt_F = txtDate_Factor.Text;
                // txtDate_Create must hold "date_time" joined by an underscore. Without one,
                // DtC[1] throws and the save rolls back.
                string[] DtC = txtDate_Create.Text.Split('_');
                factor_Forosh_class._Dt_C_F = DtC[0];
                factor_Forosh_class._Tm_C_F = DtC[1];
                factor_Forosh_class._Conred_F = chkFactor_Controled.Checked;
                factor_Forosh_class._IsHavale = false;
                // _IsHavale follows the same setting that switches on the stock checks and cost
                // postings.
                if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString())) factor_Forosh_class._IsHavale = true;
                factor_Forosh_class._Haz_Shekan = false;
                factor_Forosh_class._Spnd_F = false;
                // The suspend flag is also copied onto every row below, so the header and its rows
                // agree.
                if (Save_Factor_For_Suspending == "yes") factor_Forosh_class._Spnd_F = true;
                // The voucher link is written later through Update_ID_tbl_S1_Taransaction. A
                // suspended invoice returns before that update, so its _ID_tbl_S1 stays 0.
                factor_Forosh_class._ID_tbl_DA = 0;
                factor_Forosh_class._ID_tbl_G1 = 0;
                factor_Forosh_class._ID_tbl_S1 = 0;
                factor_Forosh_class._ID_tbl_Ers = 0;
                factor_Forosh_class._IS_PR = "چاپ نشده";
                // An empty proforma number is stored as 0.
                if (txtNumber_PishFactor.Text.Trim() == "") factor_Forosh_class._N_PF = 0;
                else factor_Forosh_class._N_PF = long.Parse(txtNumber_PishFactor.Text.Trim());
                // The user ID is read from row 0 of dtPermissionUser; the voucher header uses the
                // same value.
                factor_Forosh_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                // A false result from any *_Taransaction insert or update becomes a bare
                // exception, so the catch rolls back every write made so far in objTrans.
                if (!factor_Forosh_class.Insert_Taransaction()) throw new System.Exception();
                #endregion


                #region Select_ID_FF1
                // Exactly one invoice must match the number in this fiscal year. Zero or several
                // matches abort the save.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_FF", "Select_ID_F", long.Parse(cmbNumber_Factor.Text.Trim()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");
                if (dtSearch.Rows.Count <= 0) throw new System.Exception();
                // ID_FF1 is a form field. Every row, attachment and voucher line below points back
                // to the header through it.
                if (dtSearch.Rows.Count == 1) ID_FF1 = long.Parse(dtSearch.Rows[0]["ID_tbl_FF"].ToString());
                if (dtSearch.Rows.Count > 1) throw new System.Exception();
                #endregion


                #region Aglam_.......
                // These three fields accumulate across the row loop, so they are reset first.
                // Their totals later drive the profit update, the gift line and the cost lines.
                Mablagh_Bahaye_Tamam_Shode = 0;
                Mablagh_Kala_Javayez_Jensi = 0;
                Profit_Factor = 0;
                // For each row, the unit cost comes from the first source that has data: the last
                // stock row (Mnd_Fi), then the opening balance (Last_Bah_Tam_Kala), then the row's
                // own price Fi_Ba_Haz. Rows flagged jj are gifts. Their cost is added to
                // Mablagh_Kala_Javayez_Jensi instead of Mablagh_Bahaye_Tamam_Shode.
                for (int i = 0; i < DG.Rows.Count; i++)
                {
                    Aglam_Factor_class.Set_Arz_Fields();
                    // Mablagh is a form field reused throughout this method. Here it holds one
                    // row's profit; later it holds the customer debit and then each warehouse's
                    // cost sum.
                    Mablagh = 0;
                    Aglam_Factor_class._jj = false;
                    // A jj cell counts as true only when it is non-null, non-empty and converts to
                    // true.
                    if (DG["jj", i].Value != null && DG["jj", i].Value.ToString() != "" && Convert.ToBoolean(DG["jj", i].Value.ToString())) Aglam_Factor_class._jj = true;
                    Aglam_Factor_class._ID_tbl_Kala = long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim());
                    // Warehouse and unit IDs come from cells DG_CellEndEdit fills from the names.
                    // An empty cell makes int.Parse throw and rolls back the whole save.
                    Aglam_Factor_class._ID_tbl_Anbar = int.Parse(DG["ID_tbl_Anbar", i].Value.ToString().Trim());
                    Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(DG["ID_tblVahede_Kala", i].Value.ToString().Trim());
                    // Both _Tedad and _Tedad_Sadere use the quantity DG_CellEndEdit stored in
                    // Tedad_Radif_Str, so that handler must have run for the current cell values.
                    Aglam_Factor_class._Tedad = Tedad_Radif_Str[i];
                    // The base price is rounded to a whole number here even when chkArz left a
                    // fraction in the cell. Fi_Ba_Takh and Fi_Ba_Haz keep their fractions.
                    Aglam_Factor_class._Fi_Bed_Haz = Math.Round(double.Parse(DG["Fi_Bed_Haz", i].Value.ToString().Trim().Replace(",", "")));
                    Aglam_Factor_class._Fi_Ba_Takh = double.Parse(DG["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Ba_Haz = double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                    // The discount amount, the tax and duty percentages, M_AV_Radf_K and the net
                    // amount are rounded to whole numbers. The discount percentage, V_Asl and
                    // V_Fare are stored as parsed.
                    Aglam_Factor_class._M_T_Radf_K = Math.Round(double.Parse(DG["Takhfif_Radif_Megdar_Kala", i].Value.ToString().Trim().Replace(",", "")));
                    Aglam_Factor_class._D_T_Radf_K = double.Parse(DG["Takhfif_Radif_Darsad_Kala", i].Value.ToString().Trim());
                    Aglam_Factor_class._MA_Radf_K = Math.Round(double.Parse(DG["MA_Radf_K", i].Value.ToString().Trim()));
                    Aglam_Factor_class._AV_Radf_K = Math.Round(double.Parse(DG["AV_Radf_K", i].Value.ToString().Trim()));
                    Aglam_Factor_class._M_AV_Radf_K = Math.Round(double.Parse(DG["M_AV_Radf_K", i].Value.ToString().Trim()));
                    Aglam_Factor_class._V_Asl = double.Parse(DG["V_Asl", i].Value.ToString().Trim());
                    Aglam_Factor_class._V_Fare = double.Parse(DG["V_Fare", i].Value.ToString().Trim());
                    Aglam_Factor_class._M_KHLS = Math.Round(double.Parse(DG["Mablagh_Khales_Radif", i].Value.ToString().Trim().Replace(",", "")));
                    Aglam_Factor_class._Tedad_Sadere = Tedad_Radif_Str[i];
                    // Both cost lookups run for every row inside the transaction, even when the
                    // first already returned data. The if below decides which one is used.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala", GlobalVars.Global_ID_tbl_SalMaly, long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim()), 0, "", "frmFactor_Forosh");
                    dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", GlobalVars.Global_ID_tbl_SalMaly, long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim()), 0, "", "frmFactor_Forosh");
                    // No stock history and no opening balance exist for this item. The sale price
                    // stands in as cost, so the remaining quantity goes negative. For example, 3
                    // sold at 1,200 gives Mnd_Megdar -3, Mnd_Mablagh -3,600 and Mablagh_Bah_Radif
                    // 3,600.
                    if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                    {
                        Aglam_Factor_class._Fi_Sadere = double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._Mablagh_Sadere = Math.Round(Tedad_Radif_Str[i] * double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")));
                        Aglam_Factor_class._Mnd_Megdar = Tedad_Radif_Str[i] * -1;
                        Aglam_Factor_class._Mnd_Fi = double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._Mnd_Mablagh = Tedad_Radif_Str[i] * double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * -1;
                        if (!Aglam_Factor_class._jj) Mablagh_Bahaye_Tamam_Shode += Math.Round(Tedad_Radif_Str[i] * double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")));
                        DG["Mablagh_Bah_Radif", i].Value = Math.Round(Tedad_Radif_Str[i] * double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")));
                        // Here the sale price stands in as cost, so the row's profit is
                        // M_P_AZ_TK_Haz minus quantity times Fi_Ba_Haz. For example, 3,600 for 3
                        // at 1,200 adds 0.
                        Profit_Factor += double.Parse(DG["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) - Tedad_Radif_Str[i] * double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                    }
                    else
                    {
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Mnd_Fi, the unit cost on the last stock row, serves as both the
                            // issue cost and the unit cost carried forward, so a sale leaves the
                            // unit cost unchanged.
                            Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                            Aglam_Factor_class._Mablagh_Sadere = Math.Round(Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                            // Remaining quantity and amount roll forward from the last stock row.
                            // For example, 10 on hand worth 5,000 at 500 each, with 4 sold, gives
                            // Mnd_Megdar 6 and Mnd_Mablagh 3,000.
                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) - Tedad_Radif_Str[i];
                            Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                            Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                            if (!Aglam_Factor_class._jj) Mablagh_Bahaye_Tamam_Shode += Math.Round(Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                            DG["Mablagh_Bah_Radif", i].Value = Math.Round(Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                            // Row profit is the row amount in M_P_AZ_TK_Haz minus quantity times
                            // unit cost. For example, 2,800 − 4 × 500 = 800.
                            Mablagh = double.Parse(DG["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) - Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                            Profit_Factor += Mablagh;
                        }
                        else if (dtSearch1.Rows.Count > 0)
                        {
                            // Last_Bah_Tam_Kala from the opening balance serves as both the issue
                            // cost and the unit cost carried forward.
                            Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                            Aglam_Factor_class._Mablagh_Sadere = Math.Round(Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                            // The opening-balance branch starts from Avl_Td_Kala as the quantity
                            // on hand instead of Mnd_Megdar.
                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) - Tedad_Radif_Str[i];
                            Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                            // The remaining amount starts from the opening row's Mnd_Mablagh. For
                            // example, 20 on hand worth 8,000 at 400 each, with 5 sold, gives
                            // Mnd_Megdar 15 and Mnd_Mablagh 6,000.
                            Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) - Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                            if (!Aglam_Factor_class._jj) Mablagh_Bahaye_Tamam_Shode += Math.Round(Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                            DG["Mablagh_Bah_Radif", i].Value = Math.Round(Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                            Mablagh = double.Parse(DG["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) - Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                            Profit_Factor += Mablagh;
                        }
                    }
                    // This reads Mablagh_Bah_Radif, which each branch above has just written for
                    // this row, so this line must stay after them.
                    if (Aglam_Factor_class._jj) Mablagh_Kala_Javayez_Jensi += double.Parse(DG["Mablagh_Bah_Radif", i].Value.ToString().Replace(",", ""));
                    // ID_FF1 ties each row record to the header read back above.
                    Aglam_Factor_class._ID_tbl_F = ID_FF1;
                    Aglam_Factor_class._Type_tbl_F = "tbl_FF";
                    Aglam_Factor_class._Spnd_tbl_F = Save_Factor_For_Suspending == "yes";
                    if (!Aglam_Factor_class.Insert_Taransaction()) throw new System.Exception();
                    // Only the first returned row is used. Its ID is written back into the grid,
                    // so the grid rows now point at their saved records.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_FF", "Select_ID_tbl_F_Aglm", ID_FF1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");
                    // Rows[0] is read without a count check, so an empty result throws and rolls
                    // the save back.
                    DG["ID_tbl_F_Aglm", i].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm"].ToString();
                }
                #endregion


                #region Update_Profit_Factor
                // Profit is stored only when cost posting is on. Otherwise Pf_F keeps the 0 set on
                // the header.
                if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                {
                    // txtPf_F and _Pf_F both get the rounded total profit. For example, row
                    // profits of 800 and −150.4 give 650.
                    txtPf_F.Text = Math.Round(Profit_Factor).ToString();
                    factor_Forosh_class._ID_tbl_FF = ID_FF1;
                    factor_Forosh_class._Pf_F = Math.Round(Profit_Factor);
                    if (!factor_Forosh_class.Update_Profit_Factor_Taransaction()) throw new System.Exception();
                }
                #endregion


                #region Insert_Files
                // Each attachment gets back its new ID, read as the highest ID for this invoice,
                // so the in-memory table matches the database.
                int File_Count = 0;
                // A null attachment table skips this step; an empty one runs the loop zero times.
                if (GlobalVars.dtPeyvast_Factors != null)
                {
                    File_Count = GlobalVars.dtPeyvast_Factors.Rows.Count;
                    for (int i = 0; i < File_Count; i++)
                    {
                        files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                        files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                        // Byte_Files_F is cast straight to byte[], so a row whose bytes are DBNull
                        // throws and rolls back the save.
                        files_F_class._Byte_Files_F = (byte[])GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];
                        files_F_class._ID_tbl_F = ID_FF1;
                        files_F_class._Type_tbl_F = "tbl_FF";
                        if (!files_F_class.insert_Taransaction()) throw new System.Exception();
                        dtSearch = files_F_class.select_Taransaction("select ID_tbl_Files_F from tbl_Files_F where ID_tbl_F=" + ID_FF1 + " AND Type_tbl_F=N'tbl_FF' order by ID_tbl_Files_F desc");
                        GlobalVars.dtPeyvast_Factors.Rows[i]["ID_tbl_Files_F"] = dtSearch.Rows[0]["ID_tbl_Files_F"].ToString();
                    }
                }
                #endregion


                #endregion

                // A suspended invoice stops here, after the header, rows and files are written. No
                // voucher header or lines are posted for it.
                if (Save_Factor_For_Suspending == "yes")
                {
                    // Is_Saved is set before the commit call. If Commit throws, the catch sets
                    // Not_Saved again.
                    Save_Final_Factor = "Is_Saved";
                    DataAccessLayer.objTrans.Commit(); DataAccessLayer.objTrans = null;
                    return true;
                }

                #region Insert_S_.......

                #region S1

                #region Create_Anf_Sanad
                // The voucher number is MAX(Number_S1) + 1 for the fiscal year, or 2 when the year
                // has none yet. The loop repeats while that number already exists.
                Mablagh = 0;
                // For example, a fiscal year whose highest voucher number is 41 gets 42.
                long A1_S1 = 0;
                int A2_S1 = 1;
                while (A2_S1 == 1)
                {
                    // Both the MAX query and the existence check run through select_Taransaction
                    // inside objTrans.
                    dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "") A1_S1 = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                    else A1_S1 = 2;
                    dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + A1_S1 + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    if (dtSearch.Rows.Count > 0) A2_S1 = 1;
                    else A2_S1 = 0;
                }
                #endregion


                #region Select_ID_tbl_S1
                // The voucher ID comes from a sequence named per fiscal year, Seq_ID_tbl_S1_<year
                // id>, so that sequence must exist for every year. Values already present in
                // tbl_S1 are skipped and the next value is drawn.
                A2_S1 = 1;
                while (A2_S1 == 1)
                {
                    string Seq_Name = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly;
                    dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + Seq_Name + " AS Last_ID_tbl_S1");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Variable_ID_tbl_S1 is a form field. It becomes the voucher header's ID,
                        // the invoice's link and the parent ID of every voucher line below, and
                        // the catch resets it to 0.
                        Variable_ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                        dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + Variable_ID_tbl_S1 + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                        if (dtSearch.Rows.Count > 0)
                        {
                            A2_S1 = 1;
                            // A value already used in tbl_S1 is dropped, and the loop draws the
                            // next one from the sequence.
                            Variable_ID_tbl_S1 = 0;
                        }
                        else A2_S1 = 0;
                    }
                    else
                    {
                        // No sequence value was returned. The method shows the message and returns
                        // false from inside the try, so the finally block still closes con1.
                        MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                txtAtf_Sanad.Text = Variable_ID_tbl_S1.ToString();
                #endregion


                #region Insert_s1
                // The voucher header carries two separate numbers: the sequence-drawn ID and the
                // MAX-based voucher number A1_S1.
                s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                s1_class._Number_S1 = A1_S1;
                s1_class._Date_S1 = txtDate_Factor.Text;
                // The voucher time is the current clock time. The creation date and time come from
                // the txtDate_Create parts split earlier.
                s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                // The description depends on which sales-type option is checked. If neither is
                // checked, _Desc_S1 is not assigned here.
                if (rdoForosh_Dakheli.Checked) s1_class._Desc_S1 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                else if (rdoForosh_Khareji.Checked) s1_class._Desc_S1 = " بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                s1_class._Type_S1 = "سایر سیستم ها";
                s1_class._Type_ES1 = "Sayer";
                // The voucher is created with a temporary status.
                s1_class._Vazyat_S1 = "موقت";
                // The voucher total is read from the same box stored as the invoice's _J_F.
                s1_class._J_S1 = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                s1_class._Date_C_S1 = DtC[0];
                s1_class._Time_C_S1 = DtC[1];
                s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                // The header is inserted before the invoice link and every line, since they all
                // carry Variable_ID_tbl_S1.
                if (!s1_class.Insert_Taransaction()) throw new System.Exception();
                #endregion


                #region Update_tbl_F_ID_tbl_S1
                factor_Forosh_class._ID_tbl_FF = ID_FF1;
                // The invoice is linked to its voucher inside the same transaction.
                factor_Forosh_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                if (!factor_Forosh_class.Update_ID_tbl_S1_Taransaction()) throw new System.Exception();
                #endregion

                #endregion


                #region Nafie_Sanadg
                #region S2
                // Set_Arz_Fields is called once for all voucher lines. Each line below then
                // assigns its accounts, description, both amounts and links on the same s2_class
                // object before its insert.
                s2_class.Set_Arz_Fields();
                // The customer debit is tax plus duties plus the total, minus the general and cash
                // discounts. For example, 900 + 300 + 10,000 − 500 − 200 = 10,500. The whole
                // customer line is posted only when the non-gift cost total is above zero.
                if (Mablagh_Bahaye_Tamam_Shode > 0)
                {
                    Mablagh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) +
                              double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) +
                              double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) -
                              double.Parse(txtTakhfif_Koly_Megdar_Factor.Text.Trim().Replace(",", "")) -
                              double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                    // Rows[0] is read below, so the fixed account code must exist in tbl_Sarfasl.
                    // If it does not, the save throws and rolls back.
                    dtSearch = factor_Forosh_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'");
                    // The customer is the detail account, identified by the name, code and ID from
                    // the form, under account 110301 with parent codes 1103 and 11.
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
                    s2_class._Bedehkar_S2 = Mablagh;
                    // Each line sets both sides, with the unused side 0.
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;
                    if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                }
                #endregion


                #region S3
                // The marketer commission is posted only when a marketer ID is present and is not
                // zero. A false result from that call aborts the whole save.
                if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && txtID_tbl_TarafHesab_Bzy.Text.Trim() != "0" && long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()) != 0)
                    if (!Sabat_Darsad_Forosh_Bazaryab()) throw new System.Exception();
                #endregion


                #region Khareji - Dakheli
                // Only one sales-type branch runs. If neither option is checked, no gift, sales,
                // tax, duty, discount or cost-of-goods line is posted, though the customer line
                // above and the warehouse lines below still are.
                if (rdoForosh_Dakheli.Checked)
                {
                    #region D-J
                    // The gift debit goes to the customer as the detail account, under the
                    // configured gift account.
                    if (Mablagh_Kala_Javayez_Jensi > 0)
                    {
                        s2_class._Name_Hst_S2 = cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Code_Hst_S2 = txtDev_Code_TarafHesab.Text.Trim();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Jayeze_F_D"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Jayeze_F_D"].ToString();
                        // The parent codes are the first 4 and first 2 characters of the
                        // configured account code. A configured code shorter than 4 characters
                        // makes Substring throw, which rolls back the save.
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Jayeze_F_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Jayeze_F_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                        s2_class._Desc_S2 = " جوایز جنسی بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " -جوایز جنسی- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        // Gifts are debited at their cost, the summed Mablagh_Bah_Radif of jj
                        // rows, not at their sale price.
                        s2_class._Bedehkar_S2 = Mablagh_Kala_Javayez_Jensi;
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    }
                    #endregion
                    #region D
                    // The sales, tax, duty, discount and cost-of-goods lines are posted only when
                    // Mablagh_Bahaye_Tamam_Shode is above zero, the same condition as the customer
                    // debit.
                    if (Mablagh_Bahaye_Tamam_Shode > 0)
                    {
                        #region BD
                        // The sales credit's detail account, its table name and its ID all come
                        // from the *_F_D columns of row 0 of dtSetting_Hesab.
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_F_D"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_F_D"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_F_D"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_D"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_F_D"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_F_D"].ToString());
                        s2_class._Desc_S2 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        // Sales is credited with txtMablagh_Koll less the general discount. The cash
                        // discount is debited separately below.
                        s2_class._Bestankar_S2 = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) - double.Parse(txtTakhfif_Koly_Megdar_Factor.Text.Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        // Continuing the customer example, debits are the customer's 10,500 plus
                        // the 200 cash discount, and credits are sales 9,500, tax 900 and duties
                        // 300, so both sides come to 10,700.
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                        #endregion
                        #region Mal
                        // Tax and duty lines are posted only for positive totals; a zero total
                        // leaves its line out of the voucher.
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
                            // TMablagh_Maliyat already includes the tax DG_CellEndEdit added from
                            // dthazine and dtBarname, so that tax is credited here too.
                            s2_class._Bestankar_S2 = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                        }
                        #endregion
                        #region Av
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
                            // The duty credit is the duty total only; DG_CellEndEdit adds nothing
                            // to it from dthazine or dtBarname.
                            s2_class._Bestankar_S2 = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                        }
                        #endregion
                        #region T
                        // The cash discount line appears only for a positive amount. The general
                        // discount is never posted as a line of its own; it is only subtracted
                        // from the sales credit.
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
                            // The cash discount is posted on the debit side.
                            s2_class._Bedehkar_S2 = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                        }
                        #endregion
                        #region BH 
                        // The cost-of-goods debit depends on the same setting as the warehouse
                        // credits at the end, so the voucher's cost pair is either fully posted or
                        // fully skipped.
                        if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                        {
                            // The cost-of-goods line takes its accounts from the *_Bah_F_D
                            // settings columns.
                            s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Bah_F_D"].ToString();
                            s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Bah_F_D"].ToString();
                            s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Bah_F_D"].ToString();
                            s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_D"].ToString();
                            s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_D"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_D"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Bah_F_D"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_D"].ToString());
                            s2_class._Desc_S2 = " بهای تمام شده کالای فروش رفته داخلی به شماره فاکتور " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            // This rounds the sum of already-rounded row costs, so it matches the
                            // rounded warehouse credits row for row.
                            s2_class._Bedehkar_S2 = Math.Round(Mablagh_Bahaye_Tamam_Shode);
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                        }
                        #endregion
                    }
                    #endregion
                }
                else if (rdoForosh_Khareji.Checked)
                {
                    #region J-V
                    // Foreign gifts use the *_Jayeze_F_V settings but, as in the domestic case,
                    // keep the customer as the detail account.
                    if (Mablagh_Kala_Javayez_Jensi > 0)
                    {
                        s2_class._Name_Hst_S2 = cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Code_Hst_S2 = txtDev_Code_TarafHesab.Text.Trim();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Jayeze_F_V"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Jayeze_F_V"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Jayeze_F_V"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Jayeze_F_V"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                        s2_class._Desc_S2 = " جوایز جنسی بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " -جوایز جنسی- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = Mablagh_Kala_Javayez_Jensi;
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    }
                    #endregion
                    #region V
                    // This mirrors the domestic branch, using the *_F_V settings columns instead
                    // of *_F_D.
                    if (Mablagh_Bahaye_Tamam_Shode > 0)
                    {
                        #region BV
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
                        // As in the domestic branch, the sales credit is txtMablagh_Koll less the
                        // general discount.
                        s2_class._Bestankar_S2 = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) - double.Parse(txtTakhfif_Koly_Megdar_Factor.Text.Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                        #endregion
                        #region Mal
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
                            s2_class._Bestankar_S2 = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                        }
                        #endregion
                        #region Av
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
                            s2_class._Bestankar_S2 = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                        }
                        #endregion
                        #region T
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
                            // The foreign cash discount is also posted as a debit.
                            s2_class._Bedehkar_S2 = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                        }
                        #endregion
                        #region BH
                        if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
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
                            // The foreign cost-of-goods debit is the same rounded non-gift cost
                            // total as in the domestic branch.
                            s2_class._Bedehkar_S2 = Math.Round(Mablagh_Bahaye_Tamam_Shode);
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                        }
                        #endregion
                    }
                    #endregion
                }
                #endregion


                #endregion

                #endregion


                #region Add_Bedehkar_Bestankar
                // The warehouse credits depend only on this setting, not on
                // Mablagh_Bahaye_Tamam_Shode or the sales type, which gate the cost-of-goods
                // debit.
                if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                {
                    #region Anbar_Update
                    // The cost credit is posted per warehouse. All rows are first marked "False",
                    // then each unmarked row collects every later row in the same warehouse, marks
                    // them "True" and sums their Mablagh_Bah_Radif. For example, rows in
                    // warehouses 1, 2, 1 costing 3,600, 2,000 and 1,000 give two credit lines:
                    // 4,600 for warehouse 1 and 2,000 for warehouse 2.
                    for (int i = 0; i < DG.Rows.Count; i++) DG["Mogayese_Shode_Ast", i].Value = "False";
                    bool ArrayIsOk;
                    for (int i = 0; i < DG.Rows.Count; i++)
                    {
                        Mablagh = 0;
                        ArrayIsOk = false;
                        for (int y = i; y < DG.Rows.Count; y++)
                        {
                            // Warehouse IDs are compared as ints, so every row must hold a numeric
                            // ID_tbl_Anbar. The inner loop starts at i, so an unmarked row i is
                            // its own first match.
                            if (int.Parse(DG["ID_tbl_Anbar", i].Value.ToString()) == int.Parse(DG["ID_tbl_Anbar", y].Value.ToString()) &&
                                DG["Mogayese_Shode_Ast", y].Value.ToString() == "False")
                            {
                                ArrayIsOk = true;
                                DG["Mogayese_Shode_Ast", y].Value = "True";
                                // Gift rows are included here because Mablagh_Bah_Radif is filled
                                // for every row. The cost-of-goods debit leaves gifts out and the
                                // gift debit covers them, so the two debits together equal these
                                // warehouse credits.
                                Mablagh += Math.Round(double.Parse(DG["Mablagh_Bah_Radif", y].Value.ToString().Trim().Replace(",", "")));
                            }
                        }
                        // ArrayIsOk is true whenever row i was still unmarked, so each distinct
                        // warehouse gets one line even when its sum is zero. Rows already folded
                        // into an earlier group post nothing.
                        if (Math.Round(Mablagh) != 0 || ArrayIsOk)
                        {
                            // Rows[0] is read below, so every warehouse used in the grid must join
                            // to a chart-of-accounts entry through Code_Hesab_Sarfasl_Moein_Anbar.
                            // If it does not, the save throws and rolls back.
                            dtSearch = s1_class.select_Taransaction(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                              where ID_tbl_Anbar=" + int.Parse(DG["ID_tbl_Anbar", i].Value.ToString().Trim()));
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                            // The warehouse is the detail account, recorded with the table name
                            // tbl_Anbar and its own ID.
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                            if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            s2_class._Bedehkar_S2 = 0;
                            // Each row cost was rounded as it was added, so rounding the sum
                            // leaves the whole-number total unchanged.
                            s2_class._Bestankar_S2 = Math.Round(Mablagh);
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                        }
                    }
                    #endregion
                }
                #endregion

                #region Log
                // The log text starts from empty on every save, so nothing from an earlier save
                // carries into it.
                log_class._Log_Description = "";
                log_class._Log_Description += "*ثبت فاکتور فروش*" + Environment.NewLine;
                log_class._Log_Description += "شماره فاکتور : " + cmbNumber_Factor.Text + Environment.NewLine;
                log_class._Log_Description += "طرفحساب : " + cmbTarafHesab_Factor.Text + Environment.NewLine;
                // The header part of the log records the invoice number, customer, voucher
                // reference ID and invoice total, one per line.
                log_class._Log_Description += "شماره عطف سند : " + Variable_ID_tbl_S1 + Environment.NewLine;
                log_class._Log_Description += "مبلغ فاکتور : " + TCount_Kol_Mablagh2.Text + Environment.NewLine;
                // The log lists items from dtOld_Factor, not from the grid.
                string AS = "";
                for (int i = 0; i < dtOld_Factor.Rows.Count; i++)
                {
                    // Each item adds its name, warehouse, quantity and price from dtOld_Factor,
                    // followed by a separator, all on a single line.
                    AS += dtOld_Factor.Rows[i]["Name_Kala"].ToString() + " " + dtOld_Factor.Rows[i]["Name_Anbar"].ToString() + "انبار " +
                            dtOld_Factor.Rows[i]["Tedad"].ToString() + "عدد " +
                            dtOld_Factor.Rows[i]["Fi_Ba_Haz"].ToString() + "مبلغ _ ";
                }
                log_class._Log_Description += AS;
                log_class._Form_Name = "فرم فاکتور فروش";
                // A failed log insert throws, which rolls back the invoice and voucher as well.
                if (!log_class.insert1()) throw new System.Exception();
                #endregion
                




                #region ObjTrans_Commit
                // The commit comes after every insert, including the log. The transaction is set
                // to null so the catch sees no open transaction.
                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;
                // These two calls run after the commit, outside the transaction.
                Load_DT_For_Factor_Information_After_Update();
                // A failure in either call lands in the catch, which sets Not_Saved and clears the
                // IDs. objTrans is already null by then, so the committed data stays.
                Update_Last_Price_Forosh_Kala();
                Save_Final_Factor = "Is_Saved";
                LState.Text = "فاکتور فروش ثبت گردید.";
                return true;
                #endregion
            }
            catch (Exception ex)
            {
                // This resets the form's voucher and invoice IDs so a retry does not reuse values
                // from the rolled-back attempt.
                this.Cursor = Cursors.Default;
                LState.Text = "خطا در ثبت اطلاعات.";
                Save_Final_Factor = "Not_Saved";
                txtAtf_Sanad.Text = "0";
                Variable_ID_tbl_S1 = 0;
                ID_FF1 = 0;
                // Failed steps throw a bare Exception, so for those the message shown is the
                // default exception text, not the name of the step.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // The rollback runs only if the transaction still exists, for example when the
                // failure happened after the commit.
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
                // This runs on every exit, including the early returns from the checks.
                DataAccessLayer.con1.Close();
            }
        }
        #endregion
    }
}
