/*
 * Turns each proforma purchase invoice ticked in the dgPKharid grid into a purchase invoice,
 * together with its line items, moving-average stock values and an accounting voucher. Posting
 * settings are loaded once, and each selected proforma is handled in turn. It is loaded, validated
 * and skipped if already converted. The new invoice header and lines are then inserted, its
 * attachments moved over, a voucher header (tbl_S1) created and its debit and credit rows
 * (s2_class) posted. Finally the proforma is marked as converted, a log row is written and the
 * shared transaction is committed. Every write goes through form-level helper objects that are
 * reused across proformas.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Factor;
using ClassLayer.Amaliyat_Paye;
using DataLayer;
namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_List : Form
    {
        #region Convert_To_Kharid
            /// <summary>
            /// Click handler for the convert button. Work is committed one proforma at a time, so a
            /// failure on a later row leaves the proformas already committed in place and rolls
            /// back only the one in progress.
            /// </summary>
            private void btnConvert_To_Kharid_Click(object sender, EventArgs e)
            {
                try
                {
                    // The wait cursor is put back to default on the validation exits, on normal
                    // completion and in the catch block.
                    this.Cursor = Cursors.WaitCursor;
                    // Scratch accumulator reused for several unrelated sums: the moving-average
                    // unit price, per-warehouse totals, single posting amounts and the
                    // counterparty credit.
                    double MD_55=0;
                    // Becomes true once at least one proforma has been committed, so the success
                    // message only appears when something was actually converted.
                    bool Aggre = false;
                    DataTable dtSetting = new  DataTable();
                    // Purchase posting settings for the current fiscal year, loaded once before
                    // the loop. Row 0 supplies every account id, name and code that the settings
                    // checks and the tax, duty, discount and prepayment entries read below.
                    dtSetting = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett_F_kh", 1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmSettings");
  
                    // Walks every grid row. Only rows whose selectt cell holds a true value are
                    // processed.
                    for (int x = 0; x < dgPKharid.Rows.Count; x++)
                    {
                        // A null, blank or false selectt cell skips the row. Text that
                        // Convert.ToBoolean cannot parse throws, which is reported by the catch
                        // block.
                        if (dgPKharid["selectt", x].Value != null && dgPKharid["selectt", x].Value.ToString().Trim() != string.Empty && Convert.ToBoolean(dgPKharid["selectt", x].Value.ToString()))
                        {
                            DataTable dt = new DataTable();
                            // Loads the proforma with one row per line item. Header columns are
                            // read from row 0 and item columns from each row i throughout the rest
                            // of the method.
                            dt = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh", "Load_PF", long.Parse(dgPKharid["ID_tbl_P_Kh", x].Value.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmFactor_List");
                            DataTable dtLastFactorUpdate = new DataTable();
                            // Latest update record for this proforma in tbl_P_Kh. It is passed to
                            // Check_TextBoxs together with the loaded rows.
                            dtLastFactorUpdate = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", long.Parse(dgPKharid["ID_tbl_P_Kh", x].Value.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "tbl_P_Kh", "frmFactor_List");

                            // If the check fails, the whole run stops here, including any later
                            // selected rows. Proformas converted earlier in this run stay
                            // committed.
                            if (!Check_TextBoxs(x,dt, dtLastFactorUpdate))
                            {
                                this.Cursor = Cursors.Default;
                                return;
                            }

                            // A non-zero ID_tbl_F_Kh means this proforma already points to an
                            // invoice, so it is skipped without a message and nothing is written
                            // for it.
                            if (long.Parse(dt.Rows[0]["ID_tbl_F_Kh"].ToString()) != 0) //If this is not new
                                continue;

                            // Domestic purchases need their three posting accounts (Mal, AV, Tkh)
                            // configured. A value of empty or "0" for any id counts as not set and
                            // aborts the run with a warning pointing to the settings page.
                            if (dt.Rows[0]["Type_Kharid"].ToString() == "Kharid_Dakheli")
                            {
                                if ((dtSetting.Rows[0]["ID_tbl_Hesab_Mal_Kh_D"].ToString() == "") || (dtSetting.Rows[0]["ID_tbl_Hesab_Mal_Kh_D"].ToString() == "0") || (dtSetting.Rows[0]["ID_tbl_Hesab_AV_Kh_D"].ToString() == "") || (dtSetting.Rows[0]["ID_tbl_Hesab_AV_Kh_D"].ToString() == "0") || (dtSetting.Rows[0]["ID_tbl_Hesab_Tkh_Kh_D"].ToString() == "") || (dtSetting.Rows[0]["ID_tbl_Hesab_Tkh_Kh_D"].ToString() == "0"))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, "ثبت فاکتور خرید داخلی امکانپذیر نمی باشد، حساب های خرید داخلی را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    this.Cursor = Cursors.Default;
                                    return;
                                }
                            }

                            else if (dt.Rows[0]["Type_Kharid"].ToString() == "Kharid_Varedaty")
                            {
                                // Imports need four accounts configured: the three domestic-style
                                // ones plus MMa. Any other Type_Kharid value skips both checks.
                                if ((dtSetting.Rows[0]["ID_tbl_Hesab_Mal_Kh_V"].ToString() == "") || (dtSetting.Rows[0]["ID_tbl_Hesab_Mal_Kh_V"].ToString() == "0") || (dtSetting.Rows[0]["ID_tbl_Hesab_AV_Kh_V"].ToString() == "") || (dtSetting.Rows[0]["ID_tbl_Hesab_AV_Kh_V"].ToString() == "0") || (dtSetting.Rows[0]["ID_tbl_Hesab_Tkh_Kh_V"].ToString() == "") || (dtSetting.Rows[0]["ID_tbl_Hesab_Tkh_Kh_V"].ToString() == "0") || (dtSetting.Rows[0]["ID_tbl_Hesab_MMa_Kh_V"].ToString() == "") || (dtSetting.Rows[0]["ID_tbl_Hesab_MMa_Kh_V"].ToString() == "0"))
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, "ثبت فاکتور خرید وارداتی امکانپذیر نمی باشد، حساب های خرید وارداتی را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    this.Cursor = Cursors.Default;
                                    return;
                                }
                            }
                          
                            //Barresi shomare factor mojod nabashad
                            long N_F_Kh_ = 0;
                            // The next invoice number is the highest N_F_Kh in the fiscal year
                            // plus one. For example, a maximum of 41 gives 42, and a null MAX (no
                            // invoices yet) gives 1. dtSearch is a form field shared by all
                            // lookups below, so each result must be used before the next query
                            // overwrites it.
                            dtSearch = s1_class.select("select MAX(N_F_Kh) AS N_F_Kh from tbl_F_Kh where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);

                            if (dtSearch.Rows.Count > 0)
                            {
                                if (dtSearch.Rows[0]["N_F_Kh"].ToString() == "")
                                    N_F_Kh_ = 1;

                                else
                                    N_F_Kh_ = long.Parse(dtSearch.Rows[0]["N_F_Kh"].ToString()) + 1;
                            }
                            else
                                N_F_Kh_ = 1;

                           
                            //F_Kh Class
                            tbl_F_Kh FK = new tbl_F_Kh();
                            // FK carries the new invoice header. It is kept after the insert
                            // because it is used again to attach the voucher id and for one
                            // transactional lookup.
                            FK.Set_Arz_Fields();
                            FK._Type_tbl_F = "tbl_F_Kh";
                            FK._Type_Kharid = "Kharid_Dakheli";
                            // The invoice type defaults to domestic and is switched to import only
                            // on an exact match with "Kharid_Varedaty".
                            if (dt.Rows[0]["Type_Kharid"].ToString() == "Kharid_Varedaty")
                                FK._Type_Kharid = "Kharid_Varedaty";
                            FK._N_F_Kh = N_F_Kh_;
                            FK._ID_tbl_TarafHesab = long.Parse(dt.Rows[0]["ID_tbl_TarafHesab"].ToString());
                            // Header totals are copied from the proforma's _P_Kh columns to the
                            // matching _F_Kh fields. Tkh_K_F_Kh is set to zero here rather than
                            // copied.
                            FK._Tkh_N_F_Kh = double.Parse(dt.Rows[0]["Tkh_N_P_Kh"].ToString());
                            FK._Tkh_K_F_Kh = 0;
                            FK._Tkh_A_F_Kh = double.Parse(dt.Rows[0]["Tkh_A_P_Kh"].ToString());
                            FK._JM_F_Kh = double.Parse(dt.Rows[0]["JM_P_Kh"].ToString());
                            FK._JAv_F_Kh = double.Parse(dt.Rows[0]["JAv_P_Kh"].ToString());
                            FK._J_Hz_F_Kh = double.Parse(dt.Rows[0]["J_Hz_P_Kh"].ToString());
                            FK._J_F_Kh = double.Parse(dt.Rows[0]["J_P_Kh"].ToString());
                            // BAG_F_Kh starts equal to the invoice total J_P_Kh.
                            FK._BAG_F_Kh = double.Parse(dt.Rows[0]["J_P_Kh"].ToString());
                            FK._MAm = double.Parse(dt.Rows[0]["MAm"].ToString());
                            FK._Typ_Haz = int.Parse(dt.Rows[0]["Typ_Haz"].ToString());
                            FK._J_Tedad_Asl_F_Kh = double.Parse(dt.Rows[0]["J_Tedad_Asl_P_Kh"].ToString());
                            FK._J_Tedad_Fare_F_Kh = double.Parse(dt.Rows[0]["J_Tedad_Fare_P_Kh"].ToString());
                            FK._Desc_F_Kh = dt.Rows[0]["Dsc_P_Kh"].ToString();
                            FK._Sh_Sofa = dt.Rows[0]["Sh_Sofa"].ToString();
                            FK._Sh_R_Anb = dt.Rows[0]["Sh_R_Anb"].ToString();
                            FK._Sh_F_Taraf = dt.Rows[0]["Sh_F_Taraf"].ToString();
                            // The invoice date and its creation date both come from the proforma
                            // date Dte_P_Kh, and the creation time comes from Tme_C_P_Kh.
                            FK._Date_Sar_F_Kh = dt.Rows[0]["Dte_Sar_P_Kh"].ToString();
                            FK._Date_F_Kh = dt.Rows[0]["Dte_P_Kh"].ToString();
                            FK._Date_C_F_Kh = dt.Rows[0]["Dte_P_Kh"].ToString();
                            FK._Time_C_F_Kh = dt.Rows[0]["Tme_C_P_Kh"].ToString();
                            // New invoices start uncontrolled, not suspended and without a
                            // voucher. ID_tbl_S1 stays 0 until the update after the voucher is
                            // created.
                            FK._Controled_F_Kh = false;
                            FK._Haz_Shekan = Convert.ToBoolean(dt.Rows[0]["Haz_Shekan"].ToString());
                            FK._Is_Suspend_F_Kh = false;
                            FK._ID_tbl_PA = 0;
                            FK._ID_tbl_G1 = 0;
                            FK._ID_tbl_S1 = 0;
                            // Marks the invoice with the not-printed label.
                            FK._IS_PR = "چاپ نشده";
                            // The creating user is taken from row 0 of the global permission
                            // table.
                            FK._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                            // Every _Taransaction write signals failure by returning false. This
                            // is turned into an exception so that the catch block rolls back the
                            // open transaction.
                            if (!FK.Insert_Taransaction())
                                throw new Exception();

                            // Reads the new invoice's id back by the number just assigned within
                            // the fiscal year, using the transactional select so the uncommitted
                            // row is visible.
                            dtSearch = s1_class.select_Taransaction("select ID_tbl_F_Kh from tbl_F_Kh where N_F_Kh=" + N_F_Kh_ + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                            long ID_tbl_F_Kh_ = long.Parse(dtSearch.Rows[0]["ID_tbl_F_Kh"].ToString());
                            // ABCD totals quantity × Fi_Bed_Haz over all lines and feeds the
                            // counterparty credit. Ket keeps each line's product for the
                            // per-warehouse debits. Both use the raw price, while the stored
                            // _Fi_Bed_Haz is rounded.
                            double ABCD = 0;
                            double[] Ket = new double[dt.Rows.Count];
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                // Aglam_Factor_class is one shared object reused for every line,
                                // so all of its fields are reassigned on each pass before its
                                // insert.
                                MD_55 = 0;
                                Aglam_Factor_class.Set_Arz_Fields();

                                Aglam_Factor_class._ID_tbl_Kala = long.Parse(dt.Rows[i]["ID_tbl_Kala"].ToString());
                                Aglam_Factor_class._ID_tbl_Anbar = int.Parse(dt.Rows[i]["ID_tbl_Anbar"].ToString());
                                Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(dt.Rows[i]["ID_tblVahede_Kala"].ToString());
                                Aglam_Factor_class._Tedad = double.Parse(dt.Rows[i]["Tedad"].ToString());
                                Aglam_Factor_class._V_Asl = double.Parse(dt.Rows[i]["V_Asl"].ToString());
                                Aglam_Factor_class._V_Fare = double.Parse(dt.Rows[i]["V_Fare"].ToString());
                                // Some monetary fields are rounded to whole units with Math.Round
                                // (banker's rounding by default). Quantities, unit prices and the
                                // Sadere values are stored as given.
                                Aglam_Factor_class._Fi_Bed_Haz = Math.Round(double.Parse(dt.Rows[i]["Fi_Bed_Haz"].ToString()));
                                Aglam_Factor_class._Fi_Ba_Takh = double.Parse(dt.Rows[i]["Fi_Ba_Takh"].ToString());
                                Aglam_Factor_class._Fi_Ba_Haz = double.Parse(dt.Rows[i]["Fi_Ba_Haz"].ToString());
                                Aglam_Factor_class._D_T_Radf_K = double.Parse(dt.Rows[i]["D_T_Radf_K"].ToString());
                                Aglam_Factor_class._M_T_Radf_K = Math.Round(double.Parse(dt.Rows[i]["M_T_Radf_K"].ToString()));
                                // The second set of D_T/M_T_Radf_K fields is always zero on
                                // converted lines.
                                Aglam_Factor_class._D_T_Radf_K2 = 0;
                                Aglam_Factor_class._M_T_Radf_K2 = 0;
                                Aglam_Factor_class._MA_Radf_K = Math.Round(double.Parse(dt.Rows[i]["MA_Radf_K"].ToString()));
                                Aglam_Factor_class._AV_Radf_K = Math.Round(double.Parse(dt.Rows[i]["AV_Radf_K"].ToString()));
                                Aglam_Factor_class._M_AV_Radf_K = Math.Round(double.Parse(dt.Rows[i]["M_AV_Radf_K"].ToString()));
                                Aglam_Factor_class._M_KHLS = Math.Round(double.Parse(dt.Rows[i]["M_KHLS"].ToString()));
                                Aglam_Factor_class._Tedad_Sadere = double.Parse(dt.Rows[i]["Tedad_Sadere"].ToString());
                                Aglam_Factor_class._Fi_Sadere = double.Parse(dt.Rows[i]["Fi_Sadere"].ToString());
                                Aglam_Factor_class._Mablagh_Sadere = double.Parse(dt.Rows[i]["Mablagh_Sadere"].ToString());
                                // Example: a line with Tedad 3 and Fi_Bed_Haz 1000 adds 3000 to
                                // ABCD and stores 3000 in Ket[i].
                                ABCD = ABCD + double.Parse(dt.Rows[i]["Tedad"].ToString()) * double.Parse(dt.Rows[i]["Fi_Bed_Haz"].ToString());
                                Ket[i] = double.Parse(dt.Rows[i]["Tedad"].ToString()) * double.Parse(dt.Rows[i]["Fi_Bed_Haz"].ToString());

                                // Two lookups for the item's latest stock balance: one from
                                // earlier movements and one from the opening-balance record. The
                                // first one found drives the moving average below.
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala", GlobalVars.Global_ID_tbl_SalMaly, long.Parse(dt.Rows[i]["ID_tbl_Kala"].ToString()), 0, "", "frmPish_Factor_Kharid");
                                dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", GlobalVars.Global_ID_tbl_SalMaly, long.Parse(dt.Rows[i]["ID_tbl_Kala"].ToString()), 0, "", "frmPish_Factor_Kharid");
                                // The new purchase is valued at Fi_Ba_Haz, the unit price used in
                                // every moving-average formula below.
                                MD_55 = double.Parse(dt.Rows[i]["Fi_Ba_Haz"].ToString());

                                // With no earlier balance in either lookup, the balance is just
                                // this purchase. For example, 5 units at 6000 gives quantity 5,
                                // unit value 6000 and amount 30000.
                                if ((!(dtSearch.Rows.Count > 0)) && (!(dtSearch1.Rows.Count > 0)))
                                {
                                    Aglam_Factor_class._Mnd_Megdar = double.Parse(dt.Rows[i]["Tedad"].ToString());
                                    Aglam_Factor_class._Mnd_Fi = MD_55;
                                    Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dt.Rows[i]["Tedad"].ToString()) * MD_55);
                                }
                                else
                                {
                                    if (dtSearch.Rows.Count > 0)
                                    {
                                        // The new balance quantity is always the earlier quantity
                                        // plus this purchase, unless the earlier quantity is not
                                        // positive, in which case it is reset below.
                                        Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + double.Parse(dt.Rows[i]["Tedad"].ToString());

                                        if (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) > 0)
                                        {
                                            // Weighted average: (earlier amount + Tedad × price) /
                                            // (earlier quantity + Tedad). For example, 10 units
                                            // worth 50000 plus 5 at 6000 gives 80000 / 15 ≈
                                            // 5333.33. The unit value is not rounded.
                                            Aglam_Factor_class._Mnd_Fi = ((double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + (double.Parse(dt.Rows[i]["Tedad"].ToString()) * MD_55)) / (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + double.Parse(dt.Rows[i]["Tedad"].ToString())));
                                        }
                                        else
                                        {
                                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dt.Rows[i]["Tedad"].ToString());
                                            Aglam_Factor_class._Mnd_Fi = MD_55;
                                        }

                                        // The balance amount adds the earlier amount only when it
                                        // is positive, and is rounded either way.
                                        if (double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) > 0)
                                        {
                                            Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + (double.Parse(dt.Rows[i]["Tedad"].ToString()) * MD_55));
                                        }
                                        else
                                            Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dt.Rows[i]["Tedad"].ToString()) * MD_55);
                                    }
                                    else if (dtSearch1.Rows.Count > 0)
                                    {
                                        // The opening-balance path uses Avl_Td_Kala as the earlier
                                        // quantity and applies the same weighted-average formula
                                        // without the positive-quantity checks.
                                        Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + double.Parse(dt.Rows[i]["Tedad"].ToString());
                                        Aglam_Factor_class._Mnd_Fi = ((double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) + (double.Parse(dt.Rows[i]["Tedad"].ToString()) * MD_55)) / (double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + double.Parse(dt.Rows[i]["Tedad"].ToString())));
                                        Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) + (double.Parse(dt.Rows[i]["Tedad"].ToString()) * MD_55));
                                    }
                                }

                                // Every line is linked to the invoice id read back above and
                                // tagged with the invoice table name.
                                Aglam_Factor_class._ID_tbl_F = ID_tbl_F_Kh_;
                                Aglam_Factor_class._Type_tbl_F = "tbl_F_Kh";

                                if (!Aglam_Factor_class.Insert_Taransaction())
                                    throw new Exception();
                            }

                            // Attachments stored under the proforma id are re-pointed one by one
                            // to the new invoice.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh","Files_PF", long.Parse(dt.Rows[0]["ID_tbl_P_Kh"].ToString()), GlobalVars.Global_ID_tbl_SalMaly,"","frmPish_Factor_Forosh");

                            for (int d = 0; d < dtSearch.Rows.Count; d++)
                            {
                                files_Factor_class._ID_tbl_Files_F = long.Parse(dtSearch.Rows[d]["ID_tbl_Files_F"].ToString());
                                files_Factor_class._ID_tbl_F = ID_tbl_F_Kh_;
                                files_Factor_class._Type_tbl_F = "tbl_F_Kh";
                                if (!files_Factor_class.update_ID_tbl_F_And_Type_tbl_F_Taransaction())
                                    throw new Exception();
                            }

                            //Sanad Class
                            #region Sanad Class
                            long Number_S1_ = 0;
                            long ID_tbl_S1_ = 0;

                            // Picks the voucher number as the year's highest Number_S1 plus one,
                            // or 2 when the year has none. For example, a maximum of 120 gives
                            // 121. The loop repeats only while that number already exists in
                            // tbl_S1 for the year.
                            int dd = 1;
                            while (dd == 1)
                            {
                                dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);

                                if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                                {
                                    Number_S1_ = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                                }
                                else
                                    Number_S1_ = 2;

                                dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + Number_S1_ + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);

                                if (dtSearch.Rows.Count > 0)
                                    dd = 1;
                                else
                                    dd = 0;
                            }

                            // Draws the voucher id from a per-year database sequence. For fiscal
                            // year id 3 the sequence is Seq_ID_tbl_S1_3. Each NEXT VALUE FOR
                            // advances the sequence, so an id already present in tbl_S1 is simply
                            // passed over and the next one drawn.
                            dd = 1;
                            while (dd == 1)
                            {
                                string Switch_Name = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly;

                                dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + Switch_Name + " AS Last_ID_tbl_S1");

                                if (dtSearch.Rows.Count > 0)
                                {
                                    ID_tbl_S1_ = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                                    dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + ID_tbl_S1_ + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);

                                    if (dtSearch.Rows.Count > 0)
                                    {
                                        dd = 1;
                                        ID_tbl_S1_ = 0;
                                    }
                                    else
                                        dd = 0;
                                }
                                else
                                {
                                    // Reports that generating the voucher reference number failed,
                                    // then leaves the method.
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                            }

                            s1_class._ID_tbl_S1 = ID_tbl_S1_;
                            s1_class._Number_S1 = Number_S1_;

                            // The voucher header takes its date and time from the proforma, and
                            // its description from the purchase type, the new invoice number and
                            // the counterparty name.
                            s1_class._Date_S1 = dt.Rows[0]["Dte_P_Kh"].ToString();
                            s1_class._Time_S1 = dt.Rows[0]["Tme_C_P_Kh"].ToString();

                            if (dt.Rows[0]["Type_Kharid"].ToString() == "Kharid_Dakheli")
                                s1_class._Desc_S1 = " بابت فاکتور خرید داخلی به شماره " + N_F_Kh_ + " - طرف حساب " + dt.Rows[0]["Name_TarafHesab"].ToString();
                            else if (dt.Rows[0]["Type_Kharid"].ToString() == "Kharid_Varedaty")
                                s1_class._Desc_S1 = " بابت فاکتور خرید خارجی به شماره " + N_F_Kh_ + " - طرف حساب " + dt.Rows[0]["Name_TarafHesab"].ToString();

                            // The header gets a source label and a provisional status label, and
                            // its total is the proforma total J_P_Kh.
                            s1_class._Type_S1 = "سایر سیستم ها";
                            s1_class._Type_ES1 = "Sayer";
                            s1_class._Type_ES1 = "Sayer";
                            s1_class._Vazyat_S1 = "موقت";
                            s1_class._J_S1 = double.Parse(dt.Rows[0]["J_P_Kh"].ToString());
                            s1_class._Date_C_S1 = dt.Rows[0]["Dte_P_Kh"].ToString();
                            s1_class._Time_C_S1 = dt.Rows[0]["Tme_C_P_Kh"].ToString();
                            s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                            if (!s1_class.Insert_Taransaction())
                                throw new Exception();
                            #endregion

                            // FK._ID_tbl_F_Kh must be set to the read-back id before the update,
                            // so that it targets the invoice inserted above and links it to the
                            // new voucher.
                            FK._ID_tbl_F_Kh = ID_tbl_F_Kh_;
                            FK._ID_tbl_S1 = ID_tbl_S1_;
                            if (!FK.Update_ID_tbl_S1_Taransaction())
                                throw new Exception();

                            // Per-line flags stored as the strings "False" and "True". They ensure
                            // each line's amount is counted in only one warehouse total.
                            string[] yek = new string[dt.Rows.Count];
                            for (int r = 0; r < dt.Rows.Count; r++)
                            {
                                yek[r] = "False";
                            }
                            // Creates one debit per warehouse. Each time a warehouse first appears
                            // at index i, all unflagged lines from i onward with the same
                            // ID_tbl_Anbar are summed and flagged. Example: warehouses A, B, A
                            // with Ket 3000, 2000, 1000 give A = 4000 at i = 0, B = 2000 at i = 1,
                            // and nothing at i = 2.
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                MD_55 = 0;
                                for (int z = i; z < dt.Rows.Count; z++)
                                {
                                    if (int.Parse(dt.Rows[i]["ID_tbl_Anbar"].ToString()) == int.Parse(dt.Rows[z]["ID_tbl_Anbar"].ToString()) && yek[z] == "False")
                                    {
                                        yek[z] = "True";
                                        MD_55 = MD_55 + Ket[z];
                                    }
                                }

                                // Warehouses already summed, and totals that round to zero,
                                // produce no entry.
                                if (Math.Round(MD_55) > 0)
                                {
                                    #region Sanad Hesabdari
                                    // Reads the warehouse and the name of its ledger account
                                    // through a join on the account code.
                                    dtSearch = s1_class.select_Taransaction("select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar \r\n                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl\r\n                                              where ID_tbl_Anbar=" + dt.Rows[i]["ID_tbl_Anbar"].ToString());
                                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                                    s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                    s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                                    // The two higher account levels are the first 4 and first 2
                                    // characters of the account code, so a code shorter than 4
                                    // characters throws and rolls back. For example, "210101"
                                    // gives "2101" and "21", the same split written out by hand
                                    // below.
                                    s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                                    s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());

                                    if (dt.Rows[0]["Type_Kharid"].ToString() == "Kharid_Dakheli")
                                        s2_class._Desc_S2 = " بابت فاکتور خرید داخلی به شماره " + N_F_Kh_ + " - طرف حساب " + dt.Rows[0]["Name_TarafHesab"].ToString();
                                    else if (dt.Rows[0]["Type_Kharid"].ToString() == "Kharid_Varedaty")
                                        s2_class._Desc_S2 = " بابت فاکتور خرید خارجی به شماره " + N_F_Kh_ + " - طرف حساب " + dt.Rows[0]["Name_TarafHesab"].ToString();

                                    s2_class.Set_Arz_Fields();
                                    // The warehouse debit is the rounded sum of quantity ×
                                    // Fi_Bed_Haz for that warehouse, with no credit on the same
                                    // row.
                                    s2_class._Bedehkar_S2 = Math.Round(MD_55);
                                    s2_class._Bestankar_S2 = 0;
                                    s2_class._ID_tbl_S1 = ID_tbl_S1_;
                                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                                    s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                                    s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh_;
                                    if (!s2_class.Insert_Taransaction())
                                        throw new Exception();
                                    #endregion
                                }
                            }

                            // The domestic entries use the _Kh_D settings columns. The JM_P_Kh
                            // amount is debited under the entry text for tax and JAv_P_Kh under
                            // the text for levies. Each entry is written only when its amount is
                            // positive.
                            if (dt.Rows[0]["Type_Kharid"].ToString() == "Kharid_Dakheli")
                            {
                                MD_55 = double.Parse(dt.Rows[0]["JM_P_Kh"].ToString());
                                if (MD_55 > 0)
                                {
                                    #region Sanad Hesabdari
                                    s2_class._Name_Hst_S2 = dtSetting.Rows[0]["Nam_Tafsl_Mal_Kh_D"].ToString();
                                    s2_class._Code_Hst_S2 = dtSetting.Rows[0]["Cd_Tafsl_Mal_Kh_D"].ToString();
                                    s2_class._Name_HsMt_S2 = dtSetting.Rows[0]["Nam_Moen_Mal_Kh_D"].ToString();
                                    s2_class._Code_HsMt_S2 = dtSetting.Rows[0]["Cd_Moen_Mal_Kh_D"].ToString();
                                    s2_class._Code_HsKt_S2 = dtSetting.Rows[0]["Cd_Moen_Mal_Kh_D"].ToString().Substring(0, 4);
                                    s2_class._Code_HsGt_S2 = dtSetting.Rows[0]["Cd_Moen_Mal_Kh_D"].ToString().Substring(0, 2);
                                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting.Rows[0]["Name_tbl_Hesab_Mal_Kh_D"].ToString();
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting.Rows[0]["ID_tbl_Hesab_Mal_Kh_D"].ToString());
                                    s2_class._Desc_S2 = " مالیات بابت فاکتور خرید داخلی به شماره " + N_F_Kh_ + " - طرف حساب " + dt.Rows[0]["Name_TarafHesab"].ToString();
                                    s2_class.Set_Arz_Fields();
                                    s2_class._Bedehkar_S2 = MD_55;
                                    s2_class._Bestankar_S2 = 0;
                                    s2_class._ID_tbl_S1 = ID_tbl_S1_;
                                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                                    s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                                    s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh_;
                                    if (!s2_class.Insert_Taransaction())
                                        throw new Exception();
                                    #endregion
                                }

                                MD_55 = double.Parse(dt.Rows[0]["JAv_P_Kh"].ToString());
                                if (MD_55 > 0)
                                {
                                    #region Sanad Hesabdari
                                    s2_class._Name_Hst_S2 = dtSetting.Rows[0]["Nam_Tafsl_AV_Kh_D"].ToString();
                                    s2_class._Code_Hst_S2 = dtSetting.Rows[0]["Cd_Tafsl_AV_Kh_D"].ToString();
                                    s2_class._Name_HsMt_S2 = dtSetting.Rows[0]["Nam_Moen_AV_Kh_D"].ToString();
                                    s2_class._Code_HsMt_S2 = dtSetting.Rows[0]["Cd_Moen_AV_Kh_D"].ToString();
                                    s2_class._Code_HsKt_S2 = dtSetting.Rows[0]["Cd_Moen_AV_Kh_D"].ToString().Substring(0, 4);
                                    s2_class._Code_HsGt_S2 = dtSetting.Rows[0]["Cd_Moen_AV_Kh_D"].ToString().Substring(0, 2);
                                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting.Rows[0]["Name_tbl_Hesab_AV_Kh_D"].ToString();
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting.Rows[0]["ID_tbl_Hesab_AV_Kh_D"].ToString());
                                    s2_class._Desc_S2 = " عوارض بابت فاکتور خرید داخلی به شماره " + N_F_Kh_ + " - طرف حساب " + dt.Rows[0]["Name_TarafHesab"].ToString();
                                    s2_class.Set_Arz_Fields();
                                    s2_class._Bedehkar_S2 = MD_55;
                                    s2_class._Bestankar_S2 = 0;
                                    s2_class._ID_tbl_S1 = ID_tbl_S1_;
                                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                                    s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                                    s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh_;
                                    if (!s2_class.Insert_Taransaction())
                                        throw new Exception();
                                    #endregion
                                }

                                // The cash discount Tkh_N_P_Kh is posted as a credit, the only
                                // credit among the type-specific entries in the domestic branch.
                                if (double.Parse(dt.Rows[0]["Tkh_N_P_Kh"].ToString()) > 0)
                                {
                                    #region Sanad Hesabdari
                                    s2_class._Name_Hst_S2 = dtSetting.Rows[0]["Nam_Tafsl_Tkh_Kh_D"].ToString();
                                    s2_class._Code_Hst_S2 = dtSetting.Rows[0]["Cd_Tafsl_Tkh_Kh_D"].ToString();
                                    s2_class._Name_HsMt_S2 = dtSetting.Rows[0]["Nam_Moen_Tkh_Kh_D"].ToString();
                                    s2_class._Code_HsMt_S2 = dtSetting.Rows[0]["Cd_Moen_Tkh_Kh_D"].ToString();
                                    s2_class._Code_HsKt_S2 = dtSetting.Rows[0]["Cd_Moen_Tkh_Kh_D"].ToString().Substring(0, 4);
                                    s2_class._Code_HsGt_S2 = dtSetting.Rows[0]["Cd_Moen_Tkh_Kh_D"].ToString().Substring(0, 2);
                                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting.Rows[0]["Name_tbl_Hesab_Tkh_Kh_D"].ToString();
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting.Rows[0]["ID_tbl_Hesab_Tkh_Kh_D"].ToString());
                                    s2_class._Desc_S2 = " تخفیف نقدی بابت فاکتور خرید داخلی به شماره " + N_F_Kh_ + " - طرف حساب " + dt.Rows[0]["Name_TarafHesab"].ToString();
                                    s2_class.Set_Arz_Fields();
                                    s2_class._Bedehkar_S2 = 0;
                                    s2_class._Bestankar_S2 = double.Parse(dt.Rows[0]["Tkh_N_P_Kh"].ToString());
                                    s2_class._ID_tbl_S1 = ID_tbl_S1_;
                                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                                    s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                                    s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh_;
                                    if (!s2_class.Insert_Taransaction())
                                        throw new Exception();
                                    #endregion
                                }
                            }
                            else if (dt.Rows[0]["Type_Kharid"].ToString() == "Kharid_Varedaty")
                            {
                                // The import branch mirrors the domestic one with the _Kh_V
                                // settings columns and adds the MAm pair below.
                                MD_55 = double.Parse(dt.Rows[0]["JM_P_Kh"].ToString());
                                if (MD_55 > 0)
                                {
                                    #region Sanad Hesabdari
                                    s2_class._Name_Hst_S2 = dtSetting.Rows[0]["Nam_Tafsl_Mal_Kh_V"].ToString();
                                    s2_class._Code_Hst_S2 = dtSetting.Rows[0]["Cd_Tafsl_Mal_Kh_V"].ToString();
                                    s2_class._Name_HsMt_S2 = dtSetting.Rows[0]["Nam_Moen_Mal_Kh_V"].ToString();
                                    s2_class._Code_HsMt_S2 = dtSetting.Rows[0]["Cd_Moen_Mal_Kh_V"].ToString();
                                    s2_class._Code_HsKt_S2 = dtSetting.Rows[0]["Cd_Moen_Mal_Kh_V"].ToString().Substring(0, 4);
                                    s2_class._Code_HsGt_S2 = dtSetting.Rows[0]["Cd_Moen_Mal_Kh_V"].ToString().Substring(0, 2);
                                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting.Rows[0]["Name_tbl_Hesab_Mal_Kh_V"].ToString();
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting.Rows[0]["ID_tbl_Hesab_Mal_Kh_V"].ToString());
                                    s2_class._Desc_S2 = " مالیات بابت فاکتور خرید وارداتی به شماره " + N_F_Kh_ + " - طرف حساب " + dt.Rows[0]["Name_TarafHesab"].ToString();
                                    s2_class.Set_Arz_Fields();
                                    s2_class._Bedehkar_S2 = MD_55;
                                    s2_class._Bestankar_S2 = 0;
                                    s2_class._ID_tbl_S1 = ID_tbl_S1_;
                                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                                    s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                                    s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh_;
                                    if (!s2_class.Insert_Taransaction())
                                        throw new Exception();
                                    #endregion
                                }

                                if (double.Parse(dt.Rows[0]["JAv_P_Kh"].ToString()) > 0)
                                {
                                    #region Sanad Hesabdari
                                    s2_class._Name_Hst_S2 = dtSetting.Rows[0]["Nam_Tafsl_AV_Kh_V"].ToString();
                                    s2_class._Code_Hst_S2 = dtSetting.Rows[0]["Cd_Tafsl_AV_Kh_V"].ToString();
                                    s2_class._Name_HsMt_S2 = dtSetting.Rows[0]["Nam_Moen_AV_Kh_V"].ToString();
                                    s2_class._Code_HsMt_S2 = dtSetting.Rows[0]["Cd_Moen_AV_Kh_V"].ToString();
                                    s2_class._Code_HsKt_S2 = dtSetting.Rows[0]["Cd_Moen_AV_Kh_V"].ToString().Substring(0, 4);
                                    s2_class._Code_HsGt_S2 = dtSetting.Rows[0]["Cd_Moen_AV_Kh_V"].ToString().Substring(0, 2);
                                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting.Rows[0]["Name_tbl_Hesab_AV_Kh_V"].ToString();
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting.Rows[0]["ID_tbl_Hesab_AV_Kh_V"].ToString());
                                    s2_class._Desc_S2 = " عوارض بابت فاکتور خرید وارداتی به شماره " + N_F_Kh_ + " - طرف حساب " + dt.Rows[0]["Name_TarafHesab"].ToString();
                                    s2_class.Set_Arz_Fields();
                                    s2_class._Bedehkar_S2 = double.Parse(dt.Rows[0]["JAv_P_Kh"].ToString());
                                    s2_class._Bestankar_S2 = 0;
                                    s2_class._ID_tbl_S1 = ID_tbl_S1_;
                                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                                    s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                                    s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh_;
                                    if (!s2_class.Insert_Taransaction())
                                        throw new Exception();
                                    #endregion
                                }

                                if (double.Parse(dt.Rows[0]["Tkh_N_P_Kh"].ToString()) > 0)
                                {
                                    #region Sanad Hesabdari
                                    s2_class._Name_Hst_S2 = dtSetting.Rows[0]["Nam_Tafsl_Tkh_Kh_V"].ToString();
                                    s2_class._Code_Hst_S2 = dtSetting.Rows[0]["Cd_Tafsl_Tkh_Kh_V"].ToString();
                                    s2_class._Name_HsMt_S2 = dtSetting.Rows[0]["Nam_Moen_Tkh_Kh_V"].ToString();
                                    s2_class._Code_HsMt_S2 = dtSetting.Rows[0]["Cd_Moen_Tkh_Kh_V"].ToString();
                                    s2_class._Code_HsKt_S2 = dtSetting.Rows[0]["Cd_Moen_Tkh_Kh_V"].ToString().Substring(0, 4);
                                    s2_class._Code_HsGt_S2 = dtSetting.Rows[0]["Cd_Moen_Tkh_Kh_V"].ToString().Substring(0, 2);
                                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting.Rows[0]["Name_tbl_Hesab_Tkh_Kh_V"].ToString();
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting.Rows[0]["ID_tbl_Hesab_Tkh_Kh_V"].ToString());
                                    s2_class._Desc_S2 = " تخفیف نقدی بابت فاکتور خرید وارداتی به شماره " + N_F_Kh_ + " - طرف حساب " + dt.Rows[0]["Name_TarafHesab"].ToString();
                                    s2_class.Set_Arz_Fields();
                                    s2_class._Bedehkar_S2 = 0;
                                    s2_class._Bestankar_S2 = double.Parse(dt.Rows[0]["Tkh_N_P_Kh"].ToString());
                                    s2_class._ID_tbl_S1 = ID_tbl_S1_;
                                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                                    s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                                    s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh_;
                                    if (!s2_class.Insert_Taransaction())
                                        throw new Exception();
                                    #endregion
                                }

                                // MAm produces two balancing rows: a debit to the MMa settings
                                // account, and an equal credit to the account with code 210211.
                                if (double.Parse(dt.Rows[0]["MAm"].ToString()) > 0)
                                {
                                    #region Sanad Hesabdari
                                    s2_class._Name_Hst_S2 = dtSetting.Rows[0]["Nam_Tafsl_MMa_Kh_V"].ToString();
                                    s2_class._Code_Hst_S2 = dtSetting.Rows[0]["Cd_Tafsl_MMa_Kh_V"].ToString();
                                    s2_class._Name_HsMt_S2 = dtSetting.Rows[0]["Nam_Moen_MMa_Kh_V"].ToString();
                                    s2_class._Code_HsMt_S2 = dtSetting.Rows[0]["Cd_Moen_MMa_Kh_V"].ToString();
                                    s2_class._Code_HsKt_S2 = dtSetting.Rows[0]["Cd_Moen_MMa_Kh_V"].ToString().Substring(0, 4);
                                    s2_class._Code_HsGt_S2 = dtSetting.Rows[0]["Cd_Moen_MMa_Kh_V"].ToString().Substring(0, 2);
                                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting.Rows[0]["Name_tbl_Hesab_MMa_Kh_V"].ToString();
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting.Rows[0]["ID_tbl_Hesab_MMa_Kh_V"].ToString());
                                    s2_class._Desc_S2 = " پیش پرداخت مالیات عملکردی بابت فاکتور خرید وارداتی به شماره " + N_F_Kh_ + " - طرف حساب " + dt.Rows[0]["Name_TarafHesab"].ToString();
                                    s2_class.Set_Arz_Fields();
                                    s2_class._Bedehkar_S2 = double.Parse(dt.Rows[0]["MAm"].ToString());
                                    s2_class._Bestankar_S2 = 0;
                                    s2_class._ID_tbl_S1 = ID_tbl_S1_;
                                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                                    s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                                    s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh_;

                                    if (!s2_class.Insert_Taransaction())
                                        throw new Exception();

                                    #region
                                    // The credit side reads its account by the fixed code 210211.
                                    // If that account is missing, Rows[0] throws and the
                                    // transaction rolls back.
                                    dtSearch = s1_class.select_Taransaction("select * from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210211'");
                                    s2_class._Name_Hst_S2 = dtSetting.Rows[0]["Nam_Tafsl_MMa_Kh_V"].ToString();
                                    s2_class._Code_Hst_S2 = dtSetting.Rows[0]["Cd_Tafsl_MMa_Kh_V"].ToString();
                                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                    s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                                    s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                                    s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);

                                    // When a MMa detail code is configured, the credit row is tied
                                    // to the MMa settings record. Otherwise it is tied to the
                                    // tbl_Sarfasl row of account 210211 itself.
                                    if (dtSetting.Rows[0]["Cd_Tafsl_MMa_Kh_V"].ToString() != "")
                                    {
                                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting.Rows[0]["Name_tbl_Hesab_MMa_Kh_V"].ToString();
                                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting.Rows[0]["ID_tbl_Hesab_MMa_Kh_V"].ToString());
                                    }
                                    else
                                    {
                                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                    }

                                    s2_class._Desc_S2 = " پیش پرداخت مالیات عملکردی بابت فاکتور خرید وارداتی به شماره " + N_F_Kh_ + " - طرف حساب " + dt.Rows[0]["Name_TarafHesab"].ToString();

                                    s2_class.Set_Arz_Fields();
                                    s2_class._Bedehkar_S2 = 0;
                                    s2_class._Bestankar_S2 = double.Parse(dt.Rows[0]["MAm"].ToString());
                                    s2_class._ID_tbl_S1 = ID_tbl_S1_;
                                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                                    s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                                    s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh_;
                                    if (!s2_class.Insert_Taransaction())
                                        throw new Exception();
                                    #endregion
                                    #endregion
                                }
                            }

                            // The counterparty credit is ABCD + JM_P_Kh + JAv_P_Kh − Tkh_N_P_Kh −
                            // Tkh_K_P_Kh, further reduced by J_Hz_P_Kh when Haz_Shekan is true.
                            // Example: 100000 + 9000 + 1000 − 2000 − 0 − 500 = 107500.
                            if (Convert.ToBoolean(dt.Rows[0]["Haz_Shekan"].ToString()) == true)
                            {
                                MD_55 = ABCD + double.Parse(dt.Rows[0]["JM_P_Kh"].ToString()) + double.Parse(dt.Rows[0]["JAv_P_Kh"].ToString()) - double.Parse(dt.Rows[0]["J_Hz_P_Kh"].ToString()) - double.Parse(dt.Rows[0]["Tkh_N_P_Kh"].ToString()) - double.Parse(dt.Rows[0]["Tkh_K_P_Kh"].ToString());
                            }
                            else
                            {
                                MD_55 = ABCD + double.Parse(dt.Rows[0]["JM_P_Kh"].ToString()) + double.Parse(dt.Rows[0]["JAv_P_Kh"].ToString()) - double.Parse(dt.Rows[0]["Tkh_N_P_Kh"].ToString()) - double.Parse(dt.Rows[0]["Tkh_K_P_Kh"].ToString());
                            }

                            if (MD_55 > double.Parse(dt.Rows[0]["J_P_Kh"].ToString()))
                                MD_55 = double.Parse(dt.Rows[0]["J_P_Kh"].ToString()) + (MD_55 - double.Parse(dt.Rows[0]["J_P_Kh"].ToString()));
                            else if (MD_55 < double.Parse(dt.Rows[0]["J_P_Kh"].ToString()))
                                MD_55 = double.Parse(dt.Rows[0]["J_P_Kh"].ToString()) - (double.Parse(dt.Rows[0]["J_P_Kh"].ToString()) - MD_55);

                            // The counterparty row is posted under account 210101, whose name is
                            // read inside the transaction. Its group and ledger prefixes are
                            // written as literals.
                            dtSearch = FK.select_Taransaction(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");

                            // The detail level is the counterparty itself, tied to its
                            // tbl_TarafHesab record.
                            s2_class._Name_Hst_S2 = dt.Rows[0]["Name_TarafHesab"].ToString();
                            s2_class._Code_Hst_S2 = dt.Rows[0]["Code_TarafHesab"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = "210101";
                            s2_class._Code_HsKt_S2 = "2101";
                            s2_class._Code_HsGt_S2 = "21";
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dt.Rows[0]["ID_tbl_TarafHesab"].ToString());

                            if (dt.Rows[0]["Type_Kharid"].ToString() == "Kharid_Dakheli")
                                s2_class._Desc_S2 = " بابت فاکتور خرید داخلی به شماره " + N_F_Kh_ + " - طرف حساب " + dt.Rows[0]["Name_TarafHesab"].ToString();
                            else if (dt.Rows[0]["Type_Kharid"].ToString() == "Kharid_Varedaty")
                                s2_class._Desc_S2 = " بابت فاکتور خرید خارجی به شماره " + N_F_Kh_ + " - طرف حساب " + dt.Rows[0]["Name_TarafHesab"].ToString();

                            s2_class.Set_Arz_Fields();
                            s2_class._Bedehkar_S2 = 0;
                            // The rounded counterparty total is the only credit of this final row.
                            s2_class._Bestankar_S2 = Math.Round(MD_55);
                            s2_class._ID_tbl_S1 = ID_tbl_S1_;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                            s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Kh_;
                            if (!s2_class.Insert_Taransaction())
                                throw new Exception();

                            // Marks the proforma with the new invoice id and number and with the
                            // converted label. This is the link that makes the ID_tbl_F_Kh check
                            // above skip it in later runs.
                            Pish_Factor_Kharid._ID_tbl_P_Kh = long.Parse(dt.Rows[0]["ID_tbl_P_Kh"].ToString());
                            Pish_Factor_Kharid._ID_tbl_F_Kh = ID_tbl_F_Kh_;
                            Pish_Factor_Kharid._N_F_Kh = N_F_Kh_;
                            Pish_Factor_Kharid._C_To_F_Kh_P = "تبديل شده";

                            if (!Pish_Factor_Kharid.Convert_PishFactor_To_Factor_Kharid_Taransaction())
                                throw new Exception();

                            // Builds the log text: a heading, the proforma and invoice numbers,
                            // the counterparty, then one segment per line item giving item name,
                            // warehouse, quantity and Fi_Ba_Haz.
                            log_class._Log_Description = "";
                            log_class._Log_Description += "*تبدیل پیش فاکتور خرید به فاکتور خرید*" + Environment.NewLine;
                            log_class._Log_Description += "شماره پیش فاکتور : " + dt.Rows[0]["N_P_Kh"].ToString() + Environment.NewLine;
                            log_class._Log_Description += "شماره فاکتور : " + N_F_Kh_ + Environment.NewLine;
                            log_class._Log_Description += "طرفحساب : " + dt.Rows[0]["Name_TarafHesab"].ToString() + Environment.NewLine;
                            string MD_33="";
                            for (int z = 0; z < dt.Rows.Count; z++)
                            {
                                MD_33 = MD_33 + dt.Rows[z]["Name_Kala"].ToString() + " " + dt.Rows[z]["Name_Anbar"].ToString() + "انبار " + dt.Rows[z]["Tedad"].ToString() + "عدد " + dt.Rows[z]["Fi_Ba_Haz"].ToString() + "مبلغ _ ";
                            }
                            log_class._Log_Description = log_class._Log_Description + MD_33;

                            log_class._Form_Name = "فرم لیست پیش فاکتور خرید";

                            // Uses insert1, a different call from the _Taransaction writes. A
                            // false return still throws and rolls back.
                            if (!log_class.insert1())
                                throw new Exception();


                            // Commits this proforma's writes as one unit. objTrans is set to null
                            // afterwards, which the catch block checks before rolling back.
                            DataAccessLayer.objTrans.Commit();
                            DataAccessLayer.objTrans.Dispose();
                            DataAccessLayer.objTrans = null;

                            // Only a committed conversion sets the flag. Rows skipped as already
                            // converted leave it unchanged.
                            Aggre = true;
                        }
                    }

                    // Shown once after the loop, not once per proforma.
                    if (Aggre)
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".پیش فاکتورهای انتخاب شده با موفقیت به فاکتور خرید تبدیل شدند", "ثبت", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    this.Cursor = Cursors.Default;
                }
                catch (Exception Exp)
                {
                    // Exceptions thrown after a false return carry only the default Exception
                    // message, so the specific failed step is not named in the dialog.
                    this.Cursor = Cursors.Default;
                    FarsiMessageBox.MsgBox.ShowMessage(0, Exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    // Rolls back and clears the open transaction when one exists. Proformas
                    // committed earlier in the run are not affected.
                    if (DataAccessLayer.objTrans != null)
                    {
                        DataAccessLayer.objTrans.Rollback();
                        DataAccessLayer.objTrans.Dispose();
                        DataAccessLayer.objTrans = null;
                    }
                    return;
                }
                finally
                {
                    // Runs on every exit path, including the early returns, and closes the shared
                    // connection con1.
                    DataAccessLayer.con1.Close();
                }

            }
        #endregion
    }
}
