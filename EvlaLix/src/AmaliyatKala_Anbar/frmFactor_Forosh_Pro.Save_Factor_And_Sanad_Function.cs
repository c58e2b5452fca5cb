/*
 * Saves a sales invoice and its voucher from the form's boxes and grids, then commits or rolls
 * back DataAccessLayer.objTrans as one unit. Validation and stock checks write nothing. Then a
 * free invoice number is chosen and the header is inserted, and its read-back ID (ID_FF1) links
 * every later row. Each item row gets a unit cost and a running stock balance, and those costs
 * feed profit, cost of goods sold and the warehouse credits. A suspended invoice commits after its
 * attachments. Otherwise a voucher header is inserted and linked, and its lines are posted group
 * by group through the reused s2_class before the log and the commit.
 */
#region Using Directives
using System;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using DataLayer;
using FarsiMessageBox;
#endregion

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Forosh_Pro : Form
    {
        /// <summary>
        /// Saves the sales invoice and its voucher in one database transaction. Validation runs
        /// first, before anything is written. Then it picks a free invoice number and inserts the
        /// header, item rows and attachments. A suspended invoice returns at that point. Otherwise
        /// it creates the voucher header, posts every voucher line, writes the log and commits. Any
        /// failed insert throws, so the catch rolls back everything written so far.
        /// </summary>
        private bool Save_Factor_And_Sanad_Function()
        {
            // _return becomes true only after the commit. The catch also returns this variable, so
            // the method returns true from the catch only when the exception comes from the
            // refresh or notification calls that run after the commit.
            bool _return = false;

            // Every step inside either returns early or throws. Failed inserts throw a bare
            // System.Exception with no text of its own, so the catch then shows the default
            // exception message rather than a reason.
            try
            {

                // Each check sets Save_Final_Factor to "Not_Saved" and returns before any write,
                // so a failed check leaves nothing to roll back.
                if (!Check_Factor()) { Save_Final_Factor = "Not_Saved"; return false; }
                // The checks run in this fixed order and the first one that fails ends the save.
                // Later checks are not reached, so the user sees at most one failing check per
                // attempt.
                if (!Check_TextBoxs()) { Save_Final_Factor = "Not_Saved"; return false; }
                if (!Check_Hesab_DarAmad()) { Save_Final_Factor = "Not_Saved"; return false; }
                if (!Check_Validation_Hazine()) { Save_Final_Factor = "Not_Saved"; return false; }
                if (!Check_Validation_Barname()) { Save_Final_Factor = "Not_Saved"; return false; }

                // If the number in the box is already used in this fiscal year, it is moved
                // forward by one and checked again. If the procedure reports no last number, it
                // restarts at "1". The loop ends only when the number is free.
                int My_Continue = 1;
                while (My_Continue == 1)
                {
                    // long.Parse rejects a non-numeric box with a FormatException, which the catch
                    // reports. It also normalises the text, so "0015" is searched as 15. The
                    // search is limited to the current fiscal year, so the same number may already
                    // exist in another year without blocking this one.
                    dtSearch = s1_class.select("select  N_F from tbl_FF where N_F=" + long.Parse(cmbNumber_Factor.Text.Trim()).ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Kept at 1 so the next pass of the loop tests the number just written
                        // into the box.
                        My_Continue = 1;
                        // Only whether Last_N_F is empty matters here. Its value is not copied
                        // into the box: the next candidate is always the box value plus one, or
                        // "1" when the year reports no last number.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "N_F", 0, GlobalVars.Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");

                        // The new number is the current box value plus one, not the reported
                        // Last_N_F plus one. With 15 taken and 16 free, the loop ends at 16.
                        if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_N_F"].ToString() != "") cmbNumber_Factor.Text = (long.Parse(cmbNumber_Factor.Text) + 1).ToString();
                        else cmbNumber_Factor.Text = "1";
                    }
                    else My_Continue = 0;
                }


                // The settings flag chooses which stock check runs. Both checks run before
                // anything is written.
                if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()) == false)
                {
                    // Used when the setting is false; the other check below runs when it is true.
                    // Convert.ToBoolean on the setting's text throws on an empty or non-boolean
                    // cell, and the catch reports that before anything is written.
                    if (Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber() == false) { Save_Final_Factor = "Not_Saved"; return false; }
                }
                else
                {
                    // The alternative stock check chosen by the same setting. A false result also
                    // leaves nothing written.
                    if (Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber1() == false) { Save_Final_Factor = "Not_Saved"; return false; }

                }
                // Runs after the number loop, so even when this check fails the box may already
                // show a number that the loop moved forward.
                if (Alarm_Ke_Tedad_KamtarAz_Nogte_Sofaresh_Mibashad() == false) { Save_Final_Factor = "Not_Saved"; return false; }

                // The last check before the first write. From here on every failure throws, and
                // the catch undoes whatever was inserted.
                if (Check_Gimat_Forosh_Az_Kharid_Payin_Ast() == false) { Save_Final_Factor = "Not_Saved"; return false; }


                // POST TO TRANSACTION TABLES AND IN SENARIOO YEKI BIASHAD //

                factor_Forosh_class.Set_Arz_Fields();
                // The string "tbl_FF" is written again as Type_tbl_F on items, attachments, income
                // rows, costs and waybills, and it filters the read-backs. All of them must use
                // the same value or the links back to this header break.
                factor_Forosh_class._Type_tbl_F = "tbl_FF";
                // _Type_Forosh is assigned only when one of the two radios is checked. The voucher
                // descriptions below follow the same two radios.
                if (rdoForosh_Dakheli.Checked == true) factor_Forosh_class._Type_Forosh = "Forosh_Dakheli";
                else if (rdoForosh_Khareji.Checked == true) factor_Forosh_class._Type_Forosh = "Forosh_Khareji";
                // The number the loop above settled on. The header read-back further down searches
                // by this same box value, so the box must not change between the insert and that
                // query.
                factor_Forosh_class._N_F = long.Parse(cmbNumber_Factor.Text.Trim());
                // The customer box must hold a number. An empty box throws FormatException, and
                // since no insert has run yet there is nothing to undo.
                factor_Forosh_class._ID_tbl_TarafHesab = long.Parse(txtID_tbl_TarafHesab.Text.Trim());

                // Stays 0 unless the branch combo has a bound value member, a selected value and
                // non-empty text.
                factor_Forosh_class._ID_tbl_Partner_Branch = 0;
                if (cmbtbl_Partner_Branch.ValueMember != null && cmbtbl_Partner_Branch.SelectedValue != null && cmbtbl_Partner_Branch.Text.Trim() != "")
                    factor_Forosh_class._ID_tbl_Partner_Branch = long.Parse(cmbtbl_Partner_Branch.SelectedValue.ToString());

                // An empty marketer box throws here, so when the marketer posting is reached
                // below, the box always holds a number.
                factor_Forosh_class._ID_tbl_Bzy = long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim());
                // Cash discount is kept on its own, and also added into the total discount on the
                // next line. With row discounts of 3,000 and a cash discount of 500, _Tkh_A_F is
                // 3,500.
                factor_Forosh_class._Tkh_N_F = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                factor_Forosh_class._Tkh_A_F = double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                // Tax total with thousands separators removed. The same box later goes into the
                // customer debit and the tax-credit remainder.
                factor_Forosh_class._JM_F = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));
                // Levy total. It is credited in full below whenever it is positive.
                factor_Forosh_class._JAv_F = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                // Invoice cost total. With chkHaz_Shekan checked it is also taken off the sales
                // credit.
                factor_Forosh_class._J_Hz_F = double.Parse(txtHazine_Factor.Text.Trim().Replace(",", ""));
                // Stores the combo's index, so no selection stores -1.
                factor_Forosh_class._Typ_Haz = cmbTyp_Haz.SelectedIndex;
                // Grand total. It is reused as the voucher header's _J_S1 and written into the
                // log.
                factor_Forosh_class._J_F = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                // Remaining balance, stored as read from TBagimande with separators removed.
                factor_Forosh_class._BG_F = double.Parse(TBagimande.Text.Trim().Replace(",", ""));
                // Quantity totals come from txtKol_Tedad_Asli and txtKol_Tedad_Farei. An empty box
                // throws before anything is written.
                factor_Forosh_class._J_Tedad_Asl_F = double.Parse(txtKol_Tedad_Asli.Text.Trim());
                factor_Forosh_class._J_Tedad_Fare_F = double.Parse(txtKol_Tedad_Farei.Text.Trim());
                // The description is trimmed before it is stored.
                factor_Forosh_class._Dc_F = txtDesc_Factor.Text.Trim();
                // A placeholder, because profit depends on each row's cost, and that cost is known
                // only inside the item loop below.
                factor_Forosh_class._Pf_F = 0;

                // Marketer percent and amount start at 0 on the header. The marketer share itself
                // is posted by Sabat_Darsad_Forosh_Bazaryab only after the voucher exists.
                factor_Forosh_class._Prsnt_Bzy = 0;
                factor_Forosh_class._Pdsh_Bzy = 0;

                // Order and warehouse receipt numbers are stored as trimmed text and not parsed,
                // so any text is accepted.
                factor_Forosh_class._Sh_Sofa = txtShomare_Sofaresh.Text.Trim();
                factor_Forosh_class._Sh_R_Anb = txtShomare_Rasid_Anbar.Text.Trim();
                // Always empty for this invoice type. The form supplies no counterparty invoice
                // number here.
                factor_Forosh_class._Sh_F_Taraf = "";

                // Always stored empty by this method.
                factor_Forosh_class._Dt_Sar_F = "";
                // _Dt_F is the invoice date exactly as typed, untrimmed. _Dt_C_F and _Tm_C_F
                // record when this save ran; the date is converted by
                // Tarikh_Shamsi.miladi_to_shamsi and the time uses a 24-hour HH:mm:ss format.
                factor_Forosh_class._Dt_F = txtDate_Factor.Text;
                factor_Forosh_class._Dt_C_F = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                factor_Forosh_class._Tm_C_F = DateTime.Now.ToString("HH:mm:ss");
                // Checkbox states are copied as they stand at the moment of saving.
                factor_Forosh_class._Conred_F = chkFactor_Controled.Checked;
                // chkIsHavale also decides below whether profit is stored, whether cost of goods
                // sold is debited and whether warehouses are credited.
                factor_Forosh_class._IsHavale = chkIsHavale.Checked;
                // chkHaz_Shekan also lowers the sales credit by the invoice cost further down.
                factor_Forosh_class._Haz_Shekan = chkHaz_Shekan.Checked;

                // Reset first, so a true value left on the shared factor_Forosh_class by an
                // earlier suspended save cannot carry over to this one.
                factor_Forosh_class._Spnd_F = false;

                // A suspended invoice is flagged here and on every item row. It later returns
                // before any voucher line is posted.
                if (Save_Factor_For_Suspending == "yes") factor_Forosh_class._Spnd_F = true;
                // Link IDs start at 0. _ID_tbl_S1 is set by Update_ID_tbl_S1_Taransaction only
                // once a voucher exists, so a suspended invoice keeps 0.
                factor_Forosh_class._ID_tbl_DA = 0;
                factor_Forosh_class._ID_tbl_G1 = 0;
                factor_Forosh_class._ID_tbl_S1 = 0;
                factor_Forosh_class._ID_tbl_Ers = 0;


                // Every new invoice starts with the "not printed" status.
                factor_Forosh_class._IS_PR = "چاپ نشده";

                // An empty pre-invoice number is stored as 0, not parsed.
                if (this.txtNumber_PishFactor.Text.Trim() == "") factor_Forosh_class._N_PF = 0;
                else factor_Forosh_class._N_PF = long.Parse(this.txtNumber_PishFactor.Text.Trim());


                // The acting user is read from the first row of dtPermissionUser. The same ID is
                // stamped on the voucher, income rows and waybills, and it filters the income and
                // waybill read-backs.
                factor_Forosh_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                // Every Insert_Taransaction failure is turned into an exception, so the catch
                // rolls back the whole transaction.
                if (factor_Forosh_class.Insert_Taransaction() == false) throw new System.Exception();


                // The header ID is read back by invoice number. Exactly one row must match: none
                // or several throws and rolls back the save.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_FF", "Select_ID_F", long.Parse(cmbNumber_Factor.Text.Trim()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");

                if (dtSearch.Rows.Count <= 0) throw new System.Exception();
                // ID_FF1 is a form field. Items, attachments, income rows, costs, waybills and
                // every voucher line link to the invoice through it, and the catch resets it to 0.
                if (dtSearch.Rows.Count == 1) ID_FF1 = long.Parse(dtSearch.Rows[0]["ID_tbl_FF"].ToString());
                if (dtSearch.Rows.Count > 1) throw new System.Exception();


                //POST RADIF HA DAR TABLE AGLAM FACTOR


                Mablagh_Bahaye_Tamam_Shode = 0;
                // Free-goods rows (jj) are kept out of cost of goods sold. Their cost is summed
                // into Mablagh_Kala_Javayez_Jensi instead.
                Mablagh_Kala_Javayez_Jensi = 0;

                // Profit_Factor collects the profit of every row, free-goods rows included. It is
                // stored on the header only for chkIsHavale invoices.
                Profit_Factor = 0;
                // Per row, the unit cost comes from the first source that has data: the latest
                // Bah_Kala row, then the opening-balance detail, then the row's own sale price.
                // The same cost feeds the issue amount, the running stock balance, COGS and
                // profit.
                for (i = 0; i < DgFactor.Rows.Count; i++)
                {

                    // Called on the shared Aglam_Factor_class at the start of every row, before
                    // any of the row's fields are filled.
                    Aglam_Factor_class.Set_Arz_Fields();

                    // Mablagh is shared scratch. In the Bah_Kala branch it holds first the unit
                    // cost and then the row profit, so it starts each row at 0.
                    Mablagh = 0;

                    // Default false. Only a non-null, non-empty cell that converts to true marks a
                    // free-goods row. A cell holding "False" or nothing leaves the row counted in
                    // cost of goods sold.
                    Aglam_Factor_class._jj = false;
                    if (DgFactor["jj", i].Value != null && DgFactor["jj", i].Value.ToString() != "" && Convert.ToBoolean(DgFactor["jj", i].Value.ToString()) == true)
                        Aglam_Factor_class._jj = true;

                    // Kala, warehouse and unit IDs are parsed from the grid. A null cell throws on
                    // ToString and aborts the whole save, so every item row needs all three.
                    Aglam_Factor_class._ID_tbl_Kala = long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString().Trim());
                    Aglam_Factor_class._ID_tbl_Anbar = int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString().Trim());
                    Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(DgFactor["ID_tblVahede_Kala", i].Value.ToString().Trim());
                    // Quantities come from Tedad_Radif_Str, which must hold an entry for every
                    // grid row.
                    Aglam_Factor_class._Tedad = Tedad_Radif_Str[i];
                    // The price before costs is rounded to a whole number, while Fi_Ba_Takh and
                    // Fi_Ba_Haz on the next lines keep their fractions.
                    Aglam_Factor_class._Fi_Bed_Haz = Math.Round(double.Parse(DgFactor["Fi_Bed_Haz", i].Value.ToString().Trim().Replace(",", "")));
                    Aglam_Factor_class._Fi_Ba_Takh = double.Parse(DgFactor["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Ba_Haz = double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                    // Discount amounts are rounded and their percentages are kept as parsed. The
                    // second discount pair below follows the same rule.
                    Aglam_Factor_class._M_T_Radf_K = Math.Round(double.Parse(DgFactor["Takhfif_Radif_Megdar_Kala", i].Value.ToString().Trim().Replace(",", "")));
                    Aglam_Factor_class._D_T_Radf_K = double.Parse(DgFactor["Takhfif_Radif_Darsad_Kala", i].Value.ToString().Trim());

                    Aglam_Factor_class._M_T_Radf_K2 = Math.Round(double.Parse(DgFactor["Takhfif_Radif_Megdar_Kala2", i].Value.ToString().Trim().Replace(",", "")));
                    Aglam_Factor_class._D_T_Radf_K2 = double.Parse(DgFactor["Takhfif_Radif_Darsad_Kala2", i].Value.ToString().Trim());

                    // MA_Radf_K and AV_Radf_K are rounded with Math.Round, which sends halves to
                    // the even neighbour: 12.5 becomes 12 and 13.5 becomes 14.
                    Aglam_Factor_class._MA_Radf_K = Math.Round(double.Parse(DgFactor["MA_Radf_K", i].Value.ToString().Trim()));

                    Aglam_Factor_class._AV_Radf_K = Math.Round(double.Parse(DgFactor["AV_Radf_K", i].Value.ToString().Trim()));
                    // M_AV_Radf_K and the net amount are floored, while the other amounts are
                    // rounded. For example, 1234.7 is stored as 1234, not 1235.
                    Aglam_Factor_class._M_AV_Radf_K = Math.Floor(double.Parse(DgFactor["M_AV_Radf_K", i].Value.ToString().Trim()));
                    // V_Asl and V_Fare are stored exactly as parsed, with no rounding.
                    Aglam_Factor_class._V_Asl = double.Parse(DgFactor["V_Asl", i].Value.ToString().Trim());
                    Aglam_Factor_class._V_Fare = double.Parse(DgFactor["V_Fare", i].Value.ToString().Trim());
                    Aglam_Factor_class._M_KHLS = Math.Floor(double.Parse(DgFactor["Mablagh_Khales_Radif", i].Value.ToString().Trim().Replace(",", "")));
                    // The same quantity as _Tedad, taken from the same Tedad_Radif_Str entry.
                    Aglam_Factor_class._Tedad_Sadere = Tedad_Radif_Str[i];

                    //Search Baraye Peyda Kardan Kharid Azz Jadid Tarin - Az Jadvale Bah_Kala
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.BahKala("Proc_Kala", "Select_Last_Bah_Kala",
                        GlobalVars.Global_ID_tbl_SalMaly, long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString().Trim()),
                        int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString().Trim()), 0, "", "frmFactor_Forosh");
                    //Search Baraye Peyda Kardan Kharid Azz Jadid Tarin - Az Jadvale Baz_Eftetahye_Kala_Detail
                    dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.BahKala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye",
                        GlobalVars.Global_ID_tbl_SalMaly, long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString().Trim()),
                        int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString().Trim()), 0, "", "frmFactor_Forosh");

                    // With no purchase and no opening record, the row's own price with costs
                    // (Fi_Ba_Haz) is used as the unit cost.
                    if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                    {
                        // Avalin Kharid - Faghat Az Radife Factor Darmiyavarim //

                        Aglam_Factor_class._Fi_Sadere = double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                        // The issue amount is rounded. 3 × 333.5 = 1,000.5, which Math.Round
                        // (halves to even) stores as 1,000.
                        Aglam_Factor_class._Mablagh_Sadere = Math.Round(Tedad_Radif_Str[i] * double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")));

                        //update Mandegghari//
                        Aglam_Factor_class._Mnd_Megdar = Tedad_Radif_Str[i] * (-1);
                        // The balance quantity set just above is the sold quantity negated, so
                        // selling 5 with no earlier record leaves -5. The unit price is the row's
                        // own price with costs.
                        Aglam_Factor_class._Mnd_Fi = double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                        // The balance amount is not rounded. For example, 5 × 200.3 × -1 gives
                        // -1,001.5.
                        Aglam_Factor_class._Mnd_Mablagh = Tedad_Radif_Str[i] * double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")) * (-1);

                        // Only rows not marked jj add to cost of goods sold. The grid cost below
                        // is written for every row.
                        if (Aglam_Factor_class._jj == false)
                            Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + Math.Round(Tedad_Radif_Str[i] * double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")));

                        // Mablagh_Bah_Radif holds each row's rounded cost. The free-goods sum and
                        // the warehouse credits later read it back from the grid, so this write
                        // must happen before them.
                        DgFactor["Mablagh_Bah_Radif", i].Value = Math.Round(Tedad_Radif_Str[i] * double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")));

                        // In this branch the row's profit is the net sale amount minus quantity ×
                        // Fi_Ba_Haz. For 2 at 500 with a net of 1,000 it adds 0 to Profit_Factor.
                        Profit_Factor = Profit_Factor + (double.Parse(DgFactor["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) - ((double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""))) * Tedad_Radif_Str[i]));
                    }
                    else
                    {
                        // Bah_Kala is used whenever it returns a row, even when the
                        // opening-balance query also returns one.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // dar jadvale Bah_Kala ya Bah_Kala_Detailkharid kami tarin kharid Peyda Shode - Dar elam_Faktor entkhab //

                            Mablagh = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()) < 0 ? double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()) * (-1) : double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());

                            // The absolute value of the stored Mnd_Fi is the unit cost, so a
                            // stored -1,200 and a stored 1,200 both give 1,200.
                            Aglam_Factor_class._Fi_Sadere = Mablagh;

                            // For example, quantity 3 at cost 1200 gives an issue amount of 3600.
                            Aglam_Factor_class._Mablagh_Sadere = Math.Round(Tedad_Radif_Str[i] * Mablagh);


                            //update Mandegghari//
                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) - Tedad_Radif_Str[i];
                            // The balance carries the stored record forward. A stored Mnd_Megdar
                            // of 10 with 3 sold gives 7, at the same unit cost.
                            Aglam_Factor_class._Mnd_Fi = Mablagh;

                            // The amount balance uses the unrounded cost: 36,000 − 3 × 1,200 =
                            // 32,400.
                            Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - (Tedad_Radif_Str[i] * Mablagh);

                            // The same rounded row cost as the issue amount is added to cost of
                            // goods sold, skipping free-goods rows.
                            if (Aglam_Factor_class._jj == false)
                                Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + Math.Round(Tedad_Radif_Str[i] * Mablagh);

                            // Written to the grid for every row, free-goods rows included.
                            DgFactor["Mablagh_Bah_Radif", i].Value = Math.Round(Tedad_Radif_Str[i] * Mablagh);
                            // Profit is the row's net sale amount (M_P_AZ_TK_Haz) minus quantity ×
                            // cost. With 5,000 net and 3600 cost, the row adds 1,400.
                            Mablagh = double.Parse(DgFactor["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) - (Tedad_Radif_Str[i] * Mablagh);
                            // A row whose net amount is below its cost lowers the total. For
                            // example, 3,000 net against 3,600 cost adds -600.
                            Profit_Factor = Profit_Factor + Mablagh;
                        }
                        else if (dtSearch1.Rows.Count > 0)
                        {
                            // The opening-balance branch uses Last_Bah_Tam_Kala as the unit cost,
                            // with Avl_Td_Kala as the starting quantity.
                            Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                            // The issue amount is rounded. For example, 4 × 2,500 = 10,000.
                            Aglam_Factor_class._Mablagh_Sadere = Math.Round(Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));


                            //update Mandegghari//
                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) - Tedad_Radif_Str[i];
                            // The balance unit price is the same Last_Bah_Tam_Kala value.
                            Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());

                            // The amount balance starts from the opening record: 50,000 − 4 ×
                            // 2,500 = 40,000.
                            Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) - (Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));

                            // The rounded cost is added to cost of goods sold for rows not marked
                            // jj.
                            if (Aglam_Factor_class._jj == false)
                                Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + Math.Round(Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));

                            // This row's grid cost, read later by the warehouse credits and, for
                            // jj rows, by the free-goods sum.
                            DgFactor["Mablagh_Bah_Radif", i].Value = Math.Round(Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));

                            // Row profit. For example, 12,000 net against 4 × 2,500 cost adds
                            // 2,000.
                            Mablagh = double.Parse(DgFactor["M_P_AZ_TK_Haz", i].Value.ToString().Trim().Replace(",", "")) - (Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                            Profit_Factor = Profit_Factor + Mablagh;

                        }
                    }

                    // This reads Mablagh_Bah_Radif, which one of the branches above has just
                    // written. Moving this line above them would sum a stale value.
                    if (Aglam_Factor_class._jj == true)
                        Mablagh_Kala_Javayez_Jensi = Mablagh_Kala_Javayez_Jensi + double.Parse(DgFactor["Mablagh_Bah_Radif", i].Value.ToString().Replace(",", ""));


                    // Links the row to the header ID read back above.
                    Aglam_Factor_class._ID_tbl_F = ID_FF1;
                    Aglam_Factor_class._Type_tbl_F = "tbl_FF";
                    // The suspended flag uses the same test as the header, so the rows and the
                    // header always agree.
                    Aglam_Factor_class._Spnd_tbl_F = Save_Factor_For_Suspending == "yes";


                    // The first failing row throws. Rows already inserted in this loop are undone
                    // with the rest of the save.
                    if (Aglam_Factor_class.Insert_Taransaction() == false) throw new System.Exception();



                    // The ID of the row just inserted is read back and stored in the grid for
                    // later use by this form.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_FF", "Select_ID_tbl_F_Aglm", ID_FF1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmFactor_Forosh");

                    // Rows[0] of the procedure result is taken. An empty result throws and the
                    // save is rolled back.
                    DgFactor["ID_tbl_F_Aglm", i].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm"].ToString();




                }// End For





                // Profit is saved onto the header only when the invoice is also a stock issue
                // (chkIsHavale). Otherwise _Pf_F stays 0 as set above.
                if (chkIsHavale.Checked == true)
                {

                    // The profit shown is rounded, so 1,400.6 becomes 1,401. The stored value on
                    // the next lines uses the same rounding.
                    txtPf_F.Text = Math.Round(Profit_Factor).ToString();


                    // Tells Update_Profit_Factor_Taransaction which header row to update.
                    factor_Forosh_class._ID_tbl_FF = ID_FF1;
                    factor_Forosh_class._Pf_F = Math.Round(Profit_Factor);
                    if (factor_Forosh_class.Update_Profit_Factor_Taransaction() == false) throw new System.Exception();
                }

                // POST DATGRIDVIW FAYL PEIAVE FACTOR DAR TABLE FAYL_FACTOR//


                int GGG = 0;
                // Attachments come from a global table, and null means there are none. Each insert
                // is followed by reading back the newest file ID for this invoice, in descending
                // ID order.
                if (GlobalVars.dtPeyvast_Factors != null)
                {
                    // The row count is read once. When the table is null this whole block is
                    // skipped.
                    GGG = GlobalVars.dtPeyvast_Factors.Rows.Count;
                    for (i = 0; i < GGG; i++)
                    {

                        files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                        files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                        // A direct cast to byte[]. A DBNull cell throws InvalidCastException and
                        // the save rolls back.
                        files_F_class._Byte_Files_F = (Byte[])GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];
                        // Each attachment is tied to this invoice and table name, which is what
                        // the read-back below filters on.
                        files_F_class._ID_tbl_F = ID_FF1;
                        files_F_class._Type_tbl_F = "tbl_FF";

                        // A false insert throws. Attachments already inserted are undone together
                        // with the invoice.
                        if (files_F_class.insert_Taransaction() == false) throw new System.Exception();

                        // The highest ID for this invoice comes first in descending order, and the
                        // loop takes it as the file just inserted.
                        dtSearch = files_F_class.select_Taransaction("select ID_tbl_Files_F from tbl_Files_F where ID_tbl_F=" + ID_FF1.ToString() + " AND Type_tbl_F=N'tbl_FF' order by ID_tbl_Files_F desc");
                        // The stored ID is written back into dtPeyvast_Factors, so each attachment
                        // row there now carries its table ID.
                        GlobalVars.dtPeyvast_Factors.Rows[i]["ID_tbl_Files_F"] = dtSearch.Rows[0]["ID_tbl_Files_F"].ToString();



                    }
                }



                // A suspended invoice returns true here, before the voucher, the log and the
                // notices.
                if (Save_Factor_For_Suspending == "yes")
                {
                    // Save_Final_Factor is set before the commit. The suspended path skips the
                    // voucher, log, refresh, price update and notifications.
                    Save_Final_Factor = "Is_Saved";
                    // On this path objTrans is committed and cleared without a Dispose call,
                    // unlike the main commit further down.
                    DataAccessLayer.objTrans.Commit(); DataAccessLayer.objTrans = null;
                    return true;
                }



                //Bude be sanad be manzoore Sodoor Seneyye Asnad Foroosh //

                Mablagh = 0;

                // The voucher number. It is separate from the voucher ID drawn from the sequence
                // below.
                long Max_N1 = 0;

                int My_Continue1 = 1;
                while (My_Continue1 == 1)
                {
                    // The voucher number is the fiscal year's maximum plus one. An empty year
                    // starts at 2. The loop repeats while that number already exists.
                    dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    // For a year whose highest Number_S1 is 41, Max_N1 becomes 42.
                    if (dtSearch.Rows.Count <= 0 || dtSearch.Rows[0]["Last_Number_S1"].ToString() == "") Max_N1 = 2;
                    else Max_N1 = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;

                    // Checks the candidate within the same fiscal year before it is used.
                    dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + Max_N1.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);

                    // The loop ends as soon as the candidate is not found in tbl_S1.
                    if (dtSearch.Rows.Count > 0) My_Continue1 = 1;
                    else My_Continue1 = 0;
                }

                int My_Continue2 = 1;
                while (My_Continue2 == 1)
                {
                    // Voucher IDs come from a separate sequence for each fiscal year. That
                    // sequence must exist for the current year. IDs already in use are skipped by
                    // drawing again.
                    string seq = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly;

                    // The sequence name is built from the fiscal year ID, so year 7 draws from
                    // Seq_ID_tbl_S1_7.
                    dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + seq + " AS Last_ID_tbl_S1");

                    // A draw returns one row. No row at all falls into the message branch below.
                    if (dtSearch.Rows.Count > 0)
                    {
                        // The drawn value is parsed to long, then checked against tbl_S1 before it
                        // is used.
                        Variable_ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());

                        // Uniqueness is checked only within the current fiscal year.
                        dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + Variable_ID_tbl_S1.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                        if (dtSearch.Rows.Count > 0)
                        {
                            My_Continue2 = 1;
                            // Cleared before drawing again, so an ID already in use is never left
                            // in the field.
                            Variable_ID_tbl_S1 = 0;
                        }
                        else My_Continue2 = 0;
                    }
                    else
                    {
                        // If the sequence returns no row, a message is shown and the method
                        // returns false without throwing.
                        FarsiMessageBox.MsgBox.ShowMessage(
                                    0,
                                    ".خطا در تولید شماره عطف سند",
                                    "خطا",
                                    "تایید",
                                    "بله",
                                    "انصراف",
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                     MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // This return skips the catch block, so no rollback runs on this path.
                        return false;
                    }

                }

                // The reference number shown to the user is the voucher ID, not the voucher
                // number.
                txtAtf_Sanad.Text = Variable_ID_tbl_S1.ToString();

                // The header carries both the sequence ID and the separate running number chosen
                // above.
                s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                s1_class._Number_S1 = Max_N1;
                // The voucher date is the invoice date as typed. The creation date and time below
                // record the save itself.
                s1_class._Date_S1 = txtDate_Factor.Text;
                s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                // The description names the invoice number and customer. With neither radio
                // checked it is not assigned.
                if (rdoForosh_Dakheli.Checked == true) s1_class._Desc_S1 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                else if (rdoForosh_Khareji.Checked == true) s1_class._Desc_S1 = " بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                // Type, English type and status are fixed strings. The status text marks the
                // voucher as temporary.
                s1_class._Type_S1 = "سایر سیستم ها";
                s1_class._Type_ES1 = "Sayer";
                s1_class._Vazyat_S1 = "موقت";
                // _J_S1 is the grand total from the box, not a sum of the lines posted below.
                s1_class._J_S1 = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                s1_class._Date_C_S1 = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                s1_class._Time_C_S1 = DateTime.Now.ToString("HH:mm:ss");
                // The same user ID as the invoice header.
                s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                // The voucher header is inserted before any line, so every line below can
                // reference Variable_ID_tbl_S1.
                if (s1_class.Insert_Taransaction() == false) throw new System.Exception();


                // _ID_tbl_FF picks the header row. The value written is the voucher ID, not its
                // number.
                factor_Forosh_class._ID_tbl_FF = ID_FF1;
                factor_Forosh_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                // The header is linked to the voucher before any line is posted, inside the same
                // transaction.
                if (factor_Forosh_class.Update_ID_tbl_S1_Taransaction() == false) throw new System.Exception();


                // s2_class is reused for every line below. Each line sets all of its own fields so
                // that no value leaks from the line before.
                s2_class.Set_Arz_Fields();


                //POST Bahaye Tiok dar tbl_S2

                if (Mablagh_Bahaye_Tamam_Shode > 0)
                {


                    // The customer is debited only when COGS is positive, so an invoice holding
                    // only free goods posts no customer debit.
                    if (Mablagh_Bahaye_Tamam_Shode > 0)
                    {

                        // Customer debit = tax + levy + extra income + customer-paid costs +
                        // waybill income + gross amount − cash discount. For example, 900 + 300 +
                        // 1,000 + 200 + 400 + 10,000 − 500 gives 12,300.
                        Mablagh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) +
                                      double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) +
                                      double.Parse(txtMbg_DarAmad.Text.Replace(",", "")) +
                                      double.Parse(txtHazine_ByCustomer.Text.Replace(",", "")) +
                                      double.Parse(txtMbg_DarAmad_Barname.Text.Replace(",", ""))
                                      + double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""))
                                      - double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));


                        // Account 110301 must exist in tbl_Sarfasl, or Rows[0] throws and the save
                        // rolls back.
                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'");




                        // The detail side is the customer, by combo name and dev code. The ledger
                        // side uses the fixed code 110301 with parent codes 1103 and 11.
                        s2_class._Name_Hst_S2 = cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Code_Hst_S2 = txtDev_Code_TarafHesab.Text.Trim();
                        // The ledger name comes from the tbl_Sarfasl row looked up above.
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = "110301";
                        s2_class._Code_HsKt_S2 = "1103";
                        s2_class._Code_HsGt_S2 = "11";
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        // The customer ID box is parsed again. It already parsed for the header,
                        // so it cannot fail at this point.
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                        if (rdoForosh_Dakheli.Checked == true) s2_class._Desc_S2 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoForosh_Khareji.Checked == true) s2_class._Desc_S2 = " بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        // Rounded, so 12,300.4 posts 12,300. The other lines post their box values
                        // as parsed.
                        s2_class._Bedehkar_S2 = Math.Round(Mablagh);
                        s2_class._Bestankar_S2 = 0;
                        // Every line links to the voucher through Variable_ID_tbl_S1, and back to
                        // the invoice through tbl_FF and ID_FF1.
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        // The creating form's name is stored as a fixed label on every line.
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;


                        // A false insert throws and rolls back the voucher header together with
                        // the invoice.
                        if (s2_class.Insert_Taransaction() == false) throw new System.Exception();
                    }

                }// Check Mablagh Bah bozorg Tar az Sefr bud



                    //POST Bazaryab
                    if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && txtID_tbl_TarafHesab_Bzy.Text.Trim() != "0" && long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()) != 0)
                        if (Sabat_Darsad_Forosh_Bazaryab() == false)
                        { throw new System.Exception(); }

                    //POST 1_tbl_S1 Shekle 1//

                    if (rdoForosh_Dakheli.Checked == true)
                    {
                        //post ha dar hesabe jayze e foroosh Or 

                        if (Mablagh_Kala_Javayez_Jensi > 0)
                        {
                            // The detail side is the customer, as in the customer debit. The
                            // ledger comes from the domestic free-goods settings columns.
                            s2_class._Name_Hst_S2 = cmbTarafHesab_Factor.Text.Trim();
                            s2_class._Code_Hst_S2 = txtDev_Code_TarafHesab.Text.Trim();
                            // Row 0 of dtSetting_Hesab must exist. An empty settings table throws
                            // here.
                            s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Jayeze_F_D"].ToString();
                            s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Jayeze_F_D"].ToString();
                            // The four-digit and two-digit parent codes are prefixes of the ledger
                            // code, so every configured ledger code needs at least four
                            // characters. A shorter code makes Substring throw, and the save rolls
                            // back.
                            s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Jayeze_F_D"].ToString().Substring(0, 4);
                            // For example, a ledger code of 410203 gives parent codes 4102 and 41.
                            s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Jayeze_F_D"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                            // The customer ID ties this line to tbl_TarafHesab.
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                            s2_class._Desc_S2 = " جوایز جنسی بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " -جوایز جنسی- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            // Free-goods cost is debited to the customer under the free-goods
                            // ledger from the settings.
                            s2_class._Bedehkar_S2 = Mablagh_Kala_Javayez_Jensi;
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            // Posted only when the free-goods cost is positive, so an invoice with
                            // no jj rows adds no line here.
                            if (s2_class.Insert_Taransaction() == false) throw new System.Exception();
                        }


                        // The same guard as the customer debit, so the sales credit and the
                        // customer debit are either both posted or both skipped.
                        if (Mablagh_Bahaye_Tamam_Shode > 0)
                        {
                            // Detail, ledger and account IDs come from the _F_D columns of the
                            // settings row. The foreign branch reads the matching _F_V columns.
                            s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_F_D"].ToString();
                            s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_F_D"].ToString();
                            s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_F_D"].ToString();
                            s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_D"].ToString();
                            s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_D"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_F_D"].ToString().Substring(0, 2);
                            // The sales account's table name and ID come from the same settings
                            // row, so the line can point at any account table.
                            s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_F_D"].ToString();
                            // A non-numeric settings ID throws and the save rolls back.
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_F_D"].ToString());
                            // Uses the invoice number box untrimmed, unlike the customer debit's
                            // description.
                            s2_class._Desc_S2 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            s2_class._Bedehkar_S2 = 0;
                            // With Haz_Shekan set, the invoice cost is taken off the sales credit.
                            // A gross of 10,000 with costs of 800 credits 9,200.
                            if (chkHaz_Shekan.Checked == false)
                                s2_class._Bestankar_S2 = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                            else if (chkHaz_Shekan.Checked == true)
                                s2_class._Bestankar_S2 = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""))
                                                       - double.Parse(txtHazine_Factor.Text.Trim().Replace(",", ""));
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            // Inserted before the tax remainder is computed, so Mablagh can be
                            // reused for that remainder.
                            if (s2_class.Insert_Taransaction() == false) throw new System.Exception();

                            // Only the part of the invoice tax not posted elsewhere is credited
                            // here. Tax on extra income, on customer-paid costs and on waybill
                            // income each get their own lines. For example, 1,500 − (300 + 100 +
                            // 200) leaves 900.
                            Mablagh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) - (
                                                                                                  double.Parse(txtMbg_Maliyat_DarAmad.Text.Replace(",", ""))
                                                                                                  + double.Parse(txtMaliyat_Hazine_ByCustomer.Text.Replace(",", ""))
                                                                                                  + double.Parse(txtMbg_Maliyat_DarAmad_Barname.Text.Replace(",", ""))
                                                                                                   );
                            // A tax remainder of zero or less posts no line.
                            if (Mablagh > 0)
                            {
                                // The tax ledger comes from the _Mal_F_D settings columns. The
                                // income, cost and waybill tax credits later use the same columns.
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
                                // The remainder is posted unrounded.
                                s2_class._Bestankar_S2 = Mablagh;
                                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                                s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                                s2_class._Created_By_Tb_I_S2 = ID_FF1;
                                if (s2_class.Insert_Taransaction() == false) throw new System.Exception();
                            }


                            // The levy is credited in full when positive. Unlike the tax, no part
                            // of it is split off to other lines.
                            if (double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) > 0)
                            {
                                // The levy ledger comes from the _AV_F_D settings columns.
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
                                // The same box as in the customer debit, so the levy included in
                                // that debit is credited here.
                                s2_class._Bestankar_S2 = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                                s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                                s2_class._Created_By_Tb_I_S2 = ID_FF1;
                                if (s2_class.Insert_Taransaction() == false) throw new System.Exception();
                            }

                            // Cash discount is a debit, which offsets the larger customer debit
                            // above.
                            if (double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) > 0)
                            {
                                // The discount ledger comes from the _Tkh_F_D settings columns.
                                s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Tkh_F_D"].ToString();
                                s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Tkh_F_D"].ToString();
                                s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Tkh_F_D"].ToString();
                                s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_D"].ToString();
                                s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_D"].ToString().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_D"].ToString().Substring(0, 2);
                                s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Tkh_F_D"].ToString();
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_F_D"].ToString());
                                s2_class._Desc_S2 = " تخفيف نقدی بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                                // Equal to the cash discount subtracted inside the customer debit,
                                // so the two debits together cover the full amount before
                                // discount.
                                s2_class._Bedehkar_S2 = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                                s2_class._Bestankar_S2 = 0;
                                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                                s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                                s2_class._Created_By_Tb_I_S2 = ID_FF1;

                                if (s2_class.Insert_Taransaction() == false) throw new System.Exception();
                            }

                            // COGS is debited only for stock-issuing invoices. The matching
                            // inventory credits are posted per warehouse further down.
                            if (chkIsHavale.Checked == true)
                            {
                                // The cost-of-goods-sold ledger comes from the _Bah_F_D settings
                                // columns.
                                s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Bah_F_D"].ToString();
                                s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Bah_F_D"].ToString();
                                s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Bah_F_D"].ToString();
                                s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_D"].ToString();
                                s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_D"].ToString().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_D"].ToString().Substring(0, 2);
                                s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Bah_F_D"].ToString();
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_D"].ToString());
                                s2_class._Desc_S2 = " بهای تمام شده کالای فروش رفته داخلی به شماره فاکتور " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                                // Row costs were rounded before they were summed, so this sum is
                                // already whole and Math.Round leaves it unchanged.
                                s2_class._Bedehkar_S2 = Math.Round(Mablagh_Bahaye_Tamam_Shode);
                                s2_class._Bestankar_S2 = 0;
                                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                                s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                                s2_class._Created_By_Tb_I_S2 = ID_FF1;
                                if (s2_class.Insert_Taransaction() == false) throw new System.Exception();
                            }
                        }
                    }
                    else if (rdoForosh_Khareji.Checked == true)
                    {//post ha dar hesabe jayze e foroosh Var 

                        // The foreign branch posts the same lines as the domestic branch, reading
                        // the _F_V settings columns instead.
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
                            if (s2_class.Insert_Taransaction() == false) throw new System.Exception();
                        }



                        // The same cost-of-goods-sold guard as the customer debit.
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
                            // The same Haz_Shekan rule as the domestic branch.
                            if (chkHaz_Shekan.Checked == false)
                                s2_class._Bestankar_S2 = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                            else if (chkHaz_Shekan.Checked == true)
                                s2_class._Bestankar_S2 = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""))
                                                       - double.Parse(txtHazine_Factor.Text.Trim().Replace(",", ""));
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (s2_class.Insert_Taransaction() == false) throw new System.Exception();

                            // The same remainder rule. For example, 2,000 − (500 + 0 + 0) leaves
                            // 1,500.
                            Mablagh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) - (
                                                                                                  double.Parse(txtMbg_Maliyat_DarAmad.Text.Replace(",", ""))
                                                                                                   + double.Parse(txtMaliyat_Hazine_ByCustomer.Text.Replace(",", ""))
                                                                                                  + double.Parse(txtMbg_Maliyat_DarAmad_Barname.Text.Replace(",", ""))
                                                                                                   );
                            // Nothing is posted for a remainder of zero or less.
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
                                if (s2_class.Insert_Taransaction() == false) throw new System.Exception();
                            }


                            // The levy is credited in full when positive.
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
                                if (s2_class.Insert_Taransaction() == false) throw new System.Exception();
                            }


                            // The cash discount is debited when positive.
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
                                s2_class._Bedehkar_S2 = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                                s2_class._Bestankar_S2 = 0;
                                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                                s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                                s2_class._Created_By_Tb_I_S2 = ID_FF1;
                                if (s2_class.Insert_Taransaction() == false) throw new System.Exception();
                            }


                            // Debited only for stock-issuing invoices; the warehouse credits
                            // follow further down.
                            if (chkIsHavale.Checked == true)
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
                                // The rounded sum of row costs that were already rounded.
                                s2_class._Bedehkar_S2 = Math.Round(Mablagh_Bahaye_Tamam_Shode);
                                s2_class._Bestankar_S2 = 0;
                                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                                s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                                s2_class._Created_By_Tb_I_S2 = ID_FF1;
                                if (s2_class.Insert_Taransaction() == false) throw new System.Exception();
                            }

                        }


                    }//Else



                // POST 2_tbl_S1 Shekle2 //
                if (chkIsHavale.Checked == true)
                {
                    // All rows are reset to "False" first. This lets each row be counted in
                    // exactly one warehouse group.
                    for (i = 0; i < DgFactor.Rows.Count; i++)
                        DgFactor["Mogayese_Shode_Ast", i].Value = "False";

                    // Set true whenever a row of the current warehouse is collected in this pass.
                    bool Mogayese_Shde_Ast = false;
                    // The outer loop walks rows in grid order, so warehouses are credited in the
                    // order their first row appears.
                    for (i = 0; i < DgFactor.Rows.Count; i++)
                    {
                        // Mablagh is reused here to sum one warehouse's costs.
                        Mablagh = 0;
                        Mogayese_Shde_Ast = false;

                        // Starting at row i, every unmarked row from the same warehouse is added
                        // and marked. The first row of each warehouse collects the whole group.
                        // Later rows of that warehouse find nothing left.
                        for (int j = i; j < DgFactor.Rows.Count; j++)
                        {
                            // Rows are grouped by parsed warehouse ID. With warehouses 1, 2, 1 in
                            // rows 0 to 2, row 0 collects rows 0 and 2, row 1 collects row 1, and
                            // row 2 posts nothing.
                            if (int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString()) == int.Parse(DgFactor["ID_tbl_Anbar", j].Value.ToString()) && DgFactor["Mogayese_Shode_Ast", j].Value.ToString() == "False")
                            {
                                Mogayese_Shde_Ast = true;
                                DgFactor["Mogayese_Shode_Ast", j].Value = "True";
                                // Each row's grid cost is rounded again before it is added.
                                Mablagh = Mablagh + Math.Round(double.Parse(DgFactor["Mablagh_Bah_Radif", j].Value.ToString().Trim().Replace(",", "")));
                            }

                        }// For Dakheli

                        // Since row i always matches itself when unmarked, Mogayese_Shde_Ast alone
                        // triggers the post, even for a zero sum. A row whose warehouse was
                        // already collected posts nothing.
                        if (Math.Round(Mablagh) != 0 || Mogayese_Shde_Ast == true)
                        {
                            // The warehouse's ledger code must match a tbl_Sarfasl row, or Rows[0]
                            // throws.
                            dtSearch = s1_class.select_Taransaction(
                                @"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                              where ID_tbl_Anbar=" + int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString().Trim()).ToString());

                            // The detail side is the warehouse itself, and the ledger is its
                            // Code_Hesab_Sarfasl_Moein_Anbar.
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                            // The warehouse ID is read back from the query row.
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                            // The description follows the two radios, as elsewhere.
                            if (rdoForosh_Dakheli.Checked == true) s2_class._Desc_S2 = " بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            else if (rdoForosh_Khareji.Checked == true) s2_class._Desc_S2 = " بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            s2_class._Bedehkar_S2 = 0;
                            // Each warehouse is credited with the rounded sum of its rows' cost.
                            // Rows costing 1,200 and 800 in one warehouse post one credit of
                            // 2,000.
                            s2_class._Bestankar_S2 = Math.Round(Mablagh);
                            // Linked to the same voucher and invoice as every other line.
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            // A failing warehouse line throws and the save rolls back.
                            if (s2_class.Insert_Taransaction() == false) throw new System.Exception();

                        }

                    }// For Base

                }



                // POST 4_tbl_S1 Shekle4//

                for (i = 0; i < DGDarAmad.Rows.Count; i++)
                {
                    // Only income rows with a positive amount are saved and posted.
                    if (double.Parse(DGDarAmad["Mbg_DarAmad1", i].Value.ToString().Trim().Replace(",", "")) > 0)
                    {
                        //If Mojazaye Post S2 Hesabe Tafsili

                        if (DGDarAmad["Cd_Moen_DarAmad_Bed", i].Value.ToString().Trim() != "")
                        {
                            // Debit ledger and detail codes are copied from the grid first. The
                            // detail code may be cleared below.
                            DarAmad_Class._Cd_Moen_DarAmad_Bed = DGDarAmad["Cd_Moen_DarAmad_Bed", i].Value.ToString();
                            DarAmad_Class._Cd_Tafsl_DarAmad_Bed = DGDarAmad["Cd_Tafsl_DarAmad_Bed", i].Value.ToString();

                            // Quotes in the code are doubled before it goes into the SQL literal.
                            // An unknown code returns no row, and Rows[0] throws.
                            dtSearch = DarAmad_Class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGDarAmad["Cd_Moen_DarAmad_Bed", i].Value.ToString().Trim().Replace("'", "''") + "'");

                            // When the ledger takes no detail accounts, the detail code is cleared
                            // and the account points to the ledger row itself.
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                            {
                                // The detail code is cleared when Tafsir_Pazir is false.
                                DarAmad_Class._Cd_Tafsl_DarAmad_Bed = "";
                                DarAmad_Class._Name_tbl_Hesab_DarAmad_Bed = "tbl_Sarfasl";
                                DarAmad_Class._ID_tbl_Hesab_DarAmad_Bed = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                            else
                            {
                                // A ledger that takes detail accounts keeps the grid's table name
                                // and ID.
                                DarAmad_Class._Name_tbl_Hesab_DarAmad_Bed = DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", i].Value.ToString();
                                DarAmad_Class._ID_tbl_Hesab_DarAmad_Bed = long.Parse(DGDarAmad["ID_tbl_Hesab_DarAmad_Bed", i].Value.ToString());
                            }
                        }

                        // In currency mode, amounts are multiplied by the exchange rate and the
                        // original currency amount is kept in the _Az fields. For example, 100 at
                        // a rate of 50,000 stores 5,000,000.
                        if (chkArz.Checked == true)
                        {

                            // txtMbg_Arz must parse, because it multiplies both the amount and the
                            // tax.
                            DarAmad_Class._Mbg_DarAmad1 = double.Parse(DGDarAmad["Mbg_DarAmad1", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            DarAmad_Class._Mbg_DarAmad_Az1 = double.Parse(DGDarAmad["Mbg_DarAmad1", i].Value.ToString().Trim().Replace(",", ""));

                            DarAmad_Class._Mbg_Maliyat_DarAmad1 = double.Parse(DGDarAmad["Mbg_Maliyat_DarAmad1", i].Value.ToString().Trim().Replace(",", "")) * double.Parse(txtMbg_Arz.Text.Trim().Replace(",", ""));
                            DarAmad_Class._Mbg_Maliyat_DarAmad_Az1 = double.Parse(DGDarAmad["Mbg_Maliyat_DarAmad1", i].Value.ToString().Trim().Replace(",", ""));

                            // The tax percent is stored as is, not converted.
                            DarAmad_Class._Darsad_Maliyat_DarAmad1 = double.Parse(DGDarAmad["Darsad_Maliyat_DarAmad1", i].Value.ToString().Trim().Replace(",", ""));

                        }
                        else
                        {
                            DarAmad_Class._Mbg_DarAmad1 = double.Parse(DGDarAmad["Mbg_DarAmad1", i].Value.ToString().Trim().Replace(",", ""));
                            // Outside currency mode the _Az fields are 0.
                            DarAmad_Class._Mbg_DarAmad_Az1 = 0;

                            DarAmad_Class._Mbg_Maliyat_DarAmad1 = double.Parse(DGDarAmad["Mbg_Maliyat_DarAmad1", i].Value.ToString().Trim().Replace(",", ""));
                            DarAmad_Class._Mbg_Maliyat_DarAmad_Az1 = 0;

                            DarAmad_Class._Darsad_Maliyat_DarAmad1 = double.Parse(DGDarAmad["Darsad_Maliyat_DarAmad1", i].Value.ToString().Trim().Replace(",", ""));
                        }



                        // Post Haye Data tbl_DarAmad_Factor

                        //If Mojazaye Post S2 Hesabe Tafsili

                        if (DGDarAmad["Cd_Moen_DarAmad_Bes", i].Value.ToString().Trim() != "")
                        {
                            // The credit side is resolved the same way as the debit side.
                            DarAmad_Class._Cd_Moen_DarAmad_Bes = DGDarAmad["Cd_Moen_DarAmad_Bes", i].Value.ToString();
                            DarAmad_Class._Cd_Tafsl_DarAmad_Bes = DGDarAmad["Cd_Tafsl_DarAmad_Bes", i].Value.ToString();

                            // The same lookup, on the credit code.
                            dtSearch = DarAmad_Class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGDarAmad["Cd_Moen_DarAmad_Bes", i].Value.ToString().Trim().Replace("'", "''") + "'");

                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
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

                        // The user ID also filters the read-back below.
                        DarAmad_Class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                        DarAmad_Class._Desc_DarAmad = DGDarAmad["Desc_DarAmad", i].Value.ToString().Trim();
                        // The chkPrint cell must hold a boolean string. An empty cell makes
                        // Convert.ToBoolean throw.
                        DarAmad_Class._chkPrint = Convert.ToBoolean(DGDarAmad["chkPrint", i].Value.ToString());

                        // Links the income row to this invoice.
                        DarAmad_Class._Type_tbl_F = "tbl_FF";
                        DarAmad_Class._ID_tbl_F = ID_FF1;
                        // End Post Haye Data tbl_DarAmad_Factor

                        if (DarAmad_Class.Insert_Taransaction() == false) throw new System.Exception();


                        // The last income row for this user and invoice is read back to get the ID
                        // just inserted.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_DarAmad_Factor", "LastId", long.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "and Type_tbl_F=N'tbl_FF' and ID_tbl_F=" + ID_FF1.ToString(), "frmFactor_Forosh");

                        // Rows[0] of the procedure result is written back to the grid. An empty
                        // result throws.
                        DGDarAmad["ID_tbl_DarAmad_Factor", i].Value = dtSearch.Rows[0]["ID_tbl_DarAmad_Factor"].ToString();

                        // The debit is skipped when it would hit this customer on 110301, because
                        // that amount is already inside the customer debit posted earlier. The
                        // credit below is posted in every case.
                        if (DGDarAmad["Cd_Moen_DarAmad_Bed", i].Value.ToString() != "110301" ||
                            DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", i].Value.ToString() != "tbl_TarafHesab" ||
                           DGDarAmad["ID_tbl_Hesab_DarAmad_Bed", i].Value.ToString() != txtID_tbl_TarafHesab.Text)
                        {
                            // The debit side comes from the grid's _Bed columns.
                            s2_class._Name_Hst_S2 = DGDarAmad["Nam_Tafsl_DarAmad_Bed", i].Value.ToString().Trim();
                            s2_class._Code_Hst_S2 = DGDarAmad["Cd_Tafsl_DarAmad_Bed", i].Value.ToString().Trim();
                            s2_class._Name_HsMt_S2 = DGDarAmad["Nam_Moen_DarAmad_Bed", i].Value.ToString().Trim();
                            s2_class._Code_HsMt_S2 = DGDarAmad["Cd_Moen_DarAmad_Bed", i].Value.ToString().Trim();
                            // The parent codes are the first four and the first two characters of
                            // the trimmed ledger code.
                            s2_class._Code_HsKt_S2 = DGDarAmad["Cd_Moen_DarAmad_Bed", i].Value.ToString().Trim().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = DGDarAmad["Cd_Moen_DarAmad_Bed", i].Value.ToString().Trim().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", i].Value.ToString().Trim();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGDarAmad["ID_tbl_Hesab_DarAmad_Bed", i].Value.ToString().Trim());
                            // Domestic description. The next check sets the foreign one, and a
                            // non-empty row description replaces both.
                            if (rdoForosh_Dakheli.Checked == true)
                                s2_class._Desc_S2 = " اضافات و درآمد بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            if (rdoForosh_Khareji.Checked == true)
                                s2_class._Desc_S2 = " اضافات و درآمد بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                            // A non-empty row description replaces the standard text.
                            if (DGDarAmad["Desc_DarAmad", i].Value.ToString().Trim() != "") s2_class._Desc_S2 = DGDarAmad["Desc_DarAmad", i].Value.ToString().Trim();

                            // The debit uses the grid amount as entered. In currency mode
                            // DarAmad_Class stored this amount multiplied by the rate, but this
                            // line does not.
                            s2_class._Bedehkar_S2 = double.Parse(DGDarAmad["Mbg_DarAmad1", i].Value.ToString().Trim().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;


                            if (s2_class.Insert_Taransaction() == false) throw new System.Exception();
                        }



                        // The credit side comes from the grid's _Bes columns and is posted for
                        // every positive income row.
                        s2_class._Name_Hst_S2 = DGDarAmad["Nam_Tafsl_DarAmad_Bes", i].Value.ToString().Trim();
                        s2_class._Code_Hst_S2 = DGDarAmad["Cd_Tafsl_DarAmad_Bes", i].Value.ToString().Trim();
                        s2_class._Name_HsMt_S2 = DGDarAmad["Nam_Moen_DarAmad_Bes", i].Value.ToString().Trim();
                        s2_class._Code_HsMt_S2 = DGDarAmad["Cd_Moen_DarAmad_Bes", i].Value.ToString().Trim();
                        s2_class._Code_HsKt_S2 = DGDarAmad["Cd_Moen_DarAmad_Bes", i].Value.ToString().Trim().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = DGDarAmad["Cd_Moen_DarAmad_Bes", i].Value.ToString().Trim().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = DGDarAmad["Name_tbl_Hesab_DarAmad_Bes", i].Value.ToString().Trim();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGDarAmad["ID_tbl_Hesab_DarAmad_Bes", i].Value.ToString().Trim());
                        if (rdoForosh_Dakheli.Checked == true)
                            s2_class._Desc_S2 = " اضافات و درآمد بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        if (rdoForosh_Khareji.Checked == true)
                            s2_class._Desc_S2 = " اضافات و درآمد بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                        if (DGDarAmad["Desc_DarAmad", i].Value.ToString().Trim() != "") s2_class._Desc_S2 = DGDarAmad["Desc_DarAmad", i].Value.ToString().Trim();

                        s2_class._Bedehkar_S2 = 0;
                        // The same amount as the debit, so a row with both sides posted balances.
                        s2_class._Bestankar_S2 = double.Parse(DGDarAmad["Mbg_DarAmad1", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;


                        if (s2_class.Insert_Taransaction() == false) throw new System.Exception();

                    }

                }
                // End For DGDarAmad


                // POST 5_tbl_S1 Shekle5 //

                for (i = 0; i < DGDarAmad.Rows.Count; i++)
                {
                    // Only rows with a positive tax amount are considered.
                    if (double.Parse(DGDarAmad["Mbg_Maliyat_DarAmad1", i].Value.ToString().Trim().Replace(",", "")) > 0)
                    {

                        // Tax on extra income is debited per row, under the same customer
                        // exception. The total tax is credited once after the loop.
                        if (DGDarAmad["Cd_Moen_DarAmad_Bed", i].Value.ToString() != "110301" ||
                            DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", i].Value.ToString() != "tbl_TarafHesab" ||
                           DGDarAmad["ID_tbl_Hesab_DarAmad_Bed", i].Value.ToString() != txtID_tbl_TarafHesab.Text)
                        {
                            // The debit goes to the row's debit account, the same account as the
                            // income debit.
                            s2_class._Name_Hst_S2 = DGDarAmad["Nam_Tafsl_DarAmad_Bed", i].Value.ToString().Trim();
                            s2_class._Code_Hst_S2 = DGDarAmad["Cd_Tafsl_DarAmad_Bed", i].Value.ToString().Trim();
                            s2_class._Name_HsMt_S2 = DGDarAmad["Nam_Moen_DarAmad_Bed", i].Value.ToString().Trim();
                            s2_class._Code_HsMt_S2 = DGDarAmad["Cd_Moen_DarAmad_Bed", i].Value.ToString().Trim();
                            s2_class._Code_HsKt_S2 = DGDarAmad["Cd_Moen_DarAmad_Bed", i].Value.ToString().Trim().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = DGDarAmad["Cd_Moen_DarAmad_Bed", i].Value.ToString().Trim().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = DGDarAmad["Name_tbl_Hesab_DarAmad_Bed", i].Value.ToString().Trim();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGDarAmad["ID_tbl_Hesab_DarAmad_Bed", i].Value.ToString().Trim());
                            // These descriptions end with the invoice number and do not name the
                            // customer.
                            if (rdoForosh_Dakheli.Checked == true)
                                s2_class._Desc_S2 = @" مالیات اضافات و درآمد فاکتور فروش داخلی به شماره" + cmbNumber_Factor.Text;
                            if (rdoForosh_Khareji.Checked == true)
                                s2_class._Desc_S2 = @" مالیات اضافات و درآمد فاکتور فروش خارجی به شماره" + cmbNumber_Factor.Text;
                            // The row tax is posted unrounded.
                            s2_class._Bedehkar_S2 = double.Parse(DGDarAmad["Mbg_Maliyat_DarAmad1", i].Value.ToString().Trim().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;


                            if (s2_class.Insert_Taransaction() == false) throw new System.Exception();
                        }
                    }
                }
                // End For DGDarAmad

                if (DGDarAmad.Rows.Count > 0 && double.Parse(txtMbg_Maliyat_DarAmad.Text.Replace(",", "")) > 0)
                {// Bestankar

                    // Domestic invoices credit the _Mal_F_D tax ledger.
                    if (rdoForosh_Dakheli.Checked == true)
                    {
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Mal_F_D"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Mal_F_D"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Mal_F_D"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_F_D"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_D"].ToString());
                        s2_class._Desc_S2 = @" مالیات اضافات و درآمد فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text;
                        s2_class._Bedehkar_S2 = 0;
                        // The credit is the txtMbg_Maliyat_DarAmad box total, not a sum of the row
                        // debits above.
                        s2_class._Bestankar_S2 = double.Parse(txtMbg_Maliyat_DarAmad.Text.Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (s2_class.Insert_Taransaction() == false) throw new System.Exception();

                    }
                    else
                    {
                        // Any invoice not marked domestic lands here, so this credit posts even
                        // when neither radio is checked.
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Mal_F_V"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Mal_F_V"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Mal_F_V"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_F_V"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_V"].ToString());
                        s2_class._Desc_S2 = @" مالیات اضافات و درآمد فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text;
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(txtMbg_Maliyat_DarAmad.Text.Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (s2_class.Insert_Taransaction() == false) throw new System.Exception();
                    }

                }

                // POST 7_tbl_S1 Shekle7 //

                bool Pardakht_Ba_Customer = false;
                // Overwritten for each qualifying cost row, so after the loop it holds the last
                // such row's label.
                string Name_Moen_Hesab = "";

                for (i = 0; i < DGHazine.Rows.Count; i++)
                {
                    // A cost row is saved only when it is paid either by the company (P_Sh) or by
                    // the customer (P_User), and its amount is positive.
                    if ((((DGHazine["P_Sh_Haz_Fact", i].Value != null && Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", i].Value.ToString()) == true)) ||
                        ((DGHazine["P_User_Haz_Fact", i].Value != null && Convert.ToBoolean(DGHazine["P_User_Haz_Fact", i].Value.ToString()) == true)))
                        && double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", "")) > 0)
                    {

                        // A ledger named "Freight" with the detail "Driver" gives "Freight _
                        // Driver".
                        Name_Moen_Hesab = DGHazine["Nam_Moen_Bed_Haz_Fact", i].Value.ToString().Trim();

                        // The ledger name plus, when present, the detail name is used in the line
                        // descriptions below.
                        if (DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim() != "") Name_Moen_Hesab = Name_Moen_Hesab + " _ " + DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim();

                        // Debit codes are copied from the grid and then resolved as for the income
                        // rows.
                        hazine_Fact_class._Cd_Moen_Bed_Haz_Fact = DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString();
                        hazine_Fact_class._Cd_Tafsl_Bed_Haz_Fact = DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString();
                        // An unknown code returns no row, and Rows[0] throws.
                        dtSearch = hazine_Fact_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");


                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            // The detail code is cleared and the account points at the ledger row.
                            hazine_Fact_class._Cd_Tafsl_Bed_Haz_Fact = "";
                            hazine_Fact_class._Name_tbl_Hesab_Bed_Haz_Fact = "tbl_Sarfasl";
                            hazine_Fact_class._ID_tbl_Hesab_Bed_Haz_Fact = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            hazine_Fact_class._Name_tbl_Hesab_Bed_Haz_Fact = DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString();
                            hazine_Fact_class._ID_tbl_Hesab_Bed_Haz_Fact = long.Parse(DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString());
                        }

                        // The credit fields are reset first, so values from the previous cost row
                        // cannot carry over.
                        hazine_Fact_class._Cd_Moen_Bes_Haz_Fact = "";
                        hazine_Fact_class._Cd_Tafsl_Bes_Haz_Fact = "";
                        hazine_Fact_class._Name_tbl_Hesab_Bes_Haz_Fact = "";
                        hazine_Fact_class._ID_tbl_Hesab_Bes_Haz_Fact = 0;

                        // The credit side is resolved only when both its table name and ID are
                        // set. Otherwise the credit fields stay empty or zero.
                        if (DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() != "" && DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() != "0")
                        {
                            // Credit codes are copied only when both the table name and the ID are
                            // set.
                            hazine_Fact_class._Cd_Moen_Bes_Haz_Fact = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString();
                            hazine_Fact_class._Cd_Tafsl_Bes_Haz_Fact = DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString();
                            dtSearch = hazine_Fact_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");


                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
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



                        // Both flags are stored. A row with both set runs both posting blocks
                        // below.
                        hazine_Fact_class._P_User_Haz_Fact = Convert.ToBoolean(DGHazine["P_User_Haz_Fact", i].Value.ToString());
                        hazine_Fact_class._P_Sh_Haz_Fact = Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", i].Value.ToString());


                        // The amount with separators removed.
                        hazine_Fact_class._M_Haz_Fact = double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", ""));
                        // Cost rows store no currency amounts.
                        hazine_Fact_class._M_Haz_Fact_Az = 0;

                        hazine_Fact_class._D_Maliyat_Radif = double.Parse(DGHazine["D_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", ""));
                        hazine_Fact_class._M_Maliyat_Radif = double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", ""));
                        hazine_Fact_class._M_Maliyat_Radif_Az = 0;

                        // The levy fields are always 0 for cost rows.
                        hazine_Fact_class._D_Avarez_Radif = 0;
                        hazine_Fact_class._M_Avarez_Radif = 0;
                        hazine_Fact_class._M_Avarez_Radif_Az = 0;

                        // The description is stored untrimmed.
                        hazine_Fact_class._Desc_Haz_Fact = DGHazine["Desc_Haz_Fact", i].Value.ToString();
                        hazine_Fact_class._ID_tbl_F = ID_FF1;
                        hazine_Fact_class._Type_tbl_F = "tbl_FF";



                        // A failing insert throws and the save rolls back.
                        if (hazine_Fact_class.Insert_Taransaction() == false) throw new System.Exception();


                        // A company-paid cost posts debit and credit for the amount. If it has
                        // tax, it also posts a tax debit to the credit account and a tax credit to
                        // the tax ledger.
                        if (DGHazine["P_Sh_Haz_Fact", i].Value != null && Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", i].Value.ToString()) == true)
                        {
                            // Hazine Giri
                            //S2 2 Post Mablagh Debit


                            s2_class._Name_Hst_S2 = DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim();
                            // The debit goes to the row's debit account.
                            s2_class._Code_Hst_S2 = DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Name_HsMt_S2 = DGHazine["Nam_Moen_Bed_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Code_HsMt_S2 = DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Code_HsKt_S2 = DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim());
                            if (rdoForosh_Dakheli.Checked == true) s2_class._Desc_S2 = @" هزینه (" + Name_Moen_Hesab + ") فاکتور فروش داخلی به شماره" + cmbNumber_Factor.Text;
                            if (rdoForosh_Khareji.Checked == true) s2_class._Desc_S2 = @" هزینه (" + Name_Moen_Hesab + ") فاکتور فروش خارجی به شماره" + cmbNumber_Factor.Text;

                            // The debit and the credit below use the same amount, so the pair
                            // balances.
                            s2_class._Bedehkar_S2 = double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;


                            if (s2_class.Insert_Taransaction() == false) throw new System.Exception();


                            // S2 2 Post Mablagh Credit

                            s2_class._Name_Hst_S2 = DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim();
                            // The credit side comes from the grid's _Bes columns, not from the
                            // resolved hazine_Fact_class fields.
                            s2_class._Code_Hst_S2 = DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Name_HsMt_S2 = DGHazine["Nam_Moen_Bes_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Code_HsMt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Code_HsKt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim());
                            if (rdoForosh_Dakheli.Checked == true) s2_class._Desc_S2 = @" هزینه (" + Name_Moen_Hesab + ") فاکتور فروش داخلی به شماره" + cmbNumber_Factor.Text;
                            if (rdoForosh_Khareji.Checked == true) s2_class._Desc_S2 = @" هزینه (" + Name_Moen_Hesab + ") فاکتور فروش خارجی به شماره" + cmbNumber_Factor.Text;

                            s2_class._Bedehkar_S2 = 0;
                            // The same amount as the debit above.
                            s2_class._Bestankar_S2 = double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", ""));
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;


                            if (s2_class.Insert_Taransaction() == false) throw new System.Exception();

                            //S2 3 Post Mablagh Debit Maliyat Hazine
                            if (double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", "")) > 0)
                            {

                                // The tax debit goes to the same credit account.
                                s2_class._Name_Hst_S2 = DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim();
                                s2_class._Code_Hst_S2 = DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim();
                                s2_class._Name_HsMt_S2 = DGHazine["Nam_Moen_Bes_Haz_Fact", i].Value.ToString().Trim();
                                s2_class._Code_HsMt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim();
                                s2_class._Code_HsKt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Substring(0, 2);
                                s2_class._Name_tbl_Self_Hesab_S2 = DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim();
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim());
                                if (rdoForosh_Dakheli.Checked == true) s2_class._Desc_S2 = @" مالیات هزینه (" + Name_Moen_Hesab + ") فاکتور فروش داخلی به شماره" + cmbNumber_Factor.Text;
                                if (rdoForosh_Khareji.Checked == true) s2_class._Desc_S2 = @" مالیات هزینه (" + Name_Moen_Hesab + ") فاکتور فروش خارجی به شماره" + cmbNumber_Factor.Text;

                                // The row tax is posted unrounded.
                                s2_class._Bedehkar_S2 = double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", ""));
                                s2_class._Bestankar_S2 = 0;
                                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                                s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                                s2_class._Created_By_Tb_I_S2 = ID_FF1;

                                if (s2_class.Insert_Taransaction() == false) throw new System.Exception();

                                // Post Kirandegan Maliyat
                                if (rdoForosh_Dakheli.Checked == true)
                                {
                                    // Domestic invoices credit the _Mal_F_D tax ledger; the else
                                    // branch uses _Mal_F_V.
                                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Mal_F_D"].ToString();
                                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Mal_F_D"].ToString();
                                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Mal_F_D"].ToString();
                                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString();
                                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString().Substring(0, 4);
                                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString().Substring(0, 2);
                                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_F_D"].ToString();
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_D"].ToString());
                                    s2_class._Desc_S2 = @" مالیات هزینه (" + Name_Moen_Hesab + ") فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text;
                                    s2_class._Bedehkar_S2 = 0;
                                    s2_class._Bestankar_S2 = double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", ""));
                                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                                    s2_class._Created_By_Tb_I_S2 = ID_FF1;
                                    if (s2_class.Insert_Taransaction() == false) throw new System.Exception();
                                }
                                else
                                {
                                    // Foreign or unmarked invoices credit the _Mal_F_V ledger.
                                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Mal_F_V"].ToString();
                                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Mal_F_V"].ToString();
                                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Mal_F_V"].ToString();
                                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString();
                                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 4);
                                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 2);
                                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_F_V"].ToString();
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_V"].ToString());
                                    s2_class._Desc_S2 = @" مالیات هزینه (" + Name_Moen_Hesab + ") فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text;
                                    s2_class._Bedehkar_S2 = 0;
                                    s2_class._Bestankar_S2 = double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", ""));
                                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                                    s2_class._Created_By_Tb_I_S2 = ID_FF1;
                                    if (s2_class.Insert_Taransaction() == false) throw new System.Exception();
                                }




                            }

                        }

                        // A customer-paid cost posts the same pair. It also sets the flag that
                        // adds the prepaid-tax and other-income lines after the loop.
                        if (DGHazine["P_User_Haz_Fact", i].Value != null && Convert.ToBoolean(DGHazine["P_User_Haz_Fact", i].Value.ToString()) == true)
                        {
                            //  Agar be Customer va ya vaght Amad 

                            Pardakht_Ba_Customer = true;

                            // The same debit and credit pair as for a company-paid cost.
                            s2_class._Name_Hst_S2 = DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Code_Hst_S2 = DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Name_HsMt_S2 = DGHazine["Nam_Moen_Bed_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Code_HsMt_S2 = DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Code_HsKt_S2 = DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim());
                            if (rdoForosh_Dakheli.Checked == true) s2_class._Desc_S2 = @" هزینه (" + Name_Moen_Hesab + ") فاکتور فروش داخلی به شماره" + cmbNumber_Factor.Text;
                            if (rdoForosh_Khareji.Checked == true) s2_class._Desc_S2 = @" هزینه (" + Name_Moen_Hesab + ") فاکتور فروش خارجی به شماره" + cmbNumber_Factor.Text;

                            // The debit equals the credit below.
                            s2_class._Bedehkar_S2 = double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;


                            if (s2_class.Insert_Taransaction() == false) throw new System.Exception();


                            // S2 2 Post Mablagh Credit

                            s2_class._Name_Hst_S2 = DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim();
                            // The credit side comes from the grid's _Bes columns.
                            s2_class._Code_Hst_S2 = DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Name_HsMt_S2 = DGHazine["Nam_Moen_Bes_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Code_HsMt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Code_HsKt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim());
                            if (rdoForosh_Dakheli.Checked == true) s2_class._Desc_S2 = @" هزینه (" + Name_Moen_Hesab + ") فاکتور فروش داخلی به شماره" + cmbNumber_Factor.Text;
                            if (rdoForosh_Khareji.Checked == true) s2_class._Desc_S2 = @" هزینه (" + Name_Moen_Hesab + ") فاکتور فروش خارجی به شماره" + cmbNumber_Factor.Text;

                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", ""));
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;


                            if (s2_class.Insert_Taransaction() == false) throw new System.Exception();


                            //S2 3 Post Mablagh Debit Maliyat Hazine
                            if (double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", "")) > 0)
                            {


                                // In both the domestic and the foreign branch the tax ledger is
                                // credited.
                                if (rdoForosh_Dakheli.Checked == true)
                                {
                                    // The tax is credited to the domestic tax ledger.
                                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Mal_F_D"].ToString();
                                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Mal_F_D"].ToString();
                                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Mal_F_D"].ToString();
                                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString();
                                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString().Substring(0, 4);
                                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString().Substring(0, 2);
                                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_F_D"].ToString();
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_D"].ToString());
                                    s2_class._Desc_S2 = @" مالیات هزینه (" + Name_Moen_Hesab + ") فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text;
                                    s2_class._Bedehkar_S2 = 0;
                                    s2_class._Bestankar_S2 = double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", ""));
                                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                                    s2_class._Created_By_Tb_I_S2 = ID_FF1;
                                    if (s2_class.Insert_Taransaction() == false) throw new System.Exception();
                                }
                                else
                                {
                                    // Foreign or unmarked invoices credit the _Mal_F_V ledger.
                                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Mal_F_V"].ToString();
                                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Mal_F_V"].ToString();
                                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Mal_F_V"].ToString();
                                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString();
                                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 4);
                                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 2);
                                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_F_V"].ToString();
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_V"].ToString());
                                    s2_class._Desc_S2 = @" مالیات هزینه (" + Name_Moen_Hesab + ") فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text;
                                    s2_class._Bedehkar_S2 = 0;
                                    s2_class._Bestankar_S2 = double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", ""));
                                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                                    s2_class._Created_By_Tb_I_S2 = ID_FF1;
                                    if (s2_class.Insert_Taransaction() == false) throw new System.Exception();
                                }

                                // The row tax is then credited a second time, to the row's credit
                                // account. The prepaid-tax debit after the loop uses the
                                // txtMaliyat_Hazine_ByCustomer total.
                                s2_class._Name_Hst_S2 = DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim();
                                s2_class._Code_Hst_S2 = DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim();
                                s2_class._Name_HsMt_S2 = DGHazine["Nam_Moen_Bes_Haz_Fact", i].Value.ToString().Trim();
                                s2_class._Code_HsMt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim();
                                s2_class._Code_HsKt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Substring(0, 2);
                                s2_class._Name_tbl_Self_Hesab_S2 = DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim();
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim());
                                if (rdoForosh_Dakheli.Checked == true) s2_class._Desc_S2 = @" مالیات هزینه (" + Name_Moen_Hesab + ") فاکتور فروش داخلی به شماره" + cmbNumber_Factor.Text;
                                if (rdoForosh_Khareji.Checked == true) s2_class._Desc_S2 = @" مالیات هزینه (" + Name_Moen_Hesab + ") فاکتور فروش خارجی به شماره" + cmbNumber_Factor.Text;

                                s2_class._Bedehkar_S2 = 0;
                                // A row tax of 90 credits 90 here.
                                s2_class._Bestankar_S2 = double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", ""));
                                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                                s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                                s2_class._Created_By_Tb_I_S2 = ID_FF1;


                                if (s2_class.Insert_Taransaction() == false) throw new System.Exception();

                            }
                        }

                    }
                }//End POst for tbl_S2 be mablghe kolle Hazine e Faktor

                // Posted once for all customer-paid costs. It uses the form totals and the
                // description of the last qualifying cost row.
                if (Pardakht_Ba_Customer == true)
                {
                    // S2 2 Post Mablagh Debit

                    dtSearch = s1_class.select_Taransaction("select ID_tbl_Sarfasl,Code_Hesab_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110601'");

                    // No detail account: name and code are empty, and the line points at the
                    // tbl_Sarfasl row for 110601.
                    s2_class._Name_Hst_S2 = "";
                    s2_class._Code_Hst_S2 = "";
                    // Rows[0] must exist. A missing 110601 row throws and the save rolls back.
                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                    // The parent codes come from Substring of the looked-up code.
                    s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    if (rdoForosh_Dakheli.Checked == true) s2_class._Desc_S2 = @" پیش پرداخت مالیات هزینه (" + Name_Moen_Hesab + ") فاکتور فروش داخلی به شماره" + cmbNumber_Factor.Text;
                    if (rdoForosh_Khareji.Checked == true) s2_class._Desc_S2 = @" پیش پرداخت مالیات هزینه (" + Name_Moen_Hesab + ") فاکتور فروش خارجی به شماره" + cmbNumber_Factor.Text;
                    // The debit is the box total of customer-paid cost tax.
                    s2_class._Bedehkar_S2 = double.Parse(txtMaliyat_Hazine_ByCustomer.Text.Replace(",", ""));
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;


                    if (s2_class.Insert_Taransaction() == false) throw new System.Exception();


                    // S2 2 Post Mablagh Credit

                    dtSearch = sarfasl_class.select("select Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'520207'");

                    // The same layout for the 520207 credit: no detail, with the ledger taken from
                    // tbl_Sarfasl.
                    s2_class._Name_Hst_S2 = "";
                    s2_class._Code_Hst_S2 = "";
                    // Rows[0] must exist for 520207.
                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                    s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    if (rdoForosh_Dakheli.Checked == true) s2_class._Desc_S2 = @" شناسایی سایر درآمد از بابات هزینه (" + Name_Moen_Hesab + ") فاکتور فروش داخلی به شماره" + cmbNumber_Factor.Text;
                    if (rdoForosh_Khareji.Checked == true) s2_class._Desc_S2 = @" شناسایی سایر درآمد از بابات هزینه (" + Name_Moen_Hesab + ") فاکتور فروش خارجی به شماره" + cmbNumber_Factor.Text;
                    s2_class._Bedehkar_S2 = 0;
                    // The credit is the box total of customer-paid costs.
                    s2_class._Bestankar_S2 = double.Parse(txtHazine_ByCustomer.Text.Replace(",", ""));
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                    s2_class._Created_By_Tb_I_S2 = ID_FF1;


                    if (s2_class.Insert_Taransaction() == false) throw new System.Exception();


                }// End Basteaye Pardakht_Ba_Customer==true




                // POST FAYL_BARNAME FAKTOR //

                for (i = 0; i < dgHaml_Barname.Rows.Count; i++)
                {
                    //POST DGV Kharide Kala into Tbl_Barname


                    Barname_Class._ID_tbl_Comp_Barbari = int.Parse(dgHaml_Barname["ID_tbl_Comp_Barbari", i].Value.ToString());
                    // The company and ID_tbl_Khod IDs are parsed as int.
                    Barname_Class._ID_tbl_Khod = int.Parse(dgHaml_Barname["ID_tbl_Khod", i].Value.ToString());

                    // The waybill number, date and times are stored as text. The number must still
                    // parse as long for the read-back below.
                    Barname_Class._N_Barname = dgHaml_Barname["N_Barname", i].Value.ToString();
                    Barname_Class._Dt_Barname = dgHaml_Barname["Dt_Barname", i].Value.ToString();
                    Barname_Class._Tm_Barname = dgHaml_Barname["Tm_Barname", i].Value.ToString();
                    Barname_Class._Tm_Barname1 = dgHaml_Barname["Tm_Barname1", i].Value.ToString();
                    Barname_Class._Dc_Barname = dgHaml_Barname["Dc_Barname", i].Value.ToString();

                    // Party name, national ID, phone and address text are copied as is.
                    Barname_Class._Nam_Taraf_Barname = dgHaml_Barname["Nam_Taraf_Barname", i].Value.ToString();
                    Barname_Class._Nationalid_Taraf_Barname = dgHaml_Barname["Nationalid_Taraf_Barname", i].Value.ToString();
                    Barname_Class._Tell_Taraf_Barname = dgHaml_Barname["Tell_Taraf_Barname", i].Value.ToString();
                    Barname_Class._Address_Taraf_Barname = dgHaml_Barname["Address_Taraf_Barname", i].Value.ToString();

                    // Weights are parsed with separators removed.
                    Barname_Class._Vz_Khali = double.Parse(dgHaml_Barname["Vz_Khali", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Vz_Por = double.Parse(dgHaml_Barname["Vz_Por", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Vz_Tozin = double.Parse(dgHaml_Barname["Vz_Tozin", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Vz_DsK = double.Parse(dgHaml_Barname["Vz_DsK", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Vz_MgK = double.Parse(dgHaml_Barname["Vz_MgK", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Vz_Khales = double.Parse(dgHaml_Barname["Vz_Khales", i].Value.ToString().Replace(",", ""));

                    // Links the waybill to this invoice.
                    Barname_Class._Type_tbl_F = "tbl_FF";
                    Barname_Class._ID_tbl_F = ID_FF1;
                    // The same user ID that filters the waybill read-back.
                    Barname_Class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());


                    // Each of the eight amount kinds (DarAmad and Bah for Keraye, Bim, Bascol and
                    // Sayer) repeats the same block: codes, lookup, the detail rule, amount and
                    // tax.
                    Barname_Class._Cd_Moen_DarAmadKeraye = dgHaml_Barname["Cd_Moen_DarAmadKeraye", i].Value.ToString();
                    Barname_Class._Cd_Tafsl_DarAmadKeraye = dgHaml_Barname["Cd_Tafsl_DarAmadKeraye", i].Value.ToString();
                    // An unknown code returns no row, and Rows[0] throws.
                    dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_DarAmadKeraye", i].Value.ToString().Replace("'", "''") + "'");
                    // For each waybill amount, a ledger without detail accounts clears the detail
                    // code. The grid ID is kept in both branches.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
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
                    // The amount is stored unrounded. The _Az fields are always 0 for waybills.
                    Barname_Class._Mbg_DarAmadKeraye = double.Parse(dgHaml_Barname["Mbg_DarAmadKeraye", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Mbg_DarAmadKeraye_Az = 0;
                    Barname_Class._Mbg_Maliyat_DarAmadKeraye = double.Parse(dgHaml_Barname["Mbg_Maliyat_DarAmadKeraye", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Mbg_Maliyat_DarAmadKeraye_Az = 0;
                    // The tax percent is stored as parsed.
                    Barname_Class._Darsad_Maliyat_DarAmadKeraye = double.Parse(dgHaml_Barname["Darsad_Maliyat_DarAmadKeraye", i].Value.ToString().Replace(",", ""));

                    // The cost side is resolved the same way.
                    Barname_Class._Cd_Moen_BahKeraye = dgHaml_Barname["Cd_Moen_BahKeraye", i].Value.ToString();
                    Barname_Class._Cd_Tafsl_BahKeraye = dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString();
                    dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_BahKeraye", i].Value.ToString().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        Barname_Class._Cd_Tafsl_BahKeraye = "";
                        Barname_Class._Name_tbl_Hesab_BahKeraye = "tbl_Sarfasl";
                        Barname_Class._ID_tbl_Hesab_BahKeraye = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahKeraye", i].Value.ToString());
                    }
                    else
                    {
                        Barname_Class._Name_tbl_Hesab_BahKeraye = dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString();
                        Barname_Class._ID_tbl_Hesab_BahKeraye = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahKeraye", i].Value.ToString());
                    }
                    Barname_Class._Mbg_BahKeraye = double.Parse(dgHaml_Barname["Mbg_BahKeraye", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Mbg_BahKeraye_Az = 0;
                    Barname_Class._Mbg_Maliyat_BahKeraye = double.Parse(dgHaml_Barname["Mbg_Maliyat_BahKeraye", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Mbg_Maliyat_BahKeraye_Az = 0;
                    Barname_Class._Darsad_Maliyat_BahKeraye = double.Parse(dgHaml_Barname["Darsad_Maliyat_BahKeraye", i].Value.ToString().Replace(",", ""));
                    // Defaults to 0.
                    Barname_Class._ID_tbl_TarafHesab_BahKeraye = 0;

                    // An empty counterparty ID is stored as 0.
                    if (dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString() != null && dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString() != "")
                        Barname_Class._ID_tbl_TarafHesab_BahKeraye = long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString());
                    // Both the P_User and the P_Sh flags are stored, but only P_Sh controls the
                    // cost posting below.
                    Barname_Class._P_User_BahKeraye = Convert.ToBoolean(dgHaml_Barname["P_User_BahKeraye", i].Value.ToString());
                    Barname_Class._P_Sh_BahKeraye = Convert.ToBoolean(dgHaml_Barname["P_Sh_BahKeraye", i].Value.ToString());


                    // The Bim pair, following the same rules.
                    Barname_Class._Cd_Moen_DarAmadBim = dgHaml_Barname["Cd_Moen_DarAmadBim", i].Value.ToString();
                    Barname_Class._Cd_Tafsl_DarAmadBim = dgHaml_Barname["Cd_Tafsl_DarAmadBim", i].Value.ToString();
                    dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_DarAmadBim", i].Value.ToString().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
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
                    Barname_Class._Mbg_DarAmadBim = double.Parse(dgHaml_Barname["Mbg_DarAmadBim", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Mbg_DarAmadBim_Az = 0;
                    Barname_Class._Mbg_Maliyat_DarAmadBim = double.Parse(dgHaml_Barname["Mbg_Maliyat_DarAmadBim", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Mbg_Maliyat_DarAmadBim_Az = 0;
                    Barname_Class._Darsad_Maliyat_DarAmadBim = double.Parse(dgHaml_Barname["Darsad_Maliyat_DarAmadBim", i].Value.ToString().Replace(",", ""));

                    Barname_Class._Cd_Moen_BahBim = dgHaml_Barname["Cd_Moen_BahBim", i].Value.ToString();
                    Barname_Class._Cd_Tafsl_BahBim = dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString();
                    dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_BahBim", i].Value.ToString().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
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
                    Barname_Class._Mbg_BahBim = double.Parse(dgHaml_Barname["Mbg_BahBim", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Mbg_BahBim_Az = 0;
                    Barname_Class._Mbg_Maliyat_BahBim = double.Parse(dgHaml_Barname["Mbg_Maliyat_BahBim", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Mbg_Maliyat_BahBim_Az = 0;
                    Barname_Class._Darsad_Maliyat_BahBim = double.Parse(dgHaml_Barname["Darsad_Maliyat_BahBim", i].Value.ToString().Replace(",", ""));
                    Barname_Class._ID_tbl_TarafHesab_BahBim = 0;

                    if (dgHaml_Barname["ID_tbl_TarafHesab_BahBim", i].Value.ToString() != null && dgHaml_Barname["ID_tbl_TarafHesab_BahBim", i].Value.ToString() != "")
                        Barname_Class._ID_tbl_TarafHesab_BahBim = long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahBim", i].Value.ToString());
                    Barname_Class._P_User_BahBim = Convert.ToBoolean(dgHaml_Barname["P_User_BahBim", i].Value.ToString());
                    Barname_Class._P_Sh_BahBim = Convert.ToBoolean(dgHaml_Barname["P_Sh_BahBim", i].Value.ToString());

                    // The Bascol pair, following the same rules.
                    Barname_Class._Cd_Moen_DarAmadBascol = dgHaml_Barname["Cd_Moen_DarAmadBascol", i].Value.ToString();
                    Barname_Class._Cd_Tafsl_DarAmadBascol = dgHaml_Barname["Cd_Tafsl_DarAmadBascol", i].Value.ToString();
                    dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_DarAmadBascol", i].Value.ToString().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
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
                    Barname_Class._Mbg_DarAmadBascol = double.Parse(dgHaml_Barname["Mbg_DarAmadBascol", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Mbg_DarAmadBascol_Az = 0;
                    Barname_Class._Mbg_Maliyat_DarAmadBascol = double.Parse(dgHaml_Barname["Mbg_Maliyat_DarAmadBascol", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Mbg_Maliyat_DarAmadBascol_Az = 0;
                    Barname_Class._Darsad_Maliyat_DarAmadBascol = double.Parse(dgHaml_Barname["Darsad_Maliyat_DarAmadBascol", i].Value.ToString().Replace(",", ""));

                    Barname_Class._Cd_Moen_BahBascol = dgHaml_Barname["Cd_Moen_BahBascol", i].Value.ToString();
                    Barname_Class._Cd_Tafsl_BahBascol = dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString();
                    dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_BahBascol", i].Value.ToString().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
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
                    Barname_Class._Mbg_BahBascol = double.Parse(dgHaml_Barname["Mbg_BahBascol", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Mbg_BahBascol_Az = 0;
                    Barname_Class._Mbg_Maliyat_BahBascol = double.Parse(dgHaml_Barname["Mbg_Maliyat_BahBascol", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Mbg_Maliyat_BahBascol_Az = 0;
                    Barname_Class._Darsad_Maliyat_BahBascol = double.Parse(dgHaml_Barname["Darsad_Maliyat_BahBascol", i].Value.ToString().Replace(",", ""));
                    Barname_Class._ID_tbl_TarafHesab_BahBascol = 0;

                    if (dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", i].Value.ToString() != null && dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", i].Value.ToString() != "")
                        Barname_Class._ID_tbl_TarafHesab_BahBascol = long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", i].Value.ToString());
                    Barname_Class._P_User_BahBascol = Convert.ToBoolean(dgHaml_Barname["P_User_BahBascol", i].Value.ToString());
                    Barname_Class._P_Sh_BahBascol = Convert.ToBoolean(dgHaml_Barname["P_Sh_BahBascol", i].Value.ToString());



                    // The Sayer pair, following the same rules.
                    Barname_Class._Cd_Moen_DarAmadSayer = dgHaml_Barname["Cd_Moen_DarAmadSayer", i].Value.ToString();
                    Barname_Class._Cd_Tafsl_DarAmadSayer = dgHaml_Barname["Cd_Tafsl_DarAmadSayer", i].Value.ToString();
                    dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_DarAmadSayer", i].Value.ToString().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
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
                    Barname_Class._Mbg_DarAmadSayer = double.Parse(dgHaml_Barname["Mbg_DarAmadSayer", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Mbg_DarAmadSayer_Az = 0;
                    Barname_Class._Mbg_Maliyat_DarAmadSayer = double.Parse(dgHaml_Barname["Mbg_Maliyat_DarAmadSayer", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Mbg_Maliyat_DarAmadSayer_Az = 0;
                    Barname_Class._Darsad_Maliyat_DarAmadSayer = double.Parse(dgHaml_Barname["Darsad_Maliyat_DarAmadSayer", i].Value.ToString().Replace(",", ""));

                    Barname_Class._Cd_Moen_BahSayer = dgHaml_Barname["Cd_Moen_BahSayer", i].Value.ToString();
                    Barname_Class._Cd_Tafsl_BahSayer = dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString();
                    dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_BahSayer", i].Value.ToString().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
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
                    Barname_Class._Mbg_BahSayer = double.Parse(dgHaml_Barname["Mbg_BahSayer", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Mbg_BahSayer_Az = 0;
                    Barname_Class._Mbg_Maliyat_BahSayer = double.Parse(dgHaml_Barname["Mbg_Maliyat_BahSayer", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Mbg_Maliyat_BahSayer_Az = 0;
                    Barname_Class._Darsad_Maliyat_BahSayer = double.Parse(dgHaml_Barname["Darsad_Maliyat_BahSayer", i].Value.ToString().Replace(",", ""));
                    Barname_Class._ID_tbl_TarafHesab_BahSayer = 0;

                    if (dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", i].Value.ToString() != null && dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", i].Value.ToString() != "")
                        Barname_Class._ID_tbl_TarafHesab_BahSayer = long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", i].Value.ToString());
                    Barname_Class._P_User_BahSayer = Convert.ToBoolean(dgHaml_Barname["P_User_BahSayer", i].Value.ToString());
                    Barname_Class._P_Sh_BahSayer = Convert.ToBoolean(dgHaml_Barname["P_Sh_BahSayer", i].Value.ToString());

                    // The insert comes before the read-back.
                    if (Barname_Class.Insert_Taransaction() == false) throw new System.Exception();



                    // The new waybill ID is found by user and waybill number, so N_Barname must
                    // parse as a long.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Barname", "Last_ID_tbl_Barname", 0, GlobalVars.Global_ID_tbl_SalMaly, "and ID_tbl_Users=" + GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString() + " and N_Barname=" + long.Parse(dgHaml_Barname["N_Barname", i].Value.ToString().Trim()).ToString(), "frmFactor_Forosh");
                    // Rows[0] of the read-back must exist. An empty result throws.
                    dgHaml_Barname["ID_tbl_Barname", i].Value = dtSearch.Rows[0]["ID_tbl_Barname"].ToString();




                    //S2 2 Post Mablagh Debit Kerayeh

                    if (double.Parse(dgHaml_Barname["Mbg_DarAmadKeraye", i].Value.ToString().Replace(",", "")) > 0 && long.Parse(dgHaml_Barname["ID_tbl_Hesab_DarAmadKeraye", i].Value.ToString()) > 0 && dgHaml_Barname["Name_tbl_Hesab_DarAmadKeraye", i].Value.ToString() != "")
                    {
                        // The income is credited only when the amount and the account ID are
                        // positive and a table name is set.
                        s2_class._Name_Hst_S2 = dgHaml_Barname["Nam_Tafsl_DarAmadKeraye", i].Value.ToString();
                        s2_class._Code_Hst_S2 = dgHaml_Barname["Cd_Tafsl_DarAmadKeraye", i].Value.ToString();
                        s2_class._Name_HsMt_S2 = dgHaml_Barname["Nam_Moen_DarAmadKeraye", i].Value.ToString();
                        s2_class._Code_HsMt_S2 = dgHaml_Barname["Cd_Moen_DarAmadKeraye", i].Value.ToString();
                        s2_class._Code_HsKt_S2 = dgHaml_Barname["Cd_Moen_DarAmadKeraye", i].Value.ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dgHaml_Barname["Cd_Moen_DarAmadKeraye", i].Value.ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dgHaml_Barname["Name_tbl_Hesab_DarAmadKeraye", i].Value.ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_Hesab_DarAmadKeraye", i].Value.ToString());
                        if (rdoForosh_Dakheli.Checked == true) s2_class._Desc_S2 = " اضافات و درآمد(مبلغ کرایه حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoForosh_Khareji.Checked == true) s2_class._Desc_S2 = " اضافات و درآمد(مبلغ کرایه حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        // Posted unrounded.
                        s2_class._Bestankar_S2 = double.Parse(dgHaml_Barname["Mbg_DarAmadKeraye", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (s2_class.Insert_Taransaction() == false) throw new System.Exception();


                    }

                    //S2 2 Post Mablagh Debit Bimeh

                    if (double.Parse(dgHaml_Barname["Mbg_DarAmadBim", i].Value.ToString().Replace(",", "")) > 0 && long.Parse(dgHaml_Barname["ID_tbl_Hesab_DarAmadBim", i].Value.ToString()) > 0 && dgHaml_Barname["Name_tbl_Hesab_DarAmadBim", i].Value.ToString() != "")
                    {
                        // The same rule for Bim.
                        s2_class._Name_Hst_S2 = dgHaml_Barname["Nam_Tafsl_DarAmadBim", i].Value.ToString();
                        s2_class._Code_Hst_S2 = dgHaml_Barname["Cd_Tafsl_DarAmadBim", i].Value.ToString();
                        s2_class._Name_HsMt_S2 = dgHaml_Barname["Nam_Moen_DarAmadBim", i].Value.ToString();
                        s2_class._Code_HsMt_S2 = dgHaml_Barname["Cd_Moen_DarAmadBim", i].Value.ToString();
                        s2_class._Code_HsKt_S2 = dgHaml_Barname["Cd_Moen_DarAmadBim", i].Value.ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dgHaml_Barname["Cd_Moen_DarAmadBim", i].Value.ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dgHaml_Barname["Name_tbl_Hesab_DarAmadBim", i].Value.ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_Hesab_DarAmadBim", i].Value.ToString());
                        if (rdoForosh_Dakheli.Checked == true) s2_class._Desc_S2 = " اضافات و درآمد(مبلغ بیمه حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoForosh_Khareji.Checked == true) s2_class._Desc_S2 = " اضافات و درآمد(مبلغ بیمه حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(dgHaml_Barname["Mbg_DarAmadBim", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (s2_class.Insert_Taransaction() == false) throw new System.Exception();


                    }

                    //S2 2 Post Mablagh Debit Bascol

                    if (double.Parse(dgHaml_Barname["Mbg_DarAmadBascol", i].Value.ToString().Replace(",", "")) > 0 && long.Parse(dgHaml_Barname["ID_tbl_Hesab_DarAmadBascol", i].Value.ToString()) > 0 && dgHaml_Barname["Name_tbl_Hesab_DarAmadBascol", i].Value.ToString() != "")
                    {
                        // The same rule for Bascol.
                        s2_class._Name_Hst_S2 = dgHaml_Barname["Nam_Tafsl_DarAmadBascol", i].Value.ToString();
                        s2_class._Code_Hst_S2 = dgHaml_Barname["Cd_Tafsl_DarAmadBascol", i].Value.ToString();
                        s2_class._Name_HsMt_S2 = dgHaml_Barname["Nam_Moen_DarAmadBascol", i].Value.ToString();
                        s2_class._Code_HsMt_S2 = dgHaml_Barname["Cd_Moen_DarAmadBascol", i].Value.ToString();
                        s2_class._Code_HsKt_S2 = dgHaml_Barname["Cd_Moen_DarAmadBascol", i].Value.ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dgHaml_Barname["Cd_Moen_DarAmadBascol", i].Value.ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dgHaml_Barname["Name_tbl_Hesab_DarAmadBascol", i].Value.ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_Hesab_DarAmadBascol", i].Value.ToString());
                        if (rdoForosh_Dakheli.Checked == true) s2_class._Desc_S2 = " اضافات و درآمد(مبلغ باسکول حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoForosh_Khareji.Checked == true) s2_class._Desc_S2 = " اضافات و درآمد(مبلغ باسکول حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(dgHaml_Barname["Mbg_DarAmadBascol", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (s2_class.Insert_Taransaction() == false) throw new System.Exception();


                    }

                    //S2 2 Post Mablagh Debit Sayer

                    if (double.Parse(dgHaml_Barname["Mbg_DarAmadSayer", i].Value.ToString().Replace(",", "")) > 0 && long.Parse(dgHaml_Barname["ID_tbl_Hesab_DarAmadSayer", i].Value.ToString()) > 0 && dgHaml_Barname["Name_tbl_Hesab_DarAmadSayer", i].Value.ToString() != "")
                    {
                        // The same rule for Sayer.
                        s2_class._Name_Hst_S2 = dgHaml_Barname["Nam_Tafsl_DarAmadSayer", i].Value.ToString();
                        s2_class._Code_Hst_S2 = dgHaml_Barname["Cd_Tafsl_DarAmadSayer", i].Value.ToString();
                        s2_class._Name_HsMt_S2 = dgHaml_Barname["Nam_Moen_DarAmadSayer", i].Value.ToString();
                        s2_class._Code_HsMt_S2 = dgHaml_Barname["Cd_Moen_DarAmadSayer", i].Value.ToString();
                        s2_class._Code_HsKt_S2 = dgHaml_Barname["Cd_Moen_DarAmadSayer", i].Value.ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dgHaml_Barname["Cd_Moen_DarAmadSayer", i].Value.ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dgHaml_Barname["Name_tbl_Hesab_DarAmadSayer", i].Value.ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_Hesab_DarAmadSayer", i].Value.ToString());
                        if (rdoForosh_Dakheli.Checked == true) s2_class._Desc_S2 = " اضافات و درآمد(مبلغ سایر حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoForosh_Khareji.Checked == true) s2_class._Desc_S2 = " اضافات و درآمد(مبلغ سایر حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(dgHaml_Barname["Mbg_DarAmadSayer", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (s2_class.Insert_Taransaction() == false) throw new System.Exception();


                    }

                    //S2 2 Post Mablagh Credit Bahaye Kerayeh

                    if (dgHaml_Barname["P_Sh_BahKeraye", i].Value != null &&
                        Convert.ToBoolean(dgHaml_Barname["P_Sh_BahKeraye", i].Value.ToString()) == true &&
                        double.Parse(dgHaml_Barname["Mbg_BahKeraye", i].Value.ToString().Replace(",", "")) > 0 && long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahKeraye", i].Value.ToString()) > 0 && dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString() != "")
                    {
                        // For a company-paid cost, the cost account is debited for the amount,
                        // then the counterparty is credited for the amount plus tax.
                        s2_class._Name_Hst_S2 = dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value.ToString();
                        s2_class._Code_Hst_S2 = dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString();
                        s2_class._Name_HsMt_S2 = dgHaml_Barname["Nam_Moen_BahKeraye", i].Value.ToString();
                        s2_class._Code_HsMt_S2 = dgHaml_Barname["Cd_Moen_BahKeraye", i].Value.ToString();
                        s2_class._Code_HsKt_S2 = dgHaml_Barname["Cd_Moen_BahKeraye", i].Value.ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dgHaml_Barname["Cd_Moen_BahKeraye", i].Value.ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahKeraye", i].Value.ToString());
                        if (rdoForosh_Dakheli.Checked == true) s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ کرایه حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoForosh_Khareji.Checked == true) s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ کرایه حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = double.Parse(dgHaml_Barname["Mbg_BahKeraye", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (s2_class.Insert_Taransaction() == false) throw new System.Exception();



                        // The counterparty ID must exist in tbl_TarafHesab, or Rows[0] throws.
                        dtSearch = s1_class.select_Taransaction("select Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString()).ToString());

                        // Name and code come from tbl_TarafHesab. The ledger codes below are the
                        // fixed 210101, 2101 and 21.
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                        s2_class._Code_HsMt_S2 = "210101";
                        s2_class._Code_HsKt_S2 = "2101";
                        s2_class._Code_HsGt_S2 = "21";
                        // The name for 210101 is looked up, and Rows[0] must exist.
                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString());
                        if (rdoForosh_Dakheli.Checked == true) s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ کرایه حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoForosh_Khareji.Checked == true) s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ کرایه حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        // For example, 1,000 plus 90 of tax credits 1,090.
                        s2_class._Bestankar_S2 = double.Parse(dgHaml_Barname["Mbg_BahKeraye", i].Value.ToString().Trim().Replace(",", ""))
                            + double.Parse(dgHaml_Barname["Mbg_Maliyat_BahKeraye", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (s2_class.Insert_Taransaction() == false) throw new System.Exception();


                    }

                    //S2 1 Post Mablagh Credit Bahaye  Bimeh

                    if (dgHaml_Barname["P_Sh_BahBim", i].Value != null &&
                        Convert.ToBoolean(dgHaml_Barname["P_Sh_BahBim", i].Value.ToString()) == true &&
                        double.Parse(dgHaml_Barname["Mbg_BahBim", i].Value.ToString().Replace(",", "")) > 0 && long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBim", i].Value.ToString()) > 0 && dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString() != "")
                    {
                        // The same pair for Bim.
                        s2_class._Name_Hst_S2 = dgHaml_Barname["Nam_Tafsl_BahBim", i].Value.ToString();
                        s2_class._Code_Hst_S2 = dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString();
                        s2_class._Name_HsMt_S2 = dgHaml_Barname["Nam_Moen_BahBim", i].Value.ToString();
                        s2_class._Code_HsMt_S2 = dgHaml_Barname["Cd_Moen_BahBim", i].Value.ToString();
                        s2_class._Code_HsKt_S2 = dgHaml_Barname["Cd_Moen_BahBim", i].Value.ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dgHaml_Barname["Cd_Moen_BahBim", i].Value.ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBim", i].Value.ToString());
                        if (rdoForosh_Dakheli.Checked == true) s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ بیمه حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoForosh_Khareji.Checked == true) s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ بیمه حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = double.Parse(dgHaml_Barname["Mbg_BahBim", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (s2_class.Insert_Taransaction() == false) throw new System.Exception();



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
                        if (rdoForosh_Dakheli.Checked == true) s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ بیمه حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoForosh_Khareji.Checked == true) s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ بیمه حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        // The same sum rule.
                        s2_class._Bestankar_S2 = double.Parse(dgHaml_Barname["Mbg_BahBim", i].Value.ToString().Trim().Replace(",", ""))
                            + double.Parse(dgHaml_Barname["Mbg_Maliyat_BahBim", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (s2_class.Insert_Taransaction() == false) throw new System.Exception();


                    }


                    //S2 2 Post Mablagh Credit Bahaye  Bascol


                    if (dgHaml_Barname["P_Sh_BahBascol", i].Value != null &&
                        Convert.ToBoolean(dgHaml_Barname["P_Sh_BahBascol", i].Value.ToString()) == true &&
                        double.Parse(dgHaml_Barname["Mbg_BahBascol", i].Value.ToString().Replace(",", "")) > 0 && long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBascol", i].Value.ToString()) > 0 && dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString() != "")
                    {
                        // The same pair for Bascol.
                        s2_class._Name_Hst_S2 = dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value.ToString();
                        s2_class._Code_Hst_S2 = dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString();
                        s2_class._Name_HsMt_S2 = dgHaml_Barname["Nam_Moen_BahBascol", i].Value.ToString();
                        s2_class._Code_HsMt_S2 = dgHaml_Barname["Cd_Moen_BahBascol", i].Value.ToString();
                        s2_class._Code_HsKt_S2 = dgHaml_Barname["Cd_Moen_BahBascol", i].Value.ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dgHaml_Barname["Cd_Moen_BahBascol", i].Value.ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBascol", i].Value.ToString());
                        if (rdoForosh_Dakheli.Checked == true) s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ باسکول حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoForosh_Khareji.Checked == true) s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ باسکول حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = double.Parse(dgHaml_Barname["Mbg_BahBascol", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (s2_class.Insert_Taransaction() == false) throw new System.Exception();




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
                        if (rdoForosh_Dakheli.Checked == true) s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ باسکول حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoForosh_Khareji.Checked == true) s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ باسکول حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(dgHaml_Barname["Mbg_BahBascol", i].Value.ToString().Trim().Replace(",", ""))
                            + double.Parse(dgHaml_Barname["Mbg_Maliyat_BahBascol", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (s2_class.Insert_Taransaction() == false) throw new System.Exception();


                    }

                    //S2 1 Post Mablagh Credit Bahaye  Sayer


                    if (dgHaml_Barname["P_Sh_BahSayer", i].Value != null &&
                        Convert.ToBoolean(dgHaml_Barname["P_Sh_BahSayer", i].Value.ToString()) == true &&
                        double.Parse(dgHaml_Barname["Mbg_BahSayer", i].Value.ToString().Replace(",", "")) > 0 && long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahSayer", i].Value.ToString()) > 0 && dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString() != "")
                    {
                        // The same pair for Sayer.
                        s2_class._Name_Hst_S2 = dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value.ToString();
                        s2_class._Code_Hst_S2 = dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString();
                        s2_class._Name_HsMt_S2 = dgHaml_Barname["Nam_Moen_BahSayer", i].Value.ToString();
                        s2_class._Code_HsMt_S2 = dgHaml_Barname["Cd_Moen_BahSayer", i].Value.ToString();
                        s2_class._Code_HsKt_S2 = dgHaml_Barname["Cd_Moen_BahSayer", i].Value.ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dgHaml_Barname["Cd_Moen_BahSayer", i].Value.ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahSayer", i].Value.ToString());
                        if (rdoForosh_Dakheli.Checked == true) s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ سایر حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoForosh_Khareji.Checked == true) s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ سایر حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = double.Parse(dgHaml_Barname["Mbg_BahSayer", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (s2_class.Insert_Taransaction() == false) throw new System.Exception();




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
                        if (rdoForosh_Dakheli.Checked == true) s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ سایر حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoForosh_Khareji.Checked == true) s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ سایر حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(dgHaml_Barname["Mbg_BahSayer", i].Value.ToString().Trim().Replace(",", ""))
                            + double.Parse(dgHaml_Barname["Mbg_Maliyat_BahSayer", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                        s2_class._Created_By_Tb_I_S2 = ID_FF1;
                        if (s2_class.Insert_Taransaction() == false) throw new System.Exception();


                    }



                    //S2 Post Mablagh nakhales daryafti az Barname Bartare tbl_S2

                    if (i == 0 && double.Parse(txtMbg_Maliyat_DarAmad_Barname.Text.Replace(",", "")) > 0)
                    {// Bestankar

                        // The i == 0 check posts this once, with the first waybill row, using the
                        // form total. With no waybill rows it never posts.
                        if (rdoForosh_Dakheli.Checked == true)
                        {
                            s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Mal_F_D"].ToString();
                            s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Mal_F_D"].ToString();
                            s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Mal_F_D"].ToString();
                            s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString();
                            s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_F_D"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_D"].ToString());
                            s2_class._Desc_S2 = @" مالیات اضافات و درآمد(حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text;
                            s2_class._Bedehkar_S2 = 0;
                            // The credit is the box total.
                            s2_class._Bestankar_S2 = double.Parse(txtMbg_Maliyat_DarAmad_Barname.Text.Replace(",", ""));
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (s2_class.Insert_Taransaction() == false) throw new System.Exception();

                        }
                        else if (rdoForosh_Khareji.Checked == true)
                        {
                            s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Mal_F_V"].ToString();
                            s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Mal_F_V"].ToString();
                            s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Mal_F_V"].ToString();
                            s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString();
                            s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_F_V"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_V"].ToString());
                            s2_class._Desc_S2 = @" مالیات اضافات و درآمد(حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text;
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = double.Parse(txtMbg_Maliyat_DarAmad_Barname.Text.Replace(",", ""));
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (s2_class.Insert_Taransaction() == false) throw new System.Exception();
                        }


                    }

                    //S2 Post Mablagh Maliyat Hazine Bahaye_Barname Bartare tbl_S2

                    if (i == 0 && double.Parse(txtMbg_Maliyat_Bahaye_DarAmad_Barname.Text.Replace(",", "")) > 0)
                    {// Bestankar

                        // Also posted only once, at row 0.
                        if (rdoForosh_Dakheli.Checked == true)
                        {
                            // The code passed in is looked up through the procedure, and its first
                            // row must exist.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, GlobalVars.Global_ID_tbl_SalMaly, "110403001", "frmFactor_Kharid");
                            // The parent codes come from the procedure's Koll and Group columns
                            // rather than from Substring.
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            s2_class._Desc_S2 = " مالیات هزینه بهای تمام شده اضافات و درآمد(حمل و باربری) بابت فاکتور فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim();
                            // The debit is the box total.
                            s2_class._Bedehkar_S2 = double.Parse(txtMbg_Maliyat_Bahaye_DarAmad_Barname.Text.Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (s2_class.Insert_Taransaction() == false) throw new System.Exception();

                        }
                        else if (rdoForosh_Khareji.Checked == true)
                        {
                            // The same lookup for the foreign branch.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, GlobalVars.Global_ID_tbl_SalMaly, "110403001", "frmFactor_Kharid");
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            // The foreign description also names the customer; the domestic one
                            // does not.
                            s2_class._Desc_S2 = " مالیات هزینه بهای تمام شده اضافات و درآمد(حمل و باربری) بابت فاکتور فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            s2_class._Bedehkar_S2 = double.Parse(txtMbg_Maliyat_Bahaye_DarAmad_Barname.Text.Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF";
                            s2_class._Created_By_Tb_I_S2 = ID_FF1;
                            if (s2_class.Insert_Taransaction() == false) throw new System.Exception();
                        }


                    }


                }// End For For Barname Factor







                // END POST WHOLE FACTOR AND SANAD //



                // Post Log //

                log_class._Log_Description = "";
                // Each header part ends with Environment.NewLine.
                log_class._Log_Description = log_class._Log_Description + "*ثبت فاکتور فروش*" + Environment.NewLine;
                log_class._Log_Description = log_class._Log_Description + "شماره فاکتور : " + cmbNumber_Factor.Text + Environment.NewLine;
                log_class._Log_Description = log_class._Log_Description + "طرفحساب : " + cmbTarafHesab_Factor.Text + Environment.NewLine;
                // The log shows the voucher ID.
                log_class._Log_Description = log_class._Log_Description + "شماره عطف سند : " + Variable_ID_tbl_S1.ToString() + Environment.NewLine;
                log_class._Log_Description = log_class._Log_Description + "مبلغ فاکتور : " + TCount_Kol_Mablagh2.Text + Environment.NewLine;
                string Str_Log_Detail_Factor = "";
                // The item detail in the log is built from dtOld_Factor, not from the grid.
                for (i = 0; i < dtOld_Factor.Rows.Count; i++)
                {
                    // Each row adds its name, a space, the warehouse name and label, the quantity
                    // and label, and the price and label, then " _ ". All rows follow each other
                    // on one line.
                    Str_Log_Detail_Factor = Str_Log_Detail_Factor + dtOld_Factor.Rows[i]["Name_Kala"].ToString() + " " +
                                            dtOld_Factor.Rows[i]["Name_Anbar"].ToString() + "انبار " +
                                            dtOld_Factor.Rows[i]["Tedad"].ToString() + "عدد " +
                                            dtOld_Factor.Rows[i]["Fi_Ba_Haz"].ToString() + "مبلغ _ ";
                }
                log_class._Log_Description = log_class._Log_Description + Str_Log_Detail_Factor;
                log_class._Form_Name = "فرم فاکتور فروش";


                // The log is written before commit, so a failed log insert rolls back the invoice.
                if (log_class.insert1() == false) throw new System.Exception();


                // The commit happens only after every line and the log have been inserted.
                DataAccessLayer.objTrans.Commit();

                // Clearing objTrans makes the catch skip rollback for any exception after this
                // point.
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;

                // Baraye Chek Kardane Update NAvardane Ettelaate Factor

                Load_DT_For_Factor_Information_After_Update();
                // These run after commit, so a failure here cannot undo the saved invoice.
                Update_Last_Price_Forosh_Kala();

                // Switched to Is_Saved only after the commit succeeds.
                Save_Final_Factor = "Is_Saved";
                LState.Text = "فاکتور فروش ثبت گردید.";
                // True from here on. A later exception still makes the catch return true.
                _return = true;


                //Sending Sms - Email Script For Boss - Pc -...

                if (GlobalVars.dtSettings.Rows[0]["chkSmsBoss"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkSmsBoss"]) SmsBoss_Click(null, null);
                // Each notification runs when its settings cell is non-empty and true. The (bool)
                // cast needs the cell to hold a boolean value.
                if (GlobalVars.dtSettings.Rows[0]["chkEmailBoss"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkEmailBoss"]) EmailBoss1_Click(null, null);
                if (GlobalVars.dtSettings.Rows[0]["chkSmsCustomer"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkSmsCustomer"]) SmsCustomer_Click(null, null);
                if (GlobalVars.dtSettings.Rows[0]["chkEmailCustomer"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkEmailCustomer"]) EmailCustomer1_Click(null, null);




                return _return;

            }
            catch (Exception ex)
            {
                // The catch resets the invoice and voucher IDs and the reference box, so the form
                // keeps no IDs from the failed save.
                Cursor = Cursors.Default;

                // The status label shows a generic error text.
                LState.Text = "خطا در ثبت اطلاعات.";
                Save_Final_Factor = "Not_Saved";
                // The reference box and the IDs are cleared.
                txtAtf_Sanad.Text = "0";
                Variable_ID_tbl_S1 = 0;
                ID_FF1 = 0;

                // ex.Message is shown. For the bare exceptions thrown on failed inserts, this is
                // the default exception text.
                FarsiMessageBox.MsgBox.ShowMessage(
                        0,
                        ex.Message,
                        "خطا",
                        "تایید",
                        "بله",
                        "انصراف",
                         MessageBoxButtons.OK, MessageBoxIcon.Warning,
                         MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                // Rollback runs only while a transaction is still open, which means before commit.
                if (DataAccessLayer.objTrans != null)
                {
                    // Rolls back everything written since the transaction began.
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }

                // Returns false, except when the exception came after the commit.
                return _return;
            }
            finally
            {
                // The connection is closed on every path, including the early validation returns.
                DataAccessLayer.con1.Close();
            }

        }
    }
}
