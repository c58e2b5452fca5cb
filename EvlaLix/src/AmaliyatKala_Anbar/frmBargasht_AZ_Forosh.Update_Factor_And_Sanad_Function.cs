/*
 * Saves an edit to an existing sales-return invoice and rebuilds everything attached to it, then
 * commits the work through DataLayer.DataAccessLayer.objTrans. Control runs straight down one long
 * method in this order: validation, the invoice header, each item row with its running stock cost,
 * attachments, the voucher header, removal of the invoice's old voucher lines, and new lines for
 * the return, tax, levy, discount, cost, warehouses and customer. After those come the expense
 * rows with their lines, the waybill rows with their lines, and a log entry. The record objects,
 * the scratch table dtSearch, the counter i and the accumulator Mablagh are members declared
 * outside this method and shared by every step, so each step overwrites what the previous one left
 * behind. Only after every write succeeds is the transaction committed, the form reloaded and the
 * optional SMS and email sent. Any exception before the commit rolls everything back.
 */
using System;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Factor;
using System.Data.SqlClient;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmBargasht_AZ_Forosh : Form
    {
        /// <summary>
        /// Saves an edited sales-return invoice and rebuilds its voucher lines inside the shared
        /// transaction held in DataLayer.DataAccessLayer.objTrans. It returns true only once that
        /// transaction has committed. Every early validation exit returns false and writes nothing.
        /// Save_Final_Factor is set to "Not_Saved" on validation and database failures and to
        /// "Is_Saved" after the commit. The three paid-amount checks return false without setting
        /// it, so it keeps whatever value it had before the call.
        /// </summary>
        private bool Update_Factor_And_Sanad_Function()
        {
            // Holds the return value. It becomes true only after the commit and the reload have
            // both finished. The success path and the catch both return it, so any failure before
            // that point reports false to the caller.
            bool awchp = false;
            try
            {
                // Errors Message 1
                if (Check_Factor() == false)
                {
                    // Each failed check marks the invoice as not saved and leaves at once. The
                    // checks therefore run in the order written, and a later check is not reached
                    // once an earlier one has failed.
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }
                if (Check_TextBoxs() == false)
                {
                    // Reached only after Check_Factor has passed. Like the check before it, this
                    // exit happens before the invoice header or any voucher line is touched.
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }
                if (Check_Hesab_DarAmad() == false)
                {
                    // Reached only after the first two checks have passed. Check_Hesab_DarAmad is
                    // the third check in the chain.
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }
                if (Check_Validation_Hazine() == false)
                {
                    // Reached only after the first three checks have passed.
                    // Check_Validation_Hazine is the fourth check in the chain.
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }
                if (Check_Validation_Barname() == false)
                {
                    // Reached only after the first four checks have passed.
                    // Check_Validation_Barname is the last check before the paid-amount rules.
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }
                // Invoices that came from this source and already have a cash payment cannot
                // change their total at all. The new total must equal the amount paid before.
                if (ID_tbl_PA != 0 && C_B_frm == "P_N_KH")
                {
                    // The stored paid amount is compared by exact double equality with the new
                    // total after the commas are stripped. For example, an old amount of 50,000
                    // passes with a total field reading "50,000", while "50,500" stops the save.
                    if (Old_Mablagh_Pardakht_Factor != double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")))
                    {
                        // The warning is shown and the method returns false before the header
                        // update, so the invoice, its items and its voucher stay exactly as they
                        // were.
                        FarsiMessageBox.MsgBox.ShowMessage(0, "امکان تغییر مبالغ فاکتور وجود ندارد. قبلا پرداخت نقدی برای فاکتور برگشت از فروش جاری صورت گرفته است"
                            , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                // With a payment but no instalment plan, the total may grow but may not fall below
                // the amount already paid.
                if (ID_tbl_PA != 0 && ID_tbl_G1 == 0 && Old_Mablagh_Pardakht_Factor > double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")))
                {
                    // With 40,000 already paid and a new total of 35,000, this branch stops the
                    // save, while a total of 45,000 passes. When the P_N_KH rule above has already
                    // passed, this check passes too, because a total equal to the old amount is
                    // never below it.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مبلغ فاکتور نمی تواند از مبلغ پرداخت شده برای فاکتور برگشت از فروش جاری کمتر باشد"
                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // With an instalment plan but no payment, the total may not fall below the amount
                // already scheduled.
                if (ID_tbl_PA == 0 && ID_tbl_G1 != 0 && Old_Mablagh_Pardakht_Factor > double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")))
                {
                    // The test is strictly greater-than. With 60,000 scheduled, a new total of
                    // 59,999 stops the save, while exactly 60,000 is allowed.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مبلغ فاکتور نمی تواند از مبلغ اقساط بندی شده برای فاکتور برگشت از فروش جاری کمتر باشد"
                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // With both a payment and an instalment plan, the total may not fall below the
                // combined amount already paid and scheduled.
                if (ID_tbl_PA != 0 && ID_tbl_G1 != 0 && Old_Mablagh_Pardakht_Factor > double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")))
                {
                    // All three lower-bound checks read the single value
                    // Old_Mablagh_Pardakht_Factor. The code adds no separate paid and scheduled
                    // amounts here, so that one value is what the new total is measured against.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مبلغ فاکتور نمی تواند از مبلغ پرداخت شده و مبلغ اقساط بندی شده برای فاکتور برگشت از فروش جاری کمتر باشد"
                        , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The settings flag selects which of the two stock checks runs. Exactly one of
                // them runs on every save.
                if (!Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()))
                    if (Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber() == false)
                    {
                        // Reached when the setting is false and
                        // Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber fails. The setting is read
                        // as text and passed through Convert.ToBoolean, so the cell must read True
                        // or False. An empty or DBNull cell gives an empty string, which throws a
                        // FormatException that the catch reports.
                        Save_Final_Factor = "Not_Saved";
                        return false;
                    }

                if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()))
                    if (Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber1() == false)
                    {
                        // Reached when the same setting is true and
                        // Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber1 fails. As in the other
                        // branch, the save stops here before the invoice header is changed.
                        Save_Final_Factor = "Not_Saved";
                        return false;
                    }

                // Update Factor
                factor_Bargasht_AZ_Forosh_class._Type_tbl_F = "tbl_FBB";
                // If neither radio button is checked, _Type_Bargasht_Forosh keeps whatever value
                // the shared object held before. In that case the return, tax, levy, discount and
                // cost-of-goods voucher blocks further down are skipped too, because they test the
                // same two buttons.
                if (rdoBargasht_Forosh_Dakheli.Checked)
                    factor_Bargasht_AZ_Forosh_class._Type_Bargasht_Forosh = "Bargasht_Forosh_Dakheli";
                else if (rdoBargasht_Forosh_Khareji.Checked)
                    factor_Bargasht_AZ_Forosh_class._Type_Bargasht_Forosh = "Bargasht_Forosh_Khareji";
                // The header fields are parsed after all validation has passed. A non-numeric
                // number, id or amount still throws here and goes to the catch.
                factor_Bargasht_AZ_Forosh_class._N_FBB = long.Parse(cmbNumber_Factor.Text.Trim());
                // The customer id is parsed with long.Parse, so a blank or non-numeric field
                // throws here, before the header update call runs.
                factor_Bargasht_AZ_Forosh_class._ID_tbl_TarafHesab = long.Parse(txtID_tbl_TarafHesab.Text.Trim());
                // No partner branch, discount percent or supplier invoice number is used on a
                // sales return, so these are stored as zero or empty.
                factor_Bargasht_AZ_Forosh_class._ID_tbl_Partner_Branch = 0;
                // _Tkh_N_FBB stores the cash discount alone. The same text is parsed again for
                // _Tkh_A_FBB and for the discount voucher line, so all three hold the same figure
                // within one save.
                factor_Bargasht_AZ_Forosh_class._Tkh_N_FBB = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                factor_Bargasht_AZ_Forosh_class._Tkh_K_FBB = 0;
                // The total discount stored is the row discounts plus the cash discount. For
                // example, 12,000 + 3,000 = 15,000.
                factor_Bargasht_AZ_Forosh_class._Tkh_A_FBB = double.Parse(TMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                // Tax and levy totals come straight from the summary labels, with their commas
                // removed. The same labels feed the tax and levy voucher lines and the customer
                // credit further down.
                factor_Bargasht_AZ_Forosh_class._JM_FBB = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", ""));
                factor_Bargasht_AZ_Forosh_class._JAv_FBB = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                // The expense total is copied from txtHazine_Factor as displayed. It is not
                // recomputed here from the expense grid.
                factor_Bargasht_AZ_Forosh_class._J_Hz_FBB = double.Parse(txtHazine_Factor.Text.Trim().Replace(",", ""));
                // _J_F_FBB takes the invoice total from TCount_Kol_Mablagh2. The paid-amount
                // checks above and the voucher header total below read the same field, so all
                // three agree within one save.
                factor_Bargasht_AZ_Forosh_class._J_F_FBB = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                // The remaining balance is copied from TBagimande as displayed. It is not derived
                // here from the total and the payments.
                factor_Bargasht_AZ_Forosh_class._BG_FBB = double.Parse(TBagimande.Text.Trim().Replace(",", ""));
                // Quantity totals are parsed as shown, without the comma removal that the money
                // fields get.
                factor_Bargasht_AZ_Forosh_class._J_Tedad_Asl_FBB = double.Parse(txtKol_Tedad_Asli.Text.Trim());
                factor_Bargasht_AZ_Forosh_class._J_Tedad_Fare_FBB = double.Parse(txtKol_Tedad_Farei.Text.Trim());
                // _ID_tbl_FF is parsed from txtID_tbl_FF with long.Parse. A blank field throws
                // here and the save rolls back, like the other id fields.
                factor_Bargasht_AZ_Forosh_class._ID_tbl_FF = long.Parse(txtID_tbl_FF.Text.Trim());
                // This parse requires txtID_tbl_TarafHesab_Bzy to hold a number. The later
                // Kasr_Darsad_Forosh_Bazaryab step treats blank or "0" as none, but a blank field
                // already throws at this line, so in practice 0 is the value that means none.
                factor_Bargasht_AZ_Forosh_class._ID_tbl_Bzy = long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim());
                factor_Bargasht_AZ_Forosh_class._Prsnt_Bzy = 0;
                // The description, order number and warehouse receipt number are stored trimmed,
                // as free text.
                factor_Bargasht_AZ_Forosh_class._Dc_FBB = txtDesc_Factor.Text.Trim();
                factor_Bargasht_AZ_Forosh_class._Sh_Sofa = txtShomare_Sofaresh.Text.Trim();
                factor_Bargasht_AZ_Forosh_class._Sh_R_Anb = txtShomare_Rasid_Anbar.Text.Trim();
                factor_Bargasht_AZ_Forosh_class._Sh_F_Taraf = "";
                // The invoice date is stored untrimmed, exactly as the text box shows it. The
                // voucher header below uses the same text for _Date_S1, so the invoice and its
                // voucher carry the same date string.
                factor_Bargasht_AZ_Forosh_class._Dt_FBB = txtDate_Factor.Text;
                // txtDate_Create must hold "date_time" joined by an underscore. Without the
                // underscore, index 1 throws.
                var Tarikh_Vat = txtDate_Create.Text.Split('_');
                // Only the first two parts of the split are used. Any text after a second
                // underscore is dropped.
                factor_Bargasht_AZ_Forosh_class._Dt_C_FBB = Tarikh_Vat[0];
                factor_Bargasht_AZ_Forosh_class._Tm_C_FBB = Tarikh_Vat[1];
                factor_Bargasht_AZ_Forosh_class._Conred_FBB = chkFactor_Controled.Checked;
                // Saving an edit always resets the print state to not printed.
                factor_Bargasht_AZ_Forosh_class._IS_PR = "چاپ نشده";
                // Variable_ID_tbl_S1 links the invoice to its voucher header. The same id is used
                // for the S1 update and for every voucher line inserted below, so it must already
                // point to this invoice's voucher when the save starts.
                factor_Bargasht_AZ_Forosh_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                // The current user id is read from the first row of dtPermissionUser, so an empty
                // permission table throws here. The same lookup is repeated for the voucher header
                // and for each waybill row.
                factor_Bargasht_AZ_Forosh_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                // ID_tbl_FBB1 identifies the invoice being edited. It is reused as the owner id
                // for items, attachments, voucher lines, expenses and waybills.
                factor_Bargasht_AZ_Forosh_class._ID_tbl_FBB = ID_tbl_FBB1;
                // A failed update throws an exception with no message. The catch then shows that
                // empty-message error and rolls back.
                if (factor_Bargasht_AZ_Forosh_class.Update_Taransaction() == false) throw new Exception();
                // The last-update stamp uses the Shamsi date and is written by a separate call
                // after the main update.
                factor_Bargasht_AZ_Forosh_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                // The time is formatted as 24-hour HH:mm:ss from its own DateTime.Now reading,
                // separate from the one used for the date.
                factor_Bargasht_AZ_Forosh_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                // The id already holds ID_tbl_FBB1 from the header assignment. It is set again
                // here before the second call anyway.
                factor_Bargasht_AZ_Forosh_class._ID_tbl_FBB = ID_tbl_FBB1;
                if (factor_Bargasht_AZ_Forosh_class.Update_LastUp_Taransaction() == false) throw new Exception();

                // براى گروه
                Mablagh_Bahaye_Tamam_Shode = 0;
                // add items
                for (i = 0; i < DgFactor.Rows.Count; i++)
                {
                    // The same Aglam_Factor_class instance is reused for every row. Currency
                    // fields are reset first so values from the previous row do not carry over.
                    Aglam_Factor_class.Set_Arz_Fields();
                    // Every grid cell is read through .Value.ToString(), so a cell whose Value is
                    // null throws a NullReferenceException and the whole save rolls back. Every
                    // item row must therefore be fully filled in.
                    Aglam_Factor_class._ID_tbl_Kala = long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString().Trim());
                    // The warehouse id is an int, while the item id is a long. The warehouse cell
                    // is read again later by the per-warehouse cost grouping.
                    Aglam_Factor_class._ID_tbl_Anbar = int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString().Trim());
                    Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(DgFactor["ID_tblVahede_Kala", i].Value.ToString().Trim());
                    // Tedad_Radif_Str is indexed in step with the grid rows, so it must hold one
                    // quantity per row of DgFactor in the same order.
                    Aglam_Factor_class._Tedad = Tedad_Radif_Str[i];
                    // Unit price before expenses, row discount, taxes and net amount are rounded
                    // to whole units before they are stored. The other unit prices and the
                    // discount percent are stored as entered.
                    Aglam_Factor_class._Fi_Bed_Haz = Math.Round(double.Parse(DgFactor["Fi_Bed_Haz", i].Value.ToString().Trim().Replace(",", "")));
                    // The price after discount and the price with expenses are kept unrounded.
                    // Fi_Ba_Haz is also the unit cost used when an item has no stock history, as
                    // shown in the cost branch below.
                    Aglam_Factor_class._Fi_Ba_Takh = double.Parse(DgFactor["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Ba_Haz = double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._M_T_Radf_K = Math.Round(double.Parse(DgFactor["Takhfif_Radif_Megdar_Kala", i].Value.ToString().Trim().Replace(",", "")));
                    // The discount percent gets no comma removal, so the grid must hold it as a
                    // plain number such as 5 or 12.5.
                    Aglam_Factor_class._D_T_Radf_K = double.Parse(DgFactor["Takhfif_Radif_Darsad_Kala", i].Value.ToString().Trim());
                    // The second row discount, amount and percent, is set to zero on every return
                    // row.
                    Aglam_Factor_class._M_T_Radf_K2 = 0;
                    Aglam_Factor_class._D_T_Radf_K2 = 0;
                    // Math.Round(double) rounds midpoints to the even neighbour, so a tax of 2.5
                    // is stored as 2 and 3.5 as 4. The same rule applies to the levy and net
                    // amounts below.
                    Aglam_Factor_class._MA_Radf_K = Math.Round(double.Parse(DgFactor["MA_Radf_K", i].Value.ToString().Trim()));
                    Aglam_Factor_class._AV_Radf_K = Math.Round(double.Parse(DgFactor["AV_Radf_K", i].Value.ToString().Trim()));
                    Aglam_Factor_class._M_AV_Radf_K = Math.Round(double.Parse(DgFactor["M_AV_Radf_K", i].Value.ToString().Trim()));
                    // The main and secondary unit values are parsed without comma removal and
                    // stored unrounded.
                    Aglam_Factor_class._V_Asl = double.Parse(DgFactor["V_Asl", i].Value.ToString().Trim());
                    Aglam_Factor_class._V_Fare = double.Parse(DgFactor["V_Fare", i].Value.ToString().Trim());
                    // The net row amount is rounded the same way as the tax, after its commas are
                    // removed.
                    Aglam_Factor_class._M_KHLS = Math.Round(double.Parse(DgFactor["Mablagh_Khales_Radif", i].Value.ToString().Trim().Replace(",", "")));
                    // The pair ID_tbl_FBB1 and "tbl_FBB" ties the row to this invoice. The
                    // Last_ID_tbl_F_Aglm lookup below searches by the same invoice id.
                    Aglam_Factor_class._ID_tbl_F = ID_tbl_FBB1;
                    Aglam_Factor_class._Type_tbl_F = "tbl_FBB";
                    // The issued quantity, price and amount fields are cleared to zero on every
                    // return row.
                    Aglam_Factor_class._Tedad_Sadere = 0;
                    Aglam_Factor_class._Fi_Sadere = 0;
                    Aglam_Factor_class._Mablagh_Sadere = 0;

                    #region گروه
                    // Both cost lookups run per item in the current fiscal year and through the
                    // transactional helper, so they see stock changes already made in this
                    // transaction.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala", GlobalVars.Global_ID_tbl_SalMaly,
                        long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString().Trim()), 0, "", "frmBargasht_AZ_Forosh");
                    // Both tables are loaded for every row, although dtSearch1 is read only when
                    // dtSearch is empty. dtSearch is shared scratch space and is overwritten again
                    // by the id lookup after an insert, so its cost values must be used before
                    // that.
                    dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", GlobalVars.Global_ID_tbl_SalMaly,
                        long.Parse(DgFactor["ID_tbl_Kala", i].Value.ToString().Trim()), 0, "", "frmBargasht_AZ_Forosh");

                    // If the item has no cost history and no opening balance, the row's price
                    // becomes its cost. For example, 3 units at a Fi_Ba_Haz of 2,500 give
                    // Mnd_Mablagh, Mablagh_Bah_Radif and a cost contribution of 7,500.
                    if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                    {
                        // With no history, the remaining quantity is just the returned quantity,
                        // for example 3.
                        Aglam_Factor_class._Mnd_Megdar = Tedad_Radif_Str[i];
                        Aglam_Factor_class._Mnd_Fi = double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._Mnd_Mablagh = Math.Round(Tedad_Radif_Str[i] * double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")));
                        // The accumulator and the grid cell receive the same rounded product.
                        // Mablagh_Bah_Radif and Mablagh_Bahaye_Tamam_Shode therefore stay
                        // consistent in this branch as well.
                        Mablagh_Bahaye_Tamam_Shode += Math.Round(Tedad_Radif_Str[i] * double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")));
                        DgFactor["Mablagh_Bah_Radif", i].Value = Math.Round(Tedad_Radif_Str[i] * double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", "")));
                    }
                    else
                    {
                        // Recorded cost history takes precedence over the opening-balance figures.
                        // Those figures in dtSearch1 are read only when dtSearch has no row for
                        // the item.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The new remaining quantity is the last recorded remaining quantity
                            // plus the returned quantity. For example, 10 on hand and 5 returned
                            // give 15.
                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + Tedad_Radif_Str[i];
                            // The average is computed only while the last recorded remaining
                            // quantity is above zero. At zero or below, the returned row's own
                            // unit price is used as the new unit cost.
                            if (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) > 0)
                            {
                                // This is a weighted moving average of the stored cost and the
                                // returned quantity. For example, with Mnd_Megdar 10, Mnd_Mablagh
                                // 1,000, Mnd_Fi 100 and 5 units returned, the result is (1,000 + 5
                                // × 100) / (10 + 5) = 100.
                                Aglam_Factor_class._Mnd_Fi = (double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString())) / (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + Tedad_Radif_Str[i]);
                            }
                            else
                                Aglam_Factor_class._Mnd_Fi = double.Parse(DgFactor["Fi_Ba_Haz", i].Value.ToString().Trim().Replace(",", ""));
                            // The new stored value uses the recorded Mnd_Fi for the returned
                            // units, not the averaged Mnd_Fi set just above. For example,
                            // Mnd_Mablagh 1,000 plus 5 × 100 gives 1,500. This holds even in the
                            // zero-or-below case, where the unit cost came from the row price.
                            Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + Tedad_Radif_Str[i] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                            // Each row's cost is rounded before it is added to the total. The
                            // total therefore equals the sum of the rounded Mablagh_Bah_Radif
                            // cells that the per-warehouse loop adds up later. It also feeds the
                            // cost-of-goods credit line, which keeps the two sides in step.
                            Mablagh_Bahaye_Tamam_Shode += Math.Round(Tedad_Radif_Str[i] * Aglam_Factor_class._Mnd_Fi);
                            // The per-row cost is written back into the grid because the warehouse
                            // grouping below reads it from this cell, not from
                            // Mablagh_Bahaye_Tamam_Shode.
                            DgFactor["Mablagh_Bah_Radif", i].Value = Math.Round(Tedad_Radif_Str[i] * Aglam_Factor_class._Mnd_Fi);
                        }
                        else if (dtSearch1.Rows.Count > 0)
                        {
                            // The opening-balance figures are used here: Avl_Td_Kala is the
                            // quantity on hand and Last_Bah_Tam_Kala the unit cost. For example,
                            // 20 units on hand and 4 returned give a remaining quantity of 24.
                            Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + Tedad_Radif_Str[i];
                            // With 20 units worth 40,000, a unit cost of 2,000 and 4 returned, the
                            // new unit cost is (40,000 + 4 × 2,000) / 24 = 2,000. This branch has
                            // no guard for a zero quantity, unlike the history branch.
                            Aglam_Factor_class._Mnd_Fi = (double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) + Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString())) / (double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + Tedad_Radif_Str[i]);
                            // In the same example, the stored value is 40,000 + 4 × 2,000 =
                            // 48,000, rounded.
                            Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) + Tedad_Radif_Str[i] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                            // The row's cost is the returned quantity times the averaged unit
                            // cost, rounded, for example 4 × 2,000 = 8,000. The same figure goes
                            // into the grid cell on the next line.
                            Mablagh_Bahaye_Tamam_Shode += Math.Round(Tedad_Radif_Str[i] * Aglam_Factor_class._Mnd_Fi);
                            DgFactor["Mablagh_Bah_Radif", i].Value = Math.Round(Tedad_Radif_Str[i] * Aglam_Factor_class._Mnd_Fi);
                        }
                    }
                    #endregion

                    // A line-item id of "0" marks a row added in this session. The row is
                    // inserted, then its new id is read back and stored in the grid. A later save
                    // of the same form then updates that row instead of inserting a duplicate.
                    if (DgFactor["ID_tbl_F_Aglm", i].Value.ToString().Trim() == "0")
                    {
                        // New rows and existing rows both get _Spnd_tbl_F = false before they are
                        // written.
                        Aglam_Factor_class._Spnd_tbl_F = false;
                        // A false return becomes an exception, so one failed row undoes every row
                        // written so far in this save.
                        if (Aglam_Factor_class.Insert_Taransaction() == false) throw new Exception();
                        // The id is fetched through the transactional helper, so it sees the row
                        // just inserted in the uncommitted transaction.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_FBB", "Last_ID_tbl_F_Aglm", ID_tbl_FBB1,
                            GlobalVars.Global_ID_tbl_SalMaly, "", "frmBargasht_AZ_Forosh");
                        // Rows[0] of the lookup is used directly, so an empty result throws and
                        // rolls the save back. The id is stored as text in the grid cell.
                        DgFactor["ID_tbl_F_Aglm", i].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm"].ToString();
                    }
                    else
                    {
                        // Updated rows get the same _Spnd_tbl_F value as inserted ones.
                        Aglam_Factor_class._Spnd_tbl_F = false;
                        // Existing rows are updated by their stored id. Rows removed from the grid
                        // are not deleted here.
                        Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(DgFactor["ID_tbl_F_Aglm", i].Value.ToString().Trim());
                        // The update uses all the field values set above for this row, including
                        // the recomputed remaining quantity and cost.
                        if (Aglam_Factor_class.Update4_Taransaction() == false) throw new Exception();
                    }
                }
                // Files
                int Radif;
                // Attachments are replaced as a set: all of this invoice's stored files are
                // deleted and every row of dtPeyvast_Factors is inserted again. When that table is
                // null, the stored attachments are left untouched.
                if (GlobalVars.dtPeyvast_Factors != null)
                {
                    // The delete and the inserts below share the owner pair ID_tbl_FBB1 and
                    // "tbl_FBB", so the delete removes exactly the set that is about to be written
                    // again.
                    files_F_class._ID_tbl_F = ID_tbl_FBB1;
                    files_F_class._Type_tbl_F = "tbl_FBB";
                    if (files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction() == false) throw new Exception();
                    // Radif holds the number of attachment rows. An empty but non-null table
                    // deletes the old files and inserts none, which leaves the invoice with no
                    // attachments.
                    Radif = GlobalVars.dtPeyvast_Factors.Rows.Count;
                    for (i = 0; i < Radif; i++)
                    {
                        // The description and extension are read with ToString, so a DBNull cell
                        // is stored as an empty string rather than throwing.
                        files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                        files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                        // The cast expects a byte array in every row. A DBNull value throws here
                        // and rolls back the whole save.
                        files_F_class._Byte_Files_F = (byte[])GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];
                        // The owner id and type are set again on each pass, so every attachment is
                        // linked to this invoice.
                        files_F_class._ID_tbl_F = ID_tbl_FBB1;
                        files_F_class._Type_tbl_F = "tbl_FBB";
                        // Each attachment is a separate insert. A failure on any one of them rolls
                        // back the whole save, including the item rows.
                        if (files_F_class.insert_Taransaction() == false) throw new Exception();
                    }
                }

                // Add S1
                s1_class._Date_S1 = txtDate_Factor.Text;
                // The voucher date is the invoice date, but its time is the moment of saving, not
                // the creation time parsed from txtDate_Create.
                s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                // The voucher header description and total are rewritten from the current invoice
                // number, customer and total.
                s1_class._Desc_S1 = " فاکتور برگشت از فروش به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                // The voucher total is the invoice total from TCount_Kol_Mablagh2, the same figure
                // stored in _J_F_FBB.
                s1_class._J_S1 = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                // The header update must succeed before any old voucher line is deleted, because a
                // false return throws and skips everything that follows.
                if (s1_class.Update_Taransaction() == false) throw new Exception();
                // The voucher header gets its own last-update stamp, separate from the invoice's.
                s1_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                s1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                // The stamp call is separate from the header update. If it returns false, the
                // header update already made in this transaction is rolled back with the rest.
                if (s1_class.Update_LastUp_Taransaction() == false) throw new Exception();

                // Delete S2
                for (i = 0; i < dt_Old_S.Rows.Count; i++)
                {
                    // dt_Old_S must hold the voucher lines as they were when the invoice was
                    // loaded. A line added after that load is not in the list and would survive
                    // this delete.
                    if (dt_Old_S.Rows[i]["Created_By_Tb_N_S2"].ToString() == "tbl_FBB")
                    {
                        // Only lines whose Created_By_Tb_N_S2 is "tbl_FBB" are removed. Lines that
                        // other sources attached to the same voucher stay. Each line is deleted by
                        // its own id, one call per line.
                        s2_class._ID_tbl_S2 = long.Parse(dt_Old_S.Rows[i]["ID_tbl_S2"].ToString());
                        if (s2_class.Delete_Taransaction() == false) throw new Exception();
                    }
                }
                // Add S2
                if (rdoBargasht_Forosh_Dakheli.Checked)
                {
                    // Each voucher block below assigns the full set of fields on s2_class before
                    // inserting, because this one object is reused for every line.
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_BF_D"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_BF_D"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_BF_D"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_BF_D"].ToString();
                    // The group and total-level codes are the first 4 and 2 characters of the
                    // ledger code. For example, 110301 gives 1103 and 11. A configured code
                    // shorter than 4 characters throws and rolls the save back.
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_BF_D"].ToString().Substring(0, 4);
                    // The total-level code is the first 2 characters, taken from the same
                    // configured code.
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_BF_D"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_BF_D"].ToString();
                    // The account id comes from the settings row and is parsed with long.Parse, so
                    // an empty setting throws here.
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_BF_D"].ToString());
                    s2_class._Desc_S2 = " بابت فاکتور برگشت از فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    // The return itself is a debit of the goods total before tax and levies. The
                    // customer credit further down carries the full invoice amount.
                    s2_class._Bedehkar_S2 = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                    // The credit is set to 0 explicitly, because the previous line written through
                    // s2_class may have left a credit amount in place.
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                    // Every inserted line is stamped with "tbl_FBB" and ID_tbl_FBB1. These are the
                    // values the Delete S2 step matches on the next save, so lines written here
                    // are replaced rather than duplicated.
                    s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                    // From this point, the return debit exists inside the transaction. A failure
                    // in any later line still rolls it back.
                    if (s2_class.Insert_Taransaction() == false) throw new Exception();

                    // The tax debit combines three sources: the invoice tax, the tax on expenses
                    // the company bears, and the tax on waybill income. For example, 9,000 + 450 +
                    // 300 = 9,750.
                    Mablagh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) +
                        (double.Parse(txtMaliyat_Hazine_ByCompany.Text.Trim().Replace(",", "")) + double.Parse(txtMbg_Maliyat_Bahaye_DarAmad_Barname.Text.Trim().Replace(",", "")));
                    // Zero or negative tax, levy and cash-discount amounts produce no voucher
                    // line, so an invoice without them leaves no empty rows.
                    if (Mablagh > 0)
                    {
                        // The domestic tax line posts to the accounts configured under the
                        // _Mal_F_D settings.
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Mal_F_D"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Mal_F_D"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Mal_F_D"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_F_D"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_D"].ToString());
                        s2_class._Desc_S2 = " مالیات بابت فاکتور برگشت از فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        // The debit is the combined tax in Mablagh, for example 9,750 from the
                        // example above.
                        s2_class._Bedehkar_S2 = Mablagh;
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }
                    // Mablagh is reused for the levy here, so the tax figure above is no longer
                    // available after this line.
                    Mablagh = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                    if (Mablagh > 0)
                    {
                        // The domestic levy line posts to the accounts configured under the
                        // _AV_F_D settings.
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_AV_F_D"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_AV_F_D"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_AV_F_D"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_F_D"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_F_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_F_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_AV_F_D"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_F_D"].ToString());
                        s2_class._Desc_S2 = " عوارض بابت فاکتور برگشت از فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        // The debit is the levy total from TMablagh_Avarez, for example 1,000.
                        s2_class._Bedehkar_S2 = Mablagh;
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }
                    // A cash discount is posted as a credit, on the side opposite to the return
                    // debit.
                    if (double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) > 0)
                    {
                        // The domestic discount line posts to the accounts configured under the
                        // _Tkh_F_D settings.
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Tkh_F_D"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Tkh_F_D"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Tkh_F_D"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_D"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Tkh_F_D"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_F_D"].ToString());
                        s2_class._Desc_S2 = " تخفیف نقدی بابت فاکتور برگشت از فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        // The credit parses the same text box a third time, so it equals the
                        // stored _Tkh_N_FBB.
                        s2_class._Bestankar_S2 = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }
                    // بهای تمام شده کالای فروش رفته
                    if (Convert.ToBoolean(dtSetting_Hesab.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                    {
                        // The cost-of-goods credit posts to the accounts configured under the
                        // _Bah_F_D settings.
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Bah_F_D"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Bah_F_D"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Bah_F_D"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_D"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_D"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_D"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Bah_F_D"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_D"].ToString());
                        s2_class._Desc_S2 = " بهای تمام شده کالای فروش رفته داخلی به شماره فاکتور " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        // Every term added to Mablagh_Bahaye_Tamam_Shode was already rounded to a
                        // whole unit, so this Math.Round leaves the sum unchanged. For example,
                        // 7,500 + 8,000 stays 15,500.
                        s2_class._Bestankar_S2 = Math.Round(Mablagh_Bahaye_Tamam_Shode);
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }
                }
                else if (rdoBargasht_Forosh_Khareji.Checked)
                {
                    // The foreign branch has the same structure as the domestic one, but reads the
                    // settings columns ending in _V.
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_BF_V"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_BF_V"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_BF_V"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_BF_V"].ToString();
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_BF_V"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_BF_V"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_BF_V"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_BF_V"].ToString());
                    s2_class._Desc_S2 = " بابت فاکتور برگشت از فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    // The foreign return debit also uses txtMablagh_Koll, the goods total before
                    // tax and levies.
                    s2_class._Bedehkar_S2 = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                    if (s2_class.Insert_Taransaction() == false) throw new Exception();

                    // The same three-part tax sum as in the domestic branch, recomputed for the
                    // foreign accounts.
                    Mablagh = double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) +
                        (double.Parse(txtMaliyat_Hazine_ByCompany.Text.Trim().Replace(",", "")) + double.Parse(txtMbg_Maliyat_Bahaye_DarAmad_Barname.Text.Trim().Replace(",", "")));
                    if (Mablagh > 0)
                    {
                        // The foreign tax line posts to the accounts configured under the _Mal_F_V
                        // settings.
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Mal_F_V"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Mal_F_V"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Mal_F_V"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_V"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_F_V"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_V"].ToString());
                        s2_class._Desc_S2 = " مالیات بابت فاکتور برگشت از فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = Mablagh;
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }
                    // As in the domestic branch, Mablagh is overwritten with the levy amount here.
                    Mablagh = double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", ""));
                    if (Mablagh > 0)
                    {
                        // The foreign levy line posts to the accounts configured under the _AV_F_V
                        // settings.
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_AV_F_V"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_AV_F_V"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_AV_F_V"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_F_V"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_F_V"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_AV_F_V"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_AV_F_V"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_AV_F_V"].ToString());
                        s2_class._Desc_S2 = " عوارض بابت فاکتور برگشت از فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = Mablagh;
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }
                    if (double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) > 0)
                    {
                        // The foreign discount line posts to the accounts configured under the
                        // _Tkh_F_V settings, as a credit.
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Tkh_F_V"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Tkh_F_V"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Tkh_F_V"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_V"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_V"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Tkh_F_V"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Tkh_F_V"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkh_F_V"].ToString());
                        s2_class._Desc_S2 = " تخفيفات بابت فاکتور برگشت از فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }
                    // بهای تمام شده کالای فروش رفته
                    if (Convert.ToBoolean(dtSetting_Hesab.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                    {
                        // The foreign cost-of-goods credit posts to the accounts configured under
                        // the _Bah_F_V settings.
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Bah_F_V"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Bah_F_V"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Bah_F_V"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_V"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_V"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Bah_F_V"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Bah_F_V"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bah_F_V"].ToString());
                        s2_class._Desc_S2 = " بهای تمام شده کالای فروش رفته خارجی به شماره فاکتور " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        // This is the same rounded total as in the domestic branch, so the
                        // warehouse debits below balance it in either case.
                        s2_class._Bestankar_S2 = Math.Round(Mablagh_Bahaye_Tamam_Shode);
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }
                }
                // گروه
                if (Convert.ToBoolean(dtSetting_Hesab.Rows[0]["chkGenerate_And_Sanad_Baha_Kala"].ToString()))
                {
                    // Builds one debit line per warehouse for the cost of the returned goods. It
                    // runs only when the same setting that produced the cost-of-goods credit line
                    // is on, so the two sides appear together.
                    for (i = 0; i < DgFactor.Rows.Count; i++)
                    {
                        // Mablagh is reset for each outer row. Because it also held the tax and
                        // levy amounts earlier, those values are gone by this point.
                        Mablagh = 0;
                        // The inner loop starts at i and marks each row it adds with
                        // Mogayese_Shode_Ast = "True", so no row is counted twice. For example,
                        // rows in warehouses A, B, A with costs 100, 50, 30 give A = 130 when i =
                        // 0 and B = 50 when i = 1. At i = 2 the sum is 0 and no line is written.
                        // Only rows whose cell reads exactly "False" are counted, and the cells
                        // are left as "True" afterwards.
                        for (int ayy = i; ayy < DgFactor.Rows.Count; ayy++)
                        {
                            // Warehouse ids are compared as parsed ints. At ayy = i the anchor row
                            // is compared with itself, so it counts its own cost if it is not yet
                            // marked.
                            if (int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString()) == int.Parse(DgFactor["ID_tbl_Anbar", ayy].Value.ToString())
                                 && DgFactor["Mogayese_Shode_Ast", ayy].Value.ToString() == "False")
                            {
                                // The marker is written as the string "True". The test compares
                                // ToString() with "False", so a cell holding the bool false also
                                // matches, because false.ToString() gives "False".
                                DgFactor["Mogayese_Shode_Ast", ayy].Value = "True";
                                // The item loop wrote whole numbers into these cells, so the
                                // warehouse debits add up to the cost-of-goods credit, unless some
                                // warehouse total is zero or below and is skipped.
                                Mablagh += Math.Round(double.Parse(DgFactor["Mablagh_Bah_Radif", ayy].Value.ToString().Trim().Replace(",", "")));
                            }
                        }
                        // Warehouses whose grouped cost rounds to zero get no voucher line.
                        if (Math.Round(Mablagh) > 0)
                        {
                            // The warehouse and its ledger name are read inside the transaction.
                            // Because of the inner join, a warehouse whose
                            // Code_Hesab_Sarfasl_Moein_Anbar has no chart row returns nothing, and
                            // Rows[0] then throws.
                            dtSearch = s1_class.select_Taransaction(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                              where ID_tbl_Anbar=" + int.Parse(DgFactor["ID_tbl_Anbar", i].Value.ToString()).ToString());
                            // The warehouse name and code fill the detail fields, and the joined
                            // chart name fills the ledger name.
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
                            // The line points at the warehouse row itself, with tbl_Anbar as its
                            // table and the warehouse id as its id.
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                            // If neither radio button is checked, _Desc_S2 keeps the text of the
                            // previous line written through s2_class.
                            if (rdoBargasht_Forosh_Dakheli.Checked)
                                s2_class._Desc_S2 = " بابت فاکتور برگشت از فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + "- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            else if (rdoBargasht_Forosh_Khareji.Checked)
                                s2_class._Desc_S2 = " بابت فاکتور برگشت از فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + "- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            // The debit is the grouped cost for this warehouse. For example,
                            // warehouse A gets 130 from the example above.
                            s2_class._Bedehkar_S2 = Math.Round(Mablagh);
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                            if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        }
                    }
                }
                // The customer credit is built from the goods total plus tax and levies, minus the
                // cash discount. For example, 100,000 + 9,000 + 1,000 − 3,000 = 107,000.
                Mablagh = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) + double.Parse(TMablagh_Maliyat.Text.Trim().Replace(",", "")) +
                    double.Parse(TMablagh_Avarez.Text.Trim().Replace(",", "")) -
                    double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                // Both branches rebuild Mablagh from the total and the difference. With Mablagh
                // 110,000 against a total of 107,000, the first gives 107,000 + 3,000 = 110,000.
                // With 100,000 against 107,000, the second gives 107,000 − 7,000 = 100,000. The
                // credit therefore keeps the sum computed above.
                if (Mablagh > double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")))
                    Mablagh = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) +
                        (Mablagh - double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")));
                else if (Mablagh < double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")))
                    Mablagh = double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) -
                        (double.Parse(TCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) - Mablagh);
                // The customer line always posts under ledger code 110301 with parents 1103 and
                // 11, and the customer is the detail account. The chart must contain 110301, or
                // Rows[0] throws and the save rolls back.
                dtSearch = factor_Bargasht_AZ_Forosh_class.select_Taransaction(
                 "select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'");
                // The customer's display name and code fill the detail fields of the line.
                s2_class._Name_Hst_S2 = cmbTarafHesab_Factor.Text.Trim();
                // The code comes from txtDev_Code_TarafHesab, not from a database lookup.
                s2_class._Code_Hst_S2 = txtDev_Code_TarafHesab.Text.Trim();
                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                s2_class._Code_HsMt_S2 = "110301";
                s2_class._Code_HsKt_S2 = "1103";
                s2_class._Code_HsGt_S2 = "11";
                // The line points at the customer row, with tbl_TarafHesab as its table.
                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                // txtID_tbl_TarafHesab is parsed without Trim here, unlike at the header update.
                // Surrounding spaces are accepted by long.Parse anyway.
                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                // If neither radio button is checked, the description keeps the text of the
                // previous line.
                if (rdoBargasht_Forosh_Dakheli.Checked)
                    s2_class._Desc_S2 = " بابت فاکتور برگشت از فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                else if (rdoBargasht_Forosh_Khareji.Checked)
                    s2_class._Desc_S2 = " بابت فاکتور برگشت از فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                s2_class._Bedehkar_S2 = 0;
                // The credit is rounded with the even-midpoint rule, so 107,000.5 becomes 107,000.
                s2_class._Bestankar_S2 = Math.Round(Mablagh);
                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                // After this insert, the fixed-format part of the voucher is complete. The
                // expense, waybill and log steps follow.
                if (s2_class.Insert_Taransaction() == false) throw new Exception();
                // Bazaryab
                if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && txtID_tbl_TarafHesab_Bzy.Text.Trim() != "0" && long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()) != 0)
                    if (Kasr_Darsad_Forosh_Bazaryab() == false) throw new Exception();
                // Hazine
                hazine_Fact_class._ID_tbl_F = ID_tbl_FBB1;
                // The delete uses the same owner pair as each insert in the loop below.
                hazine_Fact_class._Type_tbl_F = "tbl_FBB";
                // Expense rows are replaced as a set: all of this invoice's rows are deleted, then
                // each qualifying grid row is inserted again.
                if (hazine_Fact_class.Delete_BY_ID_Type_tbl_Factor_Taransaction() == false) throw new Exception();
                // Yay records whether any row in DGHazine is marked P_User_Haz_Fact. Once set to
                // true it stays true, and it triggers the two customer and income lines after the
                // loop.
                bool Yay = false;
                string Nam_Moen = "";
                // For each row, the loop stores the expense row, posts lines for a company-borne
                // expense and posts lines for a customer-borne expense. These are independent
                // steps, so a row flagged both ways goes through both posting blocks.
                for (i = 0; i < DGHazine.Rows.Count; i++)
                {
                    // Only rows with a positive amount and at least one of the two flags are
                    // stored. A row with neither flag is left out of the saved expenses. A null
                    // flag cell counts as false.
                    if (((DGHazine["P_Sh_Haz_Fact", i].Value != null && Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", i].Value.ToString())) ||
                        (DGHazine["P_User_Haz_Fact", i].Value != null && Convert.ToBoolean(DGHazine["P_User_Haz_Fact", i].Value.ToString()))) &&
                        double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", "")) > 0)
                    {
                        // Nam_Moen is built as "ledger _ detail", or as the ledger name alone when
                        // there is no detail. It keeps its last value after the loop, which is why
                        // the customer lines under Yay carry the name of the last expense row.
                        Nam_Moen = DGHazine["Nam_Moen_Bed_Haz_Fact", i].Value.ToString().Trim();
                        if (DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim() != "")
                            Nam_Moen += " _ " + DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim();
                        // The debit ledger and detail codes are copied untrimmed from the grid.
                        // The detail code may be cleared below.
                        hazine_Fact_class._Cd_Moen_Bed_Haz_Fact = DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString();
                        hazine_Fact_class._Cd_Tafsl_Bed_Haz_Fact = DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString();
                        // Single quotes in the ledger code are doubled before it is placed in the
                        // query text. Rows[0] requires the code to exist in tbl_Sarfasl.
                        dtSearch = hazine_Fact_class.select_Taransaction(
 "select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");
                        // Accounts that do not accept a detail level have their detail code
                        // cleared and point straight at the chart row. Accounts that accept one
                        // keep the table and id chosen in the grid.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            hazine_Fact_class._Cd_Tafsl_Bed_Haz_Fact = "";
                            hazine_Fact_class._Name_tbl_Hesab_Bed_Haz_Fact = "tbl_Sarfasl";
                            hazine_Fact_class._ID_tbl_Hesab_Bed_Haz_Fact = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            // When the account accepts a detail level, the debit side keeps the
                            // table name and id chosen in the grid, untrimmed.
                            hazine_Fact_class._Name_tbl_Hesab_Bed_Haz_Fact = DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString();
                            hazine_Fact_class._ID_tbl_Hesab_Bed_Haz_Fact = long.Parse(DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString());
                        }
                        // Both flags are worked out the same way as in the filter above, so a null
                        // cell stores false.
                        hazine_Fact_class._P_User_Haz_Fact = DGHazine["P_User_Haz_Fact", i].Value != null && Convert.ToBoolean(DGHazine["P_User_Haz_Fact", i].Value.ToString());
                        hazine_Fact_class._P_Sh_Haz_Fact = DGHazine["P_Sh_Haz_Fact", i].Value != null && Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", i].Value.ToString());
                        hazine_Fact_class._M_Haz_Fact = double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", ""));
                        // The _Az amounts and all levy fields are stored as zero on every expense
                        // row.
                        hazine_Fact_class._M_Haz_Fact_Az = 0;
                        hazine_Fact_class._D_Maliyat_Radif = double.Parse(DGHazine["D_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", ""));
                        // The row tax is stored as entered. It is also the figure used for the tax
                        // voucher lines below.
                        hazine_Fact_class._M_Maliyat_Radif = double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", ""));
                        hazine_Fact_class._M_Maliyat_Radif_Az = 0;
                        hazine_Fact_class._D_Avarez_Radif = 0;
                        hazine_Fact_class._M_Avarez_Radif = 0;
                        hazine_Fact_class._M_Avarez_Radif_Az = 0;
                        // The credit fields are reset before the conditional, so an expense row
                        // with no credit account does not inherit the previous row's account.
                        hazine_Fact_class._Cd_Moen_Bes_Haz_Fact = "";
                        hazine_Fact_class._Cd_Tafsl_Bes_Haz_Fact = "";
                        hazine_Fact_class._Name_tbl_Hesab_Bes_Haz_Fact = "";
                        hazine_Fact_class._ID_tbl_Hesab_Bes_Haz_Fact = 0;
                        // The credit account of an expense is stored only when the grid has both a
                        // table name and a non-zero id. Otherwise the credit fields stay blank or
                        // zero.
                        if (DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() != "" && DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() != "0")
                        {
                            // The credit ledger and detail codes are copied untrimmed. The detail
                            // code may be cleared by the next lookup.
                            hazine_Fact_class._Cd_Moen_Bes_Haz_Fact = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString();
                            hazine_Fact_class._Cd_Tafsl_Bes_Haz_Fact = DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString();
                            // The credit ledger code is escaped and looked up the same way as the
                            // debit code. A missing code makes Rows[0] throw.
                            dtSearch = hazine_Fact_class.select_Taransaction(
 "select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");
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

                        // The description is copied from the grid untrimmed.
                        hazine_Fact_class._Desc_Haz_Fact = DGHazine["Desc_Haz_Fact", i].Value.ToString();

                        hazine_Fact_class._ID_tbl_F = ID_tbl_FBB1;
                        hazine_Fact_class._Type_tbl_F = "tbl_FBB";
                        // A failed insert of any expense row rolls back every write made so far.
                        if (hazine_Fact_class.Insert_Taransaction() == false) throw new Exception();
                    }
                    // An expense the company bears is posted as a debit of the expense amount. The
                    // counterparty is credited with the amount plus its row tax. For example,
                    // 5,000 + 450 gives a credit of 5,450.
                    if (double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", "")) > 0)
                        if (DGHazine["P_Sh_Haz_Fact", i].Value != null && Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", i].Value.ToString()))
                        {
                            // This block does not depend on whether the row passed the store
                            // filter. It needs only a positive amount and P_Sh_Haz_Fact.
                            s2_class._Name_Hst_S2 = DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Code_Hst_S2 = DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Name_HsMt_S2 = DGHazine["Nam_Moen_Bed_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Code_HsMt_S2 = DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim();
                            // The trimmed debit ledger code must be at least four characters long,
                            // or Substring throws and the save rolls back.
                            s2_class._Code_HsKt_S2 = DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim();
                            // This id may be replaced below, depending on whether the ledger
                            // accepts a detail level.
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim());
                            // The chart is queried again for the same debit code that the store
                            // step looked up. The result decides how the detail is handled for the
                            // posted line.
                            dtSearch = hazine_Fact_class.select_Taransaction(
                                "select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            // The same detail rule as when storing the row applies. If the ledger
                            // does not accept a detail level, the name and code are cleared before
                            // posting.
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                            {
                                s2_class._Name_Hst_S2 = "";
                                s2_class._Code_Hst_S2 = "";
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                            else
                            {
                                // In the detail-accepting case, the grid's table name and id are
                                // assigned again without trimming.
                                s2_class._Name_tbl_Self_Hesab_S2 = DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString();
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString());
                            }
                            // Nam_Moen belongs to the current row here, because any row that
                            // reaches this block also passed the store filter above.
                            if (rdoBargasht_Forosh_Dakheli.Checked)
                                s2_class._Desc_S2 = " بابت فاکتور برگشت از فروش داخلی (" + Nam_Moen + ") به شماره " + cmbNumber_Factor.Text.Trim() + "- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            else if (rdoBargasht_Forosh_Khareji.Checked)
                                s2_class._Desc_S2 = " بابت فاکتور برگشت از فروش وارداتی (" + Nam_Moen + ") به شماره " + cmbNumber_Factor.Text.Trim() + "- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            // The company-borne expense is debited without its tax. The tax is
                            // added only to the counterparty credit below.
                            s2_class._Bedehkar_S2 = double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                            if (s2_class.Insert_Taransaction() == false) throw new Exception();

                            // The credit side posts to the expense's credit account, taken from
                            // the columns ending in _Bes_Haz_Fact.
                            s2_class._Name_Hst_S2 = DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Code_Hst_S2 = DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Name_HsMt_S2 = DGHazine["Nam_Moen_Bes_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Code_HsMt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim();
                            // Posting needs a credit ledger code of at least four characters and a
                            // numeric credit id. A row with a blank credit account throws here and
                            // rolls back the save.
                            s2_class._Code_HsKt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim());
                            // The credit code gets the same detail rule as the debit code: it is
                            // looked up in the chart, and a ledger without a detail level has its
                            // detail name and code cleared.
                            dtSearch = hazine_Fact_class.select_Taransaction(
                      "select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                            {
                                s2_class._Name_Hst_S2 = "";
                                s2_class._Code_Hst_S2 = "";
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                            else
                            {
                                s2_class._Name_tbl_Self_Hesab_S2 = DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString();
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString());
                            }
                            // The credit line carries the same description as its debit, including
                            // Nam_Moen.
                            if (rdoBargasht_Forosh_Dakheli.Checked)
                                s2_class._Desc_S2 = " بابت فاکتور برگشت از فروش داخلی (" + Nam_Moen + ") به شماره " + cmbNumber_Factor.Text.Trim() + "- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            else if (rdoBargasht_Forosh_Khareji.Checked)
                                s2_class._Desc_S2 = " بابت فاکتور برگشت از فروش وارداتی (" + Nam_Moen + ") به شماره " + cmbNumber_Factor.Text.Trim() + "- طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", "")) +
                                double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", ""));
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                            if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        }
                    // اگر فقط یوزر بود
                    if (DGHazine["P_User_Haz_Fact", i].Value != null && Convert.ToBoolean(DGHazine["P_User_Haz_Fact", i].Value.ToString()))
                    {
                        // Unlike the company-borne block, this one does not test the amount, so a
                        // flagged row with a zero amount still posts two zero-value lines.
                        Yay = true;
                        s2_class._Name_Hst_S2 = DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Code_Hst_S2 = DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Name_HsMt_S2 = DGHazine["Nam_Moen_Bed_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Code_HsMt_S2 = DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim();
                        // The trimmed debit ledger code must be at least four characters long, or
                        // Substring throws.
                        s2_class._Code_HsKt_S2 = DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim());
                        // This uses two separate if statements instead of if and else if. With
                        // neither button checked, the description keeps the previous line's text.
                        if (rdoBargasht_Forosh_Dakheli.Checked)
                            s2_class._Desc_S2 = " هزینه فاکتور برگشت از فروش داخلی (" + Nam_Moen + ") به شماره " + cmbNumber_Factor.Text.Trim();
                        if (rdoBargasht_Forosh_Khareji.Checked)
                            s2_class._Desc_S2 = " هزینه فاکتور برگشت از فروش خارجی (" + Nam_Moen + ") به شماره " + cmbNumber_Factor.Text.Trim();
                        // The customer-borne expense is debited at its amount without tax.
                        s2_class._Bedehkar_S2 = double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();

                        // The credit mirrors the debit at the same amount, so this pair balances
                        // by itself.
                        s2_class._Name_Hst_S2 = DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Code_Hst_S2 = DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Name_HsMt_S2 = DGHazine["Nam_Moen_Bes_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Code_HsMt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim();
                        s2_class._Code_HsKt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim();
                        // The credit id is parsed directly from the grid, with no chart lookup and
                        // no detail rule, unlike the company-borne block.
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim());
                        if (rdoBargasht_Forosh_Dakheli.Checked)
                            s2_class._Desc_S2 = " هزینه فاکتور برگشت از فروش داخلی (" + Nam_Moen + ") به شماره " + cmbNumber_Factor.Text.Trim();
                        if (rdoBargasht_Forosh_Khareji.Checked)
                            s2_class._Desc_S2 = " هزینه فاکتور برگشت از فروش خارجی (" + Nam_Moen + ") به شماره " + cmbNumber_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        // The credit amount is the expense amount alone. Any tax is handled by the
                        // separate pair below.
                        s2_class._Bestankar_S2 = double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        // Tax on a customer-borne expense is debited to the tax account of the
                        // return type and credited back to the expense's credit account.
                        if (double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", "")) > 0)
                        {
                            // Any state other than domestic, including neither button checked,
                            // posts to the _V tax accounts.
                            if (rdoBargasht_Forosh_Dakheli.Checked)
                            {
                                s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Mal_F_D"].ToString();
                                s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Mal_F_D"].ToString();
                                s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Mal_F_D"].ToString();
                                s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString();
                                s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Mal_F_D"].ToString().Substring(0, 2);
                                s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_F_D"].ToString();
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_F_D"].ToString());
                                s2_class._Desc_S2 = " مالیات هزینه فاکتور برگشت از فروش داخلی (" + Nam_Moen + ") به شماره " + cmbNumber_Factor.Text.Trim();
                                // The tax debit is the row tax, for example 450 on an expense of
                                // 5,000.
                                s2_class._Bedehkar_S2 = double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", ""));
                                s2_class._Bestankar_S2 = 0;
                                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                                s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                                s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                                if (s2_class.Insert_Taransaction() == false) throw new Exception();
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
                                s2_class._Desc_S2 = " مالیات هزینه فاکتور برگشت از فروش خارجی (" + Nam_Moen + ") به شماره " + cmbNumber_Factor.Text.Trim();
                                // The foreign tax debit uses the same row tax figure as the
                                // domestic one.
                                s2_class._Bedehkar_S2 = double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", ""));
                                s2_class._Bestankar_S2 = 0;
                                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                                s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                                s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                                if (s2_class.Insert_Taransaction() == false) throw new Exception();
                            }
                            // The tax credit goes to the expense's credit account, so this tax
                            // pair also balances by itself.
                            s2_class._Name_Hst_S2 = DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Code_Hst_S2 = DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Name_HsMt_S2 = DGHazine["Nam_Moen_Bes_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Code_HsMt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._Code_HsKt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim());
                            if (rdoBargasht_Forosh_Dakheli.Checked)
                                s2_class._Desc_S2 = " مالیات هزینه فاکتور برگشت از فروش داخلی (" + Nam_Moen + ") به شماره " + cmbNumber_Factor.Text.Trim();
                            if (rdoBargasht_Forosh_Khareji.Checked)
                                s2_class._Desc_S2 = " مالیات هزینه فاکتور برگشت از فروش خارجی (" + Nam_Moen + ") به شماره " + cmbNumber_Factor.Text.Trim();
                            s2_class._Bedehkar_S2 = 0;
                            // The credit equals the tax debit above, for example 450.
                            s2_class._Bestankar_S2 = double.Parse(DGHazine["M_Maliyat_Radif", i].Value.ToString().Trim().Replace(",", ""));
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                            if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        }
                    }
                }
                // طرف حساب برای بدهکاری هر هزینه که در قبل انجام شده است
                if (Yay)
                {
                    // The chart row for 110301 is looked up again inside the transaction, the same
                    // lookup used for the main customer credit.
                    dtSearch = factor_Bargasht_AZ_Forosh_class.select_Taransaction(
                       "select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'");
                    // The customer fills the detail fields of this line, just as it does in the
                    // customer credit.
                    s2_class._Name_Hst_S2 = cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Code_Hst_S2 = txtDev_Code_TarafHesab.Text.Trim();
                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    s2_class._Code_HsMt_S2 = "110301";
                    s2_class._Code_HsKt_S2 = "1103";
                    s2_class._Code_HsGt_S2 = "11";
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                    // The customer id is parsed untrimmed, as in the main customer line.
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                    if (rdoBargasht_Forosh_Dakheli.Checked)
                        s2_class._Desc_S2 = " شناسایی سایر درآمد از بابات هزینه فاکتور برگشت از فروش داخلی (" + Nam_Moen + ") به شماره " + cmbNumber_Factor.Text.Trim();
                    else if (rdoBargasht_Forosh_Khareji.Checked)
                        s2_class._Desc_S2 = " شناسایی سایر درآمد از بابات هزینه فاکتور برگشت از فروش خارجی (" + Nam_Moen + ") به شماره " + cmbNumber_Factor.Text.Trim();
                    // This amount comes from the form total, not from the sum of the rows in this
                    // loop, so that total must already match those rows.
                    s2_class._Bedehkar_S2 = double.Parse(txtHazine_ByCustomer.Text.Replace(",", ""));
                    // The debit is read from txtHazine_ByCustomer with commas removed but without
                    // trimming. It is one line for all customer-borne rows together.
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                    if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    // The income account 520207 is read with sarfasl_class.select, not a
                    // _Taransaction call. Rows[0] requires that code to exist in the chart.
                    dtSearch = sarfasl_class.select(@"select Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'520207'");
                    // This line has no detail level, so the detail name and code are left empty.
                    s2_class._Name_Hst_S2 = "";
                    s2_class._Code_Hst_S2 = "";
                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                    // The group and total-level codes are cut from the code returned by the chart,
                    // 5202 and 52 for 520207.
                    s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    if (rdoBargasht_Forosh_Dakheli.Checked)
                        s2_class._Desc_S2 = " شناسایی سایر درآمد از بابات هزینه فاکتور برگشت از فروش داخلی (" + Nam_Moen + ") به شماره " + cmbNumber_Factor.Text.Trim();
                    if (rdoBargasht_Forosh_Khareji.Checked)
                        s2_class._Desc_S2 = " شناسایی سایر درآمد از بابات هزینه فاکتور برگشت از فروش خارجی (" + Nam_Moen + ") به شماره " + cmbNumber_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0;
                    // The credit equals the debit above, so the customer line and the income line
                    // balance.
                    s2_class._Bestankar_S2 = double.Parse(txtHazine_ByCustomer.Text.Replace(",", ""));
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                    if (s2_class.Insert_Taransaction() == false) throw new Exception();
                }
                // Barname Items
                for (i = 0; i < dgHaml_Barname.Rows.Count; i++)
                {
                    // Every row in dgHaml_Barname is written on each save, as an insert or an
                    // update. Nothing in this loop removes a waybill that is no longer in the
                    // grid.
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
                    // The weights are parsed with commas removed but without trimming, and stored
                    // unrounded.
                    Barname_Class._Vz_Khali = double.Parse(dgHaml_Barname["Vz_Khali", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Vz_Por = double.Parse(dgHaml_Barname["Vz_Por", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Vz_Tozin = double.Parse(dgHaml_Barname["Vz_Tozin", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Vz_DsK = double.Parse(dgHaml_Barname["Vz_DsK", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Vz_MgK = double.Parse(dgHaml_Barname["Vz_MgK", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Vz_Khales = double.Parse(dgHaml_Barname["Vz_Khales", i].Value.ToString().Replace(",", ""));
                    // The owner pair tbl_FBB and ID_tbl_FBB1 links the waybill to this invoice,
                    // and the current user is recorded on every row.
                    Barname_Class._Type_tbl_F = "tbl_FBB";
                    Barname_Class._ID_tbl_F = ID_tbl_FBB1;
                    Barname_Class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                    // Bah Keraye
                    Barname_Class._Cd_Moen_BahKeraye = dgHaml_Barname["Cd_Moen_BahKeraye", i].Value.ToString();
                    // The detail code may be cleared by the chart lookup that follows.
                    Barname_Class._Cd_Tafsl_BahKeraye = dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString();
                    // The freight ledger code is escaped and looked up in the chart. Rows[0]
                    // requires the code to exist.
                    dtSearch = Barname_Class.select_Taransaction(
  "select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_BahKeraye", i].Value.ToString().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        Barname_Class._Cd_Tafsl_BahKeraye = "";
                        Barname_Class._Name_tbl_Hesab_BahKeraye = "tbl_Sarfasl";
                        // When the ledger does not accept a detail level, the grid's stored
                        // account id is kept as is. Only the detail code is cleared and the table
                        // is set to tbl_Sarfasl.
                        Barname_Class._ID_tbl_Hesab_BahKeraye = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahKeraye", i].Value.ToString());
                    }
                    else
                    {
                        Barname_Class._Name_tbl_Hesab_BahKeraye = dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString();
                        Barname_Class._ID_tbl_Hesab_BahKeraye = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahKeraye", i].Value.ToString());
                    }
                    // The freight amount, its tax and its tax percent are parsed from the grid.
                    // The _Az amounts are stored as zero.
                    Barname_Class._Mbg_BahKeraye = double.Parse(dgHaml_Barname["Mbg_BahKeraye", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Mbg_BahKeraye_Az = 0;
                    Barname_Class._Mbg_Maliyat_BahKeraye = double.Parse(dgHaml_Barname["Mbg_Maliyat_BahKeraye", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Mbg_Maliyat_BahKeraye_Az = 0;
                    Barname_Class._Darsad_Maliyat_BahKeraye = double.Parse(dgHaml_Barname["Darsad_Maliyat_BahKeraye", i].Value.ToString().Replace(",", ""));
                    Barname_Class._ID_tbl_TarafHesab_BahKeraye = 0;
                    // An empty counterparty cell leaves the freight counterparty at 0.
                    if (dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString() != null && dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString() != "")
                        Barname_Class._ID_tbl_TarafHesab_BahKeraye = long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString());
                    // The two flags are converted straight from text, so each cell must read True
                    // or False. A null cell throws.
                    Barname_Class._P_User_BahKeraye = Convert.ToBoolean(dgHaml_Barname["P_User_BahKeraye", i].Value.ToString());
                    Barname_Class._P_Sh_BahKeraye = Convert.ToBoolean(dgHaml_Barname["P_Sh_BahKeraye", i].Value.ToString());

                    // Bah Bim
                    Barname_Class._Cd_Moen_BahBim = dgHaml_Barname["Cd_Moen_BahBim", i].Value.ToString();
                    // The insurance part follows the same steps as freight: codes, chart lookup,
                    // detail rule, amounts, counterparty and flags.
                    Barname_Class._Cd_Tafsl_BahBim = dgHaml_Barname["Cd_Tafsl_BahBim", i].Value.ToString();
                    dtSearch = Barname_Class.select_Taransaction(
  "select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_BahBim", i].Value.ToString().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        Barname_Class._Cd_Tafsl_BahBim = "";
                        Barname_Class._Name_tbl_Hesab_BahBim = "tbl_Sarfasl";
                        // As with freight, the grid's account id is kept when the ledger has no
                        // detail level.
                        Barname_Class._ID_tbl_Hesab_BahBim = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBim", i].Value.ToString());
                    }
                    else
                    {
                        Barname_Class._Name_tbl_Hesab_BahBim = dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString();
                        Barname_Class._ID_tbl_Hesab_BahBim = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBim", i].Value.ToString());
                    }
                    // The insurance amount, its tax and its tax percent are parsed the same way as
                    // the freight figures.
                    Barname_Class._Mbg_BahBim = double.Parse(dgHaml_Barname["Mbg_BahBim", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Mbg_BahBim_Az = 0;
                    Barname_Class._Mbg_Maliyat_BahBim = double.Parse(dgHaml_Barname["Mbg_Maliyat_BahBim", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Mbg_Maliyat_BahBim_Az = 0;
                    Barname_Class._Darsad_Maliyat_BahBim = double.Parse(dgHaml_Barname["Darsad_Maliyat_BahBim", i].Value.ToString().Replace(",", ""));
                    // The counterparty defaults to 0 and is replaced only when the cell text is
                    // non-empty.
                    Barname_Class._ID_tbl_TarafHesab_BahBim = 0;
                    if (dgHaml_Barname["ID_tbl_TarafHesab_BahBim", i].Value.ToString() != null && dgHaml_Barname["ID_tbl_TarafHesab_BahBim", i].Value.ToString() != "")
                        Barname_Class._ID_tbl_TarafHesab_BahBim = long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahBim", i].Value.ToString());
                    // The insurance flags must read True or False, as with freight.
                    Barname_Class._P_User_BahBim = Convert.ToBoolean(dgHaml_Barname["P_User_BahBim", i].Value.ToString());
                    Barname_Class._P_Sh_BahBim = Convert.ToBoolean(dgHaml_Barname["P_Sh_BahBim", i].Value.ToString());

                    // Bah Bascol
                    Barname_Class._Cd_Moen_BahBascol = dgHaml_Barname["Cd_Moen_BahBascol", i].Value.ToString();
                    // The weighing part uses the same pattern again, with its own ledger code and
                    // chart lookup.
                    Barname_Class._Cd_Tafsl_BahBascol = dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString();
                    dtSearch = Barname_Class.select_Taransaction(
 "select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_BahBascol", i].Value.ToString().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        Barname_Class._Cd_Tafsl_BahBascol = "";
                        Barname_Class._Name_tbl_Hesab_BahBascol = "tbl_Sarfasl";
                        // As with the parts above, the account id is taken from the grid, not from
                        // the chart.
                        Barname_Class._ID_tbl_Hesab_BahBascol = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBascol", i].Value.ToString());
                    }
                    else
                    {
                        Barname_Class._Name_tbl_Hesab_BahBascol = dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString();
                        Barname_Class._ID_tbl_Hesab_BahBascol = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBascol", i].Value.ToString());
                    }
                    // The weighing amount, its tax and its tax percent are parsed without
                    // trimming.
                    Barname_Class._Mbg_BahBascol = double.Parse(dgHaml_Barname["Mbg_BahBascol", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Mbg_BahBascol_Az = 0;
                    Barname_Class._Mbg_Maliyat_BahBascol = double.Parse(dgHaml_Barname["Mbg_Maliyat_BahBascol", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Mbg_Maliyat_BahBascol_Az = 0;
                    Barname_Class._Darsad_Maliyat_BahBascol = double.Parse(dgHaml_Barname["Darsad_Maliyat_BahBascol", i].Value.ToString().Replace(",", ""));
                    // The counterparty defaults to 0 unless the cell holds text.
                    Barname_Class._ID_tbl_TarafHesab_BahBascol = 0;
                    if (dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", i].Value.ToString() != null && dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", i].Value.ToString() != "")
                        Barname_Class._ID_tbl_TarafHesab_BahBascol = long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", i].Value.ToString());
                    Barname_Class._P_User_BahBascol = Convert.ToBoolean(dgHaml_Barname["P_User_BahBascol", i].Value.ToString());
                    Barname_Class._P_Sh_BahBascol = Convert.ToBoolean(dgHaml_Barname["P_Sh_BahBascol", i].Value.ToString());

                    // Bah Sayer
                    Barname_Class._Cd_Moen_BahSayer = dgHaml_Barname["Cd_Moen_BahSayer", i].Value.ToString();
                    // The part for other charges also uses the same pattern, with its own ledger
                    // code and chart lookup.
                    Barname_Class._Cd_Tafsl_BahSayer = dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString();
                    dtSearch = Barname_Class.select_Taransaction(
  "select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaml_Barname["Cd_Moen_BahSayer", i].Value.ToString().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        Barname_Class._Cd_Tafsl_BahSayer = "";
                        Barname_Class._Name_tbl_Hesab_BahSayer = "tbl_Sarfasl";
                        // As with the other parts, the grid's account id is kept.
                        Barname_Class._ID_tbl_Hesab_BahSayer = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahSayer", i].Value.ToString());
                    }
                    else
                    {
                        Barname_Class._Name_tbl_Hesab_BahSayer = dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString();
                        Barname_Class._ID_tbl_Hesab_BahSayer = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahSayer", i].Value.ToString());
                    }
                    // The amounts for other charges are parsed and stored the same way as the
                    // other three parts.
                    Barname_Class._Mbg_BahSayer = double.Parse(dgHaml_Barname["Mbg_BahSayer", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Mbg_BahSayer_Az = 0;
                    Barname_Class._Mbg_Maliyat_BahSayer = double.Parse(dgHaml_Barname["Mbg_Maliyat_BahSayer", i].Value.ToString().Replace(",", ""));
                    Barname_Class._Mbg_Maliyat_BahSayer_Az = 0;
                    Barname_Class._Darsad_Maliyat_BahSayer = double.Parse(dgHaml_Barname["Darsad_Maliyat_BahSayer", i].Value.ToString().Replace(",", ""));
                    // The counterparty defaults to 0 unless the cell holds text.
                    Barname_Class._ID_tbl_TarafHesab_BahSayer = 0;
                    if (dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", i].Value.ToString() != null && dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", i].Value.ToString() != "")
                        Barname_Class._ID_tbl_TarafHesab_BahSayer = long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", i].Value.ToString());
                    Barname_Class._P_User_BahSayer = Convert.ToBoolean(dgHaml_Barname["P_User_BahSayer", i].Value.ToString());
                    Barname_Class._P_Sh_BahSayer = Convert.ToBoolean(dgHaml_Barname["P_Sh_BahSayer", i].Value.ToString());

                    // A waybill id of zero or below marks a new waybill. After inserting it, the
                    // new id is looked up by the current user and waybill number and stored in the
                    // grid, so a later save updates it.
                    if (long.Parse(dgHaml_Barname["ID_tbl_Barname", i].Value.ToString()) <= 0)
                    {
                        // The insert uses every field set above for this row, including all four
                        // charge parts.
                        if (Barname_Class.Insert_Taransaction() == false) throw new Exception();
                        // The new id is found by fiscal year, the current user and N_Barname.
                        // N_Barname is parsed as a long for this filter, so a non-numeric waybill
                        // number throws here, even though it is stored as text above.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Barname", "Last_ID_tbl_Barname", 0, GlobalVars.Global_ID_tbl_SalMaly,
                            "and ID_tbl_Users=" + int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()).ToString() + " and N_Barname=" + long.Parse(dgHaml_Barname["N_Barname", i].Value.ToString()).ToString(), "frmBargasht_AZ_Forosh");
                        // The id is written back as text, and it passes the greater-than-zero test
                        // on the next save.
                        dgHaml_Barname["ID_tbl_Barname", i].Value = dtSearch.Rows[0]["ID_tbl_Barname"].ToString();
                    }
                    else
                    {
                        // Existing waybills are updated by the id stored in the grid.
                        Barname_Class._ID_tbl_Barname = long.Parse(dgHaml_Barname["ID_tbl_Barname", i].Value.ToString());
                        if (Barname_Class.Update_Taransaction() == false) throw new Exception();
                    }

                    // بهای تمام شده(مبالغ کرایه حمل و باربری)  کالا
                    if (dgHaml_Barname["P_Sh_BahKeraye", i].Value != null &&
                        Convert.ToBoolean(dgHaml_Barname["P_Sh_BahKeraye", i].Value.ToString()) &&
                        double.Parse(dgHaml_Barname["Mbg_BahKeraye", i].Value.ToString().Replace(",", "")) > 0 &&
                        long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahKeraye", i].Value.ToString()) > 0 &&
                        dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString() != "")
                    {
                        // Reached only for company-borne freight with a positive amount and a
                        // chosen debit account, as the condition above requires.
                        s2_class._Name_Hst_S2 = dgHaml_Barname["Nam_Tafsl_BahKeraye", i].Value.ToString();
                        s2_class._Code_Hst_S2 = dgHaml_Barname["Cd_Tafsl_BahKeraye", i].Value.ToString();
                        s2_class._Name_HsMt_S2 = dgHaml_Barname["Nam_Moen_BahKeraye", i].Value.ToString();
                        s2_class._Code_HsMt_S2 = dgHaml_Barname["Cd_Moen_BahKeraye", i].Value.ToString();
                        // The freight ledger code must be at least four characters long, or
                        // Substring throws.
                        s2_class._Code_HsKt_S2 = dgHaml_Barname["Cd_Moen_BahKeraye", i].Value.ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dgHaml_Barname["Cd_Moen_BahKeraye", i].Value.ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dgHaml_Barname["Name_tbl_Hesab_BahKeraye", i].Value.ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahKeraye", i].Value.ToString());
                        if (rdoBargasht_Forosh_Dakheli.Checked)
                            s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ کرایه حمل و باربری) بابت فاکتور برگشت از فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoBargasht_Forosh_Khareji.Checked)
                            s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ کرایه حمل و باربری) بابت فاکتور برگشت از فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        // The debit is the freight amount without its tax.
                        s2_class._Bedehkar_S2 = double.Parse(dgHaml_Barname["Mbg_BahKeraye", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        // The credit side needs a counterparty id on the waybill row. An empty
                        // cell was stored as 0 above, but here long.Parse throws and rolls back
                        // the save.
                        dtSearch = s1_class.select_Taransaction(
                    "select Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString()).ToString());
                        // The counterparty's name and code are read from tbl_TarafHesab inside the
                        // transaction. A missing row makes Rows[0] throw.
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                        // The credit always posts under the fixed ledger 210101, with parents 2101
                        // and 21.
                        s2_class._Code_HsMt_S2 = "210101";
                        s2_class._Code_HsKt_S2 = "2101";
                        s2_class._Code_HsGt_S2 = "21";
                        dtSearch = s1_class.select_Taransaction(
                    "select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                        // The ledger name is read from the chart, so 210101 must exist there.
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahKeraye", i].Value.ToString());
                        if (rdoBargasht_Forosh_Dakheli.Checked)
                            s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ کرایه حمل و باربری) بابت فاکتور برگشت از فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoBargasht_Forosh_Khareji.Checked)
                            s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ کرایه حمل و باربری) بابت فاکتور برگشت از فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        // The counterparty is credited with the amount plus its tax. For example,
                        // freight of 2,000 with tax of 180 credits 2,180, while the debit above is
                        // 2,000.
                        s2_class._Bestankar_S2 = double.Parse(dgHaml_Barname["Mbg_BahKeraye", i].Value.ToString().Trim().Replace(",", "")) +
                            double.Parse(dgHaml_Barname["Mbg_Maliyat_BahKeraye", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }

                    // بهای تمام شده(مبالغ بیمه حمل و باربری)  کالا
                    if (dgHaml_Barname["P_Sh_BahBim", i].Value != null &&
                        Convert.ToBoolean(dgHaml_Barname["P_Sh_BahBim", i].Value.ToString()) &&
                        double.Parse(dgHaml_Barname["Mbg_BahBim", i].Value.ToString().Replace(",", "")) > 0 &&
                        long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBim", i].Value.ToString()) > 0 &&
                        dgHaml_Barname["Name_tbl_Hesab_BahBim", i].Value.ToString() != "")
                    {
                        // Reached only for company-borne insurance with a positive amount and a
                        // chosen debit account.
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
                            s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ بیمه حمل و باربری) بابت فاکتور برگشت از فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        // The debit is the insurance amount without its tax.
                        s2_class._Bedehkar_S2 = double.Parse(dgHaml_Barname["Mbg_BahBim", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        // The insurance counterparty must exist in tbl_TarafHesab, or Rows[0]
                        // throws.
                        dtSearch = s1_class.select_Taransaction(
                    "select Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahBim", i].Value.ToString()).ToString());
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                        s2_class._Code_HsMt_S2 = "210101";
                        s2_class._Code_HsKt_S2 = "2101";
                        s2_class._Code_HsGt_S2 = "21";
                        dtSearch = s1_class.select_Taransaction(
                    "select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahBim", i].Value.ToString());
                        if (rdoBargasht_Forosh_Dakheli.Checked)
                            s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ بیمه حمل و باربری) بابت فاکتور برگشت از فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoBargasht_Forosh_Khareji.Checked)
                            s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ بیمه حمل و باربری) بابت فاکتور برگشت از فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        // The credit is the insurance amount plus its tax.
                        s2_class._Bestankar_S2 = double.Parse(dgHaml_Barname["Mbg_BahBim", i].Value.ToString().Trim().Replace(",", "")) +
                            double.Parse(dgHaml_Barname["Mbg_Maliyat_BahBim", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }

                    // بهای تمام شده(مبالغ باسکول حمل و باربری)  کالا
                    if (dgHaml_Barname["P_Sh_BahBascol", i].Value != null &&
                        Convert.ToBoolean(dgHaml_Barname["P_Sh_BahBascol", i].Value.ToString()) &&
                        double.Parse(dgHaml_Barname["Mbg_BahBascol", i].Value.ToString().Replace(",", "")) > 0 &&
                        long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBascol", i].Value.ToString()) > 0 &&
                        dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString() != "")
                    {
                        // Reached only for company-borne weighing with a positive amount and a
                        // chosen debit account.
                        s2_class._Name_Hst_S2 = dgHaml_Barname["Nam_Tafsl_BahBascol", i].Value.ToString();
                        s2_class._Code_Hst_S2 = dgHaml_Barname["Cd_Tafsl_BahBascol", i].Value.ToString();
                        s2_class._Name_HsMt_S2 = dgHaml_Barname["Nam_Moen_BahBascol", i].Value.ToString();
                        s2_class._Code_HsMt_S2 = dgHaml_Barname["Cd_Moen_BahBascol", i].Value.ToString();
                        s2_class._Code_HsKt_S2 = dgHaml_Barname["Cd_Moen_BahBascol", i].Value.ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dgHaml_Barname["Cd_Moen_BahBascol", i].Value.ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dgHaml_Barname["Name_tbl_Hesab_BahBascol", i].Value.ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahBascol", i].Value.ToString());
                        if (rdoBargasht_Forosh_Dakheli.Checked)
                            s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ باسکول حمل و باربری) بابت فاکتور برگشت از فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoBargasht_Forosh_Khareji.Checked)
                            s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ باسکول حمل و باربری) بابت فاکتور برگشت از فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        // The debit is the weighing amount without its tax.
                        s2_class._Bedehkar_S2 = double.Parse(dgHaml_Barname["Mbg_BahBascol", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        // The weighing counterparty is looked up by its id. A blank cell throws at
                        // long.Parse.
                        dtSearch = s1_class.select_Taransaction(
                    "select Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", i].Value.ToString()).ToString());
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                        s2_class._Code_HsMt_S2 = "210101";
                        s2_class._Code_HsKt_S2 = "2101";
                        s2_class._Code_HsGt_S2 = "21";
                        dtSearch = s1_class.select_Taransaction(
                    "select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahBascol", i].Value.ToString());
                        if (rdoBargasht_Forosh_Dakheli.Checked)
                            s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ باسکول حمل و باربری) بابت فاکتور برگشت از فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoBargasht_Forosh_Khareji.Checked)
                            s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ باسکول حمل و باربری) بابت فاکتور برگشت از فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        // The credit is the weighing amount plus its tax.
                        s2_class._Bestankar_S2 = double.Parse(dgHaml_Barname["Mbg_BahBascol", i].Value.ToString().Trim().Replace(",", "")) +
                            double.Parse(dgHaml_Barname["Mbg_Maliyat_BahBascol", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }

                    // بهای تمام شده(مبالغ سایر حمل و باربری)  کالا
                    if (dgHaml_Barname["P_Sh_BahSayer", i].Value != null &&
                        Convert.ToBoolean(dgHaml_Barname["P_Sh_BahSayer", i].Value.ToString()) &&
                        double.Parse(dgHaml_Barname["Mbg_BahSayer", i].Value.ToString().Replace(",", "")) > 0 &&
                        long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahSayer", i].Value.ToString()) > 0 &&
                        dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString() != "")
                    {
                        // Reached only for company-borne other charges with a positive amount and
                        // a chosen debit account.
                        s2_class._Name_Hst_S2 = dgHaml_Barname["Nam_Tafsl_BahSayer", i].Value.ToString();
                        s2_class._Code_Hst_S2 = dgHaml_Barname["Cd_Tafsl_BahSayer", i].Value.ToString();
                        s2_class._Name_HsMt_S2 = dgHaml_Barname["Nam_Moen_BahSayer", i].Value.ToString();
                        s2_class._Code_HsMt_S2 = dgHaml_Barname["Cd_Moen_BahSayer", i].Value.ToString();
                        s2_class._Code_HsKt_S2 = dgHaml_Barname["Cd_Moen_BahSayer", i].Value.ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dgHaml_Barname["Cd_Moen_BahSayer", i].Value.ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dgHaml_Barname["Name_tbl_Hesab_BahSayer", i].Value.ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_Hesab_BahSayer", i].Value.ToString());
                        if (rdoBargasht_Forosh_Dakheli.Checked)
                            s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ سایر حمل و باربری) بابت فاکتور برگشت از فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoBargasht_Forosh_Khareji.Checked)
                            s2_class._Desc_S2 = " هزینه و بهای تمام شده(مبلغ سایر حمل و باربری) بابت فاکتور برگشت از فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        // The debit is the amount of the other charges without tax.
                        s2_class._Bedehkar_S2 = double.Parse(dgHaml_Barname["Mbg_BahSayer", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                        // The counterparty for other charges must exist in tbl_TarafHesab.
                        dtSearch = s1_class.select_Taransaction(
                    "select Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", i].Value.ToString()).ToString());
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                        s2_class._Code_HsMt_S2 = "210101";
                        s2_class._Code_HsKt_S2 = "2101";
                        s2_class._Code_HsGt_S2 = "21";
                        dtSearch = s1_class.select_Taransaction(
                    "select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaml_Barname["ID_tbl_TarafHesab_BahSayer", i].Value.ToString());
                        if (rdoBargasht_Forosh_Dakheli.Checked)
                            s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ سایر حمل و باربری) بابت فاکتور برگشت از فروش داخلی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        else if (rdoBargasht_Forosh_Khareji.Checked)
                            s2_class._Desc_S2 = " طرف حساب بستانکار هزینه و بهای تمام شده(مبلغ سایر حمل و باربری) بابت فاکتور برگشت از فروش خارجی به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        // The credit is the amount of the other charges plus their tax.
                        s2_class._Bestankar_S2 = double.Parse(dgHaml_Barname["Mbg_BahSayer", i].Value.ToString().Trim().Replace(",", "")) +
                            double.Parse(dgHaml_Barname["Mbg_Maliyat_BahSayer", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }
                }
                // Log
                log_class._Log_Description = "";
                // The log text starts from an empty string, so nothing from an earlier save
                // carries into it.
                log_class._Log_Description += "*ویرایش فاکتور برگشت از فروش*" + Environment.NewLine;
                log_class._Log_Description += "شماره فاکتور : " + cmbNumber_Factor.Text + Environment.NewLine;
                log_class._Log_Description += "طرفحساب : " + cmbTarafHesab_Factor.Text + Environment.NewLine;
                // The voucher id is recorded so the log entry can be traced to its voucher.
                log_class._Log_Description += "شماره عطف سند : " + Variable_ID_tbl_S1.ToString() + Environment.NewLine;
                log_class._Log_Description += "مبلغ فاکتور : " + TCount_Kol_Mablagh2.Text + Environment.NewLine;
                // Aglam_Log collects one fragment per old item row, each ending in " _ ".
                string Aglam_Log = "";
                // The log lists the items as they were before the edit, from dtOld_Factor, next to
                // the new invoice total.
                for (i = 0; i < dtOld_Factor.Rows.Count; i++)
                {
                    // Each fragment holds the item name, the warehouse, the quantity and the price
                    // with expenses, in that order.
                    Aglam_Log += dtOld_Factor.Rows[i]["Name_Kala"].ToString() + " " + dtOld_Factor.Rows[i]["Name_Anbar"].ToString() + "انبار " +
                        dtOld_Factor.Rows[i]["Tedad"].ToString() + "عدد " + dtOld_Factor.Rows[i]["Fi_Ba_Haz"].ToString() + "مبلغ _ ";
                }
                log_class._Log_Description += Aglam_Log;
                log_class._Form_Name = "فرم فاکتور برگشت از فروش";
                // insert1 has no _Taransaction suffix, unlike the other writes. A false return
                // still throws and reaches the catch before the commit.
                if (log_class.insert1() == false) throw new Exception();

                // The commit comes before the reload and the notifications. If a later step
                // throws, the catch finds objTrans null, skips the rollback and still returns
                // true.
                DataLayer.DataAccessLayer.objTrans.Commit();
                // The transaction is disposed straight after the commit, so it cannot be reused.
                DataLayer.DataAccessLayer.objTrans.Dispose();
                // Clearing the shared transaction reference tells the catch block and other
                // callers that nothing is pending.
                DataLayer.DataAccessLayer.objTrans = null;
                // The status is set only after the commit, so a caller that reads Is_Saved can
                // rely on the data being stored.
                Save_Final_Factor = "Is_Saved";
                // The status label is updated before the reload runs.
                LState.Text = "فاکتور برگشت از فروش ویرایش گردید.";
                // The form data is reloaded after the commit so the screen shows what was stored,
                // including the new line and waybill ids.
                Load_DT_For_Factor_Information_After_Update();
                // awchp becomes true only after the reload returns. If
                // Load_DT_For_Factor_Information_After_Update throws, the data is already
                // committed but the method returns false.
                awchp = true;
                //SMS
                if (GlobalVars.dtSettings.Rows[0]["chkSmsBoss"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkSmsBoss"] == true)
                    SmsBoss_Click(null, null);
                //Email
                if (GlobalVars.dtSettings.Rows[0]["chkEmailBoss"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkEmailBoss"] == true)
                    EmailBoss1_Click(null, null);
                // The SMS and email steps run before this return, so an exception in either of
                // them goes to the catch, which returns true because awchp is already set.
                return awchp;
            }
            catch (Exception err)
            { 
                // Any error from a failed database call, a parse, or a missing row lands here. The
                // user sees the message and the pending transaction is rolled back if one is still
                // open.
                this.Cursor = System.Windows.Forms.Cursors.Default;
                // The label changes to the error text whatever step failed.
                LState.Text = "خطا در ویرایش اطلاعات.";
                Save_Final_Factor = "Not_Saved";
                // The bare exceptions thrown after a false return carry .NET's default message, so
                // this dialog does not say which step failed.
                FarsiMessageBox.MsgBox.ShowMessage(0, err.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    // Everything written since the transaction began is undone, including the
                    // header update and any voucher lines already inserted.
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    // The reference is cleared so that the next save starts with no pending
                    // transaction.
                    DataLayer.DataAccessLayer.objTrans = null;
                }
                // Returns awchp. It is false for every failure before the reload has finished, and
                // true only for a failure in the SMS or email steps.
                return awchp;
            }
            finally
            {
                // The connection is closed on every path, including the early validation returns
                // above.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }
    }
}
