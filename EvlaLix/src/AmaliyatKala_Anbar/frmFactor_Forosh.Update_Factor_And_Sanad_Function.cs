/*
 * Saves edits to an existing sales factor identified by ID_FF1 and rebuilds the accounting lines
 * that belong to it. It writes through members whose names end in _Taransaction, and it finishes
 * by committing DataAccessLayer.objTrans or, on any exception, rolling it back. Control runs
 * through validation, the tbl_FF header update, and a pass over the rows of DG that inserts or
 * updates item rows while summing Mablagh_Bahaye_Tamam_Shode, Mablagh_Kala_Javayez_Jensi and
 * Profit_Factor, then attachment replacement. A suspended save deletes the tbl_S1 record and its
 * tbl_S2 lines and commits; any other save creates or edits a tbl_S1 record and inserts every
 * tbl_S2 line from those sums, the form boxes, dtSetting_Hesab, dthazine and dtBarname. The form
 * fields written here, such as Variable_ID_tbl_S1, Save_Final_Factor and the ID_tbl_F_Aglm and
 * Mablagh_Bah_Radif cells of DG, carry state into later saves and into
 * Load_DT_For_Factor_Information_After_Update.
 */
using DataLayer;
using FarsiMessageBox;
using Microsoft.Win32.TaskScheduler;
using System;
using System.Data.SqlClient;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Forosh : Form
    {
        /// <summary>
        /// Returns true once the edit is committed, and false when a check rejects it or anything
        /// throws. On every exit Save_Final_Factor is set to match, as "Is_Saved" or "Not_Saved".
        /// Both success paths call DataAccessLayer.objTrans.Commit() with no null check, so
        /// objTrans must already hold a transaction when this runs.
        /// </summary>
        private bool Update_Factor_And_Sanad_Function()
        {
            // Every throw new Exception() below carries only the default message, which the catch
            // shows to the user before it rolls back. The return false statements in the
            // validation block do not pass through the catch; they leave only through finally.
            try
            {
                // Check_Factor runs before Check_TextBoxs, and both run before any database read,
                // so a rejected form costs no query. A failure here only marks Save_Final_Factor
                // "Not_Saved" and leaves every other field as it was.
                if (Check_Factor() == false) { Save_Final_Factor = "Not_Saved"; return false; }
                if (Check_TextBoxs() == false) { Save_Final_Factor = "Not_Saved"; return false; }

                // Reads the stored state of this factor before anything is written: Proc_tbl_FF
                // with "Spnd_F" for ID_FF1 in the current Global_ID_tbl_SalMaly. This read goes
                // through Exec_Proc_Func_Sql_class, while the item cost lookups further down use
                // Exec_Proc_Func_Sql_Taransaction_class.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Spnd_F", ID_FF1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");

                // Rows[0] must exist; an empty result throws IndexOutOfRangeException into the
                // catch. The cell text must be "True" or "False" in any letter case for
                // Convert.ToBoolean, so an empty or DBNull cell throws FormatException.
                // Save_Factor_Is_In_Suspending is kept because it also decides later whether a new
                // tbl_S1 record is created.
                bool Save_Factor_Is_In_Suspending = Convert.ToBoolean(dtSearch.Rows[0]["Spnd_F"].ToString());

                #region شرط های کنترلی
                // The requested mode and the stored state give four cases. A "yes" request skips
                // every check whatever was stored, and a "no" request runs the stock and price
                // checks in both stored states, differing only in which stock check is used. A
                // Save_Factor_For_Suspending value other than "yes" or "no" matches no branch, so
                // it skips all checks.
                if ((Save_Factor_For_Suspending == "yes") && (Save_Factor_Is_In_Suspending) == true)
                {

                }

                else if ((Save_Factor_For_Suspending == "no") && (Save_Factor_Is_In_Suspending) == true)
                {
                    // Stock is only checked when row 0 of dtSettings has
                    // chkGenerate_And_Sanad_Baha_Kala true. The same flag later decides _IsHavale,
                    // the profit update, the cost line and the per-warehouse lines, so all of
                    // these follow one setting.
                    if (Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                    {
                        // For a factor stored as suspended, chkMnd_Kala_From_Rasid_Havale picks
                        // the stock check: false uses Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber
                        // and true uses Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber1. A failed
                        // stock check also forces Save_Factor_For_Suspending back to "no" before
                        // returning.
                        if (Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()) == false)
                        {
                            if (Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber() == false)
                            { Save_Final_Factor = "Not_Saved"; Save_Factor_For_Suspending = "no"; return false; }
                        }
                        else
                        {
                            if (Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber1() == false)
                            { Save_Final_Factor = "Not_Saved"; Save_Factor_For_Suspending = "no"; return false; }
                        }
                    }
                    // These two checks run whether or not stock was checked. Either one returning
                    // false stops the save but, unlike the stock failures above, leaves
                    // Save_Factor_For_Suspending unchanged.
                    if (Alarm_Ke_Tedad_KamtarAz_Nogte_Sofaresh_Mibashad() == false) { Save_Final_Factor = "Not_Saved"; return false; }
                    if (Check_Gimat_Forosh_Az_Kharid_Payin_Ast() == false) { Save_Final_Factor = "Not_Saved"; return false; }
                }

                else if (Save_Factor_For_Suspending == "yes" && Save_Factor_Is_In_Suspending != true) { }

                else if (Save_Factor_For_Suspending == "no" && Save_Factor_Is_In_Suspending != true)
                {
                    // A factor not stored as suspended always uses
                    // Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber; chkMnd_Kala_From_Rasid_Havale
                    // is not consulted on this path.
                    if (Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                    {
                        if (Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber() == false)
                        { Save_Final_Factor = "Not_Saved"; Save_Factor_For_Suspending = "no"; return false; }
                    }
                    if (Alarm_Ke_Tedad_KamtarAz_Nogte_Sofaresh_Mibashad() == false) { Save_Final_Factor = "Not_Saved"; return false; }
                    if (Check_Gimat_Forosh_Az_Kharid_Payin_Ast() == false) { Save_Final_Factor = "Not_Saved"; return false; }
                }
                #endregion



                #region تنظیم فیلدها
                // Set_Arz_Fields runs before any header field is assigned, so the assignments
                // below take precedence over anything it sets.
                factor_Forosh_class.Set_Arz_Fields();
                // With neither radio button checked, _Type_Forosh keeps its earlier value. The
                // same pair of radio buttons later chooses between the _F_D and _F_V columns of
                // dtSetting_Hesab for the tbl_S2 lines.
                if (rdoForosh_Dakheli.Checked) factor_Forosh_class._Type_Forosh = "Forosh_Dakheli";
                else if (rdoForosh_Khareji.Checked) factor_Forosh_class._Type_Forosh = "Forosh_Khareji";
                // long.Parse throws on blank or non-numeric text in txtID_tbl_TarafHesab, and the
                // exception reaches the catch and rolls back. The same text is parsed again for
                // every tbl_S2 line that names the counterparty.
                factor_Forosh_class._ID_tbl_TarafHesab = long.Parse(txtID_tbl_TarafHesab.Text.Trim());
                factor_Forosh_class._ID_tbl_Partner_Branch = 0;
                factor_Forosh_class._ID_tbl_Bzy = long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim());
                // Money boxes carry thousands separators, so commas are removed before parsing:
                // "1,250,000" becomes 1250000. double.Parse follows the current culture, and an
                // empty box throws FormatException, which rolls back the save.
                factor_Forosh_class._Tkh_N_F = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                factor_Forosh_class._Tkh_K_F = double.Parse(txtTakhfif_Koly_Megdar_Factor.Text.Trim().Replace(",", ""));
                // _Tkh_A_F adds three boxes: TMablagh_Takhfif_RadifHaye_KalaHa,
                // txtTakhfif_Nagdi_Megdar_Factor and txtTakhfif_Koly_Megdar_Factor. Example: 1,500
                // + 200 + 300 stores 2000, while the two separate fields above keep 200 and 300.
                factor_Forosh_class._Tkh_A_F = double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) +
                                               double.Parse(txtTakhfif_Koly_Megdar_Factor.Text.Trim().Replace(",", ""));
                factor_Forosh_class._JM_F = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));
                factor_Forosh_class._JAv_F = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                factor_Forosh_class._J_Hz_F = double.Parse(txtHazine_Factor.Text.Trim().Replace(",", ""));
                factor_Forosh_class._Typ_Haz = 0;
                // _J_F takes TCount_Kol_Mablagh2, and _J_S1 of the tbl_S1 record takes the same
                // box further down. After any save that is not suspended, the two totals therefore
                // match.
                factor_Forosh_class._J_F = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                factor_Forosh_class._BG_F = double.Parse(TBagimande.Text.Trim().Replace(",", ""));
                // The two quantity totals are parsed without removing commas, unlike the money
                // boxes above.
                factor_Forosh_class._J_Tedad_Asl_F = double.Parse(txtKol_Tedad_Asli.Text.Trim());
                factor_Forosh_class._J_Tedad_Fare_F = double.Parse(txtKol_Tedad_Farei.Text.Trim());
                factor_Forosh_class._Dc_F = txtDesc_Factor.Text.Trim();
                // _Pf_F receives whatever Profit_Factor held before this call, because the reset
                // and the recomputation come later. The header only gets the new profit in the
                // profit region below, and only when chkGenerate_And_Sanad_Baha_Kala is true;
                // otherwise this earlier value stays stored.
                factor_Forosh_class._Pf_F = Profit_Factor;
                factor_Forosh_class._Prsnt_Bzy = 0;
                factor_Forosh_class._Pdsh_Bzy = 0;
                factor_Forosh_class._Sh_Sofa = txtShomare_Sofaresh.Text.Trim();
                factor_Forosh_class._Sh_R_Anb = txtShomare_Rasid_Anbar.Text.Trim();
                factor_Forosh_class._Sh_F_Taraf = "";
                factor_Forosh_class._Dt_Sar_F = "";
                factor_Forosh_class._Dt_F = txtDate_Factor.Text;
                factor_Forosh_class._Conred_F = chkFactor_Controled.Checked;
                factor_Forosh_class._IsHavale = false;
                // _IsHavale is first cleared and then set only under
                // chkGenerate_And_Sanad_Baha_Kala, so it mirrors that setting exactly.
                if (Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString())) factor_Forosh_class._IsHavale = true;
                factor_Forosh_class._Haz_Shekan = false;
                factor_Forosh_class._Spnd_F = false;
                // _Spnd_F is true only for a "yes" request. The item rows get the same flag
                // through _Spnd_tbl_F in the row loop.
                if (Save_Factor_For_Suspending == "yes") factor_Forosh_class._Spnd_F = true;
                // _ID_tbl_S1 is written with the record id held before this save. When a new
                // record is created further down, Update_ID_tbl_S1_Taransaction replaces it.
                factor_Forosh_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                // A blank txtNumber_PishFactor stores 0 instead of reaching long.Parse, which
                // would throw on an empty string.
                if (txtNumber_PishFactor.Text.Trim() == "") factor_Forosh_class._N_PF = 0;
                else factor_Forosh_class._N_PF = long.Parse(txtNumber_PishFactor.Text.Trim());
                // The user id comes from row 0 of dtPermissionUser. The same value is stamped on
                // the tbl_S1 record, whether it is created or edited.
                factor_Forosh_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                factor_Forosh_class._ID_tbl_FF = ID_FF1;
                // Update_Taransaction stores the fields above, and Update_LastUp_Taransaction then
                // stores the modification stamp in a second call. _ID_tbl_FF is reassigned before
                // each call, so neither call relies on the other leaving it unchanged. A false
                // result from either becomes an exception and a rollback.
                if (factor_Forosh_class.Update_Taransaction() == false) throw new Exception();

                // _Dt_Up is the current date passed through Tarikh_Shamsi.miladi_to_shamsi, and
                // _Tm_Up is the 24-hour clock time, for example 14:05:09.
                factor_Forosh_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                factor_Forosh_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                factor_Forosh_class._ID_tbl_FF = ID_FF1;
                if (factor_Forosh_class.Update_LastUp_Taransaction() == false) throw new Exception();
                #endregion

                #region پاک کردن مبالغ استفاده شده

                // The three sums are rebuilt from zero on every save. Without this reset, a second
                // save on the same form would add this factor's rows on top of the totals from the
                // first. Profit_Factor has already been copied into _Pf_F above.
                Mablagh_Bahaye_Tamam_Shode = 0;
                Mablagh_Kala_Javayez_Jensi = 0;
                Profit_Factor = 0;
                #endregion

                #region آپدیت کردن و یا درج اگلام فاکتور و ری ست کردن بهای تمام شده هر کالا و سود فاکتور

                // Walks every row of DG in order. Index i also selects Tedad_Radif_Str[i], so that
                // array must have an entry for each DG row, in the same order.
                for (int i = 0; i < DG.Rows.Count; i++)
                {
                    // Set_Arz_Fields and Mablagh = 0 run at the top of each row, so values from
                    // the previous row do not leak in. Inside this loop, Mablagh only feeds
                    // Profit_Factor.
                    Aglam_Factor_class.Set_Arz_Fields();
                    Mablagh = 0;

                    // Each cell is read through Value.ToString(), so a cell whose Value is null
                    // throws NullReferenceException and the whole save rolls back.
                    Aglam_Factor_class._ID_tbl_Kala = long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim());
                    Aglam_Factor_class._ID_tbl_Anbar = int.Parse(DG["ID_tbl_Anbar", i].Value.ToString().Trim());
                    Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(DG["ID_tblVahede_Kala", i].Value.ToString().Trim());
                    // _Tedad and _Tedad_Sadere both take the row quantity from Tedad_Radif_Str,
                    // not from a DG cell.
                    Aglam_Factor_class._Tedad = Tedad_Radif_Str[i];
                    // Math.Round with no mode rounds a half to the even neighbour: 1234.5 becomes
                    // 1234 and 1235.5 becomes 1236. _Fi_Ba_Takh and _Fi_Ba_Haz are stored without
                    // rounding.
                    Aglam_Factor_class._Fi_Bed_Haz = Math.Round(double.Parse(DG["Fi_Bed_Haz", i].Value.ToString().Trim().Replace(",", "")));
                    Aglam_Factor_class._Fi_Ba_Takh = double.Parse(DG["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Ba_Haz = double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._M_T_Radf_K = Math.Round(double.Parse(DG["Takhfif_Radif_Megdar_Kala", i].Value.ToString().Trim().Replace(",", "")));
                    Aglam_Factor_class._D_T_Radf_K = double.Parse(DG["Takhfif_Radif_Darsad_Kala", i].Value.ToString().Trim());
                    Aglam_Factor_class._MA_Radf_K = Math.Round(double.Parse(DG["MA_Radf_K", i].Value.ToString().Trim()));
                    Aglam_Factor_class._AV_Radf_K = Math.Round(double.Parse(DG["AV_Radf_K", i].Value.ToString().Trim()));
                    // Round already returns a whole number, so the Floor around it keeps Round's
                    // result: 7.5 gives 8 and 6.5 gives 6.
                    Aglam_Factor_class._M_AV_Radf_K = Math.Floor(Math.Round(double.Parse(DG["M_AV_Radf_K", i].Value.ToString().Trim())));
                    Aglam_Factor_class._V_Asl = double.Parse(DG["V_Asl", i].Value.ToString().Trim());
                    Aglam_Factor_class._V_Fare = double.Parse(DG["V_Fare", i].Value.ToString().Trim());
                    // Floor rounds toward minus infinity: 1999.9 becomes 1999, and -0.5 becomes
                    // -1.
                    Aglam_Factor_class._M_KHLS = Math.Floor(double.Parse(DG["Mablagh_Khales_Radif", i].Value.ToString().Trim().Replace(",", "")));
                    Aglam_Factor_class._Tedad_Sadere = Tedad_Radif_Str[i];

                    #region درج و یا آپدیت کردن ردیفها

                    // An ID_tbl_F_Aglm cell of "0" marks a row with no stored item yet, so that
                    // row is inserted; any other value is taken as a stored id and updated. After
                    // the insert the new id is written back into the cell, so the next save takes
                    // the update path for that row.
                    if (DG["ID_tbl_F_Aglm", i].Value.ToString().Trim() == "0")
                    {

                        Aglam_Factor_class._jj = false;
                        // jj counts as true only when the cell is non-null, non-empty and parses
                        // as true. A null or empty cell counts as false instead of throwing.
                        if (DG["jj", i].Value != null && DG["jj", i].Value.ToString() != "" && Convert.ToBoolean(DG["jj", i].Value.ToString())) Aglam_Factor_class._jj = true;

                        //آخرین بهای انواع خرید معمولی + آزمایشی
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala",
                                                       ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim()), 0, "", "frmFactor_Forosh");

                        //آخرین بهای ابتدای دوره
                        dtSearch1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye",
                                                        ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim()), 0, "", "frmFactor_Forosh");

                        // The unit cost is chosen in order of precedence: the first row from
                        // Select_Last_Bah_Kala if that lookup returned any, else the first row
                        // from Select_Last_Bah_Kala_From_Eftetahye, else the row's own Fi_Ba_Haz.
                        // Both lookups here pass 0 as the item row id.
                        if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                        {
                            //کاربر یک کالائی را درج می کند که در هیچ فاکتوری موجود نیست همچنین در ابتدای دوره هم ثبت نشده
                            //لذا فی آن با مبلغ بهای تام شده آن که همان فی بهای مصرف کالا در ردیف فاکتور میباشد در نظر میگیریم
                            Aglam_Factor_class._Fi_Sadere = double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                            // Example: quantity 3 at a Fi_Ba_Haz of 4,000 gives _Fi_Sadere 4000
                            // and _Mablagh_Sadere 12000.
                            Aglam_Factor_class._Mablagh_Sadere = Math.Round(Tedad_Radif_Str[i] * double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")));
                            // With no earlier balance to start from, quantity and amount go
                            // negative from zero. Quantity 3 at 4,000 leaves _Mnd_Megdar at -3 and
                            // _Mnd_Mablagh at -12000. _Mnd_Mablagh is not rounded, while
                            // _Mablagh_Sadere is.
                            Aglam_Factor_class._Mnd_Megdar = Tedad_Radif_Str[i] * -1;
                            Aglam_Factor_class._Mnd_Fi = double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                            Aglam_Factor_class._Mnd_Mablagh = Tedad_Radif_Str[i] * double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * -1;

                            // A row with jj true stays out of Mablagh_Bahaye_Tamam_Shode. Its
                            // amount is collected into Mablagh_Kala_Javayez_Jensi after the branch
                            // instead.
                            if (Aglam_Factor_class._jj == false) Mablagh_Bahaye_Tamam_Shode += Math.Round(Tedad_Radif_Str[i] * double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")));

                            // Mablagh_Bah_Radif is written into DG because it is read back twice
                            // later: once for Mablagh_Kala_Javayez_Jensi just below, and again for
                            // the per-warehouse sums.
                            DG["Mablagh_Bah_Radif", i].Value = Math.Round(Tedad_Radif_Str[i] * double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")));

                            // In this fallback the row adds its amount less price times quantity
                            // to profit, like the branches below.
                            Profit_Factor += double.Parse(DG["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) - double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * Tedad_Radif_Str[i];
                        }

                        else
                        {
                            // When Select_Last_Bah_Kala has a row, its Mnd_Fi, Mnd_Megdar and
                            // Mnd_Mablagh are the balance that this row is subtracted from.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                Aglam_Factor_class._Mablagh_Sadere = Math.Round(Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                                // Example: Mnd_Megdar 10, Mnd_Fi 5,000, Mnd_Mablagh 50,000 and
                                // quantity 3 give _Mablagh_Sadere 15000, _Mnd_Megdar 7 and
                                // _Mnd_Mablagh 35000.
                                Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) - Tedad_Radif_Str[i];
                                Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - (Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));

                                if (Aglam_Factor_class._jj == false) Mablagh_Bahaye_Tamam_Shode += Math.Round(Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                                DG["Mablagh_Bah_Radif", i].Value = Math.Round(Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                                // Row profit is M_P_AZ_TK_Haz minus quantity times unit cost, not
                                // rounded. Example: 20,000 − 3 × 5,000 adds 5000 to Profit_Factor,
                                // and a negative result lowers it. The total is rounded only when
                                // it is written to txtPf_F and _Pf_F.
                                Mablagh = double.Parse(DG["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) - (Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                                Profit_Factor += Mablagh;
                            }

                            else if (dtSearch1.Rows.Count > 0)
                            {
                                // This branch is reached only when Select_Last_Bah_Kala is empty.
                                // Last_Bah_Tam_Kala becomes the unit cost, Avl_Td_Kala the
                                // starting quantity, and the lookup's own Mnd_Mablagh the starting
                                // amount.
                                Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                Aglam_Factor_class._Mablagh_Sadere = Math.Round(Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                                // Example: Avl_Td_Kala 20, Last_Bah_Tam_Kala 1,000, Mnd_Mablagh
                                // 20,000 and quantity 4 give _Mnd_Megdar 16, _Mnd_Mablagh 16000
                                // and _Mablagh_Sadere 4000.
                                Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) - Tedad_Radif_Str[i];
                                Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) - (Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));

                                if (Aglam_Factor_class._jj == false) Mablagh_Bahaye_Tamam_Shode += Math.Round(Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                                DG["Mablagh_Bah_Radif", i].Value = Math.Round(Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                                Mablagh = double.Parse(DG["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) - (Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                                Profit_Factor += Mablagh;
                            }
                        }
                        // Reads back the rounded Mablagh_Bah_Radif that was just written, removing
                        // commas in case the cell text contains them; only rows with jj true add
                        // here.
                        if (Aglam_Factor_class._jj == true) Mablagh_Kala_Javayez_Jensi += double.Parse(DG["Mablagh_Bah_Radif", i].Value.ToString().Replace(",", ""));

                        // Ties the new item to this factor: _ID_tbl_F is ID_FF1 and _Type_tbl_F is
                        // "tbl_FF".
                        Aglam_Factor_class._ID_tbl_F = ID_FF1;
                        Aglam_Factor_class._Type_tbl_F = "tbl_FF";
                        // Suspended saves mark the new row as suspended, other saves as not.
                        Aglam_Factor_class._Spnd_tbl_F = Save_Factor_For_Suspending == "yes";
                        // A false result from Insert_Taransaction is turned into an exception, so
                        // the catch rolls back every write this save has made so far.
                        if (Aglam_Factor_class.Insert_Taransaction() == false) throw new Exception();

                        // The new item id is fetched with Select_ID_tbl_F_Aglm for ID_FF1, and
                        // Rows[0] is stored in the DG cell; which row comes first is up to the
                        // procedure. Without this write-back, the next save would insert the same
                        // row again.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_FF", "Select_ID_tbl_F_Aglm", ID_FF1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");
                        DG["ID_tbl_F_Aglm", i].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm"].ToString();
                    }

                    else
                    {
                        // A stored row recomputes cost and profit but only passes through
                        // Update8_Taransaction. This branch assigns none of _Fi_Sadere,
                        // _Mablagh_Sadere or the _Mnd_ fields, so those hold whatever
                        // Set_Arz_Fields left at the top of the row.
                        Aglam_Factor_class._jj = false;
                        if (DG["jj", i].Value != null && DG["jj", i].Value.ToString() != "" && Convert.ToBoolean(DG["jj", i].Value.ToString())) Aglam_Factor_class._jj = true;

                        //آخرین بهای انواع خرید معمولی + آزمایشی
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala11",
                                                        ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim()), long.Parse(DG["ID_tbl_F_Aglm", i].Value.ToString().Trim()), "", "frmFactor_Forosh");

                        //آخرین بهای ابتدای دوره
                        dtSearch1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye",
                                                        ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, long.Parse(DG["ID_tbl_Kala", i].Value.ToString().Trim()), 0, "", "frmFactor_Forosh");

                        // Select_Last_Bah_Kala11 receives the row's own ID_tbl_F_Aglm, where the
                        // insert path passes 0. When both lookups are empty, only the cost sum and
                        // Mablagh_Bah_Radif are set from Fi_Ba_Haz, and nothing is added to
                        // Profit_Factor, unlike the insert path's fallback.
                        if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                        {
                            if (Aglam_Factor_class._jj == false) Mablagh_Bahaye_Tamam_Shode += Math.Round(Tedad_Radif_Str[i] * double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")));

                            DG["Mablagh_Bah_Radif", i].Value = Math.Round(Tedad_Radif_Str[i] * double.Parse(DG["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")));
                        }
                        else
                        {
                            // The precedence is the same as for new rows: Select_Last_Bah_Kala11
                            // first, then Select_Last_Bah_Kala_From_Eftetahye. Either one adds
                            // quantity × unit cost to the cost sum when jj is false, and adds
                            // M_P_AZ_TK_Haz minus that product to Profit_Factor.
                            if (dtSearch.Rows.Count > 0)
                            {
                                if (Aglam_Factor_class._jj == false) Mablagh_Bahaye_Tamam_Shode += Math.Round(Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                                DG["Mablagh_Bah_Radif", i].Value = Math.Round(Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                                Mablagh = double.Parse(DG["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) - (Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                                Profit_Factor += Mablagh;
                            }

                            else if (dtSearch1.Rows.Count > 0)
                            {
                                if (Aglam_Factor_class._jj == false) Mablagh_Bahaye_Tamam_Shode += Math.Round(Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                                DG["Mablagh_Bah_Radif", i].Value = Math.Round(Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                                Mablagh = double.Parse(DG["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) - (Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                                Profit_Factor += Mablagh;
                            }
                        }

                        // _ID_tbl_F_Aglm, parsed from the DG cell, selects the record that
                        // Update8_Taransaction changes. _Spnd_tbl_F again follows the requested
                        // mode, so suspending a factor or saving it normally sets the flag on its
                        // existing items as well.
                        Aglam_Factor_class._ID_tbl_F = ID_FF1;
                        Aglam_Factor_class._Type_tbl_F = "tbl_FF";
                        Aglam_Factor_class._Spnd_tbl_F = Save_Factor_For_Suspending == "yes";
                        Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(DG["ID_tbl_F_Aglm", i].Value.ToString().Trim());
                        if (Aglam_Factor_class.Update8_Taransaction() == false) throw new Exception();

                        // Here the jj sum is added after the update, but it comes from the same
                        // rounded Mablagh_Bah_Radif as in the insert branch, so the order does not
                        // change the total.
                        if (Aglam_Factor_class._jj == true) Mablagh_Kala_Javayez_Jensi += double.Parse(DG["Mablagh_Bah_Radif", i].Value.ToString().Replace(",", ""));
                    }
                    #endregion
                }
                #endregion

                #region آپدیت کردن سود فاکتور
                // Profit is stored only under chkGenerate_And_Sanad_Baha_Kala, and rounding
                // happens once on the total. Row profits of 100.4 and 100.4 sum to 200.8, which is
                // stored as 201, whereas rounding each row would give 200.
                if (Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                {
                    txtPf_F.Text = Math.Round(Profit_Factor).ToString();
                    factor_Forosh_class._ID_tbl_FF = ID_FF1;
                    factor_Forosh_class._Pf_F = Math.Round(Profit_Factor);
                    if (factor_Forosh_class.Update_Profit_Factor_Taransaction() == false) throw new Exception();
                }
                #endregion

                #region درج پیوست های جدید در تابلی دی تی پیوست های فاکتور
                // N_Peyvast keeps the row count, so the loop bound is read only once.
                int N_Peyvast = 0;
                // A null dtPeyvast_Factors leaves the stored attachments untouched. A non-null
                // table, even an empty one, first deletes every attachment stored for ID_FF1 with
                // type "tbl_FF" and then inserts all of its rows, so the table has to hold the
                // full list and not only the new files.
                if (ClassLayer.GlobalVars.dtPeyvast_Factors != null)
                {
                    files_F_class._ID_tbl_F = ID_FF1;
                    files_F_class._Type_tbl_F = "tbl_FF";
                    if (files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction() == false) throw new Exception();

                    N_Peyvast = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows.Count;
                    for (int i = 0; i < N_Peyvast; i++)
                    {
                        files_F_class._Desc_Files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                        files_F_class._Extention_Files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                        // Byte_Files_F is cast straight to byte[]; a DBNull or any other type in
                        // that cell throws InvalidCastException and rolls back the save.
                        files_F_class._Byte_Files_F = (byte[])ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];
                        files_F_class._ID_tbl_F = ID_FF1;
                        files_F_class._Type_tbl_F = "tbl_FF";
                        if (files_F_class.insert_Taransaction() == false) throw new Exception();
                        // The id just inserted is taken as the highest ID_tbl_Files_F for this
                        // factor, by ordering descending, and it is stored back into the DataTable
                        // row so the in-memory list matches the database.
                        dtSearch = s1_class.select_Taransaction("select ID_tbl_Files_F from tbl_Files_F where ID_tbl_F=" + ID_FF1.ToString() + " AND Type_tbl_F=N'tbl_FF' order by ID_tbl_Files_F desc");
                        ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i]["ID_tbl_Files_F"] = dtSearch.Rows[0]["ID_tbl_Files_F"].ToString();
                    }
                }
                #endregion

                // A suspended save deletes the tbl_S1 record instead of rebuilding it and commits
                // straight away. The tbl_S2 inserts, the log entry, Update_Last_Price_Forosh_Kala
                // and the LState message below are all skipped on this path.
                if (Save_Factor_For_Suspending == "yes") //حالت تعلیق شدن فاکتور
                {
                    // Every row of dt_Old_S is deleted here, whatever its Created_By_Tb_N_S2. The
                    // edit path below deletes only the rows created by "tbl_FF".
                    for (int i = 0; i < dt_Old_S.Rows.Count; i++)
                    {
                        s2_class._ID_tbl_S2 = long.Parse(dt_Old_S.Rows[i]["ID_tbl_S2"].ToString());
                        if (s2_class.Delete_Taransaction() == false) throw new Exception();
                    }

                    // Deletion runs from the inside out: the tbl_S2 rows first, then the
                    // attachments of the tbl_S1 record, then the record itself.
                    files_S1_class._ID_tbl = Variable_ID_tbl_S1;
                    files_S1_class._Typ_Tbl = "tbl_S1";
                    if (files_S1_class.delete_By_ID_Typ_tbl_Taransaction() == false) throw new Exception();

                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    if (s1_class.Delete_Taransaction() == false) throw new Exception();


                    // The order is Commit, then Dispose, then null. Setting null is what lets the
                    // catch's check skip a transaction that is already finished.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                    { Variable_ID_tbl_S1 = 0; Save_Final_Factor = "Is_Saved"; Load_DT_For_Factor_Information_After_Update(); return true; }
                }

                // A new tbl_S1 record is created when none is linked, which means
                // Variable_ID_tbl_S1 is 0 as it is after a suspended save, or when the factor was
                // stored as suspended even if the id is non-zero. Otherwise the linked record is
                // edited in place.
                if (Variable_ID_tbl_S1 == 0 || Save_Factor_Is_In_Suspending)
                {
                    //************* شماره سند جدید
                    long Number_S1 = 0;
                    // It_Is_OK works as a loop flag: 1 means try again and 0 means the candidate
                    // is free.
                    int It_Is_OK = 1;

                    while (It_Is_OK == 1)
                    {
                        // The candidate is MAX(Number_S1) + 1 within the current
                        // Global_ID_tbl_SalMaly, so numbering is separate for each value of that
                        // id. Example: a maximum of 57 gives 58. With no matching rows the maximum
                        // is NULL, ToString gives "", and the number becomes 2.
                        dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                        {
                            Number_S1 = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString());
                            Number_S1 = Number_S1 + 1;
                        }
                        else Number_S1 = 2;

                        // The candidate is looked up in the same Global_ID_tbl_SalMaly, and the
                        // loop repeats only if a row with that number is found.
                        dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + Number_S1.ToString() + " AND ID_tbl_SalMaly="
                                                                 + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            It_Is_OK = 1;
                        }

                        else It_Is_OK = 0;
                    }
                    //***************************************************

                    #region تولید شماره عطف سند جدید بدون تکراری

                    It_Is_OK = 1;
                    // The record id comes from a SQL Server sequence for the current
                    // Global_ID_tbl_SalMaly and is retried until unused. Each NEXT VALUE FOR call
                    // advances the sequence, so a clash moves on to the following value.
                    while (It_Is_OK == 1)
                    {
                        // The sequence name is built from the id: for Global_ID_tbl_SalMaly 3 it
                        // is Seq_ID_tbl_S1_3. If no such sequence exists the query fails, and the
                        // save rolls back.
                        string str_Seq = "Seq_ID_tbl_S1_" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString();
                        dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + str_Seq + " AS Last_ID_tbl_S1");
                        if (dtSearch.Rows.Count > 0)
                        {
                            Variable_ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());

                            dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + Variable_ID_tbl_S1.ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            // An id that is already taken resets Variable_ID_tbl_S1 to 0 before
                            // the next attempt.
                            if (dtSearch.Rows.Count > 0)
                            {
                                It_Is_OK = 1;
                                Variable_ID_tbl_S1 = 0;
                            }

                            else It_Is_OK = 0;
                        }

                        else
                        {
                            // An empty sequence result shows this message and then throws, so the
                            // catch shows a second message and rolls back.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            throw new Exception();
                        }
                    }
                    #endregion

                    #region تنظیم و درج فیلدها در تیبل اس1
                    // The new record takes the factor date from txtDate_Factor and the current
                    // clock time. Its description joins the factor number and counterparty text,
                    // with wording chosen by the radio button.
                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s1_class._Number_S1 = Number_S1;  //شماره سند حسابداری
                    s1_class._Date_S1 = txtDate_Factor.Text;
                    s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                    if (rdoForosh_Dakheli.Checked) s1_class._Desc_S1 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    else if (rdoForosh_Khareji.Checked) s1_class._Desc_S1 = " بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    // _Type_S1, _Type_ES1 and _Vazyat_S1 are the same fixed strings for every
                    // record created here.
                    s1_class._Type_S1 = "سایر سیستم ها";
                    s1_class._Type_ES1 = "Sayer";
                    s1_class._Vazyat_S1 = "موقت";
                    s1_class._J_S1 = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                    // txtDate_Create must hold a date and a time joined by '_': for text A_B,
                    // _Date_C_S1 gets A and _Time_C_S1 gets B. Text with no '_' splits into one
                    // element, so index 1 throws.
                    string[] Tarikh_Saat_Create = txtDate_Create.Text.Split('_');
                    s1_class._Date_C_S1 = Tarikh_Saat_Create[0];
                    s1_class._Time_C_S1 = Tarikh_Saat_Create[1];
                    s1_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    // The record must be inserted before any tbl_S2 line, because every line below
                    // carries _ID_tbl_S1 = Variable_ID_tbl_S1.
                    if (s1_class.Insert_Taransaction() == false) throw new Exception();
                    #endregion

                    #region آپدیت کردن فیلد عطف سند جدید در تیبل فاکتور
                    // Points the factor at the new record through Update_ID_tbl_S1_Taransaction,
                    // replacing the previous id that the header update stored.
                    factor_Forosh_class._ID_tbl_FF = ID_FF1;
                    factor_Forosh_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    if (factor_Forosh_class.Update_ID_tbl_S1_Taransaction() == false) throw new Exception();
                    #endregion
                }

                else //عطف سند وجود داشته باشد
                {
                    #region ویرایش کردن سند
                    // An edit keeps the record's number, creation stamp and type fields. Only the
                    // date, time, description, total and user are refreshed, and the modification
                    // stamp follows in a second call.
                    s1_class._Date_S1 = txtDate_Factor.Text;
                    s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                    if (rdoForosh_Dakheli.Checked) s1_class._Desc_S1 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    else if (rdoForosh_Khareji.Checked) s1_class._Desc_S1 = " بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s1_class._J_S1 = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                    s1_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    // _ID_tbl_S1 is set right before each of the two calls, because both select
                    // the record through it.
                    if (s1_class.Update_Taransaction() == false) throw new Exception();

                    s1_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    s1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    if (s1_class.Update_LastUp_Taransaction() == false) throw new Exception();

                    //پاک کردن اسناد ایجاد شده قبلی وابسته به تیبل فاکتور
                    for (int i = 0; i < dt_Old_S.Rows.Count; i++)
                    {
                        // Only lines whose Created_By_Tb_N_S2 is "tbl_FF" are removed, so lines
                        // with any other tag stay in the record. Every line inserted below is
                        // tagged "tbl_FF", so the next edit removes them all again.
                        if (dt_Old_S.Rows[i]["Created_By_Tb_N_S2"].ToString() == "tbl_FF")
                        {
                            s2_class._ID_tbl_S2 = long.Parse(dt_Old_S.Rows[i]["ID_tbl_S2"].ToString());
                            if (s2_class.Delete_Taransaction() == false) throw new Exception();
                        }
                    }
                    #endregion
                }


                #region درج اعمال سند ساز در تیبل اس2

                // s2_class is reset once and then reused for every line. Each block below
                // reassigns the same set of fields before Insert_Taransaction, so a field left out
                // of a block would carry the previous line's value.
                s2_class.Set_Arz_Fields();

                #region بدهکار طرف حساب فاکتور
                // The counterparty line is posted only when Mablagh_Bahaye_Tamam_Shode is above 0.
                // The same test gates the sales, tax, TMablagh_Avarez, cash discount and cost
                // lines for both radio choices, so a factor whose summed cost is 0, for example
                // when every row has jj true, gets none of them.
                if (Mablagh_Bahaye_Tamam_Shode > 0)
                {

                    Mablagh = 0;
                    // Only row 0 of dthazine and of dtBarname is read here, through their
                    // Jam_Mbg_DarAmad and Mbg_DarAmad_Barname columns.
                    if (dthazine.Rows.Count > 0) Mablagh += double.Parse(dthazine.Rows[0]["Jam_Mbg_DarAmad"].ToString());
                    if (dtBarname.Rows.Count > 0) Mablagh += double.Parse(dtBarname.Rows[0]["Mbg_DarAmad_Barname"].ToString());
                    // The counterparty amount is TMablagh_Maliyat + TMablagh_Avarez + those extras
                    // + txtMablagh_Koll − txtTakhfif_Koly_Megdar_Factor −
                    // txtTakhfif_Nagdi_Megdar_Factor. Example: 90,000 + 0 + 50,000 + 1,000,000 −
                    // 100,000 − 20,000 = 1,020,000 on _Bedehkar_S2.
                    Mablagh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) + double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) +
                              Mablagh + double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) - double.Parse(txtTakhfif_Koly_Megdar_Factor.Text.Trim().Replace(",", "")) - double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));

                    // Reads Name_Hesab_Sarfasl for the fixed code "110301" from tbl_Sarfasl; if
                    // that code is missing, Rows[0] throws and the save rolls back.
                    dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'");

                    s2_class._Name_Hst_S2 = cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Code_Hst_S2 = txtDev_Code_TarafHesab.Text.Trim();
                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // The two shorter codes are the 4-character and 2-character prefixes of
                    // "110301", the same split that the settings-driven lines make with Substring.
                    s2_class._Code_HsMt_S2 = "110301";
                    s2_class._Code_HsKt_S2 = "1103";
                    s2_class._Code_HsGt_S2 = "11";
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                    if (rdoForosh_Dakheli.Checked)
                        s2_class._Desc_S2 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    else if (rdoForosh_Khareji.Checked)
                        s2_class._Desc_S2 = " بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    // The counterparty amount is rounded, while the discount, tax and
                    // TMablagh_Avarez lines below post the parsed box values unrounded.
                    s2_class._Bedehkar_S2 = Math.Round(Mablagh);
                    s2_class._Bestankar_S2 = 0;

                    // Every line ends with the same four fields: the record id, the form name,
                    // "tbl_FF" and ID_FF1. The "tbl_FF" tag is what the next edit uses to find and
                    // delete these lines.
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;
                    if (s2_class.Insert_Taransaction() == false) throw new Exception();
                }

                #endregion

                // Three tests in order: non-empty, not the literal "0", and non-zero after
                // parsing. So "00" is caught by the third test, and empty text never reaches
                // long.Parse. A false result from Sabat_Darsad_Forosh_Bazaryab rolls back the
                // whole save.
                if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && txtID_tbl_TarafHesab_Bzy.Text.Trim() != "0" && long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()) != 0)
                    if (Sabat_Darsad_Forosh_Bazaryab() == false) throw new Exception();


                // The rdoForosh_Dakheli branch takes each account from the _F_D columns of
                // dtSetting_Hesab, and the rdoForosh_Khareji branch takes the matching _F_V
                // columns. With neither checked, none of these lines are posted.
                if (rdoForosh_Dakheli.Checked)
                {
                    #region درج عطف سند جوایز جنسی

                    // All rows with jj true are posted as one _Bedehkar_S2 line against the
                    // counterparty under Cd_Moen_Jayeze_F_D. The amount is not rounded again, but
                    // it is already a sum of rounded row amounts.
                    if (Mablagh_Kala_Javayez_Jensi > 0)
                    {
                        s2_class._Name_Hst_S2 = cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Code_Hst_S2 = txtDev_Code_TarafHesab.Text.Trim();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Jayeze_F_D"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Jayeze_F_D"].ToString();
                        // _Code_HsKt_S2 and _Code_HsGt_S2 are the first 4 and 2 characters of the
                        // settings code; a code shorter than 4 characters makes Substring throw,
                        // and the save rolls back.
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Jayeze_F_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Jayeze_F_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                        s2_class._Desc_S2 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " -جوایز جنسی- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        // This line is posted whether or not Mablagh_Bahaye_Tamam_Shode is above
                        // 0, since its own test is only on Mablagh_Kala_Javayez_Jensi.
                        s2_class._Bedehkar_S2 = Mablagh_Kala_Javayez_Jensi;
                        s2_class._Bestankar_S2 = 0;

                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }

                    #endregion


                    #region درج عطف سند
                    // Posts up to five lines, always in the same order: the sales amount, the tax,
                    // TMablagh_Avarez, the cash discount and the cost. Only the sales line is
                    // unconditional inside this block.
                    if (Mablagh_Bahaye_Tamam_Shode > 0)
                    {
                        //----------------بابت تفضیلی
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_F_D"].ToString();
                        // Names and codes come from the Nam_ and Cd_ columns ending in _F_D. The
                        // table name and row id of the account come from Name_tbl_Hesab_F_D and
                        // ID_tbl_Hesab_F_D, so each line records where its account row lives.
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_F_D"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_F_D"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_D"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_F_D"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_F_D"].ToString());
                        s2_class._Desc_S2 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        // The sales credit is the gross amount less the general discount. The cash
                        // discount is posted as its own debit further down.
                        s2_class._Bestankar_S2 = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) - double.Parse(txtTakhfif_Koly_Megdar_Factor.Text.Trim().Replace(",", ""));

                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        // Example for the sales line: txtMablagh_Koll of 1,000,000 less 100,000 in
                        // txtTakhfif_Koly_Megdar_Factor posts 900,000 on _Bestankar_S2.
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        //----------------------------
                        Mablagh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));
                        // The tax line keeps only the factor's own part of TMablagh_Maliyat: the
                        // dthazine and dtBarname tax values are subtracted because they get their
                        // own lines further down. Example: 90,000 − 10,000 − 5,000 posts 75,000,
                        // and a result of 0 or less posts nothing.
                        if (dthazine.Rows.Count > 0) Mablagh -= double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_DarAmad"].ToString());
                        if (dtBarname.Rows.Count > 0) Mablagh -= double.Parse(dtBarname.Rows[0]["Mbg_Maliyat_DarAmad_Barname"].ToString());

                        if (Mablagh > 0)
                        {
                            //----------------بابت تفضیلی مالیات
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
                            s2_class._Bestankar_S2 = Mablagh;

                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        }


                        // TMablagh_Avarez is posted whole on _Bestankar_S2, with no part split off
                        // for dthazine or dtBarname.
                        if (double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) > 0)
                        {
                            //----------------بابت تفضیلی عوارض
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
                            s2_class._Bestankar_S2 = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));

                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        }

                        // The cash discount gets its own _Bedehkar_S2 line only when it is
                        // positive; the sales line above did not subtract it.
                        if (double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) > 0)
                        {
                            //----------------بابت تخفیف نقدی
                            s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Tkh_F_D"].ToString();
                            s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Tkh_F_D"].ToString();
                            s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Tkh_F_D"].ToString();
                            s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_D"].ToString();
                            s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_D"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_D"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Tkh_F_D"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_F_D"].ToString());
                            s2_class._Desc_S2 = " تخفيف نقدی بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            s2_class._Bedehkar_S2 = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;

                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        }


                        // The cost line is posted only under chkGenerate_And_Sanad_Baha_Kala, and
                        // it pairs with the per-warehouse _Bestankar_S2 lines that the same
                        // setting produces later.
                        if (Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                        {
                            //----------------بابت تفضیلی بهای تمام شده
                            s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Bah_F_D"].ToString();
                            s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Bah_F_D"].ToString();
                            s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Bah_F_D"].ToString();
                            s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_D"].ToString();
                            s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_D"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_D"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Bah_F_D"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_D"].ToString());
                            s2_class._Desc_S2 = " بهای تمام شده کالای فروش رفته داخلی به شماره فاکتور " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            // Mablagh_Bahaye_Tamam_Shode is already a sum of amounts rounded per
                            // row, so this Round does not change a normal total.
                            s2_class._Bedehkar_S2 = Math.Round(Mablagh_Bahaye_Tamam_Shode);
                            s2_class._Bestankar_S2 = 0;

                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        }
                    }
                    #endregion
                }
                else if (rdoForosh_Khareji.Checked)
                {
                    #region درج عطف سند جوایز جنسی

                    // The rdoForosh_Khareji branch mirrors the one above line for line, differing
                    // only in the _F_V settings columns and the description wording.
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
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }

                    #endregion


                    #region درج عطف سند
                    // Same test as for rdoForosh_Dakheli: without a positive
                    // Mablagh_Bahaye_Tamam_Shode, neither the sales line nor the lines that follow
                    // it are posted.
                    if (Mablagh_Bahaye_Tamam_Shode > 0)
                    {
                        //----------------بابت تفضیلی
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
                        // Same formula as in the rdoForosh_Dakheli sales line: txtMablagh_Koll
                        // minus txtTakhfif_Koly_Megdar_Factor, with the cash discount posted
                        // separately.
                        s2_class._Bestankar_S2 = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) - double.Parse(txtTakhfif_Koly_Megdar_Factor.Text.Trim().Replace(",", ""));


                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        //----------------------------
                        Mablagh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));
                        // As in the other branch, the dthazine and dtBarname tax values are
                        // subtracted, each from row 0 only.
                        if (dthazine.Rows.Count > 0) Mablagh -= double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_DarAmad"].ToString());
                        if (dtBarname.Rows.Count > 0) Mablagh -= double.Parse(dtBarname.Rows[0]["Mbg_Maliyat_DarAmad_Barname"].ToString());
                        if (Mablagh > 0)
                        {
                            //----------------بابت تفضیلی مالیات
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
                            s2_class._Bestankar_S2 = Mablagh;

                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        }


                        // TMablagh_Avarez is again posted whole on _Bestankar_S2 when positive.
                        if (double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) > 0)
                        {
                            //----------------بابت تفضیلی عوارض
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
                            if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        }

                        // The cash discount is again its own _Bedehkar_S2 line, only when
                        // positive.
                        if (double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) > 0)
                        {
                            //----------------بابت تخفیف نقدی
                            s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Tkh_F_V"].ToString();
                            s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Tkh_F_V"].ToString();
                            s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Tkh_F_V"].ToString();
                            s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_V"].ToString();
                            s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_V"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_V"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2= dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Tkh_F_V"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2= long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_F_V"].ToString());
                            s2_class._Desc_S2 = " تخفيف نقدی بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            s2_class._Bedehkar_S2= double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;

                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        }


                        // The cost line for _F_V is gated by the same setting as its
                        // rdoForosh_Dakheli twin.
                        if (Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                        {
                            //----------------بابت تفضیلی بهای تمام شده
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

                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        }
                    }
                    #endregion
                }




                // Per-warehouse lines are built only under chkGenerate_And_Sanad_Baha_Kala and
                // only after the row loop, because they sum the Mablagh_Bah_Radif cells that the
                // loop wrote. When the cost line is also posted, these lines add up to the cost
                // line plus the jj line, since each row's Mablagh_Bah_Radif goes into exactly one
                // of those two.
                if (Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                {
                    #region درج عطف سند کلی
                    // Mogayese_Shode_Ast is a DG column used as a string flag. Every row is reset
                    // to "False" first, so each save groups all rows from scratch.
                    for (int j = 0; j < DG.Rows.Count; j++)
                        DG["Mogayese_Shode_Ast", j].Value = "False";


                    // Rows are grouped by ID_tbl_Anbar. Example: warehouses 5, 7, 5 with amounts
                    // 100, 200, 50 give 150 for warehouse 5 at i=0 (marking rows 0 and 2), 200 for
                    // warehouse 7 at i=1, and nothing at i=2 because that row is already marked.
                    bool Shart_Enteha = false;
                    for (int i = 0; i < DG.Rows.Count; i++)
                    {
                        Mablagh = 0;
                        Shart_Enteha = false;
                        // The scan starts at j = i, so row i is counted in its own group whenever
                        // it is still unmarked.
                        for (int j = i; j < DG.Rows.Count; j++)
                        {
                            // ID_tbl_Anbar cells are compared as integers, and each match is
                            // marked so that no row is counted in two groups.
                            if (int.Parse(DG["ID_tbl_Anbar", i].Value.ToString()) == int.Parse(DG["ID_tbl_Anbar", j].Value.ToString()) &&
                                DG["Mogayese_Shode_Ast", j].Value.ToString() == "False")
                            {
                                Shart_Enteha = true;
                                DG["Mogayese_Shode_Ast", j].Value = "True";
                                // Each row is rounded before it is added, and the group total is
                                // rounded again when it is posted.
                                Mablagh += Math.Round(double.Parse(DG["Mablagh_Bah_Radif", j].Value.ToString().Trim().Replace(",", "")));
                            }
                        }

                        // Mablagh only grows when Shart_Enteha is set, so this test in effect
                        // checks Shart_Enteha. A group whose rows sum to 0 still posts a 0 line,
                        // while a row that is already marked posts nothing.
                        if (Math.Round(Mablagh) != 0 || Shart_Enteha == true)
                        {
                            // The warehouse row and its Name_Hesab_Sarfasl come from joining
                            // tbl_Anbar with tbl_Sarfasl on Code_Hesab_Sarfasl_Moein_Anbar.
                            // Rows[0] throws when the warehouse or its account code has no match.
                            dtSearch = s1_class.select_Taransaction(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                              where ID_tbl_Anbar=" + int.Parse(DG["ID_tbl_Anbar", i].Value.ToString().Trim()).ToString());

                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                            // _Code_HsKt_S2 and _Code_HsGt_S2 are again the 4-character and
                            // 2-character prefixes, here of the warehouse's
                            // Code_Hesab_Sarfasl_Moein_Anbar.
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                            //----------------بابت تفضیلی
                            if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            s2_class._Bedehkar_S2 = 0;
                            // Each warehouse group goes on _Bestankar_S2. The total covers rows
                            // with jj true as well, unlike Mablagh_Bahaye_Tamam_Shode.
                            s2_class._Bestankar_S2 = Math.Round(Mablagh);

                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        }
                    }
                    #endregion

                }



                // Each dthazine row with Mbg_DarAmad above 0 posts a _Bestankar_S2 line to the
                // account that row names. The cost lines for that row sit inside the same test, so
                // a row with no income posts no cost either.
                for (int i = 0; i < dthazine.Rows.Count; i++)
                {
                    //---------------- مبلغ درآمد وارد شده در فاکتور
                    if (double.Parse(dthazine.Rows[i]["Mbg_DarAmad"].ToString()) > 0)
                    {
                        // Name, codes and account come from the dthazine row itself, not from
                        // dtSetting_Hesab. Cd_Moen_DarAmad must be at least 4 characters long for
                        // the Substring calls.
                        s2_class._Name_Hst_S2 = dthazine.Rows[i]["Nam_Tafsl_DarAmad"].ToString();
                        s2_class._Code_Hst_S2 = dthazine.Rows[i]["Cd_Tafsl_DarAmad"].ToString();
                        s2_class._Name_HsMt_S2 = dthazine.Rows[i]["Nam_Moen_DarAmad"].ToString();
                        s2_class._Code_HsMt_S2 = dthazine.Rows[i]["Cd_Moen_DarAmad"].ToString();
                        s2_class._Code_HsKt_S2 = dthazine.Rows[i]["Cd_Moen_DarAmad"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dthazine.Rows[i]["Cd_Moen_DarAmad"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dthazine.Rows[i]["Name_tbl_Hesab_DarAmad"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dthazine.Rows[i]["ID_tbl_Hesab_DarAmad"].ToString());
                        //----------------بابت تفضیلی
                        if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " اضافات و درآمد بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " اضافات و درآمد بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        // The income is posted as stored in the row, with no rounding and no comma
                        // removal.
                        s2_class._Bestankar_S2 = double.Parse(dthazine.Rows[i]["Mbg_DarAmad"].ToString());

                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();


                        //------------- بهای تمام شده اضافات و درآمد
                        if (double.Parse(dthazine.Rows[i]["Mbg_Bahaye_DarAmad"].ToString()) > 0)
                        {
                            // When Mbg_Bahaye_DarAmad is positive, the row's expense goes on
                            // _Bedehkar_S2, and the row's counterparty is then credited with the
                            // expense plus its tax.
                            s2_class._Name_Hst_S2 = dthazine.Rows[i]["Nam_Tafsl_Bahaye_DarAmad"].ToString();
                            s2_class._Code_Hst_S2 = dthazine.Rows[i]["Cd_Tafsl_Bahaye_DarAmad"].ToString();
                            s2_class._Name_HsMt_S2 = dthazine.Rows[i]["Nam_Moen_Bahaye_DarAmad"].ToString();
                            s2_class._Code_HsMt_S2 = dthazine.Rows[i]["Cd_Moen_Bahaye_DarAmad"].ToString();
                            s2_class._Code_HsKt_S2 = dthazine.Rows[i]["Cd_Moen_Bahaye_DarAmad"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dthazine.Rows[i]["Cd_Moen_Bahaye_DarAmad"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dthazine.Rows[i]["Name_tbl_Hesab_Bahaye_DarAmad"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dthazine.Rows[i]["ID_tbl_Hesab_Bahaye_DarAmad"].ToString());
                            //----------------بابت تفضیلی
                            if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " هزینه(مبلغ بهای تمام شده اضافات و درآمد) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim();
                            else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " هزینه(مبلغ بهای تمام شده اضافات و درآمد) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim();
                            // The expense is debited without its tax; the tax is debited once for
                            // all rows after this loop.
                            s2_class._Bedehkar_S2 = double.Parse(dthazine.Rows[i]["Mbg_Bahaye_DarAmad"].ToString());
                            s2_class._Bestankar_S2 = 0;

                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (s2_class.Insert_Taransaction() == false) throw new Exception();

                            // The counterparty name and code come from the dthazine row, while the
                            // account name for the fixed code "210101" is looked up in
                            // tbl_Sarfasl.
                            s2_class._Name_Hst_S2 = dthazine.Rows[i]["Name_TarafHesab"].ToString();
                            s2_class._Code_Hst_S2 = dthazine.Rows[i]["Code_TarafHesab"].ToString();
                            // _Code_HsKt_S2 and _Code_HsGt_S2 are the 4-character and 2-character
                            // prefixes of "210101".
                            s2_class._Code_HsMt_S2 = "210101";
                            s2_class._Code_HsKt_S2 = "2101";
                            s2_class._Code_HsGt_S2 = "21";

                            dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dthazine.Rows[i]["ID_tbl_TarafHesab"].ToString());
                            //----------------بابت تفضیلی
                            if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " طرف حساب بستانکار هزینه(مبلغ بهای تمام شده اضافات و درآمد) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim();
                            else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " طرف حساب بستانکار هزینه(مبلغ بهای تمام شده اضافات و درآمد) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim();
                            s2_class._Bedehkar_S2 = 0;
                            // Example: Mbg_Bahaye_DarAmad 30,000 and Mbg_Maliyat_Bahaye_DarAmad
                            // 2,700 credit the counterparty with 32,700. The 2,700 is debited
                            // after this loop from row 0's Jam_Mbg_Maliyat_Bahaye_DarAmad.
                            s2_class._Bestankar_S2 = double.Parse(dthazine.Rows[i]["Mbg_Bahaye_DarAmad"].ToString()) + double.Parse(dthazine.Rows[i]["Mbg_Maliyat_Bahaye_DarAmad"].ToString());

                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        }
                    }
                }
                // Both tax totals are read from row 0 of dthazine, the same row 0 used in the
                // counterparty amount, and each is posted once rather than per row.
                if (dthazine.Rows.Count > 0)
                {
                    //--------------مالیات اضافات و درآمد
                    if (double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_DarAmad"].ToString()) > 0)
                    {
                        // The dthazine tax credit uses the same Mal_F_D or Mal_F_V settings as the
                        // factor tax line, so the part subtracted from that line reappears here
                        // under the same account.
                        if (rdoForosh_Dakheli.Checked)
                        {

                            s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Mal_F_D"].ToString();
                            s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Mal_F_D"].ToString();
                            s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Mal_F_D"].ToString();
                            s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString();
                            s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_F_D"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_D"].ToString());
                            //----------------بابت تفضیلی
                            s2_class._Desc_S2 = " مالیات اضافات و درآمد فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text;
                            s2_class._Bedehkar_S2 = 0;
                            // Posts Jam_Mbg_Maliyat_DarAmad exactly as stored in row 0, without
                            // rounding.
                            s2_class._Bestankar_S2 = double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_DarAmad"].ToString());

                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        }

                        else if (rdoForosh_Khareji.Checked)
                        {
                            s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Mal_F_V"].ToString();
                            s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Mal_F_V"].ToString();
                            s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Mal_F_V"].ToString();
                            s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString();
                            s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_F_V"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_V"].ToString());
                            //----------------بابت تفضیلی
                            s2_class._Desc_S2 = " مالیات اضافات و درآمد فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text;
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_DarAmad"].ToString());

                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        }
                    }
                    // The tax on dthazine costs goes on _Bedehkar_S2, to the account that
                    // select_Code_Name_Sarfasl returns for the code "110403001". The call passes
                    // "frmFactor_Kharid" as its form name.
                    if (double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_Bahaye_DarAmad"].ToString()) > 0)
                    {
                        if (rdoForosh_Dakheli.Checked)
                        {
                            //--------------مالیات بهای تمام شده اضافات و درآمد
                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "110403001", "frmFactor_Kharid");
                            // Rows[0] of the lookup must exist; an empty result throws and the
                            // save rolls back.
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                            // Here _Code_HsKt_S2 and _Code_HsGt_S2 come directly from the
                            // Code_Hesab_Sarfasl_Koll and Code_Hesab_Sarfasl_Group columns of the
                            // lookup, with no Substring.
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            //----------------بابت تفضیلی
                            s2_class._Desc_S2 = " مالیات هزینه(مبلغ بهای تمام شده اضافات و درآمد) فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim();
                            // _Name_tbl_Self_Hesab_S2 is "tbl_Sarfasl" with the looked-up
                            // ID_tbl_Sarfasl, so this line points at a tbl_Sarfasl row rather than
                            // at a table named in settings.
                            s2_class._Bedehkar_S2 = double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_Bahaye_DarAmad"].ToString());
                            s2_class._Bestankar_S2 = 0;

                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        }

                        else if (rdoForosh_Khareji.Checked)
                        {
                            //--------------مالیات بهای تمام شده اضافات و درآمد
                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "110403001", "frmFactor_Kharid");
                            // Same lookup and posting as in the rdoForosh_Dakheli case; only the
                            // description differs, adding the counterparty text.
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            //----------------بابت تفضیلی
                            s2_class._Desc_S2 = " مالیات هزینه(مبلغ بهای تمام شده اضافات و درآمد) فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            s2_class._Bedehkar_S2 = double.Parse(dthazine.Rows[0]["Jam_Mbg_Maliyat_Bahaye_DarAmad"].ToString());
                            s2_class._Bestankar_S2 = 0;

                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        }
                    }
                }


                // Each dtBarname row can post up to four income lines, four expense pairs and two
                // tax lines, each behind its own test, so rows are independent of one another.
                for (int i = 0; i < dtBarname.Rows.Count; i++)
                {
                    // An income line needs a positive amount, a positive account id and a
                    // non-empty account table name; if any test fails the line is skipped without
                    // error. A non-numeric or empty id still throws in long.Parse.
                    if (double.Parse(dtBarname.Rows[i]["Mbg_DarAmadKeraye"].ToString().Replace(",", "")) > 0 &&
                        long.Parse(dtBarname.Rows[i]["ID_tbl_Hesab_DarAmadKeraye"].ToString()) > 0 && dtBarname.Rows[i]["Name_tbl_Hesab_DarAmadKeraye"].ToString() != "")
                    {
                        //---------------- مبلغ درآمد وارد شده در فاکتور
                        s2_class._Name_Hst_S2 = dtBarname.Rows[i]["Nam_Tafsl_DarAmadKeraye"].ToString();
                        s2_class._Code_Hst_S2 = dtBarname.Rows[i]["Cd_Tafsl_DarAmadKeraye"].ToString();
                        s2_class._Name_HsMt_S2 = dtBarname.Rows[i]["Nam_Moen_DarAmadKeraye"].ToString();
                        s2_class._Code_HsMt_S2 = dtBarname.Rows[i]["Cd_Moen_DarAmadKeraye"].ToString();
                        s2_class._Code_HsKt_S2 = dtBarname.Rows[i]["Cd_Moen_DarAmadKeraye"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtBarname.Rows[i]["Cd_Moen_DarAmadKeraye"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtBarname.Rows[i]["Name_tbl_Hesab_DarAmadKeraye"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtBarname.Rows[i]["ID_tbl_Hesab_DarAmadKeraye"].ToString());
                        //----------------بابت تفضیلی
                        if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " اضافات و درآمد(مبلغ کرایه حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " اضافات و درآمد(مبلغ کرایه حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        // Income is posted as parsed after Trim and comma removal, with no
                        // rounding.
                        s2_class._Bestankar_S2 = double.Parse(dtBarname.Rows[i]["Mbg_DarAmadKeraye"].ToString().Trim().Replace(",", ""));


                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }


                    // Same three tests and posting as the first income kind, using the columns
                    // ending in DarAmadBim.
                    if (double.Parse(dtBarname.Rows[i]["Mbg_DarAmadBim"].ToString().Replace(",", "")) > 0 && long.Parse(dtBarname.Rows[i]["ID_tbl_Hesab_DarAmadBim"].ToString()) > 0 && dtBarname.Rows[i]["Name_tbl_Hesab_DarAmadBim"].ToString() != "")
                    {
                        //---------------- مبلغ درآمد وارد شده در فاکتور
                        s2_class._Name_Hst_S2 = dtBarname.Rows[i]["Nam_Tafsl_DarAmadBim"].ToString();
                        s2_class._Code_Hst_S2 = dtBarname.Rows[i]["Cd_Tafsl_DarAmadBim"].ToString();
                        s2_class._Name_HsMt_S2 = dtBarname.Rows[i]["Nam_Moen_DarAmadBim"].ToString();
                        s2_class._Code_HsMt_S2 = dtBarname.Rows[i]["Cd_Moen_DarAmadBim"].ToString();
                        s2_class._Code_HsKt_S2 = dtBarname.Rows[i]["Cd_Moen_DarAmadBim"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtBarname.Rows[i]["Cd_Moen_DarAmadBim"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtBarname.Rows[i]["Name_tbl_Hesab_DarAmadBim"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtBarname.Rows[i]["ID_tbl_Hesab_DarAmadBim"].ToString());
                        //----------------بابت تفضیلی
                        if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " اضافات و درآمد(مبلغ بیمه حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " اضافات و درآمد(مبلغ بیمه حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(dtBarname.Rows[i]["Mbg_DarAmadBim"].ToString().Trim().Replace(",", ""));


                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }

                    // Same three tests and posting, using the columns ending in DarAmadBascol.
                    if (double.Parse(dtBarname.Rows[i]["Mbg_DarAmadBascol"].ToString().Replace(",", "")) > 0 && long.Parse(dtBarname.Rows[i]["ID_tbl_Hesab_DarAmadBascol"].ToString()) > 0 && dtBarname.Rows[i]["Name_tbl_Hesab_DarAmadBascol"].ToString() != "")
                    {
                        //---------------- مبلغ درآمد وارد شده در فاکتور
                        s2_class._Name_Hst_S2 = dtBarname.Rows[i]["Nam_Tafsl_DarAmadBascol"].ToString();
                        s2_class._Code_Hst_S2 = dtBarname.Rows[i]["Cd_Tafsl_DarAmadBascol"].ToString();
                        s2_class._Name_HsMt_S2 = dtBarname.Rows[i]["Nam_Moen_DarAmadBascol"].ToString();
                        s2_class._Code_HsMt_S2 = dtBarname.Rows[i]["Cd_Moen_DarAmadBascol"].ToString();
                        s2_class._Code_HsKt_S2 = dtBarname.Rows[i]["Cd_Moen_DarAmadBascol"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtBarname.Rows[i]["Cd_Moen_DarAmadBascol"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtBarname.Rows[i]["Name_tbl_Hesab_DarAmadBascol"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtBarname.Rows[i]["ID_tbl_Hesab_DarAmadBascol"].ToString());
                        //----------------بابت تفضیلی
                        if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " اضافات و درآمد(مبلغ باسکول حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " اضافات و درآمد(مبلغ باسکول حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(dtBarname.Rows[i]["Mbg_DarAmadBascol"].ToString().Trim().Replace(",", ""));


                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }

                    // Same three tests and posting, using the columns ending in DarAmadSayer.
                    if (double.Parse(dtBarname.Rows[i]["Mbg_DarAmadSayer"].ToString().Replace(",", "")) > 0 && long.Parse(dtBarname.Rows[i]["ID_tbl_Hesab_DarAmadSayer"].ToString()) > 0 && dtBarname.Rows[i]["Name_tbl_Hesab_DarAmadSayer"].ToString() != "")
                    {
                        //---------------- مبلغ درآمد وارد شده در فاکتور
                        s2_class._Name_Hst_S2 = dtBarname.Rows[i]["Nam_Tafsl_DarAmadSayer"].ToString();
                        s2_class._Code_Hst_S2 = dtBarname.Rows[i]["Cd_Tafsl_DarAmadSayer"].ToString();
                        s2_class._Name_HsMt_S2 = dtBarname.Rows[i]["Nam_Moen_DarAmadSayer"].ToString();
                        s2_class._Code_HsMt_S2 = dtBarname.Rows[i]["Cd_Moen_DarAmadSayer"].ToString();
                        s2_class._Code_HsKt_S2 = dtBarname.Rows[i]["Cd_Moen_DarAmadSayer"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtBarname.Rows[i]["Cd_Moen_DarAmadSayer"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtBarname.Rows[i]["Name_tbl_Hesab_DarAmadSayer"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtBarname.Rows[i]["ID_tbl_Hesab_DarAmadSayer"].ToString());
                        //----------------بابت تفضیلی
                        if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " اضافات و درآمد(مبلغ سایر حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " اضافات و درآمد(مبلغ سایر حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(dtBarname.Rows[i]["Mbg_DarAmadSayer"].ToString().Trim().Replace(",", ""));


                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }

                    //---------------------------بهای تمام شده و سند طرف حساب

                    #region BahaKeraye

                    if (Convert.ToBoolean(dtBarname.Rows[i]["P_Sh_BahKeraye"].ToString()) &&
                        double.Parse(dtBarname.Rows[i]["Mbg_BahKeraye"].ToString().Replace(",", "")) > 0 &&
                        long.Parse(dtBarname.Rows[i]["ID_tbl_Hesab_BahKeraye"].ToString()) > 0 && dtBarname.Rows[i]["Name_tbl_Hesab_BahKeraye"].ToString() != "")
                    {
                        // An expense pair is posted only when P_Sh_BahKeraye parses as true and
                        // the same three tests pass: the expense goes on _Bedehkar_S2, then the
                        // provider on _Bestankar_S2. P_Sh_BahKeraye must hold "True" or "False",
                        // otherwise Convert.ToBoolean throws.
                        s2_class._Name_Hst_S2 = dtBarname.Rows[i]["Nam_Tafsl_BahKeraye"].ToString();
                        s2_class._Code_Hst_S2 = dtBarname.Rows[i]["Cd_Tafsl_BahKeraye"].ToString();
                        s2_class._Name_HsMt_S2 = dtBarname.Rows[i]["Nam_Moen_BahKeraye"].ToString();
                        s2_class._Code_HsMt_S2 = dtBarname.Rows[i]["Cd_Moen_BahKeraye"].ToString();
                        s2_class._Code_HsKt_S2 = dtBarname.Rows[i]["Cd_Moen_BahKeraye"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtBarname.Rows[i]["Cd_Moen_BahKeraye"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtBarname.Rows[i]["Name_tbl_Hesab_BahKeraye"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtBarname.Rows[i]["ID_tbl_Hesab_BahKeraye"].ToString());


                        //----------------بابت تفضیلی
                        if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ کرایه حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ کرایه حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();


                        // The expense line carries the amount alone; its tax is added only on the
                        // provider's side below.
                        s2_class._Bedehkar_S2 = double.Parse(dtBarname.Rows[i]["Mbg_BahKeraye"].ToString().Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;

                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();


                        // Provider name and code are read from tbl_TarafHesab by
                        // ID_tbl_TarafHesab_BahKeraye; an id with no match leaves Rows[0] missing,
                        // and the save rolls back.
                        dtSearch = s1_class.select_Taransaction("select Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" +
                                                                        long.Parse(dtBarname.Rows[i]["ID_tbl_TarafHesab_BahKeraye"].ToString()).ToString());

                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                        // Providers are posted under "210101" with its 4-character and 2-character
                        // prefixes, and the account name is read from tbl_Sarfasl again on each
                        // use.
                        s2_class._Code_HsMt_S2 = "210101";
                        s2_class._Code_HsKt_S2 = "2101";
                        s2_class._Code_HsGt_S2 = "21";

                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtBarname.Rows[i]["ID_tbl_TarafHesab_BahKeraye"].ToString());
                        //----------------بابت تفضیلی
                        if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ کرایه حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ کرایه حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        // The provider credit is the expense plus its tax: Mbg_BahKeraye 40,000
                        // and Mbg_Maliyat_BahKeraye 3,600 post 43,600.
                        s2_class._Bestankar_S2 = double.Parse(dtBarname.Rows[i]["Mbg_BahKeraye"].ToString().Trim().Replace(",", "")) + double.Parse(dtBarname.Rows[i]["Mbg_Maliyat_BahKeraye"].ToString().Trim().Replace(",", ""));

                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }

                    #endregion


                    #region BahBim

                    // Same pattern as the Keraye pair, gated by P_Sh_BahBim and the Bim columns.
                    if (Convert.ToBoolean(dtBarname.Rows[i]["P_Sh_BahBim"].ToString()) &&
                        double.Parse(dtBarname.Rows[i]["Mbg_BahBim"].ToString().Replace(",", "")) > 0 &&
                        long.Parse(dtBarname.Rows[i]["ID_tbl_Hesab_BahBim"].ToString()) > 0 && dtBarname.Rows[i]["Name_tbl_Hesab_BahBim"].ToString() != "")
                    {
                        s2_class._Name_Hst_S2 = dtBarname.Rows[i]["Nam_Tafsl_BahBim"].ToString();
                        s2_class._Code_Hst_S2 = dtBarname.Rows[i]["Cd_Tafsl_BahBim"].ToString();
                        s2_class._Name_HsMt_S2 = dtBarname.Rows[i]["Nam_Moen_BahBim"].ToString();
                        s2_class._Code_HsMt_S2 = dtBarname.Rows[i]["Cd_Moen_BahBim"].ToString();
                        s2_class._Code_HsKt_S2 = dtBarname.Rows[i]["Cd_Moen_BahBim"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtBarname.Rows[i]["Cd_Moen_BahBim"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtBarname.Rows[i]["Name_tbl_Hesab_BahBim"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtBarname.Rows[i]["ID_tbl_Hesab_BahBim"].ToString());


                        //----------------بابت تفضیلی
                        if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ بیمه حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ بیمه حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();


                        // The expense is debited without its tax, as in the Keraye pair.
                        s2_class._Bedehkar_S2 = double.Parse(dtBarname.Rows[i]["Mbg_BahBim"].ToString().Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;

                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();


                        // The provider is read from tbl_TarafHesab by ID_tbl_TarafHesab_BahBim,
                        // and an id with no match rolls back the save.
                        dtSearch = s1_class.select_Taransaction("select Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" +
                                                                  long.Parse(dtBarname.Rows[i]["ID_tbl_TarafHesab_BahBim"].ToString()).ToString());

                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                        s2_class._Code_HsMt_S2 = "210101";
                        s2_class._Code_HsKt_S2 = "2101";
                        s2_class._Code_HsGt_S2 = "21";

                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtBarname.Rows[i]["ID_tbl_TarafHesab_BahBim"].ToString());
                        //----------------بابت تفضیلی
                        if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ بیمه حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ بیمه حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        // The provider credit is Mbg_BahBim plus Mbg_Maliyat_BahBim.
                        s2_class._Bestankar_S2 = double.Parse(dtBarname.Rows[i]["Mbg_BahBim"].ToString().Trim().Replace(",", "")) + double.Parse(dtBarname.Rows[i]["Mbg_Maliyat_BahBim"].ToString().Trim().Replace(",", ""));

                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }

                    #endregion



                    #region BahBascol

                    // Same pattern again, gated by P_Sh_BahBascol and the Bascol columns.
                    if (Convert.ToBoolean(dtBarname.Rows[i]["P_Sh_BahBascol"].ToString()) &&
                        double.Parse(dtBarname.Rows[i]["Mbg_BahBascol"].ToString().Replace(",", "")) > 0 &&
                        long.Parse(dtBarname.Rows[i]["ID_tbl_Hesab_BahBascol"].ToString()) > 0 && dtBarname.Rows[i]["Name_tbl_Hesab_BahBascol"].ToString() != "")
                    {
                        s2_class._Name_Hst_S2 = dtBarname.Rows[i]["Nam_Tafsl_BahBascol"].ToString();
                        s2_class._Code_Hst_S2 = dtBarname.Rows[i]["Cd_Tafsl_BahBascol"].ToString();
                        s2_class._Name_HsMt_S2 = dtBarname.Rows[i]["Nam_Moen_BahBascol"].ToString();
                        s2_class._Code_HsMt_S2 = dtBarname.Rows[i]["Cd_Moen_BahBascol"].ToString();
                        s2_class._Code_HsKt_S2 = dtBarname.Rows[i]["Cd_Moen_BahBascol"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtBarname.Rows[i]["Cd_Moen_BahBascol"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtBarname.Rows[i]["Name_tbl_Hesab_BahBascol"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtBarname.Rows[i]["ID_tbl_Hesab_BahBascol"].ToString());


                        //----------------بابت تفضیلی
                        if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ باسکول حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ باسکول حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();


                        // The expense is debited without its tax.
                        s2_class._Bedehkar_S2 = double.Parse(dtBarname.Rows[i]["Mbg_BahBascol"].ToString().Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;

                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();


                        // The provider is read from tbl_TarafHesab by ID_tbl_TarafHesab_BahBascol.
                        dtSearch = s1_class.select_Taransaction("select Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" +
                                                                 long.Parse(dtBarname.Rows[i]["ID_tbl_TarafHesab_BahBascol"].ToString()).ToString());

                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                        s2_class._Code_HsMt_S2 = "210101";
                        s2_class._Code_HsKt_S2 = "2101";
                        s2_class._Code_HsGt_S2 = "21";

                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtBarname.Rows[i]["ID_tbl_TarafHesab_BahBascol"].ToString());
                        //----------------بابت تفضیلی
                        if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ باسکول حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ باسکول حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        // The provider credit is Mbg_BahBascol plus Mbg_Maliyat_BahBascol.
                        s2_class._Bestankar_S2 = double.Parse(dtBarname.Rows[i]["Mbg_BahBascol"].ToString().Trim().Replace(",", "")) + double.Parse(dtBarname.Rows[i]["Mbg_Maliyat_BahBascol"].ToString().Trim().Replace(",", ""));

                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }

                    #endregion


                    #region BahSayer

                    // Same pattern for the last kind, gated by P_Sh_BahSayer and the Sayer
                    // columns.
                    if (Convert.ToBoolean(dtBarname.Rows[i]["P_Sh_BahSayer"].ToString()) &&
                        double.Parse(dtBarname.Rows[i]["Mbg_BahSayer"].ToString().Replace(",", "")) > 0 &&
                        long.Parse(dtBarname.Rows[i]["ID_tbl_Hesab_BahSayer"].ToString()) > 0 && dtBarname.Rows[i]["Name_tbl_Hesab_BahSayer"].ToString() != "")
                    {
                        s2_class._Name_Hst_S2 = dtBarname.Rows[i]["Nam_Tafsl_BahSayer"].ToString();
                        s2_class._Code_Hst_S2 = dtBarname.Rows[i]["Cd_Tafsl_BahSayer"].ToString();
                        s2_class._Name_HsMt_S2 = dtBarname.Rows[i]["Nam_Moen_BahSayer"].ToString();
                        s2_class._Code_HsMt_S2 = dtBarname.Rows[i]["Cd_Moen_BahSayer"].ToString();
                        s2_class._Code_HsKt_S2 = dtBarname.Rows[i]["Cd_Moen_BahSayer"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtBarname.Rows[i]["Cd_Moen_BahSayer"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtBarname.Rows[i]["Name_tbl_Hesab_BahSayer"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtBarname.Rows[i]["ID_tbl_Hesab_BahSayer"].ToString());


                        //----------------بابت تفضیلی
                        if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ سایر حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ سایر حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();


                        // The expense is debited without its tax.
                        s2_class._Bedehkar_S2 = double.Parse(dtBarname.Rows[i]["Mbg_BahSayer"].ToString().Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;

                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();


                        // The provider is read from tbl_TarafHesab by ID_tbl_TarafHesab_BahSayer.
                        dtSearch = s1_class.select_Taransaction("select Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" +
                                                                   long.Parse(dtBarname.Rows[i]["ID_tbl_TarafHesab_BahSayer"].ToString()).ToString());

                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                        s2_class._Code_HsMt_S2 = "210101";
                        s2_class._Code_HsKt_S2 = "2101";
                        s2_class._Code_HsGt_S2 = "21";

                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtBarname.Rows[i]["ID_tbl_TarafHesab_BahSayer"].ToString());
                        //----------------بابت تفضیلی
                        if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ سایر حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ سایر حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        // The provider credit is Mbg_BahSayer plus Mbg_Maliyat_BahSayer.
                        s2_class._Bestankar_S2 = double.Parse(dtBarname.Rows[i]["Mbg_BahSayer"].ToString().Trim().Replace(",", "")) + double.Parse(dtBarname.Rows[i]["Mbg_Maliyat_BahSayer"].ToString().Trim().Replace(",", ""));

                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }
                    #endregion

                    // This tax is credited once per dtBarname row, under the same Mal_ settings as
                    // the factor tax line, which subtracted only the row 0 value.
                    if (double.Parse(dtBarname.Rows[i]["Mbg_Maliyat_DarAmad_Barname"].ToString()) > 0)
                    {
                        // The radio button picks the _F_D or _F_V tax columns; with neither
                        // checked, this amount is not posted.
                        if (rdoForosh_Dakheli.Checked)
                        {
                            s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Mal_F_D"].ToString();
                            s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Mal_F_D"].ToString();
                            s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Mal_F_D"].ToString();
                            s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString();
                            s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_F_D"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_D"].ToString());
                            //----------------بابت تفضیلی
                            s2_class._Desc_S2 = " مالیات اضافات و درآمد(حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text;
                            s2_class._Bedehkar_S2 = 0;
                            // The amount is parsed without comma removal, unlike the income and
                            // expense amounts of the same row.
                            s2_class._Bestankar_S2 = double.Parse(dtBarname.Rows[i]["Mbg_Maliyat_DarAmad_Barname"].ToString());

                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        }

                        else if (rdoForosh_Khareji.Checked)
                        {
                            // Mirrors the rdoForosh_Dakheli tax credit with the _F_V settings
                            // columns.
                            s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Mal_F_V"].ToString();
                            s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Mal_F_V"].ToString();
                            s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Mal_F_V"].ToString();
                            s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString();
                            s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_F_V"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_V"].ToString());
                            //----------------بابت تفضیلی
                            s2_class._Desc_S2 = " مالیات اضافات و درآمد(حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text;
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = double.Parse(dtBarname.Rows[i]["Mbg_Maliyat_DarAmad_Barname"].ToString());

                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        }
                    }
                    // Tax on the row's expenses is debited per row to the "110403001" account, the
                    // same way as for dthazine.
                    if (double.Parse(dtBarname.Rows[i]["Mbg_Maliyat_Bahaye_DarAmad_Barname"].ToString()) > 0)
                    {
                        if (rdoForosh_Dakheli.Checked)
                        {
                            //--------------مالیات بهای تمام شده اضافات و درآمد
                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "110403001", "frmFactor_Kharid");
                            // Name, codes and Koll and Group values are all taken from the
                            // select_Code_Name_Sarfasl result rather than from dtBarname.
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            //----------------بابت تفضیلی
                            s2_class._Desc_S2 = " مالیات هزینه بهای تمام شده اضافات و درآمد(حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim();
                            // Posts Mbg_Maliyat_Bahaye_DarAmad_Barname as stored, without
                            // rounding.
                            s2_class._Bedehkar_S2 = double.Parse(dtBarname.Rows[i]["Mbg_Maliyat_Bahaye_DarAmad_Barname"].ToString());
                            s2_class._Bestankar_S2 = 0;

                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        }

                        else if (rdoForosh_Khareji.Checked)
                        {
                            //--------------مالیات بهای تمام شده اضافات و درآمد
                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "110403001", "frmFactor_Kharid");
                            // Same lookup and posting as in the rdoForosh_Dakheli case, with a
                            // description that also names the counterparty.
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            //----------------بابت تفضیلی
                            s2_class._Desc_S2 = " مالیات هزینه بهای تمام شده اضافات و درآمد(حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            s2_class._Bedehkar_S2 = double.Parse(dtBarname.Rows[i]["Mbg_Maliyat_Bahaye_DarAmad_Barname"].ToString());
                            s2_class._Bestankar_S2 = 0;

                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        }
                    }
                }

                #endregion

                #region درج اعمال لاگ فرمی

                // The log text is rebuilt from empty on every save: a heading, then the factor
                // number, counterparty, record id and total, each on its own line.
                log_class._Log_Description = "";
                log_class._Log_Description += "*ویرایش فاکتور فروش*" + Environment.NewLine;
                log_class._Log_Description += "شماره فاکتور : " + cmbNumber_Factor.Text + Environment.NewLine;
                log_class._Log_Description += "طرفحساب : " + cmbTarafHesab_Factor.Text + Environment.NewLine;
                log_class._Log_Description += "شماره عطف سند : " + Variable_ID_tbl_S1.ToString() + Environment.NewLine;
                log_class._Log_Description += "مبلغ فاکتور : " + TCount_Kol_Mablagh2.Text + Environment.NewLine;

                // kalaha collects one segment per row of dtOld_Factor, which this method never
                // changes, rather than one per DG row.
                string kalaha = "";

                for (int i = 0; i < dtOld_Factor.Rows.Count; i++)
                {
                    // Each row adds its name, warehouse, Tedad and Fi_Ba_Haz with fixed labels and
                    // a " _ " separator: values A, B, 2 and 1000 append "A Bانبار 2عدد 1000مبلغ _
                    // ".
                    kalaha += dtOld_Factor.Rows[i]["Name_Kala"].ToString() + " " + dtOld_Factor.Rows[i]["Name_Anbar"].ToString() +
                        "انبار " + dtOld_Factor.Rows[i]["Tedad"].ToString() + "عدد " + dtOld_Factor.Rows[i]["Fi_Ba_Haz"].ToString() + "مبلغ" + " _ ";
                }

                #region فعال سازی در صورت استفاده از لاگ سرلوحه شرکت
                log_class._Log_Description += kalaha;
                log_class._Form_Name = "فرم فاکتور فروش";
                // insert1 has no _Taransaction suffix, but a false result still throws, and that
                // rolls back every write this save has made.
                if (log_class.insert1() == false) throw new Exception();
                #endregion

                #endregion

                #region تایید تغییرات در بانک در صورت سالم بودن
                // Success path: commit and clear objTrans, then reload the form data and update
                // the last sale prices of the items, both after the commit.
                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;


                // Runs after the commit, so it reads what was saved; Variable_ID_tbl_S1 keeps the
                // record id for the next save.
                Load_DT_For_Factor_Information_After_Update();


                //آخرین فروش کالا
                Update_Last_Price_Forosh_Kala();
                // Is_Saved is set only after the reload and the price update return normally.
                Save_Final_Factor = "Is_Saved";

                LState.Text = "فاکتور فروش ویرایش گردید.";
                return true;
                #endregion
            }

            catch (Exception ex)
            {
                // On every failure the cursor is set back to Cursors.Default and LState shows the
                // error text.
                this.Cursor = Cursors.Default;
                LState.Text = "خطا در ویرایش اطلاعات.";
                Save_Final_Factor = "Not_Saved";
                // ex.Message is shown as it is; for the bare throw new Exception() calls this is
                // the framework's default message, which does not say which step failed.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                // Rollback runs only while objTrans is still set. After either commit it is null,
                // so a later failure does not try to roll back.
                if (DataAccessLayer.objTrans != null) { DataAccessLayer.objTrans.Rollback(); DataAccessLayer.objTrans.Dispose(); DataAccessLayer.objTrans = null; }
                // The finally block closes DataAccessLayer.con on every exit: success, an early
                // return false, and an exception.
                return false;
            }

            finally { DataAccessLayer.con.Close(); }
        }
    }
}
