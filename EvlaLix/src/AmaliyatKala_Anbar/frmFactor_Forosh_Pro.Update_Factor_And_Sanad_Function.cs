/*
 * Edits an already stored sales invoice and its accounting voucher, taking its inputs from form
 * fields and grids rather than from parameters. ID_FF1 names the invoice, Variable_ID_tbl_S1 names
 * the voucher, and the DgFactor, DGDarAmad, DGHazine and dgHaml_Barname grids supply the rows.
 * Every write goes through shared helper objects such as factor_Forosh_class, Aglam_Factor_class
 * and s2_class, whose fields are refilled before each call. Each write also goes through the
 * transaction held in DataLayer.DataAccessLayer.objTrans, which must be non-null when a commit is
 * reached. The cost-of-goods, gift-cost and profit totals are built while the invoice rows are
 * saved, and the voucher postings that come later read them, so the row loop has to finish before
 * any voucher row is written.
 */
using System;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;

namespace EvlaLix.AmaliyatKala_Anbar;

public partial class frmFactor_Forosh_Pro : Form
{
    /// <summary>
    /// Saves edits to an already stored sales invoice (ID_FF1) and rebuilds its accounting voucher
    /// in one database transaction. It returns true only after the commit. Every validation failure
    /// returns false with Save_Final_Factor set to "Not_Saved". Any failed write throws, and the
    /// catch rolls the open transaction back. The order matters: validations run first, then the
    /// header update, the line rows, attachments, voucher header, voucher rows, the log and the
    /// commit. Notifications run only after the commit.
    /// </summary>
    private bool Update_Factor_And_Sanad_Function()
    {
        // The catch returns this same variable. An exception thrown by a notification handler
        // after it is set to true therefore still returns true. An exception from the reload or
        // the price update, which run before that assignment, returns false even though the data
        // was already committed.
        bool Save_Factor_Result = false;
        try
        {
            // The checks run one after another, and the first failing one ends the method. Later
            // checks are not called, and nothing is written to the invoice or the voucher on these
            // paths.
            if (!this.Check_Factor())
            {
                // This string flag is set next to the return value on every exit shown here. It is
                // "Not_Saved" for validation failures and errors, and "Is_Saved" after either
                // commit.
                Save_Final_Factor = "Not_Saved";
                return false;
            }
            if (!this.Check_TextBoxs())
            {
                Save_Final_Factor = "Not_Saved";
                return false;
            }
            // Runs before any revenue-grid row is read by the posting code below. A failure here
            // stops the save before the header is touched.
            if (!this.Check_Hesab_DarAmad())
            {
                Save_Final_Factor = "Not_Saved";
                return false;
            }
            if (!this.Check_Validation_Hazine())
            {
                Save_Final_Factor = "Not_Saved";
                return false;
            }
            // This is the last check that runs whatever the suspend state. The stock, reorder and
            // price checks that follow depend on the move between the stored suspended state and
            // the requested one.
            if (!this.Check_Validation_Barname())
            {
                Save_Final_Factor = "Not_Saved";
                return false;
            }
            // Reads the suspended flag as it is now stored, before this edit changes it. The stock
            // and price checks below depend on the move from the stored state to the requested
            // state, not on the requested state alone.
            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Spnd_F", ID_FF1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");
            // F_Spnd_Bfore is used again much later. When it is true, a new voucher header is
            // created even if Variable_ID_tbl_S1 already holds a non-zero id.
            bool F_Spnd_Bfore;
            // Throws if the invoice row is missing, because Rows[0] is read without a count check.
            // The outer catch then reports the message and returns false.
            F_Spnd_Bfore = Convert.ToBoolean(dtSearch.Rows[0]["Spnd_F"].ToString());
            // Suspended before and still suspended: no stock, reorder or price check runs, because
            // the invoice stays out of final stock.
            if (Save_Factor_For_Suspending == "yes" && F_Spnd_Bfore == true)
            {
            }
            else if (Save_Factor_For_Suspending == "no" && F_Spnd_Bfore == true)
            {
                // Leaving the suspended state (suspended before, final now). The application
                // setting picks which stock check to run. When it is set, the check based on
                // receipt and issue documents is used instead of the plain one.
                if (!Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()))
                {
                    // The plain stock check, used when the receipt-and-issue setting is false.
                    if (!this.Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber())
                    {
                        Save_Final_Factor = "Not_Saved";
                        // Resets the suspend request so the next save attempt starts from a final
                        // save, not another suspended one.
                        Save_Factor_For_Suspending = "no";
                        return false;
                    }
                }
                else
                {
                    if (!this.Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber1())
                    {
                        Save_Final_Factor = "Not_Saved";
                        // Save_Factor_For_Suspending already equals "no" when this branch is
                        // entered, so this assignment leaves its value as it was.
                        Save_Factor_For_Suspending = "no";
                        return false;
                    }
                }
                // Runs only after the stock check passes, so the reorder-point warning sees
                // quantities that exist.
                if (!this.Alarm_Ke_Tedad_KamtarAz_Nogte_Sofaresh_Mibashad())
                {
                    // A reorder-point or price failure returns without the suspend reset that the
                    // stock failures carry.
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }
                // Runs last on this path, so it only sees invoices whose items passed both the
                // stock check and the reorder check.
                if (!this.Check_Gimat_Forosh_Az_Kharid_Payin_Ast())
                {
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }
            }
            else
            {
                // Final before and final now. This path always uses the plain stock check and
                // ignores the receipt and issue setting. Final before and suspended now falls
                // through every branch, so no check runs.
                if (Save_Factor_For_Suspending == "no" && F_Spnd_Bfore == false)
                {
                    // Same plain stock check as the suspended-to-final path, but with no setting
                    // lookup in front of it.
                    if (!this.Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber())
                    {
                        Save_Final_Factor = "Not_Saved";
                        Save_Factor_For_Suspending = "no";
                        return false;
                    }
                    // Same order as the other branch: reorder warning after the stock check, price
                    // check last.
                    if (!this.Alarm_Ke_Tedad_KamtarAz_Nogte_Sofaresh_Mibashad())
                    {
                        Save_Final_Factor = "Not_Saved";
                        return false;
                    }
                    if (!this.Check_Gimat_Forosh_Az_Kharid_Payin_Ast())
                    {
                        Save_Final_Factor = "Not_Saved";
                        return false;
                    }
                }
            }
            // Resets the shared header object so that values left from an earlier save on this
            // form do not leak into this update.
            factor_Forosh_class.Set_Arz_Fields();
            // If neither radio button is checked, _Type_Forosh is not assigned here and keeps
            // whatever value Set_Arz_Fields left in it.
            if (rdoForosh_Dakheli.Checked) factor_Forosh_class._Type_Forosh = "Forosh_Dakheli";
            else if (rdoForosh_Khareji.Checked) factor_Forosh_class._Type_Forosh = "Forosh_Khareji";
            // Throws FormatException if the party id box is empty or not numeric. The catch turns
            // that into a reported failure.
            factor_Forosh_class._ID_tbl_TarafHesab = long.Parse(txtID_tbl_TarafHesab.Text.Trim());
            // Starts at 0 so that a combo without a valid selection stores no branch.
            factor_Forosh_class._ID_tbl_Partner_Branch = 0;
            // The branch stays 0 unless the combo has a real selection with visible text. An empty
            // or cleared combo never stores a stale id.
            if (cmbtbl_Partner_Branch.ValueMember != null && cmbtbl_Partner_Branch.SelectedValue != null && cmbtbl_Partner_Branch.Text.Trim() != "") factor_Forosh_class._ID_tbl_Partner_Branch = long.Parse(cmbtbl_Partner_Branch.SelectedValue.ToString());
            // This parse needs the marketer box to hold a number, 0 when there is none. An empty
            // box throws FormatException here, before the later marketer test, which itself
            // accepts an empty box, is reached.
            factor_Forosh_class._ID_tbl_Bzy = long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim());
            // Thousands separators are stripped before parsing. Other text left in these read-only
            // totals would make double.Parse throw and abort the save.
            factor_Forosh_class._Tkh_N_F = double.Parse(((Control)txtTakhfif_Nagdi_Megdar_Factor).Text.Trim().Replace(",", ""));
            // The stored total discount is the sum of the row discounts and the cash discount. For
            // example, 12,000 in row discounts plus 3,000 cash gives 15,000. The cash discount is
            // also stored on its own in _Tkh_N_F.
            factor_Forosh_class._Tkh_A_F = double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + double.Parse(((Control)txtTakhfif_Nagdi_Megdar_Factor).Text.Trim().Replace(",", ""));
            // Tax total, read from the form box with thousands separators removed. The receivable
            // and tax postings later read the same box again instead of using this stored value.
            factor_Forosh_class._JM_F = double.Parse(((Control)TMablagh_Maliyat).Text.Trim().Replace(",", ""));
            // Duty total, parsed the same way. It is also reused later for the duty credit row.
            factor_Forosh_class._JAv_F = double.Parse(((Control)TMablagh_Avarez).Text.Trim().Replace(",", ""));
            // Invoice cost amount. When chkHaz_Shekan is checked, the sales credit further down is
            // reduced by this same box value.
            factor_Forosh_class._J_Hz_F = double.Parse(((Control)txtHazine_Factor).Text.Trim().Replace(",", ""));
            // Stores the combo's SelectedIndex, which is -1 when nothing is selected, so the
            // stored cost type can be -1.
            factor_Forosh_class._Typ_Haz = cmbTyp_Haz.SelectedIndex;
            // Grand total of the invoice. The voucher header total is read from this same text
            // box, so the two stay equal.
            factor_Forosh_class._J_F = double.Parse(((Control)TCount_Kol_Mablagh2).Text.Trim().Replace(",", ""));
            // Read from its own text box like the other totals. Nothing else in this method uses
            // this value.
            factor_Forosh_class._BG_F = double.Parse(((Control)TBagimande).Text.Trim().Replace(",", ""));
            // These quantity totals are parsed without removing commas, so a thousands separator
            // in either box makes double.Parse throw and the save fail.
            factor_Forosh_class._J_Tedad_Asl_F = double.Parse(((Control)txtKol_Tedad_Asli).Text.Trim());
            factor_Forosh_class._J_Tedad_Fare_F = double.Parse(((Control)txtKol_Tedad_Farei).Text.Trim());
            // The description is stored trimmed. An empty box stores an empty string.
            factor_Forosh_class._Dc_F = ((Control)txtDesc_Factor).Text.Trim();
            // Stores the profit from the previous calculation. It is recomputed in the row loop
            // below and written again only for delivery-note invoices.
            factor_Forosh_class._Pf_F = this.Profit_Factor;
            // These two marketer fields are written as 0 on this update path whatever the form
            // shows.
            factor_Forosh_class._Prsnt_Bzy = 0;
            factor_Forosh_class._Pdsh_Bzy = 0;
            factor_Forosh_class._Sh_Sofa = ((Control)txtShomare_Sofaresh).Text.Trim();
            factor_Forosh_class._Sh_R_Anb = ((Control)txtShomare_Rasid_Anbar).Text.Trim();
            // Both fields are cleared to empty strings on every update.
            factor_Forosh_class._Sh_F_Taraf = "";
            factor_Forosh_class._Dt_Sar_F = "";
            // The invoice date text is stored exactly as typed, with no trim. The new voucher
            // header takes its date from this same box.
            factor_Forosh_class._Dt_F = txtDate_Factor.Text;
            // The three check boxes are copied as they are. chkIsHavale also decides later whether
            // profit is written back and whether cost-of-goods and warehouse rows are posted.
            factor_Forosh_class._Conred_F = chkFactor_Controled.Checked;
            factor_Forosh_class._IsHavale = chkIsHavale.Checked;
            factor_Forosh_class._Haz_Shekan = chkHaz_Shekan.Checked;
            // Any save that is not a suspend request clears the suspended flag. Saving as final is
            // what turns a suspended invoice into a normal one.
            factor_Forosh_class._Spnd_F = false;
            if (Save_Factor_For_Suspending == "yes") factor_Forosh_class._Spnd_F = true;
            // Variable_ID_tbl_S1 can be 0 here, for example after a suspended save. In that case a
            // new voucher is created further down and linked through
            // Update_ID_tbl_S1_Taransaction.
            factor_Forosh_class._ID_tbl_S1 = Variable_ID_tbl_S1;
            // An empty pre-invoice number is stored as 0 rather than failing the parse.
            if (((Control)txtNumber_PishFactor).Text.Trim() == "") factor_Forosh_class._N_PF = 0;
            else factor_Forosh_class._N_PF = long.Parse(((Control)txtNumber_PishFactor).Text.Trim());
            // The user id comes from the first row of the permission table. An empty table makes
            // Rows[0] throw, and the save fails before any write.
            factor_Forosh_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            // ID_FF1 identifies the invoice row that the header update changes.
            factor_Forosh_class._ID_tbl_FF = ID_FF1;
            // Header update. A false result is turned into an exception so that everything written
            // so far in the transaction is rolled back.
            if (!factor_Forosh_class.Update_Taransaction()) throw new System.Exception();
            // The last-update stamp uses the current Persian (Shamsi) date and the local clock. It
            // is written as a separate call after the main update.
            factor_Forosh_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
            // Time is stored as 24-hour text, for example 14:05:09, next to the Persian date set
            // just above.
            factor_Forosh_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
            // Assigned again before the second call, so this call does not rely on what the header
            // update left in the object.
            factor_Forosh_class._ID_tbl_FF = ID_FF1;
            if (!factor_Forosh_class.Update_LastUp_Taransaction()) throw new System.Exception();
            // These running totals are rebuilt from scratch over all grid rows. Carrying values
            // from a previous save would double the cost and gift amounts in the voucher.
            Mablagh_Bahaye_Tamam_Shode = 0;
            Mablagh_Kala_Javayez_Jensi = 0;
            Profit_Factor = 0;
            // One pass per invoice row. A row whose line id is "0" is new and gets inserted. Any
            // other id is an existing line and gets updated in place.
            for (i = 0; i < DgFactor.Rows.Count; i++)
            {
                // On the insert path _ID_tbl_F_Aglm is never assigned, so its value is whatever
                // remains after this call. The update path assigns it explicitly before Update8.
                Aglam_Factor_class.Set_Arz_Fields();
                // Mablagh is a scratch value reused within each row: first as the unit cost, then
                // as the row profit. Later in the method it also holds voucher amounts.
                Mablagh = 0;

                // Item, warehouse and unit ids are parsed from the grid. An empty or non-numeric
                // cell throws, and the catch rolls the save back.
                Aglam_Factor_class._ID_tbl_Kala = long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString().Trim());
                Aglam_Factor_class._ID_tbl_Anbar = int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString().Trim());
                Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(DgFactor["ID_tblVahede_Kala", i].Value.ToString().Trim());
                // Quantities come from Tedad_Radif_Str, indexed by grid row. That array must be in
                // step with DgFactor's row order and count, or this throws
                // IndexOutOfRangeException or pairs a quantity with the wrong item.
                Aglam_Factor_class._Tedad = Tedad_Radif_Str[i];
                // Unit prices and row amounts are rounded in different ways. Some fields use
                // Math.Round and others use Math.Floor. Changing one mode changes the stored
                // totals by up to one unit per row.
                Aglam_Factor_class._Fi_Bed_Haz = Math.Round(double.Parse(DgFactor["Fi_Bed_Haz", i].Value.ToString().Trim().Replace(",", "")));
                // These two unit prices are stored unrounded, unlike Fi_Bed_Haz above.
                Aglam_Factor_class._Fi_Ba_Takh = double.Parse(DgFactor["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""));
                Aglam_Factor_class._Fi_Ba_Haz = double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                Aglam_Factor_class._M_T_Radf_K = Math.Round(double.Parse(DgFactor["Takhfif_Radif_Megdar_Kala", i].Value.ToString().Trim().Replace(",", "")));
                // Discount percentages are parsed without removing commas, so a separator in these
                // cells makes the save fail.
                Aglam_Factor_class._D_T_Radf_K = double.Parse(DgFactor["Takhfif_Radif_Darsad_Kala", i].Value.ToString().Trim());
                Aglam_Factor_class._M_T_Radf_K2 = Math.Round(double.Parse(DgFactor["Takhfif_Radif_Megdar_Kala2", i].Value.ToString().Trim().Replace(",", "")));
                Aglam_Factor_class._D_T_Radf_K2 = double.Parse(DgFactor["Takhfif_Radif_Darsad_Kala2", i].Value.ToString().Trim());
                // These tax and duty cells are parsed without removing commas, so they must hold
                // plain numbers.
                Aglam_Factor_class._MA_Radf_K = Math.Round(double.Parse(DgFactor["MA_Radf_K", i].Value.ToString().Trim()));
                Aglam_Factor_class._AV_Radf_K = Math.Round(double.Parse(DgFactor["AV_Radf_K", i].Value.ToString().Trim()));
                Aglam_Factor_class._M_AV_Radf_K = Math.Floor(double.Parse(DgFactor["M_AV_Radf_K", i].Value.ToString().Trim()));
                // Parsed as plain numbers, with no comma removal and no rounding.
                Aglam_Factor_class._V_Asl = double.Parse(DgFactor["V_Asl", i].Value.ToString().Trim());
                Aglam_Factor_class._V_Fare = double.Parse(DgFactor["V_Fare", i].Value.ToString().Trim());
                // Floor always rounds down. For example, 1,234.7 is stored as 1,234 here, where
                // Math.Round would give 1,235.
                Aglam_Factor_class._M_KHLS = Math.Floor(double.Parse(DgFactor["Mablagh_Khales_Radif", i].Value.ToString().Trim().Replace(",", "")));
                // The issued quantity is the same row quantity that was stored in _Tedad.
                Aglam_Factor_class._Tedad_Sadere = Tedad_Radif_Str[i];

                // A new line. Its cost price and the remaining stock after the sale are worked out
                // here from the latest stock record.
                if (DgFactor["ID_tbl_F_Aglm", i].Value.ToString().Trim() == "0")
                {
                    // Starts as false on every row, so a gift flag from the previous row never
                    // carries over.
                    Aglam_Factor_class._jj = false;
                    // The gift flag is true only if the cell is non-null, non-empty and parses as
                    // true. Any other value counts as a normal sold item.
                    if (DgFactor["jj", i].Value != null && DgFactor["jj", i].Value.ToString() != "" && Convert.ToBoolean(DgFactor["jj", i].Value.ToString()))
                        Aglam_Factor_class._jj = true;
                    // Two cost sources are queried for the same item and warehouse. The first is
                    // the latest running stock record. The second is the opening-balance record.
                    // The first one found wins.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.BahKala("Proc_Kala", "Select_Last_Bah_Kala", GlobalVars.Global_ID_tbl_SalMaly, long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString().Trim()), int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString().Trim()), 0, "", "frmFactor_Forosh");
                    // Both cost queries run for every new line, even when the first one already
                    // returns rows. The branch below then picks which one to use.
                    dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.BahKala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", GlobalVars.Global_ID_tbl_SalMaly, long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString().Trim()), int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString().Trim()), 0, "", "frmFactor_Forosh");
                    // No stock history at all: the sale price after costs (Fi_Ba_Haz) is used as
                    // the unit cost. Remaining stock goes negative by the quantity. For example, 5
                    // units at 2,000 leave -5 units and -10,000.
                    if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                    {
                        Aglam_Factor_class._Fi_Sadere = double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._Mablagh_Sadere = Math.Round(Tedad_Radif_Str[i] * double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")));
                        Aglam_Factor_class._Mnd_Megdar = Tedad_Radif_Str[i] * -1;
                        Aglam_Factor_class._Mnd_Fi = double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._Mnd_Mablagh = Tedad_Radif_Str[i] * double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * -1;
                        if (Aglam_Factor_class._jj == false)
                            Mablagh_Bahaye_Tamam_Shode += Math.Round(Tedad_Radif_Str[i] * double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")));
                        // The row cost written into this grid cell is read back later, both for
                        // the gift total and for the per-warehouse credit rows. Every row
                        // therefore needs it set before those steps run.
                        DgFactor["Mablagh_Bah_Radif", i].Value = Math.Round(Tedad_Radif_Str[i] * double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")));
                        // With no cost history, the row profit is the row total after discounts
                        // and costs minus quantity × that price. For 5 units at 2,000 with a row
                        // total of 10,000 it adds 0.
                        Profit_Factor += double.Parse(DgFactor["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) - double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * Tedad_Radif_Str[i];
                    }
                    else
                    {
                        // The running stock record wins whenever it exists. The opening balance is
                        // used only when there is no running record at all.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The last unit cost is used as an absolute value, so a negative
                            // stored average cost of −1,500 is treated as 1,500.
                            Mablagh = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()) < 0 ? double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()) * -1 : double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                            // The issue price is the absolute unit cost, and the issue amount is
                            // quantity × that cost, rounded. For example, 4 × 1,500 = 6,000.
                            Aglam_Factor_class._Fi_Sadere = Mablagh;
                            Aglam_Factor_class._Mablagh_Sadere = Math.Round(Tedad_Radif_Str[i] * Mablagh);
                            // Remaining quantity and value after this sale are the last stock
                            // record minus this row. For example, 20 on hand at 1,500 with 4 sold
                            // leaves 16 units and the last value minus 6,000.
                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) - Tedad_Radif_Str[i];
                            // The unit cost stays the same after the sale. Only the remaining
                            // quantity and value go down.
                            Aglam_Factor_class._Mnd_Fi = Mablagh;
                            // The stored remaining value is used as it is, while the subtraction
                            // uses the absolute cost. For example, a stored value of 30,000 with 4
                            // sold at 1,500 leaves 24,000.
                            Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - Tedad_Radif_Str[i] * Mablagh;
                            if (Aglam_Factor_class._jj == false)
                                Mablagh_Bahaye_Tamam_Shode += Math.Round(Tedad_Radif_Str[i] * Mablagh);
                            // The rounded row cost for this line, the same amount that was added
                            // to the cost total when the row is not a gift.
                            DgFactor["Mablagh_Bah_Radif", i].Value = Math.Round(Tedad_Radif_Str[i] * Mablagh);
                            // Row profit is the row total after discounts and costs minus quantity
                            // × unit cost. For example, 10,000 − 4 × 1,500 = 4,000.
                            Mablagh = double.Parse(DgFactor["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) - Tedad_Radif_Str[i] * Mablagh;
                            // Profit is added for gift rows as well. Only the cost-of-goods total
                            // skips them.
                            Profit_Factor += Mablagh;
                        }
                        else if (dtSearch1.Rows.Count > 0)
                        {
                            // Falls back to the opening balance. The unit cost is its last cost
                            // price, and remaining stock starts from the opening quantity.
                            Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                            // For example, an opening cost of 800 and 3 sold give an issue amount
                            // of 2,400.
                            Aglam_Factor_class._Mablagh_Sadere = Math.Round(Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                            // The remaining quantity counts down from the opening quantity. For
                            // example, 10 opening units with 3 sold leave 7.
                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) - Tedad_Radif_Str[i];
                            Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                            Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) - Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                            if (Aglam_Factor_class._jj == false)
                                Mablagh_Bahaye_Tamam_Shode += Math.Round(Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                            DgFactor["Mablagh_Bah_Radif", i].Value = Math.Round(Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                            // Row profit is the row total after discounts and costs minus quantity
                            // × opening cost. For example, 5,000 − 3 × 800 = 2,600.
                            Mablagh = double.Parse(DgFactor["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) - Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                            Profit_Factor += Mablagh;
                        }
                    }
                    // Gift rows never add to the cost of goods sold. Their cost value is collected
                    // separately so the voucher can post it to the gift account.
                    if (Aglam_Factor_class._jj == true)
                        Mablagh_Kala_Javayez_Jensi += double.Parse(DgFactor["Mablagh_Bah_Radif", i].Value.ToString().Replace(",", ""));
                    // The line is tied to this invoice through its id and the "tbl_FF" type tag.
                    Aglam_Factor_class._ID_tbl_F = ID_FF1;
                    Aglam_Factor_class._Type_tbl_F = "tbl_FF";
                    // Each line stores the same suspend state as the header, so a final save
                    // writes false into every line it touches.
                    Aglam_Factor_class._Spnd_tbl_F = Save_Factor_For_Suspending == "yes";
                    if (!Aglam_Factor_class.Insert_Taransaction()) throw new System.Exception();
                    // Reads back the new line's id and writes it into the grid. A second save from
                    // the same form then takes the update path instead of inserting the line
                    // again. The read is done inside the same transaction, so the uncommitted row
                    // is visible.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_FF", "Select_ID_tbl_F_Aglm", ID_FF1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");
                    // The procedure gets only the invoice id and the fiscal year, and the first
                    // returned row is taken as the line just inserted. A missing result makes
                    // Rows[0] throw and rolls everything back.
                    DgFactor["ID_tbl_F_Aglm", i].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm"].ToString();
                }
                else // Eslah
                {
                    // The gift flag is reset for the update path, the same way as for new lines.
                    Aglam_Factor_class._jj = false;
                    if (DgFactor["jj", i].Value != null && DgFactor["jj", i].Value.ToString() != "" && Convert.ToBoolean(DgFactor["jj", i].Value.ToString()))
                        Aglam_Factor_class._jj = true;
                    // This cost query also passes the line's own id, so the stock record for this
                    // same line can be told apart from other movements.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.BahKala("Proc_Kala", "Select_Last_Bah_Kala11", GlobalVars.Global_ID_tbl_SalMaly, long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString().Trim()), int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString().Trim()), long.Parse(DgFactor["ID_tbl_F_Aglm", i].Value.ToString().Trim()), "", "frmFactor_Forosh");
                    // The opening-balance query passes 0 as the line id, exactly as the new-line
                    // path does.
                    dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.BahKala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", GlobalVars.Global_ID_tbl_SalMaly, long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString().Trim()), int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString().Trim()), 0, "", "frmFactor_Forosh");
                    // The update path sets only the cost total, the grid cost and the profit. None
                    // of the _Fi_Sadere, _Mablagh_Sadere or _Mnd_ fields are assigned for an
                    // existing line. In the no-history case no profit is added here, unlike for a
                    // new line.
                    if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                    {
                        // With no cost history, the row's sale price after costs stands in for the
                        // unit cost, as it does for a new line.
                        if (Aglam_Factor_class._jj == false)
                            Mablagh_Bahaye_Tamam_Shode += Math.Round(Tedad_Radif_Str[i] * double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")));
                        DgFactor["Mablagh_Bah_Radif", i].Value = Math.Round(Tedad_Radif_Str[i] * double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")));
                    }
                    else
                    {
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The cost added to the totals uses the absolute unit cost.
                            Mablagh = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()) < 0 ? double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()) * -1 : double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                            // Gift rows are left out of the cost-of-goods total here too.
                            if (Aglam_Factor_class._jj == false)
                                Mablagh_Bahaye_Tamam_Shode += Math.Round(Tedad_Radif_Str[i] * Mablagh);
                            DgFactor["Mablagh_Bah_Radif", i].Value = Math.Round(Tedad_Radif_Str[i] * Mablagh);
                            // Row profit here subtracts the signed stored unit cost, not the
                            // absolute value used for the cost total above. The two differ only
                            // when the stored cost is negative.
                            Mablagh = double.Parse(DgFactor["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) - Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                            Profit_Factor += Mablagh;
                        }
                        else if (dtSearch1.Rows.Count > 0)
                        {
                            // Falls back to the opening cost, with the same formulas as for a new
                            // line but without setting any stock fields.
                            if (Aglam_Factor_class._jj == false)
                                Mablagh_Bahaye_Tamam_Shode += Math.Round(Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                            DgFactor["Mablagh_Bah_Radif", i].Value = Math.Round(Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                            Mablagh = double.Parse(DgFactor["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) - Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                            Profit_Factor += Mablagh;
                        }
                    }
                    // The invoice id, type tag and suspend state are refreshed on every existing
                    // line, the same as on inserted lines.
                    Aglam_Factor_class._ID_tbl_F = ID_FF1;
                    Aglam_Factor_class._Type_tbl_F = "tbl_FF";
                    Aglam_Factor_class._Spnd_tbl_F = Save_Factor_For_Suspending == "yes";
                    // The line id comes from the grid cell, which holds the stored id for lines
                    // loaded from the database.
                    Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(DgFactor["ID_tbl_F_Aglm", i].Value.ToString().Trim());
                    // Existing lines are saved through Update8. The gift total is added after the
                    // update, but it reads the same grid cell as the new-line path.
                    if (!Aglam_Factor_class.Update8_Taransaction()) throw new System.Exception();
                    // Reads the grid cost just written above, so existing gift lines add to the
                    // gift total on the same terms as new ones.
                    if (Aglam_Factor_class._jj == true)
                        Mablagh_Kala_Javayez_Jensi += double.Parse(DgFactor["Mablagh_Bah_Radif", i].Value.ToString().Replace(",", ""));
                }
            }
            // The recomputed profit is written back only for delivery-note invoices. For other
            // invoices the header keeps the profit value set earlier.
            if (chkIsHavale.Checked)
            {
                ((Control)txtPf_F).Text = Math.Round(Profit_Factor).ToString();
                // The text box is updated just before this database write. If the write fails, the
                // box keeps the new value while the transaction rolls back.
                factor_Forosh_class._ID_tbl_FF = ID_FF1;
                // The stored profit is rounded. For example, 4,000.6 becomes 4,001.
                factor_Forosh_class._Pf_F = Math.Round(Profit_Factor);
                if (!factor_Forosh_class.Update_Profit_Factor_Taransaction()) throw new System.Exception();
            }
            // Holds the attachment count, so the loop bound is fixed before any row id is
            // rewritten.
            int Count_Row = 0;
            // Attachments are replaced, not merged: all stored files for this invoice are deleted,
            // then the in-memory list is inserted again. When the list is null the stored files
            // stay untouched. An empty list deletes them all.
            if (GlobalVars.dtPeyvast_Factors != null)
            {
                // Deletion is scoped by invoice id and the "tbl_FF" type, so attachments of other
                // documents are not touched.
                files_F_class._ID_tbl_F = ID_FF1;
                files_F_class._Type_tbl_F = "tbl_FF";
                if (!files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction()) throw new System.Exception();
                // The count is taken once, before the loop starts.
                Count_Row = GlobalVars.dtPeyvast_Factors.Rows.Count;
                for (i = 0; i < Count_Row; i++)
                {
                    // The description and extension are copied from the in-memory list row as
                    // text.
                    files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                    files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                    // The cast requires each row to hold a byte array. A DBNull value throws
                    // InvalidCastException and aborts the whole save.
                    files_F_class._Byte_Files_F = (byte[])GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];
                    // The invoice id and type are set again on each iteration before the insert.
                    files_F_class._ID_tbl_F = ID_FF1;
                    files_F_class._Type_tbl_F = "tbl_FF";
                    // A false insert result throws, so a partly inserted attachment set is rolled
                    // back together with everything else.
                    if (!files_F_class.insert_Taransaction()) throw new System.Exception();
                    // Takes the highest file id for this invoice, inside the transaction, as the
                    // id of the row just inserted. This stays correct only while no other insert
                    // for the same invoice runs between these two statements.
                    dtSearch = s1_class.select_Taransaction("select ID_tbl_Files_F from tbl_Files_F where ID_tbl_F=" + ID_FF1.ToString() + " AND Type_tbl_F=N'tbl_FF' order by ID_tbl_Files_F desc");
                    // Writes the new id back so that the in-memory list matches the stored rows
                    // after the commit.
                    GlobalVars.dtPeyvast_Factors.Rows[i]["ID_tbl_Files_F"] = dtSearch.Rows[0]["ID_tbl_Files_F"].ToString();
                }
            }

            // Saving as suspended removes the whole voucher: its rows, its attachments and the
            // header. It then commits and returns early, so no voucher rows, notifications or log
            // entry are written on this path.
            if (Save_Factor_For_Suspending == "yes")
            {
                // Deletes every old voucher row, whatever created it, because the whole voucher
                // header is removed next.
                for (i = 0; i < dt_Old_S.Rows.Count; i++)
                {
                    // dt_Old_S is read here but not reloaded. Its rows are the voucher rows this
                    // branch deletes, so it has to describe the voucher linked to this invoice.
                    s2_class._ID_tbl_S2 = long.Parse(dt_Old_S.Rows[i]["ID_tbl_S2"].ToString());
                    if (!s2_class.Delete_Taransaction()) throw new System.Exception();
                }
                // Voucher attachments are removed by the voucher id and the "tbl_S1" type.
                files_S1_class._ID_tbl = Variable_ID_tbl_S1;
                files_S1_class._Typ_Tbl = "tbl_S1";
                if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction()) throw new System.Exception();
                // The header is deleted last, after its rows and its attachments.
                s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                if (!s1_class.Delete_Taransaction()) throw new System.Exception();
                // This early path commits and disposes the shared transaction itself. Because of
                // the return, the commit at the end is never reached twice.
                DataLayer.DataAccessLayer.objTrans.Commit();
                // Setting objTrans to null after Dispose is what the catch tests, so a later error
                // does not try to roll back a committed transaction.
                DataLayer.DataAccessLayer.objTrans.Dispose();
                DataLayer.DataAccessLayer.objTrans = null;
                // Setting this to 0 marks the form as having no voucher, so a later final save
                // builds a new one in the branch below.
                Variable_ID_tbl_S1 = 0;
                // Set before the reload. If the reload throws, the catch changes it back to
                // "Not_Saved" even though the deletion is already committed.
                Save_Final_Factor = "Is_Saved";
                this.Load_DT_For_Factor_Information_After_Update();
                return true;
            }

            // No voucher is linked yet, for example after the invoice was suspended: create a new
            // voucher header.
            if (Variable_ID_tbl_S1 == 0 || F_Spnd_Bfore)
            {
                // Last_S1 receives the voucher number chosen by the first loop. Show_Message_S1
                // starts at 1 so that the loop runs at least once.
                long Last_S1 = 0;
                int Show_Message_S1 = 1;
                // Picks the next voucher number for this fiscal year as MAX + 1 and checks it is
                // unused. It repeats while the number exists. An empty year starts at 2. For
                // example, MAX 41 gives 42.
                while (Show_Message_S1 == 1)
                {
                    dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    // MAX over no rows returns NULL, which ToString turns into an empty string.
                    // That case sends the code to the fixed start value.
                    if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                        Last_S1 = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                    else
                        Last_S1 = 2;
                    // The existence test runs inside the same transaction as the MAX query.
                    dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + Last_S1.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0) Show_Message_S1 = 1; else Show_Message_S1 = 0;
                }
                // Set back to 1 so that the id loop below runs at least once.
                Show_Message_S1 = 1;
                // The voucher id comes from a per-year database sequence named with the
                // fiscal-year id, for example Seq_ID_tbl_S1_7. Values already taken are skipped by
                // drawing again.
                while (Show_Message_S1 == 1)
                {
                    // The sequence name is built from the fiscal-year id, so that sequence must
                    // exist for the current year, or the select fails and the save is rolled back.
                    string Seq_ID_tbl_S1 = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly.ToString();
                    // A value drawn from a SQL Server sequence stays used even if this transaction
                    // later rolls back, so a failed save leaves a gap in the ids.
                    dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + Seq_ID_tbl_S1 + " AS Last_ID_tbl_S1");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // The drawn value becomes the voucher id at once. It is then checked
                        // against existing vouchers of this fiscal year.
                        Variable_ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                        dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + Variable_ID_tbl_S1.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Show_Message_S1 = 1;
                            // A taken id is cleared and the loop draws the next value from the
                            // sequence.
                            Variable_ID_tbl_S1 = 0;
                        }
                        else Show_Message_S1 = 0;
                    }
                    else
                    {
                        // An empty result from the sequence shows the message and then throws. The
                        // catch shows a second message and rolls back.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        throw new Exception();
                    }
                }
                // The id comes from the sequence loop and the number from the MAX + 1 loop. These
                // are two separate values.
                s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                s1_class._Number_S1 = Last_S1;
                // The voucher date follows the invoice date box, while the creation date below
                // uses today's Persian date.
                s1_class._Date_S1 = txtDate_Factor.Text;
                s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                // The header description carries the trimmed invoice number and party name. If
                // neither radio button is checked, it is not assigned here.
                if (rdoForosh_Dakheli.Checked) s1_class._Desc_S1 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                else if (rdoForosh_Khareji.Checked) s1_class._Desc_S1 = " بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                // A new voucher is saved as temporary and tagged as created by another subsystem.
                s1_class._Type_S1 = "سایر سیستم ها";
                s1_class._Type_ES1 = "Sayer";
                s1_class._Vazyat_S1 = "موقت";
                // The voucher total is the invoice grand total, the same value stored in the
                // header's _J_F.
                s1_class._J_S1 = double.Parse(((Control)TCount_Kol_Mablagh2).Text.Trim().Replace(",", ""));
                // The creation stamp is today's Persian date and the local clock time.
                s1_class._Date_C_S1 = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                s1_class._Time_C_S1 = DateTime.Now.ToString("HH:mm:ss");
                // The same user id as the invoice header, read again from the first row of the
                // permission table.
                s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                // A false insert throws, which rolls back the invoice header and line changes
                // written before it.
                if (!s1_class.Insert_Taransaction()) throw new System.Exception();
                factor_Forosh_class._ID_tbl_FF = ID_FF1;
                // Links the invoice to the new voucher inside the same transaction, so the invoice
                // and the voucher header are committed together or not at all.
                factor_Forosh_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                if (!factor_Forosh_class.Update_ID_tbl_S1_Taransaction()) throw new System.Exception();
            }
            else
            {
                // For an existing voucher only the date, time, description, total and user are
                // set. The voucher number, type and status are not assigned here.
                s1_class._Date_S1 = txtDate_Factor.Text;
                s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                if (rdoForosh_Dakheli.Checked) s1_class._Desc_S1 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                else if (rdoForosh_Khareji.Checked) s1_class._Desc_S1 = " بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                // The voucher total is refreshed from the current grand total, so it follows the
                // edited invoice.
                s1_class._J_S1 = double.Parse(((Control)TCount_Kol_Mablagh2).Text.Trim().Replace(",", ""));
                s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                // The header update and the last-update stamp are two separate calls. Either one
                // failing throws and rolls back.
                if (!s1_class.Update_Taransaction()) throw new System.Exception();
                // The last-update stamp uses today's Persian date and the local time, like the
                // invoice stamp.
                s1_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                s1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                if (!s1_class.Update_LastUp_Taransaction()) throw new System.Exception();
                // This loop walks the voucher rows loaded before the save and keeps the ones that
                // did not come from this form.
                for (i = 0; i < dt_Old_S.Rows.Count; i++)
                {
                    // Only rows that came from this invoice form are deleted. Rows added to the
                    // same voucher by hand or by other sources survive the rebuild.
                    if (dt_Old_S.Rows[i]["Created_By_Tb_N_S2"].ToString() == "tbl_FF")
                    {
                        // The row id is parsed from dt_Old_S. A non-numeric id throws and aborts
                        // the rebuild.
                        s2_class._ID_tbl_S2 = long.Parse(dt_Old_S.Rows[i]["ID_tbl_S2"].ToString());
                        if (!s2_class.Delete_Taransaction()) throw new System.Exception();
                    }
                }
            }
            // Resets the shared voucher-row object once. Every insert below sets all the fields it
            // uses, so no state passes between rows.
            s2_class.Set_Arz_Fields();
            // The receivable debit is written only when goods have a positive cost. An invoice
            // made only of gift rows, or of rows with zero cost, gets no receivable row.
            if (Mablagh_Bahaye_Tamam_Shode > 0)
            {
                // Receivable = tax + duties + extra revenue + customer-paid costs + freight
                // revenue + gross goods total − cash discount. For example, 9,000 + 1,000 + 2,000
                // + 0 + 3,000 + 100,000 − 5,000 = 110,000.
                Mablagh = double.Parse(((Control)TMablagh_Maliyat).Text.Trim().Replace(",", "")) +
                          double.Parse(((Control)TMablagh_Avarez).Text.Trim().Replace(",", "")) +
                          double.Parse(txtMbg_DarAmad.Text.Replace(",", "")) +
                          double.Parse(txtHazine_ByCustomer.Text.Replace(",", "")) +
                          double.Parse(txtMbg_DarAmad_Barname.Text.Replace(",", "")) +
                          double.Parse(((Control)txtMablagh_Koll).Text.Trim().Replace(",", "")) -
                          double.Parse(((Control)txtTakhfif_Nagdi_Megdar_Factor).Text.Trim().Replace(",", ""));
                // The receivable account name is looked up inside the transaction. An account code
                // missing from tbl_Sarfasl makes Rows[0] throw, and the save rolls back.
                dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'");
                // The detail account is the customer, taken from the party combo text and its code
                // box.
                s2_class._Name_Hst_S2 = cmbTarafHesab_Factor.Text.Trim();
                s2_class._Code_Hst_S2 = ((Control)txtDev_Code_TarafHesab).Text.Trim();
                // The three account levels are the six-character code 110301 and its prefixes 1103
                // and 11. They are written here as literals, while the rows below get them by
                // Substring.
                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                s2_class._Code_HsMt_S2 = "110301";
                s2_class._Code_HsKt_S2 = "1103";
                s2_class._Code_HsGt_S2 = "11";
                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                // The linked record is the customer row in tbl_TarafHesab, identified by the party
                // id box.
                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                // Only this debit is rounded. The credit rows below carry the unrounded box
                // values, so a fractional amount leaves the voucher unbalanced by up to one unit.
                s2_class._Bedehkar_S2 = Math.Round(Mablagh);
                s2_class._Bestankar_S2 = 0;
                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                // The rebuild path deletes only voucher rows whose creator tag is "tbl_FF", so
                // every row this form inserts must carry this tag.
                s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                s2_class._Created_By_Tb_I_S2 = ID_FF1;
                // A false insert result throws, and the catch rolls back everything written so
                // far.
                if (!s2_class.Insert_Taransaction()) throw new System.Exception();
            }

            // The marketer commission is posted only when a non-zero marketer id is entered. A
            // false result from that step rolls back the whole save.
            if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && txtID_tbl_TarafHesab_Bzy.Text.Trim() != "0" && long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()) != 0)
                if (!Sabat_Darsad_Forosh_Bazaryab()) throw new System.Exception();

            // Domestic and foreign sales post the same set of rows. Only the configured accounts
            // differ: the _F_D settings columns for domestic and _F_V for foreign.
            if (rdoForosh_Dakheli.Checked)
            {
                // Gift goods are debited to the gift account at their cost, with the customer as
                // the detail account.
                if (Mablagh_Kala_Javayez_Jensi > 0)
                {
                    // Domestic gift row: the gift account comes from the _F_D settings row, and
                    // the customer is the detail account.
                    s2_class._Name_Hst_S2 = cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Code_Hst_S2 = ((Control)txtDev_Code_TarafHesab).Text.Trim();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Jayeze_F_D"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Jayeze_F_D"].ToString();
                    // Level codes are taken from fixed prefixes of the configured account code, 4
                    // characters and 2 characters. A code shorter than 4 characters throws
                    // ArgumentOutOfRangeException.
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Jayeze_F_D"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Jayeze_F_D"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                    s2_class._Desc_S2 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " -جوایز جنسی- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    // No rounding is needed here. Each amount added to the gift total came from a
                    // grid cell that already held a Math.Round result.
                    s2_class._Bedehkar_S2 = Mablagh_Kala_Javayez_Jensi;
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;
                    // If dtSetting_Hesab has no rows, the Rows[0] reads above throw before this
                    // insert.
                    if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                }
                // The sales, tax, duty, discount and cost-of-goods rows are all written only when
                // the cost of goods is positive, the same condition as the receivable row.
                if (Mablagh_Bahaye_Tamam_Shode > 0)
                {
                    // The sales credit row takes its detail and main account from the _F_D
                    // settings columns, not from the grid.
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_F_D"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_F_D"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_F_D"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_D"].ToString();
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_D"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_D"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_F_D"].ToString();
                    // The linked record id is parsed from the settings row. An empty setting
                    // throws FormatException and rolls the save back.
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_F_D"].ToString());
                    s2_class._Desc_S2 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    // A pure credit row: the debit is 0 and the credit is set just below.
                    s2_class._Bedehkar_S2 = 0;
                    // With chkHaz_Shekan checked, the sales credit is the goods total less the
                    // invoice cost amount. For example, 100,000 − 4,000 = 96,000.
                    if (!chkHaz_Shekan.Checked) s2_class._Bestankar_S2 = double.Parse(((Control)txtMablagh_Koll).Text.Trim().Replace(",", ""));
                    else if (chkHaz_Shekan.Checked) s2_class._Bestankar_S2 = double.Parse(((Control)txtMablagh_Koll).Text.Trim().Replace(",", "")) - double.Parse(((Control)txtHazine_Factor).Text.Trim().Replace(",", ""));
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;
                    // The tax row below reuses Mablagh, so it has to be computed after this insert
                    // and not before it.
                    if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    // The goods tax credit is the total tax less the tax already posted elsewhere
                    // for extra revenue, customer-paid costs and freight. For example, 9,000 −
                    // (200 + 300 + 500) = 8,000. Zero or negative skips the row.
                    Mablagh = double.Parse(((Control)TMablagh_Maliyat).Text.Trim().Replace(",", "")) - (double.Parse(txtMbg_Maliyat_DarAmad.Text.Replace(",", "")) + double.Parse(txtMaliyat_Hazine_ByCustomer.Text.Replace(",", "")) + double.Parse(txtMbg_Maliyat_DarAmad_Barname.Text.Replace(",", "")));
                    if (Mablagh > 0)
                    {
                        // The sales-tax account comes from the _Mal_F_D settings columns.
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
                        // The credit is the tax left after the three deductions computed just
                        // above.
                        s2_class._Bestankar_S2 = Mablagh;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    }
                    // Duties are credited in full from the duty total, with no part taken out for
                    // the other sections.
                    if (double.Parse(((Control)TMablagh_Avarez).Text.Trim().Replace(",", "")) > 0)
                    {
                        // The duty account comes from the _AV_F_D settings columns.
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
                        // The credit equals the full duty box value, parsed again from the text.
                        s2_class._Bestankar_S2 = double.Parse(((Control)TMablagh_Avarez).Text.Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    }
                    // The cash discount is a debit to the discount account. The receivable above
                    // was already reduced by the same amount.
                    if (double.Parse(((Control)txtTakhfif_Nagdi_Megdar_Factor).Text.Trim().Replace(",", "")) > 0)
                    {
                        // The discount account comes from the _Tkh_F_D settings columns.
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Tkh_F_D"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Tkh_F_D"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Tkh_F_D"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_D"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Tkh_F_D"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_F_D"].ToString());
                        s2_class._Desc_S2 = " تخفيف نقدی بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        // The debit equals the cash discount box value, the same amount subtracted
                        // from the receivable.
                        s2_class._Bedehkar_S2 = double.Parse(((Control)txtTakhfif_Nagdi_Megdar_Factor).Text.Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    }
                    // The cost-of-goods debit exists only for delivery-note invoices. Its matching
                    // warehouse credits are the per-warehouse rows written further down under the
                    // same condition.
                    if (chkIsHavale.Checked)
                    {
                        // The cost-of-goods account comes from the _Bah_F_D settings columns.
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Bah_F_D"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Bah_F_D"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Bah_F_D"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_D"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Bah_F_D"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_D"].ToString());
                        s2_class._Desc_S2 = " بهای تمام شده کالای فروش رفته داخلی به شماره فاکتور " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        // The rounded cost total. The warehouse credits are each rounded per
                        // warehouse, so the two sides can differ by rounding.
                        s2_class._Bedehkar_S2 = Math.Round(Mablagh_Bahaye_Tamam_Shode);
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    }
                }
            }
            else if (rdoForosh_Khareji.Checked)
            {
                // Foreign sale: the same gift row as the domestic branch, but reading the _F_V
                // settings columns.
                if (Mablagh_Kala_Javayez_Jensi > 0)
                {
                    s2_class._Name_Hst_S2 = cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Code_Hst_S2 = ((Control)txtDev_Code_TarafHesab).Text.Trim();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Jayeze_F_V"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Jayeze_F_V"].ToString();
                    // The level codes are taken as prefixes of the configured foreign gift
                    // account, so that code needs at least four characters.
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
                // The foreign sales rows post only when the cost of goods is positive, the same
                // rule as the receivable row.
                if (Mablagh_Bahaye_Tamam_Shode > 0)
                {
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
                    // With chkHaz_Shekan checked, the foreign sales credit is also the goods total
                    // minus the invoice cost amount. For example, 80,000 − 2,000 = 78,000.
                    if (!chkHaz_Shekan.Checked) s2_class._Bestankar_S2 = double.Parse(((Control)txtMablagh_Koll).Text.Trim().Replace(",", ""));
                    else if (chkHaz_Shekan.Checked) s2_class._Bestankar_S2 = double.Parse(((Control)txtMablagh_Koll).Text.Trim().Replace(",", "")) - double.Parse(((Control)txtHazine_Factor).Text.Trim().Replace(",", ""));
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;
                    if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    // The foreign goods tax is the total tax minus the three tax parts that are
                    // posted separately. Zero or less skips the row.
                    Mablagh = double.Parse(((Control)TMablagh_Maliyat).Text.Trim().Replace(",", "")) - (double.Parse(txtMbg_Maliyat_DarAmad.Text.Replace(",", "")) + double.Parse(txtMaliyat_Hazine_ByCustomer.Text.Replace(",", "")) + double.Parse(txtMbg_Maliyat_DarAmad_Barname.Text.Replace(",", "")));
                    if (Mablagh > 0)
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
                        s2_class._Bestankar_S2 = Mablagh;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    }
                    // The foreign duty credit is posted only when the duty total is above zero, in
                    // full.
                    if (double.Parse(((Control)TMablagh_Avarez).Text.Trim().Replace(",", "")) > 0)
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
                        s2_class._Bestankar_S2 = double.Parse(((Control)TMablagh_Avarez).Text.Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    }
                    // The foreign cash discount debit is posted only when the discount box is
                    // above zero.
                    if (double.Parse(((Control)txtTakhfif_Nagdi_Megdar_Factor).Text.Trim().Replace(",", "")) > 0)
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
                        s2_class._Bedehkar_S2 = double.Parse(((Control)txtTakhfif_Nagdi_Megdar_Factor).Text.Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    }
                    // The foreign cost-of-goods debit, like the domestic one, is posted only for
                    // delivery-note invoices.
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
                        // The rounded cost total of non-gift rows, on the foreign cost account.
                        s2_class._Bedehkar_S2 = Math.Round(Mablagh_Bahaye_Tamam_Shode);
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    }
                }
            }

            // One warehouse credit row per distinct warehouse, summing the row costs of every grid
            // row in that warehouse. The Mogayese_Shode_Ast flag marks rows already counted.
            if (chkIsHavale.Checked)
            {
                // The flags are stored as the strings "False" and "True" and compared as text.
                // Every row starts unclaimed.
                for (i = 0; i < DgFactor.Rows.Count; i++)
                    DgFactor["Mogayese_Shode_Ast", i].Value = "False";
                // Found_Anbar records whether the current outer row claimed at least one row.
                bool Found_Anbar = false;
                for (i = 0; i < DgFactor.Rows.Count; i++)
                {
                    // Both values restart for each outer row, so each group sum begins at zero.
                    Mablagh = 0;
                    Found_Anbar = false;
                    // Scans from i onward and claims every unclaimed row with the same warehouse.
                    // The first row of each warehouse collects its group. Later rows of that
                    // warehouse find nothing to claim. For example, rows in warehouses A, B, A
                    // give A = row 0 + row 2 and B = row 1.
                    for (int j = i; j < DgFactor.Rows.Count; j++)
                    {
                        // Throws if a warehouse id cell is empty or not an integer. The catch
                        // rolls the save back.
                        if (int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString()) == int.Parse(DgFactor["ID_tbl_Anbar", j].Value.ToString()) && DgFactor["Mogayese_Shode_Ast", j].Value.ToString() == "False")
                        {
                            Found_Anbar = true;
                            DgFactor["Mogayese_Shode_Ast", j].Value = "True";
                            // Each cell already holds a whole number from Math.Round in the row
                            // loop, so the group sum is whole. Gift rows are included, so each
                            // warehouse credit covers gift cost as well as the cost of goods.
                            Mablagh += double.Parse(DgFactor["Mablagh_Bah_Radif", j].Value.ToString().Trim().Replace(",", ""));
                        }
                    }
                    // Rows already claimed find no match, so Found_Anbar stays false and nothing
                    // is posted for them. A warehouse whose rows add up to zero still gets a
                    // credit row of 0 because Found_Anbar is true.
                    if (Math.Round(Mablagh) != 0 || Found_Anbar)
                    {
                        // Joins the warehouse with its account to get the account name. A
                        // warehouse whose account code is missing from tbl_Sarfasl yields no row,
                        // and Rows[0] throws.
                        dtSearch = s1_class.select_Taransaction("select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar \r\n                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl\r\n                                              where ID_tbl_Anbar=" + int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString().Trim()).ToString());
                        // The detail account is the warehouse itself, its name and code coming
                        // from the joined query.
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                        // The level codes are prefixes of the warehouse's account code, which
                        // therefore needs at least four characters.
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                        // The linked record is the warehouse row returned by the query.
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                        if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        // The credit is the group sum. For example, rows costing 6,000 and 2,400
                        // in one warehouse give a single credit of 8,400.
                        s2_class._Bestankar_S2 = Math.Round(Mablagh);
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    }
                }
            }

            // Extra revenue rows are replaced: all stored rows for this invoice are deleted and
            // the grid rows are inserted again.
            DarAmad_Class._ID_tbl_F = ID_FF1;
            DarAmad_Class._Type_tbl_F = "tbl_FF";
            if (!DarAmad_Class.Delete_BY_ID_Type_tbl_Factor_Taransaction()) throw new System.Exception();
            // Each grid row is stored again and, when positive, posted to the voucher in the same
            // pass.
            for (i = 0; i < DGDarAmad.Rows.Count; i++)
            {
                // Only rows with a positive amount are stored or posted. Zero or negative rows are
                // dropped from both the table and the voucher.
                if (double.Parse(DGDarAmad["Mbg_DarAmad1", i].Value.ToString().Trim().Replace(",", "")) > 0)
                {
                    // When the debit code is empty, none of the debit-side fields of DarAmad_Class
                    // are assigned. They keep whatever the previous row or earlier use left in
                    // them.
                    if (DGDarAmad["Cd_Moen_DarAmad_Bed", i].Value.ToString().Trim() != "")
                    {
                        DarAmad_Class._Cd_Moen_DarAmad_Bed = DGDarAmad["Cd_Moen_DarAmad_Bed", i].Value.ToString();
                        DarAmad_Class._Cd_Tafsl_DarAmad_Bed = DGDarAmad["Cd_Tafsl_DarAmad_Bed", i].Value.ToString();
                        // Quotes in the code are doubled so that the value stays inside the N''
                        // literal.
                        dtSearch = DarAmad_Class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGDarAmad["Cd_Moen_DarAmad_Bed", i].Value.ToString().Trim().Replace("'", "''") + "'");
                        // For a debit account that does not take detail accounts, the detail code
                        // is cleared and the account itself becomes the linked record. Otherwise
                        // the detail chosen in the grid is kept. A code missing from tbl_Sarfasl
                        // makes Rows[0] throw.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            DarAmad_Class._Cd_Tafsl_DarAmad_Bed = "";
                            DarAmad_Class._Name_tbl_Hesab_DarAmad_Bed = "tbl_Sarfasl";
                            DarAmad_Class._ID_tbl_Hesab_DarAmad_Bed = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            // For a debit account that takes detail accounts, the linked table and
                            // id come straight from the grid.
                            DarAmad_Class._Name_tbl_Hesab_DarAmad_Bed = DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", i].Value.ToString();
                            DarAmad_Class._ID_tbl_Hesab_DarAmad_Bed = long.Parse(DGDarAmad["ID_tbl_Hesab_DarAmad_Bed", i].Value.ToString());
                        }
                    }
                    // In foreign-currency mode the grid amounts are currency amounts. The stored
                    // base amount is the amount × rate, and the raw currency amount is kept in the
                    // _Az field. For example, 100 at a rate of 500 stores 50,000 and 100.
                    if (chkArz.Checked)
                    {
                        DarAmad_Class._Mbg_DarAmad1 = double.Parse(DGDarAmad["Mbg_DarAmad1", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(((Control)txtMbg_Arz).Text.Trim().Replace(",", ""));
                        DarAmad_Class._Mbg_DarAmad_Az1 = double.Parse(DGDarAmad["Mbg_DarAmad1", i].Value.ToString().Trim().Replace(",", ""));
                        // Tax is converted at the same rate. For example, a tax of 9 at a rate of
                        // 500 stores 4,500, and 9 is kept in the _Az field.
                        DarAmad_Class._Mbg_Maliyat_DarAmad1 = double.Parse(DGDarAmad["Mbg_Maliyat_DarAmad1", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(((Control)txtMbg_Arz).Text.Trim().Replace(",", ""));
                        DarAmad_Class._Mbg_Maliyat_DarAmad_Az1 = double.Parse(DGDarAmad["Mbg_Maliyat_DarAmad1", i].Value.ToString().Trim().Replace(",", ""));
                        // The tax percentage is stored as entered, with no rate conversion.
                        DarAmad_Class._Darsad_Maliyat_DarAmad1 = double.Parse(DGDarAmad["Darsad_Maliyat_DarAmad1", i].Value.ToString().Trim().Replace(",", ""));
                    }
                    else
                    {
                        DarAmad_Class._Mbg_DarAmad1 = double.Parse(DGDarAmad["Mbg_DarAmad1", i].Value.ToString().Trim().Replace(",", ""));
                        // Without foreign currency the _Az fields are stored as 0.
                        DarAmad_Class._Mbg_DarAmad_Az1 = 0;
                        DarAmad_Class._Mbg_Maliyat_DarAmad1 = double.Parse(DGDarAmad["Mbg_Maliyat_DarAmad1", i].Value.ToString().Trim().Replace(",", ""));
                        DarAmad_Class._Mbg_Maliyat_DarAmad_Az1 = 0;
                        DarAmad_Class._Darsad_Maliyat_DarAmad1 = double.Parse(DGDarAmad["Darsad_Maliyat_DarAmad1", i].Value.ToString().Trim().Replace(",", ""));
                    }
                    // The credit side follows the same rule: an empty code leaves the credit
                    // fields as they were before this row.
                    if (DGDarAmad["Cd_Moen_DarAmad_Bes", i].Value.ToString().Trim() != "")
                    {
                        DarAmad_Class._Cd_Moen_DarAmad_Bes = DGDarAmad["Cd_Moen_DarAmad_Bes", i].Value.ToString();
                        DarAmad_Class._Cd_Tafsl_DarAmad_Bes = DGDarAmad["Cd_Tafsl_DarAmad_Bes", i].Value.ToString();
                        // Same account lookup for the credit code. A missing code makes Rows[0]
                        // throw.
                        dtSearch = DarAmad_Class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGDarAmad["Cd_Moen_DarAmad_Bes", i].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            DarAmad_Class._Cd_Tafsl_DarAmad_Bes = "";
                            DarAmad_Class._Name_tbl_Hesab_DarAmad_Bes = "tbl_Sarfasl";
                            DarAmad_Class._ID_tbl_Hesab_DarAmad_Bes = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            DarAmad_Class._Name_tbl_Hesab_DarAmad_Bes = DGDarAmad["Name_tbl_Hesab_DarAmad_Bes", i].Value.ToString();
                            DarAmad_Class._ID_tbl_Hesab_DarAmad_Bes = long.Parse(DGDarAmad["ID_tbl_Hesab_DarAmad_Bes", i].Value.ToString());
                        }
                    }
                    // The same user id as the header, from the permission table.
                    DarAmad_Class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    DarAmad_Class._Desc_DarAmad = DGDarAmad["Desc_DarAmad", i].Value.ToString().Trim();
                    // The print flag must hold text that parses as a boolean. An empty cell makes
                    // Convert.ToBoolean throw FormatException.
                    DarAmad_Class._chkPrint = Convert.ToBoolean(DGDarAmad["chkPrint", i].Value.ToString());
                    if (!DarAmad_Class.Insert_Taransaction()) throw new System.Exception();
                    // Reads back the new revenue row id by user, fiscal year and invoice, and
                    // writes it into the grid so the grid matches the stored rows.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_DarAmad_Factor", "LastId", long.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "and Type_tbl_F=N'tbl_FF' and ID_tbl_F=" + ID_FF1.ToString(), "frmFactor_Forosh");
                    DGDarAmad["ID_tbl_DarAmad_Factor", i].Value = dtSearch.Rows[0]["ID_tbl_DarAmad_Factor"].ToString();
                    // When the debit side is the invoice customer's own receivable account, the
                    // debit row is skipped. That amount is already part of the receivable debit
                    // posted above. All three parts must match: account code, table name and
                    // customer id.
                    if (DGDarAmad["Cd_Moen_DarAmad_Bed", i].Value.ToString() != "110301" || DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", i].Value.ToString() != "tbl_TarafHesab" || DGDarAmad["ID_tbl_Hesab_DarAmad_Bed", i].Value.ToString() != txtID_tbl_TarafHesab.Text)
                    {
                        // The debit row's detail and main accounts come from the grid's debit
                        // columns.
                        s2_class._Name_Hst_S2 = DGDarAmad["Nam_Tafsl_DarAmad_Bed", i].Value.ToString().Trim();
                        s2_class._Code_Hst_S2 = DGDarAmad["Cd_Tafsl_DarAmad_Bed", i].Value.ToString().Trim();
                        s2_class._Name_HsMt_S2 = DGDarAmad["Nam_Moen_DarAmad_Bed", i].Value.ToString().Trim();
                        s2_class._Code_HsMt_S2 = DGDarAmad["Cd_Moen_DarAmad_Bed", i].Value.ToString().Trim();
                        // The level codes come from prefixes of the grid debit code, which needs
                        // at least four characters.
                        s2_class._Code_HsKt_S2 = DGDarAmad["Cd_Moen_DarAmad_Bed", i].Value.ToString().Trim().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = DGDarAmad["Cd_Moen_DarAmad_Bed", i].Value.ToString().Trim().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", i].Value.ToString().Trim();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGDarAmad["ID_tbl_Hesab_DarAmad_Bed", i].Value.ToString().Trim());
                        if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " اضافات و درآمد بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " اضافات و درآمد بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        // A description typed on the row replaces the generated one for both the
                        // debit and the credit row.
                        if (DGDarAmad["Desc_DarAmad", i].Value.ToString().Trim() != "") s2_class._Desc_S2 = DGDarAmad["Desc_DarAmad", i].Value.ToString().Trim();
                        // The debit is the grid amount as entered, with commas removed.
                        s2_class._Bedehkar_S2 = double.Parse(DGDarAmad["Mbg_DarAmad1", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    }
                    // The credit row is posted for every positive revenue row, whether or not the
                    // debit row above was skipped.
                    s2_class._Name_Hst_S2 = DGDarAmad["Nam_Tafsl_DarAmad_Bes", i].Value.ToString().Trim();
                    s2_class._Code_Hst_S2 = DGDarAmad["Cd_Tafsl_DarAmad_Bes", i].Value.ToString().Trim();
                    s2_class._Name_HsMt_S2 = DGDarAmad["Nam_Moen_DarAmad_Bes", i].Value.ToString().Trim();
                    s2_class._Code_HsMt_S2 = DGDarAmad["Cd_Moen_DarAmad_Bes", i].Value.ToString().Trim();
                    s2_class._Code_HsKt_S2 = DGDarAmad["Cd_Moen_DarAmad_Bes", i].Value.ToString().Trim().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = DGDarAmad["Cd_Moen_DarAmad_Bes", i].Value.ToString().Trim().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = DGDarAmad["Name_tbl_Hesab_DarAmad_Bes", i].Value.ToString().Trim();
                    // The linked credit record id is parsed from the grid. An empty cell throws
                    // and rolls back.
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGDarAmad["ID_tbl_Hesab_DarAmad_Bes", i].Value.ToString().Trim());
                    if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " اضافات و درآمد بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " اضافات و درآمد بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    if (DGDarAmad["Desc_DarAmad", i].Value.ToString().Trim() != "") s2_class._Desc_S2 = DGDarAmad["Desc_DarAmad", i].Value.ToString().Trim();
                    // A pure credit row for the revenue amount.
                    s2_class._Bedehkar_S2 = 0;
                    // The credit side of each revenue row is always posted in the grid amount. In
                    // foreign-currency mode that is the currency amount, not the stored base
                    // amount.
                    s2_class._Bestankar_S2 = double.Parse(DGDarAmad["Mbg_DarAmad1", i].Value.ToString().Trim().Replace(",", ""));
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;
                    if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                }
            }
            // Second pass over the revenue rows for their tax. The debit goes to each row's debit
            // account unless that is the customer receivable, which already includes the tax. The
            // matching credit is posted once, as the total below.
            for (i = 0; i < DGDarAmad.Rows.Count; i++)
            {
                // Only rows with positive tax are posted. Rows with zero tax add nothing in this
                // pass.
                if (double.Parse(DGDarAmad["Mbg_Maliyat_DarAmad1", i].Value.ToString().Trim().Replace(",", "")) > 0)
                {
                    // Same three-part customer test as the first revenue pass.
                    if (DGDarAmad["Cd_Moen_DarAmad_Bed", i].Value.ToString() != "110301" || DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", i].Value.ToString() != "tbl_TarafHesab" || DGDarAmad["ID_tbl_Hesab_DarAmad_Bed", i].Value.ToString() != txtID_tbl_TarafHesab.Text)
                    {
                        s2_class._Name_Hst_S2 = DGDarAmad["Nam_Tafsl_DarAmad_Bed", i].Value.ToString().Trim();
                        s2_class._Code_Hst_S2 = DGDarAmad["Cd_Tafsl_DarAmad_Bed", i].Value.ToString().Trim();
                        s2_class._Name_HsMt_S2 = DGDarAmad["Nam_Moen_DarAmad_Bed", i].Value.ToString().Trim();
                        s2_class._Code_HsMt_S2 = DGDarAmad["Cd_Moen_DarAmad_Bed", i].Value.ToString().Trim();
                        s2_class._Code_HsKt_S2 = DGDarAmad["Cd_Moen_DarAmad_Bed", i].Value.ToString().Trim().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = DGDarAmad["Cd_Moen_DarAmad_Bed", i].Value.ToString().Trim().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", i].Value.ToString().Trim();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGDarAmad["ID_tbl_Hesab_DarAmad_Bed", i].Value.ToString().Trim());
                        if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " مالیات اضافات و درآمد فاکتور فروش داخلی به شماره" + cmbNumber_Factor.Text;
                        if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " مالیات اضافات و درآمد فاکتور فروش خارجی به شماره" + cmbNumber_Factor.Text;
                        // The debit is the row's own tax amount from the grid.
                        s2_class._Bedehkar_S2 = double.Parse(DGDarAmad["Mbg_Maliyat_DarAmad1", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    }
                }
            }
            // One tax credit for all extra revenue, using the form total, not the per-row sum. The
            // per-row debits above and this credit balance only while the total equals that sum.
            if (DGDarAmad.Rows.Count > 0 && double.Parse(txtMbg_Maliyat_DarAmad.Text.Replace(",", "")) > 0)
            {
                // The credit goes to the domestic sales-tax account when domestic is checked, and
                // to the foreign account otherwise.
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
                    s2_class._Desc_S2 = " مالیات اضافات و درآمد فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text;
                    s2_class._Bedehkar_S2 = 0;
                    // The amount comes from the form's revenue-tax total box, not from the grid
                    // rows.
                    s2_class._Bestankar_S2 = double.Parse(txtMbg_Maliyat_DarAmad.Text.Replace(",", ""));
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;
                    if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                }
                else
                {
                    // The else branch covers any state where domestic is not checked, including
                    // neither radio button being checked.
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Mal_F_V"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Mal_F_V"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Mal_F_V"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString();
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_F_V"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_V"].ToString());
                    s2_class._Desc_S2 = " مالیات اضافات و درآمد فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text;
                    s2_class._Bedehkar_S2 = 0;
                    // The same form total, on the foreign sales-tax account.
                    s2_class._Bestankar_S2 = double.Parse(txtMbg_Maliyat_DarAmad.Text.Replace(",", ""));
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;
                    if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                }
            }

            // Cost rows are replaced: all stored rows for this invoice are deleted and inserted
            // again from the grid.
            hazine_Fact_class._ID_tbl_F = ID_FF1;
            // Deletion is scoped by invoice id and the "tbl_FF" type.
            hazine_Fact_class._Type_tbl_F = "tbl_FF";
            if (!hazine_Fact_class.Delete_BY_ID_Type_tbl_Factor_Taransaction()) throw new System.Exception();
            // Set when at least one stored row is customer-paid. It gates the summary rows after
            // the loop.
            bool Has_Hazine_ByCustomer = false;
            // Starts empty. It takes the label of each qualifying row in turn.
            string Sharh_Hazine = "";
            for (i = 0; i < DGHazine.Rows.Count; i++)
            {
                // A cost row is stored only if it is company-paid (P_Sh) or customer-paid (P_User)
                // and its amount is positive. Rows with neither flag are dropped.
                if (((DGHazine["P_Sh_Haz_Fact", i].Value != null && Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", i].Value.ToString())) || (DGHazine["P_User_Haz_Fact", i].Value != null && Convert.ToBoolean(DGHazine["P_User_Haz_Fact", i].Value.ToString()))) && double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", "")) > 0)
                {
                    // Label used in the descriptions below: the account name, plus " _ " and the
                    // detail name when there is one. The last qualifying row's label is reused by
                    // the customer-paid summary rows after the loop.
                    Sharh_Hazine = DGHazine["Nam_Moen_Bed_Haz_Fact", i].Value.ToString().Trim();
                    // For example, an account named A with detail B gives "A _ B". With no detail
                    // name, it stays "A".
                    if (DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim() != "") Sharh_Hazine = Sharh_Hazine + " _ " + DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim();
                    hazine_Fact_class._Cd_Moen_Bed_Haz_Fact = DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString();
                    hazine_Fact_class._Cd_Tafsl_Bed_Haz_Fact = DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString();
                    // Looks up whether the debit account takes detail accounts, with quotes in the
                    // code doubled. A missing code makes Rows[0] throw.
                    dtSearch = hazine_Fact_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        hazine_Fact_class._Cd_Tafsl_Bed_Haz_Fact = "";
                        hazine_Fact_class._Name_tbl_Hesab_Bed_Haz_Fact = "tbl_Sarfasl";
                        // For a debit account without detail accounts, the account row itself
                        // becomes the linked record.
                        hazine_Fact_class._ID_tbl_Hesab_Bed_Haz_Fact = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        hazine_Fact_class._Name_tbl_Hesab_Bed_Haz_Fact = DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString();
                        // Otherwise the linked table and id come from the grid. An empty id cell
                        // throws.
                        hazine_Fact_class._ID_tbl_Hesab_Bed_Haz_Fact = long.Parse(DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString());
                    }
                    // The credit-side fields are cleared first, so a row without a credit account
                    // stores empty values and not the previous row's account.
                    hazine_Fact_class._Cd_Moen_Bes_Haz_Fact = "";
                    hazine_Fact_class._Cd_Tafsl_Bes_Haz_Fact = "";
                    hazine_Fact_class._Name_tbl_Hesab_Bes_Haz_Fact = "";
                    hazine_Fact_class._ID_tbl_Hesab_Bes_Haz_Fact = 0;
                    // A credit account counts as set only when both its table name and its id are
                    // given. An id of "0" means none.
                    if (DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() != "" && DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() != "0")
                    {
                        hazine_Fact_class._Cd_Moen_Bes_Haz_Fact = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString();
                        hazine_Fact_class._Cd_Tafsl_Bes_Haz_Fact = DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString();
                        // Same detail-account test for the credit code, run only when a credit
                        // account is set.
                        dtSearch = hazine_Fact_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            hazine_Fact_class._Cd_Tafsl_Bes_Haz_Fact = "";
                            hazine_Fact_class._Name_tbl_Hesab_Bes_Haz_Fact = "tbl_Sarfasl";
                            hazine_Fact_class._ID_tbl_Hesab_Bes_Haz_Fact = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            hazine_Fact_class._Name_tbl_Hesab_Bes_Haz_Fact = DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString();
                            hazine_Fact_class._ID_tbl_Hesab_Bes_Haz_Fact = long.Parse(DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString());
                        }
                    }
                    // Both flags are read through ToString here, so each cell must hold a value. A
                    // null in either throws and rolls the save back.
                    hazine_Fact_class._P_User_Haz_Fact = Convert.ToBoolean(DGHazine["P_User_Haz_Fact", i].Value.ToString());
                    hazine_Fact_class._P_Sh_Haz_Fact = Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", i].Value.ToString());
                    // The cost amount is stored with commas removed, in base currency.
                    hazine_Fact_class._M_Haz_Fact = double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", ""));
                    // Costs, their tax and duties are stored in base currency only. The currency
                    // and duty fields are always written as 0.
                    hazine_Fact_class._M_Haz_Fact_Az = 0;
                    // The tax percentage and tax amount are stored from the grid.
                    hazine_Fact_class._D_Maliyat_Radif = double.Parse(DGHazine["D_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", ""));
                    hazine_Fact_class._M_Maliyat_Radif = double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", ""));
                    hazine_Fact_class._M_Maliyat_Radif_Az = 0;
                    hazine_Fact_class._D_Avarez_Radif = 0;
                    hazine_Fact_class._M_Avarez_Radif = 0;
                    hazine_Fact_class._M_Avarez_Radif_Az = 0;
                    // The description is stored untrimmed.
                    hazine_Fact_class._Desc_Haz_Fact = DGHazine["Desc_Haz_Fact", i].Value.ToString();
                    hazine_Fact_class._ID_tbl_F = ID_FF1;
                    hazine_Fact_class._Type_tbl_F = "tbl_FF";
                    // A false insert throws before any voucher row for this cost is written.
                    if (!hazine_Fact_class.Insert_Taransaction()) throw new System.Exception();
                    // Company-paid cost: debit the cost account and credit its credit account for
                    // the same amount. When tax is present, the tax is also debited to the credit
                    // account and credited to the sales-tax account.
                    if (DGHazine["P_Sh_Haz_Fact", i].Value != null && Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", i].Value.ToString()))
                    {
                        // The debit row uses the cost account's detail and main accounts from the
                        // grid.
                        s2_class._Name_Hst_S2 = DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Code_Hst_S2 = DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Name_HsMt_S2 = DGHazine["Nam_Moen_Bed_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Code_HsMt_S2 = DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Code_HsKt_S2 = DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim());
                        // The description embeds the label built for this row.
                        if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " هزینه (" + Sharh_Hazine + ") فاکتور فروش داخلی به شماره" + cmbNumber_Factor.Text;
                        if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " هزینه (" + Sharh_Hazine + ") فاکتور فروش خارجی به شماره" + cmbNumber_Factor.Text;
                        // The debit equals the cost amount.
                        s2_class._Bedehkar_S2 = double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                        // The credit row uses the credit account columns of the same grid row.
                        s2_class._Name_Hst_S2 = DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Code_Hst_S2 = DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Name_HsMt_S2 = DGHazine["Nam_Moen_Bes_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Code_HsMt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim();
                        // Uses the credit account's code. A row marked company-paid with no credit
                        // account has an empty code here, and Substring throws, which rolls the
                        // save back.
                        s2_class._Code_HsKt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim());
                        if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " هزینه (" + Sharh_Hazine + ") فاکتور فروش داخلی به شماره" + cmbNumber_Factor.Text;
                        if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " هزینه (" + Sharh_Hazine + ") فاکتور فروش خارجی به شماره" + cmbNumber_Factor.Text;
                        s2_class._Bedehkar_S2 = 0;
                        // The credit matches the debit above, so the pair nets to zero.
                        s2_class._Bestankar_S2 = double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                        // Tax rows are posted only when the row's tax is positive.
                        if (double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", "")) > 0)
                        {
                            // The tax debit goes to the cost's credit account.
                            s2_class._Name_Hst_S2 = DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Code_Hst_S2 = DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Name_HsMt_S2 = DGHazine["Nam_Moen_Bes_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Code_HsMt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Code_HsKt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim());
                            if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " مالیات هزینه (" + Sharh_Hazine + ") فاکتور فروش داخلی به شماره" + cmbNumber_Factor.Text;
                            if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " مالیات هزینه (" + Sharh_Hazine + ") فاکتور فروش خارجی به شماره" + cmbNumber_Factor.Text;
                            // The debit is the row's tax amount.
                            s2_class._Bedehkar_S2 = double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                            // The tax credit goes to the domestic sales-tax account when domestic
                            // is checked, and to the foreign one otherwise.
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
                                s2_class._Desc_S2 = " مالیات هزینه (" + Sharh_Hazine + ") فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text;
                                s2_class._Bedehkar_S2 = 0;
                                // The credit equals the same row tax, so the tax pair balances.
                                s2_class._Bestankar_S2 = double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", ""));
                                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                                s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                                s2_class._Created_By_Tb_I_S2 = ID_FF1;
                                if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                            }
                            else
                            {
                                s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Mal_F_V"].ToString();
                                s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Mal_F_V"].ToString();
                                s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Mal_F_V"].ToString();
                                s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString();
                                s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 2);
                                s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_F_V"].ToString();
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_V"].ToString());
                                s2_class._Desc_S2 = " مالیات هزینه (" + Sharh_Hazine + ") فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text;
                                s2_class._Bedehkar_S2 = 0;
                                // The same row tax, on the foreign sales-tax account.
                                s2_class._Bestankar_S2 = double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", ""));
                                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                                s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                                s2_class._Created_By_Tb_I_S2 = ID_FF1;
                                if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                            }
                        }
                    }
                    // Customer-paid cost: the same pair of rows as above. Has_Hazine_ByCustomer
                    // then adds the prepaid-tax and other-revenue rows after the loop.
                    if (DGHazine["P_User_Haz_Fact", i].Value != null && Convert.ToBoolean(DGHazine["P_User_Haz_Fact", i].Value.ToString()))
                    {
                        // Marks that the summary rows after the loop must be written.
                        Has_Hazine_ByCustomer = true;
                        // The debit uses the cost account, as for company-paid costs.
                        s2_class._Name_Hst_S2 = DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Code_Hst_S2 = DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Name_HsMt_S2 = DGHazine["Nam_Moen_Bed_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Code_HsMt_S2 = DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Code_HsKt_S2 = DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim());
                        if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " هزینه (" + Sharh_Hazine + ") فاکتور فروش داخلی به شماره" + cmbNumber_Factor.Text;
                        if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " هزینه (" + Sharh_Hazine + ") فاکتور فروش خارجی به شماره" + cmbNumber_Factor.Text;
                        // The debit equals the cost amount.
                        s2_class._Bedehkar_S2 = double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                        // The credit uses the cost's credit account columns.
                        s2_class._Name_Hst_S2 = DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Code_Hst_S2 = DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Name_HsMt_S2 = DGHazine["Nam_Moen_Bes_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Code_HsMt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Code_HsKt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim());
                        if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " هزینه (" + Sharh_Hazine + ") فاکتور فروش داخلی به شماره" + cmbNumber_Factor.Text;
                        if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " هزینه (" + Sharh_Hazine + ") فاکتور فروش خارجی به شماره" + cmbNumber_Factor.Text;
                        s2_class._Bedehkar_S2 = 0;
                        // The credit equals the cost amount, so the pair nets to zero.
                        s2_class._Bestankar_S2 = double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                        // The tax on a customer-paid cost posts to the sales-tax account and to
                        // the cost's credit account, both credited in either branch.
                        if (double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", "")) > 0)
                        {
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
                                s2_class._Desc_S2 = " مالیات هزینه (" + Sharh_Hazine + ") فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text;
                                s2_class._Bedehkar_S2 = 0;
                                // The sales-tax account receives the row's tax as a credit.
                                s2_class._Bestankar_S2 = double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", ""));
                                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                                s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                                s2_class._Created_By_Tb_I_S2 = ID_FF1;
                                if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                            }
                            else
                            {
                                s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Mal_F_V"].ToString();
                                s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Mal_F_V"].ToString();
                                s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Mal_F_V"].ToString();
                                s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString();
                                s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 2);
                                s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_F_V"].ToString();
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_V"].ToString());
                                s2_class._Desc_S2 = " مالیات هزینه (" + Sharh_Hazine + ") فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text;
                                s2_class._Bedehkar_S2 = 0;
                                // The same tax credit, on the foreign sales-tax account.
                                s2_class._Bestankar_S2 = double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", ""));
                                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                                s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                                s2_class._Created_By_Tb_I_S2 = ID_FF1;
                                if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                            }
                            // A second credit of the same tax goes to the cost's credit account.
                            s2_class._Name_Hst_S2 = DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Code_Hst_S2 = DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Name_HsMt_S2 = DGHazine["Nam_Moen_Bes_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Code_HsMt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Code_HsKt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim());
                            if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " مالیات هزینه (" + Sharh_Hazine + ") فاکتور فروش داخلی به شماره" + cmbNumber_Factor.Text;
                            if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " مالیات هزینه (" + Sharh_Hazine + ") فاکتور فروش خارجی به شماره" + cmbNumber_Factor.Text;
                            s2_class._Bedehkar_S2 = 0;
                            // The credit equals the row tax again.
                            s2_class._Bestankar_S2 = double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", ""));
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                        }
                    }
                }
            }
            // Written once after the loop when any row is customer-paid. It debits the total
            // customer-paid tax from the form box and credits the total customer-paid costs. The
            // accounts are looked up by their fixed codes.
            if (Has_Hazine_ByCustomer)
            {
                // This looks up the account by a fixed code. If that code is missing from
                // tbl_Sarfasl, Rows[0] throws and the whole save rolls back.
                dtSearch = s1_class.select_Taransaction("select ID_tbl_Sarfasl,Code_Hesab_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110601'");
                // The summary rows have no detail account, so both detail fields are blank.
                s2_class._Name_Hst_S2 = "";
                s2_class._Code_Hst_S2 = "";
                // The account name, code and level codes all come from the 110601 lookup row.
                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                // The linked record is the account row itself.
                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " پیش پرداخت مالیات هزینه (" + Sharh_Hazine + ") فاکتور فروش داخلی به شماره" + cmbNumber_Factor.Text;
                if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " پیش پرداخت مالیات هزینه (" + Sharh_Hazine + ") فاکتور فروش خارجی به شماره" + cmbNumber_Factor.Text;
                // The debit is the form's customer-paid tax total, not a sum of the grid rows.
                s2_class._Bedehkar_S2 = double.Parse(txtMaliyat_Hazine_ByCustomer.Text.Replace(",", ""));
                s2_class._Bestankar_S2 = 0;
                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                s2_class._Created_By_Tb_I_S2 = ID_FF1;
                if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                // A second fixed-code lookup, this time for the account that receives the
                // customer-paid cost total.
                dtSearch = sarfasl_class.select("select Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'520207'");
                s2_class._Name_Hst_S2 = "";
                s2_class._Code_Hst_S2 = "";
                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                // The linked record is the 520207 account row.
                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " شناسایی سایر درآمد از بابات هزینه (" + Sharh_Hazine + ") فاکتور فروش داخلی به شماره" + cmbNumber_Factor.Text;
                if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " شناسایی سایر درآمد از بابات هزینه (" + Sharh_Hazine + ") فاکتور فروش خارجی به شماره" + cmbNumber_Factor.Text;
                s2_class._Bedehkar_S2 = 0;
                // The credit is the form's customer-paid cost total box.
                s2_class._Bestankar_S2 = double.Parse(txtHazine_ByCustomer.Text.Replace(",", ""));
                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                s2_class._Created_By_Tb_I_S2 = ID_FF1;
                if (!s2_class.Insert_Taransaction()) throw new System.Exception();
            }

            // Freight waybill rows are upserted, not replaced. A row with id ≤ 0 is inserted, and
            // any other row is updated. Waybills removed from the grid are not deleted here.
            for (i = 0; i < dgHaml_Barname.Rows.Count; i++)
            {
                // The carrier company and vehicle ids are parsed as int. An empty cell throws and
                // rolls the save back.
                Barname_Class._ID_tbl_Comp_Barbari = int.Parse(dgHaml_Barname["ID_tbl_Comp_Barbari", i].Value.ToString());
                Barname_Class._ID_tbl_Khod = int.Parse(dgHaml_Barname["ID_tbl_Khod", i].Value.ToString());
                // Text fields are copied from the grid untrimmed.
                Barname_Class._N_Barname = dgHaml_Barname["N_Barname", i].Value.ToString();
                Barname_Class._Dt_Barname = dgHaml_Barname["Dt_Barname", i].Value.ToString();
                Barname_Class._Tm_Barname = dgHaml_Barname["Tm_Barname", i].Value.ToString();
                Barname_Class._Tm_Barname1 = dgHaml_Barname["Tm_Barname1", i].Value.ToString();
                Barname_Class._Dc_Barname = dgHaml_Barname["Dc_Barname", i].Value.ToString();
                Barname_Class._Nam_Taraf_Barname = dgHaml_Barname["Nam_Taraf_Barname", i].Value.ToString();
                Barname_Class._Nationalid_Taraf_Barname = dgHaml_Barname["Nationalid_Taraf_Barname", i].Value.ToString();
                Barname_Class._Tell_Taraf_Barname = dgHaml_Barname["Tell_Taraf_Barname", i].Value.ToString();
                Barname_Class._Address_Taraf_Barname = dgHaml_Barname["Address_Taraf_Barname", i].Value.ToString();
                // The weight fields are parsed with commas removed. An empty cell throws
                // FormatException and aborts the save.
                Barname_Class._Vz_Khali = double.Parse(dgHaml_Barname["Vz_Khali", i].Value.ToString().Replace(",", ""));
                Barname_Class._Vz_Por = double.Parse(dgHaml_Barname["Vz_Por", i].Value.ToString().Replace(",", ""));
                Barname_Class._Vz_Tozin = double.Parse(dgHaml_Barname["Vz_Tozin", i].Value.ToString().Replace(",", ""));
                Barname_Class._Vz_DsK = double.Parse(dgHaml_Barname["Vz_DsK", i].Value.ToString().Replace(",", ""));
                Barname_Class._Vz_MgK = double.Parse(dgHaml_Barname["Vz_MgK", i].Value.ToString().Replace(",", ""));
                Barname_Class._Vz_Khales = double.Parse(dgHaml_Barname["Vz_Khales", i].Value.ToString().Replace(",", ""));
                // Each waybill is tied to this invoice by type and id.
                Barname_Class._Type_tbl_F = "tbl_FF";
                Barname_Class._ID_tbl_F = ID_FF1;
                // The same user id as the header. It is also used later to read back new waybill
                // ids.
                Barname_Class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                // The Keraye revenue account codes come from the grid before the detail-account
                // test.
                Barname_Class._Cd_Moen_DarAmadKeraye = dgHaml_Barname["Cd_Moen_DarAmadKeraye", i].Value.ToString();
                Barname_Class._Cd_Tafsl_DarAmadKeraye = dgHaml_Barname["Cd_Tafsl_DarAmadKeraye", i].Value.ToString();
                // A missing code makes Rows[0] throw below.
                dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_DarAmadKeraye", i].Value.ToString().Replace("'", "''") + "'");
                // When the revenue account does not take detail accounts, the detail code is
                // cleared. The id is still read from the grid cell, not from the account lookup as
                // the revenue and cost sections above do.
                if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                {
                    Barname_Class._Cd_Tafsl_DarAmadKeraye = "";
                    Barname_Class._Name_tbl_Hesab_DarAmadKeraye = "tbl_Sarfasl";
                    Barname_Class._ID_tbl_Hesab_DarAmadKeraye = long.Parse(dgHaml_Barname["ID_tbl_Hesab_DarAmadKeraye", i].Value.ToString());
                }
                else
                {
                    Barname_Class._Name_tbl_Hesab_DarAmadKeraye = dgHaml_Barname["Name_tbl_Hesab_DarAmadKeraye", i].Value.ToString();
                    Barname_Class._ID_tbl_Hesab_DarAmadKeraye = long.Parse(dgHaml_Barname["ID_tbl_Hesab_DarAmadKeraye", i].Value.ToString());
                }
                // Amounts are stored in base currency, and every _Az field is written as 0.
                Barname_Class._Mbg_DarAmadKeraye = double.Parse(dgHaml_Barname["Mbg_DarAmadKeraye", i].Value.ToString().Replace(",", ""));
                Barname_Class._Mbg_DarAmadKeraye_Az = 0;
                Barname_Class._Mbg_Maliyat_DarAmadKeraye = double.Parse(dgHaml_Barname["Mbg_Maliyat_DarAmadKeraye", i].Value.ToString().Replace(",", ""));
                Barname_Class._Mbg_Maliyat_DarAmadKeraye_Az = 0;
                Barname_Class._Darsad_Maliyat_DarAmadKeraye = double.Parse(dgHaml_Barname["Darsad_Maliyat_DarAmadKeraye", i].Value.ToString().Replace(",", ""));
                // The Keraye cost account follows the same lookup-and-clear pattern.
                Barname_Class._Cd_Moen_BahKeraye = dgHaml_Barname["Cd_Moen_BahKeraye", i].Value.ToString();
                Barname_Class._Cd_Tafsl_BahKeraye = dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString();
                dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_BahKeraye", i].Value.ToString().Replace("'", "''") + "'");
                if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                {
                    Barname_Class._Cd_Tafsl_BahKeraye = "";
                    Barname_Class._Name_tbl_Hesab_BahKeraye = "tbl_Sarfasl";
                    // When the account takes no detail accounts, the detail code is cleared, but
                    // the id still comes from the grid.
                    Barname_Class._ID_tbl_Hesab_BahKeraye = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahKeraye", i].Value.ToString());
                }
                else
                {
                    Barname_Class._Name_tbl_Hesab_BahKeraye = dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString();
                    Barname_Class._ID_tbl_Hesab_BahKeraye = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahKeraye", i].Value.ToString());
                }
                // The cost, its tax and the tax percentage are parsed with commas removed.
                Barname_Class._Mbg_BahKeraye = double.Parse(dgHaml_Barname["Mbg_BahKeraye", i].Value.ToString().Replace(",", ""));
                Barname_Class._Mbg_BahKeraye_Az = 0;
                Barname_Class._Mbg_Maliyat_BahKeraye = double.Parse(dgHaml_Barname["Mbg_Maliyat_BahKeraye", i].Value.ToString().Replace(",", ""));
                Barname_Class._Mbg_Maliyat_BahKeraye_Az = 0;
                Barname_Class._Darsad_Maliyat_BahKeraye = double.Parse(dgHaml_Barname["Darsad_Maliyat_BahKeraye", i].Value.ToString().Replace(",", ""));
                // The payee starts at 0 and is set only from a non-empty cell.
                Barname_Class._ID_tbl_TarafHesab_BahKeraye = 0;
                // Calling ToString() on the cell value is never null once it succeeds, so only the
                // empty-string test matters. An empty cell leaves the payee id at 0.
                if (dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString() != null && dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString() != "") Barname_Class._ID_tbl_TarafHesab_BahKeraye = long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString());
                // Both flags need parseable text. An empty cell throws FormatException.
                Barname_Class._P_User_BahKeraye = Convert.ToBoolean(dgHaml_Barname["P_User_BahKeraye", i].Value.ToString());
                Barname_Class._P_Sh_BahKeraye = Convert.ToBoolean(dgHaml_Barname["P_Sh_BahKeraye", i].Value.ToString());
                // The Bim pair repeats the Keraye pattern: revenue account, cost account, payee
                // and flags.
                Barname_Class._Cd_Moen_DarAmadBim = dgHaml_Barname["Cd_Moen_DarAmadBim", i].Value.ToString();
                Barname_Class._Cd_Tafsl_DarAmadBim = dgHaml_Barname["Cd_Tafsl_DarAmadBim", i].Value.ToString();
                dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_DarAmadBim", i].Value.ToString().Replace("'", "''") + "'");
                if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                {
                    Barname_Class._Cd_Tafsl_DarAmadBim = "";
                    Barname_Class._Name_tbl_Hesab_DarAmadBim = "tbl_Sarfasl";
                    Barname_Class._ID_tbl_Hesab_DarAmadBim = long.Parse(dgHaml_Barname["ID_tbl_Hesab_DarAmadBim", i].Value.ToString());
                }
                else
                {
                    Barname_Class._Name_tbl_Hesab_DarAmadBim = dgHaml_Barname["Name_tbl_Hesab_DarAmadBim", i].Value.ToString();
                    Barname_Class._ID_tbl_Hesab_DarAmadBim = long.Parse(dgHaml_Barname["ID_tbl_Hesab_DarAmadBim", i].Value.ToString());
                }
                // The Bim revenue amount, its tax and the tax percentage.
                Barname_Class._Mbg_DarAmadBim = double.Parse(dgHaml_Barname["Mbg_DarAmadBim", i].Value.ToString().Replace(",", ""));
                Barname_Class._Mbg_DarAmadBim_Az = 0;
                Barname_Class._Mbg_Maliyat_DarAmadBim = double.Parse(dgHaml_Barname["Mbg_Maliyat_DarAmadBim", i].Value.ToString().Replace(",", ""));
                Barname_Class._Mbg_Maliyat_DarAmadBim_Az = 0;
                Barname_Class._Darsad_Maliyat_DarAmadBim = double.Parse(dgHaml_Barname["Darsad_Maliyat_DarAmadBim", i].Value.ToString().Replace(",", ""));
                Barname_Class._Cd_Moen_BahBim = dgHaml_Barname["Cd_Moen_BahBim", i].Value.ToString();
                Barname_Class._Cd_Tafsl_BahBim = dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString();
                dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_BahBim", i].Value.ToString().Replace("'", "''") + "'");
                if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                {
                    Barname_Class._Cd_Tafsl_BahBim = "";
                    Barname_Class._Name_tbl_Hesab_BahBim = "tbl_Sarfasl";
                    Barname_Class._ID_tbl_Hesab_BahBim = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBim", i].Value.ToString());
                }
                else
                {
                    Barname_Class._Name_tbl_Hesab_BahBim = dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString();
                    Barname_Class._ID_tbl_Hesab_BahBim = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBim", i].Value.ToString());
                }
                // The Bim cost amount, its tax and the tax percentage.
                Barname_Class._Mbg_BahBim = double.Parse(dgHaml_Barname["Mbg_BahBim", i].Value.ToString().Replace(",", ""));
                Barname_Class._Mbg_BahBim_Az = 0;
                Barname_Class._Mbg_Maliyat_BahBim = double.Parse(dgHaml_Barname["Mbg_Maliyat_BahBim", i].Value.ToString().Replace(",", ""));
                Barname_Class._Mbg_Maliyat_BahBim_Az = 0;
                Barname_Class._Darsad_Maliyat_BahBim = double.Parse(dgHaml_Barname["Darsad_Maliyat_BahBim", i].Value.ToString().Replace(",", ""));
                Barname_Class._ID_tbl_TarafHesab_BahBim = 0;
                if (dgHaml_Barname["ID_tbl_TarafHesab_BahBim", i].Value.ToString() != null && dgHaml_Barname["ID_tbl_TarafHesab_BahBim", i].Value.ToString() != "") Barname_Class._ID_tbl_TarafHesab_BahBim = long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahBim", i].Value.ToString());
                // The Bim flags follow the same rule as the Keraye ones.
                Barname_Class._P_User_BahBim = Convert.ToBoolean(dgHaml_Barname["P_User_BahBim", i].Value.ToString());
                Barname_Class._P_Sh_BahBim = Convert.ToBoolean(dgHaml_Barname["P_Sh_BahBim", i].Value.ToString());
                // The Bascol pair follows the same pattern.
                Barname_Class._Cd_Moen_DarAmadBascol = dgHaml_Barname["Cd_Moen_DarAmadBascol", i].Value.ToString();
                Barname_Class._Cd_Tafsl_DarAmadBascol = dgHaml_Barname["Cd_Tafsl_DarAmadBascol", i].Value.ToString();
                dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_DarAmadBascol", i].Value.ToString().Replace("'", "''") + "'");
                if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                {
                    Barname_Class._Cd_Tafsl_DarAmadBascol = "";
                    Barname_Class._Name_tbl_Hesab_DarAmadBascol = "tbl_Sarfasl";
                    Barname_Class._ID_tbl_Hesab_DarAmadBascol = long.Parse(dgHaml_Barname["ID_tbl_Hesab_DarAmadBascol", i].Value.ToString());
                }
                else
                {
                    Barname_Class._Name_tbl_Hesab_DarAmadBascol = dgHaml_Barname["Name_tbl_Hesab_DarAmadBascol", i].Value.ToString();
                    Barname_Class._ID_tbl_Hesab_DarAmadBascol = long.Parse(dgHaml_Barname["ID_tbl_Hesab_DarAmadBascol", i].Value.ToString());
                }
                // The Bascol revenue amount, its tax and the tax percentage.
                Barname_Class._Mbg_DarAmadBascol = double.Parse(dgHaml_Barname["Mbg_DarAmadBascol", i].Value.ToString().Replace(",", ""));
                Barname_Class._Mbg_DarAmadBascol_Az = 0;
                Barname_Class._Mbg_Maliyat_DarAmadBascol = double.Parse(dgHaml_Barname["Mbg_Maliyat_DarAmadBascol", i].Value.ToString().Replace(",", ""));
                Barname_Class._Mbg_Maliyat_DarAmadBascol_Az = 0;
                Barname_Class._Darsad_Maliyat_DarAmadBascol = double.Parse(dgHaml_Barname["Darsad_Maliyat_DarAmadBascol", i].Value.ToString().Replace(",", ""));
                Barname_Class._Cd_Moen_BahBascol = dgHaml_Barname["Cd_Moen_BahBascol", i].Value.ToString();
                Barname_Class._Cd_Tafsl_BahBascol = dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString();
                dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_BahBascol", i].Value.ToString().Replace("'", "''") + "'");
                if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                {
                    Barname_Class._Cd_Tafsl_BahBascol = "";
                    Barname_Class._Name_tbl_Hesab_BahBascol = "tbl_Sarfasl";
                    Barname_Class._ID_tbl_Hesab_BahBascol = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBascol", i].Value.ToString());
                }
                else
                {
                    Barname_Class._Name_tbl_Hesab_BahBascol = dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString();
                    Barname_Class._ID_tbl_Hesab_BahBascol = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBascol", i].Value.ToString());
                }
                // The Bascol cost amount, its tax and the tax percentage.
                Barname_Class._Mbg_BahBascol = double.Parse(dgHaml_Barname["Mbg_BahBascol", i].Value.ToString().Replace(",", ""));
                Barname_Class._Mbg_BahBascol_Az = 0;
                Barname_Class._Mbg_Maliyat_BahBascol = double.Parse(dgHaml_Barname["Mbg_Maliyat_BahBascol", i].Value.ToString().Replace(",", ""));
                Barname_Class._Mbg_Maliyat_BahBascol_Az = 0;
                Barname_Class._Darsad_Maliyat_BahBascol = double.Parse(dgHaml_Barname["Darsad_Maliyat_BahBascol", i].Value.ToString().Replace(",", ""));
                Barname_Class._ID_tbl_TarafHesab_BahBascol = 0;
                if (dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", i].Value.ToString() != null && dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", i].Value.ToString() != "") Barname_Class._ID_tbl_TarafHesab_BahBascol = long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", i].Value.ToString());
                // The Bascol flags need parseable text as well.
                Barname_Class._P_User_BahBascol = Convert.ToBoolean(dgHaml_Barname["P_User_BahBascol", i].Value.ToString());
                Barname_Class._P_Sh_BahBascol = Convert.ToBoolean(dgHaml_Barname["P_Sh_BahBascol", i].Value.ToString());
                // The Sayer pair is the last of the four, with the same pattern.
                Barname_Class._Cd_Moen_DarAmadSayer = dgHaml_Barname["Cd_Moen_DarAmadSayer", i].Value.ToString();
                Barname_Class._Cd_Tafsl_DarAmadSayer = dgHaml_Barname["Cd_Tafsl_DarAmadSayer", i].Value.ToString();
                dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_DarAmadSayer", i].Value.ToString().Replace("'", "''") + "'");
                if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                {
                    Barname_Class._Cd_Tafsl_DarAmadSayer = "";
                    Barname_Class._Name_tbl_Hesab_DarAmadSayer = "tbl_Sarfasl";
                    Barname_Class._ID_tbl_Hesab_DarAmadSayer = long.Parse(dgHaml_Barname["ID_tbl_Hesab_DarAmadSayer", i].Value.ToString());
                }
                else
                {
                    Barname_Class._Name_tbl_Hesab_DarAmadSayer = dgHaml_Barname["Name_tbl_Hesab_DarAmadSayer", i].Value.ToString();
                    Barname_Class._ID_tbl_Hesab_DarAmadSayer = long.Parse(dgHaml_Barname["ID_tbl_Hesab_DarAmadSayer", i].Value.ToString());
                }
                // The Sayer revenue amount, its tax and the tax percentage.
                Barname_Class._Mbg_DarAmadSayer = double.Parse(dgHaml_Barname["Mbg_DarAmadSayer", i].Value.ToString().Replace(",", ""));
                Barname_Class._Mbg_DarAmadSayer_Az = 0;
                Barname_Class._Mbg_Maliyat_DarAmadSayer = double.Parse(dgHaml_Barname["Mbg_Maliyat_DarAmadSayer", i].Value.ToString().Replace(",", ""));
                Barname_Class._Mbg_Maliyat_DarAmadSayer_Az = 0;
                Barname_Class._Darsad_Maliyat_DarAmadSayer = double.Parse(dgHaml_Barname["Darsad_Maliyat_DarAmadSayer", i].Value.ToString().Replace(",", ""));
                Barname_Class._Cd_Moen_BahSayer = dgHaml_Barname["Cd_Moen_BahSayer", i].Value.ToString();
                Barname_Class._Cd_Tafsl_BahSayer = dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString();
                dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_BahSayer", i].Value.ToString().Replace("'", "''") + "'");
                if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                {
                    Barname_Class._Cd_Tafsl_BahSayer = "";
                    Barname_Class._Name_tbl_Hesab_BahSayer = "tbl_Sarfasl";
                    Barname_Class._ID_tbl_Hesab_BahSayer = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahSayer", i].Value.ToString());
                }
                else
                {
                    Barname_Class._Name_tbl_Hesab_BahSayer = dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString();
                    Barname_Class._ID_tbl_Hesab_BahSayer = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahSayer", i].Value.ToString());
                }
                // The Sayer cost amount, its tax and the tax percentage.
                Barname_Class._Mbg_BahSayer = double.Parse(dgHaml_Barname["Mbg_BahSayer", i].Value.ToString().Replace(",", ""));
                Barname_Class._Mbg_BahSayer_Az = 0;
                Barname_Class._Mbg_Maliyat_BahSayer = double.Parse(dgHaml_Barname["Mbg_Maliyat_BahSayer", i].Value.ToString().Replace(",", ""));
                Barname_Class._Mbg_Maliyat_BahSayer_Az = 0;
                Barname_Class._Darsad_Maliyat_BahSayer = double.Parse(dgHaml_Barname["Darsad_Maliyat_BahSayer", i].Value.ToString().Replace(",", ""));
                Barname_Class._ID_tbl_TarafHesab_BahSayer = 0;
                if (dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", i].Value.ToString() != null && dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", i].Value.ToString() != "") Barname_Class._ID_tbl_TarafHesab_BahSayer = long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", i].Value.ToString());
                // The Sayer flags need parseable text as well.
                Barname_Class._P_User_BahSayer = Convert.ToBoolean(dgHaml_Barname["P_User_BahSayer", i].Value.ToString());
                Barname_Class._P_Sh_BahSayer = Convert.ToBoolean(dgHaml_Barname["P_Sh_BahSayer", i].Value.ToString());
                // An empty id cell makes long.Parse throw. A new grid row therefore needs 0 or a
                // negative value here.
                if (long.Parse(dgHaml_Barname["ID_tbl_Barname", i].Value.ToString()) <= 0)
                {
                    // A false insert throws before the read-back.
                    if (!Barname_Class.Insert_Taransaction()) throw new System.Exception();
                    // Reads back the new waybill id by user, fiscal year and waybill number. Two
                    // waybills with the same number saved by one user would return the wrong row's
                    // id.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Barname", "Last_ID_tbl_Barname", 0, GlobalVars.Global_ID_tbl_SalMaly, "and ID_tbl_Users=" + GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString() + " and N_Barname=N'" + dgHaml_Barname["N_Barname", i].Value.ToString().Replace("'", "''") + "'", "frmFactor_Forosh");
                    // Writes the stored id back into the grid, so the next save takes the update
                    // path for this waybill.
                    dgHaml_Barname["ID_tbl_Barname", i].Value = dtSearch.Rows[0]["ID_tbl_Barname"].ToString();
                }
                else
                {
                    // The update targets the waybill id held in the grid.
                    Barname_Class._ID_tbl_Barname = long.Parse(dgHaml_Barname["ID_tbl_Barname", i].Value.ToString());
                    if (!Barname_Class.Update_Taransaction()) throw new System.Exception();
                }
                // Each freight revenue kind (freight, insurance, weighbridge, other) is credited
                // only when its amount is positive and it has both an account table and an id
                // above 0.
                if (double.Parse(dgHaml_Barname["Mbg_DarAmadKeraye", i].Value.ToString().Replace(",", "")) > 0 && long.Parse(dgHaml_Barname["ID_tbl_Hesab_DarAmadKeraye", i].Value.ToString()) > 0 && dgHaml_Barname["Name_tbl_Hesab_DarAmadKeraye", i].Value.ToString() != "")
                {
                    // The detail and main accounts come from the grid's Keraye revenue columns.
                    s2_class._Name_Hst_S2 = dgHaml_Barname["Nam_Tafsl_DarAmadKeraye", i].Value.ToString();
                    s2_class._Code_Hst_S2 = dgHaml_Barname["Cd_Tafsl_DarAmadKeraye", i].Value.ToString();
                    s2_class._Name_HsMt_S2 = dgHaml_Barname["Nam_Moen_DarAmadKeraye", i].Value.ToString();
                    s2_class._Code_HsMt_S2 = dgHaml_Barname["Cd_Moen_DarAmadKeraye", i].Value.ToString();
                    // The level codes come from prefixes of the grid code, which needs at least
                    // four characters.
                    s2_class._Code_HsKt_S2 = dgHaml_Barname["Cd_Moen_DarAmadKeraye", i].Value.ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dgHaml_Barname["Cd_Moen_DarAmadKeraye", i].Value.ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dgHaml_Barname["Name_tbl_Hesab_DarAmadKeraye", i].Value.ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_Hesab_DarAmadKeraye", i].Value.ToString());
                    if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " اضافات و درآمد(مبلغ کرایه حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " اضافات و درآمد(مبلغ کرایه حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0;
                    // The credit equals the Keraye revenue amount.
                    s2_class._Bestankar_S2 = double.Parse(dgHaml_Barname["Mbg_DarAmadKeraye", i].Value.ToString().Trim().Replace(",", ""));
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;
                    if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                }
                // The Bim revenue credit, posted under the same three conditions.
                if (double.Parse(dgHaml_Barname["Mbg_DarAmadBim", i].Value.ToString().Replace(",", "")) > 0 && long.Parse(dgHaml_Barname["ID_tbl_Hesab_DarAmadBim", i].Value.ToString()) > 0 && dgHaml_Barname["Name_tbl_Hesab_DarAmadBim", i].Value.ToString() != "")
                {
                    s2_class._Name_Hst_S2 = dgHaml_Barname["Nam_Tafsl_DarAmadBim", i].Value.ToString();
                    s2_class._Code_Hst_S2 = dgHaml_Barname["Cd_Tafsl_DarAmadBim", i].Value.ToString();
                    s2_class._Name_HsMt_S2 = dgHaml_Barname["Nam_Moen_DarAmadBim", i].Value.ToString();
                    s2_class._Code_HsMt_S2 = dgHaml_Barname["Cd_Moen_DarAmadBim", i].Value.ToString();
                    s2_class._Code_HsKt_S2 = dgHaml_Barname["Cd_Moen_DarAmadBim", i].Value.ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dgHaml_Barname["Cd_Moen_DarAmadBim", i].Value.ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dgHaml_Barname["Name_tbl_Hesab_DarAmadBim", i].Value.ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_Hesab_DarAmadBim", i].Value.ToString());
                    if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " اضافات و درآمد(مبلغ بیمه حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " اضافات و درآمد(مبلغ بیمه حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0;
                    // The credit equals the Bim revenue amount.
                    s2_class._Bestankar_S2 = double.Parse(dgHaml_Barname["Mbg_DarAmadBim", i].Value.ToString().Trim().Replace(",", ""));
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;
                    if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                }
                // The Bascol revenue credit, posted under the same conditions.
                if (double.Parse(dgHaml_Barname["Mbg_DarAmadBascol", i].Value.ToString().Replace(",", "")) > 0 && long.Parse(dgHaml_Barname["ID_tbl_Hesab_DarAmadBascol", i].Value.ToString()) > 0 && dgHaml_Barname["Name_tbl_Hesab_DarAmadBascol", i].Value.ToString() != "")
                {
                    s2_class._Name_Hst_S2 = dgHaml_Barname["Nam_Tafsl_DarAmadBascol", i].Value.ToString();
                    s2_class._Code_Hst_S2 = dgHaml_Barname["Cd_Tafsl_DarAmadBascol", i].Value.ToString();
                    s2_class._Name_HsMt_S2 = dgHaml_Barname["Nam_Moen_DarAmadBascol", i].Value.ToString();
                    s2_class._Code_HsMt_S2 = dgHaml_Barname["Cd_Moen_DarAmadBascol", i].Value.ToString();
                    s2_class._Code_HsKt_S2 = dgHaml_Barname["Cd_Moen_DarAmadBascol", i].Value.ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dgHaml_Barname["Cd_Moen_DarAmadBascol", i].Value.ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dgHaml_Barname["Name_tbl_Hesab_DarAmadBascol", i].Value.ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_Hesab_DarAmadBascol", i].Value.ToString());
                    if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " اضافات و درآمد(مبلغ باسکول حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " اضافات و درآمد(مبلغ باسکول حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0;
                    // The credit equals the Bascol revenue amount.
                    s2_class._Bestankar_S2 = double.Parse(dgHaml_Barname["Mbg_DarAmadBascol", i].Value.ToString().Trim().Replace(",", ""));
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;
                    if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                }
                // The Sayer revenue credit, posted under the same conditions.
                if (double.Parse(dgHaml_Barname["Mbg_DarAmadSayer", i].Value.ToString().Replace(",", "")) > 0 && long.Parse(dgHaml_Barname["ID_tbl_Hesab_DarAmadSayer", i].Value.ToString()) > 0 && dgHaml_Barname["Name_tbl_Hesab_DarAmadSayer", i].Value.ToString() != "")
                {
                    s2_class._Name_Hst_S2 = dgHaml_Barname["Nam_Tafsl_DarAmadSayer", i].Value.ToString();
                    s2_class._Code_Hst_S2 = dgHaml_Barname["Cd_Tafsl_DarAmadSayer", i].Value.ToString();
                    s2_class._Name_HsMt_S2 = dgHaml_Barname["Nam_Moen_DarAmadSayer", i].Value.ToString();
                    s2_class._Code_HsMt_S2 = dgHaml_Barname["Cd_Moen_DarAmadSayer", i].Value.ToString();
                    s2_class._Code_HsKt_S2 = dgHaml_Barname["Cd_Moen_DarAmadSayer", i].Value.ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dgHaml_Barname["Cd_Moen_DarAmadSayer", i].Value.ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dgHaml_Barname["Name_tbl_Hesab_DarAmadSayer", i].Value.ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_Hesab_DarAmadSayer", i].Value.ToString());
                    if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " اضافات و درآمد(مبلغ سایر حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " اضافات و درآمد(مبلغ سایر حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0;
                    // The credit equals the Sayer revenue amount.
                    s2_class._Bestankar_S2 = double.Parse(dgHaml_Barname["Mbg_DarAmadSayer", i].Value.ToString().Trim().Replace(",", ""));
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;
                    if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                }
                // A freight cost is posted only for company-paid rows. It debits the cost account
                // with the net amount and credits the carrier's party account with the net amount
                // plus its tax.
                if (dgHaml_Barname["P_Sh_BahKeraye", i].Value != null && Convert.ToBoolean(dgHaml_Barname["P_Sh_BahKeraye", i].Value.ToString()) && double.Parse(dgHaml_Barname["Mbg_BahKeraye", i].Value.ToString().Replace(",", "")) > 0 && long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahKeraye", i].Value.ToString()) > 0 && dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString() != "")
                {
                    // The debit side uses the grid's Keraye cost account.
                    s2_class._Name_Hst_S2 = dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value.ToString();
                    s2_class._Code_Hst_S2 = dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString();
                    s2_class._Name_HsMt_S2 = dgHaml_Barname["Nam_Moen_BahKeraye", i].Value.ToString();
                    s2_class._Code_HsMt_S2 = dgHaml_Barname["Cd_Moen_BahKeraye", i].Value.ToString();
                    s2_class._Code_HsKt_S2 = dgHaml_Barname["Cd_Moen_BahKeraye", i].Value.ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dgHaml_Barname["Cd_Moen_BahKeraye", i].Value.ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahKeraye", i].Value.ToString());
                    if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ کرایه حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ کرایه حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    // The debit is the net cost without its tax.
                    s2_class._Bedehkar_S2 = double.Parse(dgHaml_Barname["Mbg_BahKeraye", i].Value.ToString().Trim().Replace(",", ""));
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;
                    if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    // The carrier is looked up by the payee id on the row. An id of 0 or a missing
                    // party finds no row, and Rows[0] throws.
                    dtSearch = s1_class.select_Taransaction("select Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString()).ToString());
                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                    s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                    // The creditor account is fixed as 210101, with its prefixes 2101 and 21
                    // written as literals.
                    s2_class._Code_HsMt_S2 = "210101";
                    s2_class._Code_HsKt_S2 = "2101";
                    s2_class._Code_HsGt_S2 = "21";
                    // Only the account name is looked up. A missing 210101 makes Rows[0] throw.
                    dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                    // The linked record is the carrier's party row, from the payee id on the grid
                    // row.
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString());
                    if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ کرایه حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ کرایه حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0;
                    // The credit to the carrier is net plus tax. For example, 50,000 + 4,500 =
                    // 54,500. The tax part is balanced by the single tax debit below.
                    s2_class._Bestankar_S2 = double.Parse(dgHaml_Barname["Mbg_BahKeraye", i].Value.ToString().Trim().Replace(",", "")) + double.Parse(dgHaml_Barname["Mbg_Maliyat_BahKeraye", i].Value.ToString().Trim().Replace(",", ""));
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;
                    if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                }
                // The Bim cost: the same debit-then-creditor pair, under the same five conditions.
                if (dgHaml_Barname["P_Sh_BahBim", i].Value != null && Convert.ToBoolean(dgHaml_Barname["P_Sh_BahBim", i].Value.ToString()) && double.Parse(dgHaml_Barname["Mbg_BahBim", i].Value.ToString().Replace(",", "")) > 0 && long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBim", i].Value.ToString()) > 0 && dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString() != "")
                {
                    s2_class._Name_Hst_S2 = dgHaml_Barname["Nam_Tafsl_BahBim", i].Value.ToString();
                    s2_class._Code_Hst_S2 = dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString();
                    s2_class._Name_HsMt_S2 = dgHaml_Barname["Nam_Moen_BahBim", i].Value.ToString();
                    s2_class._Code_HsMt_S2 = dgHaml_Barname["Cd_Moen_BahBim", i].Value.ToString();
                    s2_class._Code_HsKt_S2 = dgHaml_Barname["Cd_Moen_BahBim", i].Value.ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dgHaml_Barname["Cd_Moen_BahBim", i].Value.ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBim", i].Value.ToString());
                    if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ بیمه حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ بیمه حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    // The debit is the net Bim cost.
                    s2_class._Bedehkar_S2 = double.Parse(dgHaml_Barname["Mbg_BahBim", i].Value.ToString().Trim().Replace(",", ""));
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;
                    if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    // The Bim payee is looked up by id. A 0 or missing id finds no row, and
                    // Rows[0] throws.
                    dtSearch = s1_class.select_Taransaction("select Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahBim", i].Value.ToString()).ToString());
                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                    s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                    s2_class._Code_HsMt_S2 = "210101";
                    s2_class._Code_HsKt_S2 = "2101";
                    s2_class._Code_HsGt_S2 = "21";
                    dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahBim", i].Value.ToString());
                    if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ بیمه حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ بیمه حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0;
                    // The creditor gets net plus tax. For example, 20,000 + 1,800 = 21,800.
                    s2_class._Bestankar_S2 = double.Parse(dgHaml_Barname["Mbg_BahBim", i].Value.ToString().Trim().Replace(",", "")) + double.Parse(dgHaml_Barname["Mbg_Maliyat_BahBim", i].Value.ToString().Trim().Replace(",", ""));
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;
                    if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                }
                // The Bascol cost pair, posted only for company-paid rows with an account and a
                // positive amount.
                if (dgHaml_Barname["P_Sh_BahBascol", i].Value != null && Convert.ToBoolean(dgHaml_Barname["P_Sh_BahBascol", i].Value.ToString()) && double.Parse(dgHaml_Barname["Mbg_BahBascol", i].Value.ToString().Replace(",", "")) > 0 && long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBascol", i].Value.ToString()) > 0 && dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString() != "")
                {
                    s2_class._Name_Hst_S2 = dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value.ToString();
                    s2_class._Code_Hst_S2 = dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString();
                    s2_class._Name_HsMt_S2 = dgHaml_Barname["Nam_Moen_BahBascol", i].Value.ToString();
                    s2_class._Code_HsMt_S2 = dgHaml_Barname["Cd_Moen_BahBascol", i].Value.ToString();
                    s2_class._Code_HsKt_S2 = dgHaml_Barname["Cd_Moen_BahBascol", i].Value.ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dgHaml_Barname["Cd_Moen_BahBascol", i].Value.ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBascol", i].Value.ToString());
                    if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ باسکول حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ باسکول حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    // The debit is the net Bascol cost.
                    s2_class._Bedehkar_S2 = double.Parse(dgHaml_Barname["Mbg_BahBascol", i].Value.ToString().Trim().Replace(",", ""));
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;
                    if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    // The Bascol payee lookup. A missing party makes Rows[0] throw.
                    dtSearch = s1_class.select_Taransaction("select Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", i].Value.ToString()).ToString());
                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                    s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                    s2_class._Code_HsMt_S2 = "210101";
                    s2_class._Code_HsKt_S2 = "2101";
                    s2_class._Code_HsGt_S2 = "21";
                    dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", i].Value.ToString());
                    if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ باسکول حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ باسکول حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0;
                    // The credit is the net Bascol cost plus its tax.
                    s2_class._Bestankar_S2 = double.Parse(dgHaml_Barname["Mbg_BahBascol", i].Value.ToString().Trim().Replace(",", "")) + double.Parse(dgHaml_Barname["Mbg_Maliyat_BahBascol", i].Value.ToString().Trim().Replace(",", ""));
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;
                    if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                }
                // The Sayer cost pair, under the same conditions.
                if (dgHaml_Barname["P_Sh_BahSayer", i].Value != null && Convert.ToBoolean(dgHaml_Barname["P_Sh_BahSayer", i].Value.ToString()) && double.Parse(dgHaml_Barname["Mbg_BahSayer", i].Value.ToString().Replace(",", "")) > 0 && long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahSayer", i].Value.ToString()) > 0 && dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString() != "")
                {
                    s2_class._Name_Hst_S2 = dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value.ToString();
                    s2_class._Code_Hst_S2 = dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString();
                    s2_class._Name_HsMt_S2 = dgHaml_Barname["Nam_Moen_BahSayer", i].Value.ToString();
                    s2_class._Code_HsMt_S2 = dgHaml_Barname["Cd_Moen_BahSayer", i].Value.ToString();
                    s2_class._Code_HsKt_S2 = dgHaml_Barname["Cd_Moen_BahSayer", i].Value.ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dgHaml_Barname["Cd_Moen_BahSayer", i].Value.ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahSayer", i].Value.ToString());
                    if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ سایر حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ سایر حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    // The debit is the net Sayer cost.
                    s2_class._Bedehkar_S2 = double.Parse(dgHaml_Barname["Mbg_BahSayer", i].Value.ToString().Trim().Replace(",", ""));
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;
                    if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    // The Sayer payee lookup, with the same failure on a missing row.
                    dtSearch = s1_class.select_Taransaction("select Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", i].Value.ToString()).ToString());
                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                    s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                    s2_class._Code_HsMt_S2 = "210101";
                    s2_class._Code_HsKt_S2 = "2101";
                    s2_class._Code_HsGt_S2 = "21";
                    dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", i].Value.ToString());
                    if (rdoForosh_Dakheli.Checked) s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ سایر حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    else if (rdoForosh_Khareji.Checked) s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ سایر حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0;
                    // The credit is the net Sayer cost plus its tax.
                    s2_class._Bestankar_S2 = double.Parse(dgHaml_Barname["Mbg_BahSayer", i].Value.ToString().Trim().Replace(",", "")) + double.Parse(dgHaml_Barname["Mbg_Maliyat_BahSayer", i].Value.ToString().Trim().Replace(",", ""));
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;
                    if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                }
                // These two blocks sit inside the waybill loop but use form-level totals, so they
                // post on the first row only.
                if (i == 0 && double.Parse(txtMbg_Maliyat_DarAmad_Barname.Text.Replace(",", "")) > 0)
                {
                    // Domestic invoices credit the domestic sales-tax account with the freight
                    // revenue tax total.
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
                        s2_class._Desc_S2 = " مالیات اضافات و درآمد(حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text;
                        s2_class._Bedehkar_S2 = 0;
                        // The amount comes from the form box, not from a sum over waybill rows.
                        s2_class._Bestankar_S2 = double.Parse(txtMbg_Maliyat_DarAmad_Barname.Text.Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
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
                        s2_class._Desc_S2 = " مالیات اضافات و درآمد(حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text;
                        s2_class._Bedehkar_S2 = 0;
                        // The same form total, on the foreign account.
                        s2_class._Bestankar_S2 = double.Parse(txtMbg_Maliyat_DarAmad_Barname.Text.Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    }
                }
                // The freight cost tax is debited to an account looked up by a fixed code through
                // the shared procedure.
                if (i == 0 && double.Parse(txtMbg_Maliyat_Bahaye_DarAmad_Barname.Text.Replace(",", "")) > 0)
                {
                    if (rdoForosh_Dakheli.Checked)
                    {
                        // The account is found by passing the fixed code 110403001 to the shared
                        // procedure. An empty result makes Rows[0] throw.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, GlobalVars.Global_ID_tbl_SalMaly, "110403001", "frmFactor_Kharid");
                        // All account levels come from the procedure's result columns, not from
                        // Substring prefixes as elsewhere.
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        s2_class._Desc_S2 = " مالیات هزینه بهای تمام شده اضافات و درآمد(حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim();
                        // The debit is the freight cost tax total from the form box.
                        s2_class._Bedehkar_S2 = double.Parse(txtMbg_Maliyat_Bahaye_DarAmad_Barname.Text.Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    }
                    else if (rdoForosh_Khareji.Checked)
                    {
                        // The foreign branch uses the same lookup and the same account. Only the
                        // description differs.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, GlobalVars.Global_ID_tbl_SalMaly, "110403001", "frmFactor_Kharid");
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        s2_class._Desc_S2 = " مالیات هزینه بهای تمام شده اضافات و درآمد(حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        // The same form total is debited for foreign invoices.
                        s2_class._Bedehkar_S2 = double.Parse(txtMbg_Maliyat_Bahaye_DarAmad_Barname.Text.Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (!s2_class.Insert_Taransaction()) throw new System.Exception();
                    }
                }
            }

            // Audit text: invoice number, party, voucher id and total, followed by the items as
            // they were before the edit, taken from dtOld_Factor.
            log_class._Log_Description = "*ویرایش فاکتور فروش*" + Environment.NewLine;
            // The log records the invoice number, party, voucher id and grand total as shown on
            // the form.
            log_class._Log_Description += "شماره فاکتور : " + cmbNumber_Factor.Text + Environment.NewLine;
            log_class._Log_Description += "طرفحساب : " + cmbTarafHesab_Factor.Text + Environment.NewLine;
            // This is the voucher id as it stands after this save, so it can be a newly created
            // id.
            log_class._Log_Description += "شماره عطف سند : " + Variable_ID_tbl_S1.ToString() + Environment.NewLine;
            log_class._Log_Description += "مبلغ فاکتور : " + ((Control)TCount_Kol_Mablagh2).Text + Environment.NewLine;
            // Starts empty. Each old item then appends its name, warehouse, quantity and price
            // with fixed labels, ending in " _ ".
            string Old_Kala_Desc = "";
            for (i = 0; i < dtOld_Factor.Rows.Count; i++)
            {
                Old_Kala_Desc = Old_Kala_Desc + dtOld_Factor.Rows[i]["Name_Kala"].ToString() + " " + dtOld_Factor.Rows[i]["Name_Anbar"].ToString() + "انبار " + dtOld_Factor.Rows[i]["Tedad"].ToString() + "عدد " + dtOld_Factor.Rows[i]["Fi_Ba_Haz"].ToString() + "مبلغ _ ";
            }
            // The old-item list follows the header lines, so an invoice with no old items logs
            // only the header.
            log_class._Log_Description += Old_Kala_Desc;
            // The form name is recorded as a fixed text.
            log_class._Form_Name = "فرم فاکتور فروش";
            // The log is written with insert1, not a transaction method. A false result still
            // throws before the commit and undoes the invoice changes.
            if (!log_class.insert1()) throw new System.Exception();
            // Single commit point for a final save. Everything before this can still be undone by
            // the catch.
            DataLayer.DataAccessLayer.objTrans.Commit();
            // Dispose and null mirror the suspend path, and the catch relies on the null.
            DataLayer.DataAccessLayer.objTrans.Dispose();
            DataLayer.DataAccessLayer.objTrans = null;
            // Reloads the stored invoice so the form shows the committed values, then updates the
            // items' last sale prices. Both run after the commit, so an error in them is reported
            // by the catch, while the invoice stays saved.
            this.Load_DT_For_Factor_Information_After_Update();
            // Runs after the reload, so it works on the committed state.
            this.Update_Last_Price_Forosh_Kala();
            // Set only after the reload and the price update have both returned.
            Save_Final_Factor = "Is_Saved";
            // The status label text is shown only on this successful path.
            LState.Text = "فاکتور فروش ویرایش گردید.";
            // From here on, an exception in a notification handler still returns true, because the
            // catch returns this variable.
            Save_Factor_Result = true;
            // The SMS and e-mail notices run only after a successful commit and only when the
            // setting is present and true. An empty setting value counts as off.
            if (GlobalVars.dtSettings.Rows[0]["chkSmsBoss"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkSmsBoss"]) SmsBoss_Click(null, null);
            // The "" test guards the cast, because a DBNull value prints as an empty string and
            // casting DBNull to bool throws. Each notice is checked on its own.
            if (GlobalVars.dtSettings.Rows[0]["chkEmailBoss"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkEmailBoss"]) EmailBoss1_Click(null, null);
            if (GlobalVars.dtSettings.Rows[0]["chkSmsCustomer"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkSmsCustomer"]) SmsCustomer_Click(null, null);
            if (GlobalVars.dtSettings.Rows[0]["chkEmailCustomer"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkEmailCustomer"]) EmailCustomer1_Click(null, null);
            // Returns true on a completed final save.
            return Save_Factor_Result;
        }
        catch (Exception ex)
        {
            // Any exception in the try lands here, including the bare exceptions thrown after
            // failed writes. Those carry only the default message, so the user sees a generic
            // text.
            Cursor = Cursors.Default;
            // The status label shows the error text in place of any earlier message.
            LState.Text = "خطا در ویرایش اطلاعات.";
            Save_Final_Factor = "Not_Saved";
            // Shows the exception message, which for the bare exceptions thrown after failed
            // writes is the default text.
            FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            // The early commit paths set the transaction to null, so an exception after a commit
            // skips the rollback instead of rolling back a finished transaction.
            if (DataLayer.DataAccessLayer.objTrans != null)
            {
                // Rollback undoes every write since the transaction began, including the header,
                // line, attachment and voucher changes made here.
                DataLayer.DataAccessLayer.objTrans.Rollback();
                DataLayer.DataAccessLayer.objTrans.Dispose();
                DataLayer.DataAccessLayer.objTrans = null;
            }
            // Usually false here. It can be true only if the exception came from a notification
            // after the result was set.
            return Save_Factor_Result;
        }
        finally
        {
            // The shared connection is always closed, on success, on validation failure and on
            // error alike. Every later database call has to open it again.
            DataLayer.DataAccessLayer.con.Close();
        }
    }
}
