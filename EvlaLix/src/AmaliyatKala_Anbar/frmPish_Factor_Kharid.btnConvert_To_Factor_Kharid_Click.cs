/*
 * Turns the current purchase pro-forma into a purchase invoice, its item lines, an accounting
 * voucher and the voucher's lines. The writes run in one database transaction that is committed at
 * the end or rolled back in the catch block. Before writing, the handler saves pending edits and
 * stops when the invoice date falls before the last stock count or cost correction, when the
 * year's profit and loss or the year itself is closed, or when the needed accounts are not set.
 * Shared objects such as factor_Kharid_class, Aglam_Factor_class, s2_class and dtSearch are reused
 * between steps, so each step sets every field it needs before its insert.
 */
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using DataLayer;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FarsiMessageBox;
using DorlaRex;
namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmPish_Factor_Kharid : Form
    {
        /// <summary>
        /// Runs when the convert button is pressed. After the first insert, every false result is
        /// turned into an exception. The catch then rolls back the open transaction and shows
        /// ex.Message, and the finally block closes the shared connection whichever way the handler
        /// ends.
        /// </summary>
        private void btnConvert_To_Factor_Kharid_Click(object sender, EventArgs e)
        {
            // ID_tbl_S1 is the voucher id, N_F_Kh is the invoice's sequential number within the
            // year, and Number_F_Kh is the database id of the new invoice row, read back after its
            // insert.
            long ID_tbl_S1 = 0L;
            long N_F_Kh = 0L;
            long Number_F_Kh = 0L;
            try
            {
                Cursor = Cursors.WaitCursor;
                // Pending grid edits are committed first, so the totals and cells read below hold
                // the latest values.
                DG_CellEndEdit(null, null);
                // An already saved pro-forma is updated first. If that update fails or marks the
                // save as failed, the conversion stops.
                if (ID_tbl_P_Kh1 != 0)
                {
                    // A pro-forma never saved, with id 0, skips this write and is converted
                    // straight from the values on the form.
                    if (!Update_Pish_Factor_Function())
                    {
                        Save_Final_Factor = "Not_Saved";
                        Cursor = Cursors.Default;
                        return;
                    }

                    if (Save_Final_Factor == "Not_Saved")
                    {
                        return;
                    }
                }

                // Only the latest stock count that produced a shortage or surplus voucher is used.
                // The invoice date must not fall before its date.
                dtSearch = kala_class.@select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                // An empty result means no stock count has produced a voucher yet, and the date
                // check is skipped.
                if (dtSearch.Rows.Count > 0)
                {
                    if (!Tarikh_Shamsi.Check_Date_IS_LowerEqual_Or_No(TDate_Factor.Text, dtSearch.Rows[0]["Dt"].ToString()))
                    {
                        MsgBox.ShowMessage(0, "!تاریخ فاکتور نباید از تاریخ آخرین انبارگردانی کوچکتر باشد", "خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        TDate_Factor.Focus();
                        TDate_Factor.SelectAll();
                        Cursor = Cursors.Default;
                        return;
                    }
                }

                // The date is checked against the end date of the latest cost correction in this
                // financial year. Dates before that end date are rejected so an already corrected
                // cost is not disturbed.
                dtSearch = s1_class.@select("select top(1) End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_ReC_Bah desc");
                // With no cost correction recorded in the current financial year, the invoice date
                // is not limited by this check.
                if (dtSearch.Rows.Count > 0)
                {
                    if (!Tarikh_Shamsi.Check_Date_IS_LowerEqual_Or_No(TDate_Factor.Text, dtSearch.Rows[0]["End_Date"].ToString()))
                    {
                        MsgBox.ShowMessage(0, "!تاریخ فاکتور کوچکتر از آخرین اصلاح بهای تمام شده وارد شده است", "خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Cursor = Cursors.Default;
                        return;
                    }
                }

                // These checks use the stored voucher types. A voucher that closes the profit and
                // loss accounts blocks the conversion, and so does a year-end closing voucher of
                // type Ekhtetamye below.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0L, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')",
                    "frmPish_Factor_Kharid");
                // One matching voucher of that type is enough to stop the conversion. The
                // condition string passed to the procedure limits the vouchers by type.
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Cursor = Cursors.Default;
                    return;
                }

                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0L, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmPish_Factor_Kharid");
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Cursor = Cursors.Default;
                    return;
                }

                // Only the first row of these settings is read. The later checks treat an empty or
                // "0" account id as not configured.
                dtSetting_Hesab = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett_F_kh", 1L, GlobalVars.Global_ID_tbl_SalMaly, "", "frmSettings");

                // A domestic purchase needs the tax, duty and cash discount accounts. An import
                // also needs the advance-tax account, used by the MAm amount further down.
                if (rdoKharid_Dakheli.Checked)
                {
                    // Each id is compared with both "" and "0", so a null column, whose ToString
                    // is empty, fails the check too. A settings table with no rows throws on row
                    // 0, and the catch reports it before any insert.
                    if (dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_Kh_D"].ToString() == "" ||
                        dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_Kh_D"].ToString() == "0" ||
                        dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_Kh_D"].ToString() == "" ||
                        dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_Kh_D"].ToString() == "0" ||
                        dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_Kh_D"].ToString() == "" ||
                        dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_Kh_D"].ToString() == "0")
                    {
                        MsgBox.ShowMessage(0, "ثبت فاکتور خرید داخلی امکانپذیر نمی باشد، حساب های خرید داخلی را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Cursor = Cursors.Default;
                        return;
                    }
                }
                else if (rdoKharid_Varedaty.Checked)
                {
                    // The import check adds the MMa account to the three domestic ones, because
                    // the advance-tax lines further down post to it.
                    if (dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_Kh_V"].ToString() == "" ||
                        dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_Kh_V"].ToString() == "0" ||
                        dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_Kh_V"].ToString() == "" ||
                        dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_Kh_V"].ToString() == "0" ||
                        dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_Kh_V"].ToString() == "" ||
                        dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_Kh_V"].ToString() == "0" ||
                        dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_MMa_Kh_V"].ToString() == "" ||
                        dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_MMa_Kh_V"].ToString() == "0")
                    {
                        MsgBox.ShowMessage(0, "ثبت فاکتور خرید وارداتی امکانپذیر نمی باشد، حساب های خرید وارداتی را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید",
                            "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Cursor = Cursors.Default;
                        return;
                    }
                }

                // The next invoice number is MAX + 1 within the financial year, or 1 when the year
                // has none. The loop repeats while that number already exists, so the stored
                // numbers stay unique within the year.
                int status_loop = 1;
                while (status_loop == 1)
                {
                    // Both lookups in this loop use the plain select rather than
                    // select_Taransaction.
                    dtSearch = s1_class.@select("select MAX(N_F_Kh) AS Last_N_F_Kh from tbl_F_Kh where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    // MAX over a year with no invoices gives a null that prints as empty, hence
                    // the fallback to 1. Otherwise, for example, a largest number of 57 gives 58.
                    if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_N_F_Kh"].ToString() != "")
                    {
                        N_F_Kh = long.Parse(dtSearch.Rows[0]["Last_N_F_Kh"].ToString()) + 1;
                    }
                    else N_F_Kh = 1;

                    dtSearch = Pish_Factor.@select("select N_F_Kh from tbl_F_Kh where N_F_Kh=" + N_F_Kh + "  AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    if (dtSearch.Rows.Count > 0) { status_loop = 1; }
                    else { status_loop = 0; }
                }

                // Called before the header's currency fields are filled, as is done for each line
                // object and voucher-line object below.
                factor_Kharid_class.Set_Arz_Fields();
                // In currency mode each total is stored twice. The _Az field holds the amount in
                // the foreign currency, and the plain field holds that amount times the rate,
                // rounded. For example, 100.5 at a rate of 42,000 is stored as 4,221,000 and
                // 100.5. In local mode the texts are stored without rounding.
                if (chkArz.Checked)
                {
                    // The currency id and rate are parsed with int.Parse and double.Parse, which
                    // throw on an empty box. That ends in the catch before the invoice insert.
                    factor_Kharid_class._ID_tbl_Arz = int.Parse(txtID_tbl_Arz.Text);
                    // Commas are removed first, so a rate typed as 42,000 parses as 42000.
                    factor_Kharid_class._Mbg_Arz = double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));

                    // Cash discount in local money. For example, 2.5 at a rate of 42,000 gives
                    // 105,000, and 2.5 goes into the _Az field.
                    factor_Kharid_class._Tkh_N_F_Kh = Math.Round(double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) *
                        double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    factor_Kharid_class._Tkh_N_F_Kh_Az = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));

                    // The general discount on the header is zero in both modes.
                    // txtTakhfif_Koly_Megdar_Factor is still subtracted when the supplier credit
                    // is computed near the end.
                    factor_Kharid_class._Tkh_K_F_Kh = 0;

                    // The total discount is the row discounts plus the cash discount. The general
                    // discount field is always stored as zero here.
                    factor_Kharid_class._Tkh_A_F_Kh = Math.Round((double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) +
                        double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""))) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    factor_Kharid_class._Tkh_A_F_Kh_Az =
                        double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) +
                        double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));

                    // Tax in local money is the foreign amount times the rate, rounded. For
                    // example, 9.05 at 42,000 gives 380,100.
                    factor_Kharid_class._JM_F_Kh = Math.Round(double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) *
                        double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    factor_Kharid_class._JM_F_Kh_Az = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));

                    factor_Kharid_class._JAv_F_Kh = Math.Round(double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) *
                        double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    factor_Kharid_class._JAv_F_Kh_Az = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));

                    factor_Kharid_class._J_Hz_F_Kh = Math.Round(double.Parse(THazine_Factor.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    factor_Kharid_class._J_Hz_F_Kh_Az = double.Parse(THazine_Factor.Text.Trim().Replace(",", ""));

                    // TCount_Kol_Mablagh2 is the same box that later feeds the voucher total and
                    // the logged invoice amount.
                    factor_Kharid_class._J_F_Kh = Math.Round(double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    factor_Kharid_class._J_F_Kh_Az = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));

                    // The remaining amount is stored like the other totals: converted with the
                    // rate and rounded, with the foreign amount kept in its _Az field.
                    factor_Kharid_class._BAG_F_Kh = Math.Round(double.Parse(TBagimande.Text.Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    factor_Kharid_class._BAG_F_Kh_Az = double.Parse(TBagimande.Text.Trim().Replace(",", ""));

                    // Only currency mode stores the advance-tax amount on the header. It is taken
                    // as typed, without the rate.
                    factor_Kharid_class._MAm = double.Parse(txtMAm_Megdar.Text.Trim().Replace(",", ""));
                }
                else
                {
                    // Local totals are stored as typed, with commas removed and no rounding.
                    factor_Kharid_class._Tkh_N_F_Kh = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                    factor_Kharid_class._Tkh_K_F_Kh = 0;
                    factor_Kharid_class._Tkh_A_F_Kh = double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) +
                        double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                    factor_Kharid_class._JM_F_Kh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));
                    factor_Kharid_class._JAv_F_Kh = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                    factor_Kharid_class._J_Hz_F_Kh = double.Parse(THazine_Factor.Text.Trim().Replace(",", ""));
                    factor_Kharid_class._J_F_Kh = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                    factor_Kharid_class._BAG_F_Kh = double.Parse(TBagimande.Text.Trim().Replace(",", ""));
                    // In local mode the header always stores zero for the advance-tax amount.
                    factor_Kharid_class._MAm = 0;
                }

                // The header, the item lines, the attachments and the voucher lines all carry the
                // tbl_F_Kh tag, so records from several invoice tables can share columns.
                factor_Kharid_class._Type_tbl_F = "tbl_F_Kh";
                if (rdoKharid_Dakheli.Checked)
                    factor_Kharid_class._Type_Kharid = "Kharid_Dakheli";
                else if (rdoKharid_Varedaty.Checked)
                    factor_Kharid_class._Type_Kharid = "Kharid_Varedaty";
                // The header gets the number found by the loop above. Its database id is known
                // only after the insert.
                factor_Kharid_class._N_F_Kh = N_F_Kh;
                // A supplier typed by hand leaves "0" in this box, and it is parsed and stored as
                // it is.
                factor_Kharid_class._ID_tbl_TarafHesab = long.Parse(tID_tbl_TarafHesab.Text.Trim());
                factor_Kharid_class._Typ_Haz = 0;
                // The total main and secondary quantities are parsed without removing commas, so
                // these boxes must not contain separators.
                factor_Kharid_class._J_Tedad_Asl_F_Kh = double.Parse(txtKol_Tedad_Asli.Text.Trim());
                factor_Kharid_class._J_Tedad_Fare_F_Kh = double.Parse(txtKol_Tedad_Farei.Text.Trim());
                factor_Kharid_class._Desc_F_Kh = txtDesc_Factor.Text.Trim();
                factor_Kharid_class._Sh_Sofa = txtShomare_Sofaresh.Text.Trim();
                factor_Kharid_class._Sh_R_Anb = txtShomare_Rasid_Anbar.Text.Trim();
                factor_Kharid_class._Sh_F_Taraf = txtShomare_Factor_TarafHesab.Text.Trim();
                factor_Kharid_class._Date_Sar_F_Kh = "";
                factor_Kharid_class._Date_F_Kh = TDate_Factor.Text;
                // TDate_Create must hold date and time separated by '_'. Without the separator,
                // index 1 is missing and the exception rolls the conversion back.
                string[] new_Date_Sysytem_1 = TDate_Create.Text.Split('_');
                factor_Kharid_class._Date_C_F_Kh = new_Date_Sysytem_1[0];
                factor_Kharid_class._Time_C_F_Kh = new_Date_Sysytem_1[1];
                // Only the controlled flag comes from the form. The two flags after it are always
                // stored as false.
                factor_Kharid_class._Controled_F_Kh = chkFactor_Controled.Checked;
                factor_Kharid_class._Haz_Shekan = false;
                factor_Kharid_class._Is_Suspend_F_Kh = false;
                factor_Kharid_class._ID_tbl_PA = 0;
                factor_Kharid_class._ID_tbl_G1 = 0;
                factor_Kharid_class._ID_tbl_S1 = 0;
                factor_Kharid_class._IS_PR = "چاپ نشده";
                // The user id comes from row 0 of the current user's permission table. An empty
                // table throws before anything is written.
                factor_Kharid_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                // Inserts that return false are turned into exceptions, so that every failure
                // leads to the single rollback path.
                if (!factor_Kharid_class.Insert_Taransaction()) throw new Exception();

                // From here until the commit, every query goes through select_Taransaction. The
                // checks at the top use the plain select.
                dtSearch = Pish_Factor.select_Taransaction("select ID_tbl_F_Kh from tbl_F_Kh where N_F_Kh=" + N_F_Kh + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                // The invoice number was picked without a lock, so the row is read back by number
                // and financial year. Exactly one match gives the new invoice id; zero or several
                // matches throw, which rolls back everything written so far.
                if (dtSearch.Rows.Count <= 0) throw new Exception();
                else if (dtSearch.Rows.Count == 1) Number_F_Kh = long.Parse(dtSearch.Rows[0]["ID_tbl_F_Kh"].ToString());
                else if (dtSearch.Rows.Count > 1) throw new Exception();

                // The new invoice's database id is shown on the form as soon as it is known.
                txtNumber_Factor_Kharid.Text = Number_F_Kh.ToString();

                // Number_S1 is the voucher number within the year. status_loop4 drives both
                // voucher loops below.
                long Number_S1 = 0;
                int status_loop4;
                // Every grid row is converted. A row with an empty or non-numeric cell makes a
                // Parse throw, which rolls the whole conversion back.
                for (int sp = 0; sp < DG.Rows.Count; sp++)
                {
                    // One line object serves every row, so each field, zeros included, is set on
                    // every pass and nothing carries over from the previous row.
                    Aglam_Factor_class.Set_Arz_Fields();
                    if (chkArz.Checked)
                    {
                        // Line prices in currency mode are multiplied by the rate but not rounded.
                        // In local mode only the discount, tax, duty and net amounts are rounded.
                        Aglam_Factor_class._Fi_Bed_Haz = double.Parse(DG["Fi_Bed_Haz", sp].Value.ToString().Trim().Replace(",", "")) *
                            double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._Fi_Bed_Haz_Az = double.Parse(DG["Fi_Bed_Haz", sp].Value.ToString().Trim().Replace(",", ""));

                        Aglam_Factor_class._Fi_Ba_Takh = double.Parse(DG["Fi_Ba_Takh", sp].Value.ToString().Trim().Replace(",", "")) *
                            double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._Fi_Ba_Takh_Az = double.Parse(DG["Fi_Ba_Takh", sp].Value.ToString().Trim().Replace(",", ""));

                        Aglam_Factor_class._Fi_Ba_Haz = double.Parse(DG["Fi_Ba_Haz", sp].Value.ToString().Trim().Replace(",", "")) *
                            double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._Fi_Ba_Haz_Az = double.Parse(DG["Fi_Ba_Haz", sp].Value.ToString().Trim().Replace(",", ""));

                        // Row discount in currency mode. For example, 3 at 42,000 is stored as
                        // 126,000, with 3 in the _Az field.
                        Aglam_Factor_class._M_T_Radf_K = double.Parse(DG["Takhfif_Radif_Megdar_Kala", sp].Value.ToString().Trim().Replace(",", "")) *
                            double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._M_T_Radf_K_Az = double.Parse(DG["Takhfif_Radif_Megdar_Kala", sp].Value.ToString().Trim().Replace(",", ""));

                        // The second row-discount fields, and the second percent field further
                        // down, are always zero.
                        Aglam_Factor_class._M_T_Radf_K2 = 0;
                        Aglam_Factor_class._M_T_Radf_K_Az2 = 0;

                        // These tax and duty cells are parsed without removing commas, so they
                        // must not contain thousands separators.
                        Aglam_Factor_class._MA_Radf_K = double.Parse(DG["MA_Radf_K", sp].Value.ToString().Trim()) *
                            double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._MA_Radf_K_Az = double.Parse(DG["MA_Radf_K", sp].Value.ToString().Trim());

                        Aglam_Factor_class._AV_Radf_K = double.Parse(DG["AV_Radf_K", sp].Value.ToString().Trim()) *
                            double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._AV_Radf_K_Az = double.Parse(DG["AV_Radf_K", sp].Value.ToString().Trim());

                        Aglam_Factor_class._M_AV_Radf_K = double.Parse(DG["M_AV_Radf_K", sp].Value.ToString().Trim()) *
                            double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._M_AV_Radf_K_Az = double.Parse(DG["M_AV_Radf_K", sp].Value.ToString().Trim());

                        Aglam_Factor_class._M_KHLS = double.Parse(DG["Mablagh_Khales_Radif", sp].Value.ToString().Trim().Replace(",", "")) *
                            double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        Aglam_Factor_class._M_KHLS_Az = double.Parse(DG["Mablagh_Khales_Radif", sp].Value.ToString().Trim().Replace(",", ""));
                    }
                    else
                    {
                        Aglam_Factor_class._Fi_Bed_Haz = double.Parse(DG["Fi_Bed_Haz", sp].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._Fi_Ba_Takh = double.Parse(DG["Fi_Ba_Takh", sp].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._Fi_Ba_Haz = double.Parse(DG["Fi_Ba_Haz", sp].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._M_T_Radf_K = Math.Round(double.Parse(DG["Takhfif_Radif_Megdar_Kala", sp].Value.ToString().Trim().Replace(",", "")));
                        Aglam_Factor_class._M_T_Radf_K2 = 0;
                        Aglam_Factor_class._MA_Radf_K = Math.Round(double.Parse(DG["MA_Radf_K", sp].Value.ToString().Trim()));
                        Aglam_Factor_class._AV_Radf_K = Math.Round(double.Parse(DG["AV_Radf_K", sp].Value.ToString().Trim()));
                        Aglam_Factor_class._M_AV_Radf_K = Math.Round(double.Parse(DG["M_AV_Radf_K", sp].Value.ToString().Trim()));
                        Aglam_Factor_class._M_KHLS = Math.Round(double.Parse(DG["Mablagh_Khales_Radif", sp].Value.ToString().Trim().Replace(",", "")));
                    }

                    // The goods, store and unit ids must be whole numbers. A row with no store or
                    // unit chosen throws here.
                    Aglam_Factor_class._ID_tbl_Kala = long.Parse(DG["ID_tbl_Kala", sp].Value.ToString().Trim());
                    Aglam_Factor_class._ID_tbl_Anbar = int.Parse(DG["ID_tbl_Anbar", sp].Value.ToString().Trim());
                    Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(DG["ID_tblVahede_Kala", sp].Value.ToString().Trim());
                    // The quantity comes from Tedad_Radif_Str and not from the grid, so that list
                    // must have an entry for every grid row, in the same order.
                    Aglam_Factor_class._Tedad = Tedad_Radif_Str[sp];
                    // The percent discount and the V_Asl and V_Fare cells are parsed without
                    // removing commas.
                    Aglam_Factor_class._D_T_Radf_K = double.Parse(DG["Takhfif_Radif_Darsad_Kala", sp].Value.ToString().Trim());
                    Aglam_Factor_class._D_T_Radf_K2 = 0;
                    Aglam_Factor_class._V_Asl = double.Parse(DG["V_Asl", sp].Value.ToString().Trim());
                    Aglam_Factor_class._V_Fare = double.Parse(DG["V_Fare", sp].Value.ToString().Trim());
                    Aglam_Factor_class._Tedad_Sadere = 0;
                    Aglam_Factor_class._Fi_Sadere = 0;
                    Aglam_Factor_class._Mablagh_Sadere = 0;

                    // Both balance lookups run inside the open transaction. Lines already inserted
                    // for this invoice can therefore affect the balance read for a later line of
                    // the same item.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala", GlobalVars.Global_ID_tbl_SalMaly,
                        long.Parse(DG["ID_tbl_Kala", sp].Value.ToString().Trim()), 0, "", "frmPish_Factor_Kharid");

                    // The opening-balance lookup counts only when the first lookup finds nothing.
                    // Its quantity column is Avl_Td_Kala, not Mnd_Megdar.
                    dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", GlobalVars.Global_ID_tbl_SalMaly,
                        long.Parse(DG["ID_tbl_Kala", sp].Value.ToString().Trim()), 0, "",
                        "frmPish_Factor_Kharid");

                    // The cost basis is the unit price after costs. In currency mode it is
                    // converted with the rate, so the running average is always kept in the local
                    // amount.
                    if (chkArz.Checked)
                    {
                        // For example, a Fi_Ba_Haz of 2.5 at a rate of 42,000 gives a cost basis
                        // of 105,000 per unit.
                        Mablagh = double.Parse(DG["Fi_Ba_Haz", sp].Value.ToString().Trim().Replace(",", "")) *
                            Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                    }

                    else
                    {
                        Mablagh = double.Parse(DG["Fi_Ba_Haz", sp].Value.ToString().Trim().Replace(",", ""));
                    }

                    // With no earlier balance row and no opening-balance row for the item, this
                    // line alone sets quantity, unit cost and value.
                    if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                    {
                        // For example, 4 units at 250 give a quantity of 4, a unit cost of 250 and
                        // a value of 1,000.
                        Aglam_Factor_class._Mnd_Megdar = Tedad_Radif_Str[sp];
                        Aglam_Factor_class._Mnd_Fi = Mablagh;
                        Aglam_Factor_class._Mnd_Mablagh = Math.Round(Tedad_Radif_Str[sp] * Mablagh);
                    }
                    else
                    {
                        // A running balance row takes precedence over the opening-balance row
                        // whenever both exist.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The carried quantity is added first. When the carried quantity is
                            // zero or less, the branch below then replaces the sum with this
                            // line's quantity alone.
                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) +
                                Tedad_Radif_Str[sp];
                            // When the carried quantity is zero or negative, the average is not
                            // blended. The balance restarts from this line's quantity and price,
                            // which also avoids dividing by a zero or negative total.
                            if (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) > 0)
                            {
                                // Running weighted average cost. For example, a stock of 10 units
                                // worth 1,000 plus 5 units bought at 130 gives (1,000 + 5 × 130) /
                                // (10 + 5) = 110 per unit.
                                Aglam_Factor_class._Mnd_Fi = (double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) +
                                    Tedad_Radif_Str[sp] *
                                    Mablagh) /
                                    (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + Tedad_Radif_Str[sp]);
                            }
                            else
                            {
                                // For example, a carried quantity of −2 and a line of 5 units at
                                // 100 give a quantity of 5 and a unit cost of 100, not a quantity
                                // of 3.
                                Aglam_Factor_class._Mnd_Megdar = Tedad_Radif_Str[sp];
                                Aglam_Factor_class._Mnd_Fi = Mablagh;
                            }

                            // The carried value is added only when it is positive. Otherwise the
                            // value restarts at this line's quantity times its price, rounded.
                            if (double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) > 0)
                            {
                                // For example, a carried value of 1,000 plus 5 units at 130 gives
                                // 1,650.
                                Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) +
                                    Tedad_Radif_Str[sp] * Mablagh);
                            }
                            else Aglam_Factor_class._Mnd_Mablagh = Math.Round(Tedad_Radif_Str[sp] * Mablagh);
                        }
                        else if (dtSearch1.Rows.Count > 0)
                        {
                            // On this path the opening quantity and value are always combined with
                            // the line, whatever their sign. For example, 20 units worth 2,000
                            // plus 10 at 130 give 30 units at (2,000 + 1,300) / 30 = 110, worth
                            // 3,300.
                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + Tedad_Radif_Str[sp];
                            Aglam_Factor_class._Mnd_Fi = (double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) +
                                Tedad_Radif_Str[sp] * Mablagh) /
                                (double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + Tedad_Radif_Str[sp]);
                            Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) +
                                Tedad_Radif_Str[sp] *
                                Mablagh);
                        }
                    }

                    // Each line is tied to the invoice's database id, not to its sequential
                    // number.
                    Aglam_Factor_class._ID_tbl_F = Number_F_Kh;
                    Aglam_Factor_class._Type_tbl_F = "tbl_F_Kh";
                    if (!Aglam_Factor_class.Insert_Taransaction()) throw new Exception();
                }

                // Attachments gathered before the conversion are moved onto the new invoice id
                // inside the same transaction. A null table means there are no attachments.
                if (GlobalVars.dtPeyvast_Factors != null)
                {
                    // Each attachment row is moved onto the new invoice one at a time. A false
                    // result from any of them throws and rolls everything back.
                    for (int i_pe = 0; i_pe < GlobalVars.dtPeyvast_Factors.Rows.Count; i_pe++)
                    {
                        files_F_class._ID_tbl_Files_F = long.Parse(GlobalVars.dtPeyvast_Factors.Rows[i_pe]["ID_tbl_Files_F"].ToString());
                        files_F_class._ID_tbl_F = Number_F_Kh;
                        files_F_class._Type_tbl_F = "tbl_F_Kh";
                        if (!files_F_class.update_ID_tbl_F_And_Type_tbl_F_Taransaction()) throw new Exception();
                    }
                }

                // The voucher number is MAX + 1 within the year. When the year has no voucher yet
                // it starts at 2, not 1.
                status_loop4 = 1;
                while (status_loop4 == 1)
                {
                    // Unlike the invoice-number loop, these voucher-number reads use the
                    // transactional select.
                    dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" +
                        GlobalVars.Global_ID_tbl_SalMaly);
                    if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                    {
                        // For example, a highest voucher number of 120 in the year gives 121.
                        Number_S1 = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                    }
                    else Number_S1 = 2;

                    // The loop runs again while a voucher with that number already exists in the
                    // year.
                    dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + Number_S1 + " AND ID_tbl_SalMaly=" +
                        GlobalVars.Global_ID_tbl_SalMaly);
                    if (dtSearch.Rows.Count > 0) { status_loop4 = 1; }
                    else { status_loop4 = 0; }
                }

                // The voucher id comes from a sequence that is separate for each financial year
                // and named after the year id. Any value already used in tbl_S1 is skipped and the
                // next one is drawn. If the sequence returns no row, the method returns without
                // committing or rolling back here.
                status_loop4 = 1;
                while (status_loop4 == 1)
                {
                    // The sequence name is built from the year id; for example, year 7 gives
                    // Seq_ID_tbl_S1_7. If that sequence does not exist, the query throws and the
                    // catch rolls back.
                    string MyStrSequencID = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly;
                    dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + MyStrSequencID + " AS Last_ID_tbl_S1");

                    if (dtSearch.Rows.Count > 0)
                    {
                        ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                        dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + ID_tbl_S1 + " AND ID_tbl_SalMaly=" +
                            GlobalVars.Global_ID_tbl_SalMaly);
                        // A drawn value that already exists is discarded and a new one is drawn.
                        // Each NEXT VALUE call advances the sequence, so the loop cannot get the
                        // same value twice.
                        if (dtSearch.Rows.Count > 0)
                        {
                            status_loop4 = 1;
                            ID_tbl_S1 = 0;
                        }
                        else status_loop4 = 0;
                    }
                    else
                    {
                        MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                }

                // The voucher is dated with the invoice date, but its time is the current clock
                // time. The creation date and time both come from TDate_Create, split at '_'.
                s1_class._ID_tbl_S1 = ID_tbl_S1;
                s1_class._Number_S1 = Number_S1;
                s1_class._Date_S1 = TDate_Factor.Text;
                s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");

                // The voucher description uses the pro-forma number from cmbNumber_Factor. The
                // warehouse, tax, duty, discount and supplier lines use the new invoice number
                // N_F_Kh instead.
                if (rdoKharid_Dakheli.Checked)
                    s1_class._Desc_S1 = " بابت فاکتور خرید داخلی به شماره " + cmbNumber_Factor.Text.Trim() +
                        " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                else if (rdoKharid_Varedaty.Checked)
                    s1_class._Desc_S1 = " بابت فاکتور خرید وارداتی به شماره " + cmbNumber_Factor.Text.Trim() +
                        " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                // _Type_ES1 is the same column the closing checks at the top filter on. This
                // voucher is stored as "Sayer", so it matches neither of those checks.
                s1_class._Type_S1 = "سایر سیستم ها";
                s1_class._Type_ES1 = "Sayer";
                // The voucher is saved with a temporary status, so it stays editable after the
                // conversion.
                s1_class._Vazyat_S1 = "موقت";
                // The voucher total is the grand total with commas removed; no rate is applied to
                // it in either mode.
                s1_class._J_S1 = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                // new_Date_Sysytem_1 still holds the creation date and time split earlier, so the
                // voucher and the invoice share one creation stamp.
                s1_class._Date_C_S1 = new_Date_Sysytem_1[0];
                s1_class._Time_C_S1 = new_Date_Sysytem_1[1];
                s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                if (!s1_class.Insert_Taransaction()) throw new Exception();

                // The invoice row is linked to its voucher only after the voucher exists, because
                // the voucher id is not known when the invoice is inserted.
                factor_Kharid_class._ID_tbl_F_Kh = Number_F_Kh;
                factor_Kharid_class._ID_tbl_S1 = ID_tbl_S1;
                if (!factor_Kharid_class.Update_ID_tbl_S1_Taransaction()) throw new Exception();


                // This groups the grid rows by warehouse so that each warehouse gets one debit
                // line. Rows already added are marked "True" in Mogayese_Shode_Ast so later outer
                // passes skip them. For example, rows in warehouses A, B, A give A = row1 + row3
                // on the first pass, B on the second, and zero on the third.
                for (int sha = 0; sha < DG.Rows.Count; sha++)
                {
                    // The total is reset for each outer row. A row whose warehouse was already
                    // summed ends with zero, and the check below skips it.
                    Mablagh = 0;
                    // The inner scan starts at the outer row, because the rows above it were
                    // handled on earlier passes.
                    for (int kj = sha; kj < DG.Rows.Count; kj++)
                    {
                        // Rows must hold "False" in Mogayese_Shode_Ast at the start. A null cell
                        // throws on ToString, and any other text is treated as already summed.
                        if (int.Parse(DG["ID_tbl_Anbar", sha].Value.ToString()) == int.Parse(DG["ID_tbl_Anbar", kj].Value.ToString()) &&
                            DG["Mogayese_Shode_Ast", kj].Value.ToString() == "False")
                        {
                            DG["Mogayese_Shode_Ast", kj].Value = "True";
                            // The warehouse debit sums Mablagh_Kol_Radif, the row total, not the
                            // unit cost basis used for the running average.
                            Mablagh = Mablagh + double.Parse(DG["Mablagh_Kol_Radif", kj].Value.ToString().Trim().Replace(",", ""));
                        }
                    }

                    // The total is rounded before the test, so a warehouse whose total rounds to
                    // zero gets no voucher line.
                    if (Math.Round(Mablagh) > 0)
                    {
                        // The warehouse's subsidiary account name comes from tbl_Sarfasl through
                        // Code_Hesab_Sarfasl_Moein_Anbar. A warehouse whose code has no matching
                        // account row returns no rows, and reading row 0 throws.
                        dtSearch = s1_class.select_Taransaction("select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar " +
                            "inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl" +
                            " where ID_tbl_Anbar=" + DG["ID_tbl_Anbar", sha].Value.ToString());

                        // The warehouse name and code fill the detail fields, and its linked
                        // account fills the subsidiary fields.
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                        // The total and group codes are taken as the first four and first two
                        // characters of the subsidiary code. A code shorter than four characters
                        // throws here and rolls the whole conversion back.
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
                        // The line points back to the warehouse row as the account it belongs to.
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());

                        if (rdoKharid_Dakheli.Checked)
                            s2_class._Desc_S2 = " بابت فاکتور خرید داخلی به شماره " + N_F_Kh.ToString() +
                                "- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoKharid_Varedaty.Checked)
                            s2_class._Desc_S2 = " بابت فاکتور خرید وارداتی به شماره " + N_F_Kh.ToString() +
                                "- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                        s2_class.Set_Arz_Fields();
                        if (chkArz.Checked)
                        {
                            // For example, a warehouse total of 250 at 42,000 gives a debit of
                            // 10,500,000, with 250 kept as the currency amount in both _Mbg_Arz
                            // fields.
                            s2_class._Bedehkar_S2 = Math.Round(Mablagh * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                            s2_class._Mbg_Arz1 = Mablagh;
                            s2_class._Tmbg = 1;
                            s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                            s2_class._Mbg_Arz_Mabna = Mablagh;
                            s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        }
                        else
                        {
                            // The local debit is rounded to a whole amount; for example, 1,234.6
                            // becomes 1,235.
                            s2_class._Bedehkar_S2 = Math.Round(Mablagh);
                            s2_class._Bestankar_S2 = 0;
                        }

                        // Every voucher line carries the voucher id plus the source form, table
                        // and invoice id, so it can be traced back to this invoice.
                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = Number_F_Kh;
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }
                }

                // Domestic purchase: tax and duties are debited and the cash discount is credited,
                // each only when its amount is above zero. Currency lines carry the foreign amount
                // and the rate, and the local amount is the rounded product.
                if (rdoKharid_Dakheli.Checked)
                {
                    // Mablagh is reused here: it now holds the tax total, not the last warehouse
                    // sum.
                    Mablagh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));
                    if (Mablagh > 0)
                    {
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Mal_Kh_D"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Mal_Kh_D"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Mal_Kh_D"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_Kh_D"].ToString();
                        // The configured tax code gets the same four- and two-character prefixes,
                        // so it too must be at least four characters long.
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_Kh_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_Kh_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_Kh_D"].ToString();
                        // This id was checked above to be neither empty nor "0" before any insert
                        // began.
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_Kh_D"].ToString());
                        s2_class._Desc_S2 = " مالیات بابت فاکتور خریدداخلی به شماره " + N_F_Kh.ToString() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class.Set_Arz_Fields();
                        if (chkArz.Checked)
                        {
                            s2_class._Bedehkar_S2 = Math.Round(Mablagh * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                            s2_class._Mbg_Arz1 = Mablagh;
                            s2_class._Tmbg = 1;
                            s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                            s2_class._Mbg_Arz_Mabna = Mablagh;
                            s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        }
                        else
                        {
                            // In local mode the tax and duty debits are not rounded, while the
                            // warehouse and supplier lines are.
                            s2_class._Bedehkar_S2 = Mablagh;
                            s2_class._Bestankar_S2 = 0;
                        }

                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = Number_F_Kh;
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }

                    // Duty follows the same pattern as tax, using the AV_Kh_D settings and the
                    // same choice between converting and rounding.
                    Mablagh = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                    if (Mablagh > 0)
                    {
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_AV_Kh_D"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_AV_Kh_D"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_AV_Kh_D"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_Kh_D"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_Kh_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_Kh_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_AV_Kh_D"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_Kh_D"].ToString());
                        s2_class._Desc_S2 = " عوارض بابت فاکتور خرید داخلی به شماره " + N_F_Kh.ToString() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class.Set_Arz_Fields();
                        if (chkArz.Checked)
                        {
                            s2_class._Bedehkar_S2 = Math.Round(Mablagh * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                            s2_class._Mbg_Arz1 = Mablagh;
                            s2_class._Tmbg = 1;
                            s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                            s2_class._Mbg_Arz_Mabna = Mablagh;
                            s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        }
                        else
                        {
                            s2_class._Bedehkar_S2 = Mablagh;
                            s2_class._Bestankar_S2 = 0;
                        }

                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = Number_F_Kh;
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }

                    // The cash discount is tested straight from its text box, not through Mablagh,
                    // so Mablagh still holds the duty amount after this block.
                    if (double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) > 0)
                    {
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Tkh_Kh_D"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Tkh_Kh_D"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Tkh_Kh_D"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_Kh_D"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_Kh_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_Kh_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Tkh_Kh_D"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_Kh_D"].ToString());
                        s2_class._Desc_S2 = " تخفیف نقدی بابت فاکتور خرید داخلی به شماره " + N_F_Kh.ToString() +
                            " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class.Set_Arz_Fields();
                        if (chkArz.Checked)
                        {
                            // Discount lines are credits: the debit is zero and the credit carries
                            // the discount, converted and rounded in currency mode.
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = Math.Round(double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) *
                                Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                            s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                            s2_class._Mbg_Arz1 = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                            s2_class._Tmbg = 1;
                            s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                            s2_class._Mbg_Arz_Mabna = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                            s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        }
                        else
                        {
                            s2_class._Bedehkar_S2 = 0;
                            // The local credit is stored as typed, without rounding, like the
                            // local tax and duty debits.
                            s2_class._Bestankar_S2 = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                        }

                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = Number_F_Kh;
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }
                }
                else if (rdoKharid_Varedaty.Checked)
                {
                    // The import branch repeats the domestic tax, duty and discount lines with the
                    // _V settings, and then adds the advance-tax pair.
                    Mablagh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));
                    if (Mablagh > 0)
                    {
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Mal_Kh_V"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Mal_Kh_V"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Mal_Kh_V"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_Kh_V"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_Kh_V"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_Kh_V"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_Kh_V"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_Kh_V"].ToString());
                        s2_class._Desc_S2 = " مالیات بابت فاکتور خرید وارداتی به شماره " + N_F_Kh.ToString() +
                            " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class.Set_Arz_Fields();
                        if (chkArz.Checked)
                        {
                            s2_class._Bedehkar_S2 = Math.Round(Mablagh * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                            s2_class._Mbg_Arz1 = Mablagh;
                            s2_class._Tmbg = 1;
                            s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                            s2_class._Mbg_Arz_Mabna = Mablagh;
                            s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        }
                        else
                        {
                            s2_class._Bedehkar_S2 = Mablagh;
                            s2_class._Bestankar_S2 = 0;
                        }

                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = Number_F_Kh;
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }

                    // For imports, duty is read straight from TMablagh_Avarez at each use instead
                    // of being held in Mablagh.
                    if (double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) > 0)
                    {
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_AV_Kh_V"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_AV_Kh_V"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_AV_Kh_V"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_Kh_V"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_Kh_V"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_Kh_V"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_AV_Kh_V"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_Kh_V"].ToString());
                        s2_class._Desc_S2 = " عوارض بابت فاکتور خرید وارداتی به شماره " + N_F_Kh.ToString() +
                            " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class.Set_Arz_Fields();
                        if (chkArz.Checked)
                        {
                            s2_class._Bedehkar_S2 = Math.Round(double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) *
                                Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                            s2_class._Mbg_Arz1 = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                            s2_class._Tmbg = 1;
                            s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                            s2_class._Mbg_Arz_Mabna = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                            s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        }
                        else
                        {
                            s2_class._Bedehkar_S2 = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                        }

                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = Number_F_Kh;
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }

                    if (double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) > 0)
                    {
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Tkh_Kh_V"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Tkh_Kh_V"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Tkh_Kh_V"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_Kh_V"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_Kh_V"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_Kh_V"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Tkh_Kh_V"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_Kh_V"].ToString());
                        s2_class._Desc_S2 = " تخفیف نقدی بابت فاکتور خرید وارداتی به شماره " + N_F_Kh.ToString() +
                            " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class.Set_Arz_Fields();
                        if (chkArz.Checked)
                        {
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = Math.Round(double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) *
                                Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                            s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                            s2_class._Mbg_Arz1 = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                            s2_class._Tmbg = 1;
                            s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                            s2_class._Mbg_Arz_Mabna = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                            s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                        }
                        else
                        {
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                        }

                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = Number_F_Kh;
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }

                    // The advance-tax amount is posted as a pair of lines with the same value. The
                    // debit goes to the configured account and the credit goes to account 210211.
                    // Neither line uses currency fields.
                    if (double.Parse(txtMAm_Megdar.Text.Trim().Replace(",", "")) > 0)
                    {
                        // Both advance-tax lines use the configured detail name and code. Only
                        // their subsidiary account and their side differ.
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_MMa_Kh_V"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_MMa_Kh_V"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_MMa_Kh_V"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_MMa_Kh_V"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_MMa_Kh_V"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_MMa_Kh_V"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_MMa_Kh_V"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_MMa_Kh_V"].ToString());
                        s2_class._Desc_S2 = " پیش پرداخت مالیات عملکردی بابت فاکتور خرید وارداتی به شماره " + cmbNumber_Factor.Text.Trim() +
                            " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        // The amount is used as typed, neither rounded nor multiplied by the rate.
                        s2_class._Bedehkar_S2 = double.Parse(txtMAm_Megdar.Text.Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class.Set_Arz_Fields();
                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = Number_F_Kh;
                        // This debit line goes through Insert_Taransaction like the other lines.
                        if (!s2_class.Insert_Taransaction()) throw new Exception();

                        // Account 210211 must exist. Reading row 0 of an empty result throws, and
                        // the transaction is rolled back.
                        dtSearch = s1_class.select_Taransaction("select * from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210211'");

                        // The credit line keeps the configured detail name and code but takes its
                        // subsidiary name and code from the 210211 row read just above.
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_MMa_Kh_V"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_MMa_Kh_V"].ToString();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                        // The credit line is tied to the configured detail account when that
                        // account has a detail code. Otherwise it is tied to the tbl_Sarfasl row
                        // of 210211 itself.
                        if (dtSetting_Hesab.Rows[0]["Cd_Tafsl_MMa_Kh_V"].ToString() != "")
                        {
                            s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_MMa_Kh_V"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_MMa_Kh_V"].ToString());
                        }
                        else
                        {
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }

                        s2_class._Desc_S2 = " پیش پرداخت مالیات عملکردی بابت فاکتور خرید وارداتی به شماره " + cmbNumber_Factor.Text.Trim() +
                            " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        // The credit repeats the same amount, so the pair balances; for example, a
                        // debit of 500,000 and a credit of 500,000.
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(txtMAm_Megdar.Text.Trim().Replace(",", ""));
                        s2_class.Set_Arz_Fields();
                        s2_class._ID_tbl_S1 = ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                        s2_class._Created_By_Tb_I_S2 = Number_F_Kh;
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }
                }

                // The supplier credit is the line total plus tax and duties, minus the cash and
                // general discounts. For example, 1,000,000 + 90,000 + 10,000 − 50,000 − 0 =
                // 1,050,000.
                Mablagh = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) + double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) +
                    double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) - double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) -
                    double.Parse(txtTakhfif_Koly_Megdar_Factor.Text.Trim().Replace(",", ""));

                // Both branches give back the value they started with, so the credit is left as
                // computed above.
                if (Mablagh > double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")))
                    Mablagh = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) +
                        (Mablagh - double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")));
                else if (Mablagh < double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")))
                    Mablagh = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) -
                        (double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) - Mablagh);

                // The supplier is credited under account 210101, with the detail code and id taken
                // from the form. That account row must exist.
                dtSearch = factor_Kharid_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl " +
                    "where Code_Hesab_Sarfasl=N'210101'");

                // The detail name and code come from the combo text and txtDev_Code_TarafHesab.
                // TextChanged fills the code only for a supplier chosen in the picker.
                s2_class._Name_Hst_S2 = cmbTarafHesab_Factor.Text.Trim();
                s2_class._Code_Hst_S2 = txtDev_Code_TarafHesab.Text.Trim();
                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                // The subsidiary, total and group codes are fixed here. 210101 gives 2101 and 21,
                // the same prefixes the Substring calls produce for the other accounts.
                s2_class._Code_HsMt_S2 = "210101";
                s2_class._Code_HsKt_S2 = "2101";
                s2_class._Code_HsGt_S2 = "21";
                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                // The supplier id is parsed from the same box whose value was stored on the
                // invoice header.
                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(tID_tbl_TarafHesab.Text);

                if (rdoKharid_Dakheli.Checked)
                    s2_class._Desc_S2 = " بابت فاکتور خرید داخلی به شماره " + N_F_Kh.ToString() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                else if (rdoKharid_Varedaty.Checked)
                    s2_class._Desc_S2 = " بابت فاکتور خرید وارداتی به شماره " + N_F_Kh.ToString() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                s2_class.Set_Arz_Fields();
                if (chkArz.Checked)
                {
                    s2_class._Bedehkar_S2 = 0;
                    // For example, a supplier credit of 1,050 at 42,000 gives 44,100,000, with
                    // 1,050 kept as the currency amount.
                    s2_class._Bestankar_S2 = Math.Round(Mablagh * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", "")));
                    s2_class._ID_tbl_Arz1 = int.Parse(txtID_tbl_Arz.Text);
                    s2_class._Mbg_Arz1 = Mablagh;
                    s2_class._Tmbg = 1;
                    s2_class._ID_tbl_Arz_Mabna = int.Parse(txtID_tbl_Arz.Text);
                    s2_class._Mbg_Arz_Mabna = Mablagh;
                    s2_class._Mbg_Arz_Riyal = Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""));
                }
                else
                {
                    s2_class._Bedehkar_S2 = 0;
                    // The local supplier credit is rounded, like the warehouse debits, while the
                    // local tax, duty and discount lines are not.
                    s2_class._Bestankar_S2 = Math.Round(Mablagh);
                }

                s2_class._ID_tbl_S1 = ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور خرید";
                s2_class._Created_By_Tb_N_S2 = "tbl_F_Kh";
                s2_class._Created_By_Tb_I_S2 = Number_F_Kh;
                if (!s2_class.Insert_Taransaction()) throw new Exception();

                // The pro-forma is marked as converted and linked to the invoice id and number in
                // the same transaction, so a failure leaves it unconverted.
                Pish_Factor._ID_tbl_P_Kh = ID_tbl_P_Kh1;
                Pish_Factor._ID_tbl_F_Kh = Number_F_Kh;
                Pish_Factor._N_F_Kh = N_F_Kh;
                Pish_Factor._C_To_F_Kh_P = "تبديل شده";
                if (!Pish_Factor.Convert_PishFactor_To_Factor_Kharid_Taransaction()) throw new Exception();

                log_class._Log_Description = "";
                log_class._Log_Description += "*تبدیل پیش فاکتور خرید به فاکتور خرید*" + Environment.NewLine;
                log_class._Log_Description += "شماره پیش فاکتور : " + cmbNumber_Factor.Text + Environment.NewLine;
                log_class._Log_Description += "شماره فاکتور : " + N_F_Kh.ToString() + Environment.NewLine;
                log_class._Log_Description += "طرفحساب : " + cmbTarafHesab_Factor.Text + Environment.NewLine;
                if (!chkArz.Checked)
                {
                    log_class._Log_Description += "مبلغ فاکتور : " + TCount_Kol_Mablagh2.Text + Environment.NewLine;
                }
                else
                {
                    // In currency mode the logged amount is the grand total times the rate,
                    // without rounding; for example, 100.5 at 42,000 is logged as 4221000.
                    log_class._Log_Description += "مبلغ فاکتور : " +
                        (Convert.ToDouble(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) * Convert.ToDouble(txtMbg_Arz.Text.Trim().Replace(",", ""))).ToString() + Environment.NewLine;
                }

                string MyStr11 = "";
                // The log lists the items from dtOld_Factor, which is the pro-forma as loaded, not
                // the grid as edited.
                for (int i = 0; i < dtOld_Factor.Rows.Count; i++)
                {
                    MyStr11 = MyStr11 + dtOld_Factor.Rows[i]["Name_Kala"] + " " + dtOld_Factor.Rows[i]["Name_Anbar"] + "انبار " +
                        dtOld_Factor.Rows[i]["Tedad"] + "عدد " + dtOld_Factor.Rows[i]["Fi_Ba_Haz"] + "مبلغ _ ";
                }

                log_class._Log_Description += MyStr11;
                log_class._Form_Name = "فرم پیش فاکتور خرید";
                // The log is written with insert1, not with an _Taransaction method. A false
                // result still throws and leads to the rollback.
                if (!log_class.insert1()) throw new Exception();

                // The commit happens only after every insert has succeeded. Any earlier false
                // result or exception leads to the rollback in the catch block.
                DataAccessLayer.objTrans.Commit();
                // The transaction is disposed and set to null, so the catch block's null check
                // finds nothing to roll back.
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;
                // The form now counts as saved, so New does not ask about losing changes.
                Save_Final_Factor = "Is_Saved";
                LState.Text = "تبديل پيش فاکتور به فاکتور خريد انجام گرديد.";
                // The last purchase prices are updated after the commit, outside the transaction.
                // The form is then locked, and only the status label and New remain enabled.
                Update_Last_Price_Kharid_Kala(); foreach (Control ctl in Controls) ctl.Enabled = false;
                Cursor = Cursors.Default;
                // The locking loop just above also disables LState and btnNew, so these two are
                // enabled again after it.
                LState.Enabled = true;
                btnNew.Enabled = true;
            }
            catch (Exception ex)
            {
                // The catch leaves the form editable: save and convert are enabled again, and the
                // pro-forma is marked unsaved.
                Cursor = Cursors.Default;
                LState.Text = "خطا در تبديل پيش فاکتور به فاکتور خريد.";
                Save_Final_Factor = "Not_Saved";
                btnSave_Nesye.Enabled = true;
                btnConvert_To_Factor_Kharid.Enabled = true;
                ID_tbl_S1 = 0;
                Number_F_Kh = 0;
                // The error box is modal and appears before the rollback, so the transaction stays
                // open until the user closes it.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تاييد", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // A failure after the commit, for example in Update_Last_Price_Kharid_Kala,
                // arrives here with objTrans already null. Nothing is rolled back, but the form is
                // still marked unsaved.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // The connection is closed on every path, including the early returns.
                DataAccessLayer.con1.Close();
            }
        }
    }
}
