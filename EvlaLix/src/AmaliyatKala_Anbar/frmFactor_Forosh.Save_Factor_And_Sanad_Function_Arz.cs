/*
 * Saves a sales invoice priced in a foreign currency, along with its lines, its attachments and
 * its accounting voucher. Each currency amount is turned into rial by multiplying it by the rate
 * typed in txtMbg_Arz. Inside one try block, control runs through the validation checks, the
 * duplicate-number lookup, the tbl_FF insert and a read-back of the new invoice id into ID_FF1. It
 * then inserts one line per DG row; the stock-cost lookups for each row also add to
 * Mablagh_Bahaye_Tamam_Shode and Profit_Factor. After the attachment inserts, a non-suspended save
 * picks a voucher number and id, inserts the voucher header and its s2_class entries, credits the
 * warehouses, writes a log and updates the last sale prices. ID_FF1, Variable_ID_tbl_S1 and the
 * shared *_class objects carry state between these steps, and the catch block uses them to delete
 * whatever was written.
 */
using System;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Forosh : Form
    {
        /// <summary>
        /// Saves one foreign-currency sales invoice, then builds its accounting voucher. Returns
        /// true when Save_Final_Factor ends as "Is_Saved". Every early exit before the invoice
        /// insert sets "Not_Saved" and writes nothing. Any exception after that point is handled in
        /// the catch block, which deletes what was written.
        /// </summary>
        private bool Save_Factor_And_Sanad_Function_Arz()
        {
            try
            {
                // Check_Factor and Check_TextBoxs run first. Either one returning false ends the
                // save before any insert, with Save_Final_Factor left as Not_Saved for the caller
                // to read. The stray semicolon after the first block is an empty statement and has
                // no effect.
                if (!Check_Factor()) { Save_Final_Factor = "Not_Saved"; return false; };
                if (!Check_TextBoxs()) { Save_Final_Factor = "Not_Saved"; return false; }

                // The duplicate lookup is limited to the current fiscal year,
                // GlobalVars.Global_ID_tbl_SalMaly, so the same number may exist in another year.
                // long.Parse throws on empty or non-numeric text in cmbNumber_Factor, and that
                // exception is handled by the catch block.
                dtSearch = factor_Forosh_class.select("select N_F from tbl_FF where N_F=" + long.Parse(cmbNumber_Factor.Text.Trim()) + " AND " +
                                                      " ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".شماره فاکتور تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // On a duplicate number, a new number is generated and the user must save
                    // again.
                    Create_Number_Factor();
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }

                // The stock check runs only when cost-of-goods posting is on. The setting chooses
                // between the two availability checks.
                if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                {
                    // Both settings are stored as text and read with Convert.ToBoolean. It accepts
                    // "True" or "False" in any letter case and throws on any other text. When
                    // chkMnd_Kala_From_Rasid_Havale is false, the check without a suffix is used;
                    // when it is true, the variant ending in 1 is used. Each one returning false
                    // ends the save without writing.
                    if (!Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()))
                    { if (!Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber()) { Save_Final_Factor = "Not_Saved"; return false; } }
                    else { if (!Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber1()) { Save_Final_Factor = "Not_Saved"; return false; } }
                }

                // Alarm_Ke_Tedad_KamtarAz_Nogte_Sofaresh_Mibashad runs first, then
                // Check_Gimat_Forosh_Az_Kharid_Payin_Ast. Either can veto the save. Both run
                // whatever the cost-of-goods setting is, and both run before factor_Forosh_class
                // is filled for this save.
                if (!Alarm_Ke_Tedad_KamtarAz_Nogte_Sofaresh_Mibashad()) { Save_Final_Factor = "Not_Saved"; return false; }

                // 98/12/23
                if (!Check_Gimat_Forosh_Az_Kharid_Payin_Ast()) { Save_Final_Factor = "Not_Saved"; return false; }

                // I save factore , then I will save records

                //tbl_FF
                factor_Forosh_class.Set_Arz_Fields();
                // The currency id and the rate come straight from text boxes. int.Parse and
                // double.Parse throw on empty or non-numeric text. Thousands separators are
                // removed from the rate with Replace before parsing, so "42,000" reads as 42000.
                // Every pair below follows the same pattern: the field with _Az keeps the currency
                // value, and its partner without _Az holds that value times this rate.
                factor_Forosh_class._ID_tbl_Arz = int.Parse(txtID_tbl_Arz.Text);
                factor_Forosh_class._Mbg_Arz = double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                // Every rial (base) amount is the currency amount times the rate in txtMbg_Arz,
                // rounded. The matching _Az field keeps the unrounded currency value. For example,
                // 12.5 at a rate of 42000 gives 525000.
                factor_Forosh_class._Tkh_N_F = Math.Round(double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                factor_Forosh_class._Tkh_N_F_Az = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                // _Tkh_K_F is the one discount stored as typed, with no rate applied and no _Az
                // partner. For example, 2 stays 2 even at a rate of 42000, while _Tkh_N_F for a
                // value of 1 becomes 42000.
                factor_Forosh_class._Tkh_K_F = double.Parse(txtTakhfif_Koly_Megdar_Factor.Text.Trim().Replace(",", ""));
                // Total discount is row discounts plus cash discount plus general discount. For
                // example, (3 + 1 + 2) × 42000 = 252000.
                factor_Forosh_class._Tkh_A_F = Math.Round((double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Koly_Megdar_Factor.Text.Trim().Replace(",", ""))) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                // The unconverted partner repeats the same three-part sum without the rate. For
                // example, 3 + 1 + 2 = 6, which matches the 252000 above divided by 42000.
                factor_Forosh_class._Tkh_A_F_Az = double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Koly_Megdar_Factor.Text.Trim().Replace(",", ""));
                // Math.Round with no rounding mode rounds halves to the even neighbour. A product
                // of 10.5 is stored as 10 and 11.5 as 12. For example, TMablagh_Maliyat 2.4 at
                // 42000 gives 100800.
                factor_Forosh_class._JM_F = Math.Round(double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                factor_Forosh_class._JM_F_Az = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));
                factor_Forosh_class._JAv_F = Math.Round(double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                factor_Forosh_class._JAv_F_Az = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                factor_Forosh_class._J_Hz_F = Math.Round(double.Parse(txtHazine_Factor.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                factor_Forosh_class._J_Hz_F_Az = double.Parse(txtHazine_Factor.Text.Trim().Replace(",", ""));
                // _J_F is converted from TCount_Kol_Mablagh2. The same text box later feeds the
                // voucher total _J_S1 unconverted, and it also feeds the amount written to the log
                // after multiplying by the rate.
                factor_Forosh_class._J_F = Math.Round(double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                factor_Forosh_class._J_F_Az = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                // _BG_F follows the same rule from TBagimande. For example, 0.75 at 42000 gives
                // 31500, and _BG_F_Az keeps 0.75.
                factor_Forosh_class._BG_F = Math.Round(double.Parse(TBagimande.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                factor_Forosh_class._BG_F_Az = double.Parse(TBagimande.Text.Trim().Replace(",", ""));

                // The tag "tbl_FF" is reused for the line rows, the attachments, the voucher
                // entries' _Created_By_Tb_N_S2 and every cleanup delete. All of those records are
                // keyed on the invoice id together with this tag.
                factor_Forosh_class._Type_tbl_F = "tbl_FF";

                //1_22
                if (rdoForosh_Dakheli.Checked) factor_Forosh_class._Type_Forosh = "Forosh_Dakheli";
                else if (rdoForosh_Khareji.Checked) factor_Forosh_class._Type_Forosh = "Forosh_Khareji";
                // _Type_Forosh is assigned just above only when one of the two sale-type radio
                // buttons is checked. With neither checked, this method leaves it unassigned.
                factor_Forosh_class._N_F = long.Parse(cmbNumber_Factor.Text.Trim());
                // Both party ids are read with long.Parse, so each box must hold a whole number
                // here; "0" is accepted. An empty box throws, and the catch block then runs.
                factor_Forosh_class._ID_tbl_TarafHesab = long.Parse(txtID_tbl_TarafHesab.Text.Trim());
                //1_34

                factor_Forosh_class._ID_tbl_Partner_Branch = 0;
                factor_Forosh_class._ID_tbl_Bzy = long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim());
                //1_67

                factor_Forosh_class._Typ_Haz = 0;
                // The two quantity totals are parsed without the comma stripping used for the
                // money boxes. A grouped value therefore depends on how the current culture's
                // double.Parse treats separators.
                factor_Forosh_class._J_Tedad_Asl_F = double.Parse(txtKol_Tedad_Asli.Text.Trim());
                factor_Forosh_class._J_Tedad_Fare_F = double.Parse(txtKol_Tedad_Farei.Text.Trim());
                factor_Forosh_class._Dc_F = txtDesc_Factor.Text.Trim();
                // _Pf_F starts at 0 on insert. The computed profit reaches the stored invoice only
                // through Update_Profit_Factor, after all lines are saved.
                factor_Forosh_class._Pf_F = 0;
                factor_Forosh_class._Prsnt_Bzy = 0;
                factor_Forosh_class._Pdsh_Bzy = 0;
                factor_Forosh_class._Sh_Sofa = txtShomare_Sofaresh.Text.Trim();
                factor_Forosh_class._Sh_R_Anb = txtShomare_Rasid_Anbar.Text.Trim();
                factor_Forosh_class._Sh_F_Taraf = "";
                // _Sh_F_Taraf and _Dt_Sar_F are always stored as empty strings on this save path.
                factor_Forosh_class._Dt_Sar_F = "";
                // _Dt_F takes txtDate_Factor.Text without trimming. The same text becomes the
                // voucher date _Date_S1 further down.
                factor_Forosh_class._Dt_F = txtDate_Factor.Text;

                // The creation stamp must have the form "date_time". Without an underscore, vv[1]
                // throws before anything is inserted.
                string[] vv = txtDate_Create.Text.Split(new char[] { '_' });
                // For example, text "D_T" splits into vv[0] = "D" and vv[1] = "T". A third part
                // after another underscore lands in vv[2] and is ignored. vv is kept and reused as
                // the voucher header's creation date and time.
                factor_Forosh_class._Dt_C_F = vv[0];
                factor_Forosh_class._Tm_C_F = vv[1];
                factor_Forosh_class._Conred_F = chkFactor_Controled.Checked;
                factor_Forosh_class._IsHavale = false;
                // The invoice is flagged as a transfer exactly when cost-of-goods posting is
                // enabled.
                if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString())) factor_Forosh_class._IsHavale = true;
                factor_Forosh_class._Haz_Shekan = false;
                factor_Forosh_class._Spnd_F = false;
                // The test is an exact, case-sensitive comparison with "yes". The same test later
                // marks every line's _Spnd_tbl_F and ends the method before any voucher work.
                if (Save_Factor_For_Suspending == "yes") factor_Forosh_class._Spnd_F = true; //1398_08_27
                factor_Forosh_class._ID_tbl_DA = 0;
                //1_65

                //Next_98_10_08
                factor_Forosh_class._ID_tbl_G1 = 0;
                factor_Forosh_class._ID_tbl_S1 = 0;
                factor_Forosh_class._ID_tbl_Ers = 0;
                // Every invoice saved here starts with the same fixed _IS_PR text, whatever the
                // form shows.
                factor_Forosh_class._IS_PR = "چاپ نشده";
                // An empty proforma number is stored as 0.
                if (txtNumber_PishFactor.Text.Trim() == "") factor_Forosh_class._N_PF = 0;
                else factor_Forosh_class._N_PF = long.Parse(txtNumber_PishFactor.Text.Trim());
                // The user id comes from the first row of GlobalVars.dtPermissionUser. An empty
                // table makes Rows[0] throw IndexOutOfRangeException before the insert. The
                // voucher header reads the same value again later.
                factor_Forosh_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                // Insert does not hand back the new id. It is looked up right after by invoice
                // number and fiscal year, which is why that pair must be unique and why the
                // duplicate check above matters.
                factor_Forosh_class.Insert();

                // Select_ID_F is given the invoice number, the fiscal year, an empty string and
                // the form name. Its result must carry an ID_tbl_FF column, which is parsed as
                // long into ID_FF1.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Select_ID_F", long.Parse(cmbNumber_Factor.Text.Trim()),
                                                                      GlobalVars.Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");
                // The lookup must find exactly one invoice with this number in the year. Zero rows
                // or several rows throw, and the cleanup then runs.
                if (!(dtSearch.Rows.Count > 0)) throw new Exception();
                if (dtSearch.Rows.Count == 1) ID_FF1 = long.Parse(dtSearch.Rows[0]["ID_tbl_FF"].ToString());
                // More than one match is treated as an error.
                if (dtSearch.Rows.Count > 1) throw new Exception();


                // These totals are reset on each save, because the loop below only adds to them.
                Mablagh_Bahaye_Tamam_Shode = 0;
                // Mablagh_Kala_Javayez_Jensi collects the Mablagh_Bah_Radif of rows whose jj cell
                // is true. Profit_Factor collects each row's profit in rial. Neither is reset
                // anywhere else in this method.
                Mablagh_Kala_Javayez_Jensi = 0;
                Profit_Factor = 0;

                //tbl_Factor_Forosh_Aglam
                for (int kk = 0; kk < DG.Rows.Count; kk++)
                {
                    // Mablagh is a scratch value. Here it holds one row's profit. Later it is
                    // reused for the customer debit in currency and then for each warehouse
                    // group's cost in rial.
                    Mablagh = 0;
                    Aglam_Factor_class.Set_Arz_Fields();
                    //0_36
                    Aglam_Factor_class._Fi_Bed_Haz = double.Parse(DG["Fi_Bed_Haz", kk].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Bed_Haz_Az = double.Parse(DG["Fi_Bed_Haz", kk].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Ba_Takh = double.Parse(DG["Fi_Ba_Takh", kk].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Ba_Takh_Az = double.Parse(DG["Fi_Ba_Takh", kk].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Ba_Haz = double.Parse(DG["Fi_Ba_Haz", kk].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Ba_Haz_Az = double.Parse(DG["Fi_Ba_Haz", kk].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._M_T_Radf_K = double.Parse(DG["Takhfif_Radif_Megdar_Kala", kk].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._M_T_Radf_K_Az = double.Parse(DG["Takhfif_Radif_Megdar_Kala", kk].Value.ToString().Trim().Replace(",", ""));
                    // MA_Radf_K, AV_Radf_K and M_AV_Radf_K are parsed without stripping commas,
                    // unlike the other money columns on the row.
                    Aglam_Factor_class._MA_Radf_K = double.Parse(DG["MA_Radf_K", kk].Value.ToString().Trim()) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._MA_Radf_K_Az = double.Parse(DG["MA_Radf_K", kk].Value.ToString().Trim());
                    Aglam_Factor_class._AV_Radf_K = double.Parse(DG["AV_Radf_K", kk].Value.ToString().Trim()) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._AV_Radf_K_Az = double.Parse(DG["AV_Radf_K", kk].Value.ToString().Trim());
                    Aglam_Factor_class._M_AV_Radf_K = double.Parse(DG["M_AV_Radf_K", kk].Value.ToString().Trim()) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._M_AV_Radf_K_Az = double.Parse(DG["M_AV_Radf_K", kk].Value.ToString().Trim());
                    // Mablagh_Khales_Radif is the last per-row money column. The converted _M_KHLS
                    // and the unconverted _M_KHLS_Az follow the same pattern as the prices above.
                    Aglam_Factor_class._M_KHLS = double.Parse(DG["Mablagh_Khales_Radif", kk].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    Aglam_Factor_class._M_KHLS_Az = double.Parse(DG["Mablagh_Khales_Radif", kk].Value.ToString().Trim().Replace(",", ""));
                    //0_67


                    Aglam_Factor_class._jj = false; // 98/12/23
                    // Rows marked jj are kept out of cost of goods sold and counted in
                    // Mablagh_Kala_Javayez_Jensi instead.
                    if (DG["jj", kk].Value != null && DG["jj", kk].Value.ToString() != "" && Convert.ToBoolean(DG["jj", kk].Value.ToString())) Aglam_Factor_class._jj = true;

                    // _jj was decided just above. A null or empty jj cell leaves it false, and any
                    // other text must read "True" or "False", or Convert.ToBoolean throws. Id
                    // cells such as ID_tbl_Kala must hold whole numbers for long.Parse and
                    // int.Parse.
                    Aglam_Factor_class._ID_tbl_Kala = long.Parse(DG["ID_tbl_Kala", kk].Value.ToString().Trim());
                    // The ID_tbl_Anbar cell is compared again across all rows at the end, to group
                    // the stock credit entries by this value.
                    Aglam_Factor_class._ID_tbl_Anbar = int.Parse(DG["ID_tbl_Anbar", kk].Value.ToString().Trim());
                    Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(DG["ID_tblVahede_Kala", kk].Value.ToString().Trim());
                    // Tedad_Radif_Str is indexed in step with the grid rows. It must hold at least
                    // DG.Rows.Count entries.
                    Aglam_Factor_class._Tedad = Tedad_Radif_Str[kk];
                    //0_72

                    Aglam_Factor_class._D_T_Radf_K = double.Parse(DG["Takhfif_Radif_Darsad_Kala", kk].Value.ToString().Trim());
                    Aglam_Factor_class._V_Asl = double.Parse(DG["V_Asl", kk].Value.ToString().Trim());
                    Aglam_Factor_class._V_Fare = double.Parse(DG["V_Fare", kk].Value.ToString().Trim());
                    // _Tedad and _Tedad_Sadere both take Tedad_Radif_Str[kk]. On this path the
                    // issued quantity therefore always equals the row quantity.
                    Aglam_Factor_class._Tedad_Sadere = Tedad_Radif_Str[kk];


                    // 97/4/11
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Kala("Proc_Kala", "Select_Last_Bah_Kala", GlobalVars.Global_ID_tbl_SalMaly,
                                                                                 long.Parse(DG["ID_tbl_Kala", kk].Value.ToString().Trim()), 0, "", "frmFactor_Forosh");
                    //97/5/27 6:25
                    dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_class.Kala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", GlobalVars.Global_ID_tbl_SalMaly,
                                                                                  long.Parse(DG["ID_tbl_Kala", kk].Value.ToString().Trim()), 0, "", "frmFactor_Forosh");

                    // 97/5/20 Bar assase gheymate Lhazine Barayat hesab mishavad
                    if (dtSearch.Rows.Count <= 0 && !(dtSearch1.Rows.Count > 0))
                    {
                        // Two cost sources are queried for each row: Select_Last_Bah_Kala into
                        // dtSearch and Select_Last_Bah_Kala_From_Eftetahye into dtSearch1.
                        // dtSearch wins whenever it has rows, and dtSearch1 is used only when
                        // dtSearch is empty. This block runs when both are empty and takes the
                        // row's Fi_Ba_Haz times the rate as the unit cost.
                        Aglam_Factor_class._Fi_Sadere = double.Parse(DG["Fi_Ba_Haz", kk].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        // With no cost history, the issue price falls back to the row's sale price
                        // converted to rial.
                        Aglam_Factor_class._Mablagh_Sadere = Math.Round(Tedad_Radif_Str[kk] * ((double.Parse(DG["Fi_Ba_Haz", kk].Value.ToString().Trim().Replace(",", ""))) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))));
                        // With no prior balance, the remaining quantity and value go negative. For
                        // example, quantity 4 at Fi_Ba_Haz 2.5 and rate 42000 gives _Mnd_Megdar
                        // −4, _Mnd_Fi 105000 and _Mnd_Mablagh −420000.
                        Aglam_Factor_class._Mnd_Megdar = -Tedad_Radif_Str[kk];
                        Aglam_Factor_class._Mnd_Fi = double.Parse(DG["Fi_Ba_Haz", kk].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._Mnd_Mablagh = Tedad_Radif_Str[kk] * ((double.Parse(DG["Fi_Ba_Haz", kk].Value.ToString().Trim().Replace(",", ""))) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))) * (-1);
                        if (!Aglam_Factor_class._jj) Mablagh_Bahaye_Tamam_Shode += Math.Round(Tedad_Radif_Str[kk] * ((double.Parse(DG["Fi_Ba_Haz", kk].Value.ToString().Trim().Replace(",", ""))) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))));
                        // The cell gets the same rounded value that was just added to
                        // Mablagh_Bahaye_Tamam_Shode for rows that are not jj. For the profit line
                        // below, M_P_AZ_TK_Haz 12, Fi_Ba_Haz 2.5, quantity 4 and rate 42000 give
                        // (12 − 10) × 42000 = 84000.
                        DG["Mablagh_Bah_Radif", kk].Value = Math.Round(Tedad_Radif_Str[kk] * ((double.Parse(DG["Fi_Ba_Haz", kk].Value.ToString().Trim().Replace(",", ""))) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""))));
                        // When there is no cost history, profit is the row amount less the
                        // sale-price total of the row, both in rial.
                        Profit_Factor += (double.Parse(DG["M_P_AZ_TK_Haz", kk].Value.ToString().Trim().Replace(",", "")) - double.Parse(DG["Fi_Ba_Haz", kk].Value.ToString().Trim().Replace(",", "")) * Tedad_Radif_Str[kk]) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    }

                    else
                    {
                        // The first dtSearch row supplies Mnd_Megdar, Mnd_Fi and Mnd_Mablagh. They
                        // are used as they come back, with no rate applied. For example, 10 units
                        // worth 110000 at 11000 each, selling 4, leaves _Mnd_Megdar 6 and
                        // _Mnd_Mablagh 66000, and _Mablagh_Sadere is 44000.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // _Fi_Sadere and _Mnd_Fi both take Mnd_Fi, so the issue price and the
                            // remaining unit cost stay equal on this branch.
                            Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                            Aglam_Factor_class._Mablagh_Sadere = Math.Round(Tedad_Radif_Str[kk] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) - Tedad_Radif_Str[kk];
                            Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                            Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - ((Tedad_Radif_Str[kk]) * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                            if (!Aglam_Factor_class._jj) Mablagh_Bahaye_Tamam_Shode += Math.Round(Tedad_Radif_Str[kk] * (double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString())));
                            DG["Mablagh_Bah_Radif", kk].Value = Math.Round(Tedad_Radif_Str[kk] * (double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString())));
                            // Line profit is the row amount in rial minus quantity × stock unit
                            // cost. For example, 50×1000 − 4×11000 = 6000.
                            Mablagh = double.Parse(DG["M_P_AZ_TK_Haz", kk].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")) - (Tedad_Radif_Str[kk] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                            Profit_Factor += Mablagh;
                        }
                        else
                            if (dtSearch1.Rows.Count > 0)
                        {
                            // dtSearch1 uses different columns: Last_Bah_Tam_Kala for unit cost,
                            // Avl_Td_Kala for the starting quantity and Mnd_Mablagh for the
                            // starting value. For example, Avl_Td_Kala 20, Mnd_Mablagh 200000 and
                            // Last_Bah_Tam_Kala 10000, selling 5, give _Mnd_Megdar 15,
                            // _Mnd_Mablagh 150000 and _Mablagh_Sadere 50000.
                            Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                            Aglam_Factor_class._Mablagh_Sadere = Math.Round(Tedad_Radif_Str[kk] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) - Tedad_Radif_Str[kk];
                            Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                            Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) - ((Tedad_Radif_Str[kk]) * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                            if (!Aglam_Factor_class._jj) Mablagh_Bahaye_Tamam_Shode += Math.Round(Tedad_Radif_Str[kk] * (double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString())));
                            DG["Mablagh_Bah_Radif", kk].Value = Math.Round(Tedad_Radif_Str[kk] * (double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString())));
                            // Same profit rule as the dtSearch branch. For example, M_P_AZ_TK_Haz
                            // 1.5 at rate 42000 is 63000, less 5 × 10000 gives 13000 added to
                            // Profit_Factor.
                            Mablagh = double.Parse(DG["M_P_AZ_TK_Haz", kk].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")) - (Tedad_Radif_Str[kk] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                            Profit_Factor += Mablagh;
                        }
                    }
                    // The value read back from the grid was set above in whichever branch ran.
                    if (Aglam_Factor_class._jj) Mablagh_Kala_Javayez_Jensi += double.Parse(DG["Mablagh_Bah_Radif", kk].Value.ToString().Replace(",", ""));

                    // Each line points at ID_FF1, read back after the header insert, together with
                    // the tag tbl_FF. Delete_BY_ID_And_Type_tbl_Factor matches this same pair
                    // during cleanup.
                    Aglam_Factor_class._ID_tbl_F = ID_FF1;
                    Aglam_Factor_class._Type_tbl_F = "tbl_FF";
                    Aglam_Factor_class._Spnd_tbl_F = false;
                    if (Save_Factor_For_Suspending == "yes") Aglam_Factor_class._Spnd_tbl_F = true;
                    // Lines are inserted one at a time. If a later row throws, the rows already
                    // inserted stay until the catch block deletes them by invoice id. After each
                    // insert, the grid's ID_tbl_F_Aglm cell receives the id read back from
                    // Select_ID_tbl_F_Aglm.
                    Aglam_Factor_class.Insert();
                    //0_48
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Select_ID_tbl_F_Aglm", ID_FF1,
                                                                        GlobalVars.Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");
                    // Takes the first row the procedure returns as this line's id. This relies on
                    // the procedure ordering the newest line first.
                    DG["ID_tbl_F_Aglm", kk].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm"].ToString();
                }


                // 97/4/11
                if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                {
                    // Profit is written back to the invoice only when cost-of-goods posting is on.
                    // Otherwise _Pf_F stays at the 0 set earlier.
                    txtPf_F.Text = Math.Round(Profit_Factor).ToString();
                    // _ID_tbl_FF must be set before Update_Profit_Factor so the update targets the
                    // invoice just inserted. The same rounded value goes to txtPf_F and to _Pf_F;
                    // for example, 84000.4 becomes 84000.
                    factor_Forosh_class._ID_tbl_FF = ID_FF1;
                    factor_Forosh_class._Pf_F = Math.Round(Profit_Factor);
                    factor_Forosh_class.Update_Profit_Factor();
                }


                //tbl_FF_F

                int A = 0;
                #region tbl_FF_F

                // dtPeyvast_Factors lives on GlobalVars rather than on this form. Null skips
                // attachments, and a table with zero rows gives A = 0, so the loop does nothing.
                if (GlobalVars.dtPeyvast_Factors != null)
                {

                    A = GlobalVars.dtPeyvast_Factors.Rows.Count;
                    for (int i = 0; i < A; i++)
                    {
                        files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                        files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                        // Byte_Files_F is cast straight to byte[]. A DBNull cell throws
                        // InvalidCastException, which leads to the catch block and removes the
                        // invoice.
                        files_F_class._Byte_Files_F = (byte[])GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];

                        //0_21
                        files_F_class._ID_tbl_F = ID_FF1;
                        files_F_class._Type_tbl_F = "tbl_FF";

                        // Every attachment row gets ID_FF1 and tbl_FF before insert, so cleanup
                        // can remove all of them with one delete_By_ID_And_Type_tbl_F call.
                        files_F_class.insert();

                        // The query text is built from ID_FF1 and the literal tbl_FF and sorted by
                        // ID_tbl_Files_F descending. Rows[0] is then the highest id for this
                        // invoice.
                        dtSearch = files_F_class.select("select ID_tbl_Files_F from tbl_Files_F where ID_tbl_F=" + ID_FF1 + " AND " +
                                                         " Type_tbl_F=N'" + "tbl_FF" + "' order by ID_tbl_Files_F desc");
                        // Reads back the newest attachment id for this invoice, so each inserted
                        // row gets the id just created.
                        GlobalVars.dtPeyvast_Factors.Rows[i]["ID_tbl_Files_F"] = dtSearch.Rows[0]["ID_tbl_Files_F"].ToString();
                    }

                }


                #endregion

                //---------------------
                if (Save_Factor_For_Suspending == "yes")// 1398_08_27
                {
                    // A suspended invoice stops here. No voucher, cost-of-goods entries or log are
                    // created for it.
                    Save_Final_Factor = "Is_Saved"; return true;
                }
                //---------------------

                //98/12/7 
                Mablagh = 0;
                // XSM will hold the voucher number. M is the loop flag for both loops below: 1
                // means try again, and 0 means a free value was found.
                long XSM; int M;
                XSM = 0;
                M = 1;
                // Picks the next voucher number: one above the year's current maximum, or 2 when
                // the year has none. The check runs again while that number already exists.
                while (M == 1)
                {
                    // SSS
                    dtSearch = s1_class.select("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    // For example, if the highest Number_S1 in the year is 57, XSM becomes 58. MAX
                    // over no rows returns a single row holding NULL, whose text is empty, so the
                    // first voucher of a year gets number 2.
                    if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "") XSM = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                    else XSM = 2;

                    // XSM is recomputed from MAX on every pass. A match here can only appear when
                    // a voucher with that number was added between the two queries; the loop then
                    // reads MAX again and moves past it.
                    dtSearch = s1_class.select("select Number_S1 from tbl_S1 where Number_S1=" + XSM + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    // Tries again if the number is already taken.
                    if (dtSearch.Rows.Count > 0) { M = 1; }
                    else { M = 0;}

                }
                // M is set back to 1 so the id loop below always runs at least once.
                M = 1;
                // Draws ids from the fiscal year's own sequence until it finds one with no tbl_S1
                // row in that year. A clashing id is reset to 0 before the next try.
                while (M == 1)
                {

                    // The sequence name carries the fiscal year id; for example, year id 7 gives
                    // Seq_ID_tbl_S1_7. NEXT VALUE FOR is SQL Server syntax and advances the
                    // sequence on every call, so a value that clashed is not handed out on the
                    // next pass.
                    String FFSeq = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly;
                    dtSearch = s1_class.select("SELECT NEXT VALUE FOR " + FFSeq + " AS Last_ID_tbl_S1");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // A value that is not a whole number makes long.Parse throw, and the catch
                        // block then deletes the invoice, since nothing of the voucher exists yet.
                        Variable_ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());

                        dtSearch = s1_class.select("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + Variable_ID_tbl_S1 + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                        // The sequence value already exists, so it draws the next one.
                        if (dtSearch.Rows.Count > 0) { M = 1; Variable_ID_tbl_S1 = 0; }
                        else M = 0;
                    }
                    else
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // Returns without throwing, so the catch-block cleanup does not run here.
                        // The invoice, its lines and its attachments stay saved with no voucher.
                        return false;
                    }
                }

                //------------

                txtAtf_Sanad.Text = Variable_ID_tbl_S1.ToString();

                // 98/12/7_t1

                s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;

                // _Number_S1 is XSM from the first loop, and _ID_tbl_S1 is the sequence value from
                // the second. The two are drawn independently, so the voucher number and its id
                // need not match.
                s1_class._Number_S1 = XSM;
                s1_class._Date_S1 = txtDate_Factor.Text;
                // _Time_S1 is the machine's current time in 24-hour HH:mm:ss form. The creation
                // date and time below reuse vv from txtDate_Create, and _Date_S1 is the invoice
                // date.
                s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                // The description depends on which sale-type radio button is checked. With neither
                // checked, _Desc_S1 is not assigned here.
                if (rdoForosh_Dakheli.Checked) s1_class._Desc_S1 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                else if (rdoForosh_Khareji.Checked) s1_class._Desc_S1 = " بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                // _Type_S1, _Type_ES1 and _Vazyat_S1 are fixed literals for every voucher this
                // method creates.
                s1_class._Type_S1 = "سایر سیستم ها";
                s1_class._Type_ES1 = "Sayer";
                s1_class._Vazyat_S1 = "موقت";
                // _J_S1 takes TCount_Kol_Mablagh2 as read, with no rate, whereas the invoice's
                // _J_F is the converted total. For example, 100 at rate 42000 gives _J_S1 100 and
                // _J_F 4200000.
                s1_class._J_S1 = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                s1_class._Date_C_S1 = vv[0];
                s1_class._Time_C_S1 = vv[1];
                s1_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                // 98/12/7_t1
                s1_class.Insert();

                // _ID_tbl_FF is set again here because the profit block that also sets it runs
                // only when cost-of-goods posting is on.
                factor_Forosh_class._ID_tbl_FF = ID_FF1;
                factor_Forosh_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                // Links the invoice to its voucher. The cleanup deletes by this id.
                factor_Forosh_class.Update_ID_tbl_S1();

                //1-1_
                //___________________________________________
                //=============================================
                Mablagh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) +
                          double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) +
                          double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""))
                          - double.Parse(txtTakhfif_Koly_Megdar_Factor.Text.Trim().Replace(",", ""))
                          - double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                // The customer ledger account is fixed to code 110301. Its parent codes are set to
                // match: 1103 and group 11.
                dtSearch = factor_Forosh_class.select("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'");
                //98/8/29
                s2_class._Name_Hst_S2 = cmbTarafHesab_Factor.Text.Trim();
                // The customer entry's own code and name come from the invoice party fields.
                // Mablagh, computed above in currency, is TMablagh_Maliyat 2 + TMablagh_Avarez 1 +
                // txtMablagh_Koll 100 − general discount 3 − cash discount 1 = 99. The debit below
                // makes that 99 × 42000 = 4158000.
                s2_class._Code_Hst_S2 = txtDev_Code_TarafHesab.Text.Trim();
                //__
                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                s2_class._Code_HsMt_S2 = "110301";
                s2_class._Code_HsKt_S2 = "1103";
                s2_class._Code_HsGt_S2 = "11";
                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                //98/8/29
                if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                //__
                s2_class._Bedehkar_S2 = Mablagh * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                // The customer entry is a debit only.
                s2_class._Bestankar_S2 = 0;
                s2_class.Set_Arz_Fields();
                s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                // The currency fields keep the unconverted Mablagh, for example 99, while the
                // debit holds 4158000. _Mbg_Arz_Riyal stores the rate itself, and _Tmbg is 1 on
                // every entry that sets currency fields.
                s2_class._Mbg_Arz1 = Mablagh;
                s2_class._Tmbg = 1;
                //0_77
                s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                s2_class._Mbg_Arz_Mabna = Mablagh;
                s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                //1_1
                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;

                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                s2_class._Created_By_Tb_I_S2 = ID_FF1;

                // The same s2_class object is filled and inserted for every entry. Each entry
                // reassigns the fields it uses before its own Insert, and any field it leaves
                // alone keeps the previous entry's value. Right after this insert,
                // Sabat_Darsad_Forosh_Bazaryab runs only when txtID_tbl_TarafHesab_Bzy holds a
                // non-zero number. A false result is turned into an exception so that the cleanup
                // runs.
                s2_class.Insert();
                //98/12/13
                if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && txtID_tbl_TarafHesab_Bzy.Text.Trim() != "0" && long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()) != 0)
                    if (!Sabat_Darsad_Forosh_Bazaryab()) throw new Exception();


                //98/08/19
                //tbl_Hazine_F
                for (int L = 0; L < dthazine.Rows.Count; L++)
                {
                    // Each cost over zero posts two entries: a debit to the cost account and a
                    // credit to the cost's party. This keeps the voucher balanced.
                    if (double.Parse(dthazine.Rows[L]["M_Haz_F"].ToString()) > 0)
                    {
                        // Cost rows with M_Haz_F of zero or less are skipped entirely. For the
                        // rest, select_Code_Name_Sarfasl is given the row's C_Hst_Haz_F code, and
                        // its first row supplies the ledger, parent and group codes and the ledger
                        // name for the debit side. No matching row throws.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, GlobalVars.Global_ID_tbl_SalMaly,
                                                                               dthazine.Rows[L]["C_Hst_Haz_F"].ToString(), "frmFactor_Forosh");
                        //98/8/29
                        s2_class._Name_Hst_S2 = dthazine.Rows[L]["N_Hst_Haz_F"].ToString();
                        s2_class._Code_Hst_S2 = dthazine.Rows[L]["C_Hst_Haz_F"].ToString();
                        //__
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                        // The debit side points at tbl_Sarfasl with the row's ID_tbl_Sarfasl. The
                        // matching credit below points at tbl_TarafHesab with
                        // ID_tbl_TarafHesab_Haz.
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dthazine.Rows[L]["ID_tbl_Sarfasl"].ToString());
                        //98/8/29
                        if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " هزینه بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " هزینه بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        //__
                        s2_class._Bedehkar_S2 = double.Parse(dthazine.Rows[L]["M_Haz_F"].ToString());
                        s2_class._Bestankar_S2 = 0;
                        s2_class.Set_Arz_Fields();
                        s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                        // M_Haz_F is used as the rial amount directly, not multiplied by the rate,
                        // and M_Haz_F_Az is the currency figure. For example, M_Haz_F 84000 pairs
                        // with M_Haz_F_Az 2 at rate 42000.
                        s2_class._Mbg_Arz1 = double.Parse(dthazine.Rows[L]["M_Haz_F_Az"].ToString());
                        s2_class._Tmbg = 1;
                        //0_77
                        s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                        s2_class._Mbg_Arz_Mabna = double.Parse(dthazine.Rows[L]["M_Haz_F_Az"].ToString());
                        s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        //1_1
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;

                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;

                        s2_class.Insert();

                        //===========
                        dtSearch = hazine_class.select(@"select Code_TarafHesab,Name_TarafHesab from tbl_TarafHesab
                                                         where ID_tbl_TarafHesab=" + long.Parse(dthazine.Rows[L]["ID_tbl_TarafHesab_Haz"].ToString()));
                        //98/8/29
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        // The party is looked up by ID_tbl_TarafHesab_Haz. Rows[0] throws if that
                        // id has no tbl_TarafHesab row, and the cleanup then removes everything
                        // written so far.
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                        //__
                        s2_class._Code_HsMt_S2 = dthazine.Rows[L]["Code_HsMt_S2_Haz"].ToString();
                        // Parent account codes are the first 4 and first 2 characters of the
                        // ledger code. A code shorter than 4 characters throws here.
                        s2_class._Code_HsKt_S2 = dthazine.Rows[L]["Code_HsMt_S2_Haz"].ToString().Substring(0, 4);
                        // For example, Code_HsMt_S2_Haz "310205" gives the parent code "3102" and
                        // the group code "31".
                        s2_class._Code_HsGt_S2 = dthazine.Rows[L]["Code_HsMt_S2_Haz"].ToString().Substring(0, 2);
                        // Single quotes in the code are doubled before the code is placed in the
                        // SQL literal, so O'1 is sent as O''1. Rows[0] must exist for the ledger
                        // name.
                        dtSearch = factor_Forosh_class.select("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dthazine.Rows[L]["Code_HsMt_S2_Haz"].ToString().Replace("'", "''") + "'");
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dthazine.Rows[L]["ID_tbl_TarafHesab_Haz"].ToString());
                        //98/8/29
                        if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " طرف حساب بستانکار بابت هزینه در فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim() + "-جهت ثبت هزینه";
                        else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " طرف حساب بستانکار بابت هزینه در فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim() + "-جهت ثبت هزینه";
                        //__
                        s2_class._Bedehkar_S2 = 0;
                        // This is the credit side that matches the cost debit above.
                        s2_class._Bestankar_S2 = double.Parse(dthazine.Rows[L]["M_Haz_F"].ToString());
                        s2_class.Set_Arz_Fields(); // 0_44
                        s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                        s2_class._Mbg_Arz1 = double.Parse(dthazine.Rows[L]["M_Haz_F_Az"].ToString());
                        s2_class._Tmbg = 1;
                        //0_77
                        s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                        s2_class._Mbg_Arz_Mabna = double.Parse(dthazine.Rows[L]["M_Haz_F_Az"].ToString());
                        s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        //1_1
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;

                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;

                        s2_class.Insert();
                    }
                }

                //--
                //98/8/29
                if (rdoForosh_Dakheli.Checked)
                {
                    // When rdoForosh_Dakheli is checked, every account name, code and target table
                    // comes from row 0 of dtSetting_Hesab, in columns ending in _F_D. The
                    // rdoForosh_Khareji branch reads the same set ending in _F_V. With neither
                    // checked, no sales, tax, levy, discount or cost-of-goods entry is posted.
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_F_D"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_F_D"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_F_D"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_D"].ToString();
                    // The parent codes are cut from the ledger code. For example, Cd_Moen_F_D
                    // "410101" gives "4101" and "41". A code shorter than 4 characters makes
                    // Substring throw.
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_D"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_D"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_F_D"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_F_D"].ToString());
                    // This description uses cmbNumber_Factor.Text untrimmed, while the customer
                    // entry above trims it.
                    s2_class._Desc_S2 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0;
                    // The sales credit uses the item total less the general discount. The cash
                    // discount is debited separately below.
                    s2_class._Bestankar_S2 = (double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) - double.Parse(txtTakhfif_Koly_Megdar_Factor.Text.Trim().Replace(",", ""))) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    s2_class.Set_Arz_Fields();
                    s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                    // With the figures used for the customer debit (txtMablagh_Koll 100, general
                    // discount 3, tax 2, levy 1, cash discount 1, rate 42000), the credits are 97,
                    // 2 and 1 and the debits are 99 and 1, each times 42000. Both sides total
                    // 4200000.
                    s2_class._Mbg_Arz1 = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                    s2_class._Tmbg = 1;
                    //0_77
                    s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                    s2_class._Mbg_Arz_Mabna = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                    s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    //1_1
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;

                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;

                    s2_class.Insert();
                    //Next
                    if (double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) > 0)
                    {
                        // The tax entry is posted only when TMablagh_Maliyat is above zero. It
                        // credits the _Mal_F_D accounts with the converted amount; for example, 2
                        // gives 84000, and 2 is kept as the currency figure.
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
                        //0_77
                        s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                        s2_class._Mbg_Arz_Mabna = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));
                        s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        //1_1
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;

                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;

                        s2_class.Insert();
                    }
                    if (double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) > 0)
                    {
                        // The levy entry is posted only when TMablagh_Avarez is above zero. It
                        // credits the _AV_F_D accounts; for example, 1 at 42000 gives 42000.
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
                        //0_77
                        s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                        s2_class._Mbg_Arz_Mabna = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                        s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        //1_1
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;

                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;

                        s2_class.Insert();
                    }
                    if (double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) > 0)
                    {
                        // The cash-discount entry is posted only when that discount is above zero.
                        // It debits the _Tkh_F_D accounts, which balances the customer debit that
                        // already has this discount taken off.
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Tkh_F_D"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Tkh_F_D"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Tkh_F_D"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_D"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Tkh_F_D"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_F_D"].ToString());
                        s2_class._Desc_S2 = " تخفيف نقدی بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        // The cash discount is posted as a debit.
                        s2_class._Bedehkar_S2 = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class.Set_Arz_Fields();
                        s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                        s2_class._Mbg_Arz1 = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                        s2_class._Tmbg = 1;
                        //0_77
                        s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                        s2_class._Mbg_Arz_Mabna = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                        s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        //1_1
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;

                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;

                        s2_class.Insert();
                    }
                    // 97/4/11
                    if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                    {
                        // Cost-of-goods debit for the domestic branch. It equals the sum of the
                        // rounded Mablagh_Bah_Radif values of the rows that are not jj. For
                        // example, rows costed 44000 and 50000 give 94000, which the stock credits
                        // at the end offset when no row is jj.
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Bah_F_D"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Bah_F_D"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Bah_F_D"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_D"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Bah_F_D"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_D"].ToString());
                        s2_class._Desc_S2 = " بهای تمام شده کالای فروش رفته داخلی به شماره فاکتور " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        // The cost-of-goods debit uses the rial total built in the line loop. No
                        // currency fields are set on it.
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
                    // The foreign branch mirrors the domestic one, reading the _F_V settings
                    // columns in the same order: sales credit, then tax, levy and cash discount
                    // when each is above zero, then cost of goods when that setting is on.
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
                    // For example, txtMablagh_Koll 100 less general discount 3 at rate 42000 gives
                    // a credit of 4074000, while the currency fields keep 100.
                    s2_class._Bestankar_S2 = (double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) - double.Parse(txtTakhfif_Koly_Megdar_Factor.Text.Trim().Replace(",", ""))) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    s2_class.Set_Arz_Fields();
                    s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                    s2_class._Mbg_Arz1 = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                    s2_class._Tmbg = 1;
                    //0_77
                    s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                    s2_class._Mbg_Arz_Mabna = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                    s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    //1_1
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;

                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;

                    s2_class.Insert();

                    //Next
                    if (double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) > 0)
                    {
                        // Tax credit for the foreign branch, posted only above zero, with the same
                        // conversion as the domestic tax entry.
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
                        //0_77
                        s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                        s2_class._Mbg_Arz_Mabna = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));
                        s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        //1_1
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;

                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;

                        s2_class.Insert();
                    }
                    if (double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) > 0)
                    {
                        // Levy credit for the foreign branch, posted only above zero, using the
                        // _AV_F_V accounts.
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
                        //0_77
                        s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                        s2_class._Mbg_Arz_Mabna = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                        s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        //1_1
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;

                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;

                        s2_class.Insert();
                    }
                    if (double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) > 0)
                    {
                        // Cash-discount debit for the foreign branch, posted only above zero,
                        // using the _Tkh_F_V accounts.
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
                        //0_77
                        s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                        s2_class._Mbg_Arz_Mabna = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                        s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        //1_1
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;

                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;

                        s2_class.Insert();
                    }
                    // 97/4/11
                    if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                    {
                        // The cost-of-goods debit for the foreign branch uses the same rial total
                        // from the line loop as the domestic branch. Only the settings columns
                        // differ.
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

                //--- Invantor Accs
                // 97/4/11

                if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                {

                    // The comparison flags group the lines by warehouse. Each warehouse gets one
                    // credit entry for the combined cost of its lines.
                    for (int kh = 0; kh < DG.Rows.Count; kh++) DG["Mogayese_Shode_Ast", kh].Value = "False";
                    // Every row's Mogayese_Shode_Ast cell was first set to the text "False". The
                    // grouping compares that text, not a bool, so a cell holding anything else
                    // counts as already taken.
                    bool bo = false;
                    for (int kkk = 0; kkk < DG.Rows.Count; kkk++)
                    {
                        Mablagh = 0;

                        // The inner loop starts at kkk, so each outer row gathers itself and every
                        // later unmarked row with the same ID_tbl_Anbar, marking them "True". For
                        // example, warehouses 3, 5, 3 with costs 44000, 30000, 50000 give 94000 on
                        // row 0, 30000 on row 1, and 0 on row 2.
                        for (int hh = kkk; hh < DG.Rows.Count; hh++)
                        {
                            if (int.Parse(DG["ID_tbl_Anbar", kkk].Value.ToString()) == int.Parse(DG["ID_tbl_Anbar", hh].Value.ToString()) &&
                               DG["Mogayese_Shode_Ast", hh].Value.ToString() == "False")
                            {
                                bo = true; DG["Mogayese_Shode_Ast", hh].Value = "True";
                                Mablagh += Math.Round(double.Parse(DG["Mablagh_Bah_Radif", hh].Value.ToString().Trim().Replace(",", "")));
                            }
                        }

                        // bo is never reset once true. So after the first group, an entry is
                        // posted for every row, including rows already counted, and those carry
                        // Mablagh 0.
                        if (Math.Round(Mablagh) != 0 || bo)
                        {
                            // The warehouse row is joined to tbl_Sarfasl on
                            // Code_Hesab_Sarfasl_Moein_Anbar. If the warehouse has no such
                            // account, Rows[0] throws and the cleanup runs.
                            dtSearch = kala_class.select(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                              where ID_tbl_Anbar=" + int.Parse(DG["ID_tbl_Anbar", kkk].Value.ToString().Trim()));
                            //  98/8/29
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                            //__
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                            //  98/8/29
                            if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            s2_class._Bedehkar_S2 = 0;
                            // The warehouse stock is credited at cost, in rial.
                            s2_class._Bestankar_S2 = Math.Round(Mablagh);
                            // No currency id or rate is assigned on warehouse credits or
                            // cost-of-goods debits after Set_Arz_Fields. Those two entries carry
                            // rial amounts only.
                            s2_class.Set_Arz_Fields();
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;

                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;

                            s2_class.Insert();
                        }
                    }
                }



                // This refresh runs only after every voucher entry is inserted. The log below
                // reads the item list it loads.
                Load_DT_For_Factor_Information_After_Update();
                // _Log_Description is cleared, then built up piece by piece, with
                // Environment.NewLine between the header lines.
                log_class._Log_Description = "";
                log_class._Log_Description += "*ثبت فاکتور فروش*" + Environment.NewLine;
                log_class._Log_Description +=
                   "شماره فاکتور : " + cmbNumber_Factor.Text + Environment.NewLine;
                log_class._Log_Description +=
                    "طرفحساب : " + cmbTarafHesab_Factor.Text + Environment.NewLine;
                log_class._Log_Description +=
                    "شماره عطف سند : " + Variable_ID_tbl_S1.ToString() + Environment.NewLine;

                // The logged amount is TCount_Kol_Mablagh2 times the rate; for example, 100 ×
                // 42000 is written as 4200000, without digit grouping.
                log_class._Log_Description +=
                    "مبلغ فاکتور : " + (Convert.ToDouble(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""))) + Environment.NewLine;
                string Kul_Kal_Satr = ""; //98/5/21
                // The item list for the log comes from dtOld_Factor, which
                // Load_DT_For_Factor_Information_After_Update has just refreshed.
                for (int k = 0; k < dtOld_Factor.Rows.Count; k++)
                {
                    // Each saved line adds its item name, warehouse name, Tedad and Fi_Ba_Haz,
                    // followed by fixed labels. Everything is joined on one line, and each item
                    // ends with an underscore separator.
                    Kul_Kal_Satr += dtOld_Factor.Rows[k]["Name_Kala"].ToString() + " " + dtOld_Factor.Rows[k]["Name_Anbar"].ToString() + "انبار " +
                                                    dtOld_Factor.Rows[k]["Tedad"].ToString() + "عدد " + dtOld_Factor.Rows[k]["Fi_Ba_Haz"].ToString() + "مبلغ _ ";
                }
                log_class._Log_Description += Kul_Kal_Satr;
                log_class._Form_Name = "فرم فاکتور فروش";
                log_class.insert();

                // The last sale prices are updated only after the voucher and the log are written.
                Update_Last_Price_Forosh_Kala();
                // Save_Final_Factor becomes Is_Saved only after Update_Last_Price_Forosh_Kala
                // returns. An exception there still sends control to the catch block, which
                // deletes the invoice and the voucher just written.
                Save_Final_Factor = "Is_Saved";
                LState.Text = "فاکتور فروش ثبت گردید.";

                return true;
            }
            catch (Exception ex)
            {
                // Cleans up the records in child-first order: lines, attachments, costs, invoice,
                // voucher entries, voucher files, voucher header. ID_FF1 and Variable_ID_tbl_S1
                // may still be 0 when the error comes before they are set.
                this.Cursor = Cursors.Default;
                // The cursor is reset and the status text changed before any delete runs, so the
                // form shows the failure even if cleanup takes time.
                LState.Text = "خطا در ثبت اطلاعات.";
                Save_Final_Factor = "Not_Saved";

                Aglam_Factor_class._ID_tbl_F = ID_FF1;
                Aglam_Factor_class._Type_tbl_F = "tbl_FF";
                // Each delete keys on the invoice id and the "tbl_FF" type.
                Aglam_Factor_class.Delete_BY_ID_And_Type_tbl_Factor();
                files_F_class._ID_tbl_F = ID_FF1;
                files_F_class._Type_tbl_F = "tbl_FF";
                // Invoice attachments are removed with the same id and tag pair they were inserted
                // with.
                files_F_class.delete_By_ID_And_Type_tbl_F();
                hazine_class._ID_tbl_F = ID_FF1;
                hazine_class._Type_tbl_F = "tbl_FF";
                // Cost rows keyed to this invoice id and tbl_FF are deleted too, before the
                // invoice row itself.
                hazine_class.Delete_BY_ID_Type_tbl_Factor();
                factor_Forosh_class._ID_tbl_FF = ID_FF1;
                factor_Forosh_class.Delete_ID_tbl_FF();
                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                // Every voucher entry carrying Variable_ID_tbl_S1 is deleted in one call,
                // whichever branch created it.
                s2_class.Delete_By_ID_tbl_S1();
                files_S1_class._ID_tbl = Variable_ID_tbl_S1;
                files_S1_class._Typ_Tbl = "tbl_S1";
                // Voucher attachments use a different key pair, _ID_tbl and _Typ_Tbl "tbl_S1",
                // from the invoice attachments.
                files_S1_class.delete_By_ID_Typ_tbl();
                s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                s1_class.Delete();
                // txtAtf_Sanad goes back to "0" together with Variable_ID_tbl_S1, so the form no
                // longer shows the deleted voucher id.
                txtAtf_Sanad.Text = "0";
                Variable_ID_tbl_S1 = 0;
                // The ids are reset so that a later save cannot reuse the failed ones.
                ID_FF1 = 0;

                // The exception message is shown only after all deletes have run. The method then
                // returns false with Save_Final_Factor set to Not_Saved.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
