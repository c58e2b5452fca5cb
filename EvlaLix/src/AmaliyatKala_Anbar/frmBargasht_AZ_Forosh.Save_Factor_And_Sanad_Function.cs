/*
 * Saves a return-from-sales invoice entered on this form and posts a draft accounting voucher for
 * it. After a chain of checks, it writes the invoice header, the item rows with a recomputed
 * running average cost, attachments, expense rows and waybill rows, then a voucher header with its
 * debit and credit lines, and a log entry. Shared form fields such as ID_tbl_FBB1,
 * Variable_ID_tbl_S1, Mablagh and Mablagh_Bahaye_Tamam_Shode carry values from step to step, so
 * the invoice id must exist before any child row and the voucher id before any voucher line.
 * Success ends in a commit of DataLayer.DataAccessLayer.objTrans, and failure ends in its
 * rollback.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;

namespace EvlaLix.AmaliyatKala_Anbar
{
public partial class frmBargasht_AZ_Forosh : Form
{
    /// <summary>
    /// Saves a sales-return invoice and posts its draft voucher in one shared transaction. It
    /// returns true only after the commit. Any failed insert throws, and the catch rolls everything
    /// back. Save_Final_Factor is left as "Is_Saved" only on the success path.
    /// </summary>
    private bool Save_Factor_And_Sanad_Function()
    {
        // result stays false on every path except the one that reaches the commit. The catch also
        // returns it, so it comes back true when an exception is raised after it was set, which
        // can only happen in the notification steps at the end.
        var result = false;
        // Everything sits inside this try, including the early validation returns, so the finally
        // always closes con1. Only thrown exceptions reach the catch. The plain return-false paths
        // do not run its rollback.
        try
        {
            // Each validation runs in turn and stops at the first failure. On failure the method
            // returns before anything is written to the database.
            if (!Check_Factor())
            {
                // This method only ever writes the two strings Not_Saved and Is_Saved into
                // Save_Final_Factor. Every failed check sets Not_Saved before leaving.
                Save_Final_Factor = "Not_Saved";
                return false;
            }

            // The checks run in a fixed order, and each one is called only if all earlier ones
            // passed. For example, when Check_TextBoxs fails, Check_Hesab_DarAmad,
            // Check_Validation_Hazine and Check_Validation_Barname are never called.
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

            // Check_Validation_Barname is the last of the five checks. Passing all five still
            // leaves the duplicate-number test and the payment floors below.
            if (!Check_Validation_Barname())
            {
                Save_Final_Factor = "Not_Saved";
                return false;
            }

            // Invoice numbers must be unique within the current fiscal year. On a clash a fresh
            // number is generated so the user can retry straight away.
            dtSearch = factor_Bargasht_AZ_Forosh_class.select(
                "select N_FBB from tbl_FBB where N_FBB=" + long.Parse(cmbNumber_Factor.Text.Trim()) +
                " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
            // The duplicate test runs before any write and uses the plain select, not a
            // _Taransaction call. long.Parse on the combo text throws for a blank or non-numeric
            // number, so that case reaches the catch and shows the exception text instead of the
            // duplicate message.
            if (dtSearch.Rows.Count > 0)
            {
                // The user is told the number is a duplicate before a new one is generated.
                MsgBox.ShowMessage(0, ".شماره فاکتور تکراری می باشد", "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign);
                // Create_Number_Factor is called before returning. The save itself is not retried
                // here, so the user has to start it again.
                Create_Number_Factor();
                Save_Final_Factor = "Not_Saved";
                return false;
            }


            // A linked payment (PA) or instalment (G1) record is a floor for the invoice total. The check
            // compares the stored amount against the grand total with its thousands separators
            // removed. These two early returns leave Save_Final_Factor unchanged.
            if (ID_tbl_PA != 0L)
            {
                // Rows[0] is read directly, so a PA id that has no row in the current fiscal year
                // throws and ends in the catch, which sets Save_Final_Factor to Not_Saved.
                dtSearch = kala_class.select("select J_PA from tbl_PA where ID_tbl_PA=" + ID_tbl_PA + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                // Example: J_PA of 5000000 against a grand total shown as 4,800,000 gives 5000000
                // > 4800000, so the message appears and false is returned. An equal total of
                // 5,000,000 passes, because only a strictly larger stored amount blocks the save.
                if (double.Parse(dtSearch.Rows[0]["J_PA"].ToString()) >
                    double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")))
                {
                    MsgBox.ShowMessage(0,
                        ".مبلغ فاکتور نمی تواند کمتر از مبلغ پرداخت تعیین شده برای فاکتور باشد", "خطا", "تایید",
                        "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);
                    return false;
                }
            }

            if (ID_tbl_G1 != 0L)
            {
                // Unlike the PA lookup, this query filters only by ID_tbl_G1 and not by fiscal
                // year. Rows[0] is again read directly.
                dtSearch = kala_class.select("select J_G1 from tbl_G1 where ID_tbl_G1=" + ID_tbl_G1);
                if (double.Parse(dtSearch.Rows[0]["J_G1"].ToString()) >
                    double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")))
                {
                    MsgBox.ShowMessage(0,
                        ".مبلغ فاکتور نمی تواند کمتر از مبلغ اقساط تعیین شده برای فاکتور باشد", "خطا", "تایید",
                        "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);
                    return false;
                }
            }


            // The header is filled from the form. Discount field Tkh_A is the sum of the per-row
            // item discounts plus the cash discount. For example, 1,200 in row discounts and 300
            // in cash discount gives 1500.
            factor_Bargasht_AZ_Forosh_class._Type_tbl_F = "tbl_FBB";
            // When neither radio button is checked, _Type_Bargasht_Forosh is not assigned here and
            // keeps whatever value the reused class object already held. The same if/else-if
            // choice on these two radio buttons picks every description built below.
            if (rdoBargasht_Forosh_Dakheli.Checked)
                factor_Bargasht_AZ_Forosh_class._Type_Bargasht_Forosh = "Bargasht_Forosh_Dakheli";
            else if (rdoBargasht_Forosh_Khareji.Checked)
                factor_Bargasht_AZ_Forosh_class._Type_Bargasht_Forosh = "Bargasht_Forosh_Khareji";
            // The number parsed here is the one already tested for duplicates. It is used again,
            // with the fiscal year, to read back the new invoice id.
            factor_Bargasht_AZ_Forosh_class._N_FBB = long.Parse(cmbNumber_Factor.Text.Trim());
            factor_Bargasht_AZ_Forosh_class._ID_tbl_TarafHesab = long.Parse(txtID_tbl_TarafHesab.Text.Trim());
            // This form always writes the partner branch, Tkh_K, Prsnt_Bzy and Sh_F_Taraf as fixed
            // zero or empty values.
            factor_Bargasht_AZ_Forosh_class._ID_tbl_Partner_Branch = 0L;
            // Thousands separators are removed before parsing, so a box showing 1,250,000 stores
            // 1250000. The cash discount is stored here on its own and again inside Tkh_A below.
            factor_Bargasht_AZ_Forosh_class._Tkh_N_FBB = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
            factor_Bargasht_AZ_Forosh_class._Tkh_K_FBB = 0.0;
            factor_Bargasht_AZ_Forosh_class._Tkh_A_FBB = double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
            factor_Bargasht_AZ_Forosh_class._JM_FBB = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));
            factor_Bargasht_AZ_Forosh_class._JAv_FBB = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
            factor_Bargasht_AZ_Forosh_class._J_Hz_FBB = double.Parse(txtHazine_Factor.Text.Trim().Replace(",", ""));
            // J_F is the grand total. The same text is parsed again as the voucher total J_S1, and
            // above it served as the floor for the PA and G1 amounts.
            factor_Bargasht_AZ_Forosh_class._J_F_FBB = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
            factor_Bargasht_AZ_Forosh_class._BG_FBB = double.Parse(TBagimande.Text.Trim().Replace(",", ""));
            factor_Bargasht_AZ_Forosh_class._J_Tedad_Asl_FBB = double.Parse(txtKol_Tedad_Asli.Text.Trim());
            factor_Bargasht_AZ_Forosh_class._J_Tedad_Fare_FBB = double.Parse(txtKol_Tedad_Farei.Text.Trim());
            // txtID_tbl_FF and txtID_tbl_TarafHesab_Bzy must hold numbers. An empty box makes
            // long.Parse throw, and the save ends in the catch. The marketer id stored here is
            // tested again near the end before Kasr_Darsad_Forosh_Bazaryab runs.
            factor_Bargasht_AZ_Forosh_class._ID_tbl_FF = long.Parse(txtID_tbl_FF.Text.Trim());
            factor_Bargasht_AZ_Forosh_class._ID_tbl_Bzy = long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim());
            factor_Bargasht_AZ_Forosh_class._Prsnt_Bzy = 0.0;
            factor_Bargasht_AZ_Forosh_class._Dc_FBB = txtDesc_Factor.Text.Trim();
            factor_Bargasht_AZ_Forosh_class._Sh_Sofa = txtShomare_Sofaresh.Text.Trim();
            factor_Bargasht_AZ_Forosh_class._Sh_R_Anb = txtShomare_Rasid_Anbar.Text.Trim();
            factor_Bargasht_AZ_Forosh_class._Sh_F_Taraf = "";
            // The invoice date is stored as the raw box text without trimming. The voucher header
            // reuses the same text as its date.
            factor_Bargasht_AZ_Forosh_class._Dt_FBB = txtDate_Factor.Text;
            // txtDate_Create must hold "date_time" with an underscore separator. Without one,
            // array[1] throws and the whole save is rolled back.
            var array = txtDate_Create.Text.Split('_');
            factor_Bargasht_AZ_Forosh_class._Dt_C_FBB = array[0];
            factor_Bargasht_AZ_Forosh_class._Tm_C_FBB = array[1];
            factor_Bargasht_AZ_Forosh_class._Conred_FBB = chkFactor_Controled.Checked;
            // PA, G1 and S1 links are always stored as 0 on insert. The voucher id is attached
            // later by Update_ID_tbl_S1_Taransaction, once the voucher exists.
            factor_Bargasht_AZ_Forosh_class._ID_tbl_PA = 0L;
            factor_Bargasht_AZ_Forosh_class._ID_tbl_G1 = 0L;
            factor_Bargasht_AZ_Forosh_class._ID_tbl_S1 = 0L;
            // Every new invoice is stored with the fixed not-printed label in IS_PR.
            factor_Bargasht_AZ_Forosh_class._IS_PR = "چاپ نشده";
            // The user id comes from the first row of dtPermissionUser. The voucher header and
            // every waybill row take the same value.
            factor_Bargasht_AZ_Forosh_class._ID_tbl_Users =
                int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

            // Insert_Taransaction reports failure by returning false. The bare throw turns that
            // into an exception so the catch rolls back. Its message is the default text of
            // System.Exception, and that is what the user then sees.
            if (!factor_Bargasht_AZ_Forosh_class.Insert_Taransaction()) throw new Exception();
            // The new invoice id is read back by number and fiscal year. Exactly one match is
            // required. Zero or several matches abort the save.
            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_FBB", "Select_ID_FBB",
                long.Parse(cmbNumber_Factor.Text.Trim()), GlobalVars.Global_ID_tbl_SalMaly, "",
                "frmBargasht_AZ_Forosh");
            // Trace: 0 rows throws here. 1 row stores the id in ID_tbl_FBB1. 2 rows skip the
            // assignment and throw on the next check, after which the catch sets ID_tbl_FBB1 to 0
            // anyway.
            if (!(dtSearch.Rows.Count > 0)) throw new Exception();
            if (dtSearch.Rows.Count == 1) ID_tbl_FBB1 = long.Parse(dtSearch.Rows[0]["ID_tbl_FBB"].ToString());
            if (dtSearch.Rows.Count > 1) throw new Exception();
            // Holds the cost of the returned goods across all rows. It is later credited to cost
            // of goods and debited per warehouse.
            Mablagh_Bahaye_Tamam_Shode = 0.0;
            // Each grid row becomes one item record. Tedad_Radif_Str[i] must hold the quantity for
            // the same row index as DgFactor.
            for (var i = 0; i < DgFactor.Rows.Count; i++)
            {
                // Aglam_Factor_class is one object reused for every row. Set_Arz_Fields is called
                // first, and then every field the insert takes is assigned again. A field not
                // assigned in this loop keeps what it held after the previous row, unless
                // Set_Arz_Fields resets it.
                Aglam_Factor_class.Set_Arz_Fields();
                // Cells are read by column name and row index. A cell whose Value is null throws
                // on ToString, which ends the save in the catch with a rollback.
                Aglam_Factor_class._ID_tbl_Kala = long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString().Trim());
                Aglam_Factor_class._ID_tbl_Anbar = int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString().Trim());
                Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(DgFactor["ID_tblVahede_Kala", i].Value.ToString().Trim());
                // Tedad_Radif_Str is indexed by grid row and used as a number: the cost
                // calculations below multiply it by prices. It must have at least as many entries
                // as DgFactor has rows.
                Aglam_Factor_class._Tedad = Tedad_Radif_Str[i];
                // Fi_Bed_Haz is rounded to a whole number, while Fi_Ba_Takh and Fi_Ba_Haz keep
                // their fractions. Math.Round rounds halves to the even neighbour, so 1234.6
                // becomes 1235 and 2.5 becomes 2.
                Aglam_Factor_class._Fi_Bed_Haz = Math.Round(double.Parse(
                    DgFactor["Fi_Bed_Haz", i].Value.ToString().Trim().Replace(",", "")));
                Aglam_Factor_class._Fi_Ba_Takh =
                    double.Parse(DgFactor["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""));
                Aglam_Factor_class._Fi_Ba_Haz =
                    double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                Aglam_Factor_class._M_T_Radf_K = Math.Round(double.Parse(
                    DgFactor["Takhfif_Radif_Megdar_Kala", i].Value.ToString().Trim().Replace(",", "")));
                // The row discount percentage is parsed as shown and not rounded, while the
                // discount amount just above is rounded.
                Aglam_Factor_class._D_T_Radf_K =
                    double.Parse(DgFactor["Takhfif_Radif_Darsad_Kala", i].Value.ToString().Trim());
                // The second discount pair and the three Sadere fields are always zero on a
                // return.
                Aglam_Factor_class._M_T_Radf_K2 = 0.0;
                Aglam_Factor_class._D_T_Radf_K2 = 0.0;
                // MA_Radf_K, AV_Radf_K and M_AV_Radf_K are rounded to whole numbers before being
                // stored, like the net amount M_KHLS below.
                Aglam_Factor_class._MA_Radf_K = Math.Round(double.Parse(DgFactor["MA_Radf_K", i].Value.ToString().Trim()));
                Aglam_Factor_class._AV_Radf_K = Math.Round(double.Parse(DgFactor["AV_Radf_K", i].Value.ToString().Trim()));
                Aglam_Factor_class._M_AV_Radf_K = Math.Round(double.Parse(DgFactor["M_AV_Radf_K", i].Value.ToString().Trim()));
                Aglam_Factor_class._V_Asl = double.Parse(DgFactor["V_Asl", i].Value.ToString().Trim());
                Aglam_Factor_class._V_Fare = double.Parse(DgFactor["V_Fare", i].Value.ToString().Trim());
                Aglam_Factor_class._M_KHLS = Math.Round(double.Parse(
                    DgFactor["Mablagh_Khales_Radif", i].Value.ToString().Trim().Replace(",", "")));
                Aglam_Factor_class._Tedad_Sadere = 0.0;
                Aglam_Factor_class._Fi_Sadere = 0.0;
                Aglam_Factor_class._Mablagh_Sadere = 0.0;
                // The item's last cost is looked up first in the running cost history and then in
                // its opening balance for the year. Which source is found decides how the new
                // average is computed.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala",
                    GlobalVars.Global_ID_tbl_SalMaly,
                    long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString().Trim()), 0L, "", "frmBargasht_AZ_Forosh");
                // Both lookups always run, even when the first one already returned a row. The
                // opening-balance result in dtSearch1 is used only when the cost history in
                // dtSearch is empty.
                dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala",
                    "Select_Last_Bah_Kala_From_Eftetahye", GlobalVars.Global_ID_tbl_SalMaly,
                    long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString().Trim()), 0L, "", "frmBargasht_AZ_Forosh");
                // The item has no cost history and no opening balance. The stock is valued at the
                // row's unit price. For example, 4 units at 2,500 gives a balance and a cost of
                // 10000.
                if (dtSearch.Rows.Count <= 0 && !(dtSearch1.Rows.Count > 0))
                {
                    Aglam_Factor_class._Mnd_Megdar = Tedad_Radif_Str[i];
                    Aglam_Factor_class._Mnd_Fi =
                        double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                    // Only the amount is rounded, and Mnd_Fi keeps the raw row price. For example,
                    // 3 units at 1,333.5 give a price of 1333.5 and an amount of 4000, because
                    // 4000.5 rounds to even.
                    Aglam_Factor_class._Mnd_Mablagh = Math.Round(Tedad_Radif_Str[i] *
                                                                 double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString()
                                                                     .Trim().Replace(",", "")));
                    // The same product is computed and rounded three times, so the balance amount,
                    // the running total and the grid cell agree on this path.
                    Mablagh_Bahaye_Tamam_Shode += Math.Round(Tedad_Radif_Str[i] *
                                                             double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString()
                                                                 .Trim().Replace(",", "")));
                    DgFactor["Mablagh_Bah_Radif", i].Value = Math.Round(Tedad_Radif_Str[i] *
                                                                        double.Parse(DgFactor["Fi_Ba_Haz", i].Value
                                                                            .ToString().Trim().Replace(",", "")));
                }
                else
                {
                    // When both sources have data, the cost history wins and the opening balance
                    // is ignored.
                    if (dtSearch.Rows.Count > 0)
                    {
                        // This is the weighted average over the existing stock plus the returned
                        // units, priced at the previous average Mnd_Fi. For example, 10 units
                        // worth 50,000 at 5,000, plus a return of 2, gives (50000+2*5000)/12 =
                        // 5000.
                        Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) +
                                                         Tedad_Radif_Str[i];
                        // An existing quantity of zero or less would make the average meaningless.
                        // In that case the row price is used.
                        if (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) > 0.0)
                            Aglam_Factor_class._Mnd_Fi = (double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) +
                                                          Tedad_Radif_Str[i] *
                                                          double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString())) /
                                                         (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) +
                                                          Tedad_Radif_Str[i]);
                        else
                            Aglam_Factor_class._Mnd_Fi =
                                double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                        // The stored balance amount adds the returned units at the old average. It
                        // does not use the new average.
                        Aglam_Factor_class._Mnd_Mablagh =
                            Math.Round(double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + Tedad_Radif_Str[i] *
                                double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                        // The row's cost of goods is quantity times the new average. The same
                        // figure is written back to the grid for the later warehouse totals.
                        Mablagh_Bahaye_Tamam_Shode += Math.Round(Tedad_Radif_Str[i] * Aglam_Factor_class._Mnd_Fi);
                        // Example of the zero-stock fallback: an existing Mnd_Megdar of -3 with a
                        // return of 5 gives a new quantity of 2 and a price equal to the row's
                        // Fi_Ba_Haz. The amount still adds 5 units at the old Mnd_Fi, and the row
                        // cost uses the row price.
                        DgFactor["Mablagh_Bah_Radif", i].Value =
                            Math.Round(Tedad_Radif_Str[i] * Aglam_Factor_class._Mnd_Fi);
                    }
                    else if (dtSearch1.Rows.Count > 0)
                    {
                        // Opening-balance path. Both terms in the average use Last_Bah_Tam_Kala.
                        // The balance amount, however, starts from Mnd_Mablagh of the same row.
                        Aglam_Factor_class._Mnd_Megdar =
                            double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + Tedad_Radif_Str[i];
                        // Both terms use the same Last_Bah_Tam_Kala, so the result equals that
                        // price whenever the divisor is not zero. For example, 8 units plus a
                        // return of 2 at 3,000 give (24000 + 6000) / 10 = 3000. When Avl_Td_Kala
                        // plus the returned quantity is zero, the double division yields NaN
                        // rather than throwing.
                        Aglam_Factor_class._Mnd_Fi = (double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) *
                                                      double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()) +
                                                      Tedad_Radif_Str[i] *
                                                      double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString())) /
                                                     (double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) +
                                                      Tedad_Radif_Str[i]);
                        // Example: an opening row with Mnd_Mablagh 24000 and a return of 2 at
                        // 3,000 gives 24000 + 6000 = 30000 before rounding.
                        Aglam_Factor_class._Mnd_Mablagh =
                            Math.Round(double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) + Tedad_Radif_Str[i] *
                                double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                        // On this path the row cost is quantity times the new average, which here
                        // is just Last_Bah_Tam_Kala. For example, 2 × 3000 = 6000.
                        Mablagh_Bahaye_Tamam_Shode += Math.Round(Tedad_Radif_Str[i] * Aglam_Factor_class._Mnd_Fi);
                        DgFactor["Mablagh_Bah_Radif", i].Value =
                            Math.Round(Tedad_Radif_Str[i] * Aglam_Factor_class._Mnd_Fi);
                    }
                }

                // Each item row is tied to the invoice through ID_tbl_FBB1, which is why the
                // header had to be inserted and read back first.
                Aglam_Factor_class._ID_tbl_F = ID_tbl_FBB1;
                Aglam_Factor_class._Type_tbl_F = "tbl_FBB";
                Aglam_Factor_class._Spnd_tbl_F = false;
                if (!Aglam_Factor_class.Insert_Taransaction()) throw new Exception();
                // The Last_ID_tbl_F_Aglm call is made with this invoice id and the fiscal year,
                // and the ID_tbl_F_Aglm in its first row is taken. Rows[0] is read directly, so an
                // empty result throws and rolls the save back.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_FBB", "Last_ID_tbl_F_Aglm",
                    ID_tbl_FBB1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmBargasht_AZ_Forosh");
                // The new item-row id is copied back into the grid so later code on this form can
                // refer to the saved row.
                DgFactor["ID_tbl_F_Aglm", i].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm"].ToString();
            }

            // num stays 0 when there are no attachments. It is used only as the loop bound.
            var num = 0;
            // Attachments are optional. When dtPeyvast_Factors is null, none are stored.
            if (GlobalVars.dtPeyvast_Factors != null)
            {
                num = GlobalVars.dtPeyvast_Factors.Rows.Count;
                for (var i = 0; i < num; i++)
                {
                    // Each attachment row must carry Desc_Files_F, Extention_Files_F and
                    // Byte_Files_F. The byte column is cast straight to byte[], so a DBNull value
                    // there throws InvalidCastException and the whole save is rolled back.
                    files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                    files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                    files_F_class._Byte_Files_F = (byte[])GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];
                    // Attachments point at the invoice with the same ID_tbl_F and Type_tbl_F pair
                    // that the item rows use.
                    files_F_class._ID_tbl_F = ID_tbl_FBB1;
                    files_F_class._Type_tbl_F = "tbl_FBB";
                    if (!files_F_class.insert_Taransaction()) throw new Exception();
                }
            }

            // Voucher number: take the year's highest Number_S1 plus one. In an empty year start
            // at 2. Retry while that number already exists.
            Mablagh = 0.0;
            // num2 ends up as the voucher number and is written into the header later as
            // _Number_S1.
            long num2 = 0L;
            // The for loop on num3 acts as a do-while: it runs once and repeats only while the
            // candidate number already exists. Trace: a highest Number_S1 of 57 gives 58, and if
            // no row has 58, num3 becomes 0 and the loop ends.
            for (var num3 = 1; num3 == 1;)
            {
                dtSearch =
                    s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" +
                                                 GlobalVars.Global_ID_tbl_SalMaly);
                // MAX over a year with no vouchers still returns one row whose value is NULL, and
                // ToString turns that into an empty string. That is why the test checks for "" and
                // not only the row count.
                if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                    num2 = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1L;
                else
                    num2 = 2L;
                // Like the MAX query, the existence check is limited to the current fiscal year.
                dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + num2 +
                                                        " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                if (dtSearch.Rows.Count > 0)
                    num3 = 1;
                else
                    num3 = 0;
            }

            // The voucher id comes from a database sequence for the fiscal year. Any value already
            // used in tbl_S1 is skipped. If the sequence returns no row, the save stops without
            // posting.
            for (var num3 = 1; num3 == 1;)
            {
                // The sequence name is built from the fiscal year id, so each year uses its own
                // sequence. A year id of 7 gives Seq_ID_tbl_S1_7.
                var text = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly;
                // Each NEXT VALUE FOR call consumes a value from the sequence, so a value skipped
                // by this loop is not handed out again.
                dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + text + " AS Last_ID_tbl_S1");
                if (dtSearch.Rows.Count > 0)
                {
                    // The candidate is kept in the form field Variable_ID_tbl_S1 and is checked
                    // against tbl_S1 in the same fiscal year before it is accepted.
                    Variable_ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                    dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" +
                                                            Variable_ID_tbl_S1 + " AND ID_tbl_SalMaly=" +
                                                            GlobalVars.Global_ID_tbl_SalMaly);
                    if (dtSearch.Rows.Count > 0)
                    {
                        num3 = 1;
                        // A taken id is cleared to 0, and the loop asks the sequence for the next
                        // one.
                        Variable_ID_tbl_S1 = 0L;
                    }
                    else
                    {
                        num3 = 0;
                    }
                }
                else
                {
                    // The failure message is shown and false is returned from inside the try, so
                    // the finally still closes con1.
                    MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);
                    return false;
                }
            }

            // The voucher id is shown on the form before any voucher rows are written.
            txtAtf_Sanad.Text = Variable_ID_tbl_S1.ToString();

            // The voucher header pairs the sequence id with the number from the MAX loop. These
            // are two separate values, and the invoice link and every voucher line refer to the
            // id, not the number.
            s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
            s1_class._Number_S1 = num2;
            // The voucher date is the invoice date text, while its time is the current clock time.
            // The creation date and time below come from txtDate_Create instead.
            s1_class._Date_S1 = txtDate_Factor.Text;
            // The format is 24-hour, so five past two in the afternoon with 9 seconds is stored as
            // 14:05:09.
            s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
            // As with the invoice type, no description is assigned here when neither radio button
            // is checked.
            if (rdoBargasht_Forosh_Dakheli.Checked)
                s1_class._Desc_S1 = " بابت فاکتور برگشت از فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
            else if (rdoBargasht_Forosh_Khareji.Checked)
                s1_class._Desc_S1 = " بابت فاکتور برگشت از فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() +
                                    " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
            // Type_ES1 and Type_S1 are fixed values for every voucher this form creates.
            s1_class._Type_ES1 = "Sayer";
            s1_class._Type_S1 = "سایر سیستم ها";
            // The voucher is created as a draft ("موقت"). Its total equals the invoice grand
            // total.
            s1_class._Vazyat_S1 = "موقت";
            s1_class._J_S1 = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
            // array is the same split of txtDate_Create used for the invoice, so the invoice and
            // the voucher get identical creation stamps.
            s1_class._Date_C_S1 = array[0];
            s1_class._Time_C_S1 = array[1];
            s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            // The header is inserted before the invoice link and before any voucher line, since
            // all of them carry Variable_ID_tbl_S1.
            if (!s1_class.Insert_Taransaction()) throw new Exception();
            // The invoice is linked to its voucher only after the voucher header is inserted.
            factor_Bargasht_AZ_Forosh_class._ID_tbl_FBB = ID_tbl_FBB1;
            // Only the two ids are set before the update call. The reused class object still holds
            // every other header value assigned above.
            factor_Bargasht_AZ_Forosh_class._ID_tbl_S1 = Variable_ID_tbl_S1;
            if (!factor_Bargasht_AZ_Forosh_class.Update_ID_tbl_S1_Taransaction()) throw new Exception();
            // The domestic and foreign branches post the same set of lines. Each branch reads its
            // account settings from columns ending in _D or _V. Account codes are cut to 4 and 2
            // characters for the parent levels, so every configured code must be at least 4
            // characters long.
            if (rdoBargasht_Forosh_Dakheli.Checked)
            {
                // s2_class is one object reused for every voucher line in this method. Each block
                // assigns every field it needs before its insert. A block copied from here must
                // set all of them, or it will post values left over from the previous line.
                s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_BF_D"].ToString();
                s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_BF_D"].ToString();
                s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_BF_D"].ToString();
                s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_BF_D"].ToString();
                // Example: a moen code of 610101 gives 6101 for Code_HsKt and 61 for Code_HsGt.
                s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_BF_D"].ToString().Substring(0, 4);
                s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_BF_D"].ToString().Substring(0, 2);
                s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_BF_D"].ToString();
                // dtSetting_Hesab must have a row with a numeric ID_tbl_Hesab_BF_D. Otherwise
                // Rows[0] or long.Parse throws and the save rolls back.
                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_BF_D"].ToString());
                s2_class._Desc_S2 = " بابت فاکتور برگشت از فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                // Sales returns are debited with the net item amount.
                s2_class._Bedehkar_S2 = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                // This first line is always posted in the domestic branch, even when
                // txtMablagh_Koll is zero. Only the later lines are skipped on a zero amount.
                s2_class._Bestankar_S2 = 0.0;
                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                if (!s2_class.Insert_Taransaction()) throw new Exception();
                // The tax debit combines invoice tax, expense tax borne by the company and freight
                // revenue tax. The line is skipped when that sum is zero.
                Mablagh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) +
                          (double.Parse(txtMaliyat_Hazine_ByCompany.Text.Trim().Replace(",", "")) + 
                          double.Parse(txtMbg_Maliyat_Bahaye_DarAmad_Barname.Text.Trim().Replace(",", "")));
                if (Mablagh > 0.0)
                {
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Mal_F_D"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Mal_F_D"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Mal_F_D"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString();
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_F_D"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 =
                        long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_D"].ToString());
                    s2_class._Desc_S2 = " مالیات بابت فاکتور برگشت از فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    // Mablagh is a form field used here as scratch. It holds the combined tax sum
                    // only until the levy amount overwrites it below.
                    s2_class._Bedehkar_S2 = Mablagh;
                    s2_class._Bestankar_S2 = 0.0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                    if (!s2_class.Insert_Taransaction()) throw new Exception();
                }

                // Example: levies of 0 skip the next line entirely, while 12,500 posts a debit of
                // 12500 to the _AV_F_D account.
                Mablagh = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                if (Mablagh > 0.0)
                {
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_AV_F_D"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_AV_F_D"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_AV_F_D"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_F_D"].ToString();
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_F_D"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_F_D"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_AV_F_D"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 =
                        long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_F_D"].ToString());
                    s2_class._Desc_S2 = " عوارض بابت فاکتور برگشت از فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = Mablagh;
                    s2_class._Bestankar_S2 = 0.0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                    if (!s2_class.Insert_Taransaction()) throw new Exception();
                }

                // A cash discount is credited back on a return. The line is written only when the
                // discount is positive.
                if (double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) > 0.0)
                {
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Tkh_F_D"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Tkh_F_D"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Tkh_F_D"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_D"].ToString();
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_D"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_D"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Tkh_F_D"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 =
                        long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_F_D"].ToString());
                    s2_class._Desc_S2 = " تخفیف نقدی بابت فاکتور برگشت از فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    // The cash discount goes on the credit side, opposite the sales-return and tax
                    // debits above.
                    s2_class._Bedehkar_S2 = 0.0;
                    s2_class._Bestankar_S2 =
                        double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                    if (!s2_class.Insert_Taransaction()) throw new Exception();
                }

                // The cost-of-goods line is posted only when the setting is on. The matching
                // warehouse debits further down use the same flag, so the two sides stay balanced.
                if (Convert.ToBoolean(dtSetting_Hesab.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                {
                    // Mablagh_Bahaye_Tamam_Shode was filled by the item loop and is zero when
                    // DgFactor has no rows. A zero credit is still posted when the setting is on.
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Bah_F_D"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Bah_F_D"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Bah_F_D"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_D"].ToString();
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_D"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_D"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Bah_F_D"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 =
                        long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_D"].ToString());
                    s2_class._Desc_S2 = " بهای تمام شده کالای فروش رفته داخلی به شماره فاکتور " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0.0;
                    // Each row cost added to the total was already rounded, so rounding the total
                    // again changes nothing. For example, 10000 + 12001 posts 22001.
                    s2_class._Bestankar_S2 = Math.Round(Mablagh_Bahaye_Tamam_Shode);
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                    if (!s2_class.Insert_Taransaction()) throw new Exception();
                }
            }
            else if (rdoBargasht_Forosh_Khareji.Checked)
            {
                // The foreign branch posts the same five lines as the domestic one but reads the
                // _V settings columns. The two branches differ only in account settings and
                // description text.
                s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_BF_V"].ToString();
                s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_BF_V"].ToString();
                s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_BF_V"].ToString();
                s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_BF_V"].ToString();
                s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_BF_V"].ToString().Substring(0, 4);
                s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_BF_V"].ToString().Substring(0, 2);
                s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_BF_V"].ToString();
                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_BF_V"].ToString());
                s2_class._Desc_S2 = " بابت فاکتور برگشت از فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                // As in the domestic branch, this sales-return debit is posted even when the
                // amount is zero.
                s2_class._Bedehkar_S2 = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                s2_class._Bestankar_S2 = 0.0;
                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                if (!s2_class.Insert_Taransaction()) throw new Exception();
                // The tax debit again adds invoice tax, expense tax borne by the company and
                // freight revenue tax. For example, 90,000 + 9,000 + 1,800 gives 100800.
                Mablagh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) +
                          (double.Parse(txtMaliyat_Hazine_ByCompany.Text.Trim().Replace(",", "")) +
                          double.Parse(txtMbg_Maliyat_Bahaye_DarAmad_Barname.Text.Trim().Replace(",", "")));
                if (Mablagh > 0.0)
                {
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Mal_F_V"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Mal_F_V"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Mal_F_V"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString();
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_F_V"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 =
                        long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_V"].ToString());
                    s2_class._Desc_S2 = " مالیات بابت فاکتور برگشت از فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = Mablagh;
                    s2_class._Bestankar_S2 = 0.0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                    if (!s2_class.Insert_Taransaction()) throw new Exception();
                }

                // Mablagh is overwritten with the levy amount, and a value of 0 or less posts
                // nothing.
                Mablagh = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                if (Mablagh > 0.0)
                {
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_AV_F_V"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_AV_F_V"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_AV_F_V"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_F_V"].ToString();
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_F_V"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_F_V"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_AV_F_V"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 =
                        long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_F_V"].ToString());
                    s2_class._Desc_S2 = " عوارض بابت فاکتور برگشت از فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = Mablagh;
                    s2_class._Bestankar_S2 = 0.0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                    if (!s2_class.Insert_Taransaction()) throw new Exception();
                }

                // The cash discount is parsed again from the text box, not taken from the invoice
                // header object. It is credited only when it is above zero.
                if (double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) > 0.0)
                {
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Tkh_F_V"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Tkh_F_V"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Tkh_F_V"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_V"].ToString();
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_V"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_V"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Tkh_F_V"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 =
                        long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_F_V"].ToString());
                    s2_class._Desc_S2 = " تخفيفات بابت فاکتور برگشت از فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0.0;
                    s2_class._Bestankar_S2 =
                        double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                    if (!s2_class.Insert_Taransaction()) throw new Exception();
                }

                // The same setting flag gates the warehouse debits after this branch, so turning
                // it off removes both sides together.
                if (Convert.ToBoolean(dtSetting_Hesab.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                {
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Bah_F_V"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Bah_F_V"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Bah_F_V"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_V"].ToString();
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_V"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_V"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Bah_F_V"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 =
                        long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_V"].ToString());
                    s2_class._Desc_S2 = " بهای تمام شده کالای فروش رفته خارجی به شماره فاکتور " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0.0;
                    s2_class._Bestankar_S2 = Math.Round(Mablagh_Bahaye_Tamam_Shode);
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                    if (!s2_class.Insert_Taransaction()) throw new Exception();
                }
            }

            // The cost is debited once per warehouse, summed over all rows that share that
            // warehouse. The "Mogayese_Shode_Ast" cell marks a row as already counted, so every
            // cell must start as "False". Otherwise the row is skipped.
            if (Convert.ToBoolean(dtSetting_Hesab.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                for (var i = 0; i < DgFactor.Rows.Count; i++)
                {
                    // Mablagh is reset for each outer row, because it collects that row's
                    // warehouse total.
                    Mablagh = 0.0;
                    // The inner scan starts at the outer row, so earlier rows have already been
                    // counted. Example with warehouses A, B, A and costs 100, 200, 300: row 0 sums
                    // rows 0 and 2 into 400 and marks both, row 1 gives 200, and row 2 is already
                    // marked and gives 0, so two lines are posted.
                    for (var aza = i; aza < DgFactor.Rows.Count; aza++)
                        if (int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString()) ==
                            int.Parse(DgFactor["ID_tbl_Anbar", aza].Value.ToString()) &&
                            DgFactor["Mogayese_Shode_Ast", aza].Value.ToString() == "False")
                        {
                            // The mark is written into the grid itself, so after a save every
                            // visited row's cell reads True.
                            DgFactor["Mogayese_Shode_Ast", aza].Value = "True";
                            // Mablagh_Bah_Radif was written for each row by the item loop above,
                            // which is why this block has to come after it.
                            Mablagh += Math.Round(double.Parse(DgFactor["Mablagh_Bah_Radif", aza].Value.ToString().Trim()
                                .Replace(",", "")));
                        }

                    // A warehouse whose rows have already been counted totals 0, so no line is
                    // written for it.
                    if (Math.Round(Mablagh) > 0.0)
                    {
                        // The warehouse row is joined to tbl_Sarfasl by its moein code to get the
                        // account name. Rows[0] is read directly, so a warehouse without a
                        // matching chart-of-accounts row throws and rolls the save back.
                        dtSearch = s1_class.select_Taransaction(
                            "select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar \r\n                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl\r\n                                              where ID_tbl_Anbar=" +
                            int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString()));
                        // The detail level of this line is the warehouse itself, named and coded
                        // from tbl_Anbar.
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString()
                            .Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString()
                            .Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                        if (rdoBargasht_Forosh_Dakheli.Checked)
                            s2_class._Desc_S2 = " بابت فاکتور برگشت از فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + "- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoBargasht_Forosh_Khareji.Checked)
                            s2_class._Desc_S2 = " بابت فاکتور برگشت از فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() +
                                                "- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        // The per-warehouse debits add up to the same rounded row costs that make
                        // up the cost-of-goods credit, so the two sides match.
                        s2_class._Bedehkar_S2 = Math.Round(Mablagh);
                        s2_class._Bestankar_S2 = 0.0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }
                }

            // The customer credit is item amount plus tax plus levies minus cash discount. Both
            // adjustments against the grand total give back the same value, so Mablagh is left
            // unchanged.
            Mablagh = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) +
                      double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) +
                      double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) -
                      double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
            // Trace: with an item amount of 1,000,000, tax of 90,000, levies of 10,000 and no cash
            // discount, Mablagh is 1100000. Against a grand total of 1,150,000 the else branch
            // computes 1150000 − 50000, which is 1100000 again.
            if (Mablagh > double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")))
                Mablagh = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) +
                          (Mablagh - double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")));
            else if (Mablagh < double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")))
                Mablagh = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) -
                          (double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) - Mablagh);
            // The customer line always uses the fixed receivables account 110301. The lookup must
            // return a row, or the save is rolled back.
            dtSearch = factor_Bargasht_AZ_Forosh_class.select_Taransaction(
                "select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'");
            // The customer line uses the party shown in cmbTarafHesab_Factor as its detail level,
            // with txtDev_Code_TarafHesab as the detail code.
            s2_class._Name_Hst_S2 = cmbTarafHesab_Factor.Text.Trim();
            s2_class._Code_Hst_S2 = txtDev_Code_TarafHesab.Text.Trim();
            // The tbl_Sarfasl lookup supplies only the account name. The three codes below are
            // fixed text.
            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
            s2_class._Code_HsMt_S2 = "110301";
            s2_class._Code_HsKt_S2 = "1103";
            s2_class._Code_HsGt_S2 = "11";
            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
            if (rdoBargasht_Forosh_Dakheli.Checked)
                s2_class._Desc_S2 = " بابت فاکتور برگشت از فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
            else if (rdoBargasht_Forosh_Khareji.Checked)
                s2_class._Desc_S2 = " بابت فاکتور برگشت از فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
            s2_class._Bedehkar_S2 = 0.0;
            // The credit is rounded to a whole amount. For example, 1100000.4 posts 1100000.
            s2_class._Bestankar_S2 = Math.Round(Mablagh);
            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
            s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
            s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
            if (!s2_class.Insert_Taransaction()) throw new Exception();

            // The marketer commission is deducted only when a marketer id is set and is not zero.
            if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && txtID_tbl_TarafHesab_Bzy.Text.Trim() != "0" &&
                long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()) != 0L)
                if (!Kasr_Darsad_Forosh_Bazaryab()) throw new Exception();
            // An expense row is stored only when its amount is positive and one of its payers is
            // ticked. A null cell counts as not ticked.
            for (var i = 0; i < DGHazine.Rows.Count; i++)
            {
                // Example: a row with P_Sh ticked and an amount of 0 is skipped, and so is a row
                // with an amount of 500 but neither payer ticked. The null checks come first, so
                // ToString is never called here on an empty checkbox cell.
                if (((DGHazine["P_Sh_Haz_Fact", i].Value != null &&
                      Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", i].Value.ToString())) ||
                     (DGHazine["P_User_Haz_Fact", i].Value != null &&
                      Convert.ToBoolean(DGHazine["P_User_Haz_Fact", i].Value.ToString()))) &&
                    double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", "")) > 0.0)
                {
                    // The debit codes are copied from the grid first and may be replaced below
                    // after the account lookup.
                    hazine_Fact_class._Cd_Moen_Bed_Haz_Fact = DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString();
                    hazine_Fact_class._Cd_Tafsl_Bed_Haz_Fact = DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString();
                    // Single quotes in the code are doubled so the value stays inside the N'...'
                    // literal. Rows[0] is read directly, so a code with no tbl_Sarfasl row throws
                    // and rolls back.
                    dtSearch = hazine_Fact_class.select_Taransaction(
                        "select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                        DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");
                    // When an account does not accept a detail level (Tafsir_Pazir false), the
                    // detail code is cleared. The entry then points at the chart-of-accounts row
                    // itself.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        hazine_Fact_class._Cd_Tafsl_Bed_Haz_Fact = "";
                        hazine_Fact_class._Name_tbl_Hesab_Bed_Haz_Fact = "tbl_Sarfasl";
                        hazine_Fact_class._ID_tbl_Hesab_Bed_Haz_Fact =
                            long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        // Accounts that accept a detail level keep the table name and id chosen in
                        // the grid.
                        hazine_Fact_class._Name_tbl_Hesab_Bed_Haz_Fact =
                            DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString();
                        hazine_Fact_class._ID_tbl_Hesab_Bed_Haz_Fact =
                            long.Parse(DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString());
                    }

                    // The payer flags are stored as evaluated, so a null cell becomes false.
                    hazine_Fact_class._P_User_Haz_Fact = DGHazine["P_User_Haz_Fact", i].Value != null &&
                        Convert.ToBoolean(DGHazine["P_User_Haz_Fact", i].Value.ToString());
                    hazine_Fact_class._P_Sh_Haz_Fact = DGHazine["P_Sh_Haz_Fact", i].Value != null &&
                        Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", i].Value.ToString());
                    hazine_Fact_class._M_Haz_Fact =
                        double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", ""));
                    // This form always stores the _Az amounts of the expense, its tax and its levy
                    // as zero.
                    hazine_Fact_class._M_Haz_Fact_Az = 0.0;
                    hazine_Fact_class._D_Maliyat_Radif =
                        double.Parse(DGHazine["D_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", ""));
                    hazine_Fact_class._M_Maliyat_Radif =
                        double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", ""));
                    hazine_Fact_class._M_Maliyat_Radif_Az = 0.0;
                    hazine_Fact_class._D_Avarez_Radif =
                        double.Parse(DGHazine["D_Avarez_Radif", i].Value.ToString().Trim().Replace(",", ""));
                    hazine_Fact_class._M_Avarez_Radif =
                        double.Parse(DGHazine["M_Avarez_Radif", i].Value.ToString().Trim().Replace(",", ""));
                    hazine_Fact_class._M_Avarez_Radif_Az = 0.0;
                    // The credit side is cleared first because hazine_Fact_class is reused for
                    // every row. Without this, a row with no credit account would keep the
                    // previous row's credit values.
                    hazine_Fact_class._Cd_Moen_Bes_Haz_Fact = "";
                    hazine_Fact_class._Cd_Tafsl_Bes_Haz_Fact = "";
                    hazine_Fact_class._Name_tbl_Hesab_Bes_Haz_Fact = "";
                    hazine_Fact_class._ID_tbl_Hesab_Bes_Haz_Fact = 0L;
                    // The credit side of an expense is optional. It stays empty unless both a
                    // table name and a non-zero id are given.
                    if (DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() != "" &&
                        DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() != "0")
                    {
                        hazine_Fact_class._Cd_Moen_Bes_Haz_Fact = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString();
                        hazine_Fact_class._Cd_Tafsl_Bes_Haz_Fact = DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString();
                        dtSearch = hazine_Fact_class.select_Taransaction(
                            "select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                            DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            hazine_Fact_class._Cd_Tafsl_Bes_Haz_Fact = "";
                            hazine_Fact_class._Name_tbl_Hesab_Bes_Haz_Fact = "tbl_Sarfasl";
                            hazine_Fact_class._ID_tbl_Hesab_Bes_Haz_Fact =
                                long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            hazine_Fact_class._Name_tbl_Hesab_Bes_Haz_Fact =
                                DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString();
                            hazine_Fact_class._ID_tbl_Hesab_Bes_Haz_Fact =
                                long.Parse(DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString());
                        }
                    }

                    hazine_Fact_class._Desc_Haz_Fact = DGHazine["Desc_Haz_Fact", i].Value.ToString();
                    hazine_Fact_class._ID_tbl_F = ID_tbl_FBB1;
                    hazine_Fact_class._Type_tbl_F = "tbl_FBB";
                    if (!hazine_Fact_class.Insert_Taransaction()) throw new Exception();
                }

                // A voucher entry is posted only for rows paid by the company (P_Sh true). The
                // debit is the bare amount. The credit adds that row's tax and levies, so the
                // difference must be balanced elsewhere, for example by the tax line above.
                if (double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", "")) > 0.0)
                {
                    // This posting block is separate from the storage block above and checks only
                    // P_Sh and the amount. A row paid only by the user (P_User) is stored but
                    // posts no voucher lines.
                    if (DGHazine["P_Sh_Haz_Fact", i].Value != null &&
                        Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", i].Value.ToString()))
                    {
                        // The debit line starts with the grid's names and codes. The Tafsir_Pazir
                        // lookup below then adjusts it, the same way it adjusted the stored
                        // expense row.
                        s2_class._Name_Hst_S2 = DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Code_Hst_S2 = DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Name_HsMt_S2 = DGHazine["Nam_Moen_Bed_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Code_HsMt_S2 = DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim();
                        // Substring needs a moen code of at least four characters. A shorter code
                        // throws and rolls the save back.
                        s2_class._Code_HsKt_S2 =
                            DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim().Substring(0, 4);
                        s2_class._Code_HsGt_S2 =
                            DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString()
                            .Trim();
                        s2_class._ID_tbl_Self_Hesab_S2 =
                            long.Parse(DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim());
                        dtSearch = hazine_Fact_class.select_Taransaction(
                            "select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                            DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            // For an account without a detail level, the detail name and code on
                            // the voucher line are cleared as well as the table reference.
                            s2_class._Name_Hst_S2 = "";
                            s2_class._Code_Hst_S2 = "";
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            s2_class._Name_tbl_Self_Hesab_S2 =
                                DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 =
                                long.Parse(DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString());
                        }

                        // Example: a moen name of Freight with a detail name of Port gives
                        // "Freight _ Port". An empty detail name leaves just Freight.
                        var text2 = DGHazine["Nam_Moen_Bed_Haz_Fact", i].Value.ToString().Trim();
                        if (DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim() != "")
                            text2 = text2 + " _ " + DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim();
                        if (rdoBargasht_Forosh_Dakheli.Checked)
                            s2_class._Desc_S2 = " بابت فاکتور برگشت از فروش داخلی (" + text2 + ") به شماره " + cmbNumber_Factor.Text.Trim() + "- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoBargasht_Forosh_Khareji.Checked)
                            s2_class._Desc_S2 = " بابت فاکتور برگشت از فروش وارداتی (" + text2 + ") به شماره " + cmbNumber_Factor.Text.Trim() + "- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                        // The debit is the bare expense amount, without its tax and levy.
                        s2_class._Bedehkar_S2 =
                            double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0.0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                        // The credit line reads the _Bes_ grid columns directly, even for a row
                        // whose stored expense had no credit account. Such a row still needs a
                        // credit moen code of at least four characters, or Substring throws and
                        // the save rolls back.
                        s2_class._Name_Hst_S2 = DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Code_Hst_S2 = DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Name_HsMt_S2 = DGHazine["Nam_Moen_Bes_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Code_HsMt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Code_HsKt_S2 =
                            DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Substring(0, 4);
                        s2_class._Code_HsGt_S2 =
                            DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString()
                            .Trim();
                        s2_class._ID_tbl_Self_Hesab_S2 =
                            long.Parse(DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim());
                        // The credit account gets its own Tafsir_Pazir lookup, with the same rules
                        // as the debit account.
                        dtSearch = hazine_Fact_class.select_Taransaction(
                            "select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                            DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            s2_class._Name_Hst_S2 = "";
                            s2_class._Code_Hst_S2 = "";
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            s2_class._Name_tbl_Self_Hesab_S2 =
                                DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 =
                                long.Parse(DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString());
                        }

                        // text3 is built like text2 but from the credit account names.
                        var text3 = DGHazine["Nam_Moen_Bes_Haz_Fact", i].Value.ToString().Trim();
                        if (DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim() != "")
                            text3 = text3 + " _ " + DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim();
                        if (rdoBargasht_Forosh_Dakheli.Checked)
                            s2_class._Desc_S2 = " بابت فاکتور برگشت از فروش داخلی (" + text3 + ") به شماره " + cmbNumber_Factor.Text.Trim() + "- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoBargasht_Forosh_Khareji.Checked)
                            s2_class._Desc_S2 = " بابت فاکتور برگشت از فروش وارداتی (" + text3 + ") به شماره " + cmbNumber_Factor.Text.Trim() + "- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                        s2_class._Bedehkar_S2 = 0.0;
                        // Example: an amount of 1,000, tax of 90 and a levy of 10 give a credit of
                        // 1100 against a debit of 1000 on the line above.
                        s2_class._Bestankar_S2 = double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim()
                                                             .Replace(",", "")) + double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim()
                            .Replace(",", "")) + double.Parse(DGHazine["M_Avarez_Radif", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }
                }
            }

            // Every waybill row is saved, and its new id is read back by user and waybill number.
            // A number repeated within the same user's fiscal year could therefore return another
            // row's id.
            for (var i = 0; i < dgHaml_Barname.Rows.Count; i++)
            {
                // Barname_Class is reused for each waybill row, and this loop assigns every field
                // the insert takes again.
                Barname_Class._ID_tbl_Comp_Barbari = int.Parse(dgHaml_Barname["ID_tbl_Comp_Barbari", i].Value.ToString());
                Barname_Class._ID_tbl_Khod = int.Parse(dgHaml_Barname["ID_tbl_Khod", i].Value.ToString());
                Barname_Class._N_Barname = dgHaml_Barname["N_Barname", i].Value.ToString();
                Barname_Class._Dt_Barname = dgHaml_Barname["Dt_Barname", i].Value.ToString();
                Barname_Class._Tm_Barname = dgHaml_Barname["Tm_Barname", i].Value.ToString();
                Barname_Class._Dc_Barname = dgHaml_Barname["Dc_Barname", i].Value.ToString();
                Barname_Class._Nam_Taraf_Barname = dgHaml_Barname["Nam_Taraf_Barname", i].Value.ToString();
                Barname_Class._Nationalid_Taraf_Barname = dgHaml_Barname["Nationalid_Taraf_Barname", i].Value.ToString();
                Barname_Class._Tell_Taraf_Barname = dgHaml_Barname["Tell_Taraf_Barname", i].Value.ToString();
                Barname_Class._Address_Taraf_Barname = dgHaml_Barname["Address_Taraf_Barname", i].Value.ToString();
                // Weights are parsed after comma removal, without trimming.
                Barname_Class._Vz_Khali = double.Parse(dgHaml_Barname["Vz_Khali", i].Value.ToString().Replace(",", ""));
                Barname_Class._Vz_Por = double.Parse(dgHaml_Barname["Vz_Por", i].Value.ToString().Replace(",", ""));
                Barname_Class._Vz_Tozin = double.Parse(dgHaml_Barname["Vz_Tozin", i].Value.ToString().Replace(",", ""));
                Barname_Class._Vz_DsK = double.Parse(dgHaml_Barname["Vz_DsK", i].Value.ToString().Replace(",", ""));
                Barname_Class._Vz_MgK = double.Parse(dgHaml_Barname["Vz_MgK", i].Value.ToString().Replace(",", ""));
                Barname_Class._Vz_Khales = double.Parse(dgHaml_Barname["Vz_Khales", i].Value.ToString().Replace(",", ""));
                // Each waybill row is tied to the invoice by ID_tbl_FBB1 and the type tbl_FBB,
                // like the item and expense rows.
                Barname_Class._Type_tbl_F = "tbl_FBB";
                Barname_Class._ID_tbl_F = ID_tbl_FBB1;
                Barname_Class._ID_tbl_Users =
                    int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                // The four charge groups, BahKeraye, BahBim, BahBascol and BahSayer, repeat the
                // same steps: copy the codes, look up Tafsir_Pazir, set the account reference and
                // amounts, then the optional party and the payer flags.
                Barname_Class._Cd_Moen_BahKeraye = dgHaml_Barname["Cd_Moen_BahKeraye", i].Value.ToString();
                Barname_Class._Cd_Tafsl_BahKeraye = dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString();
                dtSearch = Barname_Class.select_Taransaction(
                    "select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                    dgHaml_Barname["Cd_Moen_BahKeraye", i].Value.ToString().Replace("'", "''") + "'");
                // Unlike the expense rows, the grid id is kept even when the account takes no
                // detail level. Only the table name changes to tbl_Sarfasl.
                if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                {
                    Barname_Class._Cd_Tafsl_BahKeraye = "";
                    Barname_Class._Name_tbl_Hesab_BahKeraye = "tbl_Sarfasl";
                    // Example: when the BahKeraye moen account takes no detail level, the stored
                    // reference becomes table tbl_Sarfasl with the id from the grid's
                    // ID_tbl_Hesab_BahKeraye column, not the ID_tbl_Sarfasl returned by the
                    // lookup.
                    Barname_Class._ID_tbl_Hesab_BahKeraye =
                        long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahKeraye", i].Value.ToString());
                }
                else
                {
                    Barname_Class._Name_tbl_Hesab_BahKeraye =
                        dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString();
                    Barname_Class._ID_tbl_Hesab_BahKeraye =
                        long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahKeraye", i].Value.ToString());
                }

                Barname_Class._Mbg_BahKeraye =
                    double.Parse(dgHaml_Barname["Mbg_BahKeraye", i].Value.ToString().Replace(",", ""));
                // As in the expense rows, the _Az amounts are always zero here.
                Barname_Class._Mbg_BahKeraye_Az = 0.0;
                Barname_Class._Mbg_Maliyat_BahKeraye =
                    double.Parse(dgHaml_Barname["Mbg_Maliyat_BahKeraye", i].Value.ToString().Replace(",", ""));
                Barname_Class._Mbg_Maliyat_BahKeraye_Az = 0.0;
                Barname_Class._Darsad_Maliyat_BahKeraye =
                    double.Parse(dgHaml_Barname["Darsad_Maliyat_BahKeraye", i].Value.ToString().Replace(",", ""));
                // The party id is reset for each row and set only when the cell holds text. An
                // empty cell leaves 0.
                Barname_Class._ID_tbl_TarafHesab_BahKeraye = 0L;
                // An empty party id means the charge has no separate creditor, and it stays 0.
                if (dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString() != null &&
                    dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString() != "")
                    Barname_Class._ID_tbl_TarafHesab_BahKeraye =
                        long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString());
                // Convert.ToBoolean is given the cell text, so the payer cells must hold True or
                // False. An empty string throws FormatException and a null cell throws on
                // ToString, and both end in a rollback.
                Barname_Class._P_User_BahKeraye =
                    Convert.ToBoolean(dgHaml_Barname["P_User_BahKeraye", i].Value.ToString());
                Barname_Class._P_Sh_BahKeraye =
                    Convert.ToBoolean(dgHaml_Barname["P_Sh_BahKeraye", i].Value.ToString());
                // The insurance group repeats the transport steps with the BahBim columns.
                Barname_Class._Cd_Moen_BahBim = dgHaml_Barname["Cd_Moen_BahBim", i].Value.ToString();
                Barname_Class._Cd_Tafsl_BahBim = dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString();
                dtSearch = Barname_Class.select_Taransaction(
                    "select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                    dgHaml_Barname["Cd_Moen_BahBim", i].Value.ToString().Replace("'", "''") + "'");
                if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                {
                    Barname_Class._Cd_Tafsl_BahBim = "";
                    Barname_Class._Name_tbl_Hesab_BahBim = "tbl_Sarfasl";
                    Barname_Class._ID_tbl_Hesab_BahBim =
                        long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBim", i].Value.ToString());
                }
                else
                {
                    Barname_Class._Name_tbl_Hesab_BahBim = dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString();
                    Barname_Class._ID_tbl_Hesab_BahBim =
                        long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBim", i].Value.ToString());
                }

                Barname_Class._Mbg_BahBim =
                    double.Parse(dgHaml_Barname["Mbg_BahBim", i].Value.ToString().Replace(",", ""));
                Barname_Class._Mbg_BahBim_Az = 0.0;
                Barname_Class._Mbg_Maliyat_BahBim =
                    double.Parse(dgHaml_Barname["Mbg_Maliyat_BahBim", i].Value.ToString().Replace(",", ""));
                Barname_Class._Mbg_Maliyat_BahBim_Az = 0.0;
                Barname_Class._Darsad_Maliyat_BahBim =
                    double.Parse(dgHaml_Barname["Darsad_Maliyat_BahBim", i].Value.ToString().Replace(",", ""));
                Barname_Class._ID_tbl_TarafHesab_BahBim = 0L;
                if (dgHaml_Barname["ID_tbl_TarafHesab_BahBim", i].Value.ToString() != null &&
                    dgHaml_Barname["ID_tbl_TarafHesab_BahBim", i].Value.ToString() != "")
                    Barname_Class._ID_tbl_TarafHesab_BahBim =
                        long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahBim", i].Value.ToString());
                Barname_Class._P_User_BahBim = Convert.ToBoolean(dgHaml_Barname["P_User_BahBim", i].Value.ToString());
                Barname_Class._P_Sh_BahBim = Convert.ToBoolean(dgHaml_Barname["P_Sh_BahBim", i].Value.ToString());
                // The same steps run for the BahBascol columns.
                Barname_Class._Cd_Moen_BahBascol = dgHaml_Barname["Cd_Moen_BahBascol", i].Value.ToString();
                Barname_Class._Cd_Tafsl_BahBascol = dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString();
                dtSearch = Barname_Class.select_Taransaction(
                    "select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                    dgHaml_Barname["Cd_Moen_BahBascol", i].Value.ToString().Replace("'", "''") + "'");
                if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                {
                    Barname_Class._Cd_Tafsl_BahBascol = "";
                    Barname_Class._Name_tbl_Hesab_BahBascol = "tbl_Sarfasl";
                    Barname_Class._ID_tbl_Hesab_BahBascol =
                        long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBascol", i].Value.ToString());
                }
                else
                {
                    Barname_Class._Name_tbl_Hesab_BahBascol =
                        dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString();
                    Barname_Class._ID_tbl_Hesab_BahBascol =
                        long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBascol", i].Value.ToString());
                }

                Barname_Class._Mbg_BahBascol =
                    double.Parse(dgHaml_Barname["Mbg_BahBascol", i].Value.ToString().Replace(",", ""));
                Barname_Class._Mbg_BahBascol_Az = 0.0;
                Barname_Class._Mbg_Maliyat_BahBascol =
                    double.Parse(dgHaml_Barname["Mbg_Maliyat_BahBascol", i].Value.ToString().Replace(",", ""));
                Barname_Class._Mbg_Maliyat_BahBascol_Az = 0.0;
                Barname_Class._Darsad_Maliyat_BahBascol =
                    double.Parse(dgHaml_Barname["Darsad_Maliyat_BahBascol", i].Value.ToString().Replace(",", ""));
                Barname_Class._ID_tbl_TarafHesab_BahBascol = 0L;
                if (dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", i].Value.ToString() != null &&
                    dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", i].Value.ToString() != "")
                    Barname_Class._ID_tbl_TarafHesab_BahBascol =
                        long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", i].Value.ToString());
                Barname_Class._P_User_BahBascol =
                    Convert.ToBoolean(dgHaml_Barname["P_User_BahBascol", i].Value.ToString());
                Barname_Class._P_Sh_BahBascol =
                    Convert.ToBoolean(dgHaml_Barname["P_Sh_BahBascol", i].Value.ToString());
                // The same steps run for the BahSayer columns.
                Barname_Class._Cd_Moen_BahSayer = dgHaml_Barname["Cd_Moen_BahSayer", i].Value.ToString();
                Barname_Class._Cd_Tafsl_BahSayer = dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString();
                dtSearch = Barname_Class.select_Taransaction(
                    "select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                    dgHaml_Barname["Cd_Moen_BahSayer", i].Value.ToString().Replace("'", "''") + "'");
                if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                {
                    Barname_Class._Cd_Tafsl_BahSayer = "";
                    Barname_Class._Name_tbl_Hesab_BahSayer = "tbl_Sarfasl";
                    Barname_Class._ID_tbl_Hesab_BahSayer =
                        long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahSayer", i].Value.ToString());
                }
                else
                {
                    Barname_Class._Name_tbl_Hesab_BahSayer =
                        dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString();
                    Barname_Class._ID_tbl_Hesab_BahSayer =
                        long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahSayer", i].Value.ToString());
                }

                Barname_Class._Mbg_BahSayer =
                    double.Parse(dgHaml_Barname["Mbg_BahSayer", i].Value.ToString().Replace(",", ""));
                Barname_Class._Mbg_BahSayer_Az = 0.0;
                Barname_Class._Mbg_Maliyat_BahSayer =
                    double.Parse(dgHaml_Barname["Mbg_Maliyat_BahSayer", i].Value.ToString().Replace(",", ""));
                Barname_Class._Mbg_Maliyat_BahSayer_Az = 0.0;
                Barname_Class._Darsad_Maliyat_BahSayer =
                    double.Parse(dgHaml_Barname["Darsad_Maliyat_BahSayer", i].Value.ToString().Replace(",", ""));
                Barname_Class._ID_tbl_TarafHesab_BahSayer = 0L;
                if (dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", i].Value.ToString() != null &&
                    dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", i].Value.ToString() != "")
                    Barname_Class._ID_tbl_TarafHesab_BahSayer =
                        long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", i].Value.ToString());
                Barname_Class._P_User_BahSayer = Convert.ToBoolean(dgHaml_Barname["P_User_BahSayer", i].Value.ToString());
                Barname_Class._P_Sh_BahSayer = Convert.ToBoolean(dgHaml_Barname["P_Sh_BahSayer", i].Value.ToString());
                // The waybill is inserted before any of its voucher lines, so its id can be read
                // back and written into the grid first.
                if (!Barname_Class.Insert_Taransaction()) throw new Exception();
                // The extra filter text for Last_ID_tbl_Barname is built from the user id and the
                // waybill number, with quotes in the number doubled.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Barname",
                    "Last_ID_tbl_Barname", 0L, GlobalVars.Global_ID_tbl_SalMaly,
                    "and ID_tbl_Users=" + GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"] + " and N_Barname=N'" +
                    dgHaml_Barname["N_Barname", i].Value.ToString().Replace("'", "''") + "'", "frmBargasht_AZ_Forosh");
                // The new id is copied into the grid's ID_tbl_Barname cell.
                dgHaml_Barname["ID_tbl_Barname", i].Value = dtSearch.Rows[0]["ID_tbl_Barname"].ToString();

                // There are four freight charges: transport, insurance, weighbridge and other.
                // Each one posts a debit of its amount and a credit of amount plus tax to the
                // carrier party under payables 210101. This needs a party id, or the long.Parse
                // throws and rolls back.
                if (dgHaml_Barname["P_Sh_BahKeraye", i].Value != null &&
                    Convert.ToBoolean(dgHaml_Barname["P_Sh_BahKeraye", i].Value.ToString()) &&
                    double.Parse(dgHaml_Barname["Mbg_BahKeraye", i].Value.ToString().Replace(",", "")) > 0.0 &&
                    long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahKeraye", i].Value.ToString()) > 0L &&
                    dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString() != "")
                {
                    // The debit names and codes come straight from the grid columns, without the
                    // Tafsir_Pazir adjustment applied to the stored waybill row.
                    s2_class._Name_Hst_S2 = dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value.ToString();
                    s2_class._Code_Hst_S2 = dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString();
                    s2_class._Name_HsMt_S2 = dgHaml_Barname["Nam_Moen_BahKeraye", i].Value.ToString();
                    s2_class._Code_HsMt_S2 = dgHaml_Barname["Cd_Moen_BahKeraye", i].Value.ToString();
                    s2_class._Code_HsKt_S2 = dgHaml_Barname["Cd_Moen_BahKeraye", i].Value.ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dgHaml_Barname["Cd_Moen_BahKeraye", i].Value.ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 =
                        long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahKeraye", i].Value.ToString());
                    if (rdoBargasht_Forosh_Dakheli.Checked)
                        s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ کرایه حمل و باربری) بابت فاکتور برگشت از فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    else if (rdoBargasht_Forosh_Khareji.Checked)
                        s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ کرایه حمل و باربری) بابت فاکتور برگشت از فروش خارجی به شماره " +
                                            cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                    // The debit is the bare transport amount.
                    s2_class._Bedehkar_S2 =
                        double.Parse(dgHaml_Barname["Mbg_BahKeraye", i].Value.ToString().Trim().Replace(",", ""));
                    s2_class._Bestankar_S2 = 0.0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                    if (!s2_class.Insert_Taransaction()) throw new Exception();
                    // The carrier party is looked up by the charge's own party id. Its name and
                    // code become the detail level of the credit line.
                    dtSearch = s1_class.select_Taransaction(
                        "select Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" +
                        long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString()));
                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                    s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                    // The credit line always uses the fixed codes 210101, 2101 and 21, with the
                    // account name read from tbl_Sarfasl.
                    s2_class._Code_HsMt_S2 = "210101";
                    s2_class._Code_HsKt_S2 = "2101";
                    s2_class._Code_HsGt_S2 = "21";
                    dtSearch = s1_class.select_Taransaction(
                        "select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                    s2_class._ID_tbl_Self_Hesab_S2 =
                        long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString());
                    if (rdoBargasht_Forosh_Dakheli.Checked)
                        s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ کرایه حمل و باربری) بابت فاکتور برگشت از فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    else if (rdoBargasht_Forosh_Khareji.Checked)
                        s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ کرایه حمل و باربری) بابت فاکتور برگشت از فروش خارجی به شماره " +
                                            cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0.0;
                    // Example: a transport amount of 2,000,000 with tax of 180,000 posts a debit
                    // of 2000000 and a credit of 2180000.
                    s2_class._Bestankar_S2 =
                        double.Parse(dgHaml_Barname["Mbg_BahKeraye", i].Value.ToString().Trim().Replace(",", "")) +
                        double.Parse(dgHaml_Barname["Mbg_Maliyat_BahKeraye", i].Value.ToString().Trim().Replace(",", ""));
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                    if (!s2_class.Insert_Taransaction()) throw new Exception();
                }

                // The insurance charge posts under the same five conditions. && stops at the first
                // false one, so the null check protects ToString. The ID_tbl_Hesab_BahBim cell,
                // however, is parsed before its name cell is tested.
                if (dgHaml_Barname["P_Sh_BahBim", i].Value != null &&
                    Convert.ToBoolean(dgHaml_Barname["P_Sh_BahBim", i].Value.ToString()) &&
                    double.Parse(dgHaml_Barname["Mbg_BahBim", i].Value.ToString().Replace(",", "")) > 0.0 &&
                    long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBim", i].Value.ToString()) > 0L &&
                    dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString() != "")
                {
                    s2_class._Name_Hst_S2 = dgHaml_Barname["Nam_Tafsl_BahBim", i].Value.ToString();
                    s2_class._Code_Hst_S2 = dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString();
                    s2_class._Name_HsMt_S2 = dgHaml_Barname["Nam_Moen_BahBim", i].Value.ToString();
                    s2_class._Code_HsMt_S2 = dgHaml_Barname["Cd_Moen_BahBim", i].Value.ToString();
                    s2_class._Code_HsKt_S2 = dgHaml_Barname["Cd_Moen_BahBim", i].Value.ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dgHaml_Barname["Cd_Moen_BahBim", i].Value.ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBim", i].Value.ToString());
                    if (rdoBargasht_Forosh_Dakheli.Checked)
                        s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ بیمه حمل و باربری) بابت فاکتور برگشت از فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    else if (rdoBargasht_Forosh_Khareji.Checked)
                        s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ بیمه حمل و باربری) بابت فاکتور برگشت از فروش خارجی به شماره " +
                                            cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                    s2_class._Bedehkar_S2 =
                        double.Parse(dgHaml_Barname["Mbg_BahBim", i].Value.ToString().Trim().Replace(",", ""));
                    s2_class._Bestankar_S2 = 0.0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                    if (!s2_class.Insert_Taransaction()) throw new Exception();
                    dtSearch = s1_class.select_Taransaction(
                        "select Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" +
                        long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahBim", i].Value.ToString()));
                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                    s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                    s2_class._Code_HsMt_S2 = "210101";
                    s2_class._Code_HsKt_S2 = "2101";
                    s2_class._Code_HsGt_S2 = "21";
                    dtSearch = s1_class.select_Taransaction(
                        "select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                    s2_class._ID_tbl_Self_Hesab_S2 =
                        long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahBim", i].Value.ToString());
                    if (rdoBargasht_Forosh_Dakheli.Checked)
                        s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ بیمه حمل و باربری) بابت فاکتور برگشت از فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    else if (rdoBargasht_Forosh_Khareji.Checked)
                        s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ بیمه حمل و باربری) بابت فاکتور برگشت از فروش خارجی به شماره " +
                                            cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0.0;
                    s2_class._Bestankar_S2 =
                        double.Parse(dgHaml_Barname["Mbg_BahBim", i].Value.ToString().Trim().Replace(",", "")) +
                        double.Parse(dgHaml_Barname["Mbg_Maliyat_BahBim", i].Value.ToString().Trim().Replace(",", ""));
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                    if (!s2_class.Insert_Taransaction()) throw new Exception();
                }

                // The weighbridge charge repeats the pattern with its BahBascol columns and the
                // same fixed credit account.
                if (dgHaml_Barname["P_Sh_BahBascol", i].Value != null &&
                    Convert.ToBoolean(dgHaml_Barname["P_Sh_BahBascol", i].Value.ToString()) &&
                    double.Parse(dgHaml_Barname["Mbg_BahBascol", i].Value.ToString().Replace(",", "")) > 0.0 &&
                    long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBascol", i].Value.ToString()) > 0L &&
                    dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString() != "")
                {
                    s2_class._Name_Hst_S2 = dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value.ToString();
                    s2_class._Code_Hst_S2 = dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString();
                    s2_class._Name_HsMt_S2 = dgHaml_Barname["Nam_Moen_BahBascol", i].Value.ToString();
                    s2_class._Code_HsMt_S2 = dgHaml_Barname["Cd_Moen_BahBascol", i].Value.ToString();
                    s2_class._Code_HsKt_S2 = dgHaml_Barname["Cd_Moen_BahBascol", i].Value.ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dgHaml_Barname["Cd_Moen_BahBascol", i].Value.ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 =
                        dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 =
                        long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBascol", i].Value.ToString());
                    if (rdoBargasht_Forosh_Dakheli.Checked)
                        s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ باسکول حمل و باربری) بابت فاکتور برگشت از فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    else if (rdoBargasht_Forosh_Khareji.Checked)
                        s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ باسکول حمل و باربری) بابت فاکتور برگشت از فروش خارجی به شماره " +
                                            cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                    s2_class._Bedehkar_S2 =
                        double.Parse(dgHaml_Barname["Mbg_BahBascol", i].Value.ToString().Trim().Replace(",", ""));
                    s2_class._Bestankar_S2 = 0.0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                    if (!s2_class.Insert_Taransaction()) throw new Exception();
                    dtSearch = s1_class.select_Taransaction(
                        "select Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" +
                        long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", i].Value.ToString()));
                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                    s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                    s2_class._Code_HsMt_S2 = "210101";
                    s2_class._Code_HsKt_S2 = "2101";
                    s2_class._Code_HsGt_S2 = "21";
                    dtSearch = s1_class.select_Taransaction(
                        "select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                    s2_class._ID_tbl_Self_Hesab_S2 =
                        long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", i].Value.ToString());
                    if (rdoBargasht_Forosh_Dakheli.Checked)
                        s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ باسکول حمل و باربری) بابت فاکتور برگشت از فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    else if (rdoBargasht_Forosh_Khareji.Checked)
                        s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ باسکول حمل و باربری) بابت فاکتور برگشت از فروش خارجی به شماره " +
                                            cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0.0;
                    s2_class._Bestankar_S2 =
                        double.Parse(dgHaml_Barname["Mbg_BahBascol", i].Value.ToString().Trim().Replace(",", "")) +
                        double.Parse(dgHaml_Barname["Mbg_Maliyat_BahBascol", i].Value.ToString().Trim().Replace(",", ""));
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                    if (!s2_class.Insert_Taransaction()) throw new Exception();
                }

                // The last charge group, BahSayer, posts the same pair of lines.
                if (dgHaml_Barname["P_Sh_BahSayer", i].Value != null &&
                    Convert.ToBoolean(dgHaml_Barname["P_Sh_BahSayer", i].Value.ToString()) &&
                    double.Parse(dgHaml_Barname["Mbg_BahSayer", i].Value.ToString().Replace(",", "")) > 0.0 &&
                    long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahSayer", i].Value.ToString()) > 0L &&
                    dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString() != "")
                {
                    s2_class._Name_Hst_S2 = dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value.ToString();
                    s2_class._Code_Hst_S2 = dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString();
                    s2_class._Name_HsMt_S2 = dgHaml_Barname["Nam_Moen_BahSayer", i].Value.ToString();
                    s2_class._Code_HsMt_S2 = dgHaml_Barname["Cd_Moen_BahSayer", i].Value.ToString();
                    s2_class._Code_HsKt_S2 = dgHaml_Barname["Cd_Moen_BahSayer", i].Value.ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dgHaml_Barname["Cd_Moen_BahSayer", i].Value.ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 =
                        long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahSayer", i].Value.ToString());
                    if (rdoBargasht_Forosh_Dakheli.Checked)
                        s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ سایر حمل و باربری) بابت فاکتور برگشت از فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    else if (rdoBargasht_Forosh_Khareji.Checked)
                        s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ سایر حمل و باربری) بابت فاکتور برگشت از فروش خارجی به شماره " +
                                            cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                    s2_class._Bedehkar_S2 =
                        double.Parse(dgHaml_Barname["Mbg_BahSayer", i].Value.ToString().Trim().Replace(",", ""));
                    s2_class._Bestankar_S2 = 0.0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                    if (!s2_class.Insert_Taransaction()) throw new Exception();
                    dtSearch = s1_class.select_Taransaction(
                        "select Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" +
                        long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", i].Value.ToString()));
                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                    s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                    s2_class._Code_HsMt_S2 = "210101";
                    s2_class._Code_HsKt_S2 = "2101";
                    s2_class._Code_HsGt_S2 = "21";
                    dtSearch = s1_class.select_Taransaction(
                        "select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                    s2_class._ID_tbl_Self_Hesab_S2 =
                        long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", i].Value.ToString());
                    if (rdoBargasht_Forosh_Dakheli.Checked)
                        s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ سایر حمل و باربری) بابت فاکتور برگشت از فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    else if (rdoBargasht_Forosh_Khareji.Checked)
                        s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ سایر حمل و باربری) بابت فاکتور برگشت از فروش خارجی به شماره " +
                                            cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0.0;
                    // Example: 300,000 plus 27,000 of tax posts a credit of 327000.
                    s2_class._Bestankar_S2 =
                        double.Parse(dgHaml_Barname["Mbg_BahSayer", i].Value.ToString().Trim().Replace(",", "")) +
                        double.Parse(dgHaml_Barname["Mbg_Maliyat_BahSayer", i].Value.ToString().Trim().Replace(",", ""));
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                    if (!s2_class.Insert_Taransaction()) throw new Exception();
                }
            }

            // log_class1 to log_class5 all refer to the same log object, so each step appends to
            // one description.
            log_class._Log_Description = "";
            var log_class1 = log_class;
            log_class1._Log_Description = log_class1._Log_Description + "*ثبت فاکتور برگشت از فروش*" +
                                                   Environment.NewLine;
            var log_class2 = log_class;
            log_class2._Log_Description = log_class2._Log_Description + "شماره فاکتور : " + cmbNumber_Factor.Text +
                                                    Environment.NewLine;
            var log_class3 = log_class;
            log_class3._Log_Description = log_class3._Log_Description + "طرفحساب : " + cmbTarafHesab_Factor.Text +
                                                    Environment.NewLine;
            var log_class4 = log_class;
            log_class4._Log_Description = log_class4._Log_Description + "شماره عطف سند : " +
                                                    Variable_ID_tbl_S1 + Environment.NewLine;
            var log_class5 = log_class;
            log_class5._Log_Description = log_class5._Log_Description + "مبلغ فاکتور : " + TCount_Kol_Mablagh2.Text +
                                                    Environment.NewLine;
            // str collects one text fragment per item row, each ending with a separator. It is
            // appended after the header lines of the log.
            string str = "";
            // Item details come from dtOld_Factor, the invoice data loaded earlier. They do not
            // come from the current grid.
            for (var i = 0; i < dtOld_Factor.Rows.Count; i++)
                str = str + dtOld_Factor.Rows[i]["Name_Kala"] + " " + dtOld_Factor.Rows[i]["Name_Anbar"] + "انبار " +
                      dtOld_Factor.Rows[i]["Tedad"] + "عدد " + dtOld_Factor.Rows[i]["Fi_Ba_Haz"] + "مبلغ _ ";
            log_class._Log_Description += str;
            // The form name is set just before insert1, which is the only log write in this
            // method.
            log_class._Form_Name = "فرم فاکتور برگشت از فروش";
            // The log insert runs before the commit. If it fails, the whole invoice and voucher
            // are undone.
            if (!log_class.insert1()) throw new Exception();
            // The shared transaction is committed and then cleared, so the catch block will not
            // roll back a finished save.
            DataLayer.DataAccessLayer.objTrans.Commit();
            // This method never opens con1 or begins objTrans itself. It only commits, rolls back
            // and closes them.
            DataLayer.DataAccessLayer.objTrans.Dispose();
            // Setting objTrans to null is what makes the catch's null check skip a rollback after
            // this point.
            DataLayer.DataAccessLayer.objTrans = null;
            // Is_Saved is set only here, after the commit has succeeded.
            Save_Final_Factor = "Is_Saved";
            LState.Text = "فاکتور برگشت از فروش ثبت گردید.";
            // Load_DT_For_Factor_Information_After_Update runs after the commit but before result
            // is set true. An exception from it therefore makes the method return false although
            // the data is saved.
            Load_DT_For_Factor_Information_After_Update();
            result = true;
            // Notifications run only after the commit. An exception thrown inside them reaches the
            // catch, which reports an error and resets the ids even though the data is already
            // saved.
            if (GlobalVars.dtSettings.Rows[0]["chkSmsBoss"].ToString() != "" &&
                (bool)GlobalVars.dtSettings.Rows[0]["chkSmsBoss"]) SmsBoss_Click(null, null);
            // Both settings cells are tested for empty text before the cast to bool, so an empty
            // cell skips the notification instead of throwing.
            if (GlobalVars.dtSettings.Rows[0]["chkEmailBoss"].ToString() != "" &&
                (bool)GlobalVars.dtSettings.Rows[0]["chkEmailBoss"]) EmailBoss1_Click(null, null);
            return result;
        }
        catch (Exception ex)
        {
            // The cursor is put back to the default on every failure.
            Cursor = Cursors.Default;
            LState.Text = "خطا در ثبت اطلاعات.";
            Save_Final_Factor = "Not_Saved";
            // The ids are reset so a retry cannot reuse a voucher or invoice id from the failed
            // attempt.
            Variable_ID_tbl_S1 = 0L;
            ID_tbl_FBB1 = 0L;
            // For the bare throws used after failed inserts, ex.Message is the generic default
            // text, so the message does not name the step that failed.
            MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            // The transaction may already be null, after a commit or when no write has started, so
            // it is checked before rollback.
            if (DataLayer.DataAccessLayer.objTrans != null)
            {
                // Rollback undoes the writes made under objTrans. The field is then cleared, so
                // later code sees no open transaction.
                DataLayer.DataAccessLayer.objTrans.Rollback();
                DataLayer.DataAccessLayer.objTrans.Dispose();
                DataLayer.DataAccessLayer.objTrans = null;
            }

            // result is false here unless the exception came from SmsBoss_Click or
            // EmailBoss1_Click, which run after result is set true.
            return result;
        }
        finally
        {
            // The connection is closed on every exit, including the validation returns, so each
            // save opens it again.
            DataLayer.DataAccessLayer.con1.Close();
        }
    }
}
}
